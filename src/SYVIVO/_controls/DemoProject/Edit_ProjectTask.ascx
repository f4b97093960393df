<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Edit_ProjectTask.ascx.cs" Inherits="SYVIVO._controls.DemoProject.Edit_ProjectTask" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<asp:Panel ID="pnlInfo" runat="server">Uppgiftens namn, tid i timmar, status och deadline.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<div id="formscroll" runat="server">
    <div id="oneFormpart" runat="server">
        <label>Namn</label>
        <bc:_Textbox ID="txtName" runat="server" />
        <bc:_RequiredFieldValidator ID="valName" runat="server" ControlToValidate="txtName" ErrorMessage="Ange ett namn" />
        <label>Beskrivning</label>
        <bc:_Textbox ID="txtDescription" runat="server" TextMode="MultiLine" />
        <label>Tagg</label>
        <bc:_Textbox ID="txtTag" runat="server" />
        <label>Tid (timmar)</label>
        <bc:_Textbox ID="txtTime" runat="server" />
        <bc:_RangeValidator ID="valTime" runat="server" ControlToValidate="txtTime" Type="Integer" MinimumValue="0" MaximumValue="10000" RequireValue="true" ErrorMessage="Ange en tid mellan 0 och 10000" />
        <label>Status</label>
        <bc:_DropDownList ID="selStatus" runat="server">
            <asp:ListItem Text="Ny" Value="Ny" />
            <asp:ListItem Text="Pågår" Value="Pågår" />
            <asp:ListItem Text="Klar" Value="Klar" />
        </bc:_DropDownList>
        <label>Deadline</label>
        <bc:_Textbox ID="txtDeadLine" runat="server" />
        <ajax:CalendarExtender ID="txtDeadLine_CalendarExtender" runat="server" TargetControlID="txtDeadLine" />
    </div>
</div>
