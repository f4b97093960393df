<%@ Page Title="Kontrollpanel" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ControlPanel.aspx.cs" Inherits="SYVIVO._admin.ControlPanel" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentMain" runat="server">
    <div id="divUserAndGroups" runat="server">
        <div id="divUser" runat="server">
            <asp:HyperLink ID="lnkUser" runat="server" NavigateUrl="~/_admin/User.aspx" Text="Användare" />
        </div>
        <div id="divUserSpace" runat="server"></div>
        <div id="divGroups" runat="server">
            <asp:HyperLink ID="lnkGroups" runat="server" NavigateUrl="~/_admin/Groups.aspx" Text="Grupper" />
        </div>
    </div>
    <div id="div1" runat="server">
        <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/_admin/Roles.aspx" Text="Roller" />
    </div>
    <div id="div2" runat="server">
        <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/_admin/Files.aspx" Text="Filer" />
    </div>
</asp:Content>
