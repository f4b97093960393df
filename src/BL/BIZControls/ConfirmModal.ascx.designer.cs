namespace BL.BIZControls
{
    public partial class ConfirmModal
    {
        protected global::AjaxControlToolkit.ConfirmButtonExtender btnConfirmExtender;

        protected global::AjaxControlToolkit.ModalPopupExtender btnConfirmModalExtender;

        protected global::System.Web.UI.WebControls.Panel pnlConfirm;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtConfirm;

        protected global::BL.BetterControls._Button btnFolderOkDelete;

        protected global::BL.BetterControls._Button btnFolderNoDelete;
    }
}
