namespace SYVIVO._controls.DemoProject
{
    public partial class Edit_Project
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;

        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;

        protected global::BL.BetterControls._Button btnInfo;

        protected global::BL.BetterControls._Button btnPermission;

        protected global::BL.BetterControls._Button btnProjectMembers;

        protected global::BL.BetterControls._Button btnTasks;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl oneFormpart;

        protected global::BL.BetterControls._Textbox txtName;

        protected global::BL.BetterControls._RequiredFieldValidator valName;

        protected global::SYVIVO._controls.DemoProject.Sel_Customer selCustomer;

        protected global::BL.BetterControls._Textbox txtDescription;

        protected global::BL.BIZControls.ModalContainer mcPermissions;

        protected global::BL.BIZControls.ModalContainer mcTasks;

        protected global::BL.BIZControls.ModalContainer mcProjectMembers;
    }
}
