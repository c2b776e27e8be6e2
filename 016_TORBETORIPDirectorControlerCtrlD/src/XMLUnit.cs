/*
 * Holds the controller-side copy of one XML unit's settings and status, each in a private field
 * behind a property whose setter raises a change notification only when the value really changes.
 * From clones a logic-layer object, keeps the clone as SourceXMLUnit and copies its wrapped values
 * into the properties. To writes the properties back into that same held object, creating one
 * through the logic factory if none is held, and returns it. SetInternal copies straight from
 * another controller object. Each of these three catches and logs any exception, so a failure
 * midway leaves some properties updated and the rest unchanged.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Bridges the two layers named in its base type: ICtrlXMLUnitInternal is the controller-facing
    /// side filled by SetInternal, and ILogicXMLUnit is the logic-facing side read by From and
    /// written by To.
    /// </summary>
    internal class XMLUnit : DataBase<ICtrlXMLUnitInternal, ILogicXMLUnit>, ICtrlXMLUnitInternal
    {
        #region Membres Privés

        /// <summary>
        /// Backing fields hold plain values. The logic object instead exposes each member as a
        /// wrapper read and written through .Value, so the conversion methods unwrap or wrap one
        /// member at a time.
        /// </summary>
        private int m_ID;
        /// <summary>
        /// Reference to another controller unit. Only SetInternal copies it; From and To leave it
        /// untouched, so it never travels to or from the logic object.
        /// </summary>
        private ICtrlXMLUnit m_FallBackXmlUnit;
        /// <summary>
        /// Channel figures come in groups per function: a total, usually an in-use count and a
        /// warning value. Nothing here checks that in-use stays at or below total.
        /// </summary>
        private int m_XFileNbChannelFileWrapTotal;
        private int m_XFileNbChannelFileWrapInUse;
        private CIPRemoteConstants.XFileDirectoryType m_DirectoryType;
        private CIPRemoteConstants.SourceItemWarning m_XFileXTGatewayWarnings;
        private int m_XFileNbChannelXTGatewayTotal;
        private int m_XFileNbChannelXTGatewayInUse;
        private CIPRemoteConstants.SourceItemWarning m_XFileGrabWarnings;
        /// <summary>
        /// Grab has a total and warnings but, unlike the other functions, no in-use counter among
        /// these fields.
        /// </summary>
        private int m_XFileNbChannelGrabTotal;
        private CIPRemoteConstants.SourceItemWarning m_XFilePlaylistBackupWarnings;
        private int m_XFileNbChannelPlaylistBackupTotal;
        private int m_XFileNbChannelPlaylistBackupInUse;
        private CIPRemoteConstants.SourceItemWarning m_XFileClipBackupWarnings;
        private int m_XFileNbChannelClipBackupTotal;
        private int m_XFileNbChannelClipBackupInUse;
        private CIPRemoteConstants.SourceItemWarning m_XFileStreamWarnings;
        private int m_XFileNbChannelStreamTotal;
        private int m_XFileNbChannelStreamInUse;
        /// <summary>
        /// Stored as its own value, not summed from the per-function totals, so it can disagree
        /// with them if the source does.
        /// </summary>
        private int m_XFileNbChannelTotal;
        private bool m_XFileAlive;
        /// <summary>
        /// Both timestamps start at DateTime.MinValue on a new instance and change only through the
        /// conversion methods or the setters.
        /// </summary>
        private DateTime m_XFileDBLastStatusUpdate;
        private DateTime m_XFileLastStatusUpdate;
        private string m_XMLFilePrefix;
        private bool m_FunctFileWrap;
        private bool m_FunctXTGateway;
        private bool m_FunctStream;
        private bool m_FunctPlaylistBackup;
        private bool m_FunctGrab;
        private bool m_FunctClipBackup;
        private CIPRemoteConstants.XFileBackupUnitType m_BackupUnitType;
        /// <summary>
        /// Integer counterpart to m_FallBackXmlUnit. This one is carried through From and To, the
        /// reference is not.
        /// </summary>
        private int m_FallBack;
        private bool m_ScanRestoreJob;
        private bool m_GenerateXML;
        private bool m_Default;
        /// <summary>
        /// Read by IsXMLUnitBackupPathValid to decide whether the path has an accepted ending.
        /// </summary>
        private string m_BackupPath;
        private string m_Name;
        private string m_Version;

        #endregion

        #region Membres Publics

        /// <summary>
        /// Every property below follows the same pattern: compare, store, then notify with the
        /// property's own name. Setting ID to 5 when it is already 5 raises nothing; setting it to
        /// 6 stores 6 and raises one "ID" notification.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set
            {
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// String != compares contents, so assigning an equal string from another instance does not
        /// notify. ToString relies on this value.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// A trailing backslash is accepted by IsXMLUnitBackupPathValid, so "...\XFile_XML" and
        /// "...\XFile_XML\" both pass.
        /// </summary>
        public string BackupPath
        {
            get { return m_BackupPath; }
            set
            {
                if (m_BackupPath != value)
                {
                    m_BackupPath = value;
                    OnPropertyChanged("BackupPath");
                }
            }
        }

        public bool Default
        {
            get { return m_Default; }
            set
            {
                if (m_Default != value)
                {
                    m_Default = value;
                    OnPropertyChanged("Default");
                }
            }
        }

        public bool GenerateXML
        {
            get { return m_GenerateXML; }
            set
            {
                if (m_GenerateXML != value)
                {
                    m_GenerateXML = value;
                    OnPropertyChanged("GenerateXML");
                }
            }
        }

        public bool ScanRestoreJob
        {
            get { return m_ScanRestoreJob; }
            set
            {
                if (m_ScanRestoreJob != value)
                {
                    m_ScanRestoreJob = value;
                    OnPropertyChanged("ScanRestoreJob");
                }
            }
        }

        /// <summary>
        /// Kept separately from FallBackXmlUnit; changing one does not update the other.
        /// </summary>
        public int FallBack
        {
            get { return m_FallBack; }
            set
            {
                if (m_FallBack != value)
                {
                    m_FallBack = value;
                    OnPropertyChanged("FallBack");
                }
            }
        }

        public CIPRemoteConstants.XFileBackupUnitType BackupUnitType
        {
            get { return m_BackupUnitType; }
            set
            {
                if (m_BackupUnitType != value)
                {
                    m_BackupUnitType = value;
                    OnPropertyChanged("BackupUnitType");
                }
            }
        }

        public string Version
        {
            get { return m_Version; }
            set
            {
                if (m_Version != value)
                {
                    m_Version = value;
                    OnPropertyChanged("Version");
                }
            }
        }

        public bool FunctClipBackup
        {
            get { return m_FunctClipBackup; }
            set
            {
                if (m_FunctClipBackup != value)
                {
                    m_FunctClipBackup = value;
                    OnPropertyChanged("FunctClipBackup");
                }
            }
        }

        public bool FunctGrab
        {
            get { return m_FunctGrab; }
            set
            {
                if (m_FunctGrab != value)
                {
                    m_FunctGrab = value;
                    OnPropertyChanged("FunctGrab");
                }
            }
        }

        public bool FunctPlaylistBackup
        {
            get { return m_FunctPlaylistBackup; }
            set
            {
                if (m_FunctPlaylistBackup != value)
                {
                    m_FunctPlaylistBackup = value;
                    OnPropertyChanged("FunctPlaylistBackup");
                }
            }
        }

        public bool FunctStream
        {
            get { return m_FunctStream; }
            set
            {
                if (m_FunctStream != value)
                {
                    m_FunctStream = value;
                    OnPropertyChanged("FunctStream");
                }
            }
        }

        public bool FunctXTGateway
        {
            get { return m_FunctXTGateway; }
            set
            {
                if (m_FunctXTGateway != value)
                {
                    m_FunctXTGateway = value;
                    OnPropertyChanged("FunctXTGateway");
                }
            }
        }

        public bool FunctFileWrap
        {
            get { return m_FunctFileWrap; }
            set
            {
                if (m_FunctFileWrap != value)
                {
                    m_FunctFileWrap = value;
                    OnPropertyChanged("FunctFileWrap");
                }
            }
        }

        public string XMLFilePrefix
        {
            get { return m_XMLFilePrefix; }
            set
            {
                if (m_XMLFilePrefix != value)
                {
                    m_XMLFilePrefix = value;
                    OnPropertyChanged("XMLFilePrefix");
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only, so two values with the same ticks but a different
        /// Kind count as equal and raise no notification.
        /// </summary>
        public DateTime XFileLastStatusUpdate
        {
            get { return m_XFileLastStatusUpdate; }
            set
            {
                if (m_XFileLastStatusUpdate != value)
                {
                    m_XFileLastStatusUpdate = value;
                    OnPropertyChanged("XFileLastStatusUpdate");
                }
            }
        }

        public DateTime XFileDBLastStatusUpdate
        {
            get { return m_XFileDBLastStatusUpdate; }
            set
            {
                if (m_XFileDBLastStatusUpdate != value)
                {
                    m_XFileDBLastStatusUpdate = value;
                    OnPropertyChanged("XFileDBLastStatusUpdate");
                }
            }
        }

        public bool XFileAlive
        {
            get { return m_XFileAlive; }
            set
            {
                if (m_XFileAlive != value)
                {
                    m_XFileAlive = value;
                    OnPropertyChanged("XFileAlive");
                }
            }
        }

        /// <summary>
        /// Set directly, as its field is; the setter does not derive it from the per-function
        /// totals.
        /// </summary>
        public int XFileNbChannelTotal
        {
            get { return m_XFileNbChannelTotal; }
            set
            {
                if (m_XFileNbChannelTotal != value)
                {
                    m_XFileNbChannelTotal = value;
                    OnPropertyChanged("XFileNbChannelTotal");
                }
            }
        }

        public int XFileNbChannelStreamInUse
        {
            get { return m_XFileNbChannelStreamInUse; }
            set
            {
                if (m_XFileNbChannelStreamInUse != value)
                {
                    m_XFileNbChannelStreamInUse = value;
                    OnPropertyChanged("XFileNbChannelStreamInUse");
                }
            }
        }

        public int XFileNbChannelStreamTotal
        {
            get { return m_XFileNbChannelStreamTotal; }
            set
            {
                if (m_XFileNbChannelStreamTotal != value)
                {
                    m_XFileNbChannelStreamTotal = value;
                    OnPropertyChanged("XFileNbChannelStreamTotal");
                }
            }
        }

        public CIPRemoteConstants.SourceItemWarning XFileStreamWarnings
        {
            get { return m_XFileStreamWarnings; }
            set
            {
                if (m_XFileStreamWarnings != value)
                {
                    m_XFileStreamWarnings = value;
                    OnPropertyChanged("XFileStreamWarnings");
                }
            }
        }

        public int XFileNbChannelClipBackupInUse
        {
            get { return m_XFileNbChannelClipBackupInUse; }
            set
            {
                if (m_XFileNbChannelClipBackupInUse != value)
                {
                    m_XFileNbChannelClipBackupInUse = value;
                    OnPropertyChanged("XFileNbChannelClipBackupInUse");
                }
            }
        }

        public int XFileNbChannelClipBackupTotal
        {
            get { return m_XFileNbChannelClipBackupTotal; }
            set
            {
                if (m_XFileNbChannelClipBackupTotal != value)
                {
                    m_XFileNbChannelClipBackupTotal = value;
                    OnPropertyChanged("XFileNbChannelClipBackupTotal");
                }
            }
        }

        public CIPRemoteConstants.SourceItemWarning XFileClipBackupWarnings
        {
            get { return m_XFileClipBackupWarnings; }
            set
            {
                if (m_XFileClipBackupWarnings != value)
                {
                    m_XFileClipBackupWarnings = value;
                    OnPropertyChanged("XFileClipBackupWarnings");
                }
            }
        }

        public int XFileNbChannelPlaylistBackupInUse
        {
            get { return m_XFileNbChannelPlaylistBackupInUse; }
            set
            {
                if (m_XFileNbChannelPlaylistBackupInUse != value)
                {
                    m_XFileNbChannelPlaylistBackupInUse = value;
                    OnPropertyChanged("XFileNbChannelPlaylistBackupInUse");
                }
            }
        }

        public int XFileNbChannelPlaylistBackupTotal
        {
            get { return m_XFileNbChannelPlaylistBackupTotal; }
            set
            {
                if (m_XFileNbChannelPlaylistBackupTotal != value)
                {
                    m_XFileNbChannelPlaylistBackupTotal = value;
                    OnPropertyChanged("XFileNbChannelPlaylistBackupTotal");
                }
            }
        }

        public CIPRemoteConstants.SourceItemWarning XFilePlaylistBackupWarnings
        {
            get { return m_XFilePlaylistBackupWarnings; }
            set
            {
                if (m_XFilePlaylistBackupWarnings != value)
                {
                    m_XFilePlaylistBackupWarnings = value;
                    OnPropertyChanged("XFilePlaylistBackupWarnings");
                }
            }
        }

        /// <summary>
        /// Like the other channel counters it accepts any int, negative values included.
        /// </summary>
        public int XFileNbChannelGrabTotal
        {
            get { return m_XFileNbChannelGrabTotal; }
            set
            {
                if (m_XFileNbChannelGrabTotal != value)
                {
                    m_XFileNbChannelGrabTotal = value;
                    OnPropertyChanged("XFileNbChannelGrabTotal");
                }
            }
        }

        public CIPRemoteConstants.SourceItemWarning XFileGrabWarnings
        {
            get { return m_XFileGrabWarnings; }
            set
            {
                if (m_XFileGrabWarnings != value)
                {
                    m_XFileGrabWarnings = value;
                    OnPropertyChanged("XFileGrabWarnings");
                }
            }
        }

        public int XFileNbChannelXTGatewayInUse
        {
            get { return m_XFileNbChannelXTGatewayInUse; }
            set
            {
                if (m_XFileNbChannelXTGatewayInUse != value)
                {
                    m_XFileNbChannelXTGatewayInUse = value;
                    OnPropertyChanged("XFileNbChannelXTGatewayInUse");
                }
            }
        }

        public int XFileNbChannelXTGatewayTotal
        {
            get { return m_XFileNbChannelXTGatewayTotal; }
            set
            {
                if (m_XFileNbChannelXTGatewayTotal != value)
                {
                    m_XFileNbChannelXTGatewayTotal = value;
                    OnPropertyChanged("XFileNbChannelXTGatewayTotal");
                }
            }
        }

        public CIPRemoteConstants.SourceItemWarning XFileXTGatewayWarnings
        {
            get { return m_XFileXTGatewayWarnings; }
            set
            {
                if (m_XFileXTGatewayWarnings != value)
                {
                    m_XFileXTGatewayWarnings = value;
                    OnPropertyChanged("XFileXTGatewayWarnings");
                }
            }
        }

        /// <summary>
        /// Enum values are compared by their underlying number, so only a real change of member
        /// notifies.
        /// </summary>
        public CIPRemoteConstants.XFileDirectoryType DirectoryType
        {
            get { return m_DirectoryType; }
            set
            {
                if (m_DirectoryType != value)
                {
                    m_DirectoryType = value;
                    OnPropertyChanged("DirectoryType");
                }
            }
        }

        public int XFileNbChannelFileWrapInUse
        {
            get { return m_XFileNbChannelFileWrapInUse; }
            set
            {
                if (m_XFileNbChannelFileWrapInUse != value)
                {
                    m_XFileNbChannelFileWrapInUse = value;
                    OnPropertyChanged("XFileNbChannelFileWrapInUse");
                }
            }
        }

        public int XFileNbChannelFileWrapTotal
        {
            get { return m_XFileNbChannelFileWrapTotal; }
            set
            {
                if (m_XFileNbChannelFileWrapTotal != value)
                {
                    m_XFileNbChannelFileWrapTotal = value;
                    OnPropertyChanged("XFileNbChannelFileWrapTotal");
                }
            }
        }

        /// <summary>
        /// The != on an interface type compares references, so assigning a different object with
        /// identical contents still notifies.
        /// </summary>
        public ICtrlXMLUnit FallBackXmlUnit
        {
            get { return m_FallBackXmlUnit; }
            set
            {
                if (m_FallBackXmlUnit != value)
                {
                    m_FallBackXmlUnit = value;
                    OnPropertyChanged("FallBackXmlUnit");
                }
            }
        }

        /// <summary>
        /// Set only by From, to a clone, and by To, to a factory-created object when none is held.
        /// The getter hands out that same instance, so a caller holding it sees later writes made
        /// by To.
        /// </summary>
        public ILogicXMLUnit SourceXMLUnit
        {
            get;
            private set;
        }       

        #endregion

        #region Constructeur

        /// <summary>
        /// A new instance has ints at zero, bools false, strings and references null, and
        /// SourceXMLUnit null until From or To runs.
        /// </summary>
        public XMLUnit()
        {
        }

        #endregion

        #region Méthodes Internes

        /// <summary>
        /// Copies every property from another controller object through the setters, so only values
        /// that differ raise notifications. SourceXMLUnit is not touched, so a later To still
        /// writes into whatever logic object this instance held before.
        /// </summary>
        public override void SetInternal(ICtrlXMLUnitInternal _obj)
        {
            try
            {
                // With as, an argument that is null or does not implement ICtrlXMLUnit gives null
                // here; the next line then throws, the catch logs it, and no property changes.
                ICtrlXMLUnit obj = _obj as ICtrlXMLUnit;
                ID = obj.ID;
                // Copies the reference itself, so both controller objects point to the same
                // fallback unit afterwards.
                FallBackXmlUnit = obj.FallBackXmlUnit;
                XFileNbChannelFileWrapTotal = obj.XFileNbChannelFileWrapTotal;
                XFileNbChannelFileWrapInUse = obj.XFileNbChannelFileWrapInUse;
                DirectoryType = obj.DirectoryType;
                XFileXTGatewayWarnings = obj.XFileXTGatewayWarnings;
                XFileNbChannelXTGatewayTotal = obj.XFileNbChannelXTGatewayTotal;
                XFileNbChannelXTGatewayInUse = obj.XFileNbChannelXTGatewayInUse;
                XFileGrabWarnings = obj.XFileGrabWarnings;
                XFileNbChannelGrabTotal = obj.XFileNbChannelGrabTotal;
                XFilePlaylistBackupWarnings = obj.XFilePlaylistBackupWarnings;
                XFileNbChannelPlaylistBackupTotal = obj.XFileNbChannelPlaylistBackupTotal;
                XFileNbChannelPlaylistBackupInUse = obj.XFileNbChannelPlaylistBackupInUse;
                XFileClipBackupWarnings = obj.XFileClipBackupWarnings;
                XFileNbChannelClipBackupTotal = obj.XFileNbChannelClipBackupTotal;
                XFileNbChannelClipBackupInUse = obj.XFileNbChannelClipBackupInUse;
                XFileStreamWarnings = obj.XFileStreamWarnings;
                XFileNbChannelStreamTotal = obj.XFileNbChannelStreamTotal;
                XFileNbChannelStreamInUse = obj.XFileNbChannelStreamInUse;
                XFileNbChannelTotal = obj.XFileNbChannelTotal;
                XFileAlive = obj.XFileAlive;
                XFileDBLastStatusUpdate = obj.XFileDBLastStatusUpdate;
                XFileLastStatusUpdate = obj.XFileLastStatusUpdate;
                XMLFilePrefix = obj.XMLFilePrefix;
                FunctFileWrap = obj.FunctFileWrap;
                FunctXTGateway = obj.FunctXTGateway;
                FunctStream = obj.FunctStream;
                FunctPlaylistBackup = obj.FunctPlaylistBackup;
                FunctGrab = obj.FunctGrab;
                FunctClipBackup = obj.FunctClipBackup;
                BackupUnitType = obj.BackupUnitType;
                FallBack = obj.FallBack;
                ScanRestoreJob = obj.ScanRestoreJob;
                GenerateXML = obj.GenerateXML;
                Default = obj.Default;
                BackupPath = obj.BackupPath;
                Name = obj.Name;
                Version = obj.Version;
            }
            catch (Exception ex)
            {
                // Swallows the exception after logging with this instance as the source; callers
                // get no signal that the copy stopped early.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        /// <summary>
        /// Loads the properties from a logic-layer object and remembers the clone so that To can
        /// later write back into it rather than into _obj.
        /// </summary>
        public override void From(ILogicXMLUnit _obj)
        {
            try
            {                
                // Replaced before any property is read, so if a later line throws, SourceXMLUnit
                // already holds the new clone while the properties are a mix of old and new
                // values. If Clone returns something that is not ILogicXMLUnit, this becomes null,
                // the next line throws, and a later To creates a fresh object.
                SourceXMLUnit = _obj.Clone() as ILogicXMLUnit;
                // Each source member is a wrapper, and .Value unwraps it into the plain property;
                // a null wrapper throws and ends the copy at that member.
                ID = SourceXMLUnit.ID.Value;
                XFileNbChannelFileWrapTotal = SourceXMLUnit.XFileNbChannelFileWrapTotal.Value;
                XFileNbChannelFileWrapInUse = SourceXMLUnit.XFileNbChannelFileWrapInUse.Value;
                DirectoryType = SourceXMLUnit.DirectoryType.Value;
                XFileXTGatewayWarnings = SourceXMLUnit.XFileXTGatewayWarnings.Value;
                XFileNbChannelXTGatewayTotal = SourceXMLUnit.XFileNbChannelXTGatewayTotal.Value;
                XFileNbChannelXTGatewayInUse = SourceXMLUnit.XFileNbChannelXTGatewayInUse.Value;
                XFileGrabWarnings = SourceXMLUnit.XFileGrabWarnings.Value;
                XFileNbChannelGrabTotal = SourceXMLUnit.XFileNbChannelGrabTotal.Value;
                XFilePlaylistBackupWarnings = SourceXMLUnit.XFilePlaylistBackupWarnings.Value;
                XFileNbChannelPlaylistBackupTotal = SourceXMLUnit.XFileNbChannelPlaylistBackupTotal.Value;
                XFileNbChannelPlaylistBackupInUse = SourceXMLUnit.XFileNbChannelPlaylistBackupInUse.Value;
                XFileClipBackupWarnings = SourceXMLUnit.XFileClipBackupWarnings.Value;
                XFileNbChannelClipBackupTotal = SourceXMLUnit.XFileNbChannelClipBackupTotal.Value;
                XFileNbChannelClipBackupInUse = SourceXMLUnit.XFileNbChannelClipBackupInUse.Value;
                XFileStreamWarnings = SourceXMLUnit.XFileStreamWarnings.Value;
                XFileNbChannelStreamTotal = SourceXMLUnit.XFileNbChannelStreamTotal.Value;
                XFileNbChannelStreamInUse = SourceXMLUnit.XFileNbChannelStreamInUse.Value;
                XFileNbChannelTotal = SourceXMLUnit.XFileNbChannelTotal.Value;
                XFileAlive = SourceXMLUnit.XFileAlive.Value;
                XFileDBLastStatusUpdate = SourceXMLUnit.XFileDBLastStatusUpdate.Value;
                XFileLastStatusUpdate = SourceXMLUnit.XFileLastStatusUpdate.Value;
                // FallBackXmlUnit is absent from this list, so after From it keeps whatever value
                // it had before.
                XMLFilePrefix = SourceXMLUnit.XMLFilePrefix.Value;
                FunctFileWrap = SourceXMLUnit.FunctFileWrap.Value;
                FunctXTGateway = SourceXMLUnit.FunctXTGateway.Value;
                FunctStream = SourceXMLUnit.FunctStream.Value;
                FunctPlaylistBackup = SourceXMLUnit.FunctPlaylistBackup.Value;
                FunctGrab = SourceXMLUnit.FunctGrab.Value;
                FunctClipBackup = SourceXMLUnit.FunctClipBackup.Value;
                BackupUnitType = SourceXMLUnit.BackupUnitType.Value;
                FallBack = SourceXMLUnit.FallBack.Value;
                ScanRestoreJob = SourceXMLUnit.ScanRestoreJob.Value;
                GenerateXML = SourceXMLUnit.GenerateXML.Value;
                Default = SourceXMLUnit.Default.Value;
                BackupPath = SourceXMLUnit.BackupPath.Value;
                Name = SourceXMLUnit.Name.Value;
                Version = SourceXMLUnit.Version.Value;                
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        /// <summary>
        /// Writes every property into SourceXMLUnit and returns that object, so repeated calls
        /// return the same instance, updated each time.
        /// </summary>
        public override ILogicXMLUnit To()
        {
            try
            {
                // Only a new instance or one whose From failed early reaches this branch; once
                // created, the object is reused by later calls.
                if (SourceXMLUnit == null)
                {
                    // The "CtrlData" argument is passed as it stands to the logic factory.
                    SourceXMLUnit = Logic.LogicFactory.Instance.CreateILogicXMLUnit("CtrlData");
                }
                // Writes go through each wrapper's Value. FallBackXmlUnit is never written,
                // matching From, which never reads it.
                SourceXMLUnit.ID.Value = ID;
                SourceXMLUnit.XFileNbChannelFileWrapTotal.Value = XFileNbChannelFileWrapTotal;
                SourceXMLUnit.XFileNbChannelFileWrapInUse.Value = XFileNbChannelFileWrapInUse;
                SourceXMLUnit.DirectoryType.Value = DirectoryType;
                SourceXMLUnit.XFileXTGatewayWarnings.Value = XFileXTGatewayWarnings;
                SourceXMLUnit.XFileNbChannelXTGatewayTotal.Value = XFileNbChannelXTGatewayTotal;
                SourceXMLUnit.XFileNbChannelXTGatewayInUse.Value = XFileNbChannelXTGatewayInUse;
                SourceXMLUnit.XFileGrabWarnings.Value = XFileGrabWarnings;
                SourceXMLUnit.XFileNbChannelGrabTotal.Value = XFileNbChannelGrabTotal;
                SourceXMLUnit.XFilePlaylistBackupWarnings.Value = XFilePlaylistBackupWarnings;
                SourceXMLUnit.XFileNbChannelPlaylistBackupTotal.Value = XFileNbChannelPlaylistBackupTotal;
                SourceXMLUnit.XFileNbChannelPlaylistBackupInUse.Value = XFileNbChannelPlaylistBackupInUse;
                SourceXMLUnit.XFileClipBackupWarnings.Value = XFileClipBackupWarnings;
                SourceXMLUnit.XFileNbChannelClipBackupTotal.Value = XFileNbChannelClipBackupTotal;
                SourceXMLUnit.XFileNbChannelClipBackupInUse.Value = XFileNbChannelClipBackupInUse;
                SourceXMLUnit.XFileStreamWarnings.Value = XFileStreamWarnings;
                SourceXMLUnit.XFileNbChannelStreamTotal.Value = XFileNbChannelStreamTotal;
                SourceXMLUnit.XFileNbChannelStreamInUse.Value = XFileNbChannelStreamInUse;
                SourceXMLUnit.XFileNbChannelTotal.Value = XFileNbChannelTotal;
                SourceXMLUnit.XFileAlive.Value = XFileAlive;
                SourceXMLUnit.XFileDBLastStatusUpdate.Value = XFileDBLastStatusUpdate;
                SourceXMLUnit.XFileLastStatusUpdate.Value = XFileLastStatusUpdate;
                SourceXMLUnit.XMLFilePrefix.Value = XMLFilePrefix;
                SourceXMLUnit.FunctFileWrap.Value = FunctFileWrap;
                SourceXMLUnit.FunctXTGateway.Value = FunctXTGateway;
                SourceXMLUnit.FunctStream.Value = FunctStream;
                SourceXMLUnit.FunctPlaylistBackup.Value = FunctPlaylistBackup;
                SourceXMLUnit.FunctGrab.Value = FunctGrab;
                SourceXMLUnit.FunctClipBackup.Value = FunctClipBackup;
                SourceXMLUnit.BackupUnitType.Value = BackupUnitType;
                SourceXMLUnit.FallBack.Value = FallBack;
                SourceXMLUnit.ScanRestoreJob.Value = ScanRestoreJob;
                SourceXMLUnit.GenerateXML.Value = GenerateXML;
                SourceXMLUnit.Default.Value = Default;
                SourceXMLUnit.BackupPath.Value = BackupPath;
                SourceXMLUnit.Name.Value = Name;
                SourceXMLUnit.Version.Value = Version;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
            }

            // Returned outside the try, so after a logged failure the caller still gets the
            // object, possibly with only some members written, or null if creating it failed.
            return SourceXMLUnit;
        }

        #endregion

        #region Méthodes Publiques

        /// <summary>
        /// Shows the unit by its Name. With Name null, as on a new instance, Name.ToString() throws
        /// NullReferenceException, and this method has no catch.
        /// </summary>
        public override string ToString()
        {
            return Name.ToString();
        }

        /// <summary>
        /// An overload taking ILogicXMLUnit, not an override of object.Equals. It calls To first,
        /// which writes the current properties into SourceXMLUnit, creating it if needed, and then
        /// uses that logic object's own Equals.
        /// </summary>
        public bool Equals(ILogicXMLUnit other)
        {
            try
            {
                return To().Equals(other);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
                // Any exception, whether raised by To or by the comparison, is logged and reported
                // as "not equal".
                return false;
            }
        }

        /// <summary>
        /// Accepts a backup path only when it ends in one of two folder names, with or without a
        /// trailing backslash. Starts from false, so any early exit reports invalid.
        /// </summary>
        public bool IsXMLUnitBackupPathValid()
        {
            bool bXMLUnitBackupPathValid = false;
            try
            {
                // Only excludes the empty string. A null BackupPath passes this test, EndsWith on
                // it then throws NullReferenceException, and the catch leaves the result false.
                if (BackupPath != string.Empty)
                {
                    // These are plain, case-sensitive suffix checks. "D:\Backup\XFile_XML\"
                    // passes, "D:\Backup\xfile_xml" fails on case, "D:\Backup\XFile_XML/" fails on
                    // the slash, and "D:\Backup\MyXFile_XML" passes because only the ending is
                    // compared, not a whole folder name.
                    if (BackupPath.EndsWith("XTAccess_XML") || BackupPath.EndsWith("XFile_XML") ||
                        BackupPath.EndsWith("XTAccess_XML\\") || BackupPath.EndsWith("XFile_XML\\") )
                    {
                        bXMLUnitBackupPathValid = true;
                    }
                }

            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
            }

            // False for empty, null or unmatched paths alike, so callers cannot tell these cases
            // apart from the result.
            return bXMLUnitBackupPathValid;
        }

        #endregion
    }
}
