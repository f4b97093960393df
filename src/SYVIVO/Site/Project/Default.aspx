<%@ Page Title="Projekt" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="SYVIVO.Site.Project.Default" %>
<%@ Register Src="~/BL/BIZControls/PageContainer.ascx" TagPrefix="biz" TagName="PageContainer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentMain" runat="server">
    <biz:PageContainer ID="pcProjects" runat="server" />
</asp:Content>
