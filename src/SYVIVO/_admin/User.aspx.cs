/*
 * Admin user page: only on the first request does it ask its page container to load the user list
 * control through its default list load, and postbacks request nothing new.
 */
using System;
using SYVIVO.BL;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BL.BIZControls;
using DalreRen;

namespace SYVIVO._admin
{
    public partial class User : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                pControl.AddDefaultListLoad(BIZControl.UserList);
            }
        }
    }
}
