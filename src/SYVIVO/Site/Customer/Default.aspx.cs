/*
 * On the first request only, loads the customer list control into the pcCustomers page container;
 * postbacks skip this call.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL.BIZControls;

namespace SYVIVO.Site.Customer
{
    public class Default : System.Web.UI.Page
    {
        protected PageContainer pcCustomers;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                pcCustomers.AddDefaultListLoad(BIZControl.DEMOCustomerList);
            }
        }
    }
}
