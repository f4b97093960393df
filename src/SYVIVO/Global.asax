<%@ Application Codebehind="Global.asax.cs" Inherits="SYVIVO.Global" Language="C#" %>
