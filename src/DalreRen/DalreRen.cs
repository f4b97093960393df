#pragma warning disable 1591

namespace DalreRen {
    
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="PageType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class PageType : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new PageType object.
        /// </summary>
        /// <param name="pageTypeId">Initial value of the PageTypeId property.</param>
        /// <param name="simpleId">Initial value of the SimpleId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static PageType CreatePageType(global::System.Guid pageTypeId, int simpleId, string name) {
            // Takes only the members declared non-nullable, and Description and the collections
            // keep their defaults. The new object is not yet tracked, so its key can still be set
            // here. If Guid.Empty is passed as pageTypeId, the key guard sees no difference from
            // the field's default, so neither key hook runs and the key stays Guid.Empty.
            PageType pageType = new PageType();
            pageType.PageTypeId = pageTypeId;
            pageType.SimpleId = simpleId;
            pageType.Name = name;
            return pageType;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid PageTypeId {
            get {
                return _PageTypeId;
            }
            set {
                // Entity Framework refuses a change to a key property of an entity it is tracking.
                // This guard lets a caller assign the current key again without any change being
                // reported. Only a different Guid goes through the change sequence below.
                if (_PageTypeId != value) {
                    // Runs while _PageTypeId still holds the old key, so an implementation in
                    // another part of this partial class can compare the old and new values. If no
                    // part implements the hook, the language drops the call entirely.
                    OnPageTypeIdChanging(value);
                    // Reporting before the write lets the change tracker and PropertyChanging
                    // listeners record the original value. Moving this call after the assignment
                    // would hand them the new value instead.
                    ReportPropertyChanging("PageTypeId");
                    // A Guid is a value type with no null rule, so SetValidValue returns it
                    // unchanged.
                    _PageTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Must name the same property as the preceding ReportPropertyChanging call. On
                    // a tracked entity, a mismatched pair makes Entity Framework throw instead of
                    // recording the change.
                    ReportPropertyChanged("PageTypeId");
                    OnPageTypeIdChanged();
                }
            }
        }
        /// <summary>
        /// Holds the key between setter calls and starts as Guid.Empty, which is why the guard
        /// above treats an empty key argument as no change.
        /// </summary>
        private global::System.Guid _PageTypeId = default(global::System.Guid);
        partial void OnPageTypeIdChanging(global::System.Guid value);
        partial void OnPageTypeIdChanged();
        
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
                // SimpleId is not a key, so there is no equality guard. Assigning the same int
                // again still runs both hooks and both reports, and listeners receive a change
                // notification even when nothing differs.
                OnSimpleIdChanging(value);
                ReportPropertyChanging("SimpleId");
                _SimpleId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SimpleId");
                OnSimpleIdChanged();
            }
        }
        /// <summary>
        /// Starts at 0, and 0 is an ordinary value for this non-nullable int, so it cannot mark
        /// "not set".
        /// </summary>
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
                // Passing false makes SetValidValue throw a ConstraintException on null, in line
                // with IsNullable=false, while an empty string passes. When it throws,
                // ReportPropertyChanging has already run, the field keeps its old value, and
                // neither ReportPropertyChanged nor OnNameChanged is called.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        /// <summary>
        /// Starts as null even though Name is non-nullable. A PageType made with new rather than
        /// CreatePageType therefore holds a null Name until a value is assigned.
        /// </summary>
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
                // Passing true lets null through, so clearing the description with null is stored
                // as null rather than rejected.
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
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_Pages_PageTypes", "Page")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Page> Pages {
            // XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization.
            // DataMember together with the class's DataContract(IsReference=true) includes it in
            // data-contract serialization, writing each entity once and referring to it
            // afterwards, so the two-way links can round-trip without looping.
            get {
                // There is no backing field. Each read asks the RelationshipManager for the
                // collection on the FK_Pages_PageTypes relationship with Page as the target role,
                // so every reader of that relationship sees the same links.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Page>("SYVIVOModel.FK_Pages_PageTypes", "Page");
            }
            set {
                // A null assignment is ignored and the existing related collection is kept. A
                // non-null collection is attached through InitializeRelatedCollection, which is
                // the path a data-contract deserializer takes when it restores this member.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Page>("SYVIVOModel.FK_Pages_PageTypes", "Page", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "PageTypePropertyTypes", "PagePropertyType")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<PagePropertyType> PagePropertyTypes {
            get {
                // The relationship name PageTypePropertyTypes has no FK_ prefix, unlike the one
                // above. Both strings must match the model's relationship and role names exactly,
                // or the RelationshipManager lookup fails at run time.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<PagePropertyType>("SYVIVOModel.PageTypePropertyTypes", "PagePropertyType");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<PagePropertyType>("SYVIVOModel.PageTypePropertyTypes", "PagePropertyType", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="PhoneNumberType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class PhoneNumberType : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new PhoneNumberType object.
        /// </summary>
        /// <param name="phoneNumberTypeKey">Initial value of the PhoneNumberTypeKey property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static PhoneNumberType CreatePhoneNumberType(string phoneNumberTypeKey, string name) {
            // Here the key is a caller-supplied string rather than a Guid. The factory does
            // nothing to keep phoneNumberTypeKey unique; two objects built with the same key carry
            // the same entity key.
            PhoneNumberType phoneNumberType = new PhoneNumberType();
            phoneNumberType.PhoneNumberTypeKey = phoneNumberTypeKey;
            phoneNumberType.Name = name;
            return phoneNumberType;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNumberTypeKey {
            get {
                return _PhoneNumberTypeKey;
            }
            set {
                // String != compares contents ordinally and case-sensitively. For example,
                // replacing "home" with "Home" counts as a key change and is reported, while the
                // same text in a different string instance is skipped.
                if (_PhoneNumberTypeKey != value) {
                    OnPhoneNumberTypeKeyChanging(value);
                    ReportPropertyChanging("PhoneNumberTypeKey");
                    // The key is validated as non-nullable. Assigning null over an existing key
                    // throws a ConstraintException after ReportPropertyChanging has already run,
                    // and the old key stays in the field.
                    _PhoneNumberTypeKey = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("PhoneNumberTypeKey");
                    OnPhoneNumberTypeKeyChanged();
                }
            }
        }
        private string _PhoneNumberTypeKey = default(string);
        partial void OnPhoneNumberTypeKeyChanging(string value);
        partial void OnPhoneNumberTypeKeyChanged();
        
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
                // As with PageType.Name, null throws here while any other string, empty included,
                // is stored.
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
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserPhoneNumbers_PhoneNumberTypes", "UserPhoneNumber")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<UserPhoneNumber> UserPhoneNumbers {
            get {
                // Returns the PhoneNumberType end of FK_UserPhoneNumbers_PhoneNumberTypes. Unless
                // the context loads it on access, an empty collection can mean either no numbers
                // or not yet loaded, and the collection's IsLoaded flag tells the two apart.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<UserPhoneNumber>("SYVIVOModel.FK_UserPhoneNumbers_PhoneNumberTypes", "UserPhoneNumber");
            }
            set {
                // Same null rule as the other collection setters: null leaves the current
                // collection in place.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<UserPhoneNumber>("SYVIVOModel.FK_UserPhoneNumbers_PhoneNumberTypes", "UserPhoneNumber", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="Project")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Project : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new Project object.
        /// </summary>
        /// <param name="projectId">Initial value of the ProjectId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="customerId">Initial value of the CustomerId property.</param>
        public static Project CreateProject(global::System.Guid projectId, string name, global::System.Guid customerId) {
            // customerId is stored only as a scalar, and the Customer navigation property is not
            // set. A new Project therefore has a CustomerId but a null Customer until a customer
            // is assigned or loaded.
            Project project = new Project();
            project.ProjectId = projectId;
            project.Name = name;
            project.CustomerId = customerId;
            return project;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ProjectId {
            get {
                return _ProjectId;
            }
            set {
                // Same key guard as PageTypeId. Reassigning the current ProjectId does nothing,
                // and a different Guid on a tracked project is refused by Entity Framework as a
                // key change.
                if (_ProjectId != value) {
                    OnProjectIdChanging(value);
                    ReportPropertyChanging("ProjectId");
                    _ProjectId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProjectId");
                    OnProjectIdChanged();
                }
            }
        }
        private global::System.Guid _ProjectId = default(global::System.Guid);
        partial void OnProjectIdChanging(global::System.Guid value);
        partial void OnProjectIdChanged();
        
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
                // Null throws a ConstraintException here, as for the other Name properties.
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
                // Nullable, so null is accepted and stored.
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
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid CustomerId {
            get {
                return _CustomerId;
            }
            set {
                // There is no equality guard, and this setter reads and writes only _CustomerId;
                // nothing in it touches the Customer reference further down.
                OnCustomerIdChanging(value);
                ReportPropertyChanging("CustomerId");
                _CustomerId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CustomerId");
                OnCustomerIdChanged();
            }
        }
        /// <summary>
        /// Starts as Guid.Empty, so a Project built with new instead of CreateProject carries an
        /// empty customer id until one is set.
        /// </summary>
        private global::System.Guid _CustomerId = default(global::System.Guid);
        partial void OnCustomerIdChanging(global::System.Guid value);
        partial void OnCustomerIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ProjectMembers_Projects", "ProjectMember")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ProjectMember> ProjectMembers {
            get {
                // This is the Project end of FK_ProjectMembers_Projects, the same relationship
                // that ProjectMember.Project reads from the member side. Adding a member here and
                // setting that member's Project therefore work on one set of links.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ProjectMember>("SYVIVOModel.FK_ProjectMembers_Projects", "ProjectMember");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ProjectMember>("SYVIVOModel.FK_ProjectMembers_Projects", "ProjectMember", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ProjectTasks_Projects", "ProjectTask")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ProjectTask> ProjectTasks {
            get {
                // This is the Project end of FK_ProjectTasks_Projects; ProjectTask.Project reads
                // the same relationship from the task side.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ProjectTask>("SYVIVOModel.FK_ProjectTasks_Projects", "ProjectTask");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ProjectTask>("SYVIVOModel.FK_ProjectTasks_Projects", "ProjectTask", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_Projects_Customers", "Customer")]
        public Customer Customer {
            get {
                // Returns the Value of the EntityReference, which is null when no customer is
                // linked or the reference has not been loaded. Calling CustomerReference.Load()
                // first fetches the customer when it is needed.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("SYVIVOModel.FK_Projects_Customers", "Customer").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("SYVIVOModel.FK_Projects_Customers", "Customer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Customer> CustomerReference {
            get {
                // Exposes the EntityReference itself so that callers can Load it, check IsLoaded
                // or read its EntityKey. Browsable(false) keeps it out of designer property lists.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("SYVIVOModel.FK_Projects_Customers", "Customer");
            }
            set {
                // A null is ignored. Otherwise InitializeRelatedReference attaches the supplied
                // reference, which is how a deserializer restores this DataMember.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Customer>("SYVIVOModel.FK_Projects_Customers", "Customer", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="ProjectMember")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ProjectMember : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new ProjectMember object.
        /// </summary>
        /// <param name="projectId">Initial value of the ProjectId property.</param>
        /// <param name="userId">Initial value of the UserId property.</param>
        public static ProjectMember CreateProjectMember(global::System.Guid projectId, global::System.Guid userId) {
            // Both ProjectId and UserId are marked as key properties, so a member is identified by
            // the pair and the factory requires both. Two ProjectMember objects with the same
            // project and user ids carry the same entity key.
            ProjectMember projectMember = new ProjectMember();
            projectMember.ProjectId = projectId;
            projectMember.UserId = userId;
            return projectMember;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ProjectId {
            get {
                return _ProjectId;
            }
            set {
                // First half of the composite key, guarded like the other keys so that reassigning
                // the same Guid is a no-op.
                if (_ProjectId != value) {
                    OnProjectIdChanging(value);
                    ReportPropertyChanging("ProjectId");
                    _ProjectId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProjectId");
                    OnProjectIdChanged();
                }
            }
        }
        private global::System.Guid _ProjectId = default(global::System.Guid);
        partial void OnProjectIdChanging(global::System.Guid value);
        partial void OnProjectIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid UserId {
            get {
                return _UserId;
            }
            set {
                // Second half of the composite key. Changing UserId on a tracked member alters its
                // identity, so Entity Framework refuses it, while reassigning the current value
                // never reaches change reporting.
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
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ProjectMembers_UserProfile", "UserProfile")]
        public UserProfile UserProfile {
            get {
                // Reads the UserProfile end of FK_ProjectMembers_UserProfile. It is null until a
                // profile is assigned or loaded through UserProfileReference.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<UserProfile>("SYVIVOModel.FK_ProjectMembers_UserProfile", "UserProfile").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<UserProfile>("SYVIVOModel.FK_ProjectMembers_UserProfile", "UserProfile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<UserProfile> UserProfileReference {
            get {
                // Returns the reference object rather than its Value, for loading the profile or
                // reading its key without fetching it.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<UserProfile>("SYVIVOModel.FK_ProjectMembers_UserProfile", "UserProfile");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<UserProfile>("SYVIVOModel.FK_ProjectMembers_UserProfile", "UserProfile", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ProjectMembers_Projects", "Project")]
        public Project Project {
            get {
                // Member-side view of FK_ProjectMembers_Projects, the same relationship that
                // Project.ProjectMembers exposes as a collection.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Project>("SYVIVOModel.FK_ProjectMembers_Projects", "Project").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Project>("SYVIVOModel.FK_ProjectMembers_Projects", "Project").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Project> ProjectReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Project>("SYVIVOModel.FK_ProjectMembers_Projects", "Project");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Project>("SYVIVOModel.FK_ProjectMembers_Projects", "Project", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "ProjectTaskMembers", "ProjectTask")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ProjectTask> ProjectTasks {
            get {
                // ProjectTaskMembers is used by both this collection and
                // ProjectTask.ProjectMembers, and each end is a collection. It therefore links
                // many members to many tasks, with no link entity anywhere in this code.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ProjectTask>("SYVIVOModel.ProjectTaskMembers", "ProjectTask");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ProjectTask>("SYVIVOModel.ProjectTaskMembers", "ProjectTask", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="ProjectTask")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ProjectTask : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new ProjectTask object.
        /// </summary>
        /// <param name="projecTasktId">Initial value of the ProjecTasktId property.</param>
        /// <param name="projectId">Initial value of the ProjectId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="time">Initial value of the Time property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        public static ProjectTask CreateProjectTask(global::System.Guid projecTasktId, global::System.Guid projectId, string name, int time, string status) {
            // Requires the key, the owning project id, name, time and status, while Description,
            // Tag and DeadLine are nullable and stay null. For example, CreateProjectTask(id,
            // projectId, "Design", 8, "Open") yields Time 8, Status "Open" and a null DeadLine.
            ProjectTask projectTask = new ProjectTask();
            projectTask.ProjecTasktId = projecTasktId;
            projectTask.ProjectId = projectId;
            projectTask.Name = name;
            projectTask.Time = time;
            projectTask.Status = status;
            return projectTask;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ProjecTasktId {
            get {
                return _ProjecTasktId;
            }
            set {
                // The key is spelled ProjecTasktId in the property, the field, the hooks and the
                // strings passed to ReportPropertyChanging and ReportPropertyChanged. Those
                // strings must match the property name, so renaming the property means changing
                // all of them together.
                if (_ProjecTasktId != value) {
                    OnProjecTasktIdChanging(value);
                    ReportPropertyChanging("ProjecTasktId");
                    _ProjecTasktId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProjecTasktId");
                    OnProjecTasktIdChanged();
                }
            }
        }
        private global::System.Guid _ProjecTasktId = default(global::System.Guid);
        partial void OnProjecTasktIdChanging(global::System.Guid value);
        partial void OnProjecTasktIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ProjectId {
            get {
                return _ProjectId;
            }
            set {
                // ProjectId is not a key here, so there is no guard, and this setter never updates
                // the Project reference below.
                OnProjectIdChanging(value);
                ReportPropertyChanging("ProjectId");
                _ProjectId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProjectId");
                OnProjectIdChanged();
            }
        }
        private global::System.Guid _ProjectId = default(global::System.Guid);
        partial void OnProjectIdChanging(global::System.Guid value);
        partial void OnProjectIdChanged();
        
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
                // Null throws a ConstraintException, so a task always carries some name once one
                // has been set.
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
        public string Tag {
            get {
                return _Tag;
            }
            set {
                OnTagChanging(value);
                ReportPropertyChanging("Tag");
                // Nullable, so null clears the tag; any string, including an empty one, is stored
                // as given.
                _Tag = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Tag");
                OnTagChanged();
            }
        }
        private string _Tag = default(string);
        partial void OnTagChanging(string value);
        partial void OnTagChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Time {
            get {
                return _Time;
            }
            set {
                // A plain non-nullable int with no range check. SetValidValue passes any int,
                // including 0 or a negative number, straight into the field.
                OnTimeChanging(value);
                ReportPropertyChanging("Time");
                _Time = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Time");
                OnTimeChanged();
            }
        }
        private int _Time = default(int);
        partial void OnTimeChanging(int value);
        partial void OnTimeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Status {
            get {
                return _Status;
            }
            set {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                // Status is free text rather than an enum. Only null is rejected, so any string,
                // empty included, is stored.
                _Status = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private string _Status = default(string);
        partial void OnStatusChanging(string value);
        partial void OnStatusChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DeadLine {
            get {
                return _DeadLine;
            }
            set {
                // The value is a nullable DateTime, where null means no deadline. Assigning null
                // goes through the same hooks and reports as assigning a date does.
                OnDeadLineChanging(value);
                ReportPropertyChanging("DeadLine");
                _DeadLine = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeadLine");
                OnDeadLineChanged();
            }
        }
        /// <summary>
        /// Starts as null, so a task created either way has no deadline until one is assigned.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _DeadLine = default(global::System.Nullable<global::System.DateTime>);
        partial void OnDeadLineChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnDeadLineChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ProjectTasks_Projects", "Project")]
        public Project Project {
            get {
                // Task-side view of FK_ProjectTasks_Projects, and null until the owning project is
                // linked or loaded through ProjectReference.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Project>("SYVIVOModel.FK_ProjectTasks_Projects", "Project").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Project>("SYVIVOModel.FK_ProjectTasks_Projects", "Project").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Project> ProjectReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Project>("SYVIVOModel.FK_ProjectTasks_Projects", "Project");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Project>("SYVIVOModel.FK_ProjectTasks_Projects", "Project", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "ProjectTaskMembers", "ProjectMember")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ProjectMember> ProjectMembers {
            get {
                // Task-side view of the many-to-many ProjectTaskMembers relationship, listing the
                // members linked to this task.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ProjectMember>("SYVIVOModel.ProjectTaskMembers", "ProjectMember");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ProjectMember>("SYVIVOModel.ProjectTaskMembers", "ProjectMember", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="Role")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Role : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new Role object.
        /// </summary>
        /// <param name="roleId">Initial value of the RoleId property.</param>
        /// <param name="roleSimpleId">Initial value of the RoleSimpleId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Role CreateRole(global::System.Guid roleId, int roleSimpleId, string name) {
            // RoleSimpleId is set alongside the Guid key but is not a key property, so nothing in
            // this class keeps it unique across roles.
            Role role = new Role();
            role.RoleId = roleId;
            role.RoleSimpleId = roleSimpleId;
            role.Name = name;
            return role;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid RoleId {
            get {
                return _RoleId;
            }
            set {
                // Same key guard as the other Guid keys: only a different RoleId reaches the
                // Changing hook and change reporting.
                if (_RoleId != value) {
                    OnRoleIdChanging(value);
                    ReportPropertyChanging("RoleId");
                    _RoleId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RoleId");
                    OnRoleIdChanged();
                }
            }
        }
        private global::System.Guid _RoleId = default(global::System.Guid);
        partial void OnRoleIdChanging(global::System.Guid value);
        partial void OnRoleIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int RoleSimpleId {
            get {
                return _RoleSimpleId;
            }
            set {
                // No guard on this non-key int, so reassigning the same number still raises both
                // notifications.
                OnRoleSimpleIdChanging(value);
                ReportPropertyChanging("RoleSimpleId");
                _RoleSimpleId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoleSimpleId");
                OnRoleSimpleIdChanged();
            }
        }
        private int _RoleSimpleId = default(int);
        partial void OnRoleSimpleIdChanging(int value);
        partial void OnRoleSimpleIdChanged();
        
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
                // Null throws a ConstraintException, and an empty name is accepted.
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
        public string Comment {
            get {
                return _Comment;
            }
            set {
                OnCommentChanging(value);
                ReportPropertyChanging("Comment");
                // Nullable, so null clears the comment without failing validation.
                _Comment = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comment");
                OnCommentChanged();
            }
        }
        private string _Comment = default(string);
        partial void OnCommentChanging(string value);
        partial void OnCommentChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectUserRoles_Roles", "ObjectUserRoles")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ObjectUserRoles> ObjectUserRoles {
            get {
                // Role end of FK_ObjectUserRoles_Roles. The target role name ObjectUserRoles is
                // plural here while ObjectGroupRole below is singular, and each string must match
                // the model exactly as written.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ObjectUserRoles>("SYVIVOModel.FK_ObjectUserRoles_Roles", "ObjectUserRoles");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ObjectUserRoles>("SYVIVOModel.FK_ObjectUserRoles_Roles", "ObjectUserRoles", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_RoleFunctions_Roles", "RoleFunctions")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<RoleFunctions> RoleFunctions {
            get {
                // Role end of FK_RoleFunctions_Roles, returning the RoleFunctions entities linked
                // to this role through that relationship.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<RoleFunctions>("SYVIVOModel.FK_RoleFunctions_Roles", "RoleFunctions");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<RoleFunctions>("SYVIVOModel.FK_RoleFunctions_Roles", "RoleFunctions", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_ObjectGroupRoles_Roles", "ObjectGroupRole")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ObjectGroupRole> ObjectGroupRoles {
            get {
                // Role end of FK_ObjectGroupRoles_Roles, resolved by the RoleManager-independent
                // lookup on relationship and role name like the collections above.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ObjectGroupRole>("SYVIVOModel.FK_ObjectGroupRoles_Roles", "ObjectGroupRole");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ObjectGroupRole>("SYVIVOModel.FK_ObjectGroupRoles_Roles", "ObjectGroupRole", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "ObjectRolesFunctions", "ObjectFunctionTypes")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ObjectFunctionTypes> ObjectFunctionTypes {
            get {
                // ObjectRolesFunctions has no FK_ prefix, and this collection of
                // ObjectFunctionTypes is reached through it by the same RelationshipManager lookup
                // as the other collections.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ObjectFunctionTypes>("SYVIVOModel.ObjectRolesFunctions", "ObjectFunctionTypes");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ObjectFunctionTypes>("SYVIVOModel.ObjectRolesFunctions", "ObjectFunctionTypes", value);
                }
            }
        }
    }
    #endregion
    
}
#pragma warning restore 1591
