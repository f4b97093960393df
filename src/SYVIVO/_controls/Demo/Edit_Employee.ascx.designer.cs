namespace SYVIVO._controls.Demo
{
    public partial class Edit_Employee
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;
        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected global::BL.BetterControls._Button btnInfo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;
        protected global::BL.BetterControls._Textbox txtFirstName;
        protected global::BL.BetterControls._RequiredFieldValidator valFirstName;
        protected global::BL.BetterControls._Textbox txtLastName;
        protected global::BL.BetterControls._RequiredFieldValidator valLastName;
        protected Sel_Companies Sel_Companies1;
        protected global::BL.BetterControls._Textbox txtEmail;
        protected global::BL.BetterControls._RegularExpressionValidator valEmail;
        protected global::BL.BetterControls._Textbox txtPhone;
        protected global::BL.BetterControls._Textbox txtStartDate;
        protected global::AjaxControlToolkit.CalendarExtender txtStartDate_CalendarExtender;
        protected global::BL.BetterControls._CompareValidator valStartDate;
        protected global::BL.BetterControls._Textbox txtEndDate;
        protected global::AjaxControlToolkit.CalendarExtender txtEndDate_CalendarExtender;
        protected global::BL.BetterControls._CompareValidator valEndDate;
    }
}
