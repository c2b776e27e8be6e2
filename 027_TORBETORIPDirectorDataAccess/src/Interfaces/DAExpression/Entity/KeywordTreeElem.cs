/*
 * Maps one KeywordTreeElem row for Entity Framework's object services. Seven scalar properties
 * hold the row's columns, and four navigation properties reach related Keyword, KeywordTree and
 * other KeywordTreeElem entities through the relationship manager inherited from EntityObject.
 * Every scalar setter runs the same sequence: a partial Changing hook, ReportPropertyChanging, the
 * field write through StructuralObject.SetValidValue, ReportPropertyChanged, and a partial Changed
 * hook. That order lets the change tracker record the old value before the field is replaced.
 * Navigation properties keep no fields; each access looks up the relationship by name and role, so
 * those strings must match the model exactly.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Usings

    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #endregion Usings

    /// <summary>
    /// <para>EntityType name='KeywordTreeElem'.</para>
    /// <para>Namespace name='DAExpression'.</para>
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="KeywordTreeElem")]
    public partial class KeywordTreeElem : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create an instance of KeywordTreeElem class.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="keywordTreeID">Initial value of the KeywordTreeID property.</param>
        /// <param name="kWID">Initial value of the KWID property.</param>
        public static KeywordTreeElem CreateKeywordTreeElem(global::System.Int32 id, global::System.Int32 keywordTreeID, global::System.Int32 kWID)
        {
            // Fills only the three non-nullable properties, so ParentID, Left, Right, Level and
            // NParentID stay null. Each assignment goes through its property setter, so hooks and
            // change notifications fire as for any later write. Example: CreateKeywordTreeElem(0,
            // 5, 7) leaves ID untouched, because 0 already equals the default of _ID, so no ID
            // notification is raised. KeywordTreeID and KWID still report their changes.
            KeywordTreeElem keywordTreeElem = new KeywordTreeElem();
            keywordTreeElem.ID = id;
            keywordTreeElem.KeywordTreeID = keywordTreeID;
            keywordTreeElem.KWID = kWID;
            return keywordTreeElem;
        }

        #endregion Factory Method

        #region Primitive Properties

        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ID is the entity key, so its setter does nothing when the value is unchanged: no
                // hook and no notification. The other scalar setters in this class have no such
                // check and report even a write of the same value.
                if (_ID != value)
                {
                    // The Changing hook runs before any notification, so an implementation in
                    // another part of this partial class sees both the old _ID and the proposed
                    // value. A partial method with no implementation is removed together with its
                    // call, so an unused hook costs nothing.
                    OnIDChanging(value);
                    // ReportPropertyChanging has to come before the write so the change tracker
                    // can capture the original value. ReportPropertyChanged afterwards marks the
                    // property as modified and raises PropertyChanged. Writing the field directly,
                    // or reversing the order, would leave the change unseen by the tracker.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key. Writes that should be tracked must go through ID rather than
        /// through this field.
        /// </summary>
        private global::System.Int32 _ID;
        /// <summary>
        /// Partial hooks around each ID write. An implementation, if supplied in another part of
        /// the class, runs before and after the tracked change.
        /// </summary>
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// There are no comments for Property ParentID in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> ParentID
        {
            get
            {
                return _ParentID;
            }
            set
            {
                // Unlike ID, ParentID reports a change on every write, even when the new value
                // equals the current one. Null is accepted because the column is nullable.
                OnParentIDChanging(value);
                ReportPropertyChanging("ParentID");
                _ParentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ParentID");
                OnParentIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ParentID;
        partial void OnParentIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnParentIDChanged();
    
        /// <summary>
        /// There are no comments for Property Left in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> Left
        {
            get
            {
                return _Left;
            }
            set
            {
                // Left, Right and Level follow the same nullable pattern as ParentID.
                // SetValidValue returns a nullable value type as given, so this class enforces no
                // relation or range between these values.
                OnLeftChanging(value);
                ReportPropertyChanging("Left");
                _Left = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Left");
                OnLeftChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Left;
        partial void OnLeftChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnLeftChanged();
    
        /// <summary>
        /// There are no comments for Property Right in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> Right
        {
            get
            {
                return _Right;
            }
            set
            {
                OnRightChanging(value);
                ReportPropertyChanging("Right");
                _Right = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Right");
                OnRightChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Right;
        partial void OnRightChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnRightChanged();
    
        /// <summary>
        /// There are no comments for Property Level in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Byte> Level
        {
            get
            {
                return _Level;
            }
            set
            {
                // Level is a nullable byte, so it holds 0 to 255 or null. A number outside that
                // range has to be converted by the caller before it can reach this setter.
                OnLevelChanging(value);
                ReportPropertyChanging("Level");
                _Level = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Level");
                OnLevelChanged();
            }
        }
        private global::System.Nullable<global::System.Byte> _Level;
        partial void OnLevelChanging(global::System.Nullable<global::System.Byte> value);
        partial void OnLevelChanged();
    
        /// <summary>
        /// There are no comments for Property KeywordTreeID in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 KeywordTreeID
        {
            get
            {
                return _KeywordTreeID;
            }
            set
            {
                // KeywordTreeID is non-nullable but not part of the key, so there is no equality
                // guard, and every write reports a change.
                OnKeywordTreeIDChanging(value);
                ReportPropertyChanging("KeywordTreeID");
                _KeywordTreeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KeywordTreeID");
                OnKeywordTreeIDChanged();
            }
        }
        private global::System.Int32 _KeywordTreeID;
        partial void OnKeywordTreeIDChanging(global::System.Int32 value);
        partial void OnKeywordTreeIDChanged();
    
        /// <summary>
        /// There are no comments for Property KWID in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 KWID
        {
            get
            {
                return _KWID;
            }
            set
            {
                // The factory sets both KWID and KeywordTreeID, so a new element carries both
                // numbers even before any Keyword or KeywordTree entity is attached through the
                // navigation properties.
                OnKWIDChanging(value);
                ReportPropertyChanging("KWID");
                _KWID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KWID");
                OnKWIDChanged();
            }
        }
        private global::System.Int32 _KWID;
        partial void OnKWIDChanging(global::System.Int32 value);
        partial void OnKWIDChanged();
    
        /// <summary>
        /// There are no comments for Property NParentID in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> NParentID
        {
            get
            {
                return _NParentID;
            }
            set
            {
                // NParentID is a nullable column separate from ParentID. Nothing in this class
                // keeps the two consistent with each other.
                OnNParentIDChanging(value);
                ReportPropertyChanging("NParentID");
                _NParentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NParentID");
                OnNParentIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _NParentID;
        partial void OnNParentIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnNParentIDChanged();

        #endregion Primitive Properties

        #region Navigation Properties

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ElemKeyWordTree_KeyWord", "Keyword")]
        public Keyword Keyword
        {
            get
            {
                // Looks up the Keyword end of FK_ElemKeyWordTree_KeyWord on every call and returns
                // its Value. The result is null when the related Keyword is not loaded or not set;
                // loading is done through KeywordReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_KeyWord", "Keyword").Value;
            }
            // Assigning Value changes the relationship in the relationship manager. The
            // relationship and role strings here must match those in the getter, or the two would
            // address different ends.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_KeyWord", "Keyword").Value = value;
            }
        }
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Keyword> KeywordReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can load it or read its EntityKey
                // without going through the Value shortcut that Keyword uses.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_KeyWord", "Keyword");
            }
            set
            {
                // A null assignment is ignored and the current reference stays in place. A
                // non-null one goes to InitializeRelatedReference. Because the property carries
                // DataMember, this is the setter a DataContract deserializer reaches.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_KeyWord", "Keyword", value);
                }
            }
        }

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ElemKeyWordTree_KeyWordTree", "KeywordTree")]
        public KeywordTree KeywordTree
        {
            get
            {
                // Same lookup as Keyword, for the KeywordTree end of
                // FK_ElemKeyWordTree_KeyWordTree. It returns null when that KeywordTree is not
                // loaded or not set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordTree>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_KeyWordTree", "KeywordTree").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordTree>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_KeyWordTree", "KeywordTree").Value = value;
            }
        }
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<KeywordTree> KeywordTreeReference
        {
            get
            {
                // Gives access to the KeywordTree reference object, for explicit loading or for
                // reading its key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordTree>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_KeyWordTree", "KeywordTree");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<KeywordTree>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_KeyWordTree", "KeywordTree", value);
                }
            }
        }

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ElemKeyWordTree_ElemKeyWordTree", "KeywordTreeElem1")]
        public EntityCollection<KeywordTreeElem> KeywordTreeElem1
        {
            get
            {
                // KeywordTreeElem1 and KeywordTreeElem2 are the two ends of the single
                // relationship FK_ElemKeyWordTree_ElemKeyWordTree. This collection is the many
                // end, role KeywordTreeElem1, and KeywordTreeElem2 is the one end, role
                // KeywordTreeElem. So adding element B to A.KeywordTreeElem1 makes A the
                // KeywordTreeElem2 of B. Because the class is a DataContract with IsReference set
                // to true, such a cycle serializes as references instead of looping.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KeywordTreeElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_ElemKeyWordTree", "KeywordTreeElem1");
            }
            set
            {
                // As with the reference properties, a null collection assignment is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KeywordTreeElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_ElemKeyWordTree", "KeywordTreeElem1", value);
                }
            }
        }

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ElemKeyWordTree_ElemKeyWordTree", "KeywordTreeElem")]
        public KeywordTreeElem KeywordTreeElem2
        {
            get
            {
                // The property is named KeywordTreeElem2, but its role is KeywordTreeElem. The
                // lookup uses the role string, not the property name, so renaming the property
                // leaves the mapping intact.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordTreeElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_ElemKeyWordTree", "KeywordTreeElem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordTreeElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_ElemKeyWordTree", "KeywordTreeElem").Value = value;
            }
        }
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<KeywordTreeElem> KeywordTreeElem2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordTreeElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_ElemKeyWordTree", "KeywordTreeElem");
            }
            set
            {
                // A null assignment leaves the existing reference unchanged, the same as
                // KeywordReference and KeywordTreeReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<KeywordTreeElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_ElemKeyWordTree", "KeywordTreeElem", value);
                }
            }
        }
        #endregion
    }
}
