/*
 * Defines two Entity Framework complex types, Navigation and Security_ObjectAndSystemFunction.
 * They group scalar values that have no key of their own: every property is marked
 * EntityKeyProperty=false. Both types can be serialized through data contracts. Each type has a
 * static factory that fills its non-nullable properties through the public setters. Every setter
 * runs the same sequence: a partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue into the private field, ReportPropertyChanged, then a partial
 * Changed hook. Non-nullable strings reject null inside SetValidValue, while nullable strings and
 * all value-type properties store what they are given.
 */
using System;

namespace DalreRen
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="SYVIVOModel", Name="Navigation")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Navigation : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Navigation object.
        /// </summary>
        /// <param name="nodeId">Initial value of the NodeId property.</param>
        /// <param name="nodeName">Initial value of the NodeName property.</param>
        /// <param name="nodeToolTip">Initial value of the NodeToolTip property.</param>
        public static Navigation CreateNavigation(global::System.Guid nodeId, global::System.String nodeName, global::System.String nodeToolTip)
        {
            // The factory uses the parameterless constructor and then assigns each required value
            // through its public setter, not the field. Each value therefore passes the same
            // hooks, change notifications and null checks as a later assignment would. NodePath,
            // NodeParentId, NodeNavUrl, NodeTarget and NodeLevel are not parameters and stay null
            // on the returned object.
            Navigation navigation = new Navigation();
            navigation.NodeId = nodeId;
            // Assignments run in order, so a null nodeName throws ConstraintException here after
            // NodeId is already set. The half-filled object is never returned. A null nodeToolTip
            // fails one step later in the same way.
            navigation.NodeName = nodeName;
            navigation.NodeToolTip = nodeToolTip;
            return navigation;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid NodeId
        {
            // The getter returns the backing field directly, with no loading, conversion or
            // notification.
            get
            {
                return _NodeId;
            }
            set
            {
                // The Changing hook runs first and receives the incoming value before any
                // validation. It therefore also sees values that SetValidValue would reject. If no
                // other part of this partial class implements the hook, this call does nothing.
                NodeIdChanging(value);
                // This is raised while the old value is still in the field, so the base class's
                // change tracking can observe the state before the change. The string must match
                // the property name exactly.
                ReportPropertyChanging("NodeId");
                // For a Guid, SetValidValue has no null case and returns the value as given. There
                // is no equality check before this sequence. Assigning the Guid the property
                // already holds still raises both the changing and changed notifications and both
                // hooks.
                _NodeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                // ReportPropertyChanged must follow the field assignment and pair with the earlier
                // ReportPropertyChanging for the same property name.
                ReportPropertyChanged("NodeId");
                // The Changed hook runs last, after notifications, so an implementation reading
                // NodeId sees the new value.
                NodeIdChanged();
            }
        }
        /// <summary>
        /// The backing field holds the Guid type's default until a setter or the factory assigns
        /// it.
        /// </summary>
        private global::System.Guid _NodeId;
        /// <summary>
        /// Partial hook declarations; an implementation may live in another part of this partial
        /// class.
        /// </summary>
        partial void NodeIdChanging(global::System.Guid value);
        partial void NodeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NodeName
        {
            get
            {
                return _NodeName;
            }
            set
            {
                NodeNameChanging(value);
                ReportPropertyChanging("NodeName");
                // The false argument makes SetValidValue throw ConstraintException when value is
                // null. By then NodeNameChanging and ReportPropertyChanging have already run, but
                // ReportPropertyChanged and NodeNameChanged do not, and the field keeps its
                // previous value. An empty string is not null and is stored.
                _NodeName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("NodeName");
                NodeNameChanged();
            }
        }
        /// <summary>
        /// The field is null on an instance built with the constructor alone, until NodeName is
        /// assigned.
        /// </summary>
        private global::System.String _NodeName;
        partial void NodeNameChanging(global::System.String value);
        partial void NodeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NodeToolTip
        {
            get
            {
                return _NodeToolTip;
            }
            set
            {
                NodeToolTipChanging(value);
                ReportPropertyChanging("NodeToolTip");
                // Same rule as NodeName: null throws ConstraintException after the changing
                // notification, and the old tooltip remains in the field.
                _NodeToolTip = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("NodeToolTip");
                NodeToolTipChanged();
            }
        }
        private global::System.String _NodeToolTip;
        partial void NodeToolTipChanging(global::System.String value);
        partial void NodeToolTipChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NodePath
        {
            get
            {
                return _NodePath;
            }
            set
            {
                NodePathChanging(value);
                ReportPropertyChanging("NodePath");
                // With true, SetValidValue accepts null, so NodePath can be cleared by assigning
                // null, matching IsNullable=true on the attribute.
                _NodePath = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NodePath");
                NodePathChanged();
            }
        }
        private global::System.String _NodePath;
        partial void NodePathChanging(global::System.String value);
        partial void NodePathChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> NodeParentId
        {
            get
            {
                return _NodeParentId;
            }
            set
            {
                NodeParentIdChanging(value);
                ReportPropertyChanging("NodeParentId");
                // Nullable<Guid> values, including null, pass through SetValidValue unchanged and
                // are stored as given.
                _NodeParentId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NodeParentId");
                NodeParentIdChanged();
            }
        }
        private Nullable<global::System.Guid> _NodeParentId;
        partial void NodeParentIdChanging(Nullable<global::System.Guid> value);
        partial void NodeParentIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NodeNavUrl
        {
            get
            {
                return _NodeNavUrl;
            }
            set
            {
                NodeNavUrlChanging(value);
                ReportPropertyChanging("NodeNavUrl");
                // Nullable string: null and empty strings are both stored as given, with no format
                // check on the value.
                _NodeNavUrl = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NodeNavUrl");
                NodeNavUrlChanged();
            }
        }
        private global::System.String _NodeNavUrl;
        partial void NodeNavUrlChanging(global::System.String value);
        partial void NodeNavUrlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NodeTarget
        {
            get
            {
                return _NodeTarget;
            }
            set
            {
                NodeTargetChanging(value);
                ReportPropertyChanging("NodeTarget");
                // Like NodeNavUrl, null is accepted here and the value is stored without checking
                // its content.
                _NodeTarget = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NodeTarget");
                NodeTargetChanged();
            }
        }
        private global::System.String _NodeTarget;
        partial void NodeTargetChanging(global::System.String value);
        partial void NodeTargetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> NodeLevel
        {
            get
            {
                return _NodeLevel;
            }
            set
            {
                NodeLevelChanging(value);
                ReportPropertyChanging("NodeLevel");
                // No range check is applied: a negative NodeLevel or null is stored as given.
                _NodeLevel = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NodeLevel");
                NodeLevelChanged();
            }
        }
        /// <summary>
        /// Backing field for NodeLevel; null until assigned, since the factory does not set it.
        /// </summary>
        private Nullable<global::System.Int32> _NodeLevel;
        partial void NodeLevelChanging(Nullable<global::System.Int32> value);
        partial void NodeLevelChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="SYVIVOModel", Name="Security_ObjectAndSystemFunction")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Security_ObjectAndSystemFunction : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Security_ObjectAndSystemFunction object.
        /// </summary>
        /// <param name="sortOrder">Initial value of the SortOrder property.</param>
        /// <param name="objectType">Initial value of the ObjectType property.</param>
        /// <param name="objectTypeName">Initial value of the ObjectTypeName property.</param>
        /// <param name="functionId">Initial value of the FunctionId property.</param>
        /// <param name="functionKey">Initial value of the FunctionKey property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="dESCRIPTION">Initial value of the DESCRIPTION property.</param>
        public static Security_ObjectAndSystemFunction CreateSecurity_ObjectAndSystemFunction(global::System.Int32 sortOrder, global::System.String objectType, global::System.String objectTypeName, global::System.Guid functionId, global::System.String functionKey, global::System.String name, global::System.String dESCRIPTION)
        {
            // The factory assigns all seven non-nullable properties in parameter order through
            // their setters. Any of the six string arguments being null throws ConstraintException
            // at its own assignment. For example, a null objectTypeName fails after SortOrder and
            // ObjectType are already set, and the object is discarded. HasFunction is not a
            // parameter and stays null.
            Security_ObjectAndSystemFunction security_ObjectAndSystemFunction = new Security_ObjectAndSystemFunction();
            security_ObjectAndSystemFunction.SortOrder = sortOrder;
            security_ObjectAndSystemFunction.ObjectType = objectType;
            security_ObjectAndSystemFunction.ObjectTypeName = objectTypeName;
            security_ObjectAndSystemFunction.FunctionId = functionId;
            security_ObjectAndSystemFunction.FunctionKey = functionKey;
            security_ObjectAndSystemFunction.Name = name;
            security_ObjectAndSystemFunction.DESCRIPTION = dESCRIPTION;
            return security_ObjectAndSystemFunction;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SortOrder
        {
            get
            {
                return _SortOrder;
            }
            set
            {
                SortOrderChanging(value);
                ReportPropertyChanging("SortOrder");
                // SetValidValue on an Int32 returns it unchanged, so any value, including zero or
                // negatives, is stored. There is no equality check, so reassigning the same number
                // still raises notifications and hooks.
                _SortOrder = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortOrder");
                SortOrderChanged();
            }
        }
        private global::System.Int32 _SortOrder;
        partial void SortOrderChanging(global::System.Int32 value);
        partial void SortOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ObjectType
        {
            get
            {
                return _ObjectType;
            }
            set
            {
                ObjectTypeChanging(value);
                ReportPropertyChanging("ObjectType");
                // Null is rejected here with ConstraintException, after ObjectTypeChanging and
                // ReportPropertyChanging have run; the field keeps its old value.
                _ObjectType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ObjectType");
                ObjectTypeChanged();
            }
        }
        private global::System.String _ObjectType;
        partial void ObjectTypeChanging(global::System.String value);
        partial void ObjectTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ObjectTypeName
        {
            get
            {
                return _ObjectTypeName;
            }
            set
            {
                ObjectTypeNameChanging(value);
                ReportPropertyChanging("ObjectTypeName");
                // Same non-null rule as ObjectType; an empty string passes.
                _ObjectTypeName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ObjectTypeName");
                ObjectTypeNameChanged();
            }
        }
        private global::System.String _ObjectTypeName;
        partial void ObjectTypeNameChanging(global::System.String value);
        partial void ObjectTypeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid FunctionId
        {
            get
            {
                return _FunctionId;
            }
            set
            {
                FunctionIdChanging(value);
                ReportPropertyChanging("FunctionId");
                // The Guid is stored as given; no check rejects any particular value.
                _FunctionId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FunctionId");
                FunctionIdChanged();
            }
        }
        private global::System.Guid _FunctionId;
        partial void FunctionIdChanging(global::System.Guid value);
        partial void FunctionIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FunctionKey
        {
            get
            {
                return _FunctionKey;
            }
            set
            {
                FunctionKeyChanging(value);
                ReportPropertyChanging("FunctionKey");
                // FunctionKey follows the non-nullable string rule: null throws before assignment,
                // and any non-null string, including empty, is stored.
                _FunctionKey = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FunctionKey");
                FunctionKeyChanged();
            }
        }
        private global::System.String _FunctionKey;
        partial void FunctionKeyChanging(global::System.String value);
        partial void FunctionKeyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                NameChanging(value);
                ReportPropertyChanging("Name");
                // Same null rejection as the other required strings; the factory passes its name
                // argument through this setter.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                NameChanged();
            }
        }
        private global::System.String _Name;
        partial void NameChanging(global::System.String value);
        partial void NameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                DESCRIPTIONChanging(value);
                ReportPropertyChanging("DESCRIPTION");
                // DESCRIPTION is non-nullable here, so a null description throws
                // ConstraintException rather than clearing the field.
                _DESCRIPTION = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DESCRIPTION");
                DESCRIPTIONChanged();
            }
        }
        private global::System.String _DESCRIPTION;
        partial void DESCRIPTIONChanging(global::System.String value);
        partial void DESCRIPTIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> HasFunction
        {
            get
            {
                return _HasFunction;
            }
            set
            {
                HasFunctionChanging(value);
                ReportPropertyChanging("HasFunction");
                // A nullable Boolean has three stored states, null, true and false, and
                // SetValidValue passes each through unchanged.
                _HasFunction = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasFunction");
                HasFunctionChanged();
            }
        }
        /// <summary>
        /// Backing field for HasFunction; null on every object from the factory until assigned.
        /// </summary>
        private Nullable<global::System.Boolean> _HasFunction;
        partial void HasFunctionChanging(Nullable<global::System.Boolean> value);
        partial void HasFunctionChanged();

        #endregion

    }
    
}
