namespace DalreRen
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Entity.Core.EntityClient;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;


    [EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="ObjectGroupRole")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ObjectGroupRole : EntityObject
    {
        public static ObjectGroupRole CreateObjectGroupRole(global::System.Guid objectId, global::System.Guid objectTypeId, global::System.Guid userGroupId, global::System.Guid roleId)
        {
            return new ObjectGroupRole()
                   {
                       ObjectId = objectId,
                       ObjectTypeId = objectTypeId,
                       UserGroupId = userGroupId,
                       RoleId = roleId
                   };
        }

        private global::System.Guid _ObjectId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ObjectId
        {
            get
            {
                return _ObjectId;
            }
            set
            {
                if (_ObjectId != value)
                {
                    ReportPropertyChanging("ObjectId");
                    _ObjectId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ObjectId");
                }
            }
        }

        private global::System.Guid _ObjectTypeId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ObjectTypeId
        {
            get
            {
                return _ObjectTypeId;
            }
            set
            {
                if (_ObjectTypeId != value)
                {
                    ReportPropertyChanging("ObjectTypeId");
                    _ObjectTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ObjectTypeId");
                }
            }
        }

        private global::System.Guid _UserGroupId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid UserGroupId
        {
            get
            {
                return _UserGroupId;
            }
            set
            {
                if (_UserGroupId != value)
                {
                    ReportPropertyChanging("UserGroupId");
                    _UserGroupId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserGroupId");
                }
            }
        }

        private global::System.Guid _RoleId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid RoleId
        {
            get
            {
                return _RoleId;
            }
            set
            {
                if (_RoleId != value)
                {
                    ReportPropertyChanging("RoleId");
                    _RoleId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RoleId");
                }
            }
        }





        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectGroupRoles_ObjectTypes", "ObjectTypes")]
        public ObjectTypes ObjectType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ObjectTypes>("SYVIVOModel.FK_ObjectGroupRoles_ObjectTypes", "ObjectTypes").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ObjectTypes>("SYVIVOModel.FK_ObjectGroupRoles_ObjectTypes", "ObjectTypes").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ObjectTypes> ObjectTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ObjectTypes>("SYVIVOModel.FK_ObjectGroupRoles_ObjectTypes", "ObjectTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ObjectTypes>("SYVIVOModel.FK_ObjectGroupRoles_ObjectTypes", "ObjectTypes", value);
                }
            }
        }


        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectGroupRoles_UserGroups", "UserGroup")]
        public UserGroup UserGroup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserGroup>("SYVIVOModel.FK_ObjectGroupRoles_UserGroups", "UserGroup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserGroup>("SYVIVOModel.FK_ObjectGroupRoles_UserGroups", "UserGroup").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UserGroup> UserGroupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserGroup>("SYVIVOModel.FK_ObjectGroupRoles_UserGroups", "UserGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserGroup>("SYVIVOModel.FK_ObjectGroupRoles_UserGroups", "UserGroup", value);
                }
            }
        }


        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectGroupRoles_Roles", "Role")]
        public Role Role
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("SYVIVOModel.FK_ObjectGroupRoles_Roles", "Role").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("SYVIVOModel.FK_ObjectGroupRoles_Roles", "Role").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Role> RoleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("SYVIVOModel.FK_ObjectGroupRoles_Roles", "Role");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("SYVIVOModel.FK_ObjectGroupRoles_Roles", "Role", value);
                }
            }
        }
    }

    [EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="ObjectTypes")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ObjectTypes : EntityObject
    {
        public static ObjectTypes CreateObjectTypes(global::System.Guid objectTypeId, global::System.Int32 objectTypeSimpleId, global::System.String typeString, global::System.String name, global::System.String idCol, global::System.String namceCol)
        {
            return new ObjectTypes()
                   {
                       ObjectTypeId = objectTypeId,
                       ObjectTypeSimpleId = objectTypeSimpleId,
                       TypeString = typeString,
                       Name = name,
                       IdCol = idCol,
                       NamceCol = namceCol
                   };
        }

        private global::System.Guid _ObjectTypeId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ObjectTypeId
        {
            get
            {
                return _ObjectTypeId;
            }
            set
            {
                if (_ObjectTypeId != value)
                {
                    ReportPropertyChanging("ObjectTypeId");
                    _ObjectTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ObjectTypeId");
                }
            }
        }

        private global::System.Int32 _ObjectTypeSimpleId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ObjectTypeSimpleId
        {
            get
            {
                return _ObjectTypeSimpleId;
            }
            set
            {
                ReportPropertyChanging("ObjectTypeSimpleId");
                _ObjectTypeSimpleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ObjectTypeSimpleId");
            }
        }

        private global::System.String _TypeString;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TypeString
        {
            get
            {
                return _TypeString;
            }
            set
            {
                ReportPropertyChanging("TypeString");
                _TypeString = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TypeString");
            }
        }

        private global::System.String _Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        private global::System.String _IdCol;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IdCol
        {
            get
            {
                return _IdCol;
            }
            set
            {
                ReportPropertyChanging("IdCol");
                _IdCol = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IdCol");
            }
        }

        private global::System.String _NamceCol;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String NamceCol
        {
            get
            {
                return _NamceCol;
            }
            set
            {
                ReportPropertyChanging("NamceCol");
                _NamceCol = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("NamceCol");
            }
        }

        private global::System.String _QueryStringParam;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String QueryStringParam
        {
            get
            {
                return _QueryStringParam;
            }
            set
            {
                ReportPropertyChanging("QueryStringParam");
                _QueryStringParam = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("QueryStringParam");
            }
        }





        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectFunctionTypes_ObjectTypes", "ObjectFunctionTypes")]
        public EntityCollection<ObjectFunctionTypes> ObjectFunctionTypes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ObjectFunctionTypes>("SYVIVOModel.FK_ObjectFunctionTypes_ObjectTypes", "ObjectFunctionTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ObjectFunctionTypes>("SYVIVOModel.FK_ObjectFunctionTypes_ObjectTypes", "ObjectFunctionTypes", value);
                }
            }
        }


        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectUserRoles_ObjectTypes", "ObjectUserRoles")]
        public EntityCollection<ObjectUserRoles> ObjectUserRoles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ObjectUserRoles>("SYVIVOModel.FK_ObjectUserRoles_ObjectTypes", "ObjectUserRoles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ObjectUserRoles>("SYVIVOModel.FK_ObjectUserRoles_ObjectTypes", "ObjectUserRoles", value);
                }
            }
        }


        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectGroupRoles_ObjectTypes", "ObjectGroupRole")]
        public EntityCollection<ObjectGroupRole> ObjectGroupRoles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ObjectGroupRole>("SYVIVOModel.FK_ObjectGroupRoles_ObjectTypes", "ObjectGroupRole");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ObjectGroupRole>("SYVIVOModel.FK_ObjectGroupRoles_ObjectTypes", "ObjectGroupRole", value);
                }
            }
        }
    }

    [EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="ObjectUserRoles")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ObjectUserRoles : EntityObject
    {
        public static ObjectUserRoles CreateObjectUserRoles(global::System.Guid objectId, global::System.Guid objectTypeId, global::System.Guid userId, global::System.Guid roleId)
        {
            return new ObjectUserRoles()
                   {
                       ObjectId = objectId,
                       ObjectTypeId = objectTypeId,
                       UserId = userId,
                       RoleId = roleId
                   };
        }

        private global::System.Guid _ObjectId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ObjectId
        {
            get
            {
                return _ObjectId;
            }
            set
            {
                if (_ObjectId != value)
                {
                    ReportPropertyChanging("ObjectId");
                    _ObjectId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ObjectId");
                }
            }
        }

        private global::System.Guid _ObjectTypeId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ObjectTypeId
        {
            get
            {
                return _ObjectTypeId;
            }
            set
            {
                if (_ObjectTypeId != value)
                {
                    ReportPropertyChanging("ObjectTypeId");
                    _ObjectTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ObjectTypeId");
                }
            }
        }

        private global::System.Guid _UserId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
                    ReportPropertyChanging("UserId");
                    _UserId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                }
            }
        }

        private global::System.Guid _RoleId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid RoleId
        {
            get
            {
                return _RoleId;
            }
            set
            {
                if (_RoleId != value)
                {
                    ReportPropertyChanging("RoleId");
                    _RoleId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RoleId");
                }
            }
        }





        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectUserRoles_ObjectTypes", "ObjectTypes")]
        public ObjectTypes ObjectTypes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ObjectTypes>("SYVIVOModel.FK_ObjectUserRoles_ObjectTypes", "ObjectTypes").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ObjectTypes>("SYVIVOModel.FK_ObjectUserRoles_ObjectTypes", "ObjectTypes").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ObjectTypes> ObjectTypesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ObjectTypes>("SYVIVOModel.FK_ObjectUserRoles_ObjectTypes", "ObjectTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ObjectTypes>("SYVIVOModel.FK_ObjectUserRoles_ObjectTypes", "ObjectTypes", value);
                }
            }
        }


        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectUserRoles_Roles", "Role")]
        public Role Roles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("SYVIVOModel.FK_ObjectUserRoles_Roles", "Role").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("SYVIVOModel.FK_ObjectUserRoles_Roles", "Role").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Role> RolesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("SYVIVOModel.FK_ObjectUserRoles_Roles", "Role");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("SYVIVOModel.FK_ObjectUserRoles_Roles", "Role", value);
                }
            }
        }


        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectUserRoles_UserProfile", "UserProfile")]
        public UserProfile UserProfile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserProfile>("SYVIVOModel.FK_ObjectUserRoles_UserProfile", "UserProfile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserProfile>("SYVIVOModel.FK_ObjectUserRoles_UserProfile", "UserProfile").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UserProfile> UserProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserProfile>("SYVIVOModel.FK_ObjectUserRoles_UserProfile", "UserProfile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserProfile>("SYVIVOModel.FK_ObjectUserRoles_UserProfile", "UserProfile", value);
                }
            }
        }
    }
}
