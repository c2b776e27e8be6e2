/*
 * Represents one record of the XMLUnit table as an object whose columns are DataPrimitif or
 * DataEnum wrappers tagged with FieldDBName attributes. The property bindings and table name live
 * in static fields that the base-class overrides expose, so every XMLUnit instance shares one
 * mapping. Besides the columns, the class keeps two instance caches. One is the fallback unit,
 * loaded by the ID held in FallbackXFile. The other is the list of serial numbers, fetched through
 * XMLUnitSerialNumber. It also computes a free-stream percentage and follows the fallback chain to
 * find a unit with playlist backup channels. The insert override builds a parameterized INSERT
 * statement from the bindings, and the load override resets the cached fallback before the base
 * class reloads the row.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using IpdDataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Classe pour mapping DataObject -> table XMLUnit
    /// </summary>
	[Serializable]
    [TableDBName("XMLUnit")]
    internal class XMLUnit : DataObjectBase<IDAXMLUnit, XMLUnit>, IDAXMLUnit, IDAPrivateXMLUnit
    {
        #region PROPERTIES

        /// <summary>
        /// La table de correspondance attribut &lt;-&gt; nom particulier d'attribut défini dans la DB
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            // The backing dictionary is static, so assigning the bindings through any one instance
            // changes them for every XMLUnit.
            get { return XMLUnit.s_PropertiesBinding; }
            set { XMLUnit.s_PropertiesBinding = value; }
        }

        /// <summary>
        /// La table de correspondance attribut &lt;-&gt; nom particulier d'attribut défini dans la DB
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            // Also static and shared by all instances, like the properties binding above.
            get { return XMLUnit.s_DBPropertiesBinding; }
            set { XMLUnit.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Retourne le nom de la table dans la DB
        /// </summary>
        public override String TableName
        {
            // The table name is shared by every instance and starts as an empty string until
            // something assigns it.
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        #region XMLUnit
		/// <summary>
        /// ID
        /// </summary>
		[FieldDBName(true, "ID"               , true , false, true , false , true )]
        public DataPrimitif<int> ID
        {
			// Returns the wrapper itself rather than a copy of its value, so callers set a column
			// through ID.Value, as FallBackXmlUnit does on a fresh instance.
			get { return m_ID; }
		}

        /// <summary>
        /// Name
        /// </summary>
		[FieldDBName(true, "Name"             , false, false, false, false , true )]
        public DataPrimitif<string> Name
        {
			get { return m_Name; }
		}

        /// <summary>
		/// BackupPath
		/// </summary>
        [FieldDBName(true, "BackupPath"       , false, false, false, false , false)]
		public DataPrimitif<string> BackupPath
		{
			get { return m_BackupPath; }
		}

        /// <summary>
        /// Default
        /// </summary>
		[FieldDBName(true, "Default"          , false, false, false, false , false)]
        public DataPrimitif<bool> Default
        {
			get { return m_Default; }
		}

        /// <summary>
        /// GenerateXML
        /// </summary>
		[FieldDBName(true, "GenerateXML"      , false, false, false, false , false)]
        public DataPrimitif<bool> GenerateXML
        {
			get { return m_GenerateXML; }
		}

        /// <summary>
        /// ScanRestoreJob
        /// </summary>
		[FieldDBName(true, "ScanRestoreJobs"  , false, false, false, false , false)]
        public DataPrimitif<bool> ScanRestoreJob
        {
			get { return m_ScanRestoreJob; }
		}

        /// <summary>
        /// FallBack
        /// </summary>
		[FieldDBName(true, "FallbackXFile"    , false, true , false, false , false)]
        public DataPrimitif<int> FallbackXFile
        {
			// Holds the ID of another XMLUnit; FallBackXmlUnit reads this value to load and cache
			// that unit, and a null value means there is no fallback.
			get { return m_FallBack; }
		}

        /// <summary>
        /// BackupUnitType
        /// </summary>
		[FieldDBName(true, "BackupUnitType"   , false, false, false, false , false)]
        public DataEnum<CIPRemoteConstants.XFileBackupUnitType, byte> BackupUnitType
        {
			// The enum is carried over a byte-typed wrapper.
			get { return m_BackupUnitType; }
		}

        /// <summary>
        /// FunctClipBackup
        /// </summary>
		[FieldDBName(true, "FunctClipBackup"  , false, false, false, false , false)]
        public DataPrimitif<bool> FunctClipBackup
        {
			get { return m_FunctClipBackup; }
		}

		/// <summary>
		/// FunctGrab
		/// </summary>
		[FieldDBName(true, "FunctGrab"        , false, false, false, false , false)]
		public DataPrimitif<bool> FunctGrab
		{
			get { return m_FunctGrab; }
		}

		/// <summary>
		/// FunctPlaylistBackup
		/// </summary>
		[FieldDBName(true, "FunctPlaylistBackup"    , false, false, false, false , false)]
		public DataPrimitif<bool> FunctPlaylistBackup
		{
			get { return m_FunctPlaylistBackup; }
		}

        /// <summary>
        /// FunctStream
        /// </summary>
		[FieldDBName(true, "FunctStream"      , false, false, false, false , false)]
        public DataPrimitif<bool> FunctStream
        {
			get { return m_FunctStream; }
		}

        /// <summary>
        /// FunctXTGateway
        /// </summary>
		[FieldDBName(true, "FunctXTGateway"   , false, false, false, false , false)]
        public DataPrimitif<bool> FunctXTGateway
        {
			get { return m_FunctXTGateway; }
		}

        /// <summary>
        /// FunctFileWrap
        /// </summary>
		[FieldDBName(true, "FunctFileWrap"    , false, false, false, false , false)]
        public DataPrimitif<bool> FunctFileWrap
        {
			get { return m_FunctFileWrap; }
		}


        #region XMLFile auto generation
        /// <summary>
        /// XMLFilePrefix
        /// </summary>
        [FieldDBName(true, "XMLFilePrefix"  , false, false, false, false , false)]
        public DataPrimitif<string> XMLFilePrefix
        {
            get { return m_XMLFilePrefix; }
        }

        #endregion XMLFile auto genrerati

        #region Background XFile sevrer information information

        /// <summary>
        /// XFileLastStatusUpdate
        /// </summary>
        [FieldDBName(true, "XFileLastStatusUpdate", false, true , false, false , false)]
        public DataPrimitif<DateTime> XFileLastStatusUpdate
        {
            get { return m_XFileLastStatusUpdate; }
        }

        /// <summary>
        /// XFileDBLastStatusUpdate
        /// </summary>
        [FieldDBName(true, "XFileDBLastStatusUpdate", false, true , false, false , false)]
        public DataPrimitif<DateTime> XFileDBLastStatusUpdate
        {
            get { return m_XFileDBLastStatusUpdate; }
        }

        /// <summary>
        /// XFileAlive
        /// </summary>
        [FieldDBName(true, "XFileAlive"       , false, true , false, false , false)]
        public DataPrimitif<bool> XFileAlive
        {
            get { return m_XFileAlive; }
        }

        /// <summary>
        /// XFileNbChannelTot
        /// </summary>
        [FieldDBName(true, "XFileNbChannelTotal"    , false, true , false, false , false)]
        public DataPrimitif<int> XFileNbChannelTot
        {
            // GetPercentageStreamAvailable uses this total as the denominator of its percentage.
            get { return m_XFileNbChannelTotal; }
        }

        [FieldDBName(true, "XFileNbChannelStreamInUse", false, true, false, false, false)]
        public DataPrimitif<int> XFileNbChannelStreamInUse
        {
            // GetPercentageStreamAvailable subtracts this count from the channel total to get the
            // free channels.
            get { return m_XFileNbChannelStreamInUse; }
        }

        /// <summary>
        /// XFileNbChannelStreamTotal
        /// </summary>
        [FieldDBName(true, "XFileNbChannelStreamTotal", false, true, false, false, false)]
        public DataPrimitif<int> XFileNbChannelStreamTotal
        {
            get { return m_XFileNbChannelStreamTotal; }
        }

        /// <summary>
        /// XFileStreamWarnings
        /// </summary>
        [FieldDBName(true, "XFileStreamWarnings", false, true , false, false , false)]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFileStreamWarnings
        {
            // The warning enum is carried over a short-typed wrapper, and the other warning
            // columns below use the same shape.
            get { return m_XFileStreamWarnings; }
        }

        [FieldDBName(true, "XFileNbChannelClipBackupInUse", false, true, false, false, false)]
        public DataPrimitif<int> XFileNbChannelClipBackupInUse
        {
            get { return m_XFileNbChannelClipBackupInUse; }
        }

        /// <summary>
        /// XFileNbChannelClipBackupTotal
        /// </summary>
        [FieldDBName(true, "XFileNbChannelClipBackupTotal"  , false, true , false, false , false)]
        public DataPrimitif<int> XFileNbChannelClipBackupTotal
        {
            get { return m_XFileNbChannelClipBackupTotal; }
        }

        /// <summary>
        /// XFileClipBackupWarnings
        /// </summary>
        [FieldDBName(true, "XFileClipBackupWarnings", false, true , false, false , false)]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFileClipBackupWarnings
        {
            get { return m_XFileClipBackupWarnings; }
        }

		[FieldDBName(true, "XFileNbChannelPlaylistBackupInUse", false, true, false, false, false)]
		public DataPrimitif<int> XFileNbChannelPlaylistBackupInUse
		{
			get { return m_XFileNbChannelPlaylistBackupInUse; }
		}

		/// <summary>
		/// XFileNbChannelPlaylistBackupTotal
		/// </summary>
		[FieldDBName(true, "XFileNbChannelPlaylistBackupTotal", false, true , false, false , false)]
		public DataPrimitif<int> XFileNbChannelPlaylistBackupTotal
		{
			get { return m_XFileNbChannelPlaylistBackupTotal; }
		}

		/// <summary>
		/// XFilePlaylistBackupWarnings
		/// </summary>
		[FieldDBName(true, "XFilePlaylistBackupWarnings", false, true , false, false , false)]
		public DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFilePlaylistBackupWarnings
		{
			get { return m_XFilePlaylistBackupWarnings; }
		}

		/// <summary>
		/// XFileNbChannelGrabTotal
		/// </summary>
		[FieldDBName(true, "XFileNbChannelGrabTotal", false, true , false, false , false)]
		public DataPrimitif<int> XFileNbChannelGrabTotal
		{
			// GetPlaylistEnabledXmlUnit treats a non-null value above zero as the sign that this
			// unit handles playlist backup.
			get { return m_XFileNbChannelGrabTotal; }
		}

		/// <summary>
		/// XFileGrabWarnings
		/// </summary>
		[FieldDBName(true, "XFileGrabWarnings", false, true , false, false , false)]
		public DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFileGrabWarnings
		{
			get { return m_XFileGrabWarnings; }
		}

        [FieldDBName(true, "XFileNbChannelXTGatewayInUse", false, true, false, false, false)]
        public DataPrimitif<int> XFileNbChannelXTGatewayInUse
        {
            get { return m_XFileNbChannelXTGatewayInUse; }
        }

        /// <summary>
        /// XFileNbChannelXTGatewayTotal
        /// </summary>
        [FieldDBName(true, "XFileNbChannelXTGatewayTotal"   , false, true , false, false , false)]
        public DataPrimitif<int> XFileNbChannelXTGatewayTotal
        {
            get { return m_XFileNbChannelXTGatewayTotal; }
        }

        /// <summary>
        /// XFileXTGatewayWarnings
        /// </summary>
        [FieldDBName(true, "XFileXTGatewayWarnings" , false, true , false, false , false)]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFileXTGatewayWarnings
        {
            get { return m_XFileXTGatewayWarnings; }
        }

        /// <summary>
        /// DirectoryType
        /// </summary>
        [FieldDBName(true, "DirectoryType"  , false, true , false, false , false)]
        public DataEnum<CIPRemoteConstants.XFileDirectoryType, byte> DirectoryType
        {
            get { return m_DirectoryType; }
        }

        [FieldDBName(true, "XFileNbChannelFileWrapInUse", false, true, false, false, false)]
        public DataPrimitif<int> XFileNbChannelFileWrapInUse
        {
            get { return m_XFileNbChannelFileWrapInUse; }
        }

        /// <summary>
        /// XFileNbChannelFileWrapTotal
        /// </summary>
        [FieldDBName(true, "XFileNbChannelFileWrapTotal"    , false, true , false, false , false)]
        public DataPrimitif<int> XFileNbChannelFileWrapTotal
        {
            get { return m_XFileNbChannelFileWrapTotal; }
        }

        #endregion Background XFile sevrer information information
        #endregion XMLUnit

        /// <summary>
        /// Unité de fallback
        /// </summary>
        public IDAXMLUnit FallBackXmlUnit
        {
            get
            {

                try
                {
                    // With no fallback ID, the getter returns null at once and leaves the cached
                    // unit untouched.
                    if (this.FallbackXFile.IsNull)
                        return null;

                    // The cached unit is reused only while its ID still equals FallbackXFile. If
                    // FallbackXFile changes, for example from 3 to 5, the next read builds and
                    // loads a new unit.
                    if (m_FallBackXmlUnit == null || m_FallBackXmlUnit.ID.Value != this.FallbackXFile.Value)
                    {
                        // A fresh object with only its ID set is loaded through the
                        // IDADataObjectBase interface. It is cached and returned only when
                        // LoadFromDB reports OK.
                        m_FallBackXmlUnit = new XMLUnit();
                        m_FallBackXmlUnit.ID.Value = this.FallbackXFile.Value;
                        if (((IDADataObjectBase<IDAXMLUnit>)m_FallBackXmlUnit).LoadFromDB(false) == ReturnCode.OK)
                            return m_FallBackXmlUnit;
                        // After a failed load the cache is cleared, so the next read tries the
                        // database again. Control then falls through to the null return at the
                        // end.
                        m_FallBackXmlUnit = null;
                    }
                    else
                    {
                        return m_FallBackXmlUnit;
                    }
                }
                catch (Exception Ex)
                {
                    // Exceptions are logged with this object's log type and end in a null result,
                    // the same result as having no fallback.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }

                return null;
            }
        }

        #endregion

		#region Attributs Prives XML UNIT

        /// <summary>
        /// Every column wrapper is created at construction, so the property getters never return
        /// null. The insert code reaches these same instances by reflection through the properties.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
		protected DataPrimitif<string> m_BackupPath = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_Default = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_GenerateXML = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_ScanRestoreJob = new DataPrimitif<bool>();
        /// <summary>
        /// Backs the FallbackXFile property.
        /// </summary>
        protected DataPrimitif<int> m_FallBack = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.XFileBackupUnitType, byte> m_BackupUnitType = new DataEnum<CIPRemoteConstants.XFileBackupUnitType, byte>();
        protected DataPrimitif<bool> m_FunctClipBackup = new DataPrimitif<bool>();
		protected DataPrimitif<bool> m_FunctGrab = new DataPrimitif<bool>();
		protected DataPrimitif<bool> m_FunctPlaylistBackup = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_FunctStream = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_FunctXTGateway = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_FunctFileWrap = new DataPrimitif<bool>();

        #region XMLFile auto generation
        protected DataPrimitif<string> m_XMLFilePrefix = new DataPrimitif<string>();
        #endregion

        #region Background XFile sevrer information information
        protected DataPrimitif<DateTime> m_XFileLastStatusUpdate = new DataPrimitif<DateTime>();
        protected DataPrimitif<DateTime> m_XFileDBLastStatusUpdate = new DataPrimitif<DateTime>();
        protected DataPrimitif<Boolean> m_XFileAlive = new DataPrimitif<bool>();
        protected DataPrimitif<int> m_XFileNbChannelTotal = new DataPrimitif<int>();
        protected DataPrimitif<int> m_XFileNbChannelStreamInUse = new DataPrimitif<int>();
        protected DataPrimitif<int> m_XFileNbChannelStreamTotal = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.SourceItemWarning, short> m_XFileStreamWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, short>();
        protected DataPrimitif<int> m_XFileNbChannelClipBackupInUse = new DataPrimitif<int>();
        protected DataPrimitif<int> m_XFileNbChannelClipBackupTotal = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.SourceItemWarning, short> m_XFileClipBackupWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, short>();
		protected DataPrimitif<int> m_XFileNbChannelPlaylistBackupInUse = new DataPrimitif<int>();
		protected DataPrimitif<int> m_XFileNbChannelPlaylistBackupTotal = new DataPrimitif<int>();
		protected DataEnum<CIPRemoteConstants.SourceItemWarning, short> m_XFilePlaylistBackupWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, short>();
		protected DataPrimitif<int> m_XFileNbChannelGrabTotal = new DataPrimitif<int>();
		protected DataEnum<CIPRemoteConstants.SourceItemWarning, short> m_XFileGrabWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, short>();
        protected DataPrimitif<int> m_XFileNbChannelXTGatewayInUse = new DataPrimitif<int>();
        protected DataPrimitif<int> m_XFileNbChannelXTGatewayTotal = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.SourceItemWarning, short> m_XFileXTGatewayWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, short>();
        protected DataEnum<CIPRemoteConstants.XFileDirectoryType, byte> m_DirectoryType = new DataEnum<CIPRemoteConstants.XFileDirectoryType, byte>();
        protected DataPrimitif<int> m_XFileNbChannelFileWrapInUse = new DataPrimitif<int>();
        protected DataPrimitif<int> m_XFileNbChannelFileWrapTotal = new DataPrimitif<int>();
        #endregion

        #endregion

        /// <summary>
        /// liste des numeros de serie
        /// </summary>
        private List<IDAXMLUnitSerialNumber> m_lXMLUnitSerialNumber;

        #region Fields
        /// <summary>
        /// These static mapping fields start null and are assigned only through the
        /// PropertiesBinding and DBPropertiesBinding setters, which makes them common to all
        /// instances.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = String.Empty;

        #endregion

        /// <summary>
        /// Unité de fallback
        /// </summary>
        private IDAXMLUnit m_FallBackXmlUnit;

        /// <summary>
        /// Initialise la classe
        /// </summary>
        public XMLUnit()
            : base("XMLUnit", 0, 0)
        {
        }

        #region Public Methods

        /// <summary>
        /// Retourne le % d'espace stream disponible
        /// </summary>
        public Int32 GetPercentageStreamAvailable()
        {
            try
            {
                // The value stays -1 when XFileAlive is null or the stream function is null or
                // false. Note that XFileAlive is checked only for null, not for its value.
                Int32 percentFreeStream = -1;

                if (!this.m_XFileAlive.IsNull && !this.m_FunctStream.IsNull && this.m_FunctStream.Value == true)
                {
                    // When streaming is enabled but either count is null, the method returns 0
                    // rather than -1.
                    if (!this.m_XFileNbChannelTotal.IsNull)
                    {
                        var nbStreamMax = this.m_XFileNbChannelTotal.Value;
                        if (!this.m_XFileNbChannelStreamInUse.IsNull)
                        {
                            // Worked example: a channel total of 8 and 2 channels in use give (8 -
                            // 2) * 100 / 8 = 75, using integer division. A total of 0 or less
                            // yields 0 and avoids a division by zero.
                            var nbStreamMaxUsed = this.m_XFileNbChannelStreamInUse.Value;

                            //unit convertion resulting in % value
                            percentFreeStream = nbStreamMax <= 0 ? 0 : ((nbStreamMax - nbStreamMaxUsed) * 100 / nbStreamMax);
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }

                return percentFreeStream;
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }

            // An exception also yields -1, so callers cannot tell a failure apart from a unit that
            // does not stream.
            return -1;
        }

        /// <summary>
        /// Retourne la liste des serialNumber associés
        /// </summary>
        /// <returns>la liste des serialnumbers</returns>
        public List<IDAXMLUnitSerialNumber> GetSerialNumbers()
        {
            // Uses the cached list when one exists and does not force a database refresh.
            return GetSerialNumbers(false);
        }

        /// <summary>
        /// Retourne la liste des serialNumber associés
        /// </summary>
        /// <param name="_forceRefresh"></param>
        /// <returns></returns>
        public List<IDAXMLUnitSerialNumber> GetSerialNumbers(bool _forceRefresh)
        {
            try
            {
                // The list is fetched once and then reused. Passing true discards the cache and
                // queries again.
                if (m_lXMLUnitSerialNumber == null || _forceRefresh)
                {
                    m_lXMLUnitSerialNumber = new List<IDAXMLUnitSerialNumber>();

                    // A throwaway XMLUnitSerialNumber with only XMLUnitID set serves as the
                    // selection template. The list from SelectFromDB(false) replaces the empty
                    // list created just before.
                    XMLUnitSerialNumber xmlunitSourceUMID = new XMLUnitSerialNumber();
                    xmlunitSourceUMID.XMLUnitID.Value = this.m_ID.Value;
                    m_lXMLUnitSerialNumber = xmlunitSourceUMID.SelectFromDB(false).ReturnValue;
                    xmlunitSourceUMID = null;
                }

                return m_lXMLUnitSerialNumber;
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            // If the select throws, the method returns null, but the empty list assigned before
            // the select stays cached. A later call without a refresh then returns that empty
            // list.
            return null;
        }

        /// <summary>
        /// get xml unit enabled for playlist backup or his fallback
        /// </summary>
        /// <returns></returns>
        public IDAXMLUnit GetPlaylistEnabledXmlUnit()
        {
            // The method recurses along the fallback chain. For example, unit A has a playlist
            // backup total of 0 and its fallback B has 2, so A returns B; if no unit in the chain
            // qualifies, the result is null.
            try
            {
                //ckeck instance has LX2 enbaled
                if(!XFileNbChannelPlaylistBackupTotal.IsNull && XFileNbChannelPlaylistBackupTotal.Value > 0)
                    return this;
                //if not check FallBackXmlUnit
                if(FallBackXmlUnit != null)
                {
                    // Each FallBackXmlUnit read may load from the database when the cached
                    // fallback is missing or its ID no longer matches.
                    return FallBackXmlUnit.GetPlaylistEnabledXmlUnit();
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            // Reached when neither this unit nor any fallback qualifies, or after a logged
            // exception.
            return null;
        }
        #endregion

        /// <summary>
        /// Sauve l'objet dans la DB, si la PK est un identity, il est mis à jour grâce à un OUTPUT lors de l'insertion
        /// </summary>
        /// <param name="_dbTransaction">Transaction à utiliser</param>
        /// <param name="_ResetWasChanged">Si true, les attributs WasChanged sont aussi reset en cas de succès</param>
        /// <returns>Le code d'erreur OK si pas d'erreur</returns>
        protected override ReturnCode PrivateInsertInDB(PrivateDBTransaction _dbTransaction, bool _ResetWasChanged)
        {
            // The counter i is the 1-based number of the next SQL parameter. After the loop, i - 1
            // equals the number of columns added to the column list.
            Int32 i = 1;
            Int32 NbPK = 0;
            // Remembers the position of a column whose FieldName is empty. That slot gets
            // GetDate() in VALUES instead of a parameter, and only the last such column is kept.
            Int32 NbFieldNullAble = 0;
            object Attribut = null;

            bool i_InsertWithError = false;
            bool isPKNull = false;
            bool isPKIdentity = false;

            List<object> lValues = null;
            StringBuilder s_Req = null;

            ReturnCode l_retCode = ReturnCode.NOT_OK;
            ReturnCodeGeneric<int> l_retCodeIpRemoteDBInsert = null;

            try
            {
                // Objects with no table name or with the "NO_TABLE" marker are never inserted;
                // they only log an error and return NOT_OK.
                if (!String.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE")
                {
                    // Without a connected remote database, no SQL is built and the result is
                    // NONE_DATABASE_CONNECTED.
                    if (_dbTransaction.IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        bool PKNullOrIdentity = false;
                        bool CompleteSynchroIDInsertWithSource = false;

                        lValues = new List<object>();

                        #region détermination type d'Insert (Primary Key NULL w/ or w/out identity & synchrone ID insertion)
                        //détermination si PK NULL w/wo Identity
                        isPKNull = IsPKNull(out isPKIdentity, out NbPK);

                        //si un seul champ PK non identity NULL OU si tous les champs sont NOT NULL
                        PKNullOrIdentity = NbPK == 1 && isPKNull && isPKIdentity;
                        // Only two cases are handled. In the first, a single identity primary key
                        // is null: the key column is left out and the generated value is written
                        // back afterwards. In the second, the key is neither null nor identity:
                        // every column, key included, is sent. Any other combination is logged and
                        // returns NOT_OK.
                        CompleteSynchroIDInsertWithSource = !isPKNull && !isPKIdentity;
                        #endregion

                        if (PKNullOrIdentity || CompleteSynchroIDInsertWithSource)
                        {
                            #region insert avec valeurs PK NULL & identity
                            i = 1;
                            object IdentityAttribut = null;
                            s_Req = new StringBuilder();

                            PropertyInfo a_Property;
                            FieldDBNameAttribute myAttribut;

                            // Columns are numbered in the order the binding dictionary enumerates
                            // them. Because the same pass also fills lValues, value k always lines
                            // up with parameter @k.
                            Dictionary<string, DataObjectBaseBinding>.Enumerator dictEnum = this.PropertiesBinding.GetEnumerator();
                            while (i_InsertWithError == false && dictEnum.MoveNext())
                            {                                
                                a_Property = dictEnum.Current.Value.PropertyInfo;
                                myAttribut = dictEnum.Current.Value.FieldDBNameAttribute;

                                if (myAttribut != null && myAttribut.ExistInDB)
                                {
                                    // The column wrapper is read by reflection; bindings whose
                                    // property is not an IData are skipped entirely.
                                    Attribut = GetPropertyByPropertyInfo(a_Property, this);
                                    
                                    if (Attribut is IData)
                                    {
                                        // In the identity case the key is not inserted. Its
                                        // wrapper is saved in IdentityAttribut so the generated ID
                                        // can be written back after a successful insert.
                                        if ((PKNullOrIdentity && !myAttribut.IsPrimaryKey) || CompleteSynchroIDInsertWithSource)
                                        {                                        
	                                        // A null value in a nullable or identity column is
	                                        // left out of the column list altogether rather than
	                                        // sent as NULL, and it does not use a parameter
	                                        // number.
	                                        if ((Attribut as IData).IsNull)
	                                        {
		                                        if (myAttribut.IsNullable || myAttribut.IsIdentity)
		                                        {
			                                        continue;
											
		                                        }
		                                        else
		                                        {
			                                        // NOT NULL value field
			                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Erreur lors de la création de la requête INSERT pour la table: " + m_TableName + ". Le champ " + a_Property.Name + " ne peut être null (cfr DB & définition de la class) !!!");
			                                        // A null value in a non-nullable column stops the
			                                        // build. No SQL is sent, and the method returns
			                                        // NOT_OK.
			                                        i_InsertWithError = true;
			                                        break;
		                                        }
	                                        }

	                                        // The first column is written as " [name]" and later
	                                        // ones as ", [name]", giving a comma-separated list of
	                                        // bracketed names.
	                                        s_Req.Append((s_Req.Length == 0 ? " [" : ", [") + myAttribut.FieldName + "]");
											
                                            // A null is added to the values so that the parameter
                                            // numbering stays aligned with lValues. In VALUES,
                                            // this position becomes GetDate() instead of a
                                            // parameter.
                                            if (String.IsNullOrEmpty(myAttribut.FieldName))
                                            {
                                                NbFieldNullAble = i;
                                                lValues.Add(null);
                                            }
                                            else
                                            {
                                                //récupération ValueObject !! automatique
                                                object _value = (Attribut as IData).ValueObject;

                                                //gestion particulier d'attribut
                                                if (_value is IDataEnumWrapper)
                                                {
                                                    // Enum wrappers are unwrapped to their stored value
                                                    // before being sent as a parameter.
                                                    _value = ((IDataEnumWrapper)_value).ValueObject;
                                                }
                                                else if (_value is IDataObjectDB || _value is IDataObjectCompliant)
                                                {
                                                    // Nested data objects are converted through
                                                    // ToDBMethod before being sent.
                                                    _value = ((IDataObjectDB)_value).ToDBMethod();
                                                }

                                                lValues.Add(_value);
                                            }

                                            // The counter advances only for columns that were
                                            // actually added to the statement.
                                            i++;
                                        }
										else
										{
											// Identity Value to update in this.m_xxx
											IdentityAttribut = Attribut;
										}
                                    }
                                }
                            }
                            // The dictionary enumerator is disposed once the loop ends, whether it
                            // ran to the end or stopped early on an error.
                            dictEnum.Dispose();
							
                            if(!i_InsertWithError)
                            {
                                s_Req.Append(") VALUES (");

                                // Worked example: with three columns, i is 4 and the loop emits
                                // "@1, @2, @3)". If NbFieldNullAble is 2, it emits "@1, GetDate(),
                                // @3)" instead.
                                for (Int32 j = 1; j < i; j++)
                                {
                                    if (j == NbFieldNullAble)
                                    {
                                        s_Req.Append("GetDate()" + (j < i - 1 ? ", " : ")"));
                                    }
                                    else
                                    {
                                        s_Req.Append("@" + j + (j < i - 1 ? ", " : ")"));
                                    }
                                }

                                // The prefix is added last, producing for example "INSERT INTO
                                // XMLUnit ( [Name], [BackupPath]) VALUES (@1, @2)".
                                s_Req.Insert(0, "INSERT INTO " + m_TableName + " (");

                                // The insert returns a generic return code whose ReturnValue
                                // carries the generated identity value.
                                l_retCodeIpRemoteDBInsert = _dbTransaction.IPRemoteDB.Insert(s_Req.ToString(), lValues.ToArray());
                                if (l_retCodeIpRemoteDBInsert == ReturnCode.OK)
                                {
                                    if (_ResetWasChanged)
                                        ResetAllWasChanged();

                                    // The generated identity is written into the saved key wrapper
                                    // by setting its Value property through reflection.
                                    if (IdentityAttribut != null)
                                        IdentityAttribut.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, IdentityAttribut, new object[] { l_retCodeIpRemoteDBInsert.ReturnValue });
                                }

                                // Compose l_retCode
                                l_retCode = l_retCodeIpRemoteDBInsert;
                            }
                            #endregion
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + "Insert> Cas d'insertion non prévu  !!! (NbPK : " + NbPK.ToString() + " & isPKNull : " + isPKNull.ToString() + " & isPKIdentity : " + isPKIdentity.ToString());
                        }
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + " Insert> IpRemoteDB non connecté !!!");
                        // Only this branch and a completed insert change the return code; the
                        // other error paths keep NOT_OK.
                        l_retCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    // This message names the object type (m_myType) rather than the table, because
                    // the table name is missing in this branch.
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType + " Insert> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }

            // Any exception is logged and the method returns whatever code had been set before it
            // was thrown.
            return l_retCode;
        }

        /// <summary>
        /// Charge l'objet à partir de la DB (seulement les attributs marqué IsExsitDB sont rechargés)
        /// </summary>
        /// <param name="_dbTransaction">Transaction à utiliser</param>
        /// <param name="_withLock">Si true, les enregistrements lu sont lockés (utilisé obligatoirement les transactions)</param>
        /// <param name="_setWasChanged">Si true, les attributs WasChanged sont aussi set (à déconseiller pour objet chargés pour du Update ultérieurement)</param>
        /// <returns>Le code d'erreur OK si pas d'erreur</returns>
        protected override ReturnCode PrivateLoadFromDB(PrivateDBTransaction _dbTransaction, bool _withLock, bool _setWasChanged)

        {
            // The cached fallback unit is reset through its interface before this object's columns
            // are reloaded. A new FallbackXFile value then forces a fresh load through the ID
            // comparison in FallBackXmlUnit.
            if (this.m_FallBackXmlUnit != null)
                ((IDADataObjectBase<IDAXMLUnit>)this.m_FallBackXmlUnit).Reset(true);

            // The actual column loading, locking and WasChanged handling are done by the base
            // class.
            return base.PrivateLoadFromDB(_dbTransaction, _withLock, _setWasChanged);
        }
    }
}
