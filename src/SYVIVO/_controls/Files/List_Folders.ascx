<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="List_Folders.ascx.cs" Inherits="SYVIVO._controls.Files.List_Folders" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<%@ Register Src="~/BL/BIZControls/BL_ActionDropDown.ascx" TagPrefix="biz" TagName="ActionDropDown" %>
<asp:Panel ID="pnlInfo" runat="server">Välj en mapp i trädet.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<biz:ActionDropDown ID="selAction" runat="server" />
<div id="formscroll" runat="server">
    <asp:ListView ID="lv" runat="server" DataKeyNames="NodeId">
        <LayoutTemplate>
            <ul class="folders">
                <asp:PlaceHolder ID="itemPlaceholder" runat="server" />
                <asp:Literal ID="litEndHtml" runat="server" />
            </ul>
        </LayoutTemplate>
        <ItemTemplate>
            <asp:Literal ID="litHtml" runat="server" /><li>
                <bc:_Button ID="btnSel" runat="server" Text='<%# Eval("NodeName") %>' ToolTip='<%# Eval("NodeToolTip") %>' OnCommand="btnSel_Command" CommandArgument='<%# Eval("NodeId") %>' />
        </ItemTemplate>
    </asp:ListView>
</div>
<biz:ModalContainer ID="mcFolder" runat="server" />
