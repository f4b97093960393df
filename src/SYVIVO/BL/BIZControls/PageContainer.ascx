<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="PageContainer.cs" Inherits="BL.BIZControls.PageContainer" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ControlContainerButtonsGUI.ascx" TagPrefix="biz" TagName="ControlContainerButtonsGUI" %>
<asp:Panel ID="pnlHead" runat="server" CssClass="pageHead">
    <h3><asp:Literal ID="litTitle" runat="server" /></h3>
</asp:Panel>
<asp:Panel ID="pnlContainer" runat="server">
    <asp:PlaceHolder ID="phControl" runat="server" />
</asp:Panel>
<ajax:CollapsiblePanelExtender ID="expPanel" runat="server" TargetControlID="pnlContainer" ExpandControlID="pnlHead" CollapseControlID="pnlHead" />
<biz:ControlContainerButtonsGUI ID="btnGUI" runat="server" />
