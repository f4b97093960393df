namespace SYVIVO._controls.Security
{
    public partial class List_RolePermissions
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;
        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected global::BL.BetterControls._Button btnInfo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;
        protected global::System.Web.UI.WebControls.ListView lv;
        protected global::System.Web.UI.WebControls.Literal litEndDispGroupHtml;
    }
}
