namespace SYVIVO._controls.Files
{
    public partial class List_FileArchive
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;
        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected global::BL.BetterControls._NavMenu nmFolders;
        protected global::System.Web.UI.WebControls.PlaceHolder phRightMenu;
        protected global::System.Web.UI.WebControls.LinkButton btnFolderNew;
        protected global::System.Web.UI.WebControls.LinkButton btnFolderEdit;
        protected global::System.Web.UI.WebControls.LinkButton btnFolderMove;
        protected global::System.Web.UI.WebControls.LinkButton btnFolderDelete;
        protected global::System.Web.UI.WebControls.LinkButton btnFolderPermission;
        protected global::System.Web.UI.WebControls.LinkButton btnFileAdd;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liFileDelete;
        protected global::System.Web.UI.WebControls.LinkButton btnFileDelete;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liFilePick;
        protected global::System.Web.UI.WebControls.LinkButton btnFilePick;
        protected global::BL.BIZControls.ConfirmModal cmFolderDelete;
        protected global::BL.BetterControls._Button btnInfo;
        protected global::BL.BetterControls._Button btnAddFile;
        protected global::BL.BetterControls._Button btnNewFolder;
        protected global::BL.BetterControls._Button btnPermission;
        protected global::BL.BIZControls.ActionDropDown selAction;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;
        protected global::System.Web.UI.WebControls.ListView lv;
        protected global::BL.BIZControls.ModalContainer mcFolder;
        protected global::BL.BIZControls.ModalContainer mcMoveFolder;
        protected global::BL.BIZControls.ModalContainer mcPermission;
        protected global::BL.BIZControls.ModalContainer mcUpload;
        protected global::BL.BIZControls.ModalContainer mcFile;
    }
}
