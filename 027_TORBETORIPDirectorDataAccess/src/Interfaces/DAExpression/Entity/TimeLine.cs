/*
 * Maps one TimeLine record to an Entity Framework ObjectContext entity. Scalar columns live in
 * private fields, and related entities are reached through the RelationshipManager inherited from
 * EntityObject. Every scalar setter wraps its field write in ReportPropertyChanging and
 * ReportPropertyChanged, so a context that tracks the instance sees each assignment and can save
 * it. CreateTimeLine fills the three non-nullable properties. Navigation properties look up each
 * related end by association name and role and return the single related object, its
 * EntityReference, or the TimeLineAccess collection.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Serializable allows binary serialization of the fields. DataContract with IsReference=true
    /// makes the data contract serializer write a TimeLine once and refer back to it, so a graph
    /// that reaches the same instance twice, for example through its related ends, does not loop.
    /// EdmEntityType binds the class to the TimeLine entity type in the conceptual model, so the
    /// property names below must match that model.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="TimeLine")]
    public class TimeLine : EntityObject
    {
        /// <summary>
        /// The backing fields are written only by the property setters. Assigning a field directly
        /// would skip the change notifications, and the ObjectContext would not see that change.
        /// </summary>
        private int _ID;
        private int? _LsmSerialNum;
        private short? _LsmTimeLineNum;
        /// <summary>
        /// Reference-typed columns start as null, and their setters accept null.
        /// </summary>
        private string _Name;
        /// <summary>
        /// This is a plain value type to match IsNullable=false on CreationDate. It holds
        /// default(DateTime) until the setter or CreateTimeLine assigns it.
        /// </summary>
        private System.DateTime _CreationDate;
        private System.DateTime? _LastUpdateDate;
        private byte? _ReadOnly;
        private long? _NowLinePosition;
        private short? _NumberOfTracks;
        private byte? _VideoFormat;
        private int? _ProfileID;
        private long? _InitialTC;
        private string _Description;
        private string _VarID;
        private byte? _AudioConfiguration;
        private int? _EffectiveDuration;
        private long? _EstimatedDuration;
        private byte? _DefaultEffect;
        private short? _DefaultEffectDuration;
        private byte? _SQLStatus;
        private int? _KWID1;
        private int? _KWID2;
        private int? _KWID3;
        private int? _KWID4;
        private int? _KWID5;
        private string _DisplayLsmTimeLineNum;
        private string _SortLsmTimeLineNum;
        private string _Owner;
        /// <summary>
        /// Non-nullable like _CreationDate, and likewise set through CreateTimeLine or the Guid
        /// setter.
        /// </summary>
        private System.Guid _Guid;

        /// <summary>
        /// Create a new TimeLine object.
        /// </summary>
        public static TimeLine CreateTimeLine(int id, System.DateTime creationDate, System.Guid guid)
        {
            // The object initializer runs each public setter, so change notifications fire on the
            // new instance before it is attached to any context. For example, CreateTimeLine(7, d,
            // g) returns an entity with ID 7, CreationDate d, Guid g and every other property null
            // or unset. It is inserted only after a caller adds it to a context and saves.
            return new TimeLine()
            {
                ID = id,
                CreationDate = creationDate,
                Guid = guid
            };
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ID
        {
            get
            {
                // Returns the stored key as is; the tracker does not take part in reads.
                return this._ID;
            }
            set
            {
                // Only the key property skips unchanged values. Assigning the ID it already holds
                // returns without reporting anything, so re-setting the same key raises no change
                // events on a tracked entity.
                if (this._ID != value)
                {
                    // This call must come before the write and ReportPropertyChanged after it. The
                    // tracker captures the original value in the first call and records the new
                    // one in the second, so reversing the order would record the wrong original.
                    this.ReportPropertyChanging("ID");
                    // For value types SetValidValue returns its argument unchanged, so this
                    // amounts to a plain assignment.
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LsmSerialNum
        {
            get
            {
                return this._LsmSerialNum;
            }
            set
            {
                // Unlike ID, this setter and every other non-key setter report a change on each
                // assignment, including one that repeats the current value.
                this.ReportPropertyChanging("LsmSerialNum");
                this._LsmSerialNum = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LsmSerialNum");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> LsmTimeLineNum
        {
            get
            {
                return this._LsmTimeLineNum;
            }
            set
            {
                this.ReportPropertyChanging("LsmTimeLineNum");
                // SetValidValue passes a Nullable<short> through unchanged. Null clears the value,
                // and no range check takes place here.
                this._LsmTimeLineNum = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LsmTimeLineNum");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The second argument tells SetValidValue that null is allowed, which matches
                // IsNullable=true. With false it would throw on null instead of storing it.
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.DateTime CreationDate
        {
            get
            {
                return this._CreationDate;
            }
            set
            {
                this.ReportPropertyChanging("CreationDate");
                // The setter stores the DateTime exactly as passed, Kind included, and there is no
                // nullable path to clear it.
                this._CreationDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreationDate");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> LastUpdateDate
        {
            get
            {
                return this._LastUpdateDate;
            }
            set
            {
                this.ReportPropertyChanging("LastUpdateDate");
                // No other setter in this class touches LastUpdateDate; it changes only when a
                // caller assigns it.
                this._LastUpdateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdateDate");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> ReadOnly
        {
            get
            {
                return this._ReadOnly;
            }
            set
            {
                this.ReportPropertyChanging("ReadOnly");
                // Stored as a nullable byte, not a bool. No setter in this class consults it, so
                // setting it does not stop writes to any other property.
                this._ReadOnly = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReadOnly");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<long> NowLinePosition
        {
            get
            {
                return this._NowLinePosition;
            }
            set
            {
                this.ReportPropertyChanging("NowLinePosition");
                // Stored as long?. Nothing here relates it to InitialTC, NumberOfTracks or the
                // duration properties, so any consistency among them is kept by callers.
                this._NowLinePosition = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NowLinePosition");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> NumberOfTracks
        {
            get
            {
                return this._NumberOfTracks;
            }
            set
            {
                this.ReportPropertyChanging("NumberOfTracks");
                // A short? column. It is not compared with any related collection or reference
                // count in this class.
                this._NumberOfTracks = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NumberOfTracks");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> VideoFormat
        {
            get
            {
                return this._VideoFormat;
            }
            set
            {
                this.ReportPropertyChanging("VideoFormat");
                // Any byte from 0 to 255, or null, is accepted as is; no list of allowed codes is
                // checked here.
                this._VideoFormat = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VideoFormat");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> ProfileID
        {
            get
            {
                return this._ProfileID;
            }
            set
            {
                this.ReportPropertyChanging("ProfileID");
                // A plain nullable int column. No navigation property in this class uses it, so
                // changing it leaves every loaded related object as it was.
                this._ProfileID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProfileID");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<long> InitialTC
        {
            get
            {
                return this._InitialTC;
            }
            set
            {
                this.ReportPropertyChanging("InitialTC");
                // Stored as long? with no conversion or clamping in the setter.
                this._InitialTC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("InitialTC");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // Passes true to SetValidValue like the other string setters, so null is stored
                // rather than rejected.
                this._Description = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string VarID
        {
            get
            {
                return this._VarID;
            }
            set
            {
                this.ReportPropertyChanging("VarID");
                // Stored as given. No format check is made, and null is accepted.
                this._VarID = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VarID");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> AudioConfiguration
        {
            get
            {
                return this._AudioConfiguration;
            }
            set
            {
                this.ReportPropertyChanging("AudioConfiguration");
                // Same raw byte handling as VideoFormat; the two columns are set independently.
                this._AudioConfiguration = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AudioConfiguration");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> EffectiveDuration
        {
            get
            {
                return this._EffectiveDuration;
            }
            set
            {
                this.ReportPropertyChanging("EffectiveDuration");
                // This duration is an int?, while EstimatedDuration is a long?. Neither is derived
                // from the other here, and a value copied from the long one above int.MaxValue
                // needs a cast in the caller.
                this._EffectiveDuration = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EffectiveDuration");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<long> EstimatedDuration
        {
            get
            {
                return this._EstimatedDuration;
            }
            set
            {
                this.ReportPropertyChanging("EstimatedDuration");
                // Stored as long? with no link to EffectiveDuration in this class.
                this._EstimatedDuration = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EstimatedDuration");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> DefaultEffect
        {
            get
            {
                return this._DefaultEffect;
            }
            set
            {
                this.ReportPropertyChanging("DefaultEffect");
                // DefaultEffect and DefaultEffectDuration are separate columns, and setting one
                // neither sets nor clears the other.
                this._DefaultEffect = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DefaultEffect");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> DefaultEffectDuration
        {
            get
            {
                return this._DefaultEffectDuration;
            }
            set
            {
                this.ReportPropertyChanging("DefaultEffectDuration");
                // Any short, negative values included, or null is stored unchanged.
                this._DefaultEffectDuration = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DefaultEffectDuration");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> SQLStatus
        {
            get
            {
                return this._SQLStatus;
            }
            set
            {
                this.ReportPropertyChanging("SQLStatus");
                // An ordinary mapped column written like the others. The entity's own tracking
                // state is the EntityState held by the EntityObject base class, not this value.
                this._SQLStatus = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SQLStatus");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> KWID1
        {
            get
            {
                return this._KWID1;
            }
            set
            {
                this.ReportPropertyChanging("KWID1");
                // KWID1 through KWID5 are five independent nullable int columns with identical
                // setters. Nothing stops the same value from appearing in more than one of them or
                // requires them to be filled in order.
                this._KWID1 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("KWID1");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> KWID2
        {
            get
            {
                return this._KWID2;
            }
            set
            {
                this.ReportPropertyChanging("KWID2");
                this._KWID2 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("KWID2");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> KWID3
        {
            get
            {
                return this._KWID3;
            }
            set
            {
                this.ReportPropertyChanging("KWID3");
                this._KWID3 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("KWID3");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> KWID4
        {
            get
            {
                return this._KWID4;
            }
            set
            {
                this.ReportPropertyChanging("KWID4");
                this._KWID4 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("KWID4");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> KWID5
        {
            get
            {
                return this._KWID5;
            }
            set
            {
                this.ReportPropertyChanging("KWID5");
                this._KWID5 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("KWID5");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string DisplayLsmTimeLineNum
        {
            get
            {
                return this._DisplayLsmTimeLineNum;
            }
            set
            {
                this.ReportPropertyChanging("DisplayLsmTimeLineNum");
                // This string and SortLsmTimeLineNum are stored apart from LsmTimeLineNum.
                // Assigning LsmTimeLineNum does not refresh either of them, so callers keep the
                // three in step.
                this._DisplayLsmTimeLineNum = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DisplayLsmTimeLineNum");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string SortLsmTimeLineNum
        {
            get
            {
                return this._SortLsmTimeLineNum;
            }
            set
            {
                this.ReportPropertyChanging("SortLsmTimeLineNum");
                // Stored as given. No setter builds it from LsmTimeLineNum or from the display
                // string.
                this._SortLsmTimeLineNum = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SortLsmTimeLineNum");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Owner
        {
            get
            {
                return this._Owner;
            }
            set
            {
                this.ReportPropertyChanging("Owner");
                // Free text that accepts null. This class makes no access decision based on it.
                this._Owner = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Owner");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.Guid Guid
        {
            get
            {
                return this._Guid;
            }
            set
            {
                this.ReportPropertyChanging("Guid");
                // Guid cannot be null, but it is not the entity key: only ID carries
                // EntityKeyProperty=true, so nothing here keeps Guid unique.
                this._Guid = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Guid");
            }
        }

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFTimelin__Timel__0956CDEC", "UFTimeline_0")]
        public UFTimeline_0 UFTimeline_0
        {
            // XmlIgnore and SoapIgnore keep this related object out of XML and SOAP output, while
            // DataMember includes it in data contract output.
            get
            {
                // The reference end is found by the full association name (model namespace plus
                // relationship name) and the target role. Its Value is null until the related
                // entity is loaded or attached, for example through UFTimeline_0Reference.Load()
                // or an Include in the query.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__0956CDEC", "UFTimeline_0").Value;
            }
            // Setting Value adds or replaces the relationship in the RelationshipManager, and
            // assigning null removes it. A tracked entity saves that change at the next
            // SaveChanges.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__0956CDEC", "UFTimeline_0").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<UFTimeline_0> UFTimeline_0Reference
        {
            get
            {
                // Returns the EntityReference itself, which offers Load, IsLoaded and EntityKey.
                // It uses the same association and role strings as UFTimeline_0, so both
                // properties work on one relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__0956CDEC", "UFTimeline_0");
            }
            set
            {
                // Null is ignored, so the current reference stays in place. A non-null value, such
                // as one the data contract serializer supplies during deserialization, is attached
                // to this entity through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFTimeline_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__0956CDEC", "UFTimeline_0", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFTimelin__Timel__124119A8", "UFTimeline_3")]
        public UFTimeline_3 UFTimeline_3
        {
            get
            {
                // Same lookup as UFTimeline_0 under its own association string. Each UFTimeline_n
                // end has a distinct relationship name, and a name that is not in the model makes
                // the RelationshipManager throw at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__124119A8", "UFTimeline_3").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__124119A8", "UFTimeline_3").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<UFTimeline_3> UFTimeline_3Reference
        {
            get
            {
                // Returns the EntityReference for the UFTimeline_3 end so callers can load it or
                // read its EntityKey without fetching the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__124119A8", "UFTimeline_3");
            }
            set
            {
                // As with UFTimeline_0Reference, null leaves the existing reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFTimeline_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__124119A8", "UFTimeline_3", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFTimelin__Timel__2CF50FE4", "UFTimeline_4")]
        public UFTimeline_4 UFTimeline_4
        {
            get
            {
                // Value is null until the UFTimeline_4 end is loaded or attached, even when a
                // matching row exists.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__2CF50FE4", "UFTimeline_4").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__2CF50FE4", "UFTimeline_4").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<UFTimeline_4> UFTimeline_4Reference
        {
            get
            {
                // Shares its association and role strings with the UFTimeline_4 property, so
                // changes through either one are seen by the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__2CF50FE4", "UFTimeline_4");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFTimeline_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__2CF50FE4", "UFTimeline_4", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFTimelin__Timel__3811BCD5", "UFTimeline_1")]
        public UFTimeline_1 UFTimeline_1
        {
            get
            {
                // Uses the UFTimeline_1 relationship string. The string must name the same
                // association as the EdmRelationshipNavigationPropertyAttribute on this property,
                // or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__3811BCD5", "UFTimeline_1").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__3811BCD5", "UFTimeline_1").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<UFTimeline_1> UFTimeline_1Reference
        {
            get
            {
                // Returns the reference object for UFTimeline_1, which callers use to load the end
                // explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__3811BCD5", "UFTimeline_1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFTimeline_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__3811BCD5", "UFTimeline_1", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFTimelin__Timel__72C86E4F", "UFTimeline_2")]
        public UFTimeline_2 UFTimeline_2
        {
            get
            {
                // Returns the related UFTimeline_2 instance, or null if none is loaded or
                // attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__72C86E4F", "UFTimeline_2").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__72C86E4F", "UFTimeline_2").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<UFTimeline_2> UFTimeline_2Reference
        {
            get
            {
                // The EntityReference for UFTimeline_2, with the same strings as the UFTimeline_2
                // property above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__72C86E4F", "UFTimeline_2");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFTimeline_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__72C86E4F", "UFTimeline_2", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_TimeLineAccess_TimeLine", "TimeLineAccess")]
        public EntityCollection<TimeLineAccess> TimeLineAccess
        {
            get
            {
                // Returns the live EntityCollection for the TimeLineAccess end. It is empty, not
                // null, until related rows are loaded, and adding to or removing from it changes
                // relationships without replacing the collection object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TimeLineAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TimeLineAccess_TimeLine", "TimeLineAccess");
            }
            set
            {
                // A non-null collection is wired in through InitializeRelatedCollection, which
                // lets a deserialized collection become this entity's related end. A null
                // assignment is ignored and the current collection stays.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TimeLineAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TimeLineAccess_TimeLine", "TimeLineAccess", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFTimelin__Timel__644544CE", "UFTimeline_5")]
        public UFTimeline_5 UFTimeline_5
        {
            get
            {
                // Reads the UFTimeline_5 end the same way as the other single-valued ends: null
                // until loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__644544CE", "UFTimeline_5").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__644544CE", "UFTimeline_5").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<UFTimeline_5> UFTimeline_5Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFTimeline_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__644544CE", "UFTimeline_5");
            }
            set
            {
                // Null is skipped here as in the other reference setters; only a non-null
                // EntityReference reaches InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFTimeline_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__644544CE", "UFTimeline_5", value);
                }
            }
        }

        #endregion

    }
}
