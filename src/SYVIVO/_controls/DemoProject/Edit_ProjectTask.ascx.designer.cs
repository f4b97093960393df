namespace SYVIVO._controls.DemoProject
{
    public partial class Edit_ProjectTask
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;

        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;

        protected global::BL.BetterControls._Button btnInfo;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl oneFormpart;

        protected global::BL.BetterControls._Textbox txtName;

        protected global::BL.BetterControls._RequiredFieldValidator valName;

        protected global::BL.BetterControls._Textbox txtDescription;

        protected global::BL.BetterControls._Textbox txtTag;

        protected global::BL.BetterControls._Textbox txtTime;

        protected global::BL.BetterControls._RangeValidator valTime;

        protected global::BL.BetterControls._DropDownList selStatus;

        protected global::BL.BetterControls._Textbox txtDeadLine;

        protected global::AjaxControlToolkit.CalendarExtender txtDeadLine_CalendarExtender;
    }
}
