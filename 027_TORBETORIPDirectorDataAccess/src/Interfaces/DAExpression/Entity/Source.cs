/*
 * Defines a source entity keyed by an integer ID. It carries an optional name and description,
 * nullable list and fill-key references with byte-sized type and position codes, and three
 * navigation collections: audio assignments, video assignments and source items. CreateSource sets
 * only the ID, so every other scalar starts null. Scalar setters report changing, validate and
 * report changed, with the equality guard on ID alone. The collections have no backing fields and
 * are read and initialized through the entity's RelationshipManager under their named
 * relationships; XML and SOAP serialization skip them, but data contract serialization includes
 * them.
 */
using System;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
 
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Source")]
    public class Source : EntityObject
    {
        /// <summary>
        /// The only required member is the key, so a source created here has no name, description,
        /// list or fill-key settings until they are assigned.
        /// </summary>
        public static Source CreateSource(global::System.Int32 id)
        {
            Source source = new Source();
            source.ID = id;
            return source;
        }
        private Int32 _ID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Skipping equal values keeps a rewrite of the same key from raising
                // notifications. The non-key setters below have no such check.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private String _Name;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Null is allowed here and in Description, matching IsNullable=true on both
                // attributes.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private String _Description;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// MSListID and the three MS byte fields below are independent nullables. Nothing in this
        /// class requires them to be set together, so a list ID with a null position is accepted.
        /// </summary>
        private Nullable<global::System.Int32> _MSListID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> MSListID
        {
            get
            {
                return _MSListID;
            }
            set
            {
                ReportPropertyChanging("MSListID");
                _MSListID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSListID");
            }
        }
        /// <summary>
        /// A byte field, so a set position holds 0 to 255, and null means nothing is stored.
        /// </summary>
        private Nullable<global::System.Byte> _MSListPos;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Byte> MSListPos
        {
            get
            {
                return _MSListPos;
            }
            set
            {
                ReportPropertyChanging("MSListPos");
                _MSListPos = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSListPos");
            }
        }
        private Nullable<global::System.Byte> _MSListType;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Byte> MSListType
        {
            get
            {
                return _MSListType;
            }
            set
            {
                ReportPropertyChanging("MSListType");
                _MSListType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSListType");
            }
        }
        private Nullable<global::System.Byte> _MSUnsync;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Byte> MSUnsync
        {
            get
            {
                return _MSUnsync;
            }
            set
            {
                ReportPropertyChanging("MSUnsync");
                _MSUnsync = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSUnsync");
            }
        }
        /// <summary>
        /// FillKeyID, FillKeyType and FillKeyPos have the same shape as the MS fields: a nullable
        /// int reference and two nullable byte codes, each settable on its own.
        /// </summary>
        private Nullable<global::System.Int32> _FillKeyID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> FillKeyID
        {
            get
            {
                return _FillKeyID;
            }
            set
            {
                ReportPropertyChanging("FillKeyID");
                _FillKeyID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FillKeyID");
            }
        }
        private Nullable<global::System.Byte> _FillKeyType;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Byte> FillKeyType
        {
            get
            {
                return _FillKeyType;
            }
            set
            {
                ReportPropertyChanging("FillKeyType");
                _FillKeyType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FillKeyType");
            }
        }
        private Nullable<global::System.Byte> _FillKeyPos;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Byte> FillKeyPos
        {
            get
            {
                return _FillKeyPos;
            }
            set
            {
                ReportPropertyChanging("FillKeyPos");
                // Like every non-key setter here, assigning the current value still reports a
                // change and can mark an attached entity as modified.
                _FillKeyPos = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FillKeyPos");
            }
        }
    
        /// <summary>
        /// The three collection properties share one pattern: the getter asks RelationshipManager
        /// for the collection of the named relationship, so reads reflect whatever rows the context
        /// has loaded or attached.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_AudioAssigment_Source", "DC_AudioAssigment")]
        public EntityCollection<DC_AudioAssigment> DC_AudioAssigment
        {
            get
            {
                // The full relationship name prefixes the model namespace to the name given in the
                // attribute, and both must stay in step with the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_AudioAssigment>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_AudioAssigment_Source", "DC_AudioAssigment");
            }
            set
            {
                // Null is ignored so the current collection survives. A supplied collection
                // becomes the initial contents, as happens when deserialization assigns it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_AudioAssigment>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_AudioAssigment_Source", "DC_AudioAssigment", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_VideoAssigment_Source", "DC_VideoAssigment")]
        public EntityCollection<DC_VideoAssigment> DC_VideoAssigment
        {
            get
            {
                // The same relationship lookup as the audio collection, under the video assignment
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_VideoAssigment>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_VideoAssigment_Source", "DC_VideoAssigment");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_VideoAssigment>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_VideoAssigment_Source", "DC_VideoAssigment", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Source_VirSource", "SourceItem")]
        public EntityCollection<SourceItem> SourceItem
        {
            get
            {
                // The property is named SourceItem but returns a collection, the many side of the
                // relationship named in the attribute.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Source_VirSource", "SourceItem");
            }
            set
            {
                // As with the other collections, a null assignment leaves the existing SourceItem
                // collection untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Source_VirSource", "SourceItem", value);
                }
            }
        }
    }
}
