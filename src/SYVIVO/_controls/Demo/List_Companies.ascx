<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="List_Companies.ascx.cs" Inherits="SYVIVO._controls.Demo.List_Companies" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<%@ Register Src="~/_controls/Demo/Sel_BusinessType.ascx" TagPrefix="uc" TagName="Sel_BusinessType" %>
<asp:Panel ID="pnlInfo" runat="server">Företag</asp:Panel>
<bc:_Button ID="btnInfo" runat="server" Text="?" />
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnNew" runat="server" Text="Nytt företag" OnCommand="btnNew_Command" />
<bc:_DropDownList ID="ddlAction" runat="server" />
<bc:_Button ID="btnAction" runat="server" Text="Utför" OnClick="btnAction_Click" />
<div id="formscroll" runat="server">
    <label>Namn</label>
    <bc:_Textbox ID="txtSeachName" runat="server" />
    <uc:Sel_BusinessType ID="selSearchBusinessType" runat="server" Description="Företagstyp" ReqValEnabled="false" />
    <bc:_Button ID="btnSearch" runat="server" Text="Sök" OnClick="btnSearch_Click" />
    <asp:ListView ID="lv" runat="server" DataKeyNames="CompanyId">
        <LayoutTemplate>
            <table>
                <tr>
                    <th></th>
                    <th><asp:LinkButton runat="server" CommandName="Sort" CommandArgument="Name" Text="Namn" /></th>
                    <th>Företagstyp</th>
                    <th><asp:LinkButton runat="server" CommandName="Sort" CommandArgument="Phone" Text="Telefon" /></th>
                    <th><asp:LinkButton runat="server" CommandName="Sort" CommandArgument="Email" Text="E-post" /></th>
                </tr>
                <tr id="itemPlaceholder" runat="server" />
            </table>
        </LayoutTemplate>
        <ItemTemplate>
            <tr>
                <td>
                    <asp:CheckBox ID="chkSel" runat="server" />
                    <bc:_Button ID="btnSel" runat="server" Text="Välj" OnCommand="btnSel_Command" CommandArgument='<%# Eval("CompanyId") %>' />
                </td>
                <td><asp:LinkButton runat="server" Text='<%# Eval("Name") %>' OnCommand="OpenDetail_Command" CommandArgument='<%# Eval("CompanyId") %>' /></td>
                <td><asp:LinkButton runat="server" Text='<%# Eval("DemoBusinessType.Name") %>' OnCommand="OpenBTypeDetail_Command" CommandArgument='<%# Eval("BusinessTypeId") %>' /></td>
                <td><%# Eval("Phone") %></td>
                <td><%# Eval("Email") %></td>
            </tr>
        </ItemTemplate>
    </asp:ListView>
</div>
<biz:ModalContainer ID="mcCompany" runat="server" />
<biz:ModalContainer ID="mcBusinessType" runat="server" />
