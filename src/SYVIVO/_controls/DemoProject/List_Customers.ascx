<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="List_Customers.ascx.cs" Inherits="SYVIVO._controls.DemoProject.List_Customers" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Panel ID="pnlInfo" runat="server">Sök, skapa och radera kunder.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<bc:_Button ID="btnNew" runat="server" Text="Ny kund" OnCommand="btnNew_Command" />
<bc:_DropDownList ID="ddlAction" runat="server" />
<bc:_Button ID="btnAction" runat="server" Text="Utför" OnClick="btnAction_Click" />
<div id="formscroll" runat="server">
    <label>Namn</label>
    <bc:_Textbox ID="txtSearchName" runat="server" />
    <bc:_Button ID="btnSearch" runat="server" Text="Sök" OnClick="btnSearch_Click" />
    <asp:ListView ID="lv" runat="server" DataKeyNames="CustomerId">
        <LayoutTemplate>
            <table>
                <tr>
                    <th></th>
                    <th><asp:LinkButton ID="btnSortName" runat="server" CommandName="Sort" CommandArgument="Name" Text="Namn" /></th>
                    <th><asp:LinkButton ID="btnSortEmail" runat="server" CommandName="Sort" CommandArgument="Email" Text="E-post" /></th>
                    <th><asp:LinkButton ID="btnSortPhone" runat="server" CommandName="Sort" CommandArgument="Phone" Text="Telefon" /></th>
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
                    <bc:_Button ID="btnSel" runat="server" Text="Välj" OnCommand="btnSel_Command" CommandArgument='<%# Eval("CustomerId") %>' />
                </td>
                <td><asp:LinkButton ID="btnOpen" runat="server" Text='<%# Eval("Name") %>' OnCommand="OpenDetail_Command" CommandArgument='<%# Eval("CustomerId") %>' /></td>
                <td><%# Eval("Email") %></td>
                <td><%# Eval("Phone") %></td>
            </tr>
        </ItemTemplate>
    </asp:ListView>
</div>
<biz:ModalContainer ID="mcCustomer" runat="server" />
