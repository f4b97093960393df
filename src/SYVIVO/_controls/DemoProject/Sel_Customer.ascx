<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Sel_Customer.ascx.cs" Inherits="SYVIVO._controls.DemoProject.Sel_Customer" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Label ID="lbl" runat="server" AssociatedControlID="ddl" Text="Kund" />
<asp:DropDownList ID="ddl" runat="server" OnSelectedIndexChanged="ddl_SelectedIndexChanged" />
<bc:_Button ID="btnOpen" runat="server" Text="&#9998;" OnClick="Open_Click" />
<bc:_RequiredFieldValidator ID="reqVal" runat="server" ControlToValidate="ddl" ErrorMessage="Välj en kund" />
<biz:ModalContainer ID="mContainer" runat="server" />
