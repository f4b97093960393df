<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Select_Role.ascx.cs" Inherits="SYVIVO._controls.Security.Select_Role" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Label ID="lbl" runat="server" AssociatedControlID="ddl" Text="Roll" />
<asp:DropDownList ID="ddl" runat="server" OnSelectedIndexChanged="ddl_SelectedIndexChanged" />
<bc:_Button ID="btnOpen" runat="server" Text="&#9998;" OnClick="Open_Click" />
<bc:_RequiredFieldValidator ID="reqVal" runat="server" ControlToValidate="ddl" ErrorMessage="Välj en roll" />
<biz:ModalContainer ID="mContainer" runat="server" />
