/*
 * Pairs a FunctionKey with an ObjectType as an Entity Framework complex type. Both strings are
 * required: the factory sets them through the property setters. Each setter reports the change to
 * its owner before and after storing the value and rejects null.
 */
namespace DalreRen
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmComplexTypeAttribute(NamespaceName="SYVIVOModel", Name="Security_UserSystemFunction")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class Security_UserSystemFunction : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new Security_UserSystemFunction object.
        /// </summary>
        /// <param name="functionKey">Initial value of FunctionKey.</param>
        /// <param name="objectType">Initial value of ObjectType.</param>
        public static Security_UserSystemFunction CreateSecurity_UserSystemFunction(global::System.String functionKey, global::System.String objectType)
        {
            // Both arguments go through the setters, so a null functionKey or objectType throws a
            // ConstraintException and no object is returned.
            Security_UserSystemFunction security_UserSystemFunction = new Security_UserSystemFunction();
            security_UserSystemFunction.FunctionKey = functionKey;
            security_UserSystemFunction.ObjectType = objectType;
            return security_UserSystemFunction;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FunctionKey
        {
            get
            {
                return _FunctionKey;
            }
            set
            {
                ReportPropertyChanging("FunctionKey");
                // Passing false marks the value non-nullable, so SetValidValue throws on null
                // rather than storing it.
                _FunctionKey = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FunctionKey");
            }
        }
        private global::System.String _FunctionKey;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ObjectType
        {
            get
            {
                return _ObjectType;
            }
            set
            {
                ReportPropertyChanging("ObjectType");
                _ObjectType = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ObjectType");
            }
        }
        private global::System.String _ObjectType;

        #endregion

    }
}
