/*
 * Holds the data the ingest screen shows: the state flags of each source, the recorded or
 * scheduled blocks with their display texts, channel capacities and a source controller. CIngest
 * is the top container, holding lists of CBlock and SourceItemStatus objects that callers fill and
 * read through plain properties. Each CBlock wraps a Block and adds a status, group id, purge date
 * and five positioned DisplayData labels. The types carry no logic beyond defaults set in
 * constructors.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters.Binary;
using RenlaNix;
using SourceControler;

using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestObject
{
    /// <summary>
    /// Each real state is a separate bit, so states can be combined, e.g. Recording | Online = 17.
    /// Import = 128 uses the last bit of the byte, so no further bit fits. Unknown = 0 means no bit
    /// is set.
    /// </summary>
    [Flags()]
    public enum SourceItemState : byte
    {
        /// <summary>
        /// Aliases share values with the main names, so a switch cannot have cases for both
        /// Recording and Watch, and ToString may print either name for one value.
        /// </summary>
        Recording = 1
        , NotRecording = 2
        , Warning = 4
        , Offline = 8
        , Online = 16
        , Invalid = 32
        , OnTape = 64
        , Import = 128
        // Other spellings used by the ingest screen and engine.
        , Unknown = 0
        , Active = Recording, Available = Recording, Transferring = Recording, Watch = Recording
        , Inactive = NotRecording, Unavailable = NotRecording, Requested = NotRecording
        , Error = Warning, Failure = Warning
        , Connected = Online, Ready = Online, OK = Online, Complete = Online, Enable = Online
    }
    [Serializable()]
    public class CBlock
    {
        #region Member

        /// <summary>
        /// 表示差构成
        /// </summary>
        [Serializable()]
        public struct SDisplayElement
        {
            /// <summary>
            /// DisplayData is a class, so each corner is a reference and stays null until assigned.
            /// </summary>
            public DisplayData TopLeft;
            public DisplayData TopRight;
            public DisplayData Center;
            public DisplayData BottomLeft;
            public DisplayData BottomRight;
        }

        /// <summary>
        /// Because Scheduled is 0, default(BlockStatus) is Scheduled, not Unknown.
        /// </summary>
        public enum BlockStatus
        {
            Unknown = -1,
            Scheduled = 0,
            Recording = 1,
            Recorded = 2,
            OnError = 3,
            // Display classes of a finished block beside normal (Recorded) and error (OnError).
            NiceToHave = 4,
            /// <summary>
            /// As in SourceItemState, each alias below equals its main name, so both spellings
            /// compare equal.
            /// </summary>
            stop = 5,
            Carted = 6,
            MARK = 7,
            SELECTED = 8,
            // Other spellings used by the ingest screen and engine.
            schedule = Scheduled, FUTUR = Scheduled, READY = Scheduled, WAITING_FOR_DELIVERY = Scheduled, Event = Scheduled,
            RECORDING = Recording, BLKSTATUS_RECORDING = Recording, CURRENT = Recording, GROWING = Recording,
            GROWING_ARCHIVE = Recording, Live = Recording, Play = Recording,
            normal = Recorded, PendingAndComplete = Recorded,
            error = OnError, ERROR = OnError, ERROR_WHILE_INGESTING = OnError
        }

        private SDisplayElement m_displayElement;

        /// <summary>
        /// Created in the constructor, so IngestBlock is non-null unless the setter assigns null.
        /// </summary>
        private Block m_block;

        /// <summary>
        /// Not set in the constructor, so a new CBlock reports Scheduled (value 0) until Status is
        /// assigned.
        /// </summary>
        private BlockStatus m_Status;

        private String m_groupId;

        /// <summary>
        /// Left at DateTime.MinValue until PurgeDate is set.
        /// </summary>
        private DateTime m_purgeDate;

        #endregion

        #region Accessor

        public Block IngestBlock
        {
            get
            {
                return m_block;
            }
            set
            {
                m_block = value;
            }
        }

        public SDisplayElement DisplayElement
        {
            get
            {
                return m_displayElement;
            }
            set
            {
                m_displayElement = value;
            }
        }

        public BlockStatus Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
            }
        }

        public DateTime PurgeDate
        {
            get
            {
                return m_purgeDate;
            }
            set
            {
                m_purgeDate = value;
            }
        }

        public String GroupId
        {
            get
            {
                return m_groupId;
            }
            set
            {
                m_groupId = value;
            }
        }

        #endregion

        #region Constructor

        public CBlock()
        {
            m_block = new Block();
            // A new struct leaves all five corners null; callers must fill the ones they show.
            m_displayElement = new SDisplayElement();
        }

        #endregion

        #region CPO Doc Type

        /// <summary>
        /// データの表示バー
        /// </summary>
        [Serializable()]
        public class DisplayData
        {
            public DisplayType DisplayType;
            public String DataString;
            public TimeCode DataInDuration;

            /// <summary>
            /// For text values; DataInDuration stays null. Nothing checks that DisplayType matches
            /// the constructor used.
            /// </summary>
            public DisplayData(DisplayType _DisplayType, String _DataString)
            {
                DisplayType = _DisplayType;
                DataString = _DataString;
                DataInDuration = null;
            }
            /// <summary>
            /// For time codes; DataString is set to "" rather than null, so text readers need no
            /// null check.
            /// </summary>
            public DisplayData(DisplayType _DisplayType, TimeCode _DataInDuration)
            {
                DisplayType = _DisplayType;
                DataString = "";
                DataInDuration = _DataInDuration;
            }
            /// <summary>
            /// Label with no value: text is "" and the time code is null.
            /// </summary>
            public DisplayData(DisplayType _DisplayType)
            {
                DisplayType = _DisplayType;
                DataString = "";
                DataInDuration = null;
            }
        }

        #endregion

        #region Enum

        /// <summary>
        /// データの表示バーのタイプ
        /// </summary>
        public enum DisplayType
        {
            Value,
            LTC,
            Duration,
            /// <summary>
            /// STRING, IN, OUT and the other aliases equal the three main values, e.g. OUT and Now
            /// both equal Duration (2).
            /// </summary>
            STRING = Value, IN = LTC, Tc = LTC, OUT = Duration, Now = Duration
        }

        #endregion
    }

    [Serializable()]
    public class SourceItemStatus
    {
        public SourceItemState Status;
        public RenlaNix.CIPRemoteConstants.SyncType Sync;
        public bool IsSync;
        public Int32 Group;
        /// <summary>
        /// Null unless a caller assigns a list.
        /// </summary>
        public List<String> Message;
    }

    /// <summary>
    /// GBObject for presentation
    /// </summary>
    [Serializable()]
    public class CIngest
    {
        #region Members

        /// <summary>
        /// The constructor creates only the outer list; each inner list of blocks has to be created
        /// and added by the caller.
        /// </summary>
        private List<List<CBlock>> m_blocks;
        private List<SourceItemStatus> m_statusList;
        private List<ChannelCapacity> m_capacities;
        /// <summary>
        /// Not set in the constructor, so it is null until the setter is used.
        /// </summary>
        private CSourceControler m_sourceController;

        #endregion

        #region Accessor

        /// <summary>
        /// Returns the stored list itself, so changes a caller makes through it change this
        /// object's state.
        /// </summary>
        public List<List<CBlock>> BlockList
        {
            get
            {
                return m_blocks;
            }
            set
            {
                m_blocks = value;
            }
        }
        public List<SourceItemStatus> StatusList
        {
            get
            {
                return m_statusList;
            }
            set
            {
                m_statusList = value;
            }
        }

        public List<ChannelCapacity> CapacityList
        {
            get
            {
                return m_capacities;
            }
            set
            {
                m_capacities = value;
            }
        }

        public CSourceControler SourceController
        {
            get
            {
                return m_sourceController;
            }
            set
            {
                m_sourceController = value;
            }
        }

        #endregion

        #region Constructor

        public CIngest()
        {
            // All three lists start empty rather than null; the setters can still replace them
            // with null.
            m_blocks = new List<List<CBlock>>();
            m_capacities = new List<ChannelCapacity>();
            m_statusList = new List<SourceItemStatus>();

        }

        #endregion
    }
}
