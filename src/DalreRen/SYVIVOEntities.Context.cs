/*
 * Wraps an Entity Framework ObjectContext over the SYVIVOEntities container and gives callers
 * three kinds of access. Each entity set has a typed ObjectSet property, created on first read and
 * cached in a private field. Each set also has an AddTo method that registers a new entity for
 * insertion on the base SaveChanges. Wrapper methods for function imports turn C# arguments into
 * ObjectParameter objects and run them through ExecuteFunction. Every string passed to
 * CreateObjectSet, AddObject or ExecuteFunction must match a name in the model, and every
 * ObjectParameter name must match a parameter of its import.
 */
namespace DalreRen
{
    using System;
    
    /// <summary>
    /// Object context for the SYVIVOEntities model. Every constructor turns lazy loading on, so
    /// reading a navigation property on a tracked entity can send another query to the database
    /// unless the data was loaded in advance.
    /// </summary>
    public class SYVIVOEntities : System.Data.Entity.Core.Objects.ObjectContext
    {
        /// <summary>
        /// Reads the connection string named SYVIVOEntities from the application configuration.
        /// The second base argument is the default container name, which lets entity set names such
        /// as "Files" be used without a prefix.
        /// </summary>
        public SYVIVOEntities()
            : base("name=SYVIVOEntities", "SYVIVOEntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Accepts either a full entity connection string or a "name=" reference to a configuration
        /// entry. The container name stays fixed, so unqualified entity set names still resolve.
        /// </summary>
        public SYVIVOEntities(string connectionString)
            : base(connectionString, "SYVIVOEntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Builds the context over an EntityConnection the caller has already created, with the
        /// same default container and lazy-loading setting as the other constructors.
        /// </summary>
        public SYVIVOEntities(System.Data.Entity.Core.EntityClient.EntityConnection connection)
            : base(connection, "SYVIVOEntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Every set property in this class follows this pattern: the first read creates the
        /// ObjectSet and later reads on the same context return that object. A LINQ query written
        /// against the set runs against the database; it does not list only the entities already
        /// tracked.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<AddressType> AddressTypes
        {
            get
            {
                // The field is null only until the first read, and nothing in this class clears it
                // afterwards.
                if ((_AddressTypes == null))
                {
                    // The string must equal the entity set name in the SYVIVOEntities container; a
                    // mismatch makes CreateObjectSet throw when this getter first runs.
                    _AddressTypes = base.CreateObjectSet<AddressType>("AddressTypes");
                }
                return _AddressTypes;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<AddressType> _AddressTypes;
    
        public System.Data.Entity.Core.Objects.ObjectSet<DemoBusinessType> DemoBusinessTypes
        {
            get
            {
                if ((_DemoBusinessTypes == null))
                {
                    _DemoBusinessTypes = base.CreateObjectSet<DemoBusinessType>("DemoBusinessTypes");
                }
                return _DemoBusinessTypes;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<DemoBusinessType> _DemoBusinessTypes;
    
        public System.Data.Entity.Core.Objects.ObjectSet<DemoCompany> DemoCompanies
        {
            get
            {
                if ((_DemoCompanies == null))
                {
                    _DemoCompanies = base.CreateObjectSet<DemoCompany>("DemoCompanies");
                }
                return _DemoCompanies;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<DemoCompany> _DemoCompanies;
    
        public System.Data.Entity.Core.Objects.ObjectSet<DemoEmployee> DemoEmployees
        {
            get
            {
                if ((_DemoEmployees == null))
                {
                    _DemoEmployees = base.CreateObjectSet<DemoEmployee>("DemoEmployees");
                }
                return _DemoEmployees;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<DemoEmployee> _DemoEmployees;

        /// <summary>
        /// File resolves to the entity type in this namespace, because System, the only imported
        /// namespace, has no type of that name.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet< File> Files
        {
            get
            {
                if ((_Files == null))
                {
                    _Files = base.CreateObjectSet<File>("Files");
                }
                return _Files;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet< File> _Files;
    
        public System.Data.Entity.Core.Objects.ObjectSet<FileType> FileTypes
        {
            get
            {
                if ((_FileTypes == null))
                {
                    _FileTypes = base.CreateObjectSet<FileType>("FileTypes");
                }
                return _FileTypes;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<FileType> _FileTypes;
    
        public System.Data.Entity.Core.Objects.ObjectSet<Folder> Folders
        {
            get
            {
                if ((_Folders == null))
                {
                    _Folders = base.CreateObjectSet<Folder>("Folders");
                }
                return _Folders;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<Folder> _Folders;
    
        public System.Data.Entity.Core.Objects.ObjectSet<PhoneNumberType> PhoneNumberTypes
        {
            get
            {
                if ((_PhoneNumberTypes == null))
                {
                    _PhoneNumberTypes = base.CreateObjectSet<PhoneNumberType>("PhoneNumberTypes");
                }
                return _PhoneNumberTypes;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<PhoneNumberType> _PhoneNumberTypes;
    
        public System.Data.Entity.Core.Objects.ObjectSet<Role> Roles
        {
            get
            {
                if ((_Roles == null))
                {
                    _Roles = base.CreateObjectSet<Role>("Roles");
                }
                return _Roles;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<Role> _Roles;
    
        public System.Data.Entity.Core.Objects.ObjectSet<UserProfile> UserProfiles
        {
            get
            {
                if ((_UserProfiles == null))
                {
                    _UserProfiles = base.CreateObjectSet<UserProfile>("UserProfiles");
                }
                return _UserProfiles;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<UserProfile> _UserProfiles;
    
        /// <summary>
        /// Holds Addresses entities such as those built by Addresses.CreateAddresses once they have
        /// been added through AddToAddresses.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Addresses> Addresses
        {
            get
            {
                if ((_Addresses == null))
                {
                    _Addresses = base.CreateObjectSet<Addresses>("Addresses");
                }
                return _Addresses;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<Addresses> _Addresses;
    
        public System.Data.Entity.Core.Objects.ObjectSet<ObjectFunctionTypes> ObjectFunctionTypes
        {
            get
            {
                if ((_ObjectFunctionTypes == null))
                {
                    _ObjectFunctionTypes = base.CreateObjectSet<ObjectFunctionTypes>("ObjectFunctionTypes");
                }
                return _ObjectFunctionTypes;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<ObjectFunctionTypes> _ObjectFunctionTypes;
    
        public System.Data.Entity.Core.Objects.ObjectSet<ObjectTypes> ObjectTypes
        {
            get
            {
                if ((_ObjectTypes == null))
                {
                    _ObjectTypes = base.CreateObjectSet<ObjectTypes>("ObjectTypes");
                }
                return _ObjectTypes;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<ObjectTypes> _ObjectTypes;
    
        public System.Data.Entity.Core.Objects.ObjectSet<ObjectUserRoles> ObjectUserRoles
        {
            get
            {
                if ((_ObjectUserRoles == null))
                {
                    _ObjectUserRoles = base.CreateObjectSet<ObjectUserRoles>("ObjectUserRoles");
                }
                return _ObjectUserRoles;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<ObjectUserRoles> _ObjectUserRoles;
    
        public System.Data.Entity.Core.Objects.ObjectSet<RoleFunctions> RoleFunctions
        {
            get
            {
                if ((_RoleFunctions == null))
                {
                    _RoleFunctions = base.CreateObjectSet<RoleFunctions>("RoleFunctions");
                }
                return _RoleFunctions;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<RoleFunctions> _RoleFunctions;
    
        public System.Data.Entity.Core.Objects.ObjectSet<SystemFunctionTypes> SystemFunctionTypes
        {
            get
            {
                if ((_SystemFunctionTypes == null))
                {
                    _SystemFunctionTypes = base.CreateObjectSet<SystemFunctionTypes>("SystemFunctionTypes");
                }
                return _SystemFunctionTypes;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<SystemFunctionTypes> _SystemFunctionTypes;
    
        public System.Data.Entity.Core.Objects.ObjectSet<UserAdresses> UserAdresses
        {
            get
            {
                if ((_UserAdresses == null))
                {
                    _UserAdresses = base.CreateObjectSet<UserAdresses>("UserAdresses");
                }
                return _UserAdresses;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<UserAdresses> _UserAdresses;
    
        public System.Data.Entity.Core.Objects.ObjectSet<UserPhoneNumber> UserPhoneNumbers
        {
            get
            {
                if ((_UserPhoneNumbers == null))
                {
                    _UserPhoneNumbers = base.CreateObjectSet<UserPhoneNumber>("UserPhoneNumbers");
                }
                return _UserPhoneNumbers;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<UserPhoneNumber> _UserPhoneNumbers;
    
        public System.Data.Entity.Core.Objects.ObjectSet<ObjectGroupRole> ObjectGroupRoles
        {
            get
            {
                if ((_ObjectGroupRoles == null))
                {
                    _ObjectGroupRoles = base.CreateObjectSet<ObjectGroupRole>("ObjectGroupRoles");
                }
                return _ObjectGroupRoles;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<ObjectGroupRole> _ObjectGroupRoles;
    
        public System.Data.Entity.Core.Objects.ObjectSet<PageProperty> PageProperties
        {
            get
            {
                if ((_PageProperties == null))
                {
                    _PageProperties = base.CreateObjectSet<PageProperty>("PageProperties");
                }
                return _PageProperties;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<PageProperty> _PageProperties;
    
        public System.Data.Entity.Core.Objects.ObjectSet<PagePropertyType> PagePropertyTypes
        {
            get
            {
                if ((_PagePropertyTypes == null))
                {
                    _PagePropertyTypes = base.CreateObjectSet<PagePropertyType>("PagePropertyTypes");
                }
                return _PagePropertyTypes;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<PagePropertyType> _PagePropertyTypes;
    
        public System.Data.Entity.Core.Objects.ObjectSet<Page> Pages
        {
            get
            {
                if ((_Pages == null))
                {
                    _Pages = base.CreateObjectSet<Page>("Pages");
                }
                return _Pages;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<Page> _Pages;
    
        public System.Data.Entity.Core.Objects.ObjectSet<PageType> PageTypes
        {
            get
            {
                if ((_PageTypes == null))
                {
                    _PageTypes = base.CreateObjectSet<PageType>("PageTypes");
                }
                return _PageTypes;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<PageType> _PageTypes;
    
        public System.Data.Entity.Core.Objects.ObjectSet<UserGroup> UserGroups
        {
            get
            {
                if ((_UserGroups == null))
                {
                    _UserGroups = base.CreateObjectSet<UserGroup>("UserGroups");
                }
                return _UserGroups;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<UserGroup> _UserGroups;

        /// <summary>
        /// The set name string keeps the underscore exactly as the property does; the property can
        /// be renamed in C#, but the string has to stay as the model defines it.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<aspnet_Users> aspnet_Users
        {
            get
            {
                if ((_aspnet_Users == null))
                {
                    _aspnet_Users = base.CreateObjectSet<aspnet_Users>("aspnet_Users");
                }
                return _aspnet_Users;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<aspnet_Users> _aspnet_Users;
    
        public System.Data.Entity.Core.Objects.ObjectSet<FileVersionData> FileVersionDatas
        {
            get
            {
                if ((_FileVersionDatas == null))
                {
                    _FileVersionDatas = base.CreateObjectSet<FileVersionData>("FileVersionDatas");
                }
                return _FileVersionDatas;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<FileVersionData> _FileVersionDatas;
    
        public System.Data.Entity.Core.Objects.ObjectSet<FileVersion> FileVersions
        {
            get
            {
                if ((_FileVersions == null))
                {
                    _FileVersions = base.CreateObjectSet<FileVersion>("FileVersions");
                }
                return _FileVersions;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<FileVersion> _FileVersions;
    
        public System.Data.Entity.Core.Objects.ObjectSet<TrashCan> TrashCans
        {
            get
            {
                if ((_TrashCans == null))
                {
                    _TrashCans = base.CreateObjectSet<TrashCan>("TrashCans");
                }
                return _TrashCans;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<TrashCan> _TrashCans;
    
        public System.Data.Entity.Core.Objects.ObjectSet<ProjectMember> ProjectMembers
        {
            get
            {
                if ((_ProjectMembers == null))
                {
                    _ProjectMembers = base.CreateObjectSet<ProjectMember>("ProjectMembers");
                }
                return _ProjectMembers;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<ProjectMember> _ProjectMembers;
    
        public System.Data.Entity.Core.Objects.ObjectSet<Project> Projects
        {
            get
            {
                if ((_Projects == null))
                {
                    _Projects = base.CreateObjectSet<Project>("Projects");
                }
                return _Projects;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<Project> _Projects;
    
        public System.Data.Entity.Core.Objects.ObjectSet<ProjectTask> ProjectTasks
        {
            get
            {
                if ((_ProjectTasks == null))
                {
                    _ProjectTasks = base.CreateObjectSet<ProjectTask>("ProjectTasks");
                }
                return _ProjectTasks;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<ProjectTask> _ProjectTasks;
    
        public System.Data.Entity.Core.Objects.ObjectSet<Customer> Customers
        {
            get
            {
                if ((_Customers == null))
                {
                    _Customers = base.CreateObjectSet<Customer>("Customers");
                }
                return _Customers;
            }
        }
        private System.Data.Entity.Core.Objects.ObjectSet<Customer> _Customers;

        /// <summary>
        /// Each AddTo method puts the entity in the Added state under the named set, and nothing
        /// reaches the database until SaveChanges runs on this context. AddObject also brings in
        /// related entities reachable from the one passed, and it fails for an entity already
        /// tracked by a different context.
        /// </summary>
        public void AddToAddressTypes(AddressType addressType)
        {
            base.AddObject("AddressTypes", addressType);
        }

        public void AddToDemoBusinessTypes(DemoBusinessType demoBusinessType)
        {
            base.AddObject("DemoBusinessTypes", demoBusinessType);
        }

        public void AddToDemoCompanies(DemoCompany demoCompany)
        {
            base.AddObject("DemoCompanies", demoCompany);
        }

        public void AddToDemoEmployees(DemoEmployee demoEmployee)
        {
            base.AddObject("DemoEmployees", demoEmployee);
        }

        public void AddToFiles(File file)
        {
            base.AddObject("Files", file);
        }

        public void AddToFileTypes(FileType fileType)
        {
            base.AddObject("FileTypes", fileType);
        }

        public void AddToFolders(Folder folder)
        {
            base.AddObject("Folders", folder);
        }

        public void AddToPhoneNumberTypes(PhoneNumberType phoneNumberType)
        {
            base.AddObject("PhoneNumberTypes", phoneNumberType);
        }

        public void AddToRoles(Role role)
        {
            base.AddObject("Roles", role);
        }

        public void AddToUserProfiles(UserProfile userProfile)
        {
            base.AddObject("UserProfiles", userProfile);
        }

        /// <summary>
        /// An instance from Addresses.CreateAddresses already has its key and SimpleId set and can
        /// be passed here directly.
        /// </summary>
        public void AddToAddresses(Addresses addresses)
        {
            base.AddObject("Addresses", addresses);
        }

        public void AddToObjectFunctionTypes(ObjectFunctionTypes objectFunctionTypes)
        {
            base.AddObject("ObjectFunctionTypes", objectFunctionTypes);
        }

        public void AddToObjectTypes(ObjectTypes objectTypes)
        {
            base.AddObject("ObjectTypes", objectTypes);
        }

        public void AddToObjectUserRoles(ObjectUserRoles objectUserRoles)
        {
            base.AddObject("ObjectUserRoles", objectUserRoles);
        }

        public void AddToRoleFunctions(RoleFunctions roleFunctions)
        {
            base.AddObject("RoleFunctions", roleFunctions);
        }

        public void AddToSystemFunctionTypes(SystemFunctionTypes systemFunctionTypes)
        {
            base.AddObject("SystemFunctionTypes", systemFunctionTypes);
        }

        public void AddToUserAdresses(UserAdresses userAdresses)
        {
            base.AddObject("UserAdresses", userAdresses);
        }

        public void AddToUserPhoneNumbers(UserPhoneNumber userPhoneNumber)
        {
            base.AddObject("UserPhoneNumbers", userPhoneNumber);
        }

        public void AddToObjectGroupRoles(ObjectGroupRole objectGroupRole)
        {
            base.AddObject("ObjectGroupRoles", objectGroupRole);
        }

        public void AddToPageProperties(PageProperty pageProperty)
        {
            base.AddObject("PageProperties", pageProperty);
        }

        public void AddToPagePropertyTypes(PagePropertyType pagePropertyType)
        {
            base.AddObject("PagePropertyTypes", pagePropertyType);
        }

        public void AddToPages(Page page)
        {
            base.AddObject("Pages", page);
        }

        public void AddToPageTypes(PageType pageType)
        {
            base.AddObject("PageTypes", pageType);
        }

        public void AddToUserGroups(UserGroup userGroup)
        {
            base.AddObject("UserGroups", userGroup);
        }

        public void AddToaspnet_Users(aspnet_Users aspnet_Users)
        {
            base.AddObject("aspnet_Users", aspnet_Users);
        }

        public void AddToFileVersionDatas(FileVersionData fileVersionData)
        {
            base.AddObject("FileVersionDatas", fileVersionData);
        }

        public void AddToFileVersions(FileVersion fileVersion)
        {
            base.AddObject("FileVersions", fileVersion);
        }

        public void AddToTrashCans(TrashCan trashCan)
        {
            base.AddObject("TrashCans", trashCan);
        }

        public void AddToProjectMembers(ProjectMember projectMember)
        {
            base.AddObject("ProjectMembers", projectMember);
        }

        public void AddToProjects(Project project)
        {
            base.AddObject("Projects", project);
        }

        public void AddToProjectTasks(ProjectTask projectTask)
        {
            base.AddObject("ProjectTasks", projectTask);
        }

        /// <summary>
        /// A new entity set in the model needs both a set property and an AddTo method here, and
        /// both must use the same set name string.
        /// </summary>
        public void AddToCustomers(Customer customer)
        {
            base.AddObject("Customers", customer);
        }

        /// <summary>
        /// Runs the Security_GetObjectRoles import and turns each returned row into a
        /// Security_ObjectRole. Either argument may be null; in that case a typed parameter with no
        /// value is sent, which reaches the database as NULL instead of being rejected here.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectResult<Security_ObjectRole> Security_GetObjectRoles(Nullable<global::System.Guid> objectId, string objectType)
        {

            System.Data.Entity.Core.Objects.ObjectParameter ObjectIdParameter;


            // HasValue picks the constructor. The value form takes its type from the value, while
            // the typeof form declares Guid explicitly because there is no value to take the type
            // from.
            if (objectId.HasValue)
            {

                ObjectIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("ObjectId", objectId);

            }

            else
            {

                ObjectIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("ObjectId", typeof(global::System.Guid));

            }


            System.Data.Entity.Core.Objects.ObjectParameter ObjectTypeParameter;


            // Strings use a null test instead of HasValue; an empty string is not null and is sent
            // as a value.
            if (objectType != null)
            {

                ObjectTypeParameter = new System.Data.Entity.Core.Objects.ObjectParameter("ObjectType", objectType);

            }

            else
            {

                ObjectTypeParameter = new System.Data.Entity.Core.Objects.ObjectParameter("ObjectType", typeof(string));

            }


            // The returned ObjectResult can be enumerated only once. A caller that needs the rows
            // more than once should copy them first, for example with ToList.
            return base.ExecuteFunction<Security_ObjectRole>("Security_GetObjectRoles", ObjectIdParameter, ObjectTypeParameter);

        }


        /// <summary>
        /// Sends user id, object id, object type and function key to the Security_HasFunction
        /// import and reads back nullable Boolean values. The result is a sequence, so a caller
        /// wanting one answer must take its first element and decide for itself what a null element
        /// or an empty result means.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectResult<Nullable<global::System.Boolean>> Security_HasFunction(Nullable<global::System.Guid> userId, Nullable<global::System.Guid> objectId, string objectType, string functionKey)
        {

            System.Data.Entity.Core.Objects.ObjectParameter UserIdParameter;


            if (userId.HasValue)
            {

                UserIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId);

            }

            else
            {

                UserIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(global::System.Guid));

            }


            System.Data.Entity.Core.Objects.ObjectParameter ObjectIdParameter;


            if (objectId.HasValue)
            {

                ObjectIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("ObjectId", objectId);

            }

            else
            {

                ObjectIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("ObjectId", typeof(global::System.Guid));

            }


            System.Data.Entity.Core.Objects.ObjectParameter ObjectTypeParameter;


            if (objectType != null)
            {

                ObjectTypeParameter = new System.Data.Entity.Core.Objects.ObjectParameter("ObjectType", objectType);

            }

            else
            {

                ObjectTypeParameter = new System.Data.Entity.Core.Objects.ObjectParameter("ObjectType", typeof(string));

            }


            System.Data.Entity.Core.Objects.ObjectParameter FunctionKeyParameter;


            // A null functionKey still produces a parameter, so the import always receives all
            // four parameters whatever the caller passes.
            if (functionKey != null)
            {

                FunctionKeyParameter = new System.Data.Entity.Core.Objects.ObjectParameter("FunctionKey", functionKey);

            }

            else
            {

                FunctionKeyParameter = new System.Data.Entity.Core.Objects.ObjectParameter("FunctionKey", typeof(string));

            }


            // The order of the arguments in this call does not decide binding; each
            // ObjectParameter is matched to the import by its name.
            return base.ExecuteFunction<Nullable<global::System.Boolean>>("Security_HasFunction", UserIdParameter, ObjectIdParameter, ObjectTypeParameter, FunctionKeyParameter);

        }


        /// <summary>
        /// Takes only a user id and returns nullable Booleans like Security_HasFunction; a null
        /// userId is sent as a NULL Guid parameter and not rejected here.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectResult<Nullable<global::System.Boolean>> Security_UserIsSA(Nullable<global::System.Guid> userId)
        {

            System.Data.Entity.Core.Objects.ObjectParameter UserIdParameter;


            if (userId.HasValue)
            {

                UserIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId);

            }

            else
            {

                UserIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(global::System.Guid));

            }


            return base.ExecuteFunction<Nullable<global::System.Boolean>>("Security_UserIsSA", UserIdParameter);

        }

        /// <summary>
        /// Each result row is turned into a Security_UserSystemFunction object, so that type's
        /// properties must line up with the columns the import returns.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectResult<Security_UserSystemFunction> Security_GetUserSystemFunctions(Nullable<global::System.Guid> userId)
        {

            System.Data.Entity.Core.Objects.ObjectParameter UserIdParameter;


            if (userId.HasValue)
            {

                UserIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId);

            }

            else
            {

                UserIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(global::System.Guid));

            }
    

            return base.ExecuteFunction<Security_UserSystemFunction>("Security_GetUserSystemFunctions", UserIdParameter);

        }

   
        /// <summary>
        /// Narrower form of Security_HasFunction without object id or object type. The local
        /// variable has a lowercase name, but the ObjectParameter name is still UserId, and only
        /// that string matters to the import.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectResult<Nullable<global::System.Boolean>> Security_HasSystemFunction(Nullable<global::System.Guid> userId, string functionKey)
        {

            System.Data.Entity.Core.Objects.ObjectParameter userIdParameter;


            if (userId.HasValue)
            {

                userIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId);

            }

            else
            {

                userIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(global::System.Guid));

            }


            System.Data.Entity.Core.Objects.ObjectParameter FunctionKeyParameter;


            if (functionKey != null)
            {

                FunctionKeyParameter = new System.Data.Entity.Core.Objects.ObjectParameter("FunctionKey", functionKey);

            }

            else
            {

                FunctionKeyParameter = new System.Data.Entity.Core.Objects.ObjectParameter("FunctionKey", typeof(string));

            }

            
            return base.ExecuteFunction<Nullable<global::System.Boolean>>("Security_HasSystemFunction", userIdParameter, FunctionKeyParameter);

        }
    
        /// <summary>
        /// Sends a single group id under the name CheckGroupId and returns the rows as
        /// Security_ObjectAndSystemFunction objects.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectResult<Security_ObjectAndSystemFunction> Security_GetObjectAndSystemFunctions(Nullable<global::System.Guid> checkGroupId)
        {

            System.Data.Entity.Core.Objects.ObjectParameter CheckGroupIdParameter;


            if (checkGroupId.HasValue)
            {

                CheckGroupIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("CheckGroupId", checkGroupId);

            }

            else
            {

                CheckGroupIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("CheckGroupId", typeof(global::System.Guid));

            }


            // As with the other wrappers, no rows are cached here; each call runs the import again
            // and returns a new ObjectResult.
            return base.ExecuteFunction<Security_ObjectAndSystemFunction>("Security_GetObjectAndSystemFunctions", CheckGroupIdParameter);

        }


        /// <summary>
        /// Passes a root id, a flag, a user id and a function key to the Folder_GetNavTree import
        /// and returns its rows as Navigation objects.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectResult<Navigation> Folder_GetNavTree(Nullable<global::System.Guid> rootId, Nullable<global::System.Boolean> onlyFunctionRootFolders, Nullable<global::System.Guid> userId, string functionKey)
        {

            System.Data.Entity.Core.Objects.ObjectParameter rootIdParameter;


            if (rootId.HasValue)
            {

                rootIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("RootId", rootId);

            }

            else
            {

                rootIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("RootId", typeof(global::System.Guid));

            }


            System.Data.Entity.Core.Objects.ObjectParameter OnlyFunctionRootFoldersParameter;


            // A null flag is sent as a typed NULL and not as false, so the import receives NULL
            // whenever the caller leaves the flag unset.
            if (onlyFunctionRootFolders.HasValue)
            {

                OnlyFunctionRootFoldersParameter = new System.Data.Entity.Core.Objects.ObjectParameter("OnlyFunctionRootFolders", onlyFunctionRootFolders);

            }

            else
            {

                OnlyFunctionRootFoldersParameter = new System.Data.Entity.Core.Objects.ObjectParameter("OnlyFunctionRootFolders", typeof(global::System.Boolean));

            }


            System.Data.Entity.Core.Objects.ObjectParameter userIdParameter;


            if (userId.HasValue)
            {

                userIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId);

            }

            else
            {

                userIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(global::System.Guid));

            }


            System.Data.Entity.Core.Objects.ObjectParameter functionKeyParameter;


            if (functionKey != null)
            {

                functionKeyParameter = new System.Data.Entity.Core.Objects.ObjectParameter("FunctionKey", functionKey);

            }

            else
            {

                functionKeyParameter = new System.Data.Entity.Core.Objects.ObjectParameter("FunctionKey", typeof(string));

            }


            // Returns Navigation rows in whatever order the import produces them; this wrapper
            // does not sort or filter them.
            return base.ExecuteFunction<Navigation>("Folder_GetNavTree", rootIdParameter, OnlyFunctionRootFoldersParameter, userIdParameter, functionKeyParameter);

        }

        /// <summary>
        /// Calls a separate import with only the root id and the flag, without the user id and
        /// function key that Folder_GetNavTree sends.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectResult<Navigation> Folder_GetFullNavTree(Nullable<global::System.Guid> rootId, Nullable<global::System.Boolean> onlyFunctionRootFolders)
        {

            System.Data.Entity.Core.Objects.ObjectParameter rootIdParameter;


            if (rootId.HasValue)
            {

                rootIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("RootId", rootId);

            }

            else
            {

                rootIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("RootId", typeof(global::System.Guid));

            }


            System.Data.Entity.Core.Objects.ObjectParameter OnlyFunctionRootFoldersParameter;


            if (onlyFunctionRootFolders.HasValue)
            {

                OnlyFunctionRootFoldersParameter = new System.Data.Entity.Core.Objects.ObjectParameter("OnlyFunctionRootFolders", onlyFunctionRootFolders);

            }

            else
            {

                OnlyFunctionRootFoldersParameter = new System.Data.Entity.Core.Objects.ObjectParameter("OnlyFunctionRootFolders", typeof(global::System.Boolean));

            }


            return base.ExecuteFunction<Navigation>("Folder_GetFullNavTree", rootIdParameter, OnlyFunctionRootFoldersParameter);

        }
    
        /// <summary>
        /// Runs the Folder_ReplacePath import through the non-generic ExecuteFunction because this
        /// import has no mapped result type. The int returned is the number of rows affected, not a
        /// list of folders.
        /// </summary>
        public int Folder_ReplacePath(string oldPath, string newPath)
        {

            System.Data.Entity.Core.Objects.ObjectParameter oldPathParameter;


            if (oldPath != null)
            {

                // These parameter names are lower camel case, unlike the other imports, because
                // each name must match this import's own parameter exactly.
                oldPathParameter = new System.Data.Entity.Core.Objects.ObjectParameter("oldPath", oldPath);

            }

            else
            {

                oldPathParameter = new System.Data.Entity.Core.Objects.ObjectParameter("oldPath", typeof(string));

            }


            System.Data.Entity.Core.Objects.ObjectParameter newPathParameter;


            if (newPath != null)
            {

                newPathParameter = new System.Data.Entity.Core.Objects.ObjectParameter("newPath", newPath);

            }

            else
            {

                newPathParameter = new System.Data.Entity.Core.Objects.ObjectParameter("newPath", typeof(string));

            }


            return base.ExecuteFunction("Folder_ReplacePath", oldPathParameter, newPathParameter);

        }
    
        /// <summary>
        /// Returns File entities from the File_GetInfoNoSream import under the default merge
        /// option. A returned row whose key matches an entity already tracked here does not
        /// overwrite that entity's current values.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectResult< File> File_GetInfoNoSream(Nullable<global::System.Guid> fileId)
        {

            System.Data.Entity.Core.Objects.ObjectParameter fileIdParameter;


            if (fileId.HasValue)
            {

                fileIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("FileId", fileId);

            }

            else
            {

                fileIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("FileId", typeof(global::System.Guid));

            }


            return base.ExecuteFunction< File>("File_GetInfoNoSream", fileIdParameter);

        }

        /// <summary>
        /// Runs the same import with an explicit MergeOption. For example, OverwriteChanges
        /// replaces tracked values with the returned row, and NoTracking returns File objects this
        /// context does not track.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectResult< File> File_GetInfoNoSream(Nullable<global::System.Guid> fileId, System.Data.Entity.Core.Objects.MergeOption mergeOption)
        {

            System.Data.Entity.Core.Objects.ObjectParameter fileIdParameter;


            if (fileId.HasValue)
            {

                fileIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("FileId", fileId);

            }

            else
            {

                fileIdParameter = new System.Data.Entity.Core.Objects.ObjectParameter("FileId", typeof(global::System.Guid));

            }
    

            // The merge option comes before the parameters because ExecuteFunction takes the
            // parameters as a trailing params array.
            return base.ExecuteFunction< File>("File_GetInfoNoSream", mergeOption, fileIdParameter);

        }

    }

}
