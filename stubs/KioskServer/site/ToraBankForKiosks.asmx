<%@ WebService Language="C#" Class="KioskServer.ToraBankForKiosks" %>
