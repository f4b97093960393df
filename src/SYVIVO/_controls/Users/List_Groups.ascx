<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="List_Groups.ascx.cs" Inherits="SYVIVO._controls.Users.List_Groups" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Panel ID="pnlInfo" runat="server">Sök grupper på namn och grupptyp. Klicka på en grupp för att ändra den.</asp:Panel>
<bc:_Button ID="btnInfo" runat="server" Text="Info" OnClientClick="return false;" />
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnNew" runat="server" Text="Ny" OnCommand="btnNew_Command" />
<bc:_DropDownList ID="ddlAction" runat="server" />
<bc:_Button ID="btnAction" runat="server" Text="Utför" OnClick="btnAction_Click" />
<div id="formscroll" runat="server">
    <bc:_Textbox ID="searchName" runat="server" placeholder="Namn" />
    <bc:_DropDownList ID="searchGroupType" runat="server">
        <asp:ListItem Text="Alla grupper" Value="" />
        <asp:ListItem Text="Systemgrupper" Value="1" />
        <asp:ListItem Text="Vanliga grupper" Value="0" />
    </bc:_DropDownList>
    <bc:_Button ID="btnSearch" runat="server" Text="Sök" OnClick="btnSearch_Click" />
    <asp:ListView ID="lv" runat="server" DataKeyNames="UserGroupId">
        <LayoutTemplate>
            <table>
                <tr><th></th><th>Namn</th><th>Systemgrupp</th></tr>
                <tr id="itemPlaceholder" runat="server" />
            </table>
            <asp:DataPager ID="pager" runat="server" PageSize="20">
                <Fields><bc:_ZurbPagerField /></Fields>
            </asp:DataPager>
        </LayoutTemplate>
        <ItemTemplate>
            <tr>
                <td><asp:CheckBox ID="chkSel" runat="server" /><bc:_Button ID="btnSel" runat="server" Text="Välj" OnCommand="btnSel_Command" CommandArgument='<%# Eval("UserGroupId") %>' /></td>
                <td><asp:LinkButton ID="lkb1" runat="server" Text='<%# Eval("Name") %>' OnCommand="OpenDetail_Command" CommandArgument='<%# Eval("UserGroupId") %>' /></td>
                <td><asp:LinkButton ID="lkb2" runat="server" Text='<%# (bool)Eval("IsSystemGroup") ? "Ja" : "Nej" %>' OnCommand="OpenDetail_Command" CommandArgument='<%# Eval("UserGroupId") %>' /></td>
            </tr>
        </ItemTemplate>
    </asp:ListView>
</div>
<biz:ModalContainer ID="mcGroup" runat="server" />
