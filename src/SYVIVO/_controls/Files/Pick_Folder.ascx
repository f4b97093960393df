<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Pick_Folder.ascx.cs" Inherits="SYVIVO._controls.Files.Pick_Folder" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<asp:Label ID="lbl" runat="server" AssociatedControlID="ddl" Text="Mapp" />
<asp:DropDownList ID="ddl" runat="server" />
<bc:_Button ID="btnOpen" runat="server" Text="&#9998;" OnClick="Open_Click" />
<bc:_RequiredFieldValidator ID="reqVal" runat="server" ControlToValidate="ddl" ErrorMessage="Välj en mapp" />
<biz:ModalContainer ID="mContainer" runat="server" />
