<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Edit_Role.ascx.cs" Inherits="SYVIVO._controls.Security.Edit_Role" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Panel ID="pnlInfo" runat="server">Rollens namn och kommentar. Rättigheter kan sättas när rollen är sparad.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<bc:_Button ID="btnPerm" runat="server" Text="Rättigheter" />
<div id="formscroll" runat="server">
    <div id="oneFormpart" runat="server">
        <label>Namn</label>
        <bc:_Textbox ID="txtName" runat="server" />
        <bc:_RequiredFieldValidator ID="val_Name" runat="server" ControlToValidate="txtName" ErrorMessage="Ange ett namn" />
        <label>Kommentar</label>
        <bc:_Textbox ID="txtComment" runat="server" TextMode="MultiLine" />
    </div>
</div>
<biz:ModalContainer ID="mcPermissions" runat="server" />
