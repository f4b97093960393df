<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Edit_BusinessType.ascx.cs" Inherits="SYVIVO._controls.Demo.Edit_BusinessType" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<asp:Panel ID="pnlInfo" runat="server">Företagstyp</asp:Panel>
<bc:_Button ID="btnInfo" runat="server" Text="?" />
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<div id="formscroll" runat="server">
    <label>Namn</label>
    <bc:_Textbox ID="txtName" runat="server" />
    <bc:_RequiredFieldValidator ID="valName" runat="server" ControlToValidate="txtName" ErrorMessage="Ange namn" />
</div>
