<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Edit_Company.ascx.cs" Inherits="SYVIVO._controls.Demo.Edit_Company" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<%@ Register Src="~/_controls/Demo/Sel_BusinessType.ascx" TagPrefix="uc" TagName="Sel_BusinessType" %>
<asp:Panel ID="pnlInfo" runat="server">Företag</asp:Panel>
<bc:_Button ID="btnInfo" runat="server" Text="?" />
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnEmployees" runat="server" Text="Anställda" />
<bc:_Button ID="btnPermission" runat="server" Text="Behörigheter" />
<div id="formscroll" runat="server">
    <label>Namn</label>
    <bc:_Textbox ID="txtName" runat="server" />
    <bc:_RequiredFieldValidator ID="valName" runat="server" ControlToValidate="txtName" ErrorMessage="Ange namn" />
    <label>Beskrivning</label>
    <bc:_Textbox ID="txtDescription" runat="server" TextMode="MultiLine" />
    <uc:Sel_BusinessType ID="selBusinessType" runat="server" Description="Företagstyp" EditFunction="true" />
    <label>Webbplats</label>
    <bc:_Textbox ID="txtWebSite" runat="server" />
    <bc:_RegularExpressionValidator ID="valWebSite" runat="server" ControlToValidate="txtWebSite" ValidationExpression="(https?://)?([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?" ErrorMessage="Felaktig webbadress" />
    <label>E-post</label>
    <bc:_Textbox ID="txtEmail" runat="server" />
    <bc:_RegularExpressionValidator ID="valEmail" runat="server" ControlToValidate="txtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Felaktig e-postadress" />
    <label>Telefon</label>
    <bc:_Textbox ID="txtPhone" runat="server" />
</div>
<biz:ModalContainer ID="mcEmployee" runat="server" />
<biz:ModalContainer ID="mcPermission" runat="server" />
