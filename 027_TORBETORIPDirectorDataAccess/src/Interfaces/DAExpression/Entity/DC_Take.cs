/*
 * Defines the take record as an Entity Framework entity object, so that an object context can
 * track it, save it and serialize it. CreateDC_Take fills every non-nullable column through the
 * property setters, and leaves the nullable ones null. Each scalar setter runs the same sequence:
 * a partial hook that sees the old value, a change-tracking notice, the store through
 * StructuralObject.SetValidValue, a second notice, and a second hook. Only ID is the entity key,
 * and only ID skips that sequence when the value does not change. Related source-by-take rows are
 * reached through a collection that the relationship manager owns.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_Take")]
    public partial class DC_Take : EntityObject
    {
        /// <summary>
        /// Backing field for the only key member; the model marks no other property as
        /// EntityKeyProperty.
        /// </summary>
        private int _ID;

        private short _Index;

        private int _ProductionID;

        private short _SceneNumber;

        /// <summary>
        /// Backing fields for the two nullable long columns; the factory does not set them, so a
        /// new take starts with both null.
        /// </summary>
        private System.Nullable<long> _TCIn;

        private System.Nullable<long> _TCOut;

        /// <summary>
        /// The status columns are plain bytes; no setter limits them to a smaller range, so any
        /// value from 0 to 255 is stored as given.
        /// </summary>
        private byte _LogicStatus;

        private System.Nullable<bool> _IsBad;

        /// <summary>
        /// The only reference-type scalar on the take, and it is nullable in the model.
        /// </summary>
        private string _Name;

        private byte _CutAssociationStatus;

        private byte _SourceByTakeCreationStatus;

        private byte _XTStatus;

        private byte _StreamStatus;

        /// <summary>
        /// A non-nullable value type; unless the factory or a caller sets it, it keeps the default
        /// Guid value.
        /// </summary>
        private System.Guid _AssetGangGuid;

        private System.Nullable<int> _MSListCpt;

        private System.Nullable<int> _UserID;

        private System.Nullable<int> _MSListID;

        private byte _VisualStatus;

        /// <summary>
        /// Takes only the non-nullable columns, so a take built here can be added without a
        /// null-constraint error, while TCIn, TCOut, IsBad, Name, MSListCpt, UserID and MSListID
        /// stay null.
        /// </summary>
        public static DC_Take CreateDC_Take(int id, short index, int productionID, short sceneNumber, byte logicStatus, byte cutAssociationStatus, byte sourceByTakeCreationStatus, byte xTStatus, byte streamStatus, global::System.Guid assetGangGuid, byte visualStatus)
        {
            // The object initializer runs the setters in the listed order, so each assignment
            // raises its hooks and change notices. With id = 0 the ID guard sees 0 == 0 and skips
            // the assignment and its notices entirely, because _ID already holds 0.
            return new DC_Take()
                       {
                           ID = id,
                           Index = index,
                           ProductionID = productionID,
                           SceneNumber = sceneNumber,
                           LogicStatus = logicStatus,
                           CutAssociationStatus = cutAssociationStatus,
                           SourceByTakeCreationStatus = sourceByTakeCreationStatus,
                           XTStatus = xTStatus,
                           StreamStatus = streamStatus,
                           AssetGangGuid = assetGangGuid,
                           VisualStatus = visualStatus
                       };
        }
        /// <summary>
        /// Entity key, sent in data-contract serialization through DataMemberAttribute.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Key members may not be changed once the entity is tracked, so this guard lets a
                // caller assign the same key again without reporting any change.
                if (_ID != value)
                {
                    // The hook runs before ReportPropertyChanging and before the store, so any
                    // partial implementation still reads the old value in _ID.
                    this.OnIDChanging(value);
                    this.ReportPropertyChanging("ID");
                    // For an int, SetValidValue returns the value unchanged; the call keeps every
                    // setter in one shape.
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                    this.OnIDChanged();
                }
            }
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short Index
        {
            get
            {
                return this._Index;
            }
            // Unlike ID, this setter has no equality check, so assigning the current value still
            // raises both notices and both hooks.
            set
            {
                this.OnIndexChanging(value);
                this.ReportPropertyChanging("Index");
                this._Index = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Index");
                this.OnIndexChanged();
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ProductionID
        {
            get
            {
                return this._ProductionID;
            }
            set
            {
                this.OnProductionIDChanging(value);
                this.ReportPropertyChanging("ProductionID");
                this._ProductionID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProductionID");
                this.OnProductionIDChanged();
            }
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short SceneNumber
        {
            get
            {
                return this._SceneNumber;
            }
            set
            {
                this.OnSceneNumberChanging(value);
                this.ReportPropertyChanging("SceneNumber");
                this._SceneNumber = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SceneNumber");
                this.OnSceneNumberChanged();
            }
        }
        /// <summary>
        /// Nullable column; SetValidValue passes null through, so assigning null clears the value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> TCIn
        {
            get
            {
                return this._TCIn;
            }
            set
            {
                this.OnTCInChanging(value);
                this.ReportPropertyChanging("TCIn");
                this._TCIn = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TCIn");
                this.OnTCInChanged();
            }
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<long> TCOut
        {
            get
            {
                return this._TCOut;
            }
            set
            {
                this.OnTCOutChanging(value);
                this.ReportPropertyChanging("TCOut");
                this._TCOut = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TCOut");
                this.OnTCOutChanged();
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte LogicStatus
        {
            get
            {
                return this._LogicStatus;
            }
            set
            {
                this.OnLogicStatusChanging(value);
                this.ReportPropertyChanging("LogicStatus");
                this._LogicStatus = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LogicStatus");
                this.OnLogicStatusChanged();
            }
        }
        /// <summary>
        /// Three states: true, false, or null when never set, and the factory leaves it null.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<bool> IsBad
        {
            get
            {
                return this._IsBad;
            }
            set
            {
                this.OnIsBadChanging(value);
                this.ReportPropertyChanging("IsBad");
                this._IsBad = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsBad");
                this.OnIsBadChanged();
            }
        }
        /// <summary>
        /// Nullable string column, matching IsNullable=true in the attribute above.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.OnNameChanging(value);
                this.ReportPropertyChanging("Name");
                // The second argument tells SetValidValue that null is allowed, so null is stored
                // as null; if it is made false, a null assignment is rejected.
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte CutAssociationStatus
        {
            get
            {
                return this._CutAssociationStatus;
            }
            set
            {
                this.OnCutAssociationStatusChanging(value);
                this.ReportPropertyChanging("CutAssociationStatus");
                this._CutAssociationStatus = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CutAssociationStatus");
                this.OnCutAssociationStatusChanged();
            }
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte SourceByTakeCreationStatus
        {
            get
            {
                return this._SourceByTakeCreationStatus;
            }
            set
            {
                this.OnSourceByTakeCreationStatusChanging(value);
                this.ReportPropertyChanging("SourceByTakeCreationStatus");
                this._SourceByTakeCreationStatus = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SourceByTakeCreationStatus");
                this.OnSourceByTakeCreationStatusChanged();
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte XTStatus
        {
            get
            {
                return this._XTStatus;
            }
            set
            {
                this.OnXTStatusChanging(value);
                this.ReportPropertyChanging("XTStatus");
                this._XTStatus = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("XTStatus");
                this.OnXTStatusChanged();
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte StreamStatus
        {
            get
            {
                return this._StreamStatus;
            }
            set
            {
                this.OnStreamStatusChanging(value);
                this.ReportPropertyChanging("StreamStatus");
                this._StreamStatus = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StreamStatus");
                this.OnStreamStatusChanged();
            }
        }
        /// <summary>
        /// Required in the model, so it is one of the factory's arguments.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid AssetGangGuid
        {
            get
            {
                return this._AssetGangGuid;
            }
            set
            {
                this.OnAssetGangGuidChanging(value);
                this.ReportPropertyChanging("AssetGangGuid");
                this._AssetGangGuid = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AssetGangGuid");
                this.OnAssetGangGuidChanged();
            }
        }
        /// <summary>
        /// Nullable int columns follow the same unguarded set sequence; null is accepted and
        /// stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> MSListCpt
        {
            get
            {
                return this._MSListCpt;
            }
            set
            {
                this.OnMSListCptChanging(value);
                this.ReportPropertyChanging("MSListCpt");
                this._MSListCpt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MSListCpt");
                this.OnMSListCptChanged();
            }
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                this.OnUserIDChanging(value);
                this.ReportPropertyChanging("UserID");
                this._UserID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserID");
                this.OnUserIDChanged();
            }
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> MSListID
        {
            get
            {
                return this._MSListID;
            }
            set
            {
                this.OnMSListIDChanging(value);
                this.ReportPropertyChanging("MSListID");
                this._MSListID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MSListID");
                this.OnMSListIDChanged();
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte VisualStatus
        {
            get
            {
                return this._VisualStatus;
            }
            set
            {
                this.OnVisualStatusChanging(value);
                this.ReportPropertyChanging("VisualStatus");
                this._VisualStatus = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VisualStatus");
                this.OnVisualStatusChanged();
            }
        }
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the collection out of XML and SOAP output, while
        /// DataMemberAttribute still includes it in data-contract serialization; IsReference=true
        /// on the class lets shared or circular entity references round-trip.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_SourceByTake_DC_Take", "DC_SourceByTake")]
        public EntityCollection<DC_SourceByTake> DC_SourceByTake
        {
            get
            {
                // Each get asks the relationship manager for the collection of this association
                // and end. The association name string must match the one in the attribute above,
                // or the lookup fails.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<DC_SourceByTake>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_SourceByTake_DC_Take", "DC_SourceByTake");
            }
            set
            {
                // A null assignment is ignored, so setting the property to null never detaches the
                // collection; a non-null one is handed to the relationship manager to initialize.
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<DC_SourceByTake>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_SourceByTake_DC_Take", "DC_SourceByTake", value);
                }
            }
        }
        #region Extensibility Method Definitions
        /// <summary>
        /// Partial hooks called by the setters; if no other part of the class implements one, C#
        /// removes the calls to it, so they cost nothing.
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        partial void OnIndexChanging(short value);
        partial void OnIndexChanged();
        partial void OnProductionIDChanging(int value);
        partial void OnProductionIDChanged();
        partial void OnSceneNumberChanging(short value);
        partial void OnSceneNumberChanged();
        partial void OnTCInChanging(Nullable<long> value);
        partial void OnTCInChanged();
        partial void OnTCOutChanging(Nullable<long> value);
        partial void OnTCOutChanged();
        partial void OnLogicStatusChanging(byte value);
        partial void OnLogicStatusChanged();
        partial void OnIsBadChanging(Nullable<bool> value);
        partial void OnIsBadChanged();
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        partial void OnCutAssociationStatusChanging(byte value);
        partial void OnCutAssociationStatusChanged();
        partial void OnSourceByTakeCreationStatusChanging(byte value);
        partial void OnSourceByTakeCreationStatusChanged();
        partial void OnXTStatusChanging(byte value);
        partial void OnXTStatusChanged();
        partial void OnStreamStatusChanging(byte value);
        partial void OnStreamStatusChanged();
        partial void OnAssetGangGuidChanging(global::System.Guid value);
        partial void OnAssetGangGuidChanged();
        partial void OnMSListCptChanging(Nullable<int> value);
        partial void OnMSListCptChanged();
        partial void OnUserIDChanging(Nullable<int> value);
        partial void OnUserIDChanged();
        partial void OnMSListIDChanging(Nullable<int> value);
        partial void OnMSListIDChanged();
        partial void OnVisualStatusChanging(byte value);
        partial void OnVisualStatusChanged();
        #endregion

    }
}
