namespace SYVIVO._controls.Security
{
    public partial class List_ObjectRoles
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;

        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;

        protected global::BL.BetterControls._Button btnInfo;

        protected global::BL.BetterControls._Button btnAction;

        protected global::BL.BetterControls._DropDownList ddlAction;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;

        protected global::System.Web.UI.WebControls.PlaceHolder phConnect;

        protected Select_Role selRole;

        protected global::BL.BetterControls._Button btnSelUsers;

        protected global::BL.BetterControls._Button btnSelGroups;

        protected global::BL.BetterControls._Textbox txtConSelected;

        protected global::System.Web.UI.WebControls.PlaceHolder phHideConnect;

        protected global::System.Web.UI.WebControls.ListView lv;

        protected global::BL.BIZControls.ModalContainer mcUsers;

        protected global::BL.BIZControls.ModalContainer mcGroups;
    }
}
