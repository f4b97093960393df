<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Edit_Folder.ascx.cs" Inherits="SYVIVO._controls.Files.Edit_Folder" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<%@ Register Src="~/_controls/Files/Pick_Folder.ascx" TagPrefix="uc" TagName="Pick_Folder" %>
<asp:Panel ID="pnlInfo" runat="server">Mappens namn, överordnade mapp och giltighetstid. Behörigheter kan visas när mappen är sparad.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<bc:_Button ID="btnPerm" runat="server" Text="Behörigheter" />
<div id="formscroll" runat="server">
    <div id="oneFormpart" runat="server">
        <label>Namn</label>
        <bc:_Textbox ID="txtName" runat="server" />
        <bc:_RequiredFieldValidator ID="val_Name" runat="server" ControlToValidate="txtName" ErrorMessage="Ange ett namn" />
        <uc:Pick_Folder ID="selParent" runat="server" EditFunction="true" />
        <label>Giltig från</label>
        <bc:_Textbox ID="txtValidFrom" runat="server" />
        <ajax:CalendarExtender ID="txtValidFrom_Cal" runat="server" TargetControlID="txtValidFrom" />
        <label>Giltig till</label>
        <bc:_Textbox ID="txtValidTo" runat="server" />
        <ajax:CalendarExtender ID="txtValidTo_Cal" runat="server" TargetControlID="txtValidTo" />
    </div>
</div>
<biz:ModalContainer ID="mcPermissions" runat="server" />
