/*
 * Defines a video assignment as an Entity Framework entity whose key combines a settings ID, an
 * index and a source ID. A video assignment belongs to one DC_Settings record and points to one
 * Source, and both are reached through the relationship manager. The factory fills the three key
 * columns, and InputType and DoExportAudio stay null. Unlike the other entities, this class is not
 * partial and declares no change hooks, so its setters only send the change-tracking notices
 * around the store.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// With IsReference=true, data-contract serialization writes a shared DC_Settings or Source
    /// once and refers to it afterwards.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_VideoAssigment")]
    public class DC_VideoAssigment : EntityObject
    {
        /// <summary>
        /// The key has three parts, this settings ID, Index and SourceID, so one index may appear
        /// once for each source within a settings record.
        /// </summary>
        private int _DCSettingsID;

        private short _Index;

        private int _SourceID;

        private System.Nullable<byte> _InputType;

        private System.Nullable<bool> _DoExportAudio;

        /// <summary>
        /// Supplies all three key parts; the nullable columns are left null.
        /// </summary>
        public static DC_VideoAssigment CreateDC_VideoAssigment(int dCSettingsID, short index, int sourceID)
        {
            return new DC_VideoAssigment()
                       {
                           DCSettingsID = dCSettingsID,
                           Index = index,
                           SourceID = sourceID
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
                // Key guard: an identical value skips the notices, and only a real change reaches
                // ReportPropertyChanging.
                if (_DCSettingsID != value)
                {
                    this.ReportPropertyChanging("DCSettingsID");
                    this._DCSettingsID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("DCSettingsID");
                }
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public short Index
        {
            get
            {
                return this._Index;
            }
            set
            {
                if (_Index != value)
                {
                    this.ReportPropertyChanging("Index");
                    this._Index = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Index");
                }
            }
        }

        /// <summary>
        /// The third key part, kept separate from the Source navigation property below.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int SourceID
        {
            get
            {
                return this._SourceID;
            }
            set
            {
                if (_SourceID != value)
                {
                    this.ReportPropertyChanging("SourceID");
                    this._SourceID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SourceID");
                }
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> InputType
        {
            get
            {
                return this._InputType;
            }
            set
            {
                // No equality check: each assignment, including null or the current value, raises
                // both notices.
                this.ReportPropertyChanging("InputType");
                this._InputType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("InputType");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> DoExportAudio
        {
            get
            {
                return this._DoExportAudio;
            }
            set
            {
                this.ReportPropertyChanging("DoExportAudio");
                this._DoExportAudio = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DoExportAudio");
            }
        }

        /// <summary>
        /// Kept in data-contract output and left out of XML and SOAP output; setting null through
        /// this property clears the relationship.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_VideoAssigment_DC_Settings", "DC_Settings")]
        public DC_Settings DC_Settings
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_VideoAssigment_DC_Settings", "DC_Settings").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_VideoAssigment_DC_Settings", "DC_Settings").Value = value;
            }
        }

        /// <summary>
        /// Exposes the raw EntityReference and is hidden from property browsers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DC_Settings> DC_SettingsReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_VideoAssigment_DC_Settings", "DC_Settings");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_VideoAssigment_DC_Settings", "DC_Settings", value);
                }
            }
        }

        /// <summary>
        /// Same pattern as DC_Settings, for the link to Source.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_VideoAssigment_Source", "Source")]
        public Source Source
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Source>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_VideoAssigment_Source", "Source").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Source>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_VideoAssigment_Source", "Source").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Source> SourceReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Source>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_VideoAssigment_Source", "Source");
            }
            set
            {
                // A null reference is ignored here, so this setter can only initialize the
                // relationship and never clear it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Source>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_VideoAssigment_Source", "Source", value);
                }
            }
        }
    }
}
