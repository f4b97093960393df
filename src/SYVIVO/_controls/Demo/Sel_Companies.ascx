<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Sel_Companies.ascx.cs" Inherits="SYVIVO._controls.Demo.Sel_Companies" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<div id="divContainer" runat="server">
    <asp:Label ID="lbl" runat="server" />
    <asp:DropDownList ID="ddl" runat="server" OnSelectedIndexChanged="ddl_SelectedIndexChanged" />
    <asp:Button ID="btnOpen" runat="server" Text="Ändra" Visible="false" OnClick="Open_Click" />
    <bc:_RequiredFieldValidator ID="reqVal" runat="server" ControlToValidate="ddl" InitialValue="00000000-0000-0000-0000-000000000000" ErrorMessage="Välj företag" />
</div>
<biz:ModalContainer ID="ModalContainer1" runat="server" />
<biz:ModalContainer ID="mContainer" runat="server" />
