/*
 * Holds one object-role row as an Entity Framework complex type: an object's Id and IdType, the
 * role's RoleId and RoleName, a Name and LastName, and an optional TypeAndId. The factory fills
 * every required member through the property setters. Each setter runs its value through
 * StructuralObject.SetValidValue, which enforces the nullability declared in the attribute above
 * it. The store is bracketed by ReportPropertyChanging and ReportPropertyChanged so change
 * tracking sees the edit. The type has no key of its own; every member is marked
 * EntityKeyProperty=false.
 */
namespace DalreRen
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmComplexTypeAttribute(NamespaceName="SYVIVOModel", Name="Security_ObjectRole")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class Security_ObjectRole : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new Security_ObjectRole object.
        /// </summary>
        /// <param name="id">Initial value of Id.</param>
        /// <param name="idType">Initial value of IdType.</param>
        /// <param name="roleName">Initial value of RoleName.</param>
        /// <param name="name">Initial value of Name.</param>
        /// <param name="lastName">Initial value of LastName.</param>
        /// <param name="roleId">Initial value of RoleId.</param>
        public static Security_ObjectRole CreateSecurity_ObjectRole(global::System.Guid id, global::System.String idType, global::System.String roleName, global::System.String name, global::System.String lastName, global::System.Guid roleId)
        {
            // The factory sets values through the properties, not the backing fields, so the null
            // checks below apply. A null for any of the four strings makes the factory throw
            // before an object is returned. TypeAndId is not a parameter and stays null.
            Security_ObjectRole security_ObjectRole = new Security_ObjectRole();
            security_ObjectRole.Id = id;
            security_ObjectRole.IdType = idType;
            security_ObjectRole.RoleName = roleName;
            security_ObjectRole.Name = name;
            security_ObjectRole.LastName = lastName;
            security_ObjectRole.RoleId = roleId;
            return security_ObjectRole;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// Id and RoleId are Guid value types and cannot be null, so the Guid overload of
        /// SetValidValue in their setters has no null case to reject.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The changing report is made while the old value is still stored, and the changed
                // report comes after the new one. A ComplexObject passes these reports on to the
                // object that holds it, so editing a nested member marks its owner as modified.
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }
        private global::System.Guid _Id;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IdType
        {
            get
            {
                return _IdType;
            }
            set
            {
                ReportPropertyChanging("IdType");
                // Passing false declares the string non-nullable: assigning null raises a
                // ConstraintException instead of storing it.
                _IdType = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IdType");
            }
        }
        private global::System.String _IdType;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String RoleName
        {
            get
            {
                return _RoleName;
            }
            set
            {
                ReportPropertyChanging("RoleName");
                _RoleName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("RoleName");
            }
        }
        private global::System.String _RoleName;
    
        /// <summary>
        /// TypeAndId is the only member declared IsNullable=true and the only one the factory does
        /// not take, so it stays null until it is set explicitly.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TypeAndId
        {
            get
            {
                return _TypeAndId;
            }
            set
            {
                ReportPropertyChanging("TypeAndId");
                // Passing true lets null through, matching the IsNullable=true attribute above.
                _TypeAndId = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TypeAndId");
            }
        }
        private global::System.String _TypeAndId;
    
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
        private global::System.String _Name;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LastName");
            }
        }
        private global::System.String _LastName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid RoleId
        {
            get
            {
                return _RoleId;
            }
            set
            {
                ReportPropertyChanging("RoleId");
                _RoleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoleId");
            }
        }
        private global::System.Guid _RoleId;

        #endregion

    }
}
