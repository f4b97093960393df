namespace SYVIVO._controls.Demo
{
    public partial class List_Companies
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;

        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;

        protected global::BL.BetterControls._Button btnInfo;

        protected global::BL.BetterControls._Button btnNew;

        protected global::BL.BetterControls._Button btnAction;

        protected global::BL.BetterControls._DropDownList ddlAction;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;

        protected global::BL.BetterControls._Textbox txtSeachName;

        protected global::SYVIVO._controls.Demo.Sel_BusinessType selSearchBusinessType;

        protected global::BL.BetterControls._Button btnSearch;

        protected global::System.Web.UI.WebControls.ListView lv;

        protected global::BL.BIZControls.ModalContainer mcCompany;

        protected global::BL.BIZControls.ModalContainer mcBusinessType;
    }
}
