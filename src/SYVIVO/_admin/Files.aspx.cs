/*
 * Admin page that uses a full-width layout without the right sidebar and, on the first request
 * only, loads the file archive list into the page container.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYVIVO._admin
{
    public partial class Files : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
 
            ( Master as Web ).Fullpage = true;

            if (!IsPostBack)
            {
                pcControl.AddDefaultListLoad(global::BL.BIZControls.BIZControl.FileArchiveList); 
            }
             
        }
    }
}
