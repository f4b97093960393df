<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Sel_BusinessType.ascx.cs" Inherits="SYVIVO._controls.Demo.Sel_BusinessType" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Label ID="lbl" runat="server" />
<asp:DropDownList ID="ddl" runat="server" OnSelectedIndexChanged="ddl_SelectedIndexChanged" />
<bc:_Button ID="btnOpen" runat="server" Text="Ändra" Visible="false" OnClick="Open_Click" />
<bc:_RequiredFieldValidator ID="reqVal" runat="server" ControlToValidate="ddl" ErrorMessage="Välj företagstyp" />
<biz:ModalContainer ID="mContainer" runat="server" />
