using System;

namespace DalreRen
{
    /// <summary>
    /// There are no comments for DalreRen.UserProfile in the schema.
    /// </summary>
    /// <KeyProperties>
    /// UserId
    /// </KeyProperties>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="UserProfile")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class UserProfile : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UserProfile object.
        /// </summary>
        /// <param name="userId">Initial value of the UserId property.</param>
        /// <param name="firstName">Initial value of the FirstName property.</param>
        /// <param name="lastName">Initial value of the LastName property.</param>
        /// <param name="userSimpleId">Initial value of the UserSimpleId property.</param>
        public static UserProfile CreateUserProfile(global::System.Guid userId, global::System.String firstName, global::System.String lastName, global::System.Int32 userSimpleId)
        {
            UserProfile userProfile = new UserProfile();
            userProfile.UserId = userId;
            userProfile.FirstName = firstName;
            userProfile.LastName = lastName;
            userProfile.UserSimpleId = userSimpleId;
            return userProfile;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                if (_UserId != value)
                {
                    UserIdChanging(value);
                    ReportPropertyChanging("UserId");
                    _UserId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                    UserIdChanged();
                }
            }
        }
        private global::System.Guid _UserId;
        partial void UserIdChanging(global::System.Guid value);
        partial void UserIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                FirstNameChanging(value);
                ReportPropertyChanging("FirstName");
                _FirstName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FirstName");
                FirstNameChanged();
            }
        }
        private global::System.String _FirstName;
        partial void FirstNameChanging(global::System.String value);
        partial void FirstNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                LastNameChanging(value);
                ReportPropertyChanging("LastName");
                _LastName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LastName");
                LastNameChanged();
            }
        }
        private global::System.String _LastName;
        partial void LastNameChanging(global::System.String value);
        partial void LastNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 UserSimpleId
        {
            get
            {
                return _UserSimpleId;
            }
            set
            {
                UserSimpleIdChanging(value);
                ReportPropertyChanging("UserSimpleId");
                _UserSimpleId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserSimpleId");
                UserSimpleIdChanged();
            }
        }
        private global::System.Int32 _UserSimpleId;
        partial void UserSimpleIdChanging(global::System.Int32 value);
        partial void UserSimpleIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> RootFolderId
        {
            get
            {
                return _RootFolderId;
            }
            set
            {
                RootFolderIdChanging(value);
                ReportPropertyChanging("RootFolderId");
                _RootFolderId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RootFolderId");
                RootFolderIdChanged();
            }
        }
        private Nullable<global::System.Guid> _RootFolderId;
        partial void RootFolderIdChanging(Nullable<global::System.Guid> value);
        partial void RootFolderIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> ProfileImage
        {
            get
            {
                return _ProfileImage;
            }
            set
            {
                ProfileImageChanging(value);
                ReportPropertyChanging("ProfileImage");
                _ProfileImage = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProfileImage");
                ProfileImageChanged();
            }
        }
        private Nullable<global::System.Guid> _ProfileImage;
        partial void ProfileImageChanging(Nullable<global::System.Guid> value);
        partial void ProfileImageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> AspNetUserId
        {
            get
            {
                return _AspNetUserId;
            }
            set
            {
                AspNetUserIdChanging(value);
                ReportPropertyChanging("AspNetUserId");
                _AspNetUserId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AspNetUserId");
                AspNetUserIdChanged();
            }
        }
        private Nullable<global::System.Guid> _AspNetUserId;
        partial void AspNetUserIdChanging(Nullable<global::System.Guid> value);
        partial void AspNetUserIdChanged();

        #endregion
    
    
        #region Navigation Properties
    
        /// <summary>
        /// The FK_UserProfile_Files association between this UserProfile and a related UserProfile instance (the current instance).
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserProfile_Files", "Files")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DalreRen.File File
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DalreRen.File>("SYVIVOModel.FK_UserProfile_Files", "Files").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DalreRen.File>("SYVIVOModel.FK_UserProfile_Files", "Files").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for DalreRen.File in the schema.
        /// </summary>

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::DalreRen.File> FileReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DalreRen.File>("SYVIVOModel.FK_UserProfile_Files", "Files");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DalreRen.File>("SYVIVOModel.FK_UserProfile_Files", "Files", value);
                }
            }
        }

        /// <summary>
        /// The FK_UserProfile_Folders association between this UserProfile and a related UserProfile instance (the current instance).
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserProfile_Folders", "Folders")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Folder Folder
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Folder>("SYVIVOModel.FK_UserProfile_Folders", "Folders").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Folder>("SYVIVOModel.FK_UserProfile_Folders", "Folders").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for Folder in the schema.
        /// </summary>

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Folder> FolderReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Folder>("SYVIVOModel.FK_UserProfile_Folders", "Folders");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Folder>("SYVIVOModel.FK_UserProfile_Folders", "Folders", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for ObjectUserRoles in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectUserRoles_UserProfile", "ObjectUserRoles")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ObjectUserRoles> ObjectUserRoles
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ObjectUserRoles>("SYVIVOModel.FK_ObjectUserRoles_UserProfile", "ObjectUserRoles");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ObjectUserRoles>("SYVIVOModel.FK_ObjectUserRoles_UserProfile", "ObjectUserRoles", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for UserAdresses in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserAdresses_UserProfile", "UserAdresses")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<UserAdresses> UserAdresses
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserAdresses>("SYVIVOModel.FK_UserAdresses_UserProfile", "UserAdresses");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserAdresses>("SYVIVOModel.FK_UserAdresses_UserProfile", "UserAdresses", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for UserPhoneNumber in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserPhoneNumbers_UserProfile", "UserPhoneNumber")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<UserPhoneNumber> UserPhoneNumbers
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserPhoneNumber>("SYVIVOModel.FK_UserPhoneNumbers_UserProfile", "UserPhoneNumber");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserPhoneNumber>("SYVIVOModel.FK_UserPhoneNumbers_UserProfile", "UserPhoneNumber", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for UserGroup in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "UserGroupUsers", "UserGroup")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<UserGroup> UserGroups
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserGroup>("SYVIVOModel.UserGroupUsers", "UserGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserGroup>("SYVIVOModel.UserGroupUsers", "UserGroup", value);
                }
            }
        }

        /// <summary>
        /// The FK_UserProfile_aspnet_Users association between this UserProfile and a related UserProfile instance (the current instance).
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserProfile_aspnet_Users", "aspnet_Users")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public aspnet_Users aspnet_Users
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("SYVIVOModel.FK_UserProfile_aspnet_Users", "aspnet_Users").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("SYVIVOModel.FK_UserProfile_aspnet_Users", "aspnet_Users").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for aspnet_Users in the schema.
        /// </summary>

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<aspnet_Users> aspnet_UsersReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("SYVIVOModel.FK_UserProfile_aspnet_Users", "aspnet_Users");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Users>("SYVIVOModel.FK_UserProfile_aspnet_Users", "aspnet_Users", value);
                }
            }
        }
    

        /// <summary>
        /// There are no comments for Folder in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_Folders_UserProfile", "Folder")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Folder> Folders
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Folder>("SYVIVOModel.FK_Folders_UserProfile", "Folder");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Folder>("SYVIVOModel.FK_Folders_UserProfile", "Folder", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for ProjectMembers in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ProjectMembers_UserProfile", "ProjectMember")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ProjectMember> ProjectMembers
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectMember>("SYVIVOModel.FK_ProjectMembers_UserProfile", "ProjectMember");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectMember>("SYVIVOModel.FK_ProjectMembers_UserProfile", "ProjectMember", value);
                }
            }
        }
        #endregion

    }
}
