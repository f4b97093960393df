/*
 * On the first request only, the page asks its container pcCompanies to load the DemoCompanyList
 * control, and postbacks skip the call.
 */
using System;
using BL.BIZControls;

namespace SYVIVO.Site.Company
{
    public class Default : System.Web.UI.Page
    {
        protected PageContainer pcCompanies;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                pcCompanies.AddDefaultListLoad(BIZControl.DemoCompanyList);
            }
        }
    }
}
