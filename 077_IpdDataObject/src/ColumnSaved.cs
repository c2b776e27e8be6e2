using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;
using System.Runtime.CompilerServices;
using RenlaNix;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Objet non manipulable par le database manager server que nous utilisons seulement à travers l'objet ColumnSavedManager
    /// </summary>
    [Serializable()]
    [TableDBName("ColumnSaved")]
    public class ColumnSaved : DataObjectBase, IEquatable<ColumnSaved>
    {
        #region Champs privés
        //Variables statiques qui ne doivent être initialisées qu'une seule fois
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Static, so shared by all ColumnSaved instances.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        //Fin variables statiques
        #endregion
        #region Redefinition des propriétés
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return ColumnSaved.s_PropertiesBinding;
            }
            set
            {
                ColumnSaved.s_PropertiesBinding = value;
            }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return ColumnSaved.s_DBPropertiesBinding;
            }
            set
            {
                ColumnSaved.s_DBPropertiesBinding = value;
            }
        }

        public override string TableName
        {
            get
            {
                return ColumnSaved.s_TableName;
            }
            set
            {
                ColumnSaved.s_TableName = value;
            }
        }
        #endregion
        #region Champs protégés
        //Colonnes de la table
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.ColumnSavedType,byte> m_Type = new DataEnum<CIPRemoteConstants.ColumnSavedType, byte>();
        protected DataEnum<CIPRemoteConstants.GridElementType, byte> m_GridElementType = new DataEnum<CIPRemoteConstants.GridElementType, byte>();
        protected DataEnum<CIPRemoteConstants.PluginGridType, byte> m_PluginGridType = new DataEnum<CIPRemoteConstants.PluginGridType, byte>();
        protected DataEnum<CIPRemoteConstants.ColumnSavedOrigin, byte> m_Origin = new DataEnum<CIPRemoteConstants.ColumnSavedOrigin, byte>();
        /// <summary>
        /// Combined with Type: for a METADATA column, TypeID holds the metadata ID that
        /// RemoveMetadataColumn matches on.
        /// </summary>
        protected DataPrimitif<int> m_TypeID = new DataPrimitif<int>();//ID du champ associé (ID de Métadata correspondant si le colonne sauvée correspond à une métadata par exemple)
        protected DataEnum<CIPRemoteConstants.ColumnOrder, byte> m_Order = new DataEnum<CIPRemoteConstants.ColumnOrder, byte>();
        protected DataPrimitif<int> m_Position = new DataPrimitif<int>();
        protected DataPrimitif<int> m_Width = new DataPrimitif<int>();
        protected DataPrimitif<int> m_Level = new DataPrimitif<int>(); //Le level est utilisé pour déterminer si la colonne doit être affichée ou non (sélecteur de colonnes)
        protected DataPrimitif<bool> m_Visible = new DataPrimitif<bool>();

        protected DataPrimitif<string> m_Condition = new DataPrimitif<string>(); //Identifiant conditionnel correspondant au portage conditionnel (par exemple les scripteurs pour les rubrique associé au Metadata Library)

        //Identifiants de liaison
        protected DataPrimitif<int> m_UserID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_BinID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_SavedFilterID = new DataPrimitif<int>(); //Filtre sauvegardée de l'utilisateur

        //Liaison vers les filtres automatiques (rubrique de recherche contenu dans la barre de gauche Ipédit) service CIpDataDictionnary:RplTypeFilterFunct
        protected DataPrimitif<Guid> m_DataGridGuid = new DataPrimitif<Guid>();//ID de la grille associée
        protected DataPrimitif<string> m_FilterData = new DataPrimitif<string>();//Traitement des filtres associée (Date, Durée, Entier, Text, ...)
        protected DataPrimitif<string> m_FilterDataSQL = new DataPrimitif<string>();//Filtre SQL (a exécuter)
        protected DataPrimitif<string> m_FilterDataDisplay = new DataPrimitif<string>();//Valeur choisie par l'utilisateur (valeur affiché)

        //Fin Colonnes de la table
        #endregion
        #region Constructeur
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ColumnSaved()
            : base("ColumnSaved", 0, 0)
        {

        }
        #endregion
        #region Propriétés
        /// <summary>
        /// ID is the only column flagged as the key.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, false)]
        public DataPrimitif<int> ID
        {
            get { return this.m_ID; }
        }

        /// <summary>
        /// Liaison pour charger la bonne table (utilisé par le service mais cela peut servir aussi par la GridDispose)
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.ColumnSavedType, byte> Type
        {
            get { return this.m_Type; }
        }

        /// <summary>
        /// Contient le type de colonne à charger
        /// </summary>
        [FieldDBName(true, "GridElementType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.GridElementType, byte> GridElementType
        {
            get { return this.m_GridElementType; }
        }
        /// <summary>
        /// Contient le type de grille à charger (IPEdit ou Kywords)
        /// </summary>
        [FieldDBName(true, "PluginGridType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.PluginGridType, byte> PluginGridType
        {
            get { return this.m_PluginGridType; }
        }

        [FieldDBName(true, "Origin", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.ColumnSavedOrigin, byte> Origin
        {
            get { return this.m_Origin; }
        }

        /// <summary>
        /// Type de l'ID
        /// Si le champs ID provient d'une table autre (par exemple une métadata) alors le TypeID permet de connaitre le bon ID (par exemple UMID pour une métadata)
        /// </summary>
        [FieldDBName(true, "TypeID", false, false, false, false, false)]
        public DataPrimitif<int> TypeID
        {
            get { return this.m_TypeID; }
        }

        [FieldDBName(true, "Order", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.ColumnOrder, byte> Order
        {
            get { return this.m_Order; }
        }

        [FieldDBName(true, "Position", false, false, false, false, false)]
        public DataPrimitif<int> Position
        {
            get { return this.m_Position; }
        }

        [FieldDBName(true, "Width", false, false, false, false, false)]
        public DataPrimitif<int> Width
        {
            get { return this.m_Width; }
        }
        /// <summary>
        /// Level (utilisé pour déterminer si la colonne doit être affichée ou non (niveaux déterminés par l'utilisateur)
        /// </summary>
        [FieldDBName(true, "Level", false, true, false, false, false)]
        public DataPrimitif<int> Level
        {
            get { return this.m_Level; }
        }

        [FieldDBName(true, "Visible", false, false, false, false, false)]
        public DataPrimitif<bool> Visible
        {
            get { return this.m_Visible; }
        }

        [FieldDBName(true, "Condition", false, true, false, false, false)]
        public DataPrimitif<string> Condition
        {
            get { return this.m_Condition; }
        }

        [FieldDBName(true, "UserID", false, true, false, false, false)]
        public DataPrimitif<int> UserID
        {
            get { return this.m_UserID; }
        }

        [FieldDBName(true, "BinID", false, true, false, false, false)]
        public DataPrimitif<int> BinID
        {
            get { return this.m_BinID; }
        }

        [FieldDBName(true, "SavedFilterID", false, true, false, false, false)]
        public DataPrimitif<int> SavedFilterID
        {
            get { return this.m_SavedFilterID; }
        }


        /// <summary>
        /// Liaison vers les filtres automatiques (IP Edit only)
        /// </summary>
        [FieldDBName(true, "DataGridGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> DataGridGuid
        {
            get { return this.m_DataGridGuid; }
        }

        [FieldDBName(true, "FilterData", false, true, false, false, false)]
        public DataPrimitif<string> FilterData
        {
            get { return this.m_FilterData; }
        }

        [FieldDBName(true, "FilterDataSQL", false, true, false, false, false)]
        public DataPrimitif<string> FilterDataSQL
        {
            get { return this.m_FilterDataSQL; }
        }

        [FieldDBName(true, "FilterDataDisplay", false, true, false, false, false)]
        public DataPrimitif<string> FilterDataDisplay
        {
            get { return this.m_FilterDataDisplay; }
        }
        #endregion
        #region Méthodes redéfinies
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #region Implémentation de l'Interface IEquatable
        /// <summary>
        /// Surcharge de la méthode Equals propre à l'interface IEquatable
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ColumnSaved other)
        {
            // Relies on the base equality only; no column of this class is compared here.
            return base.Equals(other);
        }
        #endregion
        #endregion

        #region Méthodes Statiques
        /// <summary>
        /// Supprime de la base de données les colonnes sauvées associées à la métadata
        /// </summary>
        /// <param name="_UFID"></param>
        public static void RemoveMetadataColumn(int _UFID)
        {
            // The error code from DeleteFromDB is never read, so a failed delete goes unnoticed;
            // only an exception gets logged.
            int err = -1;
            try
            {
                // Only Type and TypeID are set. This template object is meant to pick out every
                // saved column tied to one metadata, whoever the user or grid.
                ColumnSaved m_ColSaved = new ColumnSaved();
                m_ColSaved.Type.Value = CIPRemoteConstants.ColumnSavedType.METADATA;
                m_ColSaved.TypeID.Value = _UFID;
                m_ColSaved.DeleteFromDB(out err);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
