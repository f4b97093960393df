using System;
using System.Linq;
using System.Web;

namespace SYVIVO.BL.Security
{
    /// <summary>
    /// Permission checks for the signed-in user.
    /// </summary>
    public static class SecurityBL
    {
        /// <summary>
        /// True for a super-admin, else when the user's system functions hold the key.
        /// </summary>
        public static bool HasSysFunction(string functionKey)
        {
            // Reading UserId loads the user into the cache when it is not there.
            Guid userId = BaseBL.UserId;
            SYVIVOUser user = UserHandler.GetUserProfile(HttpContext.Current.User.Identity.Name);
            return user.isSA || user.SystemFunctions.Exists(f => f.FunctionKey == functionKey);
        }

        /// <summary>
        /// True when the user has the system function, else when the user holds the function on
        /// the object.
        /// </summary>
        public static bool HasObjectFunction(Guid objectId, string objectType, string functionKey, string sysFunctionKey)
        {
            if (HasSysFunction(sysFunctionKey)) return true;
            return BaseBL.GetEnt().Security_HasFunction(BaseBL.UserId, objectId, objectType, functionKey).First() == true;
        }
    }
}
