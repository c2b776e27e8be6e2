/*
 * Models a link between a logsheet and an asset as an Entity Framework entity keyed on LogsheetID
 * and AssetID. It carries an integer LogsheetRelevantMediaID and two flags, ProtectedMedia and
 * Deactivated. Scalar setters report each write to the object context through
 * ReportPropertyChanging and ReportPropertyChanged. The LogsheetRelevantMedia navigation property
 * and its EntityReference are both resolved through the RelationshipManager by the
 * FK_LogsheetAsset_LogsheetRelevantMedia association name. CreateLogsheetAsset sets all five
 * non-nullable scalars.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Contextes
    
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #endregion
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LogsheetAsset")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class LogsheetAsset : EntityObject
    {
        #region Fabrique
        
        /// <summary>
        /// Create a new LogsheetAsset object.
        /// </summary>
        /// <param name="logsheetID">Initial value of the LogsheetID property.</param>
        /// <param name="assetID">Initial value of the AssetID property.</param>
        /// <param name="logsheetRelevantMediaID">Initial value of the LogsheetRelevantMediaID property.</param>
        /// <param name="protectedMedia">Initial value of the ProtectedMedia property.</param>
        /// <param name="deactivated">Initial value of the Deactivated property.</param>
        public static LogsheetAsset CreateLogsheetAsset(int logsheetID, int assetID, int logsheetRelevantMediaID, bool protectedMedia, bool deactivated)
        {
            // All five values pass through their setters in the order written. For example,
            // CreateLogsheetAsset(3, 40, 7, false, false) gives the key (3, 40) with
            // LogsheetRelevantMediaID 7 and both flags false, and the LogsheetRelevantMedia
            // navigation stays empty until the context loads or attaches a related entity.
            return new LogsheetAsset() { LogsheetID = logsheetID, AssetID = assetID, LogsheetRelevantMediaID = logsheetRelevantMediaID, ProtectedMedia = protectedMedia, Deactivated = deactivated };
        }

        #endregion
        #region Propriétés primitives
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LogsheetID
        {
            get
            {
                return _LogsheetID;
            }
            set
            {
                // The equality check means writing the current value raises no notification.
                // Changing the value on an entity the context tracks makes Entity Framework throw,
                // because keys of tracked entities cannot change, so set the key before attaching.
                if (_LogsheetID != value)
                {
                    ReportPropertyChanging("LogsheetID");
                    _LogsheetID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogsheetID");
                }
            }
        }
        /// <summary>
        /// Together with _AssetID, this field backs the composite entity key.
        /// </summary>
        private int _LogsheetID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int AssetID
        {
            get
            {
                return _AssetID;
            }
            set
            {
                // This is the second half of the composite key, with the same guard and rule as
                // LogsheetID.
                if (_AssetID != value)
                {
                    ReportPropertyChanging("AssetID");
                    _AssetID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AssetID");
                }
            }
        }
        private int _AssetID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LogsheetRelevantMediaID
        {
            get
            {
                return _LogsheetRelevantMediaID;
            }
            set
            {
                // Not a key, so there is no equality guard, and every assignment, even of the
                // present value, raises both notifications to the context.
                ReportPropertyChanging("LogsheetRelevantMediaID");
                _LogsheetRelevantMediaID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogsheetRelevantMediaID");
            }
        }
        private int _LogsheetRelevantMediaID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool ProtectedMedia
        {
            get
            {
                return _ProtectedMedia;
            }
            set
            {
                ReportPropertyChanging("ProtectedMedia");
                // For a bool, SetValidValue returns the value as given, so the flag is stored
                // exactly as assigned.
                _ProtectedMedia = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProtectedMedia");
            }
        }
        private bool _ProtectedMedia;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Deactivated
        {
            get
            {
                return _Deactivated;
            }
            set
            {
                // This flag follows the same unguarded pattern as ProtectedMedia, and each
                // assignment is reported to the context.
                ReportPropertyChanging("Deactivated");
                _Deactivated = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Deactivated");
            }
        }
        private bool _Deactivated;

        #endregion

        #region Propriétés de navigation
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogsheetAsset_LogsheetRelevantMedia", "LogsheetRelevantMedia")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public LogsheetRelevantMedia LogsheetRelevantMedia
        {
            get
            {
                // Returns the Value of the reference for the
                // FK_LogsheetAsset_LogsheetRelevantMedia association. It is null when no related
                // entity has been loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetAsset_LogsheetRelevantMedia", "LogsheetRelevantMedia").Value;
            }
            // Assigning an entity here sets the relationship, and assigning null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetAsset_LogsheetRelevantMedia", "LogsheetRelevantMedia").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LogsheetRelevantMedia> LogsheetRelevantMediaReference
        {
            get
            {
                // Exposes the underlying EntityReference, so callers can call Load or check
                // IsLoaded before reading LogsheetRelevantMedia.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetAsset_LogsheetRelevantMedia", "LogsheetRelevantMedia");
            }
            set
            {
                // A null value is ignored and the existing reference stays. A non-null reference
                // is passed to InitializeRelatedReference to connect it to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetAsset_LogsheetRelevantMedia", "LogsheetRelevantMedia", value);
                }
            }
        }

        #endregion
    }
}
