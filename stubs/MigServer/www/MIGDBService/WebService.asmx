<%-- Replacement of the MIG server for development: the MIGDBService web service; its class is in bin/MigServer.dll (src/). --%>
<%@ WebService Language="C#" Class="MigServer.DbService" %>
