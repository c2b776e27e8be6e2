/*
 * Holds the logic-layer data objects that the data-access layer's records are turned into. These
 * cover multicam status snapshots, network node entries, web-service clip, playlist and timeline
 * records, bins and bin-rule statistics. Most types take their values once, from a data-access
 * object passed to the constructor, and a null source leaves every member at its default. Bin also
 * supports going back the other way through To, and can copy itself through Clone, using the
 * data-access and logic factories. XTNode is the one mutable entry: UI flags are set on it later,
 * and its Warning is looked up live from the status polling client by serial number.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    // -----------------------------------------------------------------------
    // Internal Data
    internal class MulticamInformation : ILogicMulticamInformation
    {
        #region protected Var

        /// <summary>
        /// The seven Bad_ flags, together with Warning, are plain copies taken in the constructor;
        /// they have no setters, so after construction they only change if a subclass writes these
        /// protected fields.
        /// </summary>
        protected bool m_Bad_DB_CORRUPTION_INDEX_MISMATCH = false;
        protected bool m_Bad_DB_CORRUPTION_LOCAL_CLIPS = false;
        protected bool m_Bad_DISK_PROBLEM = false;
        protected bool m_Bad_GLK_KO = false;
        protected bool m_Bad_SDTI_CONNECTION_ERROR = false;
        protected bool m_Bad_SDTI_CORRUPTION_NOTIFY_LOST = false;
        protected bool m_Bad_SDTI_CORRUPTION_USED_CLIP_FIFO = false;
        /// <summary>
        /// Each wrapper is created here, so every property returns a non-null object even when the
        /// constructor gets a null source or fails partway.
        /// </summary>
        protected DataPrimitif<ushort> m_BgTaskPer100It = new DataPrimitif<ushort>();
        protected DataPrimitif<ushort> m_BgTaskSpeed = new DataPrimitif<ushort>();
        protected DataPrimitif<uint> m_Div2mCode = new DataPrimitif<uint>();
        /// <summary>
        /// The three debug-data holders start with no Value; the constructor fills them with
        /// objects built by the logic factory from the data-access values.
        /// </summary>
        protected DataObject<ILogicDebugData> m_EndItTaskControlManager = new DataObject<ILogicDebugData>();
        protected DataObject<ILogicDebugData> m_EndItTaskSendCommand = new DataObject<ILogicDebugData>();
        protected DataPrimitif<uint> m_ExcessIrq = new DataPrimitif<uint>();
        /// <summary>
        /// Tag passed both to the logic factory for debug data and to the exception log.
        /// </summary>
        protected string m_LogType = "LogicData";
        protected DataPrimitif<uint> m_NbIrq = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_SdtiBdcTimeOut = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_SdtiCmdTimeOut = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_SdtiHeavy = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_SdtiLight = new DataPrimitif<byte>();
        protected DataObject<ILogicDebugData> m_StartItTaskSendCommand = new DataObject<ILogicDebugData>();
        protected DataPrimitif<uint> m_Status = new DataPrimitif<uint>();
        protected bool m_Warning = false;

        #endregion protected Var

        #region constructor

        /// <summary>
        /// Leaves every flag false and every wrapper freshly constructed with no copied value.
        /// </summary>
        public MulticamInformation()
        {
        }

        /// <summary>
        /// Builds a read-only snapshot from a data-access record; `: this()` runs first, but the
        /// field initializers have already created every wrapper, so the CopyFrom calls below
        /// always have a target.
        /// </summary>
        public MulticamInformation(IDAMulticamInformation _info)
            : this()
        {
            // Any exception is logged and swallowed, so members assigned before the failing step
            // keep their copied values and the rest keep their defaults; callers get a partly
            // filled object rather than an exception.
            try
            {
                // A null source is not an error: the object simply stays in its default state.
                if (_info != null)
                {
                    m_Bad_DB_CORRUPTION_INDEX_MISMATCH = _info.Bad_DB_CORRUPTION_INDEX_MISMATCH;
                    m_Bad_DB_CORRUPTION_LOCAL_CLIPS = _info.Bad_DB_CORRUPTION_LOCAL_CLIPS;
                    m_Bad_DISK_PROBLEM = _info.Bad_DISK_PROBLEM;
                    m_Bad_GLK_KO = _info.Bad_GLK_KO;
                    m_Bad_SDTI_CONNECTION_ERROR = _info.Bad_SDTI_CONNECTION_ERROR;
                    m_Bad_SDTI_CORRUPTION_NOTIFY_LOST = _info.Bad_SDTI_CORRUPTION_NOTIFY_LOST;
                    m_Bad_SDTI_CORRUPTION_USED_CLIP_FIFO = _info.Bad_SDTI_CORRUPTION_USED_CLIP_FIFO;
                    // CopyFrom fills this object's own wrapper from the source wrapper, so these
                    // wrappers stay separate instances from the ones held by the data-access
                    // object.
                    m_BgTaskPer100It.CopyFrom(_info.BgTaskPer100It);
                    m_BgTaskSpeed.CopyFrom(_info.BgTaskSpeed);
                    m_Div2mCode.CopyFrom(_info.Div2mCode);
                    // The data-access debug values are not stored directly; each is converted by
                    // the logic factory, tagged with m_LogType, and the result becomes the
                    // wrapper's Value.
                    m_EndItTaskControlManager.Value = LogicFactoryInternal.Instance.CreateILogicDebugData(m_LogType, _info.EndItTaskControlManager.Value);
                    m_EndItTaskSendCommand.Value = LogicFactoryInternal.Instance.CreateILogicDebugData(m_LogType, _info.EndItTaskSendCommand.Value);
                    m_ExcessIrq.CopyFrom(_info.ExcessIrq);
                    m_NbIrq.CopyFrom(_info.NbIrq);
                    m_SdtiBdcTimeOut.CopyFrom(_info.SdtiBdcTimeOut);
                    m_SdtiCmdTimeOut.CopyFrom(_info.SdtiCmdTimeOut);
                    m_SdtiHeavy.CopyFrom(_info.SdtiHeavy);
                    m_SdtiLight.CopyFrom(_info.SdtiLight);
                    m_StartItTaskSendCommand.Value = LogicFactoryInternal.Instance.CreateILogicDebugData(m_LogType, _info.StartItTaskSendCommand.Value);
                    m_Status.CopyFrom(_info.Status);
                    m_Warning = _info.Warning;
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are recorded under the "LogicData" tag.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #endregion constructor

        #region public function

        public bool Bad_DB_CORRUPTION_INDEX_MISMATCH
        {
            get { return m_Bad_DB_CORRUPTION_INDEX_MISMATCH; }
        }

        public bool Bad_DB_CORRUPTION_LOCAL_CLIPS
        {
            get { return m_Bad_DB_CORRUPTION_LOCAL_CLIPS; }
        }

        public bool Bad_DISK_PROBLEM
        {
            get { return m_Bad_DISK_PROBLEM; }
        }

        public bool Bad_GLK_KO
        {
            get { return m_Bad_GLK_KO; }
        }

        public bool Bad_SDTI_CONNECTION_ERROR
        {
            get { return m_Bad_SDTI_CONNECTION_ERROR; }
        }

        public bool Bad_SDTI_CORRUPTION_NOTIFY_LOST
        {
            get { return m_Bad_SDTI_CORRUPTION_NOTIFY_LOST; }
        }

        public bool Bad_SDTI_CORRUPTION_USED_CLIP_FIFO
        {
            get { return m_Bad_SDTI_CORRUPTION_USED_CLIP_FIFO; }
        }

        /// <summary>
        /// The wrapper itself is returned, so a caller holding it sees the same instance this
        /// object uses.
        /// </summary>
        public DataPrimitif<ushort> BgTaskPer100It
        {
            get { return m_BgTaskPer100It; }
        }

        public DataPrimitif<ushort> BgTaskSpeed
        {
            get { return m_BgTaskSpeed; }
        }

        public DataPrimitif<uint> Div2mCode
        {
            get { return m_Div2mCode; }
        }

        /// <summary>
        /// Returns the holder whose Value the constructor set from the factory; without a non-null
        /// source that Value was never assigned.
        /// </summary>
        public DataObject<ILogicDebugData> EndItTaskControlManager
        {
            get { return m_EndItTaskControlManager; }
        }

        public DataObject<ILogicDebugData> EndItTaskSendCommand
        {
            get { return m_EndItTaskSendCommand; }
        }

        public DataPrimitif<uint> ExcessIrq
        {
            get { return m_ExcessIrq; }
        }

        public DataPrimitif<uint> NbIrq
        {
            get { return m_NbIrq; }
        }

        public DataPrimitif<uint> SdtiBdcTimeOut
        {
            get { return m_SdtiBdcTimeOut; }
        }

        public DataPrimitif<uint> SdtiCmdTimeOut
        {
            get { return m_SdtiCmdTimeOut; }
        }

        public DataPrimitif<byte> SdtiHeavy
        {
            get { return m_SdtiHeavy; }
        }

        public DataPrimitif<byte> SdtiLight
        {
            get { return m_SdtiLight; }
        }

        public DataObject<ILogicDebugData> StartItTaskSendCommand
        {
            get { return m_StartItTaskSendCommand; }
        }

        public DataPrimitif<uint> Status
        {
            get { return m_Status; }
        }

        public bool Warning
        {
            get { return m_Warning; }
        }

        #endregion public function
    }

    // -----------------------------------------------------------------------
    // Internal Data

    internal class XTNode : ILogicXTNode, System.IEquatable<ILogicXTNode>
    {
        #region protected functions

        /// <summary>
        /// Log tag used only by the parameterless constructor's catch block.
        /// </summary>
        private const string m_LogType = "XTNode";
        private uint m_SerialNumber;
        private string m_Name;
        private byte m_NumUser;

        /// <summary>
        /// These three UI flags are reset to false by both constructors and then set freely by
        /// callers; Equals ignores them.
        /// </summary>
        private bool m_IsActiveNode;
        private bool m_Selected;
        private bool m_Expanded;

        public bool Expanded
        {
            get { return m_Expanded; }
            set { m_Expanded = value; }
        }

        public bool Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }

        public bool IsActiveNode
        {
            get { return m_IsActiveNode; }
            set { m_IsActiveNode = value; }
        }

        /// <summary>
        /// Not stored on the node: each read asks the status polling client for the multicam
        /// information of this serial number, so the value follows the latest polled state.
        /// </summary>
        public bool Warning
        {
            get
            {
                ILogicMulticamInformation MulticamInfo =
                    LogicStaticInternal.Instance.StatusPollingClient.GetMulticamInformation(m_SerialNumber);
                // When the polling client has no information for the serial number, the node
                // reports no warning rather than failing.
                return (MulticamInfo == null) ? false : MulticamInfo.Warning;
            }
        }

        private uint m_RoutageMachineNum;
        /// <summary>
        /// The -1 initializer holds only until a constructor finishes: the full constructor
        /// replaces it with _NetworkID, and the parameterless one sets 0 through Reset.
        /// </summary>
        private int m_NetworkID = -1;
        private short m_SpeedSDTI;
        private byte m_TypeSDTI;
        private byte m_TypeMachine;
        private byte m_TypeStorage;
        private byte m_State;
        private byte m_AccessOnlyViaSDTI;
        private string m_XTName;
        /// <summary>
        /// Mode and NetworkID have getters only, so they can be set only by the constructors (Reset
        /// sets Mode to 0).
        /// </summary>
        private CIPRemoteConstants.Mode m_Mode;

        #endregion protected functions

        #region public member

        public uint SerialNumber
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public byte NumUser
        {
            get { return m_NumUser; }
            set { m_NumUser = value; }
        }

        public byte State
        {
            get { return m_State; }
            set { m_State = value; }
        }

        public byte TypeStorage
        {
            get { return m_TypeStorage; }
            set { m_TypeStorage = value; }
        }

        public byte TypeMachine
        {
            get { return m_TypeMachine; }
            set { m_TypeMachine = value; }
        }

        public byte TypeSDTI
        {
            get { return m_TypeSDTI; }
            set { m_TypeSDTI = value; }
        }

        public short SpeedSDTI
        {
            get { return m_SpeedSDTI; }
            set { m_SpeedSDTI = value; }
        }

        public byte AccessOnlyViaSDTI
        {
            get { return m_AccessOnlyViaSDTI; }
            set { m_AccessOnlyViaSDTI = value; }
        }

        public uint RoutageMachineNum
        {
            get { return m_RoutageMachineNum; }
            set { m_RoutageMachineNum = value; }
        }

        public string XTName
        {
            get { return m_XTName; }
            set { m_XTName = value; }
        }

        /// <summary>
        /// Read-only after construction; there is no setter, unlike the other descriptive members.
        /// </summary>
        public CIPRemoteConstants.Mode Mode
        {
            get { return m_Mode; }
        }

        public int NetworkID
        {
            get { return m_NetworkID; }
        }

        #endregion public member

        /// <summary>
        /// Assigns every descriptive field through its property, builds the display name, then
        /// clears the UI flags and stores mode and network id last.
        /// </summary>
        public XTNode(uint _serialNumber, string _name, byte _numUser,
                      byte _state, byte _typeMachine, byte _typeStorage, byte _typeSDTI,
                      short _speedSDTI, byte _accessOnlyViaSDTI, uint _routageMachineNum, CIPRemoteConstants.Mode _Mode,
                      int _NetworkID)
        {
            // Any exception here is swallowed without logging, unlike in the parameterless
            // constructor.
            try
            {
                SerialNumber = _serialNumber;
                Name = _name;
                NumUser = _numUser;
                State = _state;
                TypeMachine = _typeMachine;
                TypeStorage = _typeStorage;
                TypeSDTI = _typeSDTI;
                SpeedSDTI = _speedSDTI;
                AccessOnlyViaSDTI = _accessOnlyViaSDTI;
                RoutageMachineNum = _routageMachineNum;

                // XTName is null at this point. The "0" pads single-digit user numbers to two
                // digits. Concatenating null yields an empty string in C#, so the result is always
                // "NN_Name": NumUser 7 with Name "TORBETOR" gives "07_TORBETOR", and NumUser 12
                // gives "12_TORBETOR".
                if (NumUser < 10)
                    XTName = "0";

                // NumUser is a byte, so the number is written in decimal with no sign, and values
                // of 100 or more give three digits: NumUser 120 with Name "X" gives "120_X".
                XTName = XTName + NumUser + "_" + Name;

                // A newly built node is always collapsed, unselected and inactive, whatever state
                // a previous node with the same name had.
                Expanded = false;
                Selected = false;
                IsActiveNode = false;
                this.m_Mode = _Mode;
                m_NetworkID = _NetworkID;
            }
            catch
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Creates an empty node whose fields all come from Reset; any exception is logged under
        /// "XTNode".
        /// </summary>
        public XTNode()
        {
            try
            {
                Reset();
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Puts every field back to zero or empty: Name becomes "" rather than null, and NetworkID
        /// becomes 0 rather than the -1 default.
        /// </summary>
        private void Reset()
        {
            SerialNumber = 0;
            Name = "";
            NumUser = 0;
            State = 0;
            TypeMachine = 0;
            TypeStorage = 0;
            TypeSDTI = 0;
            SpeedSDTI = 0;
            AccessOnlyViaSDTI = 0;
            RoutageMachineNum = 0;
            // Reset sets XTName directly to "0" and does not build the "NN_Name" form used by the
            // full constructor.
            XTName = "0";
            Expanded = false;
            Selected = false;
            IsActiveNode = false;
            m_Mode = 0;
            m_NetworkID = 0;
        }

        #region IEquatable<ILogicXTNode> Members

        /// <summary>
        /// Equality is by Name alone, using case-sensitive string ==, so two nodes with different
        /// serial numbers but the same Name are equal, and two nodes whose names are both null are
        /// equal too.
        /// </summary>
        public bool Equals(ILogicXTNode other)
        {
            return ((other != null) && (other.Name == Name));
        }

        #endregion IEquatable<ILogicXTNode> Members
    }

    // -----------------------------------------------------------------------
    // Internal Data
    internal class wsClip_V01 : ILogicwsClip_V01
    {
        #region Private Var
        /// <summary>
        /// Defaults are Guid.Empty, empty strings and 0, so a clip built from a null source never
        /// has null strings.
        /// </summary>
        private System.Guid m_ID = System.Guid.Empty;
        private System.Guid m_AssetID = System.Guid.Empty;
        private string m_Name = string.Empty;
        private uint m_LsmSerialNum = 0;
        private string m_LsmID = string.Empty;
        private string m_UmID = string.Empty;
        private string m_VarID = string.Empty;
        private string m_MaterialID = string.Empty;
        /// <summary>
        /// m_Type has no initializer, so with a null source it stays at the enum's zero value.
        /// </summary>
        private LogicwsClipType_V01 m_Type;
        #endregion Private Var

        /// <summary>
        /// Copies a data-access clip member by member through the setters; a null source keeps all
        /// defaults.
        /// </summary>
        public wsClip_V01(IDAwsClip_V01 _daClip)
        {
            if (_daClip != null)
            {
                this.ID = _daClip.ID;
                this.AssetID = _daClip.AssetID;
                this.Name = _daClip.Name;
                this.LsmSerialNum = _daClip.LsmSerialNum;
                this.LsmID = _daClip.LsmID;
                this.UmID = _daClip.UmID;
                this.VarID = _daClip.VarID;
                this.MaterialID = _daClip.MaterialID;
                // Type is the only member that is not copied as is: the data-access clip type goes
                // through the shared ClipEnumConversion service to become the logic enum.
                this.Type = LogicStaticInternal.Instance.ClipEnumConversion.ConvertLogicClipType(_daClip.Type);
            }
        }

        #region public function

        public System.Guid ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }

        public System.Guid AssetID
        {
            set { m_AssetID = value; }
            get { return m_AssetID; }
        }
        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }
        public uint LsmSerialNum
        {
            set { m_LsmSerialNum = value; }
            get { return m_LsmSerialNum; }
        }
        public string LsmID
        {
            set { m_LsmID = value; }
            get { return m_LsmID; }
        }
        public string UmID
        {
            set { m_UmID = value; }
            get { return m_UmID; }
        }
        public string VarID
        {
            set { m_VarID = value; }
            get { return m_VarID; }
        }
        public string MaterialID
        {
            set { m_MaterialID = value; }
            get { return m_MaterialID; }
        }
        public LogicwsClipType_V01 Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }

        #endregion public function
    }

    // -----------------------------------------------------------------------
    // Internal Data

    internal class wsPlaylist_V01 : ILogicwsPlaylist_V01
    {
        #region Private Var

        /// <summary>
        /// With a null source the playlist keeps these defaults: Guid.Empty, empty strings, 0, and
        /// Int32.MinValue for the playlist number.
        /// </summary>
        private System.Guid m_ID = System.Guid.Empty;
        private string m_Name = string.Empty;
        private uint m_LsmSerialNum = 0;
        /// <summary>
        /// Int32.MinValue rather than 0 is the default here, so 0 can be told apart from a playlist
        /// number that was never set.
        /// </summary>
        private int m_LsmPlaylistNum = System.Int32.MinValue;
        private string m_UmID = string.Empty;
        private string m_VarID = string.Empty;

        #endregion Private Var

        /// <summary>
        /// Copies each member from the data-access playlist directly; no conversion is applied.
        /// </summary>
        public wsPlaylist_V01(IDAwsPlaylist_V01 _daPlaylist)
        {
            if (_daPlaylist != null)
            {
                this.ID = _daPlaylist.ID;
                this.Name = _daPlaylist.Name;
                this.LsmSerialNum = _daPlaylist.LsmSerialNum;
                this.LsmPlaylistNum = _daPlaylist.LsmPlaylistNum;
                this.UmID = _daPlaylist.UmID;
                this.VarID = _daPlaylist.VarID;
            }
        }

        #region public function

        public System.Guid ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }
        public uint LsmSerialNum
        {
            set { m_LsmSerialNum = value; }
            get { return m_LsmSerialNum; }
        }
        public int LsmPlaylistNum
        {
            set { m_LsmPlaylistNum = value; }
            get { return m_LsmPlaylistNum; }
        }
        public string UmID
        {
            set { m_UmID = value; }
            get { return m_UmID; }
        }
        public string VarID
        {
            set { m_VarID = value; }
            get { return m_VarID; }
        }

        #endregion public function
    }

    // -----------------------------------------------------------------------
    // Internal Data

    internal class wsTimeline_V01 : ILogicwsTimeline_V01
    {
        #region Private Var

        /// <summary>
        /// Every member has a non-null default, so a timeline built from a null source has
        /// Guid.Empty, empty strings and serial 0.
        /// </summary>
        private System.Guid m_ID = System.Guid.Empty;
        private string m_Name = string.Empty;
        private string m_VarID = string.Empty;
        private uint m_LsmSerialNum = 0;
        /// <summary>
        /// Unlike LsmPlaylistNum in wsPlaylist_V01, the timeline number is kept as a string.
        /// </summary>
        private string m_LsmTimelineNum = string.Empty;

        #endregion Private Var

        /// <summary>
        /// Copies the five members from the data-access timeline; a null source leaves the
        /// defaults.
        /// </summary>
        public wsTimeline_V01(IDAwsTimeline_V01 _daTimeline)
        {
            if (_daTimeline != null)
            {
                this.ID = _daTimeline.ID;
                this.Name = _daTimeline.Name;
                this.VarID = _daTimeline.VarID;
                this.LsmSerialNum = _daTimeline.LsmSerialNum;
                this.LsmTimelineNum = _daTimeline.LsmTimelineNum;

            }
        }

        #region public function

        public System.Guid ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }

        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }

        public string VarID
        {
            set { m_VarID = value; }
            get { return m_VarID; }
        }

        public uint LsmSerialNum
        {
            set { m_LsmSerialNum = value; }
            get { return m_LsmSerialNum; }
        }

        public string LsmTimelineNum
        {
            set { m_LsmTimelineNum = value; }
            get { return m_LsmTimelineNum; }
        }

        #endregion public function
    }
    // -----------------------------------------------------------------------
    // Internal Data
    //
    internal class Bin : ILogicInternalBin, System.ICloneable, System.IEquatable<ILogicBin>, IConvertible<IDABin>
    {
        /// <summary>
        /// Tag under which every caught exception in Bin is logged.
        /// </summary>
        protected string m_LogType = "Bin";

        #region public member

        /// <summary>
        /// Each property holds a wrapper that the constructors always create; From, To and Clone
        /// copy through these wrappers with CopyFrom rather than replacing them.
        /// </summary>
        public DataPrimitif<int> ID { get; set; }
        public DataEnum<CIPRemoteConstants.BinType, byte> Type { get; set; }
        public DataPrimitif<string> Name { get; set; }
        public DataPrimitif<string> Description { get; set; }
        public DataPrimitif<System.DateTime> Date { get; set; }
        /// <summary>
        /// Guid and SessionID have private setters, so outside code can change them only through
        /// the wrapper's own members, for example by CopyFrom in From or Clone.
        /// </summary>
        public DataPrimitif<System.Guid> Guid { get; private set; }
        public DataPrimitif<int> SessionID { get; private set; }
        
        #endregion public member

        #region constructor
        /// <summary>
        /// Creates all seven wrappers with no values; the IDABin constructor depends on this
        /// running first.
        /// </summary>
        public Bin()
        {
            try
            {
                ID = new DataPrimitif<int>();
                Type = new DataEnum<CIPRemoteConstants.BinType, byte>();
                Name = new DataPrimitif<string>();
                Description = new DataPrimitif<string>();
                Date = new DataPrimitif<System.DateTime>();
                Guid = new DataPrimitif<System.Guid>();
                SessionID = new DataPrimitif<int>();
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same as the parameterless constructor, except that ID is built already holding _binID
        /// and the other six wrappers are empty.
        /// </summary>
        public Bin(int _binID)
        {
            try
            {
                ID = new DataPrimitif<int>(_binID);
                Type = new DataEnum<CIPRemoteConstants.BinType, byte>();
                Name = new DataPrimitif<string>();
                Description = new DataPrimitif<string>();
                Date = new DataPrimitif<System.DateTime>();
                Guid = new DataPrimitif<System.Guid>();
                SessionID = new DataPrimitif<int>();
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Chains to this() so all wrappers exist before copying; if _bin is null, reading _bin.ID
        /// throws, and the exception is logged with every wrapper left empty.
        /// </summary>
        public Bin(IDABin _bin)
            : this()
        {
            try
            {
                ID.CopyFrom(_bin.ID);
                Type.CopyFrom(_bin.Type);
                Name.CopyFrom(_bin.Name);
                Description.CopyFrom(_bin.Description);
                Date.CopyFrom(_bin.Date);
                Guid.CopyFrom(_bin.Guid);
                SessionID.CopyFrom(_bin.SessionID);
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #endregion constructor

        /// <summary>
        /// Refreshes this bin in place from a data-access bin, keeping its wrapper instances; a
        /// null argument is ignored, and a failure partway leaves the members copied so far
        /// updated.
        /// </summary>
        public void From(IDABin _daObject)
        {
            try
            {
                if (_daObject != null)
                {
                    Date.CopyFrom(_daObject.Date);
                    Description.CopyFrom(_daObject.Description);
                    Guid.CopyFrom(_daObject.Guid);
                    ID.CopyFrom(_daObject.ID);
                    Name.CopyFrom(_daObject.Name);
                    SessionID.CopyFrom(_daObject.SessionID);
                    Type.CopyFrom(_daObject.Type);
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Builds a new data-access bin from the factory and copies all seven wrappers into it,
        /// which makes it the reverse of From.
        /// </summary>
        public IDABin To()
        {
            // Stays null if the factory call throws, so callers can receive null; if a later copy
            // throws, they receive a partly filled object.
            IDABin t_BinToDA = null;
            try
            {
                t_BinToDA = DAFactory.Instance.CreateIDABin("ToIDABin");

                t_BinToDA.Date.CopyFrom(this.Date);
                t_BinToDA.Description.CopyFrom(this.Description);
                t_BinToDA.Guid.CopyFrom(this.Guid);
                t_BinToDA.ID.CopyFrom(this.ID);
                t_BinToDA.Name.CopyFrom(this.Name);
                t_BinToDA.SessionID.CopyFrom(this.SessionID);
                t_BinToDA.Type.CopyFrom(this.Type);
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return t_BinToDA;
        }

        #region ICloneable Members

        /// <summary>
        /// Produces a new logic bin from the internal factory and copies every wrapper into it, so
        /// the clone has its own wrapper instances.
        /// </summary>
        public object Clone()
        {
            ILogicInternalBin _ClonedRules = null;
            try
            {
                _ClonedRules = LogicFactoryInternal.Instance.CreateILogicBin("Bin - Clone");

                _ClonedRules.Date.CopyFrom(this.Date);
                _ClonedRules.Description.CopyFrom(this.Description);
                _ClonedRules.Guid.CopyFrom(this.Guid);
                _ClonedRules.ID.CopyFrom(this.ID);
                _ClonedRules.Name.CopyFrom(this.Name);
                _ClonedRules.SessionID.CopyFrom(this.SessionID);
                _ClonedRules.Type.CopyFrom(this.Type);
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Returned as object to satisfy ICloneable; the value is null if the factory call
            // failed.
            return _ClonedRules;
        }

        #endregion ICloneable Members

        #region IEquatable<ILogicBin> Members

        /// <summary>
        /// Bins compare by ID value only; the argument is read through ILogicSendTo, so it must
        /// implement that interface as well as ILogicBin, otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        public bool Equals(ILogicBin other)
        {
            return ((other != null) && ((ILogicSendTo)other).ID.Value == ID.Value);
        }

        #endregion IEquatable<ILogicBin> Members
    }

    // -----------------------------------------------------------------------
    // Internal Data

    internal class BinRulesStat : ILogicBinRulesStat
    {
        /// <summary>
        /// Both values have private setters and are set only by the constructor.
        /// </summary>
        public System.DateTime Date { get; private set; }
        public int Nb { get; private set; }

        protected string m_LogType = "BinRulesStat";

        /// <summary>
        /// Copies the date and count from the data-access statistic; a null source leaves Date at
        /// default(DateTime) and Nb at 0, and any exception is logged under "BinRulesStat".
        /// </summary>
        public BinRulesStat(IDABinRulesStat _binRulesStat)
        {
            try
            {
                if (_binRulesStat != null)
                {
                    this.Date = _binRulesStat.Date;
                    this.Nb = _binRulesStat.Nb;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
    }
}
