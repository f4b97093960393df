/*
 * Puts the master page in full-page mode and, on the first request only, asks pControl to load the
 * group list by default.
 */
using System;
using BL.BIZControls;

namespace SYVIVO._admin
{
    public partial class Groups : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ((Web)Master).Fullpage = true;

            if (!IsPostBack)
            {
                pControl.AddDefaultListLoad(BIZControl.GroupList);
            }
        }
    }
}
