/*
 * After a successful sign-in through the Login1 control, clears the cached profile for the entered
 * user name so that it is rebuilt for that user.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYVIVO
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        
        protected void Login1_LoggedIn(object sender, EventArgs e)
        {
            //cleare user profile that loads menu options
            SYVIVO.BL.Security.UserHandler.ClearUserProfile(Login1.UserName);
        }
    }
}
