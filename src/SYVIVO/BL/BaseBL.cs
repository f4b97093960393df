using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DalreRen;
using SYVIVO.BL.Security;

namespace SYVIVO
{
    /// <summary>
    /// Shared helpers of the site: the data context of the request, the signed-in user, keys of
    /// seeded rows and the enabling of the buttons that open dialogs.
    /// </summary>
    public static class BaseBL
    {
        /// <summary>
        /// The archive's root folder (seed row).
        /// </summary>
        public static readonly Guid FOLDERS_ROOT = new Guid("00000000-0000-0000-0000-000000000001");

        public const string PHONETYPE_MOBILE = "MOBILE";
        public const string ADDRESSTYPE_ADDRESS = "ADDRESS";

        /// <summary>
        /// One context per request, kept in the request's items, so all controls of a page share it.
        /// </summary>
        public static SYVIVOEntities GetEnt()
        {
            SYVIVOEntities ent = HttpContext.Current.Items["SYVIVOEntities"] as SYVIVOEntities;
            if (ent == null)
            {
                ent = new SYVIVOEntities();
                HttpContext.Current.Items["SYVIVOEntities"] = ent;
            }
            return ent;
        }

        /// <summary>
        /// The UserProfiles key of the signed-in membership user. The first call after the cache was
        /// cleared loads the user (creating the profile when the user has none yet) and caches it
        /// through UserHandler.
        /// </summary>
        public static Guid UserId
        {
            get
            {
                string userName = HttpContext.Current.User.Identity.Name;
                SYVIVOUser user = UserHandler.GetUserProfile(userName);
                if (user == null)
                {
                    // An own context, so saving a new profile saves nothing pending in the request's.
                    using (SYVIVOEntities ent = new SYVIVOEntities())
                    {
                        aspnet_Users aspNetUser = ent.aspnet_Users.First(q => q.UserName == userName);
                        UserProfile profile = ent.UserProfiles.FirstOrDefault(q => q.AspNetUserId == aspNetUser.UserId);
                        if (profile == null)
                        {
                            profile = UserProfile.CreateUserProfile(Guid.NewGuid(), aspNetUser.UserName, "", 0);
                            profile.AspNetUserId = aspNetUser.UserId;
                            ent.AddToUserProfiles(profile);
                            ent.SaveChanges();
                        }

                        user = new SYVIVOUser();
                        user.UserName = aspNetUser.UserName;
                        user.UserId = profile.UserId;
                        user.AspNetUserId = aspNetUser.UserId;
                        user.UserInfo = profile;
                        user.isSA = ent.Security_UserIsSA(profile.UserId).First() == true;
                        user.SystemFunctions = ent.Security_GetUserSystemFunctions(profile.UserId)
                            .Select(f => new SystemFunction(f.FunctionKey, f.ObjectType)).ToList();
                    }
                    UserHandler.RefreshUserProfile(userName, user);
                }
                return user.UserId;
            }
        }

        /// <summary>
        /// A dialog button is enabled only while none of its three conditions (the dialog can be
        /// opened, the form has data, the user has permission) is false; each is kept in view state.
        /// </summary>
        public static void BtnOpenEnabled(LinkButton btn, bool enabled, StateBag viewState)
        {
            SetBtnEnabled(btn, "_Open", enabled, viewState);
        }

        public static void BtnNeedsDataEnabled(LinkButton btn, bool hasData, StateBag viewState)
        {
            SetBtnEnabled(btn, "_NeedsData", hasData, viewState);
        }

        public static void BtnPermissionEnabled(LinkButton btn, bool enabled, StateBag viewState)
        {
            SetBtnEnabled(btn, "_Permission", enabled, viewState);
        }

        private static void SetBtnEnabled(LinkButton btn, string condition, bool enabled, StateBag viewState)
        {
            viewState[btn.ID + condition] = enabled;
            btn.Enabled = viewState[btn.ID + "_Open"] as bool? != false
                && viewState[btn.ID + "_NeedsData"] as bool? != false
                && viewState[btn.ID + "_Permission"] as bool? != false;
        }
    }
}
