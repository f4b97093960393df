<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="List_Employees.ascx.cs" Inherits="SYVIVO._controls.Demo.List_Employees" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Panel ID="pnlInfo" runat="server">Anställda</asp:Panel>
<bc:_Button ID="btnInfo" runat="server" Text="?" />
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnNew" runat="server" Text="Ny anställd" OnCommand="btnNew_Command" />
<bc:_DropDownList ID="ddlAction" runat="server" />
<bc:_Button ID="btnAction" runat="server" Text="Utför" OnClick="btnAction_Click" />
<div id="formscroll" runat="server">
    <label>Förnamn</label>
    <bc:_Textbox ID="txtSearchFirstName" runat="server" />
    <label>Efternamn</label>
    <bc:_Textbox ID="txtSearchLastName" runat="server" />
    <label>Företag</label>
    <bc:_Textbox ID="txtSearchCompanyName" runat="server" />
    <bc:_Button ID="btnSearch" runat="server" Text="Sök" OnClick="btnSearch_Click" />
    <asp:ListView ID="lv" runat="server" DataKeyNames="EmployeeId">
        <LayoutTemplate>
            <table>
                <tr>
                    <th></th>
                    <th><asp:LinkButton runat="server" CommandName="Sort" CommandArgument="FirstName" Text="Förnamn" /></th>
                    <th><asp:LinkButton runat="server" CommandName="Sort" CommandArgument="LastName" Text="Efternamn" /></th>
                    <th><asp:LinkButton runat="server" CommandName="Sort" CommandArgument="CompanyName" Text="Företag" /></th>
                    <th><asp:LinkButton runat="server" CommandName="Sort" CommandArgument="Email" Text="E-post" /></th>
                </tr>
                <tr id="itemPlaceholder" runat="server" />
            </table>
        </LayoutTemplate>
        <ItemTemplate>
            <tr>
                <td>
                    <asp:CheckBox ID="chkSel" runat="server" />
                    <bc:_Button ID="btnSel" runat="server" Text="Välj" OnCommand="btnSel_Command" CommandArgument='<%# Eval("EmployeeId") %>' />
                </td>
                <td><asp:LinkButton runat="server" Text='<%# Eval("FirstName") %>' OnCommand="OpenDetail_Command" CommandArgument='<%# Eval("EmployeeId") %>' /></td>
                <td><%# Eval("LastName") %></td>
                <td><asp:LinkButton runat="server" Text='<%# Eval("CompanyName") %>' OnCommand="OpenCompanyDetail_Command" CommandArgument='<%# Eval("CompanyId") %>' /></td>
                <td><%# Eval("Email") %></td>
            </tr>
        </ItemTemplate>
    </asp:ListView>
</div>
<biz:ModalContainer ID="mcEmployee" runat="server" />
<biz:ModalContainer ID="mcCompany" runat="server" />
