/*
 * Defines Entity Framework entity objects for role function grants, system function types, trashed
 * folders and pages, user address links and user groups, each mapping scalar columns to private
 * backing fields and relationships to navigation properties. Every scalar setter runs
 * SetValidValue between ReportPropertyChanging and ReportPropertyChanged, so the change tracker of
 * the ObjectContext holding the entity sees each edit, and a null in a non-nullable string is
 * rejected before the field changes. Navigation properties keep no state of their own: they read
 * and write through the entity's RelationshipManager by association name, so both ends of a
 * relationship share one tracked link. Static Create methods build a detached instance with every
 * required value set and leave the optional columns null.
 */
namespace DalreRen
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="RoleFunctions")]
    [global::System.Runtime.Serialization.DataContract(IsReference=true)]
    public class RoleFunctions : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static RoleFunctions CreateRoleFunctions(global::System.Guid roleId, global::System.String funktionKey)
        {
            // Builds a detached entity carrying both parts of the composite key (RoleId and
            // FunktionKey); the instance is not saved until it is added to an ObjectContext.
            // Passing a null funktionKey makes the FunktionKey setter throw a ConstraintException,
            // so the method never returns a half-built object.
            RoleFunctions roleFunctions = new RoleFunctions();
            roleFunctions.RoleId = roleId;
            roleFunctions.FunktionKey = funktionKey;
            return roleFunctions;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid RoleId
        {
            get
            {
                // Reads the backing field only; no database access happens here, so the value is
                // whatever was loaded, deserialized or last assigned.
                return _RoleId;
            }
            set
            {
                // RoleId is part of the entity key. The equality guard means assigning the value
                // already held raises no notification at all, while a different value goes on to
                // ReportPropertyChanging, where Entity Framework refuses to change key members of
                // an entity that already has a permanent key.
                if (_RoleId != value)
                {
                    // Changing must be reported before the field is written so the change tracker
                    // can capture the old value as the original; swapping these two lines would
                    // record the new value as the original.
                    ReportPropertyChanging("RoleId");
                    // A Guid cannot be null, so SetValidValue has nothing to check here and
                    // returns the value unchanged.
                    _RoleId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Reported after the write, so the tracker marks RoleId modified and
                    // PropertyChanged listeners read the new value.
                    ReportPropertyChanged("RoleId");
                }
            }
        }
        /// <summary>
        /// Backing store for RoleId; because the class is marked Serializable, binary serialization
        /// copies this field directly and bypasses the setter's notifications.
        /// </summary>
        private global::System.Guid _RoleId;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String FunktionKey
        {
            get
            {
                return _FunktionKey;
            }
            set
            {
                // String != compares ordinally and case-sensitively, so changing "Edit" to "edit"
                // counts as a new key value and takes the change-reporting path, where a tracked
                // entity with a permanent key rejects it.
                if (_FunktionKey != value)
                {
                    ReportPropertyChanging("FunktionKey");
                    // The false argument marks the column non-nullable: a null throws
                    // ConstraintException here, after ReportPropertyChanging has run but before
                    // the field is written, so the old key string stays in place.
                    _FunktionKey = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("FunktionKey");
                }
            }
        }
        /// <summary>
        /// Second part of the composite key; with RoleId it identifies one grant row, so a given
        /// key string can occur once per role.
        /// </summary>
        private global::System.String _FunktionKey;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_RoleFunctions_Roles", "Role")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public Role Roles
        {
            get
            {
                // Returns the related Role only when it is already in the context or lazy loading
                // fetches it; otherwise Value is null even though RoleId holds a value, and
                // RolesReference.Load() brings the Role in explicitly.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("SYVIVOModel.FK_RoleFunctions_Roles", "Role").Value;
            }
            // Setting Value adds or replaces the FK_RoleFunctions_Roles relationship through the
            // RelationshipManager; assigning null removes the tracked relationship.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("SYVIVOModel.FK_RoleFunctions_Roles", "Role").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Role> RolesReference
        {
            get
            {
                // Hands out the EntityReference itself, so callers can call Load, check IsLoaded
                // or read EntityKey without touching Roles; Browsable(false) keeps it out of
                // designer property grids.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("SYVIVOModel.FK_RoleFunctions_Roles", "Role");
            }
            set
            {
                // A null value is ignored and the current reference stays. A non-null one is
                // adopted through InitializeRelatedReference, which reattaches a reference
                // restored by DataContract serialization, since this property is itself a
                // DataMember.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("SYVIVOModel.FK_RoleFunctions_Roles", "Role", value);
                }
            }
        }
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContract(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="SystemFunctionTypes")]
    public class SystemFunctionTypes : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static SystemFunctionTypes CreateSystemFunctionTypes(global::System.Guid systemFunctionTypeId, global::System.String functionKey, global::System.String name, global::System.String description)
        {
            // Sets the key and all three required strings; a null functionKey, name or description
            // makes the matching setter throw ConstraintException, checked in the order the
            // assignments run.
            SystemFunctionTypes systemFunctionTypes = new SystemFunctionTypes();
            systemFunctionTypes.SystemFunctionTypeId = systemFunctionTypeId;
            systemFunctionTypes.FunctionKey = functionKey;
            systemFunctionTypes.Name = name;
            systemFunctionTypes.Description = description;
            return systemFunctionTypes;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid SystemFunctionTypeId
        {
            get
            {
                return _SystemFunctionTypeId;
            }
            set
            {
                // Same key guard as RoleFunctions.RoleId: an equal Guid is skipped silently, and a
                // different one reaches ReportPropertyChanging, where a change to the key of an
                // entity with a permanent key is refused.
                if (_SystemFunctionTypeId != value)
                {
                    ReportPropertyChanging("SystemFunctionTypeId");
                    _SystemFunctionTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SystemFunctionTypeId");
                }
            }
        }
        private global::System.Guid _SystemFunctionTypeId;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String FunctionKey
        {
            get
            {
                return _FunctionKey;
            }
            set
            {
                // FunctionKey is not part of the key, so there is no equality guard: assigning the
                // same string still raises both notifications.
                ReportPropertyChanging("FunctionKey");
                // Non-nullable: null throws ConstraintException before the field changes, leaving
                // the previous key string.
                _FunctionKey = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FunctionKey");
            }
        }
        private global::System.String _FunctionKey;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Same pattern as FunctionKey: reported unconditionally, and null rejected by the
                // false argument below.
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                // Description is required on this entity, unlike the nullable Description of
                // TrashCan and UserGroup; an empty string passes, but null throws.
                ReportPropertyChanging("Description");
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "SystemGroupFunctions", "UserGroup")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<UserGroup> UserGroups
        {
            get
            {
                // One end of the SystemGroupFunctions association; UserGroup.SystemFunctionTypes
                // is the other end of the same link, so adding a group here on a tracked entity
                // also makes this function type appear in that group's SystemFunctionTypes. Call
                // Load() first if the collection has not been loaded, or it may look empty.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserGroup>("SYVIVOModel.SystemGroupFunctions", "UserGroup");
            }
            set
            {
                // Null is ignored so the existing collection survives; a non-null collection is
                // taken over through InitializeRelatedCollection, the path used when a
                // deserialized collection is reattached.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserGroup>("SYVIVOModel.SystemGroupFunctions", "UserGroup", value);
                }
            }
        }
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="TrashCan")]
    [global::System.Runtime.Serialization.DataContract(IsReference=true)]
    public class TrashCan : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static TrashCan CreateTrashCan(global::System.Guid trashCanId, global::System.Int32 trashCanSimpleId, global::System.Guid deletedBy, global::System.DateTime deletedDate, global::System.String name)
        {
            // Only the nullable Description is left unset (null); of the five arguments only a
            // null name can make this throw, since the others are value types.
            TrashCan trashCan = new TrashCan();
            trashCan.TrashCanId = trashCanId;
            trashCan.TrashCanSimpleId = trashCanSimpleId;
            trashCan.DeletedBy = deletedBy;
            trashCan.DeletedDate = deletedDate;
            trashCan.Name = name;
            return trashCan;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid TrashCanId
        {
            get
            {
                return _TrashCanId;
            }
            set
            {
                // TrashCanId alone forms the key of this entity; the guard skips an equal value so
                // no notification fires, and a different value reaches ReportPropertyChanging,
                // which refuses to change the key of an entity with a permanent key.
                if (_TrashCanId != value)
                {
                    ReportPropertyChanging("TrashCanId");
                    _TrashCanId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TrashCanId");
                }
            }
        }
        private global::System.Guid _TrashCanId;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 TrashCanSimpleId
        {
            get
            {
                return _TrashCanSimpleId;
            }
            set
            {
                // TrashCanSimpleId is an ordinary Int32 column, not part of the key, so it can be
                // reassigned on a tracked entity and has no equality guard; any Int32 value is
                // accepted.
                ReportPropertyChanging("TrashCanSimpleId");
                _TrashCanSimpleId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrashCanSimpleId");
            }
        }
        private global::System.Int32 _TrashCanSimpleId;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid DeletedBy
        {
            get
            {
                return _DeletedBy;
            }
            set
            {
                // DeletedBy holds a bare Guid; no navigation property is bound to it, so related
                // data must be joined on this value rather than reached through a reference.
                ReportPropertyChanging("DeletedBy");
                _DeletedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedBy");
            }
        }
        private global::System.Guid _DeletedBy;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime DeletedDate
        {
            get
            {
                return _DeletedDate;
            }
            set
            {
                // The DateTime is stored as given; this setter applies no time-zone conversion or
                // rounding.
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
            }
        }
        private global::System.DateTime _DeletedDate;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Name is required: null throws ConstraintException, and an empty string is
                // accepted.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // The true argument allows null, so clearing the description by assigning null is
                // accepted, unlike Name above.
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_Folders_TrashCan", "Folder")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Folder> Folders
        {
            get
            {
                // Folders linked to this trash-can row through FK_Folders_TrashCan; a single
                // TrashCan row can own many folders, and the collection shows only what is loaded
                // or attached in the context.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Folder>("SYVIVOModel.FK_Folders_TrashCan", "Folder");
            }
            set
            {
                // Null is ignored, so the current collection stays; a non-null one is adopted
                // through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Folder>("SYVIVOModel.FK_Folders_TrashCan", "Folder", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_Pages_TrashCan", "Page")]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Page> Pages
        {
            get
            {
                // Pages linked through FK_Pages_TrashCan work exactly like Folders: one TrashCan
                // row can own many pages, and the two collections are independent, so a row may
                // hold folders, pages, both or neither.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Page>("SYVIVOModel.FK_Pages_TrashCan", "Page");
            }
            set
            {
                // Null is ignored; a non-null collection is taken over by the RelationshipManager.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Page>("SYVIVOModel.FK_Pages_TrashCan", "Page", value);
                }
            }
        }
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="UserAdresses")]
    [global::System.Runtime.Serialization.DataContract(IsReference=true)]
    public class UserAdresses : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static UserAdresses CreateUserAdresses(global::System.Guid addressId, global::System.Guid userId, global::System.String addressTypeKey, global::System.Int16 sortOrder)
        {
            // The key of this entity has three parts (AddressId, UserId and AddressTypeKey), so
            // one user can link the same address once per address type. A null addressTypeKey
            // throws ConstraintException from its setter.
            UserAdresses userAdresses = new UserAdresses();
            userAdresses.AddressId = addressId;
            userAdresses.UserId = userId;
            userAdresses.AddressTypeKey = addressTypeKey;
            userAdresses.SortOrder = sortOrder;
            return userAdresses;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid AddressId
        {
            get
            {
                return _AddressId;
            }
            set
            {
                // Key member: an equal Guid skips the notifications, and a different one goes on
                // to ReportPropertyChanging, which refuses key edits once the entity has a
                // permanent key.
                if (_AddressId != value)
                {
                    ReportPropertyChanging("AddressId");
                    _AddressId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AddressId");
                }
            }
        }
        private global::System.Guid _AddressId;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                // Same key guard as AddressId; UserId is the second part of the composite key.
                if (_UserId != value)
                {
                    ReportPropertyChanging("UserId");
                    _UserId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                }
            }
        }
        private global::System.Guid _UserId;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String AddressTypeKey
        {
            get
            {
                return _AddressTypeKey;
            }
            set
            {
                // Ordinal, case-sensitive comparison, so "Home" and "home" would be two different
                // keys.
                if (_AddressTypeKey != value)
                {
                    ReportPropertyChanging("AddressTypeKey");
                    // Non-nullable key string: null throws ConstraintException before the field
                    // changes.
                    _AddressTypeKey = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("AddressTypeKey");
                }
            }
        }
        private global::System.String _AddressTypeKey;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int16 SortOrder
        {
            get
            {
                return _SortOrder;
            }
            set
            {
                // SortOrder is not a key, so it has no equality guard. Int16 limits it to -32768
                // through 32767; a caller casting from int without checking turns 40000 into
                // -25536 (40000 - 65536).
                ReportPropertyChanging("SortOrder");
                _SortOrder = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortOrder");
            }
        }
        private global::System.Int16 _SortOrder;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserAdresses_Addresses", "Addresses")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public Addresses Addresses
        {
            get
            {
                // Returns the Addresses entity for FK_UserAdresses_Addresses only if it is in the
                // context or lazily loaded; otherwise null, and AddressesReference.Load() fetches
                // it.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Addresses>("SYVIVOModel.FK_UserAdresses_Addresses", "Addresses").Value;
            }
            // Assigning an Addresses instance replaces the tracked relationship; assigning null
            // removes it.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Addresses>("SYVIVOModel.FK_UserAdresses_Addresses", "Addresses").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Addresses> AddressesReference
        {
            get
            {
                // Exposes the EntityReference itself for Load, IsLoaded or EntityKey access
                // without materialising the address.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Addresses>("SYVIVOModel.FK_UserAdresses_Addresses", "Addresses");
            }
            set
            {
                // Null is ignored; a non-null reference is adopted through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Addresses>("SYVIVOModel.FK_UserAdresses_Addresses", "Addresses", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserAdresses_AddressTypes", "AddressType")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public AddressType AddressTypes
        {
            get
            {
                // Same lookup pattern for FK_UserAdresses_AddressTypes; null when the AddressType
                // is not loaded.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AddressType>("SYVIVOModel.FK_UserAdresses_AddressTypes", "AddressType").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AddressType>("SYVIVOModel.FK_UserAdresses_AddressTypes", "AddressType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<AddressType> AddressTypesReference
        {
            get
            {
                // The reference object for AddressTypes; Browsable(false) hides it from property
                // grids, while DataMember still serializes it.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AddressType>("SYVIVOModel.FK_UserAdresses_AddressTypes", "AddressType");
            }
            set
            {
                // Null leaves the current reference; non-null is taken over by the
                // RelationshipManager.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AddressType>("SYVIVOModel.FK_UserAdresses_AddressTypes", "AddressType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserAdresses_UserProfile", "UserProfile")]
        public UserProfile UserProfile
        {
            get
            {
                // The UserProfile end of FK_UserAdresses_UserProfile; null until that profile is
                // loaded or attached in the same context.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserProfile>("SYVIVOModel.FK_UserAdresses_UserProfile", "UserProfile").Value;
            }
            // Setting Value changes only the tracked relationship.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserProfile>("SYVIVOModel.FK_UserAdresses_UserProfile", "UserProfile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<UserProfile> UserProfileReference
        {
            get
            {
                // Reference object for UserProfile, used to Load it or read its EntityKey without
                // fetching the profile.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserProfile>("SYVIVOModel.FK_UserAdresses_UserProfile", "UserProfile");
            }
            set
            {
                // Null is ignored; a non-null reference is adopted through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserProfile>("SYVIVOModel.FK_UserAdresses_UserProfile", "UserProfile", value);
                }
            }
        }
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContract(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="UserGroup")]
    public class UserGroup : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static UserGroup CreateUserGroup(global::System.Guid userGroupId, global::System.Int32 simpleId, global::System.String name, global::System.Boolean isSystemGroup, global::System.Boolean isSA)
        {
            // Description and ProviderKey are nullable and left null; isSystemGroup and isSA must
            // always be passed, because a Boolean has no unset state. Only a null name can make
            // this throw.
            UserGroup userGroup = new UserGroup();
            userGroup.UserGroupId = userGroupId;
            userGroup.SimpleId = simpleId;
            userGroup.Name = name;
            userGroup.IsSystemGroup = isSystemGroup;
            userGroup.IsSA = isSA;
            return userGroup;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid UserGroupId
        {
            get
            {
                return _UserGroupId;
            }
            set
            {
                // UserGroupId is the sole key: an equal Guid skips the notifications, and a
                // different one reaches ReportPropertyChanging, which refuses the change once the
                // group has a permanent key.
                if (_UserGroupId != value)
                {
                    ReportPropertyChanging("UserGroupId");
                    _UserGroupId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserGroupId");
                }
            }
        }
        private global::System.Guid _UserGroupId;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 SimpleId
        {
            get
            {
                return _SimpleId;
            }
            set
            {
                // SimpleId is an Int32 column outside the key, so it is reported on every
                // assignment, even of the same number.
                ReportPropertyChanging("SimpleId");
                _SimpleId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SimpleId");
            }
        }
        private global::System.Int32 _SimpleId;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Required: null throws ConstraintException, and an empty string passes.
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                // Nullable: the true argument lets null through.
                ReportPropertyChanging("Description");
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String ProviderKey
        {
            get
            {
                return _ProviderKey;
            }
            set
            {
                // ProviderKey is also nullable; the setter accepts null or any string and checks
                // no format.
                ReportPropertyChanging("ProviderKey");
                _ProviderKey = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProviderKey");
            }
        }
        private global::System.String _ProviderKey;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Boolean IsSystemGroup
        {
            get
            {
                return _IsSystemGroup;
            }
            set
            {
                // A Boolean cannot be null, so SetValidValue returns it unchanged; both
                // notifications fire even when the value is unchanged.
                ReportPropertyChanging("IsSystemGroup");
                _IsSystemGroup = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSystemGroup");
            }
        }
        private global::System.Boolean _IsSystemGroup;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Boolean IsSA
        {
            get
            {
                return _IsSA;
            }
            set
            {
                // Same as IsSystemGroup: reported on every assignment, with no validation beyond
                // the Boolean type.
                ReportPropertyChanging("IsSA");
                _IsSA = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSA");
            }
        }
        private global::System.Boolean _IsSA;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectGroupRoles_UserGroups", "ObjectGroupRole")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ObjectGroupRole> ObjectGroupRoles
        {
            get
            {
                // ObjectGroupRole rows linked to this group through
                // FK_ObjectGroupRoles_UserGroups; the getter returns the collection held by the
                // RelationshipManager for this association, not a copy.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ObjectGroupRole>("SYVIVOModel.FK_ObjectGroupRoles_UserGroups", "ObjectGroupRole");
            }
            set
            {
                // Null is ignored; a non-null collection is adopted through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ObjectGroupRole>("SYVIVOModel.FK_ObjectGroupRoles_UserGroups", "ObjectGroupRole", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "SystemGroupFunctions", "SystemFunctionTypes")]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<SystemFunctionTypes> SystemFunctionTypes
        {
            get
            {
                // The UserGroup end of the SystemGroupFunctions association whose other end is
                // SystemFunctionTypes.UserGroups: a function type added here on a tracked group
                // also lists this group in its UserGroups.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SystemFunctionTypes>("SYVIVOModel.SystemGroupFunctions", "SystemFunctionTypes");
            }
            set
            {
                // Null leaves the current collection; non-null is taken over by the
                // RelationshipManager.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SystemFunctionTypes>("SYVIVOModel.SystemGroupFunctions", "SystemFunctionTypes", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "SystemGroupObjectFunctions", "ObjectFunctionTypes")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ObjectFunctionTypes> ObjectFunctionTypes
        {
            get
            {
                // ObjectFunctionTypes linked through the SystemGroupObjectFunctions association,
                // separate from SystemGroupFunctions above, so a group's system function types and
                // object function types are tracked independently.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ObjectFunctionTypes>("SYVIVOModel.SystemGroupObjectFunctions", "ObjectFunctionTypes");
            }
            set
            {
                // Null is ignored; a non-null collection is adopted through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ObjectFunctionTypes>("SYVIVOModel.SystemGroupObjectFunctions", "ObjectFunctionTypes", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "UserGroupUsers", "UserProfile")]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<UserProfile> UserProfiles
        {
            get
            {
                // User profiles linked to this group through the UserGroupUsers association; the
                // collection holds only profiles that are loaded or attached, so Load() is needed
                // before counting members.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserProfile>("SYVIVOModel.UserGroupUsers", "UserProfile");
            }
            set
            {
                // Null leaves the current collection; a non-null one is taken over by the
                // RelationshipManager.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserProfile>("SYVIVOModel.UserGroupUsers", "UserProfile", value);
                }
            }
        }
        #endregion

    }

    #endregion

}
