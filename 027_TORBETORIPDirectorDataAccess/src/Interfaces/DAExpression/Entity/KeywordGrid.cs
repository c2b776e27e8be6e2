/*
 * Maps two linked records of a keyword grid onto Entity Framework object-services entities.
 * KeywordGridTab holds a tab with its grid number, position number and name, and KeywordGridElem
 * holds one keyword cell on a tab with an optional position, visibility flag and colours. Each
 * scalar setter calls ReportPropertyChanging, then StructuralObject.SetValidValue, then
 * ReportPropertyChanged, so the object context sees every write as a tracked change. Navigation
 * properties store nothing themselves. They ask the entity's RelationshipManager for one end of a
 * named relationship, so KeywordGridElem.KeywordGridTab and KeywordGridTab.KeywordGridElem read
 * and write the two ends of the same FK_ElemKeyWordGrid_KeyWordGridTab association.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entités
    /// <summary>
    /// One cell of a grid tab, identified by the pair TabID and Num. IsReference=true on the data
    /// contract keeps object identity during DataContract serialization. An element and its tab
    /// point at each other, and this setting writes each of them once instead of following the
    /// cycle forever.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="KeywordGridElem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class KeywordGridElem : EntityObject
    {
        /// <summary>
        /// Sets only the two key parts and KWID; PositionX, PositionY, Hide, BackColor and
        /// ForeColor stay null until assigned. For example, CreateKeywordGridElem(3, 7, 42) yields
        /// an entity with key (3, 7), KWID 42 and no position or colours. Each value passes through
        /// its property setter, so the new object already reports these writes, but it is not
        /// attached to any context.
        /// </summary>
        public static KeywordGridElem CreateKeywordGridElem(int tabID, int num, int kWID)
        {
            KeywordGridElem keywordGridElem = new KeywordGridElem();
            keywordGridElem.TabID = tabID;
            keywordGridElem.Num = num;
            keywordGridElem.KWID = kWID;
            return keywordGridElem;
        }
        private int _TabID;
        /// <summary>
        /// First half of the composite entity key; Num below is the second half, and only the pair
        /// identifies an element.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int TabID
        {
            get
            {
                return this._TabID;
            }
            set
            {
                // Equal values return early, so assigning the current key value again raises no
                // changing or changed notification and leaves the tracked state as it was.
                if (this._TabID != value)
                {
                    // The two reports must bracket the field write. The context captures the
                    // original value on the changing call and marks the property modified on the
                    // changed call, so moving the write outside them would lose the original
                    // value.
                    this.ReportPropertyChanging("TabID");
                    this._TabID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TabID");
                }
            }
        }
        private int _Num;
        /// <summary>
        /// Second half of the key; two elements on the same TabID must differ in Num to be tracked
        /// together.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Num
        {
            get
            {
                return this._Num;
            }
            set
            {
                if (this._Num != value)
                {
                    this.ReportPropertyChanging("Num");
                    this._Num = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Num");
                }
            }
        }
        private int _KWID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int KWID
        {
            get
            {
                return this._KWID;
            }
            set
            {
                // Unlike the key setters, this setter has no equality check, so assigning the same
                // KWID still reports a change to the context.
                this.ReportPropertyChanging("KWID");
                this._KWID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("KWID");
            }
        }
        /// <summary>
        /// A present coordinate lies in 0 to 255 because the type is byte, and null means no
        /// coordinate is stored.
        /// </summary>
        private Nullable<byte> _PositionX;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> PositionX
        {
            get
            {
                return this._PositionX;
            }
            set
            {
                this.ReportPropertyChanging("PositionX");
                this._PositionX = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PositionX");
            }
        }
        private Nullable<byte> _PositionY;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> PositionY
        {
            get
            {
                return this._PositionY;
            }
            set
            {
                this.ReportPropertyChanging("PositionY");
                this._PositionY = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PositionY");
            }
        }
        /// <summary>
        /// Three-state flag: true, false, or null when nothing is stored; callers must decide how
        /// to treat null.
        /// </summary>
        private Nullable<bool> _Hide;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> Hide
        {
            get
            {
                return this._Hide;
            }
            set
            {
                this.ReportPropertyChanging("Hide");
                this._Hide = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Hide");
            }
        }
        /// <summary>
        /// Colours are kept as plain nullable ints; this class neither converts nor range-checks
        /// them, and ForeColor below follows the same rule.
        /// </summary>
        private Nullable<int> _BackColor;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> BackColor
        {
            get
            {
                return this._BackColor;
            }
            set
            {
                this.ReportPropertyChanging("BackColor");
                this._BackColor = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BackColor");
            }
        }
        private Nullable<int> _ForeColor;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ForeColor
        {
            get
            {
                return this._ForeColor;
            }
            set
            {
                this.ReportPropertyChanging("ForeColor");
                this._ForeColor = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ForeColor");
            }
        }
    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore leave this reference out of XML and SOAP serialization.
        /// DataMember keeps it in DataContract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ElemKeyWordGrid_KeyWord", "Keyword")]
        public Keyword Keyword
        {
            get
            {
                // Looks up the reference end by relationship name and target role and returns its
                // Value. The setter writes to that same end, so Keyword and KeywordReference.Value
                // always agree.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordGrid_KeyWord", "Keyword").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordGrid_KeyWord", "Keyword").Value = value;
            }
        }        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Keyword> KeywordReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordGrid_KeyWord", "Keyword");
            }
            set
            {
                // A null assignment is ignored and the current reference object stays. A non-null
                // value is installed through InitializeRelatedReference, which lets a deserialized
                // reference be reattached to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordGrid_KeyWord", "Keyword", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ElemKeyWordGrid_KeyWordGridTab", "KeywordGridTab")]
        public KeywordGridTab KeywordGridTab
        {
            get
            {
                // This end and KeywordGridTab.KeywordGridElem belong to one association, and the
                // relationship manager keeps them in step. Setting the tab here shows up in that
                // tab's element collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordGridTab>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordGrid_KeyWordGridTab", "KeywordGridTab").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordGridTab>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordGrid_KeyWordGridTab", "KeywordGridTab").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<KeywordGridTab> KeywordGridTabReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordGridTab>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordGrid_KeyWordGridTab", "KeywordGridTab");
            }
            set
            {
                // Same null rule as KeywordReference: a null is ignored, and anything else
                // replaces the reference end for FK_ElemKeyWordGrid_KeyWordGridTab.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<KeywordGridTab>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordGrid_KeyWordGridTab", "KeywordGridTab", value);
                }
            }
        }
        #endregion
    }
    
    #endregion
    #region Entités
    /// <summary>
    /// One tab of a keyword grid, keyed by ID alone. KWGridID and Number are ordinary required
    /// columns, and the elements placed on the tab are reached through the KeywordGridElem
    /// collection.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="KeywordGridTab")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class KeywordGridTab : EntityObject
    {
        /// <summary>
        /// Fills all four non-nullable scalars through their setters. Because Name rejects null,
        /// passing a null name throws before the entity is returned.
        /// </summary>
        public static KeywordGridTab CreateKeywordGridTab(int id, int kWGridID, byte number, string name)
        {
            KeywordGridTab keywordGridTab = new KeywordGridTab();
            keywordGridTab.ID = id;
            keywordGridTab.KWGridID = kWGridID;
            keywordGridTab.Number = number;
            keywordGridTab.Name = name;
            return keywordGridTab;
        }
        private int _ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Key guard: an unchanged ID produces no notifications, and any other value is
                // reported before and after the write.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _KWGridID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int KWGridID
        {
            get
            {
                return this._KWGridID;
            }
            set
            {
                // No equality check, so every assignment is reported, even one that repeats the
                // current grid ID.
                this.ReportPropertyChanging("KWGridID");
                this._KWGridID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("KWGridID");
            }
        }
        /// <summary>
        /// A byte, so tab numbers range from 0 to 255; a larger value does not fit the type.
        /// </summary>
        private byte _Number;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Number
        {
            get
            {
                return this._Number;
            }
            set
            {
                this.ReportPropertyChanging("Number");
                this._Number = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Number");
            }
        }
        private string _Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The false argument marks Name as non-nullable, matching IsNullable=false on the
                // attribute. A null value throws here, and the field keeps its old value.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
    
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordGridTab_KeyWordGrid", "KeywordGrid")]
        public KeywordGrid KeywordGrid
        {
            get
            {
                // Reads the grid end of FK_KeyWordGridTab_KeyWordGrid; the setter writes to that
                // same end, so this property and KeywordGridReference.Value always agree.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordGrid>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridTab_KeyWordGrid", "KeywordGrid").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordGrid>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridTab_KeyWordGrid", "KeywordGrid").Value = value;
            }
        }        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<KeywordGrid> KeywordGridReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordGrid>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridTab_KeyWordGrid", "KeywordGrid");
            }
            set
            {
                // Null is ignored; only a non-null reference object is installed for the grid
                // association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<KeywordGrid>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridTab_KeyWordGrid", "KeywordGrid", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ElemKeyWordGrid_KeyWordGridTab", "KeywordGridElem")]
        public EntityCollection<KeywordGridElem> KeywordGridElem
        {
            get
            {
                // Returns the tab's side of the same association that
                // KeywordGridElem.KeywordGridTab uses. Elements are added to or removed from this
                // collection rather than replacing it, since the setter only initializes a
                // collection and skips null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KeywordGridElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordGrid_KeyWordGridTab", "KeywordGridElem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KeywordGridElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordGrid_KeyWordGridTab", "KeywordGridElem", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
}
