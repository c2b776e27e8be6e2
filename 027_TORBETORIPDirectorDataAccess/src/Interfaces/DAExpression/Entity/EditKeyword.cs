/*
 * Five Entity Framework entity classes derive from EntityObject and map rows of the DAExpression
 * model: EditKeyword, EditOpened, EndCueConfig, EvnetroMetaDataProd and EvnetroStudio. Each scalar
 * property keeps its value in a private field. Every write goes through the same sequence: a
 * partial Changing hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged and a
 * partial Changed hook, so the change tracker and property-change listeners see both the old and
 * the new value. Key properties skip that sequence when the new value equals the current one,
 * while the other properties run it on every assignment. Navigation properties have no fields of
 * their own; they read and write through the RelationshipManager, using relationship and role
 * names that must match the model attributes. Static Create methods build detached instances with
 * the non-nullable columns filled in.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entity Class
    /// <summary>
    /// Classe d'entité pour TORBETOR.IPDirector.DataAccess.DAExpression.EditKeyword
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="EditKeyword")]
    public partial class EditKeyword : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Méthode de fabrique permettant de créer une nouvelle instance de la classe d'entité EditKeyword.
        /// </summary>
        /// <param name="editID">Valeur initiale de la propriété EditID.</param>
        /// <param name="keywordID">Valeur initiale de la propriété KeywordID.</param>
        /// <param name="position">Valeur initiale de la propriété Position.</param>
        public static EditKeyword CreateEditKeyword(global::System.Int32 editID, global::System.Int32 keywordID, global::System.Int32 position)
        {
            // The factory fills only the three key properties, which are also the only scalar
            // properties EditKeyword has, and leaves the Edit and Keyword navigations unset. No
            // ObjectContext tracks the new instance yet. Trace for CreateEditKeyword(5, 12, 0):
            // EditID goes from 0 to 5 and KeywordID from 0 to 12, and each passes its inequality
            // guard. Position already holds the Int32 default 0, so its setter skips every
            // notification and the field simply stays 0.
            EditKeyword editKeyword = new EditKeyword();
            editKeyword.EditID = editID;
            editKeyword.KeywordID = keywordID;
            editKeyword.Position = position;
            return editKeyword;
        }
        #region Propriétés scalaires
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 EditID
        {
            get
            {
                return _EditID;
            }
            set
            {
                // EditID is one of three key members. An assignment of the current value therefore
                // returns at once with no hooks or reports. Only a real change reaches
                // ReportPropertyChanging, and there Entity Framework can refuse a key change on an
                // entity it already tracks.
                if (_EditID != value)
                {
                    // OnEditIDChanging runs before anything is written, so an implementation sees
                    // the old value in _EditID and the new one in its argument. If no other part
                    // of this partial class implements it, the call has no effect.
                    OnEditIDChanging(value);
                    // ReportPropertyChanging has to come before the field write, because the
                    // tracker records the original value at this step. If the field were written
                    // first, the original the tracker keeps would already be the new value.
                    ReportPropertyChanging("EditID");
                    // For an Int32, SetValidValue returns the value it is given. The call keeps
                    // every scalar type on the same validation path, whether or not that type can
                    // be null.
                    _EditID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // ReportPropertyChanged comes after the write. It tells the tracker that the
                    // change is complete and raises PropertyChanged for any listener bound to this
                    // entity.
                    ReportPropertyChanged("EditID");
                    // OnEditIDChanged runs last, after the field and both reports are settled, so
                    // an implementation there reads the new value from the property.
                    OnEditIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for EditID. It starts at 0, the Int32 default, and only the setter above
        /// changes it.
        /// </summary>
        private global::System.Int32 _EditID;
        /// <summary>
        /// This Changing/Changed pair is the extension point for validation or side effects in
        /// another part of the partial class. Under C# rules an unimplemented partial method is
        /// dropped together with every call to it, so unused hooks cost nothing.
        /// </summary>
        partial void OnEditIDChanging(global::System.Int32 value);
        partial void OnEditIDChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 KeywordID
        {
            get
            {
                return _KeywordID;
            }
            set
            {
                // This is the same guard as on EditID. KeywordID is the second key member, so an
                // equal value triggers neither hook nor report.
                if (_KeywordID != value)
                {
                    OnKeywordIDChanging(value);
                    // The literal "KeywordID" must match the model's property name exactly,
                    // because ReportPropertyChanging and ReportPropertyChanged look the member up
                    // by this string.
                    ReportPropertyChanging("KeywordID");
                    _KeywordID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("KeywordID");
                    OnKeywordIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for KeywordID; it holds 0 until the setter assigns a different value.
        /// </summary>
        private global::System.Int32 _KeywordID;
        partial void OnKeywordIDChanging(global::System.Int32 value);
        partial void OnKeywordIDChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Position
        {
            get
            {
                return _Position;
            }
            set
            {
                // Position is the third key member. One keyword can therefore be linked to the
                // same edit several times only at different positions: EditID 5 with KeywordID 12
                // can exist as two rows at Position 0 and Position 1, but not twice at Position 0.
                if (_Position != value)
                {
                    OnPositionChanging(value);
                    ReportPropertyChanging("Position");
                    // SetValidValue returns the Int32 unchanged, so Position accepts any value,
                    // negative ones included. No range is enforced here.
                    _Position = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Position");
                    OnPositionChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for Position. Its default 0 is why a factory call with position 0 never
        /// fires the Position notifications.
        /// </summary>
        private global::System.Int32 _Position;
        partial void OnPositionChanging(global::System.Int32 value);
        partial void OnPositionChanged();
        #endregion
    
        #region Propriétés de navigation
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EditKeyword_Edit", "Edit")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Edit Edit
        {
            get
            {
                // The getter reads the Edit end of FK_EditKeyword_Edit from the
                // RelationshipManager on every call, because no field caches it. The qualified
                // name is the namespace given in the EdmRelationshipNavigationProperty attribute,
                // a dot, and the relationship name. The second argument is the role name "Edit".
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditKeyword_Edit", "Edit").Value;
            }
            // Assigning Value replaces the related Edit. Assigning null removes this side of the
            // relationship and deletes neither entity.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditKeyword_Edit", "Edit").Value = value;
            }
        }
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Edit> EditReference
        {
            get
            {
                // This returns the EntityReference itself rather than its Value, so callers can
                // check IsLoaded or call Load to fetch the Edit explicitly. Browsable(false) hides
                // it from designer property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditKeyword_Edit", "Edit");
            }
            set
            {
                // The null check makes assigning null a silent no-op. A non-null reference goes to
                // InitializeRelatedReference, the route the DataMember serializer uses to restore
                // this reference on a deserialized entity.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditKeyword_Edit", "Edit", value);
                }
            }
        }
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EditKeyword_Keyword", "Keyword")]
        public Keyword Keyword
        {
            get
            {
                // The getter reads the Keyword end of FK_EditKeyword_Keyword, a relationship
                // separate from the Edit one, so the two navigations load and change
                // independently. The value is null until a Keyword is present in the manager.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditKeyword_Keyword", "Keyword").Value;
            }
            // Setting a Keyword here, or null to unlink it, goes through the same EntityReference
            // the KeywordReference property exposes.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditKeyword_Keyword", "Keyword").Value = value;
            }
        }
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Keyword> KeywordReference
        {
            get
            {
                // Returns the EntityReference for the Keyword end, for explicit loading or for
                // inspecting its EntityKey without fetching the entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditKeyword_Keyword", "Keyword");
            }
            set
            {
                // As with EditReference, a null assignment is ignored. Only a non-null reference
                // is passed on to InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditKeyword_Keyword", "Keyword", value);
                }
            }
        }
        #endregion
    }

    #endregion

    #region Entity Class
    /// <summary>
    /// Classe d'entité pour TORBETOR.IPDirector.DataAccess.DAExpression.EditOpened
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="EditOpened")]
    public partial class EditOpened : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Méthode de fabrique permettant de créer une nouvelle instance de la classe d'entité EditOpened.
        /// </summary>
        /// <param name="id">Valeur initiale de la propriété ID.</param>
        /// <param name="editID">Valeur initiale de la propriété EditID.</param>
        /// <param name="machineGUID">Valeur initiale de la propriété MachineGUID.</param>
        /// <param name="lastUpdate">Valeur initiale de la propriété LastUpdate.</param>
        public static EditOpened CreateEditOpened(global::System.Int32 id, global::System.Int32 editID, global::System.Guid machineGUID, global::System.DateTime lastUpdate)
        {
            // The factory fills ID, EditID, MachineGUID and LastUpdate, the four non-nullable
            // scalars. IsDirtySince stays null and the Edit navigation stays unset. Only ID has an
            // inequality guard, so CreateEditOpened(0, 7, g, t) skips the ID notifications because
            // 0 equals the default, but runs the full sequence for each of the other three.
            EditOpened editOpened = new EditOpened();
            editOpened.ID = id;
            editOpened.EditID = editID;
            editOpened.MachineGUID = machineGUID;
            editOpened.LastUpdate = lastUpdate;
            return editOpened;
        }
        #region Propriétés scalaires
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ID is the only key of EditOpened, so it alone gets the equality guard. The
                // remaining scalars are plain columns.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    // This follows the same Changing-hook, report, write, report, Changed-hook
                    // order as every other setter. Reordering these lines would break the
                    // original-value capture the tracker depends on.
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key ID; it is 0 until assigned.
        /// </summary>
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 EditID
        {
            get
            {
                return _EditID;
            }
            set
            {
                // There is no equality guard here, so every assignment to EditID runs both hooks
                // and both reports, even one that repeats the current value. Unlike in
                // EditKeyword, EditID is not a key member of this class.
                OnEditIDChanging(value);
                ReportPropertyChanging("EditID");
                _EditID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EditID");
                OnEditIDChanged();
            }
        }
        private global::System.Int32 _EditID;
        partial void OnEditIDChanging(global::System.Int32 value);
        partial void OnEditIDChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid MachineGUID
        {
            get
            {
                return _MachineGUID;
            }
            set
            {
                // Guid is a value type, so IsNullable=false needs no runtime check. SetValidValue
                // returns the Guid as given.
                OnMachineGUIDChanging(value);
                ReportPropertyChanging("MachineGUID");
                _MachineGUID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MachineGUID");
                OnMachineGUIDChanged();
            }
        }
        /// <summary>
        /// Backing field for MachineGUID. Only the setter writes it, and the factory always calls
        /// that setter.
        /// </summary>
        private global::System.Guid _MachineGUID;
        partial void OnMachineGUIDChanging(global::System.Guid value);
        partial void OnMachineGUIDChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                // LastUpdate is stored exactly as passed. The code applies no conversion to its
                // DateTimeKind, so callers decide whether it holds local time or UTC.
                OnLastUpdateChanging(value);
                ReportPropertyChanging("LastUpdate");
                _LastUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUpdate");
                OnLastUpdateChanged();
            }
        }
        /// <summary>
        /// Backing field for LastUpdate; it holds DateTime.MinValue until a value is assigned.
        /// </summary>
        private global::System.DateTime _LastUpdate;
        partial void OnLastUpdateChanging(global::System.DateTime value);
        partial void OnLastUpdateChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> IsDirtySince
        {
            get
            {
                return _IsDirtySince;
            }
            set
            {
                // IsDirtySince is a nullable DateTime, so null is a valid stored value.
                // CreateEditOpened leaves it null, and this setter is the only place in this class
                // that gives it a time.
                OnIsDirtySinceChanging(value);
                ReportPropertyChanging("IsDirtySince");
                _IsDirtySince = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDirtySince");
                OnIsDirtySinceChanged();
            }
        }
        /// <summary>
        /// Nullable backing field; it starts as null, not as DateTime.MinValue.
        /// </summary>
        private Nullable<global::System.DateTime> _IsDirtySince;
        partial void OnIsDirtySinceChanging(Nullable<global::System.DateTime> value);
        partial void OnIsDirtySinceChanged();
        #endregion
    
        #region Propriétés de navigation
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EditOpened_Edit", "Edit")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Edit Edit
        {
            get
            {
                // This is the Edit end of FK_EditOpened_Edit. The role name "Edit" is the same as
                // in EditKeyword, but the relationship name differs, so the two classes keep
                // separate links to Edit.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditOpened_Edit", "Edit").Value;
            }
            // Assigning Value links this EditOpened row to a different Edit, and assigning null
            // unlinks it. Either way the change goes through the RelationshipManager, not through
            // the EditID scalar.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditOpened_Edit", "Edit").Value = value;
            }
        }
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Edit> EditReference
        {
            get
            {
                // Returns the EntityReference, which exposes Load and IsLoaded for fetching the
                // related Edit on demand.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditOpened_Edit", "Edit");
            }
            set
            {
                // A null reference is ignored. A non-null one initialises the relationship end,
                // which is how the serialized reference is restored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditOpened_Edit", "Edit", value);
                }
            }
        }
        #endregion
    }

    #endregion

    #region Entity Class
    /// <summary>
    /// Classe d'entité pour TORBETOR.IPDirector.DataAccess.DAExpression.EndCueConfig
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="EndCueConfig")]
    public partial class EndCueConfig : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Méthode de fabrique permettant de créer une nouvelle instance de la classe d'entité EndCueConfig.
        /// </summary>
        /// <param name="lsmSerialNum">Valeur initiale de la propriété LsmSerialNum.</param>
        /// <param name="channel">Valeur initiale de la propriété Channel.</param>
        /// <param name="gpiNb">Valeur initiale de la propriété GpiNb.</param>
        /// <param name="gpiType">Valeur initiale de la propriété GpiType.</param>
        public static EndCueConfig CreateEndCueConfig(global::System.Int32 lsmSerialNum, global::System.Byte channel, global::System.Byte gpiNb, global::System.Byte gpiType)
        {
            // LsmSerialNum and Channel form the composite key. The factory also sets GpiNb and
            // GpiType, the other non-nullable columns, while Duration and pulseDuration stay null.
            // The class declares no navigation properties, so the RelationshipManager holds no
            // related ends for it here.
            EndCueConfig endCueConfig = new EndCueConfig();
            endCueConfig.LsmSerialNum = lsmSerialNum;
            endCueConfig.Channel = channel;
            endCueConfig.GpiNb = gpiNb;
            endCueConfig.GpiType = gpiType;
            return endCueConfig;
        }
        #region Propriétés scalaires
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LsmSerialNum
        {
            get
            {
                return _LsmSerialNum;
            }
            set
            {
                // LsmSerialNum is the first key member, so an unchanged value skips the
                // notification sequence.
                if (_LsmSerialNum != value)
                {
                    OnLsmSerialNumChanging(value);
                    ReportPropertyChanging("LsmSerialNum");
                    // SetValidValue returns the Int32 as given, so any serial number, zero or
                    // negative included, is accepted here.
                    _LsmSerialNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LsmSerialNum");
                    OnLsmSerialNumChanged();
                }
            }
        }
        private global::System.Int32 _LsmSerialNum;
        partial void OnLsmSerialNumChanging(global::System.Int32 value);
        partial void OnLsmSerialNumChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Channel
        {
            get
            {
                return _Channel;
            }
            set
            {
                // Channel is the second key member and is guarded the same way. Two rows may share
                // an LsmSerialNum only if their Channel values differ.
                if (_Channel != value)
                {
                    OnChannelChanging(value);
                    ReportPropertyChanging("Channel");
                    // Channel is a Byte and ranges from 0 to 255. An int must be cast before
                    // assignment, and an unchecked cast such as (byte)256 wraps to 0.
                    _Channel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Channel");
                    OnChannelChanged();
                }
            }
        }
        private global::System.Byte _Channel;
        partial void OnChannelChanging(global::System.Byte value);
        partial void OnChannelChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> Duration
        {
            get
            {
                return _Duration;
            }
            set
            {
                // Duration is a nullable Int16: null stores no duration, and any other value lies
                // between -32768 and 32767.
                OnDurationChanging(value);
                ReportPropertyChanging("Duration");
                _Duration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Duration");
                OnDurationChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for Duration; the factory never sets it, so it starts as null.
        /// </summary>
        private Nullable<global::System.Int16> _Duration;
        partial void OnDurationChanging(Nullable<global::System.Int16> value);
        partial void OnDurationChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte GpiNb
        {
            get
            {
                return _GpiNb;
            }
            set
            {
                // GpiNb is a required Byte column with no equality guard, so each assignment runs
                // the full notification sequence.
                OnGpiNbChanging(value);
                ReportPropertyChanging("GpiNb");
                _GpiNb = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GpiNb");
                OnGpiNbChanged();
            }
        }
        private global::System.Byte _GpiNb;
        partial void OnGpiNbChanging(global::System.Byte value);
        partial void OnGpiNbChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte GpiType
        {
            get
            {
                return _GpiType;
            }
            set
            {
                // GpiType follows the same pattern as GpiNb: a required Byte, reported on every
                // set.
                OnGpiTypeChanging(value);
                ReportPropertyChanging("GpiType");
                _GpiType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GpiType");
                OnGpiTypeChanged();
            }
        }
        private global::System.Byte _GpiType;
        partial void OnGpiTypeChanging(global::System.Byte value);
        partial void OnGpiTypeChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> pulseDuration
        {
            get
            {
                return _pulseDuration;
            }
            set
            {
                // The lower-case name pulseDuration appears identically in the property, the hook
                // names and the reported string. The string must match the model's property name,
                // or the report call cannot find the member.
                OnpulseDurationChanging(value);
                ReportPropertyChanging("pulseDuration");
                _pulseDuration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("pulseDuration");
                OnpulseDurationChanged();
            }
        }
        /// <summary>
        /// Nullable Int16 backing field for pulseDuration; like Duration it starts as null.
        /// </summary>
        private Nullable<global::System.Int16> _pulseDuration;
        partial void OnpulseDurationChanging(Nullable<global::System.Int16> value);
        partial void OnpulseDurationChanged();
        #endregion
    
    }

    #endregion

    #region Entity Class

    /// <summary>
    /// Classe d'entité pour TORBETOR.IPDirector.DataAccess.DAExpression.EvnetroMetaDataProd
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="EvnetroMetaDataProd")]
    public partial class EvnetroMetaDataProd : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Méthode de fabrique permettant de créer une nouvelle instance de la classe d'entité EvnetroMetaDataProd.
        /// </summary>
        /// <param name="id">Valeur initiale de la propriété ID.</param>
        /// <param name="studioID">Valeur initiale de la propriété StudioID.</param>
        public static EvnetroMetaDataProd CreateEvnetroMetaDataProd(global::System.String id, global::System.Int32 studioID)
        {
            // The factory sets the string key ID and the required StudioID, and every other column
            // stays null. StudioID is set only as a scalar; the EvnetroStudio navigation is left
            // unset.
            EvnetroMetaDataProd evnetroMetaDataProd = new EvnetroMetaDataProd();
            evnetroMetaDataProd.ID = id;
            evnetroMetaDataProd.StudioID = studioID;
            return evnetroMetaDataProd;
        }
        #region Propriétés scalaires
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // For strings, != compares contents, so assigning an equal string from a different
                // instance also skips the notifications.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // Passing false makes SetValidValue reject null. Changing ID from "A1" to null
                    // passes the inequality guard, after which SetValidValue throws a
                    // ConstraintException and _ID keeps "A1".
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// String backing field for the key ID.
        /// </summary>
        private global::System.String _ID;
        partial void OnIDChanging(global::System.String value);
        partial void OnIDChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 StudioID
        {
            get
            {
                return _StudioID;
            }
            set
            {
                // StudioID is not a key and has no equality guard, so repeated assignments of the
                // same studio number are still reported.
                OnStudioIDChanging(value);
                ReportPropertyChanging("StudioID");
                _StudioID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StudioID");
                OnStudioIDChanged();
            }
        }
        private global::System.Int32 _StudioID;
        partial void OnStudioIDChanging(global::System.Int32 value);
        partial void OnStudioIDChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // Status is a nullable Int32, so null is stored as null and not converted to 0.
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private Nullable<global::System.Int32> _Status;
        partial void OnStatusChanging(Nullable<global::System.Int32> value);
        partial void OnStatusChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> StartedOn
        {
            get
            {
                return _StartedOn;
            }
            set
            {
                // StartedOn is nullable, so null means no start time has been stored. A DateTime
                // passes through unchanged.
                OnStartedOnChanging(value);
                ReportPropertyChanging("StartedOn");
                _StartedOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartedOn");
                OnStartedOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _StartedOn;
        partial void OnStartedOnChanging(Nullable<global::System.DateTime> value);
        partial void OnStartedOnChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Acronyme_Emission
        {
            get
            {
                return _Acronyme_Emission;
            }
            set
            {
                OnAcronyme_EmissionChanging(value);
                ReportPropertyChanging("Acronyme_Emission");
                // Passing true lets SetValidValue accept null for Acronyme_Emission, matching
                // IsNullable=true on the attribute.
                _Acronyme_Emission = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Acronyme_Emission");
                OnAcronyme_EmissionChanged();
            }
        }
        private global::System.String _Acronyme_Emission;
        partial void OnAcronyme_EmissionChanging(global::System.String value);
        partial void OnAcronyme_EmissionChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Titre_Emission
        {
            get
            {
                return _Titre_Emission;
            }
            set
            {
                OnTitre_EmissionChanging(value);
                ReportPropertyChanging("Titre_Emission");
                // Titre_Emission uses the same nullable string path as Acronyme_Emission; null is
                // stored as null.
                _Titre_Emission = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Titre_Emission");
                OnTitre_EmissionChanged();
            }
        }
        private global::System.String _Titre_Emission;
        partial void OnTitre_EmissionChanging(global::System.String value);
        partial void OnTitre_EmissionChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Numero_Production
        {
            get
            {
                return _Numero_Production;
            }
            set
            {
                OnNumero_ProductionChanging(value);
                ReportPropertyChanging("Numero_Production");
                // Numero_Production is held as a nullable string, so its contents are not parsed
                // or checked here.
                _Numero_Production = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Numero_Production");
                OnNumero_ProductionChanged();
            }
        }
        private global::System.String _Numero_Production;
        partial void OnNumero_ProductionChanging(global::System.String value);
        partial void OnNumero_ProductionChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ID_Bin
        {
            get
            {
                return _ID_Bin;
            }
            set
            {
                OnID_BinChanging(value);
                ReportPropertyChanging("ID_Bin");
                // ID_Bin is a nullable Int32, and null and 0 are distinct stored values.
                _ID_Bin = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID_Bin");
                OnID_BinChanged();
            }
        }
        private Nullable<global::System.Int32> _ID_Bin;
        partial void OnID_BinChanging(Nullable<global::System.Int32> value);
        partial void OnID_BinChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> TypePrise
        {
            get
            {
                return _TypePrise;
            }
            set
            {
                OnTypePriseChanging(value);
                ReportPropertyChanging("TypePrise");
                // TypePrise is a nullable Int32 with no range check; any int or null is stored.
                _TypePrise = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TypePrise");
                OnTypePriseChanged();
            }
        }
        private Nullable<global::System.Int32> _TypePrise;
        partial void OnTypePriseChanging(Nullable<global::System.Int32> value);
        partial void OnTypePriseChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IDPrise
        {
            get
            {
                return _IDPrise;
            }
            set
            {
                OnIDPriseChanging(value);
                ReportPropertyChanging("IDPrise");
                // IDPrise follows the same nullable Int32 pattern as TypePrise.
                _IDPrise = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDPrise");
                OnIDPriseChanged();
            }
        }
        private Nullable<global::System.Int32> _IDPrise;
        partial void OnIDPriseChanging(Nullable<global::System.Int32> value);
        partial void OnIDPriseChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> TypePJ
        {
            get
            {
                return _TypePJ;
            }
            set
            {
                OnTypePJChanging(value);
                ReportPropertyChanging("TypePJ");
                // TypePJ is a nullable Int32 that is stored as given.
                _TypePJ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TypePJ");
                OnTypePJChanged();
            }
        }
        private Nullable<global::System.Int32> _TypePJ;
        partial void OnTypePJChanging(Nullable<global::System.Int32> value);
        partial void OnTypePJChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IDPJ
        {
            get
            {
                return _IDPJ;
            }
            set
            {
                OnIDPJChanging(value);
                ReportPropertyChanging("IDPJ");
                // IDPJ is a nullable Int32 that is reported on every assignment, like the other
                // non-key columns.
                _IDPJ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDPJ");
                OnIDPJChanged();
            }
        }
        private Nullable<global::System.Int32> _IDPJ;
        partial void OnIDPJChanging(Nullable<global::System.Int32> value);
        partial void OnIDPJChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Commentaire
        {
            get
            {
                return _Commentaire;
            }
            set
            {
                OnCommentaireChanging(value);
                ReportPropertyChanging("Commentaire");
                // Commentaire accepts null through SetValidValue(value, true). No length limit is
                // enforced in this setter.
                _Commentaire = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Commentaire");
                OnCommentaireChanged();
            }
        }
        private global::System.String _Commentaire;
        partial void OnCommentaireChanging(global::System.String value);
        partial void OnCommentaireChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> Counter
        {
            get
            {
                return _Counter;
            }
            set
            {
                OnCounterChanging(value);
                ReportPropertyChanging("Counter");
                // Counter is typed as a nullable DateTime, so it holds a point in time or null,
                // not a number.
                _Counter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Counter");
                OnCounterChanged();
            }
        }
        private Nullable<global::System.DateTime> _Counter;
        partial void OnCounterChanging(Nullable<global::System.DateTime> value);
        partial void OnCounterChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> AsRunLogChannelLsmSN
        {
            get
            {
                return _AsRunLogChannelLsmSN;
            }
            set
            {
                OnAsRunLogChannelLsmSNChanging(value);
                ReportPropertyChanging("AsRunLogChannelLsmSN");
                // AsRunLogChannelLsmSN has the same Int32 type as EndCueConfig.LsmSerialNum, but
                // here it is nullable, and no relationship between the two classes is declared.
                _AsRunLogChannelLsmSN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AsRunLogChannelLsmSN");
                OnAsRunLogChannelLsmSNChanged();
            }
        }
        private Nullable<global::System.Int32> _AsRunLogChannelLsmSN;
        partial void OnAsRunLogChannelLsmSNChanging(Nullable<global::System.Int32> value);
        partial void OnAsRunLogChannelLsmSNChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> AsRunLogChannelNum
        {
            get
            {
                return _AsRunLogChannelNum;
            }
            set
            {
                OnAsRunLogChannelNumChanging(value);
                ReportPropertyChanging("AsRunLogChannelNum");
                // AsRunLogChannelNum is a nullable Byte, the nullable form of
                // EndCueConfig.Channel's type, so a non-null value lies between 0 and 255.
                _AsRunLogChannelNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AsRunLogChannelNum");
                OnAsRunLogChannelNumChanged();
            }
        }
        private Nullable<global::System.Byte> _AsRunLogChannelNum;
        partial void OnAsRunLogChannelNumChanging(Nullable<global::System.Byte> value);
        partial void OnAsRunLogChannelNumChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AsRunLogFile
        {
            get
            {
                return _AsRunLogFile;
            }
            set
            {
                OnAsRunLogFileChanging(value);
                ReportPropertyChanging("AsRunLogFile");
                // AsRunLogFile is a nullable string stored as given; nothing here checks it as a
                // path.
                _AsRunLogFile = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AsRunLogFile");
                OnAsRunLogFileChanged();
            }
        }
        private global::System.String _AsRunLogFile;
        partial void OnAsRunLogFileChanging(global::System.String value);
        partial void OnAsRunLogFileChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VarID
        {
            get
            {
                return _VarID;
            }
            set
            {
                OnVarIDChanging(value);
                ReportPropertyChanging("VarID");
                // VarID is a nullable string. It is not a key, so unlike ID it has no equality
                // guard and accepts null.
                _VarID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VarID");
                OnVarIDChanged();
            }
        }
        private global::System.String _VarID;
        partial void OnVarIDChanging(global::System.String value);
        partial void OnVarIDChanged();
        #endregion
    
        #region Propriétés de navigation
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Evnetro_META_DATA_PROD_Evnetro_Studio", "EvnetroStudio")]
        public EvnetroStudio EvnetroStudio
        {
            get
            {
                // This is the single-studio side of FK_Evnetro_META_DATA_PROD_Evnetro_Studio. It
                // is null until the studio is loaded or attached. The relationship and role
                // strings must match the model exactly, because a mismatch fails at run time, not
                // at build time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EvnetroStudio>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Evnetro_META_DATA_PROD_Evnetro_Studio", "EvnetroStudio").Value;
            }
            // Both ends use FK_Evnetro_META_DATA_PROD_Evnetro_Studio, so assigning a studio here
            // also adds this row to that studio's EvnetroMetaDataProd collection through the
            // RelationshipManager's relationship fix-up. Assigning null removes it from that
            // collection.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EvnetroStudio>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Evnetro_META_DATA_PROD_Evnetro_Studio", "EvnetroStudio").Value = value;
            }
        }
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<EvnetroStudio> EvnetroStudioReference
        {
            get
            {
                // Returns the EntityReference for the studio end, for explicit Load calls or for
                // reading the related EntityKey.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EvnetroStudio>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Evnetro_META_DATA_PROD_Evnetro_Studio", "EvnetroStudio");
            }
            set
            {
                // A null assignment is ignored. A non-null reference initialises the studio end,
                // which is how deserialization restores it.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EvnetroStudio>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Evnetro_META_DATA_PROD_Evnetro_Studio", "EvnetroStudio", value);
                }
            }
        }
        #endregion
    }

    #endregion

    #region Entity Class

    /// <summary>
    /// Classe d'entité pour TORBETOR.IPDirector.DataAccess.DAExpression.EvnetroStudio
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="EvnetroStudio")]
    public partial class EvnetroStudio : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Méthode de fabrique permettant de créer une nouvelle instance de la classe d'entité EvnetroStudio.
        /// </summary>
        /// <param name="id">Valeur initiale de la propriété ID.</param>
        public static EvnetroStudio CreateEvnetroStudio(global::System.Int32 id)
        {
            // Only the key ID is set. Name and Description stay null, and the EvnetroMetaDataProd
            // collection is not touched.
            EvnetroStudio evnetroStudio = new EvnetroStudio();
            evnetroStudio.ID = id;
            return evnetroStudio;
        }
        #region Propriétés scalaires
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ID is the only key of EvnetroStudio, so equal values skip the notification
                // sequence.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Name is a nullable string, and SetValidValue(value, true) lets null through.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // Description is handled the same way as Name: nullable, no length check, and
                // reported on every set.
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        /// <summary>
        /// Backing field for Description; it starts as null.
        /// </summary>
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        #endregion
    
        #region Propriétés de navigation
        /// <summary>
        /// Pas de documentation disponible.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Evnetro_META_DATA_PROD_Evnetro_Studio", "EvnetroMetaDataProd")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<EvnetroMetaDataProd> EvnetroMetaDataProd
        {
            get
            {
                // GetRelatedCollection hands back this entity's EntityCollection and creates it on
                // first request. Callers get an empty collection, not null, when no
                // EvnetroMetaDataProd rows are loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EvnetroMetaDataProd>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Evnetro_META_DATA_PROD_Evnetro_Studio", "EvnetroMetaDataProd");
            }
            set
            {
                // Assigning null is ignored, so clearing the related rows means removing items
                // from the collection the getter returns, not setting the property to null. A
                // non-null collection goes to InitializeRelatedCollection, the path used when
                // restoring a serialized graph.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EvnetroMetaDataProd>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Evnetro_META_DATA_PROD_Evnetro_Studio", "EvnetroMetaDataProd", value);
                }
            }
        }
        #endregion
    
    }

    #endregion
}
