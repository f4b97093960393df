/*
 * Maps one address row to an Entity Framework EntityObject. The row is keyed by a Guid, holds
 * nullable text columns and has a collection of linked UserAdresses rows. Each scalar setter wraps
 * the field write in ReportPropertyChanging and ReportPropertyChanged, so an owning ObjectContext
 * records the change before SaveChanges. The navigation property keeps no field and reads and
 * writes through the RelationshipManager. The class is marked for binary and DataContract
 * serialization.
 */
namespace DalreRen
{
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference=true makes DataContract serialization keep object identity. An address reached
    /// twice in a graph, or reached again through a cycle from UserAdresses, is written once and
    /// referenced after that.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="Addresses")]
    public class Addresses : EntityObject
    {
        /// <summary>
        /// Builds a detached instance with only the two non-nullable properties set, so every
        /// string property starts as null. The instance is not tracked until it is passed to
        /// SYVIVOEntities.AddToAddresses or attached to a context another way.
        /// </summary>
        public static Addresses CreateAddresses(global::System.Guid addressId, global::System.Int32 simpleId)
        {
            Addresses addresses = new Addresses();
            addresses.AddressId = addressId;
            addresses.SimpleId = simpleId;
            return addresses;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid AddressId
        {
            get
            {
                return _AddressId;
            }
            set
            {
                // AddressId is the entity key, and the change tracker can refuse a key change on
                // an entity it already tracks. Assigning the value the property already holds
                // skips both notifications and so never reaches that check.
                if (_AddressId != value)
                {
                    ReportPropertyChanging("AddressId");
                    _AddressId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AddressId");
                }
            }
        }
        private global::System.Guid _AddressId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 SimpleId
        {
            get
            {
                return _SimpleId;
            }
            set
            {
                // Unlike AddressId there is no equality check here, so every assignment is
                // reported to the change tracker, even one that repeats the current value.
                ReportPropertyChanging("SimpleId");
                _SimpleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SimpleId");
            }
        }
        private global::System.Int32 _SimpleId;
    
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Address1
        {
            get
            {
                return _Address1;
            }
            set
            {
                ReportPropertyChanging("Address1");
                // The second argument true lets null through, which matches IsNullable=true on the
                // attribute. Address2, ZipCode, City, Country, WebSite and Email follow the same
                // pattern.
                _Address1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address1");
            }
        }
        private global::System.String _Address1;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Address2
        {
            get
            {
                return _Address2;
            }
            set
            {
                ReportPropertyChanging("Address2");
                _Address2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address2");
            }
        }
        private global::System.String _Address2;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ZipCode
        {
            get
            {
                return _ZipCode;
            }
            set
            {
                ReportPropertyChanging("ZipCode");
                _ZipCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ZipCode");
            }
        }
        private global::System.String _ZipCode;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String City
        {
            get
            {
                return _City;
            }
            set
            {
                ReportPropertyChanging("City");
                _City = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("City");
            }
        }
        private global::System.String _City;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Country
        {
            get
            {
                return _Country;
            }
            set
            {
                ReportPropertyChanging("Country");
                _Country = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Country");
            }
        }
        private global::System.String _Country;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String WebSite
        {
            get
            {
                return _WebSite;
            }
            set
            {
                ReportPropertyChanging("WebSite");
                _WebSite = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WebSite");
            }
        }
        private global::System.String _WebSite;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        private global::System.String _Email;
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP output, while
        /// DataMember still includes it in DataContract serialization.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserAdresses_Addresses", "UserAdresses")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public EntityCollection<UserAdresses> UserAdresses
        {
            get
            {
                // Returns the collection that the RelationshipManager holds for the UserAdresses
                // end of the FK_UserAdresses_Addresses relationship. The SYVIVOEntities
                // constructors turn lazy loading on, so enumerating this collection on a tracked
                // address can send a query.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserAdresses>("SYVIVOModel.FK_UserAdresses_Addresses", "UserAdresses");
            }
            set
            {
                // A null assignment is ignored and leaves the existing collection in place. A
                // non-null collection is handed to InitializeRelatedCollection, which connects a
                // collection that was built elsewhere, such as by deserialization, to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserAdresses>("SYVIVOModel.FK_UserAdresses_Addresses", "UserAdresses", value);
                }
            }
        }
    }
}
