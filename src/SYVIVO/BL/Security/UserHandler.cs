using System;
using System.Collections.Generic;
using DalreRen;
using System.Data.Entity.Core.Objects;

namespace SYVIVO.BL.Security
{
    public sealed class UserHandler
    {
        /// <summary>
        /// Static, so one cache is shared by all requests in the application domain; keys are
        /// lower-cased user names so lookups ignore case. Every access locks it, as requests run at once.
        /// </summary>
        static SortedList<string, SYVIVOUser> UserProfiles = new SortedList<string, SYVIVOUser>();

        public static SYVIVOUser GetUserProfile(string userName)
        {
            // Returns null for an uncached user; a null userName throws on ToLower.
            lock (UserProfiles)
            {
                if (UserProfiles.ContainsKey(userName.ToLower()))
                    return UserProfiles[userName.ToLower()];
                else
                    return null;
            }
        }

        public static void ClearUserProfile(string userName)
        {
            lock (UserProfiles)
                UserProfiles.Remove(userName.ToLower());
        }

        /// <summary>
        /// Removing first lets Add replace an existing entry rather than throw on a duplicate key.
        /// </summary>
        public static void RefreshUserProfile(string userName, SYVIVOUser userProfile)
        {
            lock (UserProfiles)
            {
                ClearUserProfile(userName.ToLower());
                UserProfiles.Add(userName.ToLower(), userProfile);
            }

        }
    }
}
