// Entity classes that SYVIVOEntities names and no other file held, and the assembly-level model
// attributes (EdmSchema, one EdmRelationship per association) that Entity Framework needs to load them.
#pragma warning disable 1591

[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmSchemaAttribute()]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_DemoCompanies_DemoBusinessTypes", "DemoBusinessType", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.DemoBusinessType), "DemoCompany", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.DemoCompany), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_DemoEmployees_DemoCompanies", "DemoCompany", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.DemoCompany), "DemoEmployee", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.DemoEmployee), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_FileVersions_FileVersionData", "FileVersionData", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.FileVersionData), "FileVersion", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.FileVersion), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_FileVersions_Files", "File", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.File), "FileVersion", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.FileVersion), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_Files_FileTypes", "FileTypes", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.FileType), "Files", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.File), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_Files_Folders", "Folders", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.Folder), "Files", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.File), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_Folders_Childrens", "Folders", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DalreRen.Folder), "Folders1", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.Folder), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_Folders_Folders", "Folders", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DalreRen.Folder), "Folders1", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.Folder), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_Folders_Folders1", "Folders", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DalreRen.Folder), "Folders1", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.Folder), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_Folders_TrashCan", "TrashCan", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DalreRen.TrashCan), "Folder", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.Folder), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_Folders_UserProfile", "UserProfile", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DalreRen.UserProfile), "Folder", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.Folder), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_ObjectFunctionTypes_ObjectTypes", "ObjectTypes", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.ObjectTypes), "ObjectFunctionTypes", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ObjectFunctionTypes), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_ObjectGroupRoles_ObjectTypes", "ObjectTypes", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.ObjectTypes), "ObjectGroupRole", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ObjectGroupRole), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_ObjectGroupRoles_Roles", "Role", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.Role), "ObjectGroupRole", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ObjectGroupRole), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_ObjectGroupRoles_UserGroups", "UserGroup", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.UserGroup), "ObjectGroupRole", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ObjectGroupRole), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_ObjectUserRoles_ObjectTypes", "ObjectTypes", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.ObjectTypes), "ObjectUserRoles", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ObjectUserRoles), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_ObjectUserRoles_Roles", "Role", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.Role), "ObjectUserRoles", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ObjectUserRoles), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_ObjectUserRoles_UserProfile", "UserProfile", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.UserProfile), "ObjectUserRoles", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ObjectUserRoles), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_Pages_Files", "File", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DalreRen.File), "Page", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.Page), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_Pages_Folders", "Folder", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DalreRen.Folder), "Page", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.Page), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_Pages_PageTypes", "PageType", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.PageType), "Page", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.Page), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_Pages_TrashCan", "TrashCan", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DalreRen.TrashCan), "Page", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.Page), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_ProjectMembers_Projects", "Project", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.Project), "ProjectMember", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ProjectMember), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_ProjectMembers_UserProfile", "UserProfile", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.UserProfile), "ProjectMember", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ProjectMember), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_ProjectTasks_Projects", "Project", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.Project), "ProjectTask", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ProjectTask), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_Projects_Customers", "Customer", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.Customer), "Project", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.Project), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_RoleFunctions_Roles", "Role", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.Role), "RoleFunctions", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.RoleFunctions), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_UserAdresses_AddressTypes", "AddressType", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.AddressType), "UserAdresses", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.UserAdresses), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_UserAdresses_Addresses", "Addresses", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.Addresses), "UserAdresses", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.UserAdresses), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_UserAdresses_UserProfile", "UserProfile", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.UserProfile), "UserAdresses", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.UserAdresses), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_UserPhoneNumbers_PhoneNumberTypes", "PhoneNumberType", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.PhoneNumberType), "UserPhoneNumber", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.UserPhoneNumber), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_UserPhoneNumbers_UserProfile", "UserProfile", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DalreRen.UserProfile), "UserPhoneNumber", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.UserPhoneNumber), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_UserProfile_Files", "Files", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DalreRen.File), "UserProfile", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.UserProfile), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_UserProfile_Folders", "Folders", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DalreRen.Folder), "UserProfile", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.UserProfile), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "FK_UserProfile_aspnet_Users", "aspnet_Users", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DalreRen.aspnet_Users), "UserProfile", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.UserProfile), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "ObjectRolesFunctions", "Role", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.Role), "ObjectFunctionTypes", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ObjectFunctionTypes), false)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "PageTypePropertyTypes", "PageType", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.PageType), "PagePropertyType", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.PagePropertyType), false)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "ProjectTaskMembers", "ProjectTask", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ProjectTask), "ProjectMember", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ProjectMember), false)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "SystemGroupFunctions", "UserGroup", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.UserGroup), "SystemFunctionTypes", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.SystemFunctionTypes), false)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "SystemGroupObjectFunctions", "UserGroup", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.UserGroup), "ObjectFunctionTypes", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.ObjectFunctionTypes), false)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("SYVIVOModel", "UserGroupUsers", "UserGroup", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.UserGroup), "UserProfile", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DalreRen.UserProfile), false)]

