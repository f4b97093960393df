<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="List_ProjectMembers.ascx.cs" Inherits="SYVIVO._controls.DemoProject.List_ProjectMembers" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Panel ID="pnlInfo" runat="server">Projektets medlemmar. Lägg till användare eller radera markerade medlemmar.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<bc:_Button ID="btnAdd" runat="server" Text="Lägg till" />
<bc:_DropDownList ID="ddlAction" runat="server" />
<bc:_Button ID="btnAction" runat="server" Text="Utför" OnClick="btnAction_Click" />
<div id="formscroll" runat="server">
    <label>Förnamn</label>
    <bc:_Textbox ID="txtSearchFirstName" runat="server" />
    <label>Efternamn</label>
    <bc:_Textbox ID="txtSearchLastName" runat="server" />
    <bc:_Button ID="btnSearch" runat="server" Text="Sök" OnClick="btnSearch_Click" />
    <asp:ListView ID="lv" runat="server" DataKeyNames="UserId">
        <LayoutTemplate>
            <table>
                <tr>
                    <th></th>
                    <th><asp:LinkButton ID="btnSortFirstName" runat="server" CommandName="Sort" CommandArgument="FirstName" Text="Förnamn" /></th>
                    <th><asp:LinkButton ID="btnSortLastName" runat="server" CommandName="Sort" CommandArgument="LastName" Text="Efternamn" /></th>
                </tr>
                <tr id="itemPlaceholder" runat="server" />
            </table>
            <asp:DataPager ID="pager" runat="server" PageSize="20">
                <Fields><bc:_ZurbPagerField /></Fields>
            </asp:DataPager>
        </LayoutTemplate>
        <ItemTemplate>
            <tr>
                <td>
                    <asp:CheckBox ID="chkSel" runat="server" />
                    <bc:_Button ID="btnSel" runat="server" Text="Välj" OnCommand="btnSel_Command" CommandArgument='<%# Eval("UserId") %>' />
                </td>
                <td><asp:LinkButton ID="lkb1" runat="server" Text='<%# Eval("FirstName") %>' OnCommand="OpenDetail_Command" CommandArgument='<%# Eval("UserId") %>' /></td>
                <td><asp:LinkButton ID="lkb2" runat="server" Text='<%# Eval("LastName") %>' OnCommand="OpenDetail_Command" CommandArgument='<%# Eval("UserId") %>' /></td>
            </tr>
        </ItemTemplate>
    </asp:ListView>
</div>
<biz:ModalContainer ID="mcSelectUsers" runat="server" />
<biz:ModalContainer ID="mcEditUser" runat="server" />
