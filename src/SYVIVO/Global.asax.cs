/*
 * Application and session hooks: at startup two patches are applied in order, and when a session
 * starts for a user who is already authenticated, UserHandler clears that user's profile by name.
 */
using System;
using System.Web;
using SYVIVO.BL.Security;

namespace SYVIVO
{
    public class Global : System.Web.HttpApplication
    {
        private void Application_Start(object sender, EventArgs e)
        {
            DalreRen.MySqlCharsetPatch.Apply();
            SYVIVO.BL.MonoWebFormsPatch.Apply();
        }

        private void Application_End(object sender, EventArgs e)
        {

        }

        private void Application_Error(object sender, EventArgs e)
        {
            
        }

        private void Session_Start(object sender, EventArgs e)
        {
            // Runs once per new session, and only when the request already carries an
            // authenticated identity.
            if (HttpContext.Current.User.Identity.IsAuthenticated)
            {
                UserHandler.ClearUserProfile(HttpContext.Current.User.Identity.Name);
                Guid UserId = BaseBL.UserId;
            }
        }

        private void Session_End(object sender, EventArgs e)
        {

        }
    }
}
