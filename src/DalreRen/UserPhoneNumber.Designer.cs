namespace DalreRen
{
    /// <summary>
    /// There are no comments for DalreRen.UserPhoneNumber in the schema.
    /// </summary>
    /// <KeyProperties>
    /// UserId
    /// PhoneNumberTypeKey
    /// </KeyProperties>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="UserPhoneNumber")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class UserPhoneNumber : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UserPhoneNumber object.
        /// </summary>
        /// <param name="userId">Initial value of the UserId property.</param>
        /// <param name="phoneNumberTypeKey">Initial value of the PhoneNumberTypeKey property.</param>
        /// <param name="number">Initial value of the Number property.</param>
        /// <param name="sortOrder">Initial value of the SortOrder property.</param>
        public static UserPhoneNumber CreateUserPhoneNumber(global::System.Guid userId, global::System.String phoneNumberTypeKey, global::System.String number, global::System.Int16 sortOrder)
        {
            UserPhoneNumber userPhoneNumber = new UserPhoneNumber();
            userPhoneNumber.UserId = userId;
            userPhoneNumber.PhoneNumberTypeKey = phoneNumberTypeKey;
            userPhoneNumber.Number = number;
            userPhoneNumber.SortOrder = sortOrder;
            return userPhoneNumber;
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
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PhoneNumberTypeKey
        {
            get
            {
                return _PhoneNumberTypeKey;
            }
            set
            {
                if (_PhoneNumberTypeKey != value)
                {
                    PhoneNumberTypeKeyChanging(value);
                    ReportPropertyChanging("PhoneNumberTypeKey");
                    _PhoneNumberTypeKey = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("PhoneNumberTypeKey");
                    PhoneNumberTypeKeyChanged();
                }
            }
        }
        private global::System.String _PhoneNumberTypeKey;
        partial void PhoneNumberTypeKeyChanging(global::System.String value);
        partial void PhoneNumberTypeKeyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Number
        {
            get
            {
                return _Number;
            }
            set
            {
                NumberChanging(value);
                ReportPropertyChanging("Number");
                _Number = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Number");
                NumberChanged();
            }
        }
        private global::System.String _Number;
        partial void NumberChanging(global::System.String value);
        partial void NumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 SortOrder
        {
            get
            {
                return _SortOrder;
            }
            set
            {
                SortOrderChanging(value);
                ReportPropertyChanging("SortOrder");
                _SortOrder = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortOrder");
                SortOrderChanged();
            }
        }
        private global::System.Int16 _SortOrder;
        partial void SortOrderChanging(global::System.Int16 value);
        partial void SortOrderChanged();

        #endregion
    
    
        #region Navigation Properties
    
        /// <summary>
        /// The FK_UserPhoneNumbers_PhoneNumberTypes association between this UserPhoneNumber and a related UserPhoneNumber instance (the current instance).
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserPhoneNumbers_PhoneNumberTypes", "PhoneNumberType")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PhoneNumberType PhoneNumberType
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PhoneNumberType>("SYVIVOModel.FK_UserPhoneNumbers_PhoneNumberTypes", "PhoneNumberType").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PhoneNumberType>("SYVIVOModel.FK_UserPhoneNumbers_PhoneNumberTypes", "PhoneNumberType").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for PhoneNumberType in the schema.
        /// </summary>

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<PhoneNumberType> PhoneNumberTypeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PhoneNumberType>("SYVIVOModel.FK_UserPhoneNumbers_PhoneNumberTypes", "PhoneNumberType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PhoneNumberType>("SYVIVOModel.FK_UserPhoneNumbers_PhoneNumberTypes", "PhoneNumberType", value);
                }
            }
        }

        /// <summary>
        /// The FK_UserPhoneNumbers_UserProfile association between this UserPhoneNumber and a related UserPhoneNumber instance (the current instance).
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserPhoneNumbers_UserProfile", "UserProfile")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UserProfile UserProfile
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserProfile>("SYVIVOModel.FK_UserPhoneNumbers_UserProfile", "UserProfile").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserProfile>("SYVIVOModel.FK_UserPhoneNumbers_UserProfile", "UserProfile").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for UserProfile in the schema.
        /// </summary>

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<UserProfile> UserProfileReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserProfile>("SYVIVOModel.FK_UserPhoneNumbers_UserProfile", "UserProfile");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserProfile>("SYVIVOModel.FK_UserPhoneNumbers_UserProfile", "UserProfile", value);
                }
            }
        }

        #endregion

    }
}
