using System;

// using Infrastructure Library
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Classe d'accès à la bdd : Table SynchroDBWatchDog<br />
    /// La classe statique SynchroDBWatchDog.PropertyName identifie les propriétés de la classe<br />
    /// Elle abstrait:<br />
    ///     - Les accès à la base de donnée (Requete SQL dynamique)<br />
    ///     - Les evenements sur l'état du champ (ReadOnly, lecture seule, lors de la création uniquement)<br />
    /// </summary>
    [Serializable()]
    [TableDBNameAttribute("SynchroDBWatchDog")]
    internal class SynchroDBWatchDog : DataObjectBase<IDASynchroDBWatchDog, SynchroDBWatchDog>, IDASynchroDBWatchDog
    {
        #region Members

        /// <summary>
        /// Dictionnaire de la définition Objet<->Propriétés
        /// </summary>
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        /// <summary>
        /// Dictionnaire de la définition Base de donnée<->Propriétés
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        /// <summary>
        /// TableName : propriété du nom de la table dans la base de données
        /// </summary>
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        /// <summary>
        /// Donnees pour la gestion des switchs : numéro de routage
        /// </summary>
        [FieldDBNameAttribute(true, "NumRoutage", true, false, false, false, true)]
        public DataPrimitif<int> NumRoutage
        {
            // The getter always returns the same DataPrimitif instance, and no setter exists, so
            // callers change the column value through that instance rather than by assigning the
            // property.
            get
            {
                // The property and the public m_NumRoutage field share one object, so a write
                // through either one is seen through the other.
                return m_NumRoutage;
            }
        }
        /// <summary>
        /// Donnees pour la gestion des switchs : Informations de mode de service d'un synchronisateur
        /// </summary>
        [FieldDBNameAttribute(true, "WatchDog", false, false, false, false, true)]
        public DataPrimitif<System.DateTime> WatchDog
        {
            // The WatchDog column is typed as System.DateTime, and the property name matches the
            // column name given in FieldDBNameAttribute.
            get
            {
                // The property and the public m_WatchDog field share one instance. Replacing the
                // field object would detach any reference a caller already holds.
                return m_WatchDog;
            }
        }
        /// <summary>
        /// Donnees pour la gestion du master status
        /// </summary>
        [FieldDBNameAttribute(true, "MasterStatus", false, false, false, false, true)]
        public DataPrimitif<short> MasterStatus
        {
            get
            {
                // The column name in FieldDBNameAttribute must stay "MasterStatus" to match the
                // table. It is the only link between this property and the database field.
                return m_MasterStatus;
            }
        }
        /// <summary>
        /// Donnees pour la gestion du maintien en fonction : état du synchro XT
        /// </summary>
        [FieldDBNameAttribute(true, "XTManagementMode", false, false, false, false, true)]
        public DataPrimitif<short> XTManagementMode
        {
            get
            {
                return m_XTManagementMode;
            }
        }
        /// <summary>
        /// Donnees pour la gestion du maintien en fonction : état du synchro CydaRia
        /// </summary>
        [FieldDBNameAttribute(true, "CydaRiaManagementMode", false, false, false, false, true)]
        public DataPrimitif<short> CydaRiaManagementMode
        {
            get
            {
                return m_CydaRiaManagementMode;
            }
        }
        /// <summary>
        /// Donnees pour la gestion du maintien en fonction : 
        /// </summary>
        [FieldDBNameAttribute(true, "DirectoryManagementMode", false, false, false, false, true)]
        public DataPrimitif<short> DirectoryManagementMode
        {
            get
            {
                // The flags passed to FieldDBNameAttribute here match every other column except
                // NumRoutage, which alone passes true as its second flag.
                return m_DirectoryManagementMode;
            }
        }
        /// <summary>
        /// Donnees pour la gestion des switchs : nom de la machine sur laquelle s'execute le maître
        /// </summary>
        [FieldDBNameAttribute(true, "MachineName", false, false, false, false, true)]
        public DataPrimitif<string> MachineName
        {
            get
            {
                // The machine name comes back as a DataPrimitif<string>, so its value may be null
                // until it is loaded or set.
                return m_MachineName;
            }
        }

        /// <summary>
        /// Donnees pour la gestion des switchs : numéro de routage
        /// </summary>
        public DataPrimitif<int> m_NumRoutage = new DataPrimitif<int>();
        /// <summary>
        /// Donnees pour la gestion des switchs : Informations de mode de service d'un synchronisateur
        /// </summary>
        public DataPrimitif<System.DateTime> m_WatchDog = new DataPrimitif<System.DateTime>();
        /// <summary>
        /// Donnees pour la gestion du master status
        /// </summary>
        public DataPrimitif<short> m_MasterStatus = new DataPrimitif<short>();
        /// <summary>
        /// Donnees pour la gestion du maintien en fonction : état du synchro XT
        /// </summary>
        public DataPrimitif<short> m_XTManagementMode = new DataPrimitif<short>();
        /// <summary>
        /// Donnees pour la gestion du maintien en fonction : état du synchro CydaRia
        /// </summary>
        public DataPrimitif<short> m_CydaRiaManagementMode = new DataPrimitif<short>();
        /// <summary>
        /// Donnees pour la gestion du maintien en fonction : 
        /// </summary>
        public DataPrimitif<short> m_DirectoryManagementMode = new DataPrimitif<short>();
        /// <summary>
        /// Donnees pour la gestion des switchs : nom de la machine sur laquelle s'execute le maître
        /// </summary>
        public DataPrimitif<string> m_MachineName = new DataPrimitif<string>();


        /// <summary>
        /// Dictionnaire de la définition Objet<->Propriétés
        /// </summary>
        static private System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        /// <summary>
        /// Dictionnaire de la définition Base de donnée<->Propriétés
        /// </summary>
        static private System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// Nom de la table dans la base
        /// </summary>
        static private string s_TableName = string.Empty;

        #endregion Members

        #region Default Constructors

        /// <summary>
        /// Constructeur
        /// </summary>
        public SynchroDBWatchDog()
            : base("SynchroDBWatchDog", 0, 0)
        {

        }
        #endregion Default Constructors
    }
}
