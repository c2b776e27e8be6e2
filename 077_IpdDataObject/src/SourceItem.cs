/*
 * Maps rows of the SourceItem table onto a serializable data object whose columns are exposed as
 * DataPrimitif and DataEnum wrappers, described to the DataObjectBase machinery through
 * FieldDBName attributes and class-wide static binding tables. SaveIntoDBEx builds a recorder item
 * from an AV4 hardware configuration, naming it from a channel counter that the caller passes by
 * reference through successive calls, then updates the existing row or, when that fails and no row
 * loads, inserts a new Source first and then the SourceItem pointing at it. The other instance
 * methods use the item's own ID, LSM serial number and Num to find its related recorder row, its
 * default name and its linked asset rows. The static helpers answer single-value questions by
 * Guid, source, storage or item ID. Most lookups open their own CIpRemoteDb, log exceptions
 * through CLog instead of throwing, destroy the connection in a finally block and fall back to a
 * sentinel such as -1, int.MinValue, 0 or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;

using CIpRemoteDb;

using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

using RenlaNix;

using CIpDbParamManager;

using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// SourceItem class
    /// </summary>
    [Serializable()]
    [TableDBName("SourceItem")]
    public class SourceItem : DataObjectBase
    {
        #region Data Declaration
        /// <summary>
        /// ID
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// Backing wrapper for the primary key. Its attribute is the only one in the class with a
        /// true third argument. GetRelatedRecorder checks ID.WasChanged to decide whether an ID was
        /// set on this object before it runs any query.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();

        /// <summary>
        /// Guid
        /// </summary>
        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        /// <summary>
        /// SourceID
        /// </summary>
        [FieldDBName(true, "SourceID", false, true, false, false, false)]
        public DataPrimitif<int> SourceID
        {
            get { return m_SourceID; }
        }
        protected DataPrimitif<int> m_SourceID = new DataPrimitif<int>();

        /// <summary>
        /// StorageID
        /// </summary>
        [FieldDBName(true, "StorageID", false, true, false, false, false)]
        public DataPrimitif<int> StorageID
        {
            get { return m_StorageID; }
        }
        protected DataPrimitif<int> m_StorageID = new DataPrimitif<int>();

        /// <summary>
        /// Name
        /// </summary>
        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();

        /// <summary>
        /// Type
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, true, false)]
        public DataEnum<CIPRemoteConstants.SourceItemType, byte> Type
        {
            get { return m_Type; }
        }
        /// <summary>
        /// Stored on a byte. SaveIntoDBEx does nothing unless this holds SourceItemType.Recorder,
        /// and several lookups below filter on the same Type column.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.SourceItemType, byte> m_Type = new DataEnum<CIPRemoteConstants.SourceItemType, byte>();

        /// <summary>
        /// Status
        /// </summary>
        [FieldDBName(true, "Status", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.SQLStatus, byte> Status
        {
            get { return m_Status; }
        }
        protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();

        /// <summary>
        /// Role
        /// </summary>
        [FieldDBName(true, "Role", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.Role, byte> Role
        {
            get { return m_Role; }
        }
        protected DataEnum<CIPRemoteConstants.Role, byte> m_Role = new DataEnum<CIPRemoteConstants.Role, byte>();

        /// <summary>
        /// Online
        /// </summary>
        [FieldDBName(true, "Online", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online
        {
            get { return m_Online; }
        }
        protected DataEnum<CIPRemoteConstants.OnlineStatus, byte> m_Online = new DataEnum<CIPRemoteConstants.OnlineStatus, byte>();

        /// <summary>
        /// LsmSerialNum
        /// </summary>
        [FieldDBName(true, "LsmSerialNum", false, true, false, true, true)]
        public DataPrimitif<int> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }
        /// <summary>
        /// SaveIntoDBEx sets this from the configured hardware serial number. GetDefaultName uses
        /// it to find the matching Lsm storage row and falls back to it when that storage has no
        /// name.
        /// </summary>
        protected DataPrimitif<int> m_LsmSerialNum = new DataPrimitif<int>();

        /// <summary>
        /// Num
        /// </summary>
        [FieldDBName(true, "Num", false, true, false, true, true)]
        public DataPrimitif<byte> Num
        {
            get { return m_Num; }
        }
        /// <summary>
        /// SaveIntoDBEx keeps this recorder position in the range 1 to 6 and compares it with the
        /// configured recorder count to set the online state. GetDefaultName appends it after
        /// "_REC".
        /// </summary>
        protected DataPrimitif<byte> m_Num = new DataPrimitif<byte>();

        /// <summary>
        /// ChannelType
        /// </summary>
        [FieldDBName(true, "ChannelType", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.LsmRecorderType, byte> ChannelType
        {
            get { return m_ChannelType; }
        }
        /// <summary>
        /// The recorder channel type that SaveIntoDBEx writes from the configured SLSM mode of the
        /// recorder module.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.LsmRecorderType, byte> m_ChannelType = new DataEnum<CIPRemoteConstants.LsmRecorderType, byte>();

        /// <summary>
        /// PlayerLiveTrainLsmSN
        /// </summary>
        [FieldDBName(true, "PlayerLiveTrainLsmSN", false, true, false, false, false)]
        public DataPrimitif<int> PlayerLiveTrainLsmSN
        {
            get { return m_PlayerLiveTrainLsmSN; }
        }
        protected DataPrimitif<int> m_PlayerLiveTrainLsmSN = new DataPrimitif<int>();

        /// <summary>
        /// PlayerLiveTrainCamera
        /// </summary>
        [FieldDBName(true, "PlayerLiveTrainCamera", false, true, false, false, false)]
        public DataPrimitif<string> PlayerLiveTrainCamera
        {
            get { return m_PlayerLiveTrainCamera; }
        }
        protected DataPrimitif<string> m_PlayerLiveTrainCamera = new DataPrimitif<string>();

        /// <summary>
        /// Lock by user  ID
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<int> LockUserID
        {
            get { return m_LockUserID; }
        }
        /// <summary>
        /// LockUserID, CanControl and ColIndex carry an empty column name and a false first
        /// argument in their attributes, unlike the mapped columns around them.
        /// </summary>
        protected DataPrimitif<int> m_LockUserID = new DataPrimitif<int>();

        /// <summary>
        /// IpAddress
        /// </summary>
        [FieldDBName(true, "IpAddress", false, true, false, false, false)]
        public DataPrimitif<string> IpAddress
        {
            get { return m_IpAddress; }
        }
        protected DataPrimitif<string> m_IpAddress = new DataPrimitif<string>();

        /// <summary>
        /// Port
        /// </summary>
        [FieldDBName(true, "Port", false, true, false, false, false)]
        public DataPrimitif<int> Port
        {
            get { return m_Port; }
        }
        protected DataPrimitif<int> m_Port = new DataPrimitif<int>();

        /// <summary>
        /// UNC Path
        /// </summary>
        [FieldDBName(true, "UncPath", false, true, false, false, false)]
        public DataPrimitif<string> UncPath
        {
            get { return m_UncPath; }
        }
        protected DataPrimitif<string> m_UncPath = new DataPrimitif<string>();

        /// <summary>
        /// Uncuser
        /// </summary>
        [FieldDBName(true, "UncUser", false, true, false, false, false)]
        public DataPrimitif<string> UncUser
        {
            get { return m_UncUser; }
        }
        protected DataPrimitif<string> m_UncUser = new DataPrimitif<string>();

        /// <summary>
        /// Uncpassword
        /// </summary>
        [FieldDBName(true, "UncPassword", false, true, false, false, false)]
        public DataPrimitif<string> UncPassword
        {
            get { return m_UncPassword; }
        }
        protected DataPrimitif<string> m_UncPassword = new DataPrimitif<string>();

        /// <summary>
        /// Description for the client and the server with the media sequence
        /// </summary>
        [FieldDBName(true, "Description", false, true, false, false, false)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();

        /// <summary>
        /// RecorderSerialNum
        /// </summary>
        [FieldDBName(true, "RecorderSerialNum", false, true, false, false, false)]
        public DataPrimitif<int> RecorderSerialNum
        {
            get { return m_RecorderSerialNum; }
        }
        protected DataPrimitif<int> m_RecorderSerialNum = new DataPrimitif<int>();

        /// <summary>
        /// RecorderNum
        /// </summary>
        [FieldDBName(true, "RecorderNum", false, true, false, false, false)]
        public DataPrimitif<byte> RecorderNum
        {
            get { return m_RecorderNum; }
        }
        protected DataPrimitif<byte> m_RecorderNum = new DataPrimitif<byte>();

        /// <summary>
        /// CanControl
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<bool> CanControl
        {
            get { return m_CanControl; }
        }
        protected DataPrimitif<bool> m_CanControl = new DataPrimitif<bool>();

        /// <summary>
        /// Mode
        /// </summary>
        [FieldDBName(true, "Mode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.Mode, byte> Mode
        {
            get { return m_Mode; }
        }
        protected DataEnum<CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();

        /// <summary>
        /// VtrRoutageMachineNum
        /// </summary>
        [FieldDBName(true, "VtrRoutageMachineNum", false, true, false, false, false)]
        public DataPrimitif<uint> VtrRoutageMachineNum
        {
            get { return m_VtrRoutageMachineNum; }
        }
        protected DataPrimitif<uint> m_VtrRoutageMachineNum = new DataPrimitif<uint>();

        /// <summary>
        /// XmlConfig
        /// </summary>
        [FieldDBName(true, "XmlConfig", false, true, false, false, false)]
        public DataPrimitif<string> XmlConfig
        {
            get { return m_XmlConfig; }
        }
        protected DataPrimitif<string> m_XmlConfig = new DataPrimitif<string>();

        /// <summary>
        /// Path from the UNC of the sec file
        /// </summary>
        [FieldDBName(true, "SecPath", false, true, false, false, false)]
        public DataPrimitif<string> SecPath
        {
            get { return m_SecPath; }
        }
        protected DataPrimitif<string> m_SecPath = new DataPrimitif<string>();

        /// <summary>
        /// Warning
        /// </summary>
        [FieldDBName(true, "Warning", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> Warning
        {
            get { return m_Warning; }
        }
        /// <summary>
        /// Warning is the only enumeration in this class stored on a short instead of a byte.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.SourceItemWarning, short> m_Warning = new DataEnum<CIPRemoteConstants.SourceItemWarning, short>();

        /// <summary>
        /// HasAlreadyBeenOnline
        /// </summary>
        [FieldDBName(true, "HasAlreadyBeenOnline", false, true, false, false, false)]
        public DataPrimitif<bool> HasAlreadyBeenOnline
        {
            get { return m_HasAlreadyBeenOnline; }
        }
        protected DataPrimitif<bool> m_HasAlreadyBeenOnline = new DataPrimitif<bool>();

        /// <summary>
        /// StreamAvailable
        /// </summary>
        [FieldDBName(true, "StreamAvailable", false, true, false, false, true)]
        public DataPrimitif<bool> StreamAvailable
        {
            get { return m_StreamAvailable; }
        }
        protected DataPrimitif<bool> m_StreamAvailable = new DataPrimitif<bool>();

        /// <summary>
        /// ColIndex
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<int> ColIndex
        {
            get { return m_ColIndex; }
        }
        protected DataPrimitif<int> m_ColIndex = new DataPrimitif<int>();

        /// <summary>
        /// ID du Media destination associé au SourceItem
        /// </summary>
        [FieldDBName(true, "TargetID", false, true, false, false, false)]
        public DataPrimitif<int> SourceItemTargetID
        {
            get { return m_SourceItemTargetID; }
        }
        /// <summary>
        /// The property name differs from its TargetID column. getFullFileTargetPathFromID joins
        /// Target on this same SourceItem.TargetID column.
        /// </summary>
        protected DataPrimitif<int> m_SourceItemTargetID = new DataPrimitif<int>();

        /// <summary>
        /// Path du répertoire de travail du SourceItem
        /// </summary>
        [FieldDBName(true, "DirectoryID", false, true, false, false, false)]
        public DataPrimitif<int> SourceItemDirectoryID
        {
            get { return m_SourceItemDirectoryID; }
        }
        /// <summary>
        /// Exposed as SourceItemDirectoryID but bound to the DirectoryID column.
        /// </summary>
        protected DataPrimitif<int> m_SourceItemDirectoryID = new DataPrimitif<int>();

        #endregion

        #region Contructor/Destructor
        /// <summary>
        /// CI SourceItem constructor
        /// </summary>
        public SourceItem()
            : this("SourceItem", 0, 0)
        {
        }

        /// <summary>
        /// CI SourceItem constructor with name
        /// </summary>
        /// <param name="_ClassName">Name of the class</param>
        /// <param name="_FieldSelectorLenght">Totalfield</param>
        /// <param name="_UnicodeFlagLength">Unicode flag length</param>
        protected SourceItem(string _ClassName, int _FieldSelectorLenght, int _UnicodeFlagLength)
            : base(_ClassName, _FieldSelectorLenght, _UnicodeFlagLength)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Properties par who the object can access into it's field
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        /// <summary>
        /// Static, so one binding table is shared by every SourceItem instance. It starts null, and
        /// whatever is assigned through the setter is seen by all instances.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        /// <summary>
        /// Table name in the database
        /// </summary>
        public override string TableName
        {
            set { s_TableName = value; }
            get { return s_TableName; }
        }
        /// <summary>
        /// Also static: setting TableName through any instance changes it for every SourceItem.
        /// </summary>
        static string s_TableName = "";

        /// <summary>
        /// Properties par who the object can access into it's field
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        /// <summary>
        /// Kept apart from s_PropertiesBinding and likewise shared class-wide, starting null.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        #endregion

        #region Method
        /// <summary>
        /// return this object to array of byte
        /// </summary>
        /// <returns>byte array of this class</returns>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Initialise all this classes field by a byte array
        /// </summary>
        /// <param name="_ByteData">byte array to import</param>
        /// <returns>Readed data</returns>
        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Initialise all this classes field by a byte array with start point
        /// </summary>
        /// <param name="_StartCounterSource">Data start index into the array</param>
        /// <param name="_ByteData">byte array to import</param>
        /// <returns>Readed data</returns>
        public override int FromByte(int _StartCounterSource, params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Save this recorder source item, and its source if needed, into the database
        /// </summary>
        /// <param name="_IpRemoteDb">IpRemote data</param>
        /// <param name="_config">Configuration</param>
        /// <param name="_recorderIndex">Index of recorder (dependant of wuiSelectionTool)</param>
        /// <param name="_cptRecorder">Counter to calculate the number of recorders that has been created. This counter is dependant of SLSM and _recorderIndex</param>
        /// <returns>Operation result</returns>
        public bool SaveIntoDBEx(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Config_AV4 _config, int _recorderIndex, ref int _cptRecorder)
        {
            // Starts true. A non-recorder item, a successful update, or a row found by LoadFromDB
            // all report success. Only a failed Source or SourceItem insert, or an exception,
            // turns it false.
            bool l_Result = true;

            try
            {
                // Any other item type skips the whole body and returns true without touching the
                // database.
                if (m_Type.Value == CIPRemoteConstants.SourceItemType.Recorder)
                {

                    if (l_Result)
                    {
                        // Turn everything off
                        Reset(false);

                        // Item type = Recorder
                        m_Type.ForceValue = CIPRemoteConstants.SourceItemType.Recorder;

                        // Lsm
                        m_LsmSerialNum.ForceValue = Convert.ToInt32(_config.Hardware.Value.SerialNumber.Value);
                        // Num can go from 1 to 6
                        m_Num.ForceValue = (byte)((_recorderIndex % 6) + 1);

                        // Receives the channel numbers this recorder covers, concatenated from the
                        // shared counter. The switch also advances _cptRecorder by the number of
                        // channels used, so the next call for the next recorder continues where
                        // this one stopped.
                        string l_TempName;

                        // define item name in res
                        switch (_config.RecModule[_recorderIndex].Value.SLSM.Value)
                        {
                            // Single-channel mode: with _cptRecorder at 0 the name part is "1" and
                            // the counter becomes 1.
                            case (byte)Config_AV4.SimpleLSM.simpleLSM_OFF:
                                l_TempName = Convert.ToString(_cptRecorder + 1).Trim();
                                _cptRecorder++;
                                break;

                            // Two channels: from a counter of 1 the name part is "23" and the
                            // counter moves to 3.
                            case (byte)Config_AV4.SimpleLSM.simpleLSM_3G4:
                                l_TempName = Convert.ToString(_cptRecorder + 1).Trim() + Convert.ToString(_cptRecorder + 2).Trim();
                                _cptRecorder += 2;
                                break;

                            // Three-channel modes: from a counter of 3 the name part is "456" and
                            // the counter moves to 6. Numbers are joined without separators, so a
                            // counter of 9 would give "101112".
                            case (byte)Config_AV4.SimpleLSM.simpleLSM_3G2:
                            case (byte)Config_AV4.SimpleLSM.simpleLSM_DVC:
                            case (byte)Config_AV4.SimpleLSM.simpleLSM_3G3:
                            case (byte)Config_AV4.SimpleLSM.simpleLSM_3G1:
                            case (byte)Config_AV4.SimpleLSM.simpleLSM_SDI3G2:
                                l_TempName = Convert.ToString(_cptRecorder + 1).Trim() + Convert.ToString(_cptRecorder + 2).Trim() + Convert.ToString(_cptRecorder + 3).Trim();
                                _cptRecorder += 3;
                                break;

                            // An SLSM value not listed above names the item "?" and leaves the
                            // counter unchanged.
                            default:
                                l_TempName = "?";
                                break;
                        }

                        bool l_IsOnline;
                        string l_NewMediaItemName;
                        byte l_TemplSdi;
                        // The counter has already been advanced, so this tests the last channel
                        // this recorder uses. A recorder that pushes the counter to 7 or beyond
                        // gets an offline, unnamed item with channel type 0, and the counter stays
                        // advanced for the caller's next call.
                        if (_cptRecorder <= 6)
                        {
                            // If the number of the LSM decreased check if the sourceItem is Online
                            l_IsOnline = m_Num.Value <= _config.NbRec;
                            // Example: NetNumber 3, host "HOST01" and name part "23" give
                            // "03_HOST01_REC23". D2 pads single-digit net numbers to two digits,
                            // and the host name is trimmed first.
                            l_NewMediaItemName = string.Format("{0:D2}", _config.SDTI.Value.NetNumber.Value) + "_" + _config.SDTI.Value.HostName.Value.Trim() + "_REC" + l_TempName;
                            // The raw SLSM byte is kept so it can be stored as the channel type
                            // further down.
                            l_TemplSdi = _config.RecModule[_recorderIndex].Value.SLSM.Value;
                        }
                        else
                        {
                            // Past the six-channel limit the item is still saved, but offline,
                            // with an empty name and channel type 0.
                            l_IsOnline = false;
                            l_NewMediaItemName = "";
                            l_TemplSdi = 0;
                        }

                        // item is online if configuration say yes
                        if (l_IsOnline)
                        {
                            m_Online.ForceValue = CIPRemoteConstants.OnlineStatus.Online;
                        }
                        else
                        {
                            m_Online.ForceValue = CIPRemoteConstants.OnlineStatus.Offline;
                        }

                        // SQL status
                        m_Status.ForceValue = CIPRemoteConstants.SQLStatus.Added;

                        // name on the Lsm
                        m_Name.ForceValue = l_NewMediaItemName;

                        // The configured SLSM byte is cast directly, so LsmRecorderType values
                        // must match the SLSM codes numerically.
                        m_ChannelType.ForceValue = (CIPRemoteConstants.LsmRecorderType)l_TemplSdi;

                        //save into db
                        if (!UpdateInDB(_IpRemoteDb, false))
                        {
                            // otherwise, update fail due to no item in db
                            if (LoadFromDB(false))
                            {
                                // SourceItem already exist into the database
                                CLog.Log.AddCritical(m_LogType, "SourceItem would have been inserted twice");
                            }
                            else
                            {
                                // Save all Source in database
                                // Sourc base name on the recorder item name
                                Source l_Source = new Source();
                                // The new Source takes the recorder item's generated name, which
                                // is empty when the counter has passed six.
                                l_Source.Name.ForceValue = m_Name.Value;

                                // The Source row is inserted first because its ID must be copied
                                // into SourceID before the SourceItem row can be inserted. If this
                                // insert fails, no SourceItem insert is attempted.
                                if (!l_Source.InsertInDB(_IpRemoteDb, false))
                                {
                                    l_Result = false;
                                }
                                else
                                {
                                    // Links this item to the Source just inserted by copying that
                                    // Source's ID.
                                    m_SourceID.ForceValue = l_Source.ID.Value;

                                    // Insert into db
                                    if (!InsertInDB(_IpRemoteDb, false))
                                    {
                                        l_Result = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from the configuration reads, the serial-number conversion or the
                // database calls is logged and reported as false.
                CLog.Log.AddException(m_LogType, e);
                l_Result = false;
            }
            return l_Result;
        }

        /// <summary>
        /// Get the corresponding recorder source item for a channel source item
        /// </summary>
        /// <param name="_RecorderSourceItemID">Recorder Source item ID</param>
        /// <returns>result of the operation OK OR NOT_OK</returns>
        public TorvoLinCode GetRelatedRecorder(out long _RecorderSourceItemID)
        {
            // Defaults to NOT_OK with the out ID at 0. Callers get this when no ID was set, no
            // recorder row matches, or an exception was logged.
            TorvoLinCode l_Return = TorvoLinReturnCode.General.Default.NOT_OK;
            _RecorderSourceItemID = 0;
            try
            {
                // if an id wa used to load
                if (ID.WasChanged)
                {
                    // A separate SourceItem runs the query, and the results come back as a new
                    // list, so this item's fields are not the target of the select.
                    SourceItem l_SourceItemConditions = new SourceItem();
                    List<SourceItem> l_SourceItemsResult;

                    // The subquery reads this item's name by its ID. The outer query returns every
                    // row of the same table that has that name and Type Recorder, so items are
                    // paired with their recorder through a shared name.
                    string l_SqlCmd = string.Format("SELECT * FROM {0} WHERE Name = (SELECT Name FROM {0} WHERE ID=@1) AND Type=@2", m_TableName);
                    if (l_SourceItemConditions.SelectFromDB<SourceItem>(l_SqlCmd, new object[] { ID, CIPRemoteConstants.SourceItemType.Recorder }, false, out l_SourceItemsResult) == TorvoLinReturnCode.General.Default.OK && l_SourceItemsResult.Count > 0)
                    {
                        // When several rows match, the first one in the returned list is taken.
                        // Its int ID widens into the long out parameter.
                        _RecorderSourceItemID = l_SourceItemsResult[0].ID.Value;
                        l_Return = TorvoLinReturnCode.General.Default.OK;
                    }
                }
            }
            catch (Exception _Excp)
            {
                CLog.Log.AddException(m_LogType, _Excp);
            }

            return l_Return;
        }

        /// <summary>
        /// Get the default name of the item by preceeding it by the lsm num
        /// </summary>
        /// <returns>Default name</returns>
        public string GetDefaultName()
        {
            // Opens its own connection instead of taking one from the caller, and releases it in
            // the finally block.
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            System.Data.SqlClient.SqlDataReader l_DataReader = null;
            string l_Name = "";

            try
            {
                l_Db = new CIpRemoteDb.CIpRemoteDb("SetDefaultName", DataObjectBase.m_LogType);

                // Looks up the Lsm storage with this item's serial number, skipping storages in
                // Repair state. Only the first row read is used.
                string l_Sql = "SELECT Storage.Name, Storage.NumUser FROM Storage WHERE Type = @1 AND State != @2" +
                    " AND SerialNumber = @3 ";

                if (l_Db.Select(ref l_DataReader, l_Sql, (byte)CIPRemoteConstants.StorageType.Lsm, (byte)CIPRemoteConstants.StorageState.Repair, LsmSerialNum.Value) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (l_DataReader.Read())
                    {
                        // Without a NumUser value the name stays empty. An empty name is also the
                        // result when no row matches or the query fails.
                        if (!l_DataReader.IsDBNull(1))
                        {
                            l_Name = "";
                            // Pads NumUser to two digits: 3 becomes "03_", while 12 stays "12_".
                            // GetByte means the column has to be read as a byte.
                            if (l_DataReader.GetByte(1) < 10)
                            {
                                l_Name = "0";
                            }

                            l_Name += l_DataReader.GetByte(1) + "_";

                            // Falls back to the serial number when the storage has no name. For
                            // example, NumUser 3, storage name " Main " and Num 2 give
                            // "03_Main_REC2".
                            if (l_DataReader.IsDBNull(0))
                            {
                                l_Name += LsmSerialNum.Value.ToString();
                            }
                            else
                            {
                                l_Name += l_DataReader.GetString(0).Trim();
                            }
                            l_Name += "_REC" + Num.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader is closed before the connection it came from is destroyed. The
                    // null checks skip objects that were never created because the open or select
                    // failed earlier.
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }

                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception exTemp)
                {
                    // A failure during cleanup is logged but does not change the name that was
                    // already built, which is still returned.
                    CLog.Log.AddException(m_LogType, exTemp);
                }
            }

            return l_Name;
        }

        /// <summary>
        /// Get corresponding asset item id in database
        /// </summary>
        /// <returns>Asset item ID if found else -1</returns>
        public int GetCorrespondingAssetItem()
        {
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            object l_AssetItemID = null;
            // -1 means no match, a non-int result or an exception.
            int l_Return = -1;

            try
            {
                l_Db = new CIpRemoteDb.CIpRemoteDb("GetCorrespondingAssetItem", DataObjectBase.m_LogType);

                // Selects an online video asset item with LsmID 0 belonging to any media item
                // recorded from this source item. The values bind by placeholder number: @1 is
                // this item's ID, @2 the asset type and @3 the online status.
                if (l_Db.Scalar(ref l_AssetItemID, "Select TOP 1 ID FROM AssetItem WHERE LsmID=0 AND Type=@2 AND Online=@3 AND MediaItemID in(SELECT ID FROM MediaItem WHERE SourceItemID=@1)", m_ID.Value, (int)CIPRemoteConstants.AssetItemType.Video, (int)CIPRemoteConstants.OnlineStatus.Online) == TorvoLinReturnCode.General.Default.OK && l_AssetItemID != null && l_AssetItemID != System.DBNull.Value && l_AssetItemID is int)
                {
                    // The is int test keeps a value of another runtime type from reaching the
                    // cast; such a value leaves -1.
                    l_Return = ((int)l_AssetItemID);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception exTemp)
                {
                    CLog.Log.AddException(m_LogType, exTemp);
                }
            }
            return l_Return;
        }

        /// <summary>
        /// Get corresponding asset id in database
        /// </summary>
        /// <returns>Asset ID if found else -1</returns>
        public int GetCorrespondingAsset()
        {
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            object l_AssetID = null;
            int l_Return = -1;

            try
            {
                l_Db = new CIpRemoteDb.CIpRemoteDb("GetCorrespondingAsset", DataObjectBase.m_LogType);

                // Uses the same filter as GetCorrespondingAssetItem but returns the AssetID
                // column, so the two methods return matching rows only while their WHERE clauses
                // stay identical.
                if (l_Db.Scalar(ref l_AssetID, "Select TOP 1 AssetID FROM AssetItem WHERE LsmID=0 AND Type=@2 AND Online=@3 AND MediaItemID in(SELECT ID FROM MediaItem WHERE SourceItemID=@1)", m_ID.Value, (int)CIPRemoteConstants.AssetItemType.Video, (int)CIPRemoteConstants.OnlineStatus.Online) == TorvoLinReturnCode.General.Default.OK && l_AssetID != null && l_AssetID != System.DBNull.Value && l_AssetID is int)
                {
                    l_Return = ((int)l_AssetID);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception exTemp)
                {
                    CLog.Log.AddException(m_LogType, exTemp);
                }
            }
            return l_Return;
        }

        /// <summary>
        /// Get ID from Guid for HiRec source item
        /// </summary>
        /// <param name="_Guid">Guid</param>
        /// <returns>ID of SourceItem recording HiRec, MinValue is returned in error case</returns>
        public static int GetIDByGuidForHiRec(Guid _Guid)
        {
            object l_Value = null;
            // int.MinValue means an empty Guid, no online Hi-mode recorder with this Guid, or an
            // exception.
            int l_Return = int.MinValue;
            CIpRemoteDb.CIpRemoteDb l_Db = null;

            try
            {
                // An empty Guid never reaches the database, and no connection is opened for it.
                if (_Guid != System.Guid.Empty)
                {
                    l_Db = new CIpRemoteDb.CIpRemoteDb("GetIDByGuidForHiRec", DataObjectBase.m_LogType);

                    // Matches the Guid only among recorder items that are in Hi mode and currently
                    // online.
                    if (l_Db.Scalar(ref l_Value, "SELECT ID FROM [SourceItem] WHERE Guid = @1 AND [SourceItem].Type = @2 AND [SourceItem].Mode = @3 AND [SourceItem].Online = @4", _Guid, CIPRemoteConstants.SourceItemType.Recorder, CIPRemoteConstants.Mode.Hi, CIPRemoteConstants.OnlineStatus.Online) == TorvoLinReturnCode.General.Default.OK && l_Value != System.DBNull.Value)
                    {
                        // The scalar is converted through its string form, so any numeric column
                        // type the query returns is accepted.
                        l_Return = Convert.ToInt32(l_Value.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception exTemp)
                {
                    CLog.Log.AddException(m_LogType, exTemp);
                }
            }

            return l_Return;
        }

        /// <summary>
        /// Get number of online SourceItem by StorageID and type
        /// </summary>
        /// <param name="_StorageID">Storage ID</param>
        /// <param name="_SourceItemType">SourceItemType</param>
        /// <returns>Number of online SourceItem, MinValue is returnes in error case</returns>
        public static int GetNbOfOnlineSourceItemFromStorage(int _StorageID, CIPRemoteConstants.SourceItemType _SourceItemType)
        {
            object l_Value = null;
            int l_Return = int.MinValue;
            CIpRemoteDb.CIpRemoteDb l_Db = null;

            try
            {
                // Storage IDs of zero or below return int.MinValue without a query, the same value
                // used for errors.
                if (_StorageID > 0)
                {
                    l_Db = new CIpRemoteDb.CIpRemoteDb("GetNbOfOnlineSourceItemFromStorage", DataObjectBase.m_LogType);

                    // COUNT yields 0, not DBNull, when nothing matches, so a storage with no
                    // online items of this type returns 0 instead of the error value.
                    if (l_Db.Scalar(ref l_Value, "SELECT COUNT(ID) FROM SourceItem WHERE StorageID=@1 AND Online=@2 AND [Type]=@3",
                        _StorageID, CIPRemoteConstants.OnlineStatus.Online, _SourceItemType) == TorvoLinReturnCode.General.Default.OK &&
                        l_Value != System.DBNull.Value)
                    {
                        l_Return = Convert.ToInt32(l_Value.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception exTemp)
                {
                    CLog.Log.AddException(m_LogType, exTemp);
                }
            }

            return l_Return;
        }

        /// <summary>
        /// Get ID by Fonction to Source ID
        /// </summary>
        /// <param name="_SourceID">Source ID</param>
        /// <returns>Fonction ID</returns>
        public static int GetIDBySourceID(int _SourceID)
        {
            object l_Value = null;
            int l_Return = int.MinValue;
            CIpRemoteDb.CIpRemoteDb l_Db = null;

            try
            {
                // Source IDs of zero or below return 0, while query failures and exceptions return
                // int.MinValue.
                if (_SourceID > 0)
                {
                    l_Db = new CIpRemoteDb.CIpRemoteDb("GetIDBySourceID", DataObjectBase.m_LogType);

                    // Unlike GetNumBySourceIDForFirstItem, this query has no TOP clause, and only
                    // the single scalar the wrapper returns is used.
                    if (l_Db.Scalar(ref l_Value, "SELECT ID FROM SourceItem WHERE SourceID = @1", _SourceID) == TorvoLinReturnCode.General.Default.OK &&
                        l_Value != System.DBNull.Value)
                    {
                        l_Return = Convert.ToInt32(l_Value.ToString());
                    }
                }
                else
                {
                    l_Return = 0;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception exTemp)
                {
                    CLog.Log.AddException(m_LogType, exTemp);
                }
            }

            return l_Return;
        }

        /// <summary>
        /// Get Num of first SourceItem which Source ID is _SourceID
        /// </summary>
        /// <param name="_SourceID">Source ID</param>
        /// <returns>SourceItem Num</returns>
        public static int GetNumBySourceIDForFirstItem(int _SourceID)
        {
            object l_Value = null;
            int l_Return = int.MinValue;
            CIpRemoteDb.CIpRemoteDb l_Db = null;

            try
            {
                // As in GetIDBySourceID, IDs of zero or below return 0, and failures return
                // int.MinValue.
                if (_SourceID > 0)
                {
                    l_Db = new CIpRemoteDb.CIpRemoteDb("GetNumBySourceIDForFirstItem", DataObjectBase.m_LogType);

                    // Num must come back as a byte. Any other runtime type fails the is test and
                    // leaves int.MinValue, so the column type has to match the byte Num property.
                    if (l_Db.Scalar(ref l_Value, "SELECT TOP 1 Num FROM SourceItem WHERE SourceID = @1"
                        , _SourceID) == TorvoLinReturnCode.General.Default.OK &&
                        l_Value != System.DBNull.Value &&
                        l_Value is byte)
                    {
                        l_Return = (byte)l_Value;
                    }
                }
                else
                {
                    l_Return = 0;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception exTemp)
                {
                    CLog.Log.AddException(m_LogType, exTemp);
                }
            }

            return l_Return;
        }

        /// <summary>
        /// Get Full path from Target ID
        /// </summary>
        /// <param name="_ID">ID</param>
        /// <returns>Path</returns>
        public static string getFullFileTargetPathFromID(int _ID)
        {
            // An empty string is returned for an ID of zero or below, no matching row, a
            // non-string Directory, or an exception.
            string l_cPath = string.Empty;
            string l_cSql = string.Empty;

            CIpRemoteDb.CIpRemoteDb l_Db = null;
            object l_FullPath = null;

            try
            {
                if (_ID > 0)
                {
                    l_Db = new CIpRemoteDb.CIpRemoteDb("getFullFileTargetPathFromID", DataObjectBase.m_LogType);
                    // _ID is matched against SourceItem.ID, and the join follows that item's
                    // TargetID to the Target row whose Directory is returned.
                    l_cSql = "SELECT Target.Directory FROM Target,SourceItem WHERE Target.ID = SourceItem.TargetID AND SourceItem.ID = @1";
                    if (l_Db.Scalar(ref l_FullPath, l_cSql, _ID) == TorvoLinReturnCode.General.Default.OK &&
                        l_FullPath != System.DBNull.Value &&
                        l_FullPath is string)
                    {
                        l_cPath = (string)l_FullPath;
                    }
                }
                else
                {
                    l_cPath = string.Empty;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception exTemp)
                {
                    CLog.Log.AddException(m_LogType, exTemp);
                }
            }

            return l_cPath;
        }
        #endregion
    }
}
