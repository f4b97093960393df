/*
 * Sets the master page to full-page layout and, on the first request only, places the roles list
 * control in the page container.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BL;
using DalreRen;
using BL.BIZControls;
using SYVIVO.BL.Security;
using System.Web.UI.WebControls.WebParts;

namespace SYVIVO._admin {
    /// <summary>
    /// For "Roles"
    /// </summary>
    public partial class Roles : System.Web.UI.Page {

        protected void Page_Load(object sender, EventArgs e) {
            ((Web)Master).Fullpage = true;

            if (!IsPostBack) {
                //Root main-control
                pControl.AddDefaultListLoad(BIZControl.RolesList);
            }
        }
    }
}
