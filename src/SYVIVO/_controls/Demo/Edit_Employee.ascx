<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Edit_Employee.ascx.cs" Inherits="SYVIVO._controls.Demo.Edit_Employee" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/_controls/Demo/Sel_Companies.ascx" TagPrefix="uc" TagName="Sel_Companies" %>
<asp:Panel ID="pnlInfo" runat="server">Anställd</asp:Panel>
<bc:_Button ID="btnInfo" runat="server" Text="?" />
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<div id="formscroll" runat="server">
    <label>Förnamn</label>
    <bc:_Textbox ID="txtFirstName" runat="server" />
    <bc:_RequiredFieldValidator ID="valFirstName" runat="server" ControlToValidate="txtFirstName" ErrorMessage="Ange förnamn" />
    <label>Efternamn</label>
    <bc:_Textbox ID="txtLastName" runat="server" />
    <bc:_RequiredFieldValidator ID="valLastName" runat="server" ControlToValidate="txtLastName" ErrorMessage="Ange efternamn" />
    <uc:Sel_Companies ID="Sel_Companies1" runat="server" Description="Företag" EditFunction="true" />
    <label>E-post</label>
    <bc:_Textbox ID="txtEmail" runat="server" />
    <bc:_RegularExpressionValidator ID="valEmail" runat="server" ControlToValidate="txtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Felaktig e-postadress" />
    <label>Telefon</label>
    <bc:_Textbox ID="txtPhone" runat="server" />
    <label>Startdatum</label>
    <bc:_Textbox ID="txtStartDate" runat="server" />
    <ajax:CalendarExtender ID="txtStartDate_CalendarExtender" runat="server" TargetControlID="txtStartDate" />
    <bc:_CompareValidator ID="valStartDate" runat="server" ControlToValidate="txtStartDate" Operator="DataTypeCheck" Type="Date" EnableClientScript="false" ErrorMessage="Felaktigt datum" />
    <label>Slutdatum</label>
    <bc:_Textbox ID="txtEndDate" runat="server" />
    <ajax:CalendarExtender ID="txtEndDate_CalendarExtender" runat="server" TargetControlID="txtEndDate" />
    <bc:_CompareValidator ID="valEndDate" runat="server" ControlToValidate="txtEndDate" Operator="DataTypeCheck" Type="Date" EnableClientScript="false" ErrorMessage="Felaktigt datum" />
</div>
