<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Edit_FileUpload.ascx.cs" Inherits="SYVIVO._controls.Files.Edit_FileUpload" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Panel ID="pnlInfo" runat="server">Välj en fil att ladda upp till mappen.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<div id="formscroll" runat="server">
    <div id="oneFormpart" runat="server">
        <asp:Label ID="lblUpload" runat="server" AssociatedControlID="fupUpload" Text="Fil" />
        <asp:FileUpload ID="fupUpload" runat="server" />
    </div>
</div>
<biz:ModalContainer ID="mcPermissions" runat="server" />
