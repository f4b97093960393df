<%@ WebHandler Language="C#" CodeBehind="FileHandler.ashx.cs" Class="SYVIVO.BL.Handlers.FileHandler" %>
