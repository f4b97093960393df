<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Edit_File.ascx.cs" Inherits="SYVIVO._controls.Files.Edit_File" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<asp:Panel ID="pnlInfo" runat="server">Filens namn. Öppna visar filen i ett nytt fönster.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<bc:_Button ID="bntFileOpen" runat="server" Text="Öppna" />
<div id="formscroll" runat="server">
    <div id="oneFormpart" runat="server">
        <label>Namn</label>
        <bc:_Textbox ID="txtName" runat="server" />
        <bc:_RequiredFieldValidator ID="val_Name" runat="server" ControlToValidate="txtName" ErrorMessage="Ange ett namn" />
    </div>
</div>
