<%@ Page Title="Filarkiv" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Files.aspx.cs" Inherits="SYVIVO._admin.Files" %>
<%@ Register Src="~/BL/BIZControls/PageContainer.ascx" TagPrefix="biz" TagName="PageContainer" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentMain" runat="server">
    <biz:PageContainer ID="pcControl" runat="server" />
    <biz:ModalContainer ID="mcControl" runat="server" />
</asp:Content>
