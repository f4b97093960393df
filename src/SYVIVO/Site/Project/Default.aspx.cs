/*
 * Code-behind for the projects page: on the first load only, it asks the pcProjects container to
 * load the demo project list as its default list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BL.BIZControls;
using SYVIVO.BL.Security;

namespace SYVIVO.Site.Project
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                pcProjects.AddDefaultListLoad(BIZControl.DEMOProjectList);
            }
        }
    }
}
