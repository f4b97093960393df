namespace SYVIVO._controls.Files
{
    public partial class Edit_FileUpload
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;

        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;

        protected global::BL.BetterControls._Button btnInfo;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl oneFormpart;

        protected global::System.Web.UI.WebControls.Label lblUpload;

        protected global::System.Web.UI.WebControls.FileUpload fupUpload;

        protected global::BL.BIZControls.ModalContainer mcPermissions;
    }
}
