<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="List_ProjectTasks.ascx.cs" Inherits="SYVIVO._controls.DemoProject.List_ProjectTasks" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Panel ID="pnlInfo" runat="server">Projektets uppgifter. Passerad deadline visas i rött, deadline inom uppgiftens tid i orange.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<bc:_Button ID="btnNew" runat="server" Text="Ny uppgift" OnCommand="btnNew_Command" />
<bc:_DropDownList ID="ddlAction" runat="server" />
<bc:_Button ID="btnAction" runat="server" Text="Utför" OnClick="btnAction_Click" />
<div id="formscroll" runat="server">
    <label>Namn</label>
    <bc:_Textbox ID="txtSearchName" runat="server" />
    <label>Tagg</label>
    <bc:_Textbox ID="txtSearchTag" runat="server" />
    <label>Status</label>
    <bc:_DropDownList ID="selSearchStatus" runat="server">
        <asp:ListItem Text="--Alla--" Value="" />
        <asp:ListItem Text="Ny" Value="Ny" />
        <asp:ListItem Text="Pågår" Value="Pågår" />
        <asp:ListItem Text="Klar" Value="Klar" />
    </bc:_DropDownList>
    <bc:_Button ID="btnSearch" runat="server" Text="Sök" OnClick="btnSearch_Click" />
    <asp:ListView ID="lv" runat="server" DataKeyNames="ProjecTasktId">
        <LayoutTemplate>
            <table>
                <tr>
                    <th></th>
                    <th><asp:LinkButton ID="btnSortName" runat="server" CommandName="Sort" CommandArgument="Name" Text="Namn" /></th>
                    <th><asp:LinkButton ID="btnSortTag" runat="server" CommandName="Sort" CommandArgument="Tag" Text="Tagg" /></th>
                    <th><asp:LinkButton ID="btnSortStatus" runat="server" CommandName="Sort" CommandArgument="Status" Text="Status" /></th>
                    <th><asp:LinkButton ID="btnSortDeadLine" runat="server" CommandName="Sort" CommandArgument="DeadLine" Text="Deadline" /></th>
                    <th><asp:LinkButton ID="btnSortTime" runat="server" CommandName="Sort" CommandArgument="Time" Text="Tid" /></th>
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
                    <bc:_Button ID="btnSel" runat="server" Text="Välj" OnCommand="btnSel_Command" CommandArgument='<%# Eval("ProjecTasktId") %>' />
                </td>
                <td><asp:LinkButton ID="lkb1" runat="server" OnCommand="OpenDetail_Command" CommandArgument='<%# Eval("ProjecTasktId") %>' /></td>
                <td><asp:Literal ID="lit1" runat="server" /></td>
                <td><asp:Literal ID="lit2" runat="server" /></td>
                <td><asp:Literal ID="lit3" runat="server" Text='<%# Eval("DeadLine", "{0:d}") %>' /></td>
                <td><%# Eval("Time") %></td>
            </tr>
        </ItemTemplate>
    </asp:ListView>
</div>
<biz:ModalContainer ID="mcTask" runat="server" />
