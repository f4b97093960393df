<%@ Page Title="Användare" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="User.aspx.cs" Inherits="SYVIVO._admin.User" %>
<%@ Register Src="~/BL/BIZControls/PageContainer.ascx" TagPrefix="biz" TagName="PageContainer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentMain" runat="server">
    <biz:PageContainer ID="pControl" runat="server" />
</asp:Content>
