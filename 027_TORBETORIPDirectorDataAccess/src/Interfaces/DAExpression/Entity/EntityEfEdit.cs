/*
 * Defines two Entity Framework entity classes, Edit and EditAccess, that hold the scalar values of
 * one entity each and reach related entities through the relationship manager. Every scalar setter
 * runs the same steps in the same order: a partial hook, a changing notice to the change tracker,
 * a write through StructuralObject.SetValidValue, a changed notice, and a second partial hook.
 * Navigation properties keep no fields of their own. They look up references and collections by
 * relationship name and role name, so those strings must match the conceptual model. Edit and
 * EditAccess reach each other through FK_EditAccess_Edit, and DataContract(IsReference = true)
 * lets that two-way link serialize as shared references. The factory methods fill in only the
 * properties that cannot be null.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TORBETOR.IPDirector.DataAccess.DAExpression", Name = "Edit")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public partial class Edit : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Edit object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        /// <param name="interestLevel">Initial value of the InterestLevel property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="owner">Initial value of the Owner property.</param>
        /// <param name="publishedGroupList">Initial value of the PublishedGroupList property.</param>
        /// <param name="source">Initial value of the Source property.</param>
        public static Edit CreateEdit(global::System.Int32 id, global::System.Guid guid, global::System.Byte interestLevel, global::System.DateTime creationDate, global::System.String owner, global::System.String publishedGroupList, global::System.Byte source)
        {
            // Starts from a fresh object whose fields hold their defaults (0, Guid.Empty, null,
            // DateTime.MinValue). It then assigns through the public setters, so each value passes
            // SetValidValue and raises the change notices. Only the seven non-nullable properties
            // are set. Name, Description, VarID, TapeID, ThirdParty_ID, EDL and the nullable
            // numbers stay null.
            Edit edit = new Edit();
            // _ID starts at 0, so passing id 0 takes the equality early exit in the ID setter and
            // reports nothing. Passing id 5 runs both hooks and both notices.
            edit.ID = id;
            edit.Guid = guid;
            edit.InterestLevel = interestLevel;
            edit.CreationDate = creationDate;
            // Owner and PublishedGroupList are declared non-nullable, so a null argument for
            // either makes its setter throw and no Edit is returned.
            edit.Owner = owner;
            edit.PublishedGroupList = publishedGroupList;
            edit.Source = source;
            return edit;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            // Entity key of Edit (EntityKeyProperty = true). The object context identifies a
            // tracked Edit by this value.
            get
            {
                return _ID;
            }
            set
            {
                // Only a real change goes through. Re-assigning the current key value therefore
                // reports nothing, which matters because the change tracker rejects changes to key
                // properties of an attached entity. Example: with _ID at 7, setting 7 does
                // nothing, while setting 8 fires both hooks and both notices.
                if (_ID != value)
                {
                    // OnIDChanging receives the new value before any notice is sent, and
                    // OnIDChanged runs after the field is written. Both are partial methods, so if
                    // no other part of this partial class implements them, the calls do nothing.
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // Written between the two notices so that the tracker sees the old value on
                    // the changing notice and the new value on the changed notice.
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        /// <summary>
        /// Backing fields for EDL, Owner, PublishedGroupList, ThirdParty_ID and Source. They are
        /// declared here, next to _ID, rather than after their own properties as the remaining
        /// fields are. The properties further down read and write them.
        /// </summary>
        private byte[] _EDL;
        private string _Owner;
        private string _PublishedGroupList;
        private string _ThirdParty_ID;
        /// <summary>
        /// Source is a byte, so stored values range from 0 to 255.
        /// </summary>
        private byte _Source;
        #region Partial Methods
    
        /// <summary>
        /// Extension points for code elsewhere in this partial class to observe or veto ID changes,
        /// for example by throwing from OnIDChanging before anything is reported.
        /// </summary>
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid Guid
        {
            // Not part of the key. Unlike ID, the setter has no equality check, so assigning the
            // current value still sends both notices and runs both hooks.
            get
            {
                return _Guid;
            }
            set
            {
                // The order matters. ReportPropertyChanging comes before the write so the tracker
                // can record the original value. ReportPropertyChanged comes after it so listeners
                // read the new value.
                OnGuidChanging(value);
                ReportPropertyChanging("Guid");
                _Guid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Guid");
                OnGuidChanged();
            }
        }
        private global::System.Guid _Guid;
        #region Partial Methods
    
        partial void OnGuidChanging(global::System.Guid value);
        partial void OnGuidChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            // Optional text (IsNullable = true). A new Edit holds null here until a caller sets
            // it.
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The true flag tells SetValidValue that null is allowed, so a null Name is stored
                // as given. Owner and PublishedGroupList pass false instead.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        #region Partial Methods
    
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            // Optional text with the same nullable-string pattern as Name, including the true flag
            // passed to SetValidValue.
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        #region Partial Methods
    
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String VarID
        {
            // Another optional string following the Name pattern. Null is accepted and no equality
            // check is made before notifying.
            get
            {
                return _VarID;
            }
            set
            {
                OnVarIDChanging(value);
                ReportPropertyChanging("VarID");
                _VarID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VarID");
                OnVarIDChanged();
            }
        }
        private global::System.String _VarID;
        #region Partial Methods
    
        partial void OnVarIDChanging(global::System.String value);
        partial void OnVarIDChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String TapeID
        {
            // Optional string following the Name pattern. CreateEdit leaves it null.
            get
            {
                return _TapeID;
            }
            set
            {
                OnTapeIDChanging(value);
                ReportPropertyChanging("TapeID");
                _TapeID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TapeID");
                OnTapeIDChanged();
            }
        }
        private global::System.String _TapeID;
        #region Partial Methods
    
        partial void OnTapeIDChanging(global::System.String value);
        partial void OnTapeIDChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Byte InterestLevel
        {
            // Required byte, so the value lies between 0 and 255. It is one of the seven arguments
            // CreateEdit takes.
            get
            {
                return _InterestLevel;
            }
            set
            {
                // Like every non-key setter in this class, this runs the full notify sequence even
                // when the value is unchanged.
                OnInterestLevelChanging(value);
                ReportPropertyChanging("InterestLevel");
                _InterestLevel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InterestLevel");
                OnInterestLevelChanged();
            }
        }
        private global::System.Byte _InterestLevel;
        #region Partial Methods
    
        partial void OnInterestLevelChanging(global::System.Byte value);
        partial void OnInterestLevelChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NumberOfTracks
        {
            // Nullable Int32. It starts as null and stays null unless a caller assigns it, because
            // CreateEdit does not set it.
            get
            {
                return _NumberOfTracks;
            }
            set
            {
                OnNumberOfTracksChanging(value);
                ReportPropertyChanging("NumberOfTracks");
                // For a nullable Int32, SetValidValue passes the value through, null included, so
                // null can be assigned to clear the column.
                _NumberOfTracks = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumberOfTracks");
                OnNumberOfTracksChanged();
            }
        }
        private Nullable<global::System.Int32> _NumberOfTracks;
        #region Partial Methods
    
        partial void OnNumberOfTracksChanging(Nullable<global::System.Int32> value);
        partial void OnNumberOfTracksChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AudioOutputType
        {
            // Nullable Int32 following the NumberOfTracks pattern. Null means no value has been
            // assigned.
            get
            {
                return _AudioOutputType;
            }
            set
            {
                OnAudioOutputTypeChanging(value);
                ReportPropertyChanging("AudioOutputType");
                _AudioOutputType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioOutputType");
                OnAudioOutputTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _AudioOutputType;
        #region Partial Methods
    
        partial void OnAudioOutputTypeChanging(Nullable<global::System.Int32> value);
        partial void OnAudioOutputTypeChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> InitialTC
        {
            // Held as a nullable Int64, so its range is wider than that of the Int32 properties
            // such as Duration below.
            get
            {
                return _InitialTC;
            }
            set
            {
                OnInitialTCChanging(value);
                ReportPropertyChanging("InitialTC");
                _InitialTC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InitialTC");
                OnInitialTCChanged();
            }
        }
        private Nullable<global::System.Int64> _InitialTC;
        #region Partial Methods
    
        partial void OnInitialTCChanging(Nullable<global::System.Int64> value);
        partial void OnInitialTCChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Duration
        {
            // Nullable Int32 with the same pattern as NumberOfTracks. Null is allowed and nothing
            // in this setter checks the sign or range.
            get
            {
                return _Duration;
            }
            set
            {
                OnDurationChanging(value);
                ReportPropertyChanging("Duration");
                _Duration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Duration");
                OnDurationChanged();
            }
        }
        private Nullable<global::System.Int32> _Duration;
        #region Partial Methods
    
        partial void OnDurationChanging(Nullable<global::System.Int32> value);
        partial void OnDurationChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> VideoStandard
        {
            // Nullable Int32 following the NumberOfTracks pattern, left null by CreateEdit.
            get
            {
                return _VideoStandard;
            }
            set
            {
                OnVideoStandardChanging(value);
                ReportPropertyChanging("VideoStandard");
                _VideoStandard = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoStandard");
                OnVideoStandardChanged();
            }
        }
        private Nullable<global::System.Int32> _VideoStandard;
        #region Partial Methods
    
        partial void OnVideoStandardChanging(Nullable<global::System.Int32> value);
        partial void OnVideoStandardChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Byte> AspectRatio
        {
            // Nullable byte, so the value is either null or between 0 and 255.
            get
            {
                return _AspectRatio;
            }
            set
            {
                OnAspectRatioChanging(value);
                ReportPropertyChanging("AspectRatio");
                _AspectRatio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AspectRatio");
                OnAspectRatioChanged();
            }
        }
        private Nullable<global::System.Byte> _AspectRatio;
        #region Partial Methods
    
        partial void OnAspectRatioChanging(Nullable<global::System.Byte> value);
        partial void OnAspectRatioChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ConversionType
        {
            // Nullable Int32 following the NumberOfTracks pattern.
            get
            {
                return _ConversionType;
            }
            set
            {
                OnConversionTypeChanging(value);
                ReportPropertyChanging("ConversionType");
                _ConversionType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConversionType");
                OnConversionTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _ConversionType;
        #region Partial Methods
    
        partial void OnConversionTypeChanging(Nullable<global::System.Int32> value);
        partial void OnConversionTypeChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreationDate
        {
            // Required DateTime. A new Edit holds DateTime.MinValue here until CreateEdit or a
            // caller assigns a date.
            get
            {
                return _CreationDate;
            }
            set
            {
                OnCreationDateChanging(value);
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
                OnCreationDateChanged();
            }
        }
        private global::System.DateTime _CreationDate;
        #region Partial Methods
    
        partial void OnCreationDateChanging(global::System.DateTime value);
        partial void OnCreationDateChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ProfileID
        {
            // Nullable Int32 following the NumberOfTracks pattern. CreateEdit leaves it null.
            get
            {
                return _ProfileID;
            }
            set
            {
                OnProfileIDChanging(value);
                ReportPropertyChanging("ProfileID");
                _ProfileID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProfileID");
                OnProfileIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ProfileID;
        #region Partial Methods
    
        partial void OnProfileIDChanging(Nullable<global::System.Int32> value);
        partial void OnProfileIDChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CEDBID
        {
            // Nullable Int32 following the NumberOfTracks pattern.
            get
            {
                return _CEDBID;
            }
            set
            {
                OnCEDBIDChanging(value);
                ReportPropertyChanging("CEDBID");
                _CEDBID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CEDBID");
                OnCEDBIDChanged();
            }
        }
        private Nullable<global::System.Int32> _CEDBID;
        #region Partial Methods
    
        partial void OnCEDBIDChanging(Nullable<global::System.Int32> value);
        partial void OnCEDBIDChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Byte[] EDL
        {
            // The only getter in this class that goes through StructuralObject.GetValidValue
            // instead of returning its field directly. This is the byte-array form EF provides for
            // binary properties.
            get
            {
                return StructuralObject.GetValidValue(_EDL);
            }
            set
            {
                OnEDLChanging(value);
                ReportPropertyChanging("EDL");
                // Nullable binary property, so the true flag lets a null array be stored. The
                // backing field _EDL is declared near the top of the class.
                _EDL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EDL");
                OnEDLChanged();
            }
        }
        #region Partial Methods
    
        partial void OnEDLChanging(global::System.Byte[] value);
        partial void OnEDLChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String Owner
        {
            // Required string (IsNullable = false). CreateEdit takes it as an argument, so a new
            // Edit built through the factory has it set.
            get
            {
                return _Owner;
            }
            set
            {
                OnOwnerChanging(value);
                ReportPropertyChanging("Owner");
                // The false flag marks the property as non-nullable, so SetValidValue throws for
                // null. That exception comes after ReportPropertyChanging has been sent but before
                // the write. _Owner therefore keeps its previous value, and neither
                // ReportPropertyChanged nor OnOwnerChanged runs.
                _Owner = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Owner");
                OnOwnerChanged();
            }
        }
        #region Partial Methods
    
        partial void OnOwnerChanging(global::System.String value);
        partial void OnOwnerChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String PublishedGroupList
        {
            // Required string, handled exactly like Owner. It is passed to CreateEdit and stored
            // in _PublishedGroupList, which is declared near the top of the class.
            get
            {
                return _PublishedGroupList;
            }
            set
            {
                OnPublishedGroupListChanging(value);
                ReportPropertyChanging("PublishedGroupList");
                // The false flag makes a null value throw here, as it does for Owner.
                _PublishedGroupList = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PublishedGroupList");
                OnPublishedGroupListChanged();
            }
        }
        #region Partial Methods
    
        partial void OnPublishedGroupListChanging(global::System.String value);
        partial void OnPublishedGroupListChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String ThirdParty_ID
        {
            // Optional string. The true flag lets null through, so CreateEdit can leave it unset.
            get
            {
                return _ThirdParty_ID;
            }
            set
            {
                OnThirdParty_IDChanging(value);
                ReportPropertyChanging("ThirdParty_ID");
                _ThirdParty_ID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThirdParty_ID");
                OnThirdParty_IDChanged();
            }
        }
        #region Partial Methods
    
        partial void OnThirdParty_IDChanging(global::System.String value);
        partial void OnThirdParty_IDChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Byte Source
        {
            // Required byte between 0 and 255, stored in _Source. The default on a new object is
            // 0.
            get
            {
                return _Source;
            }
            set
            {
                OnSourceChanging(value);
                ReportPropertyChanging("Source");
                _Source = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Source");
                OnSourceChanged();
            }
        }
        #region Partial Methods
    
        partial void OnSourceChanging(global::System.Byte value);
        partial void OnSourceChanged();
        #endregion

    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFEdit_0__EditID__0D275ED0", "UFEdit_0")]
        public UFEdit_0 UFEdit_0
        {
            // Reads the single related UFEdit_0 through the relationship manager. The relationship
            // name is qualified with the model namespace, and the second argument is the target
            // role. Value is null when no related entity is attached or loaded.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_0__EditID__0D275ED0", "UFEdit_0").Value;
            }
            // Assigning replaces the related entity on the same EntityReference, and assigning
            // null removes the link. The context keeps both ends of the relationship in step.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_0__EditID__0D275ED0", "UFEdit_0").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UFEdit_0> UFEdit_0Reference
        {
            get
            {
                // Returns the EntityReference object itself, not the related entity. Callers use
                // it for members such as Load and IsLoaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_0__EditID__0D275ED0", "UFEdit_0");
            }
            set
            {
                // A null assignment is ignored, so the existing reference object stays in place. A
                // non-null one is attached through InitializeRelatedReference, which is how a
                // reference supplied from outside, for example by data contract deserialization
                // through the DataMember, is put back onto this Edit.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFEdit_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_0__EditID__0D275ED0", "UFEdit_0", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFEdit_1__EditID__3BE24DB9", "UFEdit_1")]
        public UFEdit_1 UFEdit_1
        {
            // Single related UFEdit_1, read exactly like UFEdit_0 but under its own relationship
            // name.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_1__EditID__3BE24DB9", "UFEdit_1").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_1__EditID__3BE24DB9", "UFEdit_1").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UFEdit_1> UFEdit_1Reference
        {
            get
            {
                // Exposes the EntityReference for UFEdit_1 so callers can load it or check whether
                // it is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_1__EditID__3BE24DB9", "UFEdit_1");
            }
            set
            {
                // Null is ignored here, as in UFEdit_0Reference. Only a non-null reference is
                // attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFEdit_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_1__EditID__3BE24DB9", "UFEdit_1", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFEdit_2__EditID__7698FF33", "UFEdit_2")]
        public UFEdit_2 UFEdit_2
        {
            // Single related UFEdit_2, following the UFEdit_0 pattern with its own relationship
            // name.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_2__EditID__7698FF33", "UFEdit_2").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_2__EditID__7698FF33", "UFEdit_2").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UFEdit_2> UFEdit_2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_2__EditID__7698FF33", "UFEdit_2");
            }
            set
            {
                // Null is ignored. A non-null reference is attached through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFEdit_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_2__EditID__7698FF33", "UFEdit_2", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFEdit_3__EditID__1611AA8C", "UFEdit_3")]
        public UFEdit_3 UFEdit_3
        {
            // Single related UFEdit_3, following the UFEdit_0 pattern with its own relationship
            // name.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_3__EditID__1611AA8C", "UFEdit_3").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_3__EditID__1611AA8C", "UFEdit_3").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UFEdit_3> UFEdit_3Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_3__EditID__1611AA8C", "UFEdit_3");
            }
            set
            {
                // Null is ignored. A non-null reference is attached through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFEdit_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_3__EditID__1611AA8C", "UFEdit_3", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFEdit_4__EditID__30C5A0C8", "UFEdit_4")]
        public UFEdit_4 UFEdit_4
        {
            // Single related UFEdit_4, following the UFEdit_0 pattern with its own relationship
            // name.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_4__EditID__30C5A0C8", "UFEdit_4").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_4__EditID__30C5A0C8", "UFEdit_4").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UFEdit_4> UFEdit_4Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_4__EditID__30C5A0C8", "UFEdit_4");
            }
            set
            {
                // Null is ignored. A non-null reference is attached through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFEdit_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_4__EditID__30C5A0C8", "UFEdit_4", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EditAccess_Edit", "EditAccess")]
        public EntityCollection<EditAccess> EditAccess
        {
            // One Edit relates to many EditAccess objects through FK_EditAccess_Edit. The getter
            // returns the live EntityCollection, so Add and Remove on it change relationships that
            // the context tracks. Each EditAccess in it reports this Edit through its own Edit
            // property.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EditAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditAccess_Edit", "EditAccess");
            }
            set
            {
                // A null collection is ignored. A non-null one is attached with
                // InitializeRelatedCollection instead of being copied item by item.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EditAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditAccess_Edit", "EditAccess", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EditKeyword_Edit", "EditKeyword")]
        public EntityCollection<EditKeyword> EditKeyword
        {
            // Many-side collection of EditKeyword under FK_EditKeyword_Edit. It is read the same
            // way as EditAccess, and its setter also ignores null.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EditKeyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditKeyword_Edit", "EditKeyword");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EditKeyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditKeyword_Edit", "EditKeyword", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EditOpened_Edit", "EditOpened")]
        public EntityCollection<EditOpened> EditOpened
        {
            // Many-side collection of EditOpened under FK_EditOpened_Edit, following the same
            // pattern as EditAccess.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EditOpened>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditOpened_Edit", "EditOpened");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EditOpened>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditOpened_Edit", "EditOpened", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFEdit_5__EditID__6815D5B2", "UFEdit_5")]
        public UFEdit_5 UFEdit_5
        {
            // Single related UFEdit_5, following the UFEdit_0 pattern with its own relationship
            // name.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_5__EditID__6815D5B2", "UFEdit_5").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_5__EditID__6815D5B2", "UFEdit_5").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UFEdit_5> UFEdit_5Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFEdit_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_5__EditID__6815D5B2", "UFEdit_5");
            }
            set
            {
                // Null is ignored. A non-null reference is attached through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFEdit_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_5__EditID__6815D5B2", "UFEdit_5", value);
                }
            }
        }
    
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TORBETOR.IPDirector.DataAccess.DAExpression", Name = "EditAccess")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public partial class EditAccess : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new EditAccess object.
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="editID">Initial value of the EditID property.</param>
        /// <param name="isProprio">Initial value of the IsProprio property.</param>
        public static EditAccess CreateEditAccess(global::System.Int32 userID, global::System.Int32 editID, global::System.Boolean isProprio)
        {
            // Sets the two key properties and the one required flag. A new object starts at 0, 0
            // and false, so CreateEditAccess(0, 0, false) sends no key notices because of the
            // equality checks. IsProprio has no such check, so it still reports a change.
            EditAccess editAccess = new EditAccess();
            editAccess.UserID = userID;
            editAccess.EditID = editID;
            editAccess.IsProprio = isProprio;
            return editAccess;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 UserID
        {
            // First of the two key properties. UserID and EditID together identify an EditAccess,
            // so one pair of values names at most one object in a context.
            get
            {
                return _UserID;
            }
            set
            {
                // Same guard as Edit.ID: an equal value skips both hooks and both notices. The
                // tracker does not accept key changes on an attached entity, so the guard lets an
                // identical re-assignment pass.
                if (_UserID != value)
                {
                    OnUserIDChanging(value);
                    ReportPropertyChanging("UserID");
                    _UserID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserID");
                    OnUserIDChanged();
                }
            }
        }
        private global::System.Int32 _UserID;
        /// <summary>
        /// Backing fields for EditID and IsProprio, declared beside _UserID instead of after their
        /// own properties.
        /// </summary>
        private int _EditID;
        private bool _IsProprio;
        #region Partial Methods
    
        partial void OnUserIDChanging(global::System.Int32 value);
        partial void OnUserIDChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 EditID
        {
            // Second key property, guarded the same way as UserID so that setting the current
            // value reports nothing.
            get
            {
                return _EditID;
            }
            set
            {
                if (_EditID != value)
                {
                    OnEditIDChanging(value);
                    ReportPropertyChanging("EditID");
                    _EditID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EditID");
                    OnEditIDChanged();
                }
            }
        }
        #region Partial Methods
    
        partial void OnEditIDChanging(global::System.Int32 value);
        partial void OnEditIDChanged();
        #endregion

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsProprio
        {
            // Required boolean, false on a new object. The setter has no equality check, so every
            // assignment runs both hooks and both notices.
            get
            {
                return _IsProprio;
            }
            set
            {
                OnIsProprioChanging(value);
                ReportPropertyChanging("IsProprio");
                _IsProprio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsProprio");
                OnIsProprioChanged();
            }
        }
        #region Partial Methods
    
        partial void OnIsProprioChanging(global::System.Boolean value);
        partial void OnIsProprioChanged();

        #endregion
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EditAccess_Edit", "Edit")]
        public Edit Edit
        {
            // The related Edit, seen from the other end of FK_EditAccess_Edit. Once both objects
            // are tracked, setting it here also shows this object in that Edit's EditAccess
            // collection.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditAccess_Edit", "Edit").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditAccess_Edit", "Edit").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Edit> EditReference
        {
            get
            {
                // Returns the EntityReference for Edit so callers can load the owning Edit or
                // check whether it is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditAccess_Edit", "Edit");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is attached through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditAccess_Edit", "Edit", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EditAccess_Users", "Users")]
        public Users Users
        {
            get
            {
                // The related Users entity through FK_EditAccess_Users. Assigning null removes the
                // link, and assigning another Users moves this object to it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditAccess_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditAccess_Users", "Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditAccess_Users", "Users");
            }
            set
            {
                // As with EditReference, null is ignored and only a non-null reference is
                // attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditAccess_Users", "Users", value);
                }
            }
        }
    
        #endregion

    }
    #endregion



}
