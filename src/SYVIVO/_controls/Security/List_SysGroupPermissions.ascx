<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="List_SysGroupPermissions.ascx.cs" Inherits="SYVIVO._controls.Security.List_SysGroupPermissions" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<asp:Panel ID="pnlInfo" runat="server">Bocka i gruppens system- och objektfunktioner.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<div id="formscroll" runat="server">
    <asp:ListView ID="lv" runat="server" DataKeyNames="FunctionId,ObjectType">
        <LayoutTemplate>
            <asp:PlaceHolder ID="itemPlaceholder" runat="server" />
        </LayoutTemplate>
        <ItemTemplate>
            <asp:Literal ID="litDispGroupHtml" runat="server" />
            <li><bc:_CheckBox ID="chkSel" runat="server" LabelAfter="true" Description='<%# Eval("Name") %>' ToolTip='<%# Eval("DESCRIPTION") %>' /></li>
        </ItemTemplate>
    </asp:ListView>
    <asp:Literal ID="litEndDispGroupHtml" runat="server" />
</div>
