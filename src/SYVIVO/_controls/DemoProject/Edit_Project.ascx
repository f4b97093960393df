<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Edit_Project.ascx.cs" Inherits="SYVIVO._controls.DemoProject.Edit_Project" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<%@ Register Src="~/_controls/DemoProject/Sel_Customer.ascx" TagPrefix="uc" TagName="Sel_Customer" %>
<asp:Panel ID="pnlInfo" runat="server">Projektets uppgifter. Medlemmar, uppgifter och behörigheter kan visas när projektet är sparat.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<bc:_Button ID="btnPermission" runat="server" Text="Behörigheter" />
<bc:_Button ID="btnProjectMembers" runat="server" Text="Medlemmar" />
<bc:_Button ID="btnTasks" runat="server" Text="Uppgifter" />
<div id="formscroll" runat="server">
    <div id="oneFormpart" runat="server">
        <label>Namn</label>
        <bc:_Textbox ID="txtName" runat="server" />
        <bc:_RequiredFieldValidator ID="valName" runat="server" ControlToValidate="txtName" ErrorMessage="Ange ett namn" />
        <uc:Sel_Customer ID="selCustomer" runat="server" />
        <label>Beskrivning</label>
        <bc:_Textbox ID="txtDescription" runat="server" TextMode="MultiLine" />
    </div>
</div>
<biz:ModalContainer ID="mcPermissions" runat="server" />
<biz:ModalContainer ID="mcTasks" runat="server" />
<biz:ModalContainer ID="mcProjectMembers" runat="server" />
