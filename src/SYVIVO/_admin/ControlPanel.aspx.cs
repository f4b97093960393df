/*
 * Admin control panel that shows or hides its user and group sections by the current user's system
 * functions.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYVIVO.BL.Security;

namespace SYVIVO._admin
{
    public partial class ControlPanel : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ((Web)Master).Fullpage = true;

            // Visibility is set only on the first request; postbacks leave the sections as they
            // were.
            if (!IsPostBack)
            {
                divUser.Visible = SecurityBL.HasSysFunction("SYS_USERADMIN");
                divUserSpace.Visible = divUser.Visible;
                divGroups.Visible = SecurityBL.HasSysFunction("SYS_USERGROUPS");

                // The outer section is hidden when neither inner section is allowed, so no empty
                // block is shown.
                if (!divUser.Visible && !divGroups.Visible) divUserAndGroups.Visible = false;
            }
        }
    }
}
