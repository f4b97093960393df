<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Edit_Customer.ascx.cs" Inherits="SYVIVO._controls.DemoProject.Edit_Customer" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Panel ID="pnlInfo" runat="server">Kundens uppgifter. Projekt kan visas när kunden är sparad.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<bc:_Button ID="btnProjects" runat="server" Text="Projekt" />
<div id="formscroll" runat="server">
    <div id="oneFormpart" runat="server">
        <label>Namn</label>
        <bc:_Textbox ID="txtName" runat="server" />
        <bc:_RequiredFieldValidator ID="val_Name" runat="server" ControlToValidate="txtName" ErrorMessage="Ange ett namn" />
        <label>Webbplats</label>
        <bc:_Textbox ID="txtWebSite" runat="server" />
        <label>E-post</label>
        <bc:_Textbox ID="txtEmail" runat="server" />
        <label>Telefon</label>
        <bc:_Textbox ID="txtPhone" runat="server" />
        <label>Beskrivning</label>
        <bc:_Textbox ID="txtDescription" runat="server" TextMode="MultiLine" />
    </div>
</div>
<biz:ModalContainer ID="mcProjects" runat="server" />
