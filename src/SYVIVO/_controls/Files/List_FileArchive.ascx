<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="List_FileArchive.ascx.cs" Inherits="SYVIVO._controls.Files.List_FileArchive" %>
<%@ Register Assembly="SYVIVO" Namespace="BL.BetterControls" TagPrefix="bc" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<%@ Register Src="~/BL/BIZControls/ModalContainer.ascx" TagPrefix="biz" TagName="ModalContainer" %>
<%@ Register Src="~/BL/BIZControls/ConfirmModal.ascx" TagPrefix="biz" TagName="ConfirmModal" %>
<%@ Register Src="~/BL/BIZControls/BL_ActionDropDown.ascx" TagPrefix="biz" TagName="ActionDropDown" %>
<asp:Panel ID="pnlInfo" runat="server">Välj en mapp i trädet för att se dess filer. Mappar och filer hanteras från menyn.</asp:Panel>
<ajax:BalloonPopupExtender ID="btnInfo_BalloonPopupExtender" runat="server" TargetControlID="btnInfo" BalloonPopupControlID="pnlInfo" />
<bc:_NavMenu ID="nmFolders" runat="server" RootName="Arkiv" RightMenuPHId="phRightMenu"><asp:PlaceHolder ID="phRightMenu" runat="server">
    <ul class="right">
        <li><asp:LinkButton ID="btnFolderNew" runat="server" Text="Ny mapp" /></li>
        <li><asp:LinkButton ID="btnFolderEdit" runat="server" Text="Ändra mapp" /></li>
        <li><asp:LinkButton ID="btnFolderMove" runat="server" Text="Flytta mapp" /></li>
        <li><asp:LinkButton ID="btnFolderDelete" runat="server" Text="Radera mapp" /></li>
        <li><asp:LinkButton ID="btnFolderPermission" runat="server" Text="Behörigheter" /></li>
        <li><asp:LinkButton ID="btnFileAdd" runat="server" Text="Ladda upp fil" /></li>
        <li id="liFileDelete" runat="server"><asp:LinkButton ID="btnFileDelete" runat="server" Text="Radera valda filer" /></li>
        <li id="liFilePick" runat="server"><asp:LinkButton ID="btnFilePick" runat="server" Text="Välj valda filer" /></li>
    </ul>
</asp:PlaceHolder></bc:_NavMenu>
<biz:ConfirmModal ID="cmFolderDelete" runat="server" TargetControlID="btnFolderDelete" ConfirmText="Vill du radera mappen?" />
<bc:_Button ID="btnInfo" runat="server" Text="?" OnClientClick="return false;" />
<bc:_Button ID="btnAddFile" runat="server" Text="Ladda upp fil" />
<bc:_Button ID="btnNewFolder" runat="server" Text="Ny mapp" />
<bc:_Button ID="btnPermission" runat="server" Text="Behörigheter" />
<biz:ActionDropDown ID="selAction" runat="server" />
<div id="formscroll" runat="server">
    <asp:ListView ID="lv" runat="server" DataKeyNames="FileId">
        <LayoutTemplate>
            <ul class="files">
                <li id="itemPlaceholder" runat="server" />
            </ul>
        </LayoutTemplate>
        <ItemTemplate>
            <li>
                <asp:CheckBox ID="chkSel" runat="server" />
                <label id="lblSel" runat="server"><asp:PlaceHolder ID="phFile" runat="server" /></label>
                <asp:LinkButton ID="btnOpenFile" runat="server" Text='<%# Eval("Name") %>' OnCommand="btnOpenFile_Command" CommandArgument='<%# Eval("FileId") %>' />
                <bc:_Button ID="btnSel" runat="server" Text="Välj" OnCommand="btnSel_Command" CommandArgument='<%# Eval("FileId") %>' />
            </li>
        </ItemTemplate>
    </asp:ListView>
</div>
<biz:ModalContainer ID="mcFolder" runat="server" />
<biz:ModalContainer ID="mcMoveFolder" runat="server" />
<biz:ModalContainer ID="mcPermission" runat="server" />
<biz:ModalContainer ID="mcUpload" runat="server" />
<biz:ModalContainer ID="mcFile" runat="server" />
