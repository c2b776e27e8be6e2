/*
 * Defines one target row of a settings record as an Entity Framework entity whose key combines the
 * settings ID and a byte index. CreateDC_Target fills only the two key columns, and leaves
 * TargetID and DirectoryID null. The key setters skip all work when the value does not change; the
 * nullable scalar setters always report. Three navigation properties expose the related
 * DC_Settings, Directory and Target entities through the relationship manager. Each is paired with
 * an EntityReference accessor that gives access to the reference itself.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_Target")]
    public partial class DC_Target : EntityObject
    {
        /// <summary>
        /// First half of the composite key.
        /// </summary>
        private int _DCSettingsID;

        private Nullable<int> _TargetID;

        /// <summary>
        /// Second half of the composite key; as a byte it limits each settings record to 256
        /// distinct index values, 0 to 255.
        /// </summary>
        private byte _Index;

        private Nullable<int> _DirectoryID;

        /// <summary>
        /// Sets only the key, so two targets built with the same (dCSettingsID, index) pair
        /// describe the same entity key.
        /// </summary>
        public static DC_Target CreateDC_Target(int dCSettingsID, byte index)
        {
            return new DC_Target
                       {
                           DCSettingsID = dCSettingsID,
                           Index = index
                       };
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int DCSettingsID
        {
            get
            {
                return this._DCSettingsID;
            }
            set
            {
                // Key guard: reassigning the same value raises nothing, which avoids reporting a
                // change to a key member of a tracked entity.
                if (this._DCSettingsID != value)
                {
                    this.OnDCSettingsIDChanging(value);
                    this.ReportPropertyChanging("DCSettingsID");
                    this._DCSettingsID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("DCSettingsID");
                    this.OnDCSettingsIDChanged();
                }
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> TargetID
        {
            get
            {
                return this._TargetID;
            }
            // Not part of the key and not guarded, so even an identical assignment raises both
            // notices. This scalar is kept separately from the Target navigation property below.
            set
            {
                this.OnTargetIDChanging(value);
                this.ReportPropertyChanging("TargetID");
                this._TargetID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TargetID");
                this.OnTargetIDChanged();
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Index
        {
            get
            {
                return this._Index;
            }
            set
            {
                if (this._Index != value)
                {
                    this.OnIndexChanging(value);
                    this.ReportPropertyChanging("Index");
                    this._Index = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Index");
                    this.OnIndexChanged();
                }
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> DirectoryID
        {
            get
            {
                return this._DirectoryID;
            }
            set
            {
                this.OnDirectoryIDChanging(value);
                this.ReportPropertyChanging("DirectoryID");
                this._DirectoryID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DirectoryID");
                this.OnDirectoryIDChanged();
            }
        }

        /// <summary>
        /// Excluded from XML and SOAP serialization but kept in the data contract.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Target_DC_Settings", "DC_Settings")]
        public DC_Settings DC_Settings
        {
            get
            {
                // Returns the Value of the related reference for this association end, which is
                // null when nothing is related or loaded.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_DC_Settings", "DC_Settings").Value;
            }
            // Assigning null here sets the reference's Value to null and so removes the
            // relationship, unlike the Reference setter below.
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_DC_Settings", "DC_Settings").Value = value;
            }
        }

        /// <summary>
        /// Hidden from property browsers; it exposes the EntityReference itself, for callers that
        /// need the reference object rather than the related entity.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DC_Settings> DC_SettingsReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_DC_Settings", "DC_Settings");
            }
            set
            {
                // A null assignment is ignored, and a non-null reference is handed to the
                // relationship manager to initialize.
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_DC_Settings", "DC_Settings", value);
                }
            }
        }

        /// <summary>
        /// Same pattern as DC_Settings, for the association named in the attribute.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Target_Directory", "Directory")]
        public Directory Directory
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Directory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_Directory", "Directory").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Directory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_Directory", "Directory").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Directory> DirectoryReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Directory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_Directory", "Directory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Directory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_Directory", "Directory", value);
                }
            }
        }

        /// <summary>
        /// The association name ends in "Target1", and both the attribute and every lookup string
        /// below must keep that exact spelling.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Target_Target1", "Target")]
        public Target Target
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_Target1", "Target").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_Target1", "Target").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Target> TargetReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_Target1", "Target");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_Target1", "Target", value);
                }
            }
        }
        #region Extensibility Method Definitions
        /// <summary>
        /// Hook declarations for the scalar setters; there are none for the navigation properties.
        /// </summary>
        partial void OnDCSettingsIDChanging(int value);
        partial void OnDCSettingsIDChanged();
        partial void OnTargetIDChanging(Nullable<int> value);
        partial void OnTargetIDChanged();
        partial void OnIndexChanging(byte value);
        partial void OnIndexChanged();
        partial void OnDirectoryIDChanging(Nullable<int> value);
        partial void OnDirectoryIDChanged();
        #endregion

    }
}
