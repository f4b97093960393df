<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="List_Roles.ascx.cs" Inherits="SYVIVO._controls.Security.List_Roles" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Panel ID="pnlInfo" runat="server">Sök, skapa och radera roller.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<bc:_Button ID="btnNew" runat="server" Text="Ny roll" OnCommand="btnNew_Command" />
<bc:_DropDownList ID="ddlAction" runat="server" />
<bc:_Button ID="btnAction" runat="server" Text="Utför" OnClick="btnAction_Click" />
<div id="formscroll" runat="server">
    <label>Namn</label>
    <bc:_Textbox ID="txtSearchName" runat="server" />
    <bc:_Button ID="btnSearch" runat="server" Text="Sök" OnClick="btnSearch_Click" />
    <asp:ListView ID="lv" runat="server" DataKeyNames="RoleId">
        <LayoutTemplate>
            <table>
                <tr>
                    <th></th>
                    <th><asp:LinkButton ID="btnSortName" runat="server" CommandName="Sort" CommandArgument="Name" Text="Namn" /></th>
                    <th><asp:LinkButton ID="btnSortComment" runat="server" CommandName="Sort" CommandArgument="Comment" Text="Kommentar" /></th>
                </tr>
                <tr id="itemPlaceholder" runat="server" />
            </table>
        </LayoutTemplate>
        <ItemTemplate>
            <tr>
                <td>
                    <asp:CheckBox ID="chkSel" runat="server" />
                    <bc:_Button ID="btnSel" runat="server" Text="Välj" OnCommand="btnSel_Command" CommandArgument='<%# Eval("RoleId") %>' />
                </td>
                <td><asp:LinkButton ID="lkb1" runat="server" Text='<%# Eval("Name") %>' OnCommand="OpenDetail_Command" CommandArgument='<%# Eval("RoleId") %>' /></td>
                <td><asp:LinkButton ID="lkb2" runat="server" OnCommand="OpenDetail_Command" CommandArgument='<%# Eval("RoleId") %>' /></td>
            </tr>
        </ItemTemplate>
    </asp:ListView>
</div>
<biz:ModalContainer ID="mcRole" runat="server" />
