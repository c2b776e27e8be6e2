#pragma warning disable 1591

using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region EntityDictionary
    #region DC_Production
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_Production")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class DC_Production : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DC_Production object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="currentScene">Initial value of the CurrentScene property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="left">Initial value of the Left property.</param>
        /// <param name="right">Initial value of the Right property.</param>
        /// <param name="level">Initial value of the Level property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        public static DC_Production CreateDC_Production(global::System.Int32 id, global::System.String name, global::System.DateTime creationDate, global::System.Int16 currentScene, global::System.Byte type, global::System.Int32 left, global::System.Int32 right, global::System.Byte level, global::System.Guid guid)
        {
            // The object is built through its public setters, so each assignment runs the same
            // change-reporting calls as any later edit. The object is not attached to a context
            // yet, so nothing is tracked until it is added. The nullable columns BinID,
            // DCSettingsID, ProfileID, TCTrack, NParentID, Owner and EDLStatus keep their null
            // defaults and have to be set afterwards.
            DC_Production dC_Production = new DC_Production();
            // ID is the entity key. The key setter compares values first, so an id of 0, which
            // equals the field default, skips both change notifications here.
            dC_Production.ID = id;
            // Name is declared non-nullable, so a null name passed to the factory makes this
            // setter throw before any object is returned.
            dC_Production.Name = name;
            // CreationDate is stored exactly as passed. The factory does not substitute the
            // current time or any other value.
            dC_Production.CreationDate = creationDate;
            dC_Production.CurrentScene = currentScene;
            dC_Production.Type = type;
            dC_Production.Left = left;
            dC_Production.Right = right;
            dC_Production.Level = level;
            dC_Production.Guid = guid;
            return dC_Production;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                // Returns the key as it is held in memory. This is the value last assigned, or 0
                // on an object built with the bare constructor.
                return _ID;
            }
            set
            {
                // The key setter runs the change-tracking calls only when the value differs, so
                // assigning the current key again does nothing. An actual change on an attached
                // entity is refused by the change tracker, because key members may not be modified
                // once the entity is tracked.
                if (_ID != value)
                {
                    // The string must match the property name exactly, because the state manager
                    // uses it to find the member and record its original value before the write.
                    this.ReportPropertyChanging("ID");
                    // For an Int32, SetValidValue returns the value unchanged. The call is made in
                    // every setter in this class.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key. It holds 0 until the factory or the setter assigns a
        /// value.
        /// </summary>
        private global::System.Int32 _ID = default(global::System.Int32);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Unlike the key setter, this setter reports a change even when the new name
                // equals the old one, so every assignment on a tracked entity is reported as a
                // change.
                this.ReportPropertyChanging("Name");
                // Passing false marks the column as non-nullable, so SetValidValue throws on null
                // and this setter never stores null.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Null on an object built with the bare constructor until Name is assigned. The non-null
        /// rule is enforced only when the setter runs.
        /// </summary>
        private global::System.String _Name = default(global::System.String);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                // DateTime is a value type, so SetValidValue passes it through without any range
                // check in this class.
                this.ReportPropertyChanging("CreationDate");
                _CreationDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreationDate");
            }
        }
        /// <summary>
        /// Starts at DateTime.MinValue, which is the value a production created without the factory
        /// keeps until a date is assigned.
        /// </summary>
        private global::System.DateTime _CreationDate = default(global::System.DateTime);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 CurrentScene
        {
            get
            {
                return _CurrentScene;
            }
            set
            {
                // Int16 column. The type itself bounds values to -32768..32767, and nothing here
                // narrows that range further.
                this.ReportPropertyChanging("CurrentScene");
                _CurrentScene = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CurrentScene");
            }
        }
        private global::System.Int16 _CurrentScene = default(global::System.Int16);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> BinID
        {
            get
            {
                return _BinID;
            }
            set
            {
                // BinID uses the Nullable<Int32> overload, which accepts null in line with
                // IsNullable=true. Assigning null clears the column.
                this.ReportPropertyChanging("BinID");
                _BinID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BinID");
            }
        }
        /// <summary>
        /// Has no initializer. A nullable field starts as null, and the factory leaves it that way.
        /// </summary>
        private Nullable<global::System.Int32> _BinID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Byte column, so any assigned value already lies in 0..255. No further limit is
                // applied here.
                this.ReportPropertyChanging("Type");
                _Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Type");
            }
        }
        private global::System.Byte _Type = default(global::System.Byte);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Left
        {
            get
            {
                return _Left;
            }
            set
            {
                // Left is stored as given. No check in this class ties it to Right or Level.
                this.ReportPropertyChanging("Left");
                _Left = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Left");
            }
        }
        private global::System.Int32 _Left = default(global::System.Int32);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Right
        {
            get
            {
                return _Right;
            }
            set
            {
                // Right, like Left, is written without comparing it to the current value. Nothing
                // here checks it against Left, so any pair of integers is accepted.
                this.ReportPropertyChanging("Right");
                _Right = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Right");
            }
        }
        private global::System.Int32 _Right = default(global::System.Int32);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Level
        {
            get
            {
                return _Level;
            }
            set
            {
                // Level is a byte in 0..255 and is not validated against the other columns.
                this.ReportPropertyChanging("Level");
                _Level = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Level");
            }
        }
        private global::System.Byte _Level = default(global::System.Byte);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> DCSettingsID
        {
            get
            {
                return _DCSettingsID;
            }
            set
            {
                // DCSettingsID is nullable. Null is both the default and a valid value to assign,
                // because the nullable overload of SetValidValue is used.
                this.ReportPropertyChanging("DCSettingsID");
                _DCSettingsID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DCSettingsID");
            }
        }
        private Nullable<global::System.Int32> _DCSettingsID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ProfileID
        {
            get
            {
                return _ProfileID;
            }
            set
            {
                // ProfileID follows the same nullable pattern: null is stored as is, and any Int32
                // is accepted.
                this.ReportPropertyChanging("ProfileID");
                _ProfileID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProfileID");
            }
        }
        private Nullable<global::System.Int32> _ProfileID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> TCTrack
        {
            get
            {
                return _TCTrack;
            }
            set
            {
                // TCTrack is the only Int64 column on the entity. It is nullable and starts as
                // null, so code reading it has to handle the missing case.
                this.ReportPropertyChanging("TCTrack");
                _TCTrack = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TCTrack");
            }
        }
        private Nullable<global::System.Int64> _TCTrack;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> NParentID
        {
            get
            {
                return _NParentID;
            }
            set
            {
                // NParentID is nullable. A null value is kept as null rather than replaced with 0.
                this.ReportPropertyChanging("NParentID");
                _NParentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NParentID");
            }
        }
        private global::System.Nullable<global::System.Int32> _NParentID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                // Guid is non-nullable. SetValidValue passes the value through, so this class
                // makes no uniqueness check on it.
                this.ReportPropertyChanging("Guid");
                _Guid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Guid");
            }
        }
        private global::System.Guid _Guid = default(global::System.Guid);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Owner
        {
            get
            {
                return _Owner;
            }
            set
            {
                this.ReportPropertyChanging("Owner");
                // Passing true marks Owner as nullable, so unlike Name a null string is accepted
                // and stored.
                _Owner = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Owner");
            }
        }
        /// <summary>
        /// Null by default, and it stays null unless a caller assigns an owner, because the factory
        /// does not take one.
        /// </summary>
        private global::System.String _Owner = default(global::System.String);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> EDLStatus
        {
            get
            {
                return _EDLStatus;
            }
            set
            {
                this.ReportPropertyChanging("EDLStatus");
                // EDLStatus is a nullable byte: either null or a value in 0..255.
                _EDLStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EDLStatus");
            }
        }
        private Nullable<global::System.Byte> _EDLStatus;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFDC_Prod__DC_Pr__10F7EFB4", "UFDC_Production_0")]
        public UFDC_Production_0 UFDC_Production_0
        {
            // Reads the related entity through the RelationshipManager, using the association's
            // full name and the target role. The getter returns null when no related entity is
            // present on that end.
            get
            {
                // The association string is namespace-qualified here, while the attribute above
                // gives the namespace and the name separately. Both must name the same association
                // in the model, or the manager cannot resolve the lookup.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__10F7EFB4", "UFDC_Production_0").Value;
            }
            // Assigning Value sets or replaces the single related entity. Assigning null removes
            // the relationship but does not delete either entity.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__10F7EFB4", "UFDC_Production_0").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<UFDC_Production_0> UFDC_Production_0Reference
        {
            get
            {
                // Returns the EntityReference itself rather than its Value. This gives callers
                // Load, IsLoaded and the related EntityKey for this end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__10F7EFB4", "UFDC_Production_0");
            }
            set
            {
                // Only a non-null reference is installed, through InitializeRelatedReference.
                // Because of the DataMember attribute this path is taken when the object is
                // deserialized, and assigning null leaves the existing reference as it is.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFDC_Production_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__10F7EFB4", "UFDC_Production_0", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFDC_Prod__DC_Pr__19E23B70", "UFDC_Production_3")]
        public UFDC_Production_3 UFDC_Production_3
        {
            get
            {
                // Same lookup as UFDC_Production_0 but through a different association. Each of
                // the six single-valued links uses its own association, so changing one leaves the
                // others alone.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__19E23B70", "UFDC_Production_3").Value;
            }
            // Setting Value here affects only this association, even though the related type names
            // differ only by their numeric suffix.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__19E23B70", "UFDC_Production_3").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<UFDC_Production_3> UFDC_Production_3Reference
        {
            get
            {
                // Returns the reference object for this end, with Load and IsLoaded available. Its
                // association string must match the one used by the property above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__19E23B70", "UFDC_Production_3");
            }
            set
            {
                // Null assignments are skipped, so deserializing a missing value cannot clear an
                // existing reference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFDC_Production_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__19E23B70", "UFDC_Production_3", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFDC_Prod__DC_Pr__349631AC", "UFDC_Production_4")]
        public UFDC_Production_4 UFDC_Production_4
        {
            get
            {
                // Reads the end whose role name is UFDC_Production_4. The result is null when that
                // end holds no entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__349631AC", "UFDC_Production_4").Value;
            }
            // Writes through GetRelatedReference(...).Value, so the relationship manager updates
            // both ends of this one association.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__349631AC", "UFDC_Production_4").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<UFDC_Production_4> UFDC_Production_4Reference
        {
            get
            {
                // Returns the EntityReference for this end so callers can check IsLoaded before
                // they read Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__349631AC", "UFDC_Production_4");
            }
            set
            {
                // Uses the same null guard as the other reference setters. Only a non-null value
                // is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFDC_Production_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__349631AC", "UFDC_Production_4", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFDC_Prod__DC_Pr__3FB2DE9D", "UFDC_Production_1")]
        public UFDC_Production_1 UFDC_Production_1
        {
            get
            {
                // Resolves the UFDC_Production_1 end through its own association and returns null
                // when the end is empty.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__3FB2DE9D", "UFDC_Production_1").Value;
            }
            // Replacing the value re-points only this association.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__3FB2DE9D", "UFDC_Production_1").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<UFDC_Production_1> UFDC_Production_1Reference
        {
            get
            {
                // Exposes the reference object for explicit loading of this end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__3FB2DE9D", "UFDC_Production_1");
            }
            set
            {
                // A null reference is ignored. A non-null one is installed with
                // InitializeRelatedReference, as with the other single-valued links.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFDC_Production_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__3FB2DE9D", "UFDC_Production_1", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFDC_Prod__DC_Pr__7A699017", "UFDC_Production_2")]
        public UFDC_Production_2 UFDC_Production_2
        {
            get
            {
                // Reads the UFDC_Production_2 end. As with the other links, an end that has not
                // been loaded reads as null.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__7A699017", "UFDC_Production_2").Value;
            }
            // Assigning null here removes only this link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__7A699017", "UFDC_Production_2").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<UFDC_Production_2> UFDC_Production_2Reference
        {
            get
            {
                // Returns the EntityReference so its Load method can fetch this end on demand.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__7A699017", "UFDC_Production_2");
            }
            set
            {
                // Null is skipped, so only a real reference object is installed.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFDC_Production_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__7A699017", "UFDC_Production_2", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_ProductionAccessProductionID", "DC_ProductionAccess")]
        public global::System.Data.Objects.DataClasses.EntityCollection<DC_ProductionAccess> DC_ProductionAccess
        {
            get
            {
                // Returns the EntityCollection of access rows for this production. Adding or
                // removing items changes the relationship, and because
                // DC_ProductionAccess.DC_Production uses the same association, the access row's
                // reference follows the change.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_ProductionAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_ProductionAccessProductionID", "DC_ProductionAccess");
            }
            set
            {
                // A null collection is ignored. A non-null one is attached with
                // InitializeRelatedCollection, which is the path DataContract deserialization
                // takes because of the DataMember attribute.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_ProductionAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_ProductionAccessProductionID", "DC_ProductionAccess", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFDC_Prod__DC_Pr__6BE66696", "UFDC_Production_5")]
        public UFDC_Production_5 UFDC_Production_5
        {
            get
            {
                // Reads the sixth single-valued link, whose role name is UFDC_Production_5. It
                // returns null when nothing is related.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__6BE66696", "UFDC_Production_5").Value;
            }
            // Setting Value updates only this association, not the access collection or the other
            // five links.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__6BE66696", "UFDC_Production_5").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<UFDC_Production_5> UFDC_Production_5Reference
        {
            get
            {
                // Gives access to the reference object for this last link so it can be loaded
                // explicitly.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFDC_Production_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__6BE66696", "UFDC_Production_5");
            }
            set
            {
                // Ignores null in the same way as the other Reference setters in both classes.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFDC_Production_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__6BE66696", "UFDC_Production_5", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #region DC_ProductionAccess
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_ProductionAccess")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class DC_ProductionAccess : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DC_ProductionAccess object.
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="productionID">Initial value of the ProductionID property.</param>
        /// <param name="isProprio">Initial value of the IsProprio property.</param>
        public static DC_ProductionAccess CreateDC_ProductionAccess(global::System.Int32 userID, global::System.Int32 productionID, global::System.Boolean isProprio)
        {
            // This entity has only three scalar columns and all of them are non-nullable, so the
            // factory fills every scalar property. Both navigation ends start empty.
            DC_ProductionAccess dC_ProductionAccess = new DC_ProductionAccess();
            // UserID and ProductionID together make up the entity key. For example, user 5 with
            // production 12 identifies exactly one access row, and a second row with the same pair
            // would carry the same key.
            dC_ProductionAccess.UserID = userID;
            dC_ProductionAccess.ProductionID = productionID;
            // IsProprio is a plain flag and plays no part in the key.
            dC_ProductionAccess.IsProprio = isProprio;
            return dC_ProductionAccess;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 UserID
        {
            get
            {
                // Returns the user half of the composite key.
                return _UserID;
            }
            set
            {
                // Applies the same equality guard as the production's ID setter, so re-assigning
                // the current user id is a no-op and no change is reported.
                if (_UserID != value)
                {
                    this.ReportPropertyChanging("UserID");
                    _UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("UserID");
                }
            }
        }
        /// <summary>
        /// Zero until assigned, which is the field default for the first half of the key.
        /// </summary>
        private global::System.Int32 _UserID = default(global::System.Int32);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ProductionID
        {
            get
            {
                return _ProductionID;
            }
            set
            {
                // The second key column uses the same guard. This setter does not touch the
                // DC_Production navigation reference below.
                if (_ProductionID != value)
                {
                    this.ReportPropertyChanging("ProductionID");
                    _ProductionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ProductionID");
                }
            }
        }
        /// <summary>
        /// Zero until assigned. Together with _UserID it forms the key that identifies this row.
        /// </summary>
        private global::System.Int32 _ProductionID = default(global::System.Int32);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsProprio
        {
            get
            {
                return _IsProprio;
            }
            set
            {
                // The flag is written and reported even when it already holds the same value,
                // because this setter has no equality check.
                this.ReportPropertyChanging("IsProprio");
                _IsProprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsProprio");
            }
        }
        /// <summary>
        /// False by default, so an access row created without the factory starts with the flag
        /// cleared.
        /// </summary>
        private global::System.Boolean _IsProprio = default(global::System.Boolean);

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_ProductionAccessProductionID", "DC_Production")]
        public DC_Production DC_Production
        {
            get
            {
                // Reads the production end of the association whose other end is
                // DC_Production.DC_ProductionAccess. The role name DC_Production selects this
                // side.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_ProductionAccessProductionID", "DC_Production").Value;
            }
            // Assigning a production places this row in that production's DC_ProductionAccess
            // collection and takes it out of any previous one, since both properties use the same
            // association.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_ProductionAccessProductionID", "DC_Production").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DC_Production> DC_ProductionReference
        {
            get
            {
                // Returns the reference object for the production end, which is used to load the
                // production when it is not yet present.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_ProductionAccessProductionID", "DC_Production");
            }
            set
            {
                // Only non-null references are installed, which keeps deserialization from
                // clearing the production end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_ProductionAccessProductionID", "DC_Production", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_ProductionAccessUserID", "Users")]
        public Users Users
        {
            get
            {
                // Resolves the user end through the user association. It returns null when that
                // end is not present.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_ProductionAccessUserID", "Users").Value;
            }
            // Assigning a user re-points this row's user end. Assigning null removes the link but
            // does not change the UserID column.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_ProductionAccessUserID", "Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Users> UsersReference
        {
            get
            {
                // Returns the EntityReference for the user end, with Load and IsLoaded available.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_ProductionAccessUserID", "Users");
            }
            set
            {
                // Null is ignored, in line with every other Reference setter in this file.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_ProductionAccessUserID", "Users", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #endregion       
            
}
