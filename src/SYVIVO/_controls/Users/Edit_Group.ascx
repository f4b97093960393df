<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Edit_Group.ascx.cs" Inherits="SYVIVO._controls.Users.Edit_Group" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<%@ Register Src="~/_controls/Users/ListConnectedUsers.ascx" TagPrefix="uc" TagName="ListConnectedUsers" %>
<asp:Panel ID="pnlInfo" runat="server">Här anger du gruppens namn och beskrivning och kopplar användare till gruppen.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_ZurbTab ID="tabs" runat="server">
    <bc:_ZurbTabsContainer ID="_ZurbTabItem1" runat="server">
        <bc:_ZurbTabItem ID="GroupTab" runat="server" TabText="Grupp">
            <bc:_Button ID="btnInfo" runat="server" Text="Info" OnClientClick="return false;" />
            <bc:_Button ID="btnPerm" runat="server" Text="Rättigheter" />
            <div id="formscroll" runat="server">
                <div id="oneFormpart" runat="server">
                    <asp:Label runat="server" AssociatedControlID="txtName" Text="Namn" />
                    <bc:_Textbox ID="txtName" runat="server" />
                    <bc:_RequiredFieldValidator ID="val_Name" runat="server" ControlToValidate="txtName" ErrorMessage="Ange ett namn" Display="Dynamic" />
                    <asp:Label runat="server" AssociatedControlID="txtDescription" Text="Beskrivning" />
                    <bc:_Textbox ID="txtDescription" runat="server" />
                    <asp:Label runat="server" AssociatedControlID="txtProviderKey" Text="Providernyckel" />
                    <bc:_Textbox ID="txtProviderKey" runat="server" />
                    <bc:_CheckBox ID="chkIsSystemGroup" runat="server" Text="Systemgrupp" />
                </div>
            </div>
        </bc:_ZurbTabItem>
        <bc:_ZurbTabItem ID="UserGroupTab" runat="server" TabText="Användare">
            <uc:ListConnectedUsers ID="listUsers" runat="server" />
        </bc:_ZurbTabItem>
    </bc:_ZurbTabsContainer>
</bc:_ZurbTab>
<biz:ModalContainer ID="mcPermissions" runat="server" />
