namespace SYVIVO._controls.Files
{
    public partial class Edit_Folder
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;
        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected global::BL.BetterControls._Button btnInfo;
        protected global::BL.BetterControls._Button btnPerm;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl oneFormpart;
        protected global::BL.BetterControls._Textbox txtName;
        protected global::BL.BetterControls._RequiredFieldValidator val_Name;
        protected Pick_Folder selParent;
        protected global::BL.BetterControls._Textbox txtValidFrom;
        protected global::AjaxControlToolkit.CalendarExtender txtValidFrom_Cal;
        protected global::BL.BetterControls._Textbox txtValidTo;
        protected global::AjaxControlToolkit.CalendarExtender txtValidTo_Cal;
        protected global::BL.BIZControls.ModalContainer mcPermissions;
    }
}
