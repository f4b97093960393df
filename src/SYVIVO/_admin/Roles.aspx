<%@ Page Title="Roller" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Roles.aspx.cs" Inherits="SYVIVO._admin.Roles" %>
<%@ Register Src="~/BL/BIZControls/PageContainer.ascx" TagPrefix="biz" TagName="PageContainer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentMain" runat="server">
    <biz:PageContainer ID="pControl" runat="server" />
</asp:Content>
