<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ModalContainer.ascx.cs" Inherits="BL.BIZControls.ModalContainer" %>
<%@ Register Src="~/BL/BIZControls/ControlContainerButtonsGUI.ascx" TagPrefix="biz" TagName="ControlContainerButtonsGUI" %>
<div id="Container" runat="server" style="display:none;">
    <div id="ModalPopupBG" runat="server" class="modalBackground" style="position:fixed; top:0; left:0; width:100%; height:100%; background:#000; opacity:0.5; z-index:100;"></div>
    <input type="hidden" id="ModalDialog_t" runat="server" />
    <input type="hidden" id="ModalDialog_l" runat="server" />
    <input type="hidden" id="ModalDialog_wh" runat="server" />
    <input type="hidden" id="ModalDialog_ww" runat="server" />
    <div id="ModalDialog" runat="server" class="modalDialog" style="position:fixed; top:40px; left:0; right:0; margin:auto; background:#fff; padding:10px;">
        <div class="modalTitle">
            <asp:Literal ID="litTitle" runat="server" />
            <asp:Button ID="ModalDialog_Close" runat="server" Text="X" OnClick="Close_Click" CausesValidation="false" />
        </div>
        <asp:PlaceHolder ID="phControl" runat="server" />
        <biz:ControlContainerButtonsGUI ID="btnGUI" runat="server" />
    </div>
</div>
