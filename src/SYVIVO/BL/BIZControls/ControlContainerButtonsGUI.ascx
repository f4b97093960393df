<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ControlContainerButtonsGUI.ascx.cs" Inherits="BL.BIZControls.ControlContainerButtonsGUI" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<div id="ButtonsDiv" runat="server" class="buttons">
    <bc:_Button ID="btnDelClose" runat="server" Text="Radera" OnCommand="btnDelClose_Command" />
    <bc:_Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />
    <bc:_Button ID="btnDo" runat="server" Text="Spara" OnClick="btnDo_Click" />
    <bc:_Button ID="btnCancel" runat="server" Text="Avbryt" OnClick="btnCancel_Click" />
</div>
