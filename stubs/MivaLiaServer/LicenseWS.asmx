<%@ WebService Language="C#" Class="MivaLiaServer.LicenseWS, MivaLiaServer" %>
