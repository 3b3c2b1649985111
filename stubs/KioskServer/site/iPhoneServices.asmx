<%@ WebService Language="C#" Class="KioskServer.iPhoneServices" %>
