/*
 * Holds a user's identity, profile, super-admin flag and the system functions attached to the
 * user. UserHandler caches these objects by lower-cased user name.
 */
using System;
using System.Collections.Generic;
using DalreRen;

namespace SYVIVO.BL.Security
{
    public class SYVIVOUser
    {
        string username;
        Guid userId;
        /// <summary>
        /// UserId and AspNetUserId are separate identifiers, and both stay Guid.Empty until they
        /// are set.
        /// </summary>
        Guid aspNetUserId;
        UserProfile userInfo;
        bool isSuperAdmin;

        /// <summary>
        /// Each entry pairs a function key with an object type; the list is null until it is
        /// assigned.
        /// </summary>
        List<SystemFunction> systemFunctions;

        public string UserName
        {
            get { return username; }
            set { username = value; }
        }

        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public Guid AspNetUserId
        {
            get { return aspNetUserId; }
            set { aspNetUserId = value; }
        }

        public UserProfile UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }

        public bool isSA
        {
            get { return isSuperAdmin; }
            set { isSuperAdmin = value; }
        }

        public List<SystemFunction> SystemFunctions
        {
            get { return systemFunctions; }
            set { systemFunctions = value; }
        }
    }

    public class SystemFunction
    {
        string functionKey;
        string objectType;

        public string FunctionKey
        {
            get { return functionKey; }
            set { functionKey = value; }
        }

        public string ObjectType
        {
            get { return objectType; }
            set { objectType = value; }
        }

        /// <summary>
        /// Both values are stored as given, with no checks on null or empty strings.
        /// </summary>
        public SystemFunction(string functionKey, string objecktType)
        {
            this.FunctionKey = functionKey;
            this.ObjectType = objecktType;
        }
    }
}
