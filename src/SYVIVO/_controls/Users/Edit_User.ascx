<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Edit_User.ascx.cs" Inherits="SYVIVO._controls.Users.Edit_User" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<asp:Panel ID="pnlInfo" runat="server">En ny användare får ett inloggningskonto med användarnamn och lösenord.</asp:Panel>
<bc:_Button ID="btnInfo" runat="server" Text="Info" OnClientClick="return false;" />
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<div id="formscroll" runat="server">
    <div id="oneFormpart" runat="server">
        <asp:Label runat="server" AssociatedControlID="txtUserName" Text="Användarnamn" />
        <bc:_Textbox ID="txtUserName" runat="server" />
        <asp:PlaceHolder ID="phPassword" runat="server">
            <asp:Label runat="server" AssociatedControlID="txtPassword" Text="Lösenord" />
            <bc:_Textbox ID="txtPassword" runat="server" TextMode="Password" />
        </asp:PlaceHolder>
        <bc:_CustomValidator ID="valCreate" runat="server" Display="Dynamic" />
        <asp:Label runat="server" AssociatedControlID="txtFirstName" Text="Förnamn" />
        <bc:_Textbox ID="txtFirstName" runat="server" />
        <asp:Label runat="server" AssociatedControlID="txtLastName" Text="Efternamn" />
        <bc:_Textbox ID="txtLastName" runat="server" />
        <asp:Label runat="server" AssociatedControlID="txtMobile" Text="Mobil" />
        <bc:_Textbox ID="txtMobile" runat="server" />
        <asp:Label runat="server" AssociatedControlID="txtEmail" Text="E-post" />
        <bc:_Textbox ID="txtEmail" runat="server" />
    </div>
</div>
