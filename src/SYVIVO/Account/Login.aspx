<%@ Page Title="Logga in" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="SYVIVO.Account.Login" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentMain" runat="server">
    <asp:Login ID="LoginUser" runat="server" />
    <asp:HyperLink ID="RegisterHyperLink" runat="server" Text="Registrera" />
</asp:Content>
