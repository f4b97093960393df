<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="List_Projects.ascx.cs" Inherits="SYVIVO._controls.DemoProject.List_Projects" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Panel ID="pnlInfo" runat="server">Sök, skapa och radera projekt.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<bc:_Button ID="btnNew" runat="server" Text="Nytt projekt" OnCommand="btnNew_Command" />
<bc:_DropDownList ID="ddlAction" runat="server" />
<bc:_Button ID="btnAction" runat="server" Text="Utför" OnClick="btnAction_Click" />
<div id="formscroll" runat="server">
    <label>Projekt</label>
    <bc:_Textbox ID="txtSearchName" runat="server" />
    <label>Kund</label>
    <bc:_Textbox ID="txtCustomerName" runat="server" />
    <bc:_Button ID="btnSearch" runat="server" Text="Sök" OnClick="btnSearch_Click" />
    <asp:ListView ID="lv" runat="server" DataKeyNames="ProjectId">
        <LayoutTemplate>
            <table>
                <tr>
                    <th></th>
                    <th><asp:LinkButton ID="btnSortName" runat="server" CommandName="Sort" CommandArgument="Name" Text="Projekt" /></th>
                    <th><asp:LinkButton ID="btnSortCustomer" runat="server" CommandName="Sort" CommandArgument="CustomerName" Text="Kund" /></th>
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
                    <bc:_Button ID="btnSel" runat="server" Text="Välj" OnCommand="btnSel_Command" CommandArgument='<%# Eval("ProjectId") %>' />
                </td>
                <td><asp:LinkButton ID="btnOpen" runat="server" Text='<%# Eval("Name") %>' OnCommand="OpenDetail_Command" CommandArgument='<%# Eval("ProjectId") %>' /></td>
                <td><%# Eval("CustomerName") %></td>
            </tr>
        </ItemTemplate>
    </asp:ListView>
</div>
<biz:ModalContainer ID="mcProject" runat="server" />
