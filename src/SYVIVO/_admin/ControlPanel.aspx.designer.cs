namespace SYVIVO._admin
{
    public partial class ControlPanel
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divUserAndGroups;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divUser;
        protected global::System.Web.UI.WebControls.HyperLink lnkUser;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divUserSpace;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divGroups;
        protected global::System.Web.UI.WebControls.HyperLink lnkGroups;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div2;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink2;
    }
}
