namespace SYVIVO._controls.Demo
{
    public partial class Edit_Company
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;
        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected global::BL.BetterControls._Button btnInfo;
        protected global::BL.BetterControls._Button btnEmployees;
        protected global::BL.BetterControls._Button btnPermission;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;
        protected global::BL.BetterControls._Textbox txtName;
        protected global::BL.BetterControls._RequiredFieldValidator valName;
        protected global::BL.BetterControls._Textbox txtDescription;
        protected Sel_BusinessType selBusinessType;
        protected global::BL.BetterControls._Textbox txtWebSite;
        protected global::BL.BetterControls._RegularExpressionValidator valWebSite;
        protected global::BL.BetterControls._Textbox txtEmail;
        protected global::BL.BetterControls._RegularExpressionValidator valEmail;
        protected global::BL.BetterControls._Textbox txtPhone;
        protected global::BL.BIZControls.ModalContainer mcEmployee;
        protected global::BL.BIZControls.ModalContainer mcPermission;
    }
}
