/*
 * Maps one StorageCluster row onto an Entity Framework EntityObject whose key is the pair
 * StorageID and IPAddress, and links it to its parent Storage through the
 * FK_StorageCluster_Storage relationship. Every scalar setter reports its change to the context's
 * change tracker. The Storage and StorageReference properties read and write the same relationship
 * end: the first gives the related entity, the second gives the reference object that holds it.
 */
#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// IsReference=true makes the data-contract serializer keep object identity, so a cluster and
    /// its Storage can point at each other without being written twice.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="StorageCluster")]
    [global::System.Serializable()]
    public class StorageCluster : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Sets only the two key parts; the Storage link stays empty until it is assigned. A null
        /// iPAddress is not rejected here: the field already holds null, so the setter's equality
        /// check skips the non-null validation.
        /// </summary>
        public static StorageCluster CreateStorageCluster(int storageID, global::System.String iPAddress)
        {
            StorageCluster storageCluster = new StorageCluster();
            storageCluster.StorageID = storageID;
            storageCluster.IPAddress = iPAddress;
            return storageCluster;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int StorageID
        {
            get
            {
                return _StorageID;
            }
            set
            {
                // Assigning the value already held raises no change events, which matters because
                // the change tracker does not accept key changes on an entity it is tracking.
                if (_StorageID != value)
                {
                    ReportPropertyChanging("StorageID");
                    _StorageID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StorageID");
                }
            }
        }
        private int _StorageID;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String IPAddress
        {
            get
            {
                return _IPAddress;
            }
            set
            {
                if (_IPAddress != value)
                {
                    ReportPropertyChanging("IPAddress");
                    // Passing false makes SetValidValue throw on null, as IPAddress is part of the
                    // key and cannot be empty of a value.
                    _IPAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("IPAddress");
                }
            }
        }
        private global::System.String _IPAddress;
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the parent out of XML and SOAP serialization, while
        /// DataMember still lets the data-contract serializer carry it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_StorageCluster_Storage", "Storage")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Storage Storage
        {
            get
            {
                // Value is null while the related Storage is neither loaded nor attached to this
                // entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_StorageCluster_Storage", "Storage").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_StorageCluster_Storage", "Storage").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Storage> StorageReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_StorageCluster_Storage", "Storage");
            }
            set
            {
                // A null reference is ignored, so the existing relationship end stays in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_StorageCluster_Storage", "Storage", value);
                }
            }
        }
    }
}

#pragma warning restore 1591
