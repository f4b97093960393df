<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ListConnectedUsers.ascx.cs" Inherits="SYVIVO._controls.Users.ListConnectedUsers" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Panel ID="pnlInfo" runat="server">Användare kopplade till <asp:Literal ID="litConnectedTo" runat="server" />. Lägg till användare eller radera valda kopplingar.</asp:Panel>
<bc:_Button ID="btnInfo" runat="server" Text="Info" OnClientClick="return false;" />
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnAdd" runat="server" Text="Lägg till" OnCommand="btnAdd_Command" />
<bc:_DropDownList ID="ddlAction" runat="server" />
<bc:_Button ID="btnAction" runat="server" Text="Utför" OnClick="btnAction_Click" />
<div id="formscroll" runat="server">
    <bc:_Textbox ID="txtSearchFirstName" runat="server" placeholder="Förnamn" />
    <bc:_Textbox ID="txtSearchLastName" runat="server" placeholder="Efternamn" />
    <bc:_Button ID="btnSearch" runat="server" Text="Sök" OnClick="btnSearch_Click" />
    <asp:ListView ID="lv" runat="server" DataKeyNames="UserId">
        <LayoutTemplate>
            <table>
                <tr><th></th><th>Förnamn</th><th>Efternamn</th><th>Användarnamn</th></tr>
                <tr id="itemPlaceholder" runat="server" />
            </table>
            <asp:DataPager ID="pager" runat="server" PageSize="20">
                <Fields><bc:_ZurbPagerField /></Fields>
            </asp:DataPager>
        </LayoutTemplate>
        <ItemTemplate>
            <tr>
                <td><asp:CheckBox ID="chkSel" runat="server" /><bc:_Button ID="btnSel" runat="server" Text="Välj" OnCommand="btnSel_Command" CommandArgument='<%# Eval("UserId") %>' /></td>
                <td><asp:LinkButton ID="lkb1" runat="server" OnCommand="OpenDetail_Command" CommandArgument='<%# Eval("UserId") %>' /></td>
                <td><%# Eval("LastName") %></td>
                <td><%# Eval("UserName") %></td>
            </tr>
        </ItemTemplate>
    </asp:ListView>
</div>
<biz:ModalContainer ID="mcUser" runat="server" />
