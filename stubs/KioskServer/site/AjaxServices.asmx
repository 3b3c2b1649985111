<%@ WebService Language="C#" Class="KioskServer.AjaxServices" %>
