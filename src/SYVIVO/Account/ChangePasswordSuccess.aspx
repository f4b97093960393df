<%@ Page Title="Byt lösenord" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ChangePasswordSuccess.aspx.cs" Inherits="SYVIVO.Account.ChangePasswordSuccess" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentMain" runat="server">
    <p>Ditt lösenord har ändrats.</p>
</asp:Content>
