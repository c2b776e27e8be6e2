/*
 * Holds an Entity Framework entity that pairs a logsheet with a string MaterielID, which together
 * form its key. It also carries an optional AssetID and an optional ProtectedMedia flag. It has no
 * navigation properties, so related rows can only be reached through these id values. Every setter
 * reports its write to the object context, and CreateLogsheetAssetMaterielID sets just the two key
 * members while the nullable ones start as null.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Contextes
    
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #endregion
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LogsheetAssetMaterielID")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class LogsheetAssetMaterielID : EntityObject
    {
        #region Fabrique
        
        /// <summary>
        /// Create a new LogsheetAssetMaterielID object.
        /// </summary>
        /// <param name="logsheetID">Initial value of the LogsheetID property.</param>
        /// <param name="materielID">Initial value of the MaterielID property.</param>
        public static LogsheetAssetMaterielID CreateLogsheetAssetMaterielID(int logsheetID, string materielID)
        {
            // A null materielID does not throw here. The MaterielID setter's equality guard sees
            // null as equal to the field's starting null and skips validation, so MaterielID stays
            // null.
            return new LogsheetAssetMaterielID() { LogsheetID = logsheetID, MaterielID = materielID };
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
                if (_LogsheetID != value)
                {
                    ReportPropertyChanging("LogsheetID");
                    _LogsheetID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogsheetID");
                }
            }
        }
        private int _LogsheetID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> AssetID
        {
            get
            {
                return _AssetID;
            }
            set
            {
                // Nullable and not a key, so null is accepted and every assignment is reported
                // without an equality check.
                ReportPropertyChanging("AssetID");
                _AssetID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetID");
            }
        }
        private Nullable<int> _AssetID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string MaterielID
        {
            get
            {
                return _MaterielID;
            }
            set
            {
                // The != operator on strings compares contents, so assigning an equal string held
                // in a different instance is skipped.
                if (_MaterielID != value)
                {
                    ReportPropertyChanging("MaterielID");
                    // The false argument disallows null. A null that gets past the guard, which
                    // happens when a value is already set, makes SetValidValue throw a
                    // ConstraintException.
                    _MaterielID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("MaterielID");
                }
            }
        }
        private string _MaterielID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> ProtectedMedia
        {
            get
            {
                return _ProtectedMedia;
            }
            set
            {
                // Null is a valid value here, distinct from false, since the column is declared
                // nullable.
                ReportPropertyChanging("ProtectedMedia");
                _ProtectedMedia = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProtectedMedia");
            }
        }
        private Nullable<bool> _ProtectedMedia;

        #endregion
    }
}
