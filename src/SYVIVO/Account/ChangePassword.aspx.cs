/*
 * Code-behind for the password-change page; the ChangePassword control on the page does the work,
 * so Page_Load has nothing to do.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DalreRen;

namespace SYVIVO.Account
{
    public partial class ChangePassword : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
          
        }
    }
}
