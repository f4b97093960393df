<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="BL_ActionDropDown.ascx.cs" Inherits="BL.BIZControls.ActionDropDown" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<bc:_DropDownList ID="ddlAction" runat="server" />
<bc:_Button ID="btnAction" runat="server" Text="Utför" OnClick="btnAction_Click" />
