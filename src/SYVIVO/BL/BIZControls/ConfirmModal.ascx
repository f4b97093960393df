<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ConfirmModal.ascx.cs" Inherits="BL.BIZControls.ConfirmModal" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<ajax:ConfirmButtonExtender ID="btnConfirmExtender" runat="server" DisplayModalPopupID="btnConfirmModalExtender" />
<ajax:ModalPopupExtender ID="btnConfirmModalExtender" runat="server" PopupControlID="pnlConfirm" OkControlID="btnFolderOkDelete" CancelControlID="btnFolderNoDelete" />
<asp:Panel ID="pnlConfirm" runat="server" style="display:none;">
    <p id="txtConfirm" runat="server"></p>
    <bc:_Button ID="btnFolderOkDelete" runat="server" Text="Ja" />
    <bc:_Button ID="btnFolderNoDelete" runat="server" Text="Nej" />
</asp:Panel>
