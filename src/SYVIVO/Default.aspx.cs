/*
 * Sends every request for this page on to the customer start page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYVIVO
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The relative path resolves against this page's folder. Response.Redirect ends the
            // response here.
            Response.Redirect("Site/Customer/Default.aspx");
        }
    }
}
