<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="List_ObjectRoles.ascx.cs" Inherits="SYVIVO._controls.Security.List_ObjectRoles" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<%@ Register Src="~/_controls/Security/Select_Role.ascx" TagPrefix="uc" TagName="Select_Role" %>
<asp:Panel ID="pnlInfo" runat="server">Välj en roll, lägg till användare och grupper och spara för att ge dem rollen på objektet.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<bc:_DropDownList ID="ddlAction" runat="server" />
<bc:_Button ID="btnAction" runat="server" Text="Utför" OnClick="btnAction_Click" />
<div id="formscroll" runat="server">
    <asp:PlaceHolder ID="phConnect" runat="server">
        <uc:Select_Role ID="selRole" runat="server" />
        <bc:_Button ID="btnSelUsers" runat="server" Text="Lägg till användare" />
        <bc:_Button ID="btnSelGroups" runat="server" Text="Lägg till grupper" />
        <bc:_Textbox ID="txtConSelected" runat="server" ReadOnly="true" />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phHideConnect" runat="server" Visible="false">
        <p>Du har inte rättighet att koppla roller.</p>
    </asp:PlaceHolder>
    <asp:ListView ID="lv" runat="server" DataKeyNames="Id,IdType,RoleId">
        <LayoutTemplate>
            <table>
                <tr>
                    <th></th>
                    <th><asp:LinkButton ID="btnSortRole" runat="server" CommandName="Sort" CommandArgument="RoleName" Text="Roll" /></th>
                    <th><asp:LinkButton ID="btnSortType" runat="server" CommandName="Sort" CommandArgument="IdType" Text="Typ" /></th>
                    <th><asp:LinkButton ID="btnSortName" runat="server" CommandName="Sort" CommandArgument="Name" Text="Namn" /></th>
                </tr>
                <tr id="itemPlaceholder" runat="server" />
            </table>
            <asp:DataPager ID="pager" runat="server" PageSize="20">
                <Fields><bc:_ZurbPagerField /></Fields>
            </asp:DataPager>
        </LayoutTemplate>
        <ItemTemplate>
            <tr>
                <td><asp:CheckBox ID="chkSel" runat="server" /></td>
                <td><%# Eval("RoleName") %></td>
                <td><asp:Literal ID="lit4" runat="server" /></td>
                <td><%# Eval("Name") %> <%# Eval("LastName") %></td>
            </tr>
        </ItemTemplate>
    </asp:ListView>
</div>
<biz:ModalContainer ID="mcUsers" runat="server" />
<biz:ModalContainer ID="mcGroups" runat="server" />