namespace DalreRen {
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="AddressType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class AddressType : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressTypeKey {
            // Returns the backing field directly, so reading never touches the change tracker.
            // AddressType has no factory, so a fresh instance returns null here until the key is
            // assigned.
            get {
                return _AddressTypeKey;
            }
            set {
                // Only the key setters in this file compare before acting. Strings compare by
                // value, so assigning "A" when the key is already "A" skips both hooks and both
                // change reports, and the tracker never sees a key change that did not happen.
                if (_AddressTypeKey != value) {
                    // The Changing hook runs before anything is reported or stored. An
                    // implementation in another part of the partial class can therefore still read
                    // the old _AddressTypeKey and compare it with value, or throw to stop the
                    // assignment before the tracker is told.
                    OnAddressTypeKeyChanging(value);
                    // Tells the entity's change tracker which property is about to change. It must
                    // come before the field is written and pair with ReportPropertyChanged after
                    // it, so the tracker can capture the value as it was before the write.
                    ReportPropertyChanging("AddressTypeKey");
                    // With isNullable false, SetValidValue throws a ConstraintException for null,
                    // so a null key is refused and the field keeps its old value. Any non-null
                    // string is returned unchanged and stored.
                    _AddressTypeKey = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    // Closes the pair opened by ReportPropertyChanging. Only after this call does
                    // the tracker treat the new key as the entity's current value.
                    ReportPropertyChanged("AddressTypeKey");
                    // Runs last, so an implementation sees the stored, validated key rather than
                    // the raw argument.
                    OnAddressTypeKeyChanged();
                }
            }
        }
        private string _AddressTypeKey = default(string);
        /// <summary>
        /// These hooks are declared without a body. When no other part of the partial class
        /// implements one, the method and every call to it are dropped by the language rules for
        /// partial methods, so they cost nothing until someone implements them.
        /// </summary>
        partial void OnAddressTypeKeyChanging(string value);
        partial void OnAddressTypeKeyChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                // Unlike the key setter above, there is no equality check here. Assigning the
                // current name again still runs both hooks and both change reports.
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Name is mapped with IsNullable=false, so a null name throws here exactly as a
                // null key does.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name = default(string);
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="DemoBusinessType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DemoBusinessType : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new DemoBusinessType object.
        /// </summary>
        /// <param name="businessTypeId">Initial value of the BusinessTypeId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static DemoBusinessType CreateDemoBusinessType(global::System.Guid businessTypeId, string name) {
            // Only builds and fills the object. Adding it to a context is left to the caller,
            // because nothing here touches one.
            DemoBusinessType demoBusinessType = new DemoBusinessType();
            // The key is set before the name. If name is null, the Name setter throws, the
            // exception leaves the factory before the return, and the partly filled object is
            // never handed out.
            demoBusinessType.BusinessTypeId = businessTypeId;
            demoBusinessType.Name = name;
            return demoBusinessType;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid BusinessTypeId {
            get {
                return _BusinessTypeId;
            }
            set {
                // Guids compare by value. A new instance already holds Guid.Empty, so assigning
                // Guid.Empty to it changes nothing and reports nothing, while any other Guid runs
                // the full hook-and-report sequence.
                if (_BusinessTypeId != value) {
                    OnBusinessTypeIdChanging(value);
                    ReportPropertyChanging("BusinessTypeId");
                    // For a Guid there is no null case to reject, so SetValidValue returns the
                    // value as is.
                    _BusinessTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BusinessTypeId");
                    OnBusinessTypeIdChanged();
                }
            }
        }
        private global::System.Guid _BusinessTypeId = default(global::System.Guid);
        partial void OnBusinessTypeIdChanging(global::System.Guid value);
        partial void OnBusinessTypeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // A null name throws a ConstraintException before the field is written, so _Name
                // keeps its previous value.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name = default(string);
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="DemoCompany")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DemoCompany : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new DemoCompany object.
        /// </summary>
        /// <param name="companyId">Initial value of the CompanyId property.</param>
        /// <param name="simpleId">Initial value of the SimpleId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="businessTypeId">Initial value of the BusinessTypeId property.</param>
        public static DemoCompany CreateDemoCompany(global::System.Guid companyId, int simpleId, string name, global::System.Guid businessTypeId) {
            // Fills exactly the four properties mapped as not nullable. Description, WebSite,
            // Email and Phone stay null until set separately.
            DemoCompany demoCompany = new DemoCompany();
            demoCompany.CompanyId = companyId;
            demoCompany.SimpleId = simpleId;
            demoCompany.Name = name;
            // Setting the foreign key Guid here only stores the id. The DemoBusinessType
            // navigation property is not assigned by the factory.
            demoCompany.BusinessTypeId = businessTypeId;
            return demoCompany;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid CompanyId {
            get {
                return _CompanyId;
            }
            set {
                // Guard on the key only. Reassigning the same CompanyId raises no hooks or
                // reports, while a different Guid runs the full sequence.
                if (_CompanyId != value) {
                    OnCompanyIdChanging(value);
                    ReportPropertyChanging("CompanyId");
                    _CompanyId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompanyId");
                    OnCompanyIdChanged();
                }
            }
        }
        private global::System.Guid _CompanyId = default(global::System.Guid);
        partial void OnCompanyIdChanging(global::System.Guid value);
        partial void OnCompanyIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SimpleId {
            get {
                return _SimpleId;
            }
            set {
                // SimpleId is not part of the key, so there is no equality check. Writing 5 over
                // an existing 5 still reports a change to the tracker.
                OnSimpleIdChanging(value);
                ReportPropertyChanging("SimpleId");
                // An int has no null case, so SetValidValue returns the value unchanged, and 0
                // from default(int) is a valid stored value.
                _SimpleId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SimpleId");
                OnSimpleIdChanged();
            }
        }
        private int _SimpleId = default(int);
        partial void OnSimpleIdChanging(int value);
        partial void OnSimpleIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Name is mapped non-nullable, so null throws here. A company must carry a
                // non-null name before this setter accepts it.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name = default(string);
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid BusinessTypeId {
            get {
                return _BusinessTypeId;
            }
            set {
                // BusinessTypeId is the foreign key of FK_DemoCompanies_DemoBusinessTypes. That
                // association's assembly attribute ends in true, which marks it as foreign-key
                // based, so this scalar and the DemoBusinessType navigation property describe the
                // same link.
                OnBusinessTypeIdChanging(value);
                ReportPropertyChanging("BusinessTypeId");
                // The association's DemoBusinessType end has multiplicity One, and this property
                // is a non-nullable Guid. A company therefore always holds some id here,
                // Guid.Empty if nothing was ever assigned.
                _BusinessTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BusinessTypeId");
                OnBusinessTypeIdChanged();
            }
        }
        private global::System.Guid _BusinessTypeId = default(global::System.Guid);
        partial void OnBusinessTypeIdChanging(global::System.Guid value);
        partial void OnBusinessTypeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return _Description;
            }
            set {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // Description is mapped with IsNullable=true, so SetValidValue(value, true) lets
                // null through. Assigning null clears the description, which the Name setter would
                // refuse.
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description = default(string);
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WebSite {
            get {
                return _WebSite;
            }
            set {
                OnWebSiteChanging(value);
                ReportPropertyChanging("WebSite");
                // Only nullability is checked. The text is stored exactly as given, and null is
                // accepted.
                _WebSite = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WebSite");
                OnWebSiteChanged();
            }
        }
        private string _WebSite = default(string);
        partial void OnWebSiteChanging(string value);
        partial void OnWebSiteChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return _Email;
            }
            set {
                OnEmailChanging(value);
                ReportPropertyChanging("Email");
                // Same nullable pattern as Description. A null Email is stored as null rather than
                // rejected.
                _Email = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
                OnEmailChanged();
            }
        }
        private string _Email = default(string);
        partial void OnEmailChanging(string value);
        partial void OnEmailChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return _Phone;
            }
            set {
                OnPhoneChanging(value);
                ReportPropertyChanging("Phone");
                // Phone follows the same nullable rule, so both hooks and both reports run even
                // when null replaces null.
                _Phone = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Phone");
                OnPhoneChanged();
            }
        }
        private string _Phone = default(string);
        partial void OnPhoneChanging(string value);
        partial void OnPhoneChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_DemoCompanies_DemoBusinessTypes", "DemoBusinessType")]
        public DemoBusinessType DemoBusinessType {
            get {
                // Reads through the relationship manager.
                // "SYVIVOModel.FK_DemoCompanies_DemoBusinessTypes" must be the namespace plus name
                // from the matching assembly-level EdmRelationship attribute, and
                // "DemoBusinessType" its target role. Value is null when the reference holds no
                // related entity.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<DemoBusinessType>("SYVIVOModel.FK_DemoCompanies_DemoBusinessTypes", "DemoBusinessType").Value;
            }
            // Writing Value replaces the related business type in the relationship, and assigning
            // null removes it. Because the association is foreign-key based, this is the same link
            // that BusinessTypeId holds.
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<DemoBusinessType>("SYVIVOModel.FK_DemoCompanies_DemoBusinessTypes", "DemoBusinessType").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_DemoEmployees_DemoCompanies", "DemoEmployee")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<DemoEmployee> DemoEmployees {
            get {
                // Returns the Many end of FK_DemoEmployees_DemoCompanies. Adding an employee to
                // this collection also sets that employee's DemoCompany end of the same
                // association, since both navigation properties name one relationship.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<DemoEmployee>("SYVIVOModel.FK_DemoEmployees_DemoCompanies", "DemoEmployee");
            }
            set {
                // A null value is skipped, so a serializer writing null leaves the existing
                // collection in place. A non-null collection is handed to
                // InitializeRelatedCollection, which takes it as this end of the relationship.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<DemoEmployee>("SYVIVOModel.FK_DemoEmployees_DemoCompanies", "DemoEmployee", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="DemoEmployee")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DemoEmployee : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new DemoEmployee object.
        /// </summary>
        /// <param name="employeeId">Initial value of the EmployeeId property.</param>
        /// <param name="simpleId">Initial value of the SimpleId property.</param>
        /// <param name="firstName">Initial value of the FirstName property.</param>
        /// <param name="lastName">Initial value of the LastName property.</param>
        /// <param name="companyId">Initial value of the CompanyId property.</param>
        public static DemoEmployee CreateDemoEmployee(global::System.Guid employeeId, int simpleId, string firstName, string lastName, global::System.Guid companyId) {
            // Fills the five properties mapped as not nullable. Email, Phone, StartDate and
            // EndDate stay null.
            DemoEmployee demoEmployee = new DemoEmployee();
            demoEmployee.EmployeeId = employeeId;
            demoEmployee.SimpleId = simpleId;
            demoEmployee.FirstName = firstName;
            demoEmployee.LastName = lastName;
            // Only the CompanyId foreign key is stored. The DemoCompany navigation property is
            // left as it is.
            demoEmployee.CompanyId = companyId;
            return demoEmployee;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid EmployeeId {
            get {
                return _EmployeeId;
            }
            set {
                // Key guard. Assigning the current EmployeeId, for example Guid.Empty on a new
                // instance, raises no hooks and no change reports.
                if (_EmployeeId != value) {
                    OnEmployeeIdChanging(value);
                    ReportPropertyChanging("EmployeeId");
                    _EmployeeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EmployeeId");
                    OnEmployeeIdChanged();
                }
            }
        }
        private global::System.Guid _EmployeeId = default(global::System.Guid);
        partial void OnEmployeeIdChanging(global::System.Guid value);
        partial void OnEmployeeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SimpleId {
            get {
                return _SimpleId;
            }
            set {
                OnSimpleIdChanging(value);
                ReportPropertyChanging("SimpleId");
                // int passes SetValidValue unchanged. Nothing here makes SimpleId unique or
                // non-zero.
                _SimpleId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SimpleId");
                OnSimpleIdChanged();
            }
        }
        private int _SimpleId = default(int);
        partial void OnSimpleIdChanging(int value);
        partial void OnSimpleIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return _FirstName;
            }
            set {
                OnFirstNameChanging(value);
                ReportPropertyChanging("FirstName");
                // FirstName is mapped non-nullable, so null throws a ConstraintException before
                // the field changes.
                _FirstName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FirstName");
                OnFirstNameChanged();
            }
        }
        private string _FirstName = default(string);
        partial void OnFirstNameChanging(string value);
        partial void OnFirstNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return _LastName;
            }
            set {
                OnLastNameChanging(value);
                ReportPropertyChanging("LastName");
                // LastName has the same rule as FirstName. The factory fails on a null lastName
                // only after EmployeeId, SimpleId and FirstName are already set.
                _LastName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LastName");
                OnLastNameChanged();
            }
        }
        private string _LastName = default(string);
        partial void OnLastNameChanging(string value);
        partial void OnLastNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid CompanyId {
            get {
                return _CompanyId;
            }
            set {
                // CompanyId is the foreign key of FK_DemoEmployees_DemoCompanies, whose
                // DemoCompany end has multiplicity One. As a non-nullable Guid it always holds an
                // id, Guid.Empty if never set.
                OnCompanyIdChanging(value);
                ReportPropertyChanging("CompanyId");
                // There is no equality check, so re-assigning the same company id still notifies
                // the tracker.
                _CompanyId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompanyId");
                OnCompanyIdChanged();
            }
        }
        private global::System.Guid _CompanyId = default(global::System.Guid);
        partial void OnCompanyIdChanging(global::System.Guid value);
        partial void OnCompanyIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return _Email;
            }
            set {
                OnEmailChanging(value);
                ReportPropertyChanging("Email");
                // Nullable string: null is stored. Any other text is stored as given.
                _Email = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
                OnEmailChanged();
            }
        }
        private string _Email = default(string);
        partial void OnEmailChanging(string value);
        partial void OnEmailChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return _Phone;
            }
            set {
                OnPhoneChanging(value);
                ReportPropertyChanging("Phone");
                // Phone follows the same nullable rule as Email.
                _Phone = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Phone");
                OnPhoneChanged();
            }
        }
        private string _Phone = default(string);
        partial void OnPhoneChanging(string value);
        partial void OnPhoneChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> StartDate {
            get {
                return _StartDate;
            }
            set {
                OnStartDateChanging(value);
                ReportPropertyChanging("StartDate");
                // A Nullable<DateTime> has no rejected case, so null and any date pass
                // SetValidValue unchanged.
                _StartDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartDate");
                OnStartDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _StartDate = default(global::System.Nullable<global::System.DateTime>);
        partial void OnStartDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnStartDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> EndDate {
            get {
                return _EndDate;
            }
            set {
                OnEndDateChanging(value);
                ReportPropertyChanging("EndDate");
                // EndDate is stored independently of StartDate. The setter reads no other
                // property.
                _EndDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndDate");
                OnEndDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _EndDate = default(global::System.Nullable<global::System.DateTime>);
        partial void OnEndDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnEndDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_DemoEmployees_DemoCompanies", "DemoCompany")]
        public DemoCompany DemoCompany {
            get {
                // The DemoCompany end of FK_DemoEmployees_DemoCompanies, counterpart of
                // DemoCompany.DemoEmployees. Value is null when the reference holds no company
                // entity.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<DemoCompany>("SYVIVOModel.FK_DemoEmployees_DemoCompanies", "DemoCompany").Value;
            }
            // Assigning a company here updates the same relationship that CompanyId holds, because
            // the association is marked foreign-key based.
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<DemoCompany>("SYVIVOModel.FK_DemoEmployees_DemoCompanies", "DemoCompany").Value = value;
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="Customer")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Customer : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new Customer object.
        /// </summary>
        /// <param name="customerId">Initial value of the CustomerId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Customer CreateCustomer(global::System.Guid customerId, string name) {
            // Fills only the key and Name, the two non-nullable properties. Description, Email,
            // Phone and WebSite stay null.
            Customer customer = new Customer();
            customer.CustomerId = customerId;
            // A null name throws from the Name setter, so the factory never returns a customer
            // without a name.
            customer.Name = name;
            return customer;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid CustomerId {
            get {
                return _CustomerId;
            }
            set {
                // Key guard. A different Guid runs Changing hook, report, store, report and
                // Changed hook in that order, while an equal one does nothing.
                if (_CustomerId != value) {
                    OnCustomerIdChanging(value);
                    ReportPropertyChanging("CustomerId");
                    _CustomerId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CustomerId");
                    OnCustomerIdChanged();
                }
            }
        }
        private global::System.Guid _CustomerId = default(global::System.Guid);
        partial void OnCustomerIdChanging(global::System.Guid value);
        partial void OnCustomerIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Non-nullable: null throws a ConstraintException and the old name stays.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name = default(string);
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return _Description;
            }
            set {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // Nullable: SetValidValue(value, true) lets null through, so the description can
                // be cleared.
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description = default(string);
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return _Email;
            }
            set {
                OnEmailChanging(value);
                ReportPropertyChanging("Email");
                // Email is nullable and stored as given.
                _Email = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
                OnEmailChanged();
            }
        }
        private string _Email = default(string);
        partial void OnEmailChanging(string value);
        partial void OnEmailChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return _Phone;
            }
            set {
                OnPhoneChanging(value);
                ReportPropertyChanging("Phone");
                // Phone is nullable, and each assignment reports a change even if the value is
                // equal.
                _Phone = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Phone");
                OnPhoneChanged();
            }
        }
        private string _Phone = default(string);
        partial void OnPhoneChanging(string value);
        partial void OnPhoneChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WebSite {
            get {
                return _WebSite;
            }
            set {
                OnWebSiteChanging(value);
                ReportPropertyChanging("WebSite");
                // WebSite is nullable, and the Changed hook runs after the tracker has been told.
                _WebSite = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WebSite");
                OnWebSiteChanged();
            }
        }
        private string _WebSite = default(string);
        partial void OnWebSiteChanging(string value);
        partial void OnWebSiteChanged();
        
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="Page")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Page : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid PageId {
            // Page has no factory, so PageId stays Guid.Empty until it is assigned.
            get {
                return _PageId;
            }
            set {
                // Key guard. Only a value that differs from _PageId is reported.
                if (_PageId != value) {
                    OnPageIdChanging(value);
                    ReportPropertyChanging("PageId");
                    _PageId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PageId");
                    OnPageIdChanged();
                }
            }
        }
        private global::System.Guid _PageId = default(global::System.Guid);
        partial void OnPageIdChanging(global::System.Guid value);
        partial void OnPageIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid PageTypeId {
            get {
                return _PageTypeId;
            }
            set {
                // PageTypeId is the foreign key of FK_Pages_PageTypes, whose PageType end has
                // multiplicity One. Being a non-nullable Guid matches that rule.
                OnPageTypeIdChanging(value);
                ReportPropertyChanging("PageTypeId");
                _PageTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PageTypeId");
                OnPageTypeIdChanged();
            }
        }
        private global::System.Guid _PageTypeId = default(global::System.Guid);
        partial void OnPageTypeIdChanging(global::System.Guid value);
        partial void OnPageTypeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> FolderId {
            get {
                return _FolderId;
            }
            set {
                // FolderId is nullable, matching the ZeroOrOne PageType end of FK_Pages_Folders,
                // so null leaves the page without a folder link.
                OnFolderIdChanging(value);
                ReportPropertyChanging("FolderId");
                _FolderId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FolderId");
                OnFolderIdChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _FolderId = default(global::System.Nullable<global::System.Guid>);
        partial void OnFolderIdChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnFolderIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> FileId {
            get {
                return _FileId;
            }
            set {
                // FileId is the nullable foreign key of FK_Pages_Files, which is ZeroOrOne on the
                // File side, so a page may reference no file.
                OnFileIdChanging(value);
                ReportPropertyChanging("FileId");
                _FileId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FileId");
                OnFileIdChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _FileId = default(global::System.Nullable<global::System.Guid>);
        partial void OnFileIdChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnFileIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> TrashCanId {
            get {
                return _TrashCanId;
            }
            set {
                // TrashCanId is nullable, matching the ZeroOrOne TrashCan end of
                // FK_Pages_TrashCan.
                OnTrashCanIdChanging(value);
                ReportPropertyChanging("TrashCanId");
                _TrashCanId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrashCanId");
                OnTrashCanIdChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _TrashCanId = default(global::System.Nullable<global::System.Guid>);
        partial void OnTrashCanIdChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnTrashCanIdChanged();
        
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="PageProperty")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class PageProperty : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid PagePropertyId {
            // The only property of PageProperty is its key. No assembly-level EdmRelationship
            // attribute names this class.
            get {
                return _PagePropertyId;
            }
            set {
                // Key guard. Equal Guids skip both hooks and both reports.
                if (_PagePropertyId != value) {
                    OnPagePropertyIdChanging(value);
                    ReportPropertyChanging("PagePropertyId");
                    _PagePropertyId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PagePropertyId");
                    OnPagePropertyIdChanged();
                }
            }
        }
        private global::System.Guid _PagePropertyId = default(global::System.Guid);
        partial void OnPagePropertyIdChanging(global::System.Guid value);
        partial void OnPagePropertyIdChanged();
        
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="PagePropertyType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class PagePropertyType : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid PagePropertyTypeId {
            // PagePropertyTypeId is the key.
            get {
                return _PagePropertyTypeId;
            }
            set {
                // Key guard, same as the other key setters.
                if (_PagePropertyTypeId != value) {
                    OnPagePropertyTypeIdChanging(value);
                    ReportPropertyChanging("PagePropertyTypeId");
                    // The PageTypePropertyTypes association links PagePropertyType to PageType
                    // many-to-many with isForeignKey false. No scalar on either class holds that
                    // link.
                    _PagePropertyTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PagePropertyTypeId");
                    OnPagePropertyTypeIdChanged();
                }
            }
        }
        private global::System.Guid _PagePropertyTypeId = default(global::System.Guid);
        partial void OnPagePropertyTypeIdChanging(global::System.Guid value);
        partial void OnPagePropertyTypeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Name is mapped non-nullable, so null throws a ConstraintException.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name = default(string);
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="aspnet_Users")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class aspnet_Users : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid UserId {
            // UserId is the key. FK_UserProfile_aspnet_Users is ZeroOrOne on this side and Many on
            // UserProfile, so a profile may point at zero or one of these users.
            get {
                return _UserId;
            }
            set {
                // Key guard. Re-assigning the same UserId reports nothing to the tracker.
                if (_UserId != value) {
                    OnUserIdChanging(value);
                    ReportPropertyChanging("UserId");
                    _UserId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                    OnUserIdChanged();
                }
            }
        }
        private global::System.Guid _UserId = default(global::System.Guid);
        partial void OnUserIdChanging(global::System.Guid value);
        partial void OnUserIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return _UserName;
            }
            set {
                OnUserNameChanging(value);
                ReportPropertyChanging("UserName");
                // UserName is mapped non-nullable, so null throws before the field is written.
                _UserName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserName");
                OnUserNameChanged();
            }
        }
        private string _UserName = default(string);
        partial void OnUserNameChanging(string value);
        /// <summary>
        /// The last hook of the UserName setter. It runs only after the value is stored and
        /// ReportPropertyChanged has been called.
        /// </summary>
        partial void OnUserNameChanged();
        
    }
}
