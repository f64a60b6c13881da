<%@ WebService Language="C#" Class="MivaLiaServer.ClientWS, MivaLiaServer" %>
