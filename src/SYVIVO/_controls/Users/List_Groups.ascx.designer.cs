namespace SYVIVO._controls.Users
{
    public partial class List_Groups
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;

        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;

        protected global::BL.BetterControls._Button btnInfo;

        protected global::BL.BetterControls._Button btnNew;

        protected global::BL.BetterControls._Button btnAction;

        protected global::BL.BetterControls._DropDownList ddlAction;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;

        protected global::BL.BetterControls._Textbox searchName;

        protected global::BL.BetterControls._DropDownList searchGroupType;

        protected global::BL.BetterControls._Button btnSearch;

        protected global::System.Web.UI.WebControls.ListView lv;

        protected global::BL.BIZControls.ModalContainer mcGroup;
    }
}
