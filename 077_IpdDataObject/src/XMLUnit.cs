using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using CLog = global::Log.CLog;

using CIpRemoteDb;

using static RenlaNix.CIPRemoteConstants;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Classe servant à définir une Instance/Xfile contenant ses caractéristique défini dans la table XMLUnit
    /// </summary>
    [Serializable]
    [TableDBName("XMLUnit")]
    public class XMLUnit : DataObjectBase
    {

        #region Member & property

        /// <summary>
        /// Dictionnary static pour les properties
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// The binding tables are static, so every XMLUnit instance shares them. Setting them from
        /// one instance changes them for all the others.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Dictionnary static pour les propriété DB
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Le nom de la tables dans la DB correspondant à l'objet
        /// </summary>
        private static String s_TableName = "";
        /// <summary>
        /// The table name is also static and shared by every instance.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }


        #endregion Member & property

        #region Db Properties

        /// <summary>
        /// ID XMLUnit de l'instance de XMLUnit
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get { return this.m_ID; }
        }
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();

        /// <summary>
        /// Nom du XMLUnit
        /// </summary>
        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name
        {
            get { return this.m_Name; }
        }
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();

        /// <summary>
        /// BackupPath de la Xfile
        /// </summary>
        [FieldDBName(true, "BackupPath", false, false, false, false, false)]
        public DataPrimitif<String> BackupPath
        {
            get { return this.m_BackupPath; }
        }
        protected DataPrimitif<String> m_BackupPath = new DataPrimitif<string>();

        /// <summary>
        /// Default indique que c'est le XMLUnit par defaut
        /// </summary>
        [FieldDBName(true, "Default", false, false, false, false, false)]
        public DataPrimitif<Boolean> Default
        {
            get { return this.m_Default; }
        }
        protected DataPrimitif<Boolean> m_Default = new DataPrimitif<Boolean>();

        /// <summary>
        /// Indique si on génère le XML pour le XMLUnit
        /// </summary>
        [FieldDBName(true, "GenerateXML", false, false, false, false, false)]
        public DataPrimitif<Boolean> GenerateXML
        {
            get { return this.m_GenerateXML; }
        }
        protected DataPrimitif<Boolean> m_GenerateXML = new DataPrimitif<Boolean>();

        /// <summary>
        /// Indique si on scan les jobs restore pour ce XMLUnit
        /// </summary>
        [FieldDBName(true, "ScanRestoreJobs", false, false, false, false, false)]
        public DataPrimitif<Boolean> ScanRestoreJob
        {
            get { return this.m_ScanRestoreJob; }
        }
        protected DataPrimitif<Boolean> m_ScanRestoreJob = new DataPrimitif<Boolean>();

        /// <summary>
        /// Indique le XMLUnit de fallback
        /// </summary>
        [FieldDBName(true, "FallbackXFile", false, true, false, false, false)]
        public DataPrimitif<Int32> FallbackXFile
        {
            get { return this.m_FallBack; }
        }
        protected DataPrimitif<Int32> m_FallBack = new DataPrimitif<int>();

        /// <summary>
        /// Indique le BackupUnitType du Xunit
        /// </summary>
        [FieldDBName(true, "BackupUnitType", false, false, false, false, false)]
        public DataEnum<XFileBackupUnitType, byte> BackupUnitType
        {
            get { return this.m_BackupUnitType; }
        }
        protected DataEnum<XFileBackupUnitType, byte> m_BackupUnitType = new DataEnum<XFileBackupUnitType, byte>();

        /// <summary>
        /// Fonction Clip Backup est activé pour le XFile
        /// </summary>
        [FieldDBName(true, "FunctClipBackup", false, false, false, false, false)]
        public DataPrimitif<Boolean> FunctClipBackup
        {
            get { return this.m_FunctClipBackup; }
        }
        protected DataPrimitif<Boolean> m_FunctClipBackup = new DataPrimitif<Boolean>();

        /// <summary>
        /// Fonction Grab est activé pour le XFile
        /// </summary>
        [FieldDBName(true, "FunctGrab", false, false, false, false, false)]
        public DataPrimitif<Boolean> FunctGrab
        {
            get { return this.m_FunctGrab; }
        }
        protected DataPrimitif<Boolean> m_FunctGrab = new DataPrimitif<Boolean>();

        /// <summary>
        /// Fonction PlaylistBackup est activé pour le XFile
        /// </summary>
        [FieldDBName(true, "FunctPlaylistBackup", false, false, false, false, false)]
        public DataPrimitif<Boolean> FunctPlaylistBackup
        {
            get { return this.m_FunctPlaylistBackup; }
        }
        protected DataPrimitif<Boolean> m_FunctPlaylistBackup = new DataPrimitif<Boolean>();

        /// <summary>
        /// Fonction Stream est activé pour le XFile
        /// </summary>
        [FieldDBName(true, "FunctStream", false, false, false, false, false)]
        public DataPrimitif<Boolean> FunctStream
        {
            get { return this.m_FunctStream; }
        }
        protected DataPrimitif<Boolean> m_FunctStream = new DataPrimitif<Boolean>();

        /// <summary>
        /// Fonction XTGateway est activé pour le XFile
        /// </summary>
        [FieldDBName(true, "FunctXTGateway", false, false, false, false, false)]
        public DataPrimitif<Boolean> FunctXTGateway
        {
            get { return this.m_FunctXTGateway; }
        }
        protected DataPrimitif<Boolean> m_FunctXTGateway = new DataPrimitif<Boolean>();

        /// <summary>
        /// Fonction FileWrap est activé pour le XFile
        /// </summary>
        [FieldDBName(true, "FunctFileWrap", false, false, false, false, false)]
        public DataPrimitif<Boolean> FunctFileWrap
        {
            get { return this.m_FunctFileWrap; }
        }
        protected DataPrimitif<Boolean> m_FunctFileWrap = new DataPrimitif<Boolean>();

        /// <summary>
        /// XMLFilePrefix
        /// </summary>
        [FieldDBName(true, "XMLFilePrefix", false, false, false, false, false)]
        public DataPrimitif<String> XMLFilePrefix
        {
            get { return this.m_XMLFilePrefix; }
        }
        protected DataPrimitif<String> m_XMLFilePrefix = new DataPrimitif<string>();

        /// <summary>
        /// Timestamp de la dernière mise à jour des champs commencant par Xfile*
        /// </summary>
        [FieldDBName(true, "XFileLastStatusUpdate", false, true, false, false, false)]
        public DataPrimitif<DateTime> XFileLastStatusUpdate
        {
            get { return this.m_XFileLastStatusUpdate; }
        }
        protected DataPrimitif<DateTime> m_XFileLastStatusUpdate = new DataPrimitif<DateTime>();

        /// <summary>
        /// Timestamp de la mise à jour de la DB pour les champs commencant par Xfile*
        /// </summary>
        [FieldDBName(true, "XFileDBLastStatusUpdate", false, true, false, false, false)]
        public DataPrimitif<DateTime> XFileDBLastStatusUpdate
        {
            get { return this.m_XFileDBLastStatusUpdate; }
        }
        protected DataPrimitif<DateTime> m_XFileDBLastStatusUpdate = new DataPrimitif<DateTime>();

        /// <summary>
        /// Indique si le XFile est alive 
        /// </summary>
        [FieldDBName(true, "XFileAlive", false, true, false, false, false)]
        public DataPrimitif<Boolean> XFileAlive
        {
            get { return this.m_XFileAlive; }
        }
        protected DataPrimitif<bool> m_XFileAlive = new DataPrimitif<bool>();

        /// <summary>
        /// Nombre total de channel
        /// </summary>
        [FieldDBName(true, "XFileNbChannelTotal", false, true, false, false, false)]
        public DataPrimitif<Int32> XFileNbChannelTot
        {
            get { return m_XFileNbChannelTotal; }
        }
        protected DataPrimitif<Int32> m_XFileNbChannelTotal = new DataPrimitif<int>();

        /// <summary>
        /// Nombre de channel stream en cours d'utilisation
        /// </summary>
        [FieldDBName(true, "XFileNbChannelStreamInUse", false, true, false, false, false)]
        public DataPrimitif<Int32> XFileNbChannelStreamInUse
        {
            get { return m_XFileNbChannelStreamInUse; }
        }
        protected DataPrimitif<Int32> m_XFileNbChannelStreamInUse = new DataPrimitif<int>();

        /// <summary>
        /// Nombre total de channel stream disponible
        /// </summary>
        [FieldDBName(true, "XFileNbChannelStreamTotal", false, true, false, false, false)]
        public DataPrimitif<Int32> XFileNbChannelStreamTotal
        {
            get { return m_XFileNbChannelStreamTotal; }
        }
        protected DataPrimitif<Int32> m_XFileNbChannelStreamTotal = new DataPrimitif<int>();

        /// <summary>
        /// Warnings du stream
        /// </summary>
        [FieldDBName(true, "XFileStreamWarnings", false, true, false, false, false)]
        public DataEnum<SourceItemWarning, Int16> XFileStreamWarnings
        {
            get { return this.m_XFileStreamWarnings; }
        }
        protected DataEnum<SourceItemWarning, Int16> m_XFileStreamWarnings = new DataEnum<SourceItemWarning, Int16>();

        /// <summary>
        /// Nombre de channel clipbackup en cours d'utilisation
        /// </summary>
        [FieldDBName(true, "XFileNbChannelClipBackupInUse", false, true, false, false, false)]
        public DataPrimitif<Int32> XFileNbChannelClipBackupInUse
        {
            get { return m_XFileNbChannelClipBackupInUse; }
        }
        protected DataPrimitif<Int32> m_XFileNbChannelClipBackupInUse = new DataPrimitif<int>();

        /// <summary>
        /// Nombre total de channel clipbackup disponible
        /// </summary>
        [FieldDBName(true, "XFileNbChannelClipBackupTotal", false, true, false, false, false)]
        public DataPrimitif<Int32> XFileNbChannelClipBackupTotal
        {
            get { return m_XFileNbChannelClipBackupTotal; }
        }
        protected DataPrimitif<Int32> m_XFileNbChannelClipBackupTotal = new DataPrimitif<int>();

        /// <summary>
        /// Warnings du ClipBackup
        /// </summary>
        [FieldDBName(true, "XFileClipBackupWarnings", false, true, false, false, false)]
        public DataEnum<SourceItemWarning, Int16> XFileClipBackupWarnings
        {
            get { return this.m_XFileClipBackupWarnings; }
        }
        protected DataEnum<SourceItemWarning, Int16> m_XFileClipBackupWarnings = new DataEnum<SourceItemWarning, Int16>();

        /// <summary>
        /// Nombre de channel Playlistbackup en cours d'utilisation
        /// </summary>
        [FieldDBName(true, "XFileNbChannelPlaylistBackupInUse", false, true, false, false, false)]
        public DataPrimitif<Int32> XFileNbChannelPlaylistBackupInUse
        {
            get { return m_XFileNbChannelPlaylistBackupInUse; }
        }
        protected DataPrimitif<Int32> m_XFileNbChannelPlaylistBackupInUse = new DataPrimitif<int>();

        /// <summary>
        /// Nombre total de channel Playlistbackup disponible
        /// </summary>
        [FieldDBName(true, "XFileNbChannelPlaylistBackupTotal", false, true, false, false, false)]
        public DataPrimitif<Int32> XFileNbChannelPlaylistBackupTotal
        {
            get { return m_XFileNbChannelPlaylistBackupTotal; }
        }
        protected DataPrimitif<Int32> m_XFileNbChannelPlaylistBackupTotal = new DataPrimitif<int>();

        /// <summary>
        /// Warnings du Playlistbackup
        /// </summary>
        [FieldDBName(true, "XFilePlaylistBackupWarnings", false, true, false, false, false)]
        public DataEnum<SourceItemWarning, Int16> XFilePlaylistBackupWarnings
        {
            get { return this.m_XFilePlaylistBackupWarnings; }
        }
        protected DataEnum<SourceItemWarning, Int16> m_XFilePlaylistBackupWarnings = new DataEnum<SourceItemWarning, Int16>();
        /// <summary>
        /// Nombre total de channel grab disponible
        /// </summary>
        [FieldDBName(true, "XFileNbChannelGrabTotal", false, true, false, false, false)]
        public DataPrimitif<Int32> XFileNbChannelGrabTotal
        {
            get { return m_XFileNbChannelGrabTotal; }
        }
        protected DataPrimitif<Int32> m_XFileNbChannelGrabTotal = new DataPrimitif<int>();

        /// <summary>
        /// Warnings du Grab
        /// </summary>
        [FieldDBName(true, "XFileGrabWarnings", false, true, false, false, false)]
        public DataEnum<SourceItemWarning, Int16> XFileGrabWarnings
        {
            get { return this.m_XFileGrabWarnings; }
        }
        protected DataEnum<SourceItemWarning, Int16> m_XFileGrabWarnings = new DataEnum<SourceItemWarning, Int16>();

        /// <summary>
        /// Nombre de channel XTGateway en cours d'utilisation
        /// </summary>
        [FieldDBName(true, "XFileNbChannelXTGatewayInUse", false, true, false, false, false)]
        public DataPrimitif<Int32> XFileNbChannelXTGatewayInUse
        {
            get { return m_XFileNbChannelXTGatewayInUse; }
        }
        protected DataPrimitif<Int32> m_XFileNbChannelXTGatewayInUse = new DataPrimitif<int>();

        /// <summary>
        /// Nombre total de channel XTGateway disponible
        /// </summary>
        [FieldDBName(true, "XFileNbChannelXTGatewayTotal", false, true, false, false, false)]
        public DataPrimitif<Int32> XFileNbChannelXTGatewayTotal
        {
            get { return m_XFileNbChannelXTGatewayTotal; }
        }
        protected DataPrimitif<Int32> m_XFileNbChannelXTGatewayTotal = new DataPrimitif<int>();

        /// <summary>
        /// Warnings du XTGateway
        /// </summary>
        [FieldDBName(true, "XFileXTGatewayWarnings", false, true, false, false, false)]
        public DataEnum<SourceItemWarning, Int16> XFileXTGatewayWarnings
        {
            get { return this.m_XFileXTGatewayWarnings; }
        }
        protected DataEnum<SourceItemWarning, Int16> m_XFileXTGatewayWarnings = new DataEnum<SourceItemWarning, Int16>();


        [FieldDBName(true, "DirectoryType", false, true, false, false, false)]
        public DataEnum<XFileDirectoryType, byte> DirectoryType
        {
            get { return this.m_DirectoryType; }
        }
        protected DataEnum<XFileDirectoryType, byte> m_DirectoryType = new DataEnum<XFileDirectoryType, byte>();


        /// <summary>
        /// Nombre de channel FileWrap en cours d'utilisation
        /// </summary>
        [FieldDBName(true, "XFileNbChannelFileWrapInUse", false, true, false, false, false)]
        public DataPrimitif<Int32> XFileNbChannelFileWrapInUse
        {
            get { return m_XFileNbChannelFileWrapInUse; }
        }
        protected DataPrimitif<Int32> m_XFileNbChannelFileWrapInUse = new DataPrimitif<int>();

        /// <summary>
        /// Nombre total de channel FileWrap disponible
        /// </summary>
        [FieldDBName(true, "XFileNbChannelFileWrapTotal", false, true, false, false, false)]
        public DataPrimitif<Int32> XFileNbChannelFileWrapTotal
        {
            get { return m_XFileNbChannelFileWrapTotal; }
        }
        protected DataPrimitif<Int32> m_XFileNbChannelFileWrapTotal = new DataPrimitif<int>();

        #endregion Db Properties


        #region Objet Properties
        
        /// <summary>
        /// The fallback unit is loaded lazily the first time it is needed and kept for later calls.
        /// </summary>
        public XMLUnit FallBackXmlUnit
        {
            get
            {
                try
                {
                    // A null FallbackXFile means this unit has no fallback, and null is returned.
                    if (this.FallbackXFile.IsNull)
                    {
                        return null;
                    }
                    else
                    {
                        // The cached fallback unit is reused only while its ID still equals
                        // FallbackXFile. If the fallback ID changes, a new unit is created and
                        // loaded from the database.
                        if (this.m_FallBackXmlUnit == null || this.m_FallBackXmlUnit.ID.Value != this.FallbackXFile.Value)
                        {
                            this.m_FallBackXmlUnit = new XMLUnit();
                            this.m_FallBackXmlUnit.ID.Value = this.FallbackXFile.Value;
                            // When the load fails, null is returned and the error is left to
                            // LoadFromDB.
                            if(this.m_FallBackXmlUnit.LoadFromDB(false))
                            {
                                return this.m_FallBackXmlUnit;
                            }
                            this.m_FallBackXmlUnit = null;
                        }
                        else
                        {
                            return this.m_FallBackXmlUnit;
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Any exception is logged and turns into a null result, so callers cannot tell
                    // a failure from having no fallback.
                    CLog.Log.AddException(m_LogType, exc);
                }
                return null;
            }
        }

        /// <summary>
        /// Liste des numéros de série du XMLUnit
        /// </summary>
        private List<XMLUnitSerialNumber> m_lXMLUnitSerialNumber;
        private XMLUnit m_FallBackXmlUnit;
        #endregion Objet Properties

        #region CTOR

        /// <summary>
        /// Ctor : Initalise la configuration des nom pour les définition de OID/Field
        /// </summary>
        public XMLUnit()
            : base("XMLUnit", (Byte)0, (UInt16)0)
        {
        }


        #endregion CTOR

        #region COnversion Array

        /// <summary>
        /// This type cannot be turned into bytes. All three conversion methods always throw.
        /// </summary>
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

        #endregion COnversion Array

        #region indexation en DB

        /// <summary>
        /// Methodes peremmettant l'insertion d'un object dans la base de donnée.
        /// </summary>
        /// <param name="_IpRemoteDb">IpRemoteDB dans lequel insérer l'object</param>
        /// <param name="_ResetWasChanged">Indique si l'insert doit reset les propriétés modifiées. Init à true </param>
        /// <returns>Le succes (true) ou non (false) de l'insertion</returns>
        public override bool InsertInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
        {
            // COde retour de la fcontion (true) Succes ; (false) Fail
            Boolean r_Result = false;

            // Identité retournée par l'insertion
            int s_iCounter = 0;

            // Compteur du nbr d'objet du dictionnary DBBindingProperties
            int l_iCounterParam = 1;

            // Nombre de primary key défini dans la class (this)
            int s_NbrPrimaryKey = 0;

            // Property de type DataPrimitiv
            object s_objProperty = null;

            // Flag so
            Boolean s_FlagBindingProp = false;

            // Flag indiquand si les PK sont null
            Boolean s_IsPrimaryKeyNull = false;

            // Flag indiquand si les PK identité sont null
            Boolean s_IsPkIdentityNull = false;

            List<Object> s_lObjParamSQL = null;

            // Stringbuider pou contenir la partie insert ou update  de la reqête
            StringBuilder s_StrBuildFields = null;


            int l_iTableauIndex = 0;
            try
            {
                // Insert needs a table name. With an empty name nothing is sent, and the method
                // returns false.
                if (this.m_TableName != "")
                {
                    // Nothing is attempted unless the connection reports CONNECTED. Otherwise an
                    // error is logged and false is returned.
                    if (_IpRemoteDb.Status == (Int32)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        // Flags pour connaitre l'etat de isnsertion mais sur les identités en fonction des primary key
                        bool s_FirstPkEqualNullSecondPkNotNull = false;
                        bool s_BothPkNotNull = false;

                        // Init paramètre Object
                        s_lObjParamSQL = new List<Object>();

                        // ... on regarde la primary key & Identity
                        s_IsPrimaryKeyNull = IsPKNull(out s_IsPkIdentityNull, out s_NbrPrimaryKey);

                        // Only two insert cases are accepted. The first is a single primary key
                        // that is null and is the identity. The second is keys and identity all
                        // set. Any other combination logs an error and returns false without
                        // touching the database.
                        s_FirstPkEqualNullSecondPkNotNull = ((s_NbrPrimaryKey == 1) && (s_IsPrimaryKeyNull == true) && (s_IsPkIdentityNull == true)) ? true : false;
                        s_BothPkNotNull = ((s_IsPrimaryKeyNull == false) && (s_IsPkIdentityNull == false)) ? true : false;

                        // ... le cas est validé on passera dans l'update
                        // Query<T> valide un query avec des PK ou PK + indentité
                        if ((s_FirstPkEqualNullSecondPkNotNull == true) || (s_BothPkNotNull == true))
                        {
                            l_iCounterParam = 1;
                            object s_objPKIdentProperty = null;
                            s_StrBuildFields = new StringBuilder();
                            foreach (KeyValuePair<String, DataObjectBaseBinding> KeyValuePair in this.PropertiesBinding)
                            {
                                // ... on ignore les field importé avec une reférence qui ne touche pas les enregistrement
                                if ((KeyValuePair.Value.FieldDBNameAttribute != null) && (KeyValuePair.Value.FieldDBNameAttribute.ExistInDB == true))
                                {
                                    // On récupère la valeur dans la propriété SQL corespondant
                                    s_objProperty = this.GetPropertyByPropertyInfo(KeyValuePair.Value.PropertyInfo);

                                    // Only members that wrap a data value are written. Any other
                                    // bound member is skipped.
                                    if (s_objProperty is IData)
                                    {
                                        // ... pour un Insert on ne fais pas attention aux primary key, pour un Update, c'est le where
                                        if ((s_FirstPkEqualNullSecondPkNotNull == true && KeyValuePair.Value.FieldDBNameAttribute.IsPrimaryKey == false) || s_BothPkNotNull == true)
                                        {
                                            // ... le champs est null : on l'ignore si la DB l'accepte, sinon on discontinu la requete
                                            if (((IData)s_objProperty).IsNull == true)
                                            {
                                                // A null value is allowed only for a nullable or
                                                // identity column, and that column is left out of
                                                // the statement entirely. A null in any other column
                                                // stops the whole insert, so no partial row is ever
                                                // sent.
                                                if (KeyValuePair.Value.FieldDBNameAttribute.IsNullable == true || KeyValuePair.Value.FieldDBNameAttribute.IsIdentity == true)
                                                {
                                                    continue;
                                                }

                                                CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête INSERT. Le champ " + KeyValuePair.Value.PropertyInfo.Name + " ne peut être null (cfr DB & définition de la class) !!!");
                                                s_FlagBindingProp = true;
                                                r_Result = false;
                                                // The loop is left at the first rejected field, and
                                                // the flag set just above stops the query from being
                                                // built.
                                                break;
                                            }

                                            // ... si c'est normal, on continue
                                            s_StrBuildFields.Append(((s_StrBuildFields.Length == 0) ? " [" : ", [") + KeyValuePair.Value.FieldDBNameAttribute.FieldName + "]");

                                            // Attention on peut avoir un champs DateTime setter en plaçant direct dans la DB un GetDate()
                                            if (KeyValuePair.Value.FieldDBNameAttribute.FieldName == "")
                                            {
                                                l_iTableauIndex = l_iCounterParam + 1;
                                                s_lObjParamSQL.Add(null);
                                            }
                                            else
                                            {
                                                // On peut s'attendre à ce que l'object soit un enum néanmoins il n'existe pas au niveau SQL.
                                                // On extrait donc la val de l'object enum
                                                object s_objEnumIsSQL = ((IData)s_objProperty).ValueObject;

                                                // Enum wrappers are turned into their underlying
                                                // value, because SQL has no matching enum type.
                                                if (s_objEnumIsSQL is IDataEnumWrapper)
                                                {
                                                    s_objEnumIsSQL = ((IDataEnumWrapper)s_objEnumIsSQL).ValueObject;
                                                }
                                                else if (s_objEnumIsSQL is IDataObjectDB || s_objEnumIsSQL is IDataObjectCompliant)
                                                {
                                                    s_objEnumIsSQL = ((IDataObjectDB)s_objEnumIsSQL).ToDBMethod();
                                                }

                                                s_lObjParamSQL.Add(s_objEnumIsSQL);
                                            }

                                            l_iCounterParam++;
                                        }
                                        else
                                        {
                                            // On stock identity, pour la requête insert
                                            s_objPKIdentProperty = s_objProperty;
                                        }
                                    }
                                }
                            }

                            // ... les checks sur les paramètres sont OK -> on compose/upadte la requête
                            // --------------------------- Insert SQL request ---------------------- //
                            if (s_FlagBindingProp == false)
                            {
                                // Le Where .....
                                s_StrBuildFields.Append(") VALUES (");

                                // The placeholders run from @1 to @(n-1), one per value added to
                                // s_lObjParamSQL, in the same order as the column list. Adding a
                                // column without its value, or a value without its column, would
                                // misalign every parameter after it.
                                for (int l_i = 1; l_i < l_iCounterParam; l_i++)
                                {
                                    if (l_i == l_iTableauIndex)
                                        s_StrBuildFields.Append("GetDate()" + ((l_i < l_iCounterParam - 1) ? ", " : ")"));
                                    else
                                        s_StrBuildFields.Append("@" + l_i + ((l_i < l_iCounterParam - 1) ? ", " : ")"));
                                }

                                // The INSERT prefix is put in front last, because the column list
                                // is built before it is known which columns take part.
                                s_StrBuildFields.Insert(0, "INSERT INTO " + m_TableName + " (");

                                // Exec query
                                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode s_Returncode = _IpRemoteDb.Insert(out s_iCounter, s_StrBuildFields.ToString(), s_lObjParamSQL.ToArray());

                                // ... on test le succes de la requete retour TorvoLinReturnCode.General.Default.OK, succès insert dans la DB
                                if (s_Returncode == TorvoLinReturnCode.General.Default.OK)
                                {
                                    // Change flags are cleared only after the database reports
                                    // success, so a failed insert leaves them set for a later
                                    // retry.
                                    if (_ResetWasChanged == true)
                                    {
                                        this.ResetAllWasChanged();
                                    }

                                    if (s_objPKIdentProperty != null)
                                    {
                                        // The identity key is a generic wrapper known only as
                                        // object here, so its Value is set by reflection to the
                                        // identity the insert returned. This happens only when the
                                        // insert went through the identity case.
                                        s_objPKIdentProperty.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, s_objPKIdentProperty, new object[] { s_iCounter });
                                    }
                                    r_Result = true;
                                }
                            }
                        }
                        else
                        {
                            CLog.Log.AddError(m_LogType, this.m_TableName + "Insert> Cas d'insertion non prévu  !!! (NbPK : " + s_NbrPrimaryKey.ToString() + " & isPKNull : " + s_IsPrimaryKeyNull.ToString() + " & isPKIdentity : " + s_IsPkIdentityNull.ToString());
                        }
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType, this.m_TableName + " Insert> IpRemoteDB non connecté !!!");
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Insert> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged and never passed to the caller. The result then stays
                // false.
                CLog.Log.AddException(m_LogType, exc);
            }
            return r_Result;
        }

        /// <summary>
        /// Méthode permmetant de metter à jour l'object dans la DB.
        /// </summary>
        /// <param name="_IpRemoteDb">IpRemoteDB dans lequel mettre à jour l'object</param>
        /// <param name="_ResetWasChanged">Indique si l'update doit reset les propriétés modifiées. Init à true </param>
        /// <returns>Le succes (true) ou non (false) de la mise à jour </returns>
        public override bool UpdateInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
        {
            // COde retour de la fcontion (true) Succes ; (false) Fail
            Boolean r_Result = false;

            // Compteur du nbr d'objet du dictionnary DBBindingProperties
            int s_iCounter = 1;

            // Le nb de lignes modifies
            int s_lAffectedRows = 0;

            // Nombre de primary key défini dans la class (this) & dans la DB
            int s_NbrPrimaryKey = 0;
            int s_NbrSecondaryPrimaryKey = 0;

            // Property de type DataPrimitiv
            object s_objProperty = null;

            // Flag so
            Boolean s_FlagBindingProp = false;

            // Flag indiquand si les PK sont null
            Boolean s_IsPrimaryKeyNull = false;
            Boolean s_IsSecondaryPrimaryKeyNull = false;

            // Flag indiquand si les PK identité sont null
            Boolean s_IsPkIdentityNull = false;
            // Ce flag sert simplment à indiquer une modif. s'est produite
            Boolean s_IsPkIdentityChanged = false;

            // Init paramètre Object
            List<Object> s_lObjParamSQL = null;

            // Stringbuider pour la partie update des champs
            StringBuilder s_StrBuildFields = null;

            // Stringbuider pou contenir la partie where de la reqête update
            StringBuilder s_StrBuildWhere = null;

            try
            {
                if (this.m_TableName != "")
                {
                    if (_IpRemoteDb.Status == (Int32)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        // Init paramètre Object
                        s_lObjParamSQL = new List<Object>();

                        // Detect si existe des paramètres inconnu, ...
                        s_IsPrimaryKeyNull = IsPKNull(out s_IsPkIdentityNull, out s_NbrPrimaryKey);

                        // The secondary key is checked too, so an object with no usable primary
                        // key can still be updated through its secondary key.
                        s_IsSecondaryPrimaryKeyNull = IsSecondaryPKNull(out s_NbrSecondaryPrimaryKey);

                        // ... le cas est validé on passera dans l'update
                        // Query<T> valide un query avec des PK ou PK + indentité
                        if ((s_IsPrimaryKeyNull == false && s_NbrPrimaryKey > 0) || (s_IsSecondaryPrimaryKeyNull == false && s_NbrSecondaryPrimaryKey > 0))
                        {
                            // The SET and WHERE parts are built separately and joined only once
                            // every field has been checked.
                            s_StrBuildFields = new StringBuilder();
                            s_StrBuildWhere = new StringBuilder();

                            foreach (KeyValuePair<String, DataObjectBaseBinding> KeyValuePair in this.PropertiesBinding)
                            {
                                // ... on ignore les field importé avec une reférence qui ne touche pas les enregistrement
                                if ((KeyValuePair.Value.FieldDBNameAttribute != null) && (KeyValuePair.Value.FieldDBNameAttribute.ExistInDB == true))
                                {
                                    // On récupère la valeur dans la propriété SQL corespondant
                                    s_objProperty = this.GetPropertyByPropertyInfo(KeyValuePair.Value.PropertyInfo);

                                    if (s_objProperty is IData)
                                    {
                                        // ... pour un Insert on ne fais pas attention aux primary key, pour un Update, c'est le where
                                        if (s_IsPrimaryKeyNull == false && s_NbrPrimaryKey > 0 && KeyValuePair.Value.FieldDBNameAttribute.IsPrimaryKey == true)
                                        {
                                            // The WHERE parameters take their numbers from the
                                            // same counter as the SET parameters, in the order the
                                            // bindings are walked. That keeps each @n matched to
                                            // its position in s_lObjParamSQL.
                                            s_StrBuildWhere.Append(((s_StrBuildWhere.Length == 0) ? " WHERE [" : " AND [") + KeyValuePair.Value.FieldDBNameAttribute.FieldName + "] = @" + s_iCounter++);

                                            // A null key in the WHERE clause stops the update.
                                            // Otherwise the statement would match no row, or the
                                            // wrong rows.
                                            if (((IData)s_objProperty).IsNull == true)
                                            {
                                                CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  La PK " + KeyValuePair.Value.PropertyInfo + " est null  !!!");
                                                s_FlagBindingProp = true;
                                                r_Result = false;
                                                break;
                                            }

                                            // On peut s'attendre à ce que l'object soit un enum néanmoins il n'existe pas au niveau SQL.
                                            // On extrait donc la val de l'object enum
                                            object s_objEnumIsSQL = ((IData)s_objProperty).ValueObject;

                                            if (s_objEnumIsSQL is IDataEnumWrapper)
                                            {
                                                s_objEnumIsSQL = ((IDataEnumWrapper)s_objEnumIsSQL).ValueObject;
                                            }
                                            else if (s_objEnumIsSQL is IDataObjectCompliant)
                                            {
                                                s_objEnumIsSQL = ((IDataObjectCompliant)s_objEnumIsSQL).ToDBMethod();
                                            }

                                            s_lObjParamSQL.Add(s_objEnumIsSQL);
                                        }
                                        else
                                        {
                                            // When the primary key cannot be used, because it is
                                            // null or there is none, the secondary key columns
                                            // form the WHERE clause instead.
                                            if ((s_IsPrimaryKeyNull == true || s_NbrPrimaryKey <= 0) && s_IsSecondaryPrimaryKeyNull == false && s_NbrSecondaryPrimaryKey > 0 && KeyValuePair.Value.FieldDBNameAttribute.IsSecondaryKey == true)
                                            {
                                                s_StrBuildWhere.Append(((s_StrBuildWhere.Length == 0) ? " WHERE [" : " AND [") + KeyValuePair.Value.FieldDBNameAttribute.FieldName + "] = @" + s_iCounter++);

                                                if (((IData)s_objProperty).IsNull == true)
                                                {
                                                    CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  La PK " + KeyValuePair.Value.PropertyInfo + " est null  !!!");
                                                    s_FlagBindingProp = true;
                                                    r_Result = false;
                                                    break;
                                                }

                                                // On peut s'attendre à ce que l'object soit un enum néanmoins il n'existe pas au niveau SQL.
                                                // On extrait donc la val de l'object enum
                                                object s_objEnumIsSQL = ((IData)s_objProperty).ValueObject;

                                                if (s_objEnumIsSQL is IDataEnumWrapper)
                                                {
                                                    s_objEnumIsSQL = ((IDataEnumWrapper)s_objEnumIsSQL).ValueObject;
                                                }
                                                else if (s_objEnumIsSQL is IDataObjectCompliant)
                                                {
                                                    s_objEnumIsSQL = ((IDataObjectCompliant)s_objEnumIsSQL).ToDBMethod();
                                                }

                                                s_lObjParamSQL.Add(s_objEnumIsSQL);
                                            }
                                            else
                                            {
                                                // Only fields whose WasChanged flag is set are
                                                // written in the SET part. Unchanged fields keep
                                                // whatever the row already holds.
                                                if (((IData)s_objProperty).WasChanged == true)
                                                {
                                                    // An identity column can never be changed. Marking
                                                    // it as changed makes the update fail before any
                                                    // query is sent.
                                                    if (KeyValuePair.Value.FieldDBNameAttribute.IsIdentity == true)
                                                    {
                                                        CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  Le champ Identity " + KeyValuePair.Value.PropertyInfo.Name + " ne peut être modifié (cfr DB & définition de la class) !!!");
                                                        s_FlagBindingProp = true;
                                                        r_Result = false;
                                                        break;
                                                    }

                                                    // XFileDBLastStatusUpdate is set to the database
                                                    // server's clock, not from the object. No parameter
                                                    // is added for it, and the counter is not advanced.
                                                    if (KeyValuePair.Value.FieldDBNameAttribute.FieldName == "XFileDBLastStatusUpdate")
                                                    {
                                                        s_StrBuildFields.Append(((s_StrBuildFields.Length == 0) ? " [" : ", [") + KeyValuePair.Value.FieldDBNameAttribute.FieldName + "] = GetDate()");
                                                    }
                                                    else
                                                    {
                                                        s_StrBuildFields.Append(((s_StrBuildFields.Length == 0) ? " [" : ", [") + KeyValuePair.Value.FieldDBNameAttribute.FieldName + "] = @" + s_iCounter++);

                                                        if (((IData)s_objProperty).IsNull == true)
                                                        {
                                                            // A changed field may be written as NULL only when
                                                            // its column is nullable. Otherwise the whole update
                                                            // is stopped.
                                                            if (KeyValuePair.Value.FieldDBNameAttribute.IsNullable == false)
                                                            {
                                                                CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  Le champ " + KeyValuePair.Value.PropertyInfo.Name + " ne peut être null (cfr DB & définition de la class) !!!");
                                                                s_FlagBindingProp = true;
                                                                r_Result = false;
                                                                break;
                                                            }

                                                            s_lObjParamSQL.Add(null);
                                                        }
                                                        else
                                                        {
                                                            // On peut s'attendre à ce que l'object soit un enum néanmoins il n'existe pas au niveau SQL.
                                                            // On extrait donc la val de l'object enum
                                                            object s_objEnumIsSQL = ((IData)s_objProperty).ValueObject;

                                                            if (s_objEnumIsSQL is IDataEnumWrapper)
                                                            {
                                                                s_objEnumIsSQL = ((IDataEnumWrapper)s_objEnumIsSQL).ValueObject;
                                                            }
                                                            else if (s_objEnumIsSQL is IDataObjectCompliant)
                                                            {
                                                                s_objEnumIsSQL = ((IDataObjectCompliant)s_objEnumIsSQL).ToDBMethod();
                                                            }
                                                            s_lObjParamSQL.Add(s_objEnumIsSQL);
                                                        }
                                                    }
                                                }
                                                else if (KeyValuePair.Value.FieldDBNameAttribute.IsIdentity == true && ((IData)s_objProperty).IsNull == true)
                                                {
                                                    s_IsPkIdentityChanged = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            string s_strRequete;
                            // ... les checks sur les paramètres sont OK -> on compose/upadte la requête
                            // --------------------------- Update SQL request ---------------------- //
                            if (s_FlagBindingProp == false)
                            {
                                // The table name and the column names come from attributes. Values
                                // are passed only as parameters.
                                s_strRequete = "UPDATE " + (m_TableName + " SET " + s_StrBuildFields.ToString()) + s_StrBuildWhere.ToString();

                                // The update is skipped when nothing is to be set, so no
                                // statement with an empty SET clause is sent. The method then
                                // returns false.
                                if (s_StrBuildFields.Length > 0) // on ne lance pas l'update si il n'y a aucun changement à faire (vptype du AMX)
                                {
                                    // Exec query
                                    if (_IpRemoteDb.Update(out s_lAffectedRows, s_strRequete, s_lObjParamSQL.ToArray()) == TorvoLinReturnCode.General.Default.OK && s_lAffectedRows > 0)
                                    {
                                        r_Result = true;

                                        if (_ResetWasChanged == true)
                                        {
                                            this.ResetAllWasChanged();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This error is logged only for some of the key states. For the others
                            // the method returns false without writing to the log.
                            if (s_IsPkIdentityNull == true || s_IsPrimaryKeyNull == false || s_NbrPrimaryKey != 1)
                            {
                                CLog.Log.AddError(m_LogType, m_TableName + " Update> Au moins une PK null !!!");
                            }
                        }
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType, m_TableName + " Update> IpRemoteDB non connecté !!!");
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Update> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged and never passed to the caller. The result then stays
                // false.
                CLog.Log.AddException(m_LogType, exc);
            }
            return r_Result;
        }

        #endregion indexation en DB   


        #region methodes
        
        /// <summary>
        /// Calcul et retourne le pourcentage d'espace disponible pour le stream
        /// </summary>
        /// <returns>Pourcentage d'espace disponible pour le stream</returns>
        public int GetPercentageStreamAvailable()
        {
            try
            {
                int percentage;
                // The result is -1 when the alive state is unknown, when the stream function is
                // unknown or when it is off. The result is 0 when either channel count is missing
                // or the total is zero or less, which also keeps the division below from dividing
                // by zero.
                if (!this.m_XFileAlive.IsNull && !this.m_FunctStream.IsNull && this.m_FunctStream.Value)
                {
                    // On vérifie que le nombre de channel total existe
                    if (!this.m_XFileNbChannelTotal.IsNull)
                    {
                        // On récupère le nombre de channel total
                        int l_nbChannelTotal = this.m_XFileNbChannelTotal.Value;
                        // On vérifie que le nombre de channel en utilisation existe
                        if (!this.m_XFileNbChannelStreamInUse.IsNull)
                        {
                            // On récupère le nombre de channel en cours d'utilisation
                            int l_nbChannelStreamInUse = this.m_XFileNbChannelStreamInUse.Value;

                            // On calcul le pourcentage d'espace disponible
                            percentage = l_nbChannelTotal > 0 ? (((l_nbChannelTotal - l_nbChannelStreamInUse) * 100) / l_nbChannelTotal) : 0;
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else
                    percentage = -1;

                return percentage;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
                // Any exception is logged and gives -1, the same value as the stream function
                // being off.
                return -1;
            }
        }
        
        /// <summary>
        /// Retourne la liste des numéros de série pour la XMLUnit
        /// </summary>
        /// <returns>Liste des numéros de série pour la XMlUnit</returns>
        public List<XMLUnitSerialNumber> GetSerialNumbers()
        {
            // This overload uses the cached list when there is one.
            return GetSerialNumbers(false);
        }

        /// <summary>
        /// Retourne la liste des numéros de série pour la XMLUnit
        /// </summary>
        /// <param name="_forceRefresh"></param>
        /// <returns>Liste des numéros de série pour la XMlUnit</returns>
        public List<XMLUnitSerialNumber> GetSerialNumbers(bool _forceRefresh)
        {
            try
            {
                // The list is read from the database only on the first call or when a refresh is
                // forced. After that, later calls return the same cached list object.
                if (this.m_lXMLUnitSerialNumber == null || _forceRefresh)
                {
                    this.m_lXMLUnitSerialNumber = new List<XMLUnitSerialNumber>();
                    XMLUnitSerialNumber l_search = new XMLUnitSerialNumber();
                    // The search object is filtered on this unit's ID, so the ID must be set
                    // before this method is called.
                    l_search.XMLUnitID.Value = this.m_ID.Value;
                    this.m_lXMLUnitSerialNumber = l_search.SelectFromDB<XMLUnitSerialNumber>(false);
                    l_search = null;
                }
                return this.m_lXMLUnitSerialNumber;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
                // On an exception the result is null, not an empty list, so callers must handle
                // null.
                return null;
            }
        }
        
        /// <summary>
        /// Retourne le premier XMLUnit avec la fonction playlistbackup 
        /// en commencant par lui même puis en suivant le fallback (si fallback il y a)
        /// </summary>
        /// <returns>le premier XMLUnit avec la fonction playlistbackup, null sinon</returns>
        public XMLUnit GetPlaylistEnabledXmlUnit()
        {
            try
            {
                // A unit counts as playlist capable when its playlist backup channel total is
                // known and above zero. If it is not, the search goes on through the fallback
                // chain, one unit at a time.
                if (!this.XFileNbChannelPlaylistBackupTotal.IsNull && this.XFileNbChannelPlaylistBackupTotal.Value > 0)
                {
                    return this;
                }
                else if (this.FallBackXmlUnit == null)
                {
                    // The end of the fallback chain without a capable unit gives null.
                    return null;
                }
                else
                {
                    return this.FallBackXmlUnit.GetPlaylistEnabledXmlUnit();
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
                return null;
            }
        }
        
        #endregion methodes

        public override bool LoadFromDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _SetWasChanged)
        {
            // Before this unit reloads, the cached fallback unit is reset, so it does not keep
            // data read before the reload.
            if (this.m_FallBackXmlUnit != null)
                this.m_FallBackXmlUnit.Reset(true);

            return base.LoadFromDB(_IpRemoteDb, _SetWasChanged);
        }


    }
}
