/*
 * Holds one playlist element for the controller layer as a set of change-notifying properties, and
 * moves its values to and from the logic layer's ILogicIpdBasedPlaylistElem. From fills the
 * properties from a clone of a logic element. To writes them back into the held logic element,
 * creating one through LogicFactory when none is held, and returns it. SetInternal copies them
 * from another controller element and shares that element's logic object. Every setter raises
 * OnPropertyChanged with its own name only when the value differs, so a bulk copy notifies only
 * for fields that really change, and equality is delegated to the held logic element.
 */
using System;
using System.Linq;
using CtrlFactory = TORBETOR.IPDirector.Controler.CtrlFactory;
using TORBETOR.IPDirector.Logic.LogicData;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using System.Windows.Media;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Controller-side mirror of a logic playlist element. Each field either mirrors a logic-layer
    /// value or holds display state. The DataBase hooks SetInternal, From and To carry data between
    /// the layers. IEquatable over the logic type lets a controller element be compared directly
    /// against a logic element by way of the held SourcePlaylistElem. Several fields near the end
    /// of the list have no logic counterpart and are set only through their own properties.
    /// </summary>
    internal class IpdBasedPlaylistElem : DataBase<ICtrlIpdBasedPlaylistElemInternal, ILogicIpdBasedPlaylistElem>, ICtrlIpdBasedPlaylistElemPrivate, IEquatable<ILogicIpdBasedPlaylistElem>
    {
        #region members

        private string m_AssetItemDisplayLsmKey;
        private int m_AssetItemID;
        private uint m_AudioBorneIn;
        private uint m_AudioBorneOut;
        private short m_AudioEffectDuration;
        /// <summary>
        /// Initial text only; the AudioEffectDurationStr getter overwrites this field from
        /// AudioEffectDuration and VideoFormat on every read, so in practice it caches the last
        /// text that was read or typed.
        /// </summary>
        private string m_AudioEffectDurationStr = "00s00";
        private CIPRemoteConstants.AudioFX m_AudioEffectType;
        private CIPRemoteConstants.BoundariesMode m_BoundariesMode;
        private string m_ClipLouthID;
        private CIPRemoteConstants.ClipStatus m_ClipStatus;
        private string m_Comment;
        private string m_CustomField1;
        private string m_CustomField2;
        private string m_CustomField3;
        private string m_CustomField4;
        private string m_CustomField5;
        private string m_CustomField6;
        private Guid m_ElemGuid;
        private CIPRemoteConstants.ElemPlsType m_ElemType;
        private CIPRemoteConstants.ElemFreezeMode m_FreezeMode;
        private Guid m_Guid;
        /// <summary>
        /// Derived in From from the logic OperationType, copied as a flag by SetInternal, and never
        /// written back to the logic element by To.
        /// </summary>
        private bool m_OperationInProgress;
        private TimeCode m_INVirtual;
        private string m_NameVirtual;
        private ushort m_NbRunLoop;
        private TimeCode m_OUTVirtual;
        private bool m_RecreateThumbnail;
        private short m_SpeedD;
        private short m_SpeedN;
        private CIPRemoteConstants.SQLStatus m_SQLStatus;
        private CIPRemoteConstants.ElemPlsStartMode m_StartMode;
        private byte m_StartModeGPI;
        private TimeCode m_StartModeTime;
        private CIPRemoteConstants.ElemPlsStillMode m_StillMode;
        private DateTime m_ThumbnailLastQuery;
        private string m_ThumbnailTCRefPath;
        private TimeCode m_TrainAudioTCIN;
        private TimeCode m_TrainAudioTCOUT;
        private uint m_TrainDelay;
        private uint m_TrainDelayDuration;
        private TimeCode m_TrainVideoTCIN;
        private TimeCode m_TrainVideoTCOUT;
        private short m_TransitionTimer;
        private CIPRemoteConstants.ElemPlsTypeBorneIn m_TypeBorneIn;
        private CIPRemoteConstants.ElemPlsTypeBorneOut m_TypeBorneOut;
        private string m_VarID;
        private uint m_VideoBorneIn;
        private uint m_VideoBorneOut;
        private short m_VideoEffectDuration;
        /// <summary>
        /// Initial text only, like m_AudioEffectDurationStr; the VideoEffectDurationStr getter
        /// replaces it on every read with text built from VideoEffectDuration and VideoFormat.
        /// </summary>
        private string m_VideoEffectDurationStr = "00s00";
        private CIPRemoteConstants.VideoFX m_VideoEffectType;
        private string m_UmID;
        private bool m_IsBlackClip;
        private string m_VirtualVarID;
        private TimeCode m_OnAirTime;
        /// <summary>
        /// Unlike the other TimeCode fields, which start at the TimeCode default, this one starts
        /// at TimeCode.Empty; From and To skip it, so only SetInternal or a direct set changes it.
        /// </summary>
        private TimeCode m_OnAirDuration = TimeCode.Empty;
        private bool m_IsVirtualClip;
        private string m_ClipName;
        private CIPRemoteConstants.ElemPlsStatus m_Status;
        private bool m_IsTrain;
        private byte m_VideoFormat;
        private byte m_BackColor_B;
        private byte m_BackColor_G;
        private byte m_BackColor_R;
        private byte m_ForeColor_B;
        private byte m_ForeColor_G;
        private byte m_ForeColor_R;
        private bool m_IsInGroup;
        private TimeCode m_VideoTCInLTC;
        private TimeCode m_VideoTCInPrimary;
        private TimeCode m_VideoTCInUSR;
        private TimeCode m_VideoTCOutLTC;
        private TimeCode m_VideoTCOutPrimary;
        private TimeCode m_VideoTCOutUSR;
        private uint m_LsmSerialNum;
        private TimeCode m_AudioTCDuration;
        private TimeCode m_AudioTCInLTC;
        private TimeCode m_AudioTCInPrimary;
        private TimeCode m_AudioTCInUSR;
        private TimeCode m_AudioTCOutLTC;
        private TimeCode m_AudioTCOutPrimary;
        private TimeCode m_AudioTCOutUSR;
        /// <summary>
        /// Holds controller tag wrappers rather than logic tags; From builds a new collection of
        /// wrappers, while SetInternal takes the other element's collection instance as it is.
        /// </summary>
        private ObservableCollection<ICtrlIpdBasedPlaylistTag> m_Tags;
        private TimeCode m_TrainVideoTCINPrimary;
        private TimeCode m_TrainVideoTCINUSR;
        private TimeCode m_TrainVideoTCOUTPrimary;
        private TimeCode m_TrainVideoTCOUTUSR;
        private int m_VideoOffsetTCIn;
        private TimeCode m_VideoTCDuration;
        private uint m_ProtectIn;
        private uint m_ProtectOut;
        private int m_AssetID;
        private TimeCode m_LimitINPrimary;
        private TimeCode m_LimitOUTPrimary;
        private TimeCode m_LimitInLTC;
        private TimeCode m_LimitOutLTC;
        private int m_AudioOffsetTCIn;
        private int m_AudioOffsetTCOut;
        private TimeCode m_TrainAudioTCOUTPrimary;
        private TimeCode m_TrainAudioTCOUTUSR;
        private TimeCode m_TrainAudioTCINPrimary;
        private TimeCode m_TrainAudioTCINUSR;
        private bool m_AssetItemIsTrain;
        private int m_NbFileHI;
        private int m_NbFileLO;
        private int m_NbXTHI;
        private int m_NbXTLO;
        private int m_NbFileLOOffline;
        private int m_NbFileHiOffline;
        private CIPRemoteConstants.FillAndKeyType m_FillKeyType;
        private CIPRemoteConstants.Mode m_AssetItemMode;
        private TimeCode m_LimitInUSR;
        private TimeCode m_LimitOutUSR;
        private int m_AssetItemLsmID;
        private string m_AssetItemCameraName;
        private CIPRemoteConstants.OnlineStatus m_AssetItemOnlineStatus;
        private int m_PlaylistElemNum;
        private string m_AssetItemCamera;
        /// <summary>
        /// None of SetInternal, From or To assigns this field, so it changes only through a direct
        /// set of OnAirTimeAsWillRunLog.
        /// </summary>
        private TimeCode m_OnAirTimeAsWillRunLog;
        /// <summary>
        /// NbRunLoopToExecuted comes only from From, RestoreInProgress only from SetInternal, and
        /// RestoreProgressStatus from neither, so each of these three can lag behind its source in
        /// a different way.
        /// </summary>
        private int m_NbRunLoopToExecuted;
        private int m_RestoreProgressStatus;
        private bool m_RestoreInProgress;
        /// <summary>
        /// Written only through the private Channel setter, so outside code can read it but only
        /// SetInternal and From change it.
        /// </summary>
        private string m_Channel;
        /// <summary>
        /// Display state with no counterpart in the logic element: none of SetInternal, From or To
        /// reads or writes this field or the four brush fields that follow.
        /// </summary>
        private CtrlIpdBasedPlaylistElemGlobalStatus m_GlobalStatus;
        private SolidColorBrush m_StatusBackground;
        private SolidColorBrush m_RowBackground;
        private SolidColorBrush m_RowForeground;
        private SolidColorBrush m_StatusForeground;
        /// <summary>
        /// Untyped values exposed through XTHI and its five siblings; their setters compare
        /// references, and none of the copy methods touches them. The matching counts live
        /// separately in the NbXT and NbFile fields.
        /// </summary>
        private object m_XTHI;
        private object m_XTLO;
        private object m_FileHI;
        private object m_FileLO;
        private object m_FileHIOffline;
        private object m_FileLOOffline;
        /// <summary>
        /// Row display flags. SetInternal copies IsColapsed, IsSelected and ShowLoopDetails from
        /// another controller element, but From and To neither read nor write them, so they survive
        /// a refresh from the logic layer.
        /// </summary>
        private bool m_IsColapsed;
        private bool m_IsSelected;
        private bool m_ShowLoopDetails;
        /// <summary>
        /// Neither flag nor text is set by any copy method; callers supply the cumulative text and
        /// the enable flag themselves, and nothing here links the two.
        /// </summary>
        private bool m_IsCumulativeDurationEnabled;
        private string m_CumulativeDuration;
        /// <summary>
        /// Layout values with no logic counterpart; the double comparison in their setters treats
        /// NaN as different from itself, so assigning NaN notifies on every set.
        /// </summary>
        private double m_RowHeight;
        private double m_FontSize;
        #endregion members

        #region properties

        /// <summary>
        /// String comparison in the setter is by value, so assigning an equal string held in
        /// another instance raises nothing; the key travels through all three copy methods.
        /// </summary>
        public string AssetItemDisplayLsmKey
        {
            get
            {
                return m_AssetItemDisplayLsmKey;
            }

            set
            {
                if (m_AssetItemDisplayLsmKey != value)
                {
                    m_AssetItemDisplayLsmKey = value;
                    OnPropertyChanged("AssetItemDisplayLsmKey");
                }

            }
        }


        /// <summary>
        /// From casts the logic wrapper to int and To writes the number back through the wrapper's
        /// Value, so a round trip keeps it unchanged, for example 42 in and 42 out.
        /// </summary>
        public int AssetItemID
        {
            get
            {
                return m_AssetItemID;
            }

            set
            {
                if (m_AssetItemID != value)
                {
                    m_AssetItemID = value;
                    OnPropertyChanged("AssetItemID");
                }

            }
        }

        /// <summary>
        /// Distinct from AssetItemCameraName; the two are copied separately by every copy method
        /// and each notifies under its own name.
        /// </summary>
        public string AssetItemCamera
        {
            get
            {
                return m_AssetItemCamera;
            }

            set
            {
                if (m_AssetItemCamera != value)
                {
                    m_AssetItemCamera = value;
                    OnPropertyChanged("AssetItemCamera");
                }

            }
        }


        /// <summary>
        /// Stored as uint; From converts the logic value with an explicit uint cast and To assigns
        /// it back to the logic wrapper's Value.
        /// </summary>
        public uint AudioBorneIn
        {
            get
            {
                return m_AudioBorneIn;
            }

            set
            {
                if (m_AudioBorneIn != value)
                {
                    m_AudioBorneIn = value;
                    OnPropertyChanged("AudioBorneIn");
                }

            }
        }


        /// <summary>
        /// Stored and copied alongside AudioBorneIn in SetInternal, From and To, but independently
        /// of it, so the setter places no ordering rule between the two.
        /// </summary>
        public uint AudioBorneOut
        {
            get
            {
                return m_AudioBorneOut;
            }

            set
            {
                if (m_AudioBorneOut != value)
                {
                    m_AudioBorneOut = value;
                    OnPropertyChanged("AudioBorneOut");
                }

            }
        }

        /// <summary>
        /// The numeric duration behind AudioEffectDurationStr; setting it raises only
        /// AudioEffectDuration, so a view bound to the string sees the new text only when it reads
        /// the string again.
        /// </summary>
        public short AudioEffectDuration
        {
            get
            {
                return m_AudioEffectDuration;
            }

            set
            {
                if (m_AudioEffectDuration != value)
                {
                    m_AudioEffectDuration = value;
                    OnPropertyChanged("AudioEffectDuration");
                }

            }
        }

        /// <summary>
        /// Text form of AudioEffectDuration in the element's VideoFormat; none of the copy methods
        /// reads or writes it, since it is always derived from the numeric field.
        /// </summary>
        public string AudioEffectDurationStr
        {
            get
            {
                // Recomputed on each read, so after AudioEffectDuration or VideoFormat changes,
                // the next read returns fresh text and replaces the cached field.
                m_AudioEffectDurationStr = TimeCode.TransformFieldTransitionToString(AudioEffectDuration, VideoFormat);
                return m_AudioEffectDurationStr;
            }

            set
            {
                // Compares against the cached text from the last read or write rather than against
                // freshly formatted text.
                if (m_AudioEffectDurationStr != value)
                {
                    m_AudioEffectDurationStr = value;
                    // The string's notification is raised before the next statement parses the
                    // text and updates the numeric field.
                    OnPropertyChanged("AudioEffectDurationStr");

                    // Parses the typed text back to a field count in the current VideoFormat and
                    // stores it through the AudioEffectDuration setter, which raises its own
                    // notification only if the parsed number differs from the current one.
                    AudioEffectDuration = TimeCode.TransformStringToField(m_AudioEffectDurationStr, VideoFormat);
                }
            }
        }

        /// <summary>
        /// The logic layer holds this as a byte wrapper: From reads its Value and casts it to the
        /// AudioFX enum, and To casts the enum back to byte.
        /// </summary>
        public CIPRemoteConstants.AudioFX AudioEffectType
        {
            get
            {
                return m_AudioEffectType;
            }

            set
            {
                if (m_AudioEffectType != value)
                {
                    m_AudioEffectType = value;
                    OnPropertyChanged("AudioEffectType");
                }

            }
        }


        /// <summary>
        /// Copied as the BoundariesMode enum in all three methods; From casts the logic wrapper
        /// directly, and To assigns the enum to its Value.
        /// </summary>
        public CIPRemoteConstants.BoundariesMode BoundariesMode
        {
            get
            {
                return m_BoundariesMode;
            }

            set
            {
                if (m_BoundariesMode != value)
                {
                    m_BoundariesMode = value;
                    OnPropertyChanged("BoundariesMode");
                }

            }
        }


        /// <summary>
        /// String identifier carried unchanged through SetInternal, From and To; the setter accepts
        /// null like any other string.
        /// </summary>
        public string ClipLouthID
        {
            get
            {
                return m_ClipLouthID;
            }

            set
            {
                if (m_ClipLouthID != value)
                {
                    m_ClipLouthID = value;
                    OnPropertyChanged("ClipLouthID");
                }

            }
        }


        /// <summary>
        /// Enum copied by all three methods; the equality check in the setter keeps repeated
        /// refreshes with the same status from raising notifications.
        /// </summary>
        public CIPRemoteConstants.ClipStatus ClipStatus
        {
            get
            {
                return m_ClipStatus;
            }

            set
            {
                if (m_ClipStatus != value)
                {
                    m_ClipStatus = value;
                    OnPropertyChanged("ClipStatus");
                }

            }
        }


        /// <summary>
        /// Free text copied by all three methods; assigning an equal string changes nothing and
        /// raises nothing.
        /// </summary>
        public string Comment
        {
            get
            {
                return m_Comment;
            }

            set
            {
                if (m_Comment != value)
                {
                    m_Comment = value;
                    OnPropertyChanged("Comment");
                }

            }
        }


        /// <summary>
        /// The six custom fields are independent strings, each copied one to one by SetInternal,
        /// From and To with no processing.
        /// </summary>
        public string CustomField1
        {
            get
            {
                return m_CustomField1;
            }

            set
            {
                if (m_CustomField1 != value)
                {
                    m_CustomField1 = value;
                    OnPropertyChanged("CustomField1");
                }

            }
        }


        public string CustomField2
        {
            get
            {
                return m_CustomField2;
            }

            set
            {
                if (m_CustomField2 != value)
                {
                    m_CustomField2 = value;
                    OnPropertyChanged("CustomField2");
                }

            }
        }


        public string CustomField3
        {
            get
            {
                return m_CustomField3;
            }

            set
            {
                if (m_CustomField3 != value)
                {
                    m_CustomField3 = value;
                    OnPropertyChanged("CustomField3");
                }

            }
        }


        public string CustomField4
        {
            get
            {
                return m_CustomField4;
            }

            set
            {
                if (m_CustomField4 != value)
                {
                    m_CustomField4 = value;
                    OnPropertyChanged("CustomField4");
                }
            }
        }


        public string CustomField5
        {
            get
            {
                return m_CustomField5;
            }

            set
            {
                if (m_CustomField5 != value)
                {
                    m_CustomField5 = value;
                    OnPropertyChanged("CustomField5");
                }
            }
        }


        public string CustomField6
        {
            get
            {
                return m_CustomField6;
            }

            set
            {
                if (m_CustomField6 != value)
                {
                    m_CustomField6 = value;
                    OnPropertyChanged("CustomField6");
                }
            }
        }


        /// <summary>
        /// Guid comparison is by value, so refreshing from a clone that carries the same Guid
        /// raises nothing; kept apart from the Guid property and copied separately.
        /// </summary>
        public Guid ElemGuid
        {
            get
            {
                return m_ElemGuid;
            }

            set
            {
                if (m_ElemGuid != value)
                {
                    m_ElemGuid = value;
                    OnPropertyChanged("ElemGuid");
                }
            }
        }


        /// <summary>
        /// Part of the ToString text together with Guid and PlaylistElemNum; copied as the
        /// ElemPlsType enum by all three methods.
        /// </summary>
        public CIPRemoteConstants.ElemPlsType ElemType
        {
            get
            {
                return m_ElemType;
            }

            set
            {
                if (m_ElemType != value)
                {
                    m_ElemType = value;
                    OnPropertyChanged("ElemType");
                }
            }
        }


        /// <summary>
        /// Enum copied by all three methods; From casts whatever the logic wrapper holds into
        /// ElemFreezeMode.
        /// </summary>
        public CIPRemoteConstants.ElemFreezeMode FreezeMode
        {
            get
            {
                return m_FreezeMode;
            }

            set
            {
                if (m_FreezeMode != value)
                {
                    m_FreezeMode = value;
                    OnPropertyChanged("FreezeMode");
                }
            }
        }


        /// <summary>
        /// Leads the ToString text; the setter notifies under the name Guid, separately from
        /// ElemGuid.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return m_Guid;
            }

            set
            {
                if (m_Guid != value)
                {
                    m_Guid = value;
                    OnPropertyChanged("Guid");
                }
            }
        }


        /// <summary>
        /// From derives this flag from the logic OperationType instead of copying a field,
        /// SetInternal copies it from another controller element, and To never writes it back.
        /// </summary>
        public bool OperationInProgress
        {
            get
            {
                return m_OperationInProgress;
            }

            set
            {
                if (m_OperationInProgress != value)
                {
                    m_OperationInProgress = value;
                    OnPropertyChanged("OperationInProgress");
                }
            }
        }


        /// <summary>
        /// From reads it through a cast to DataPrimitif&lt;TimeCode&gt; and then to TimeCode; To
        /// assigns the TimeCode to the logic wrapper's Value.
        /// </summary>
        public TimeCode INVirtual
        {
            get
            {
                return m_INVirtual;
            }

            set
            {
                if (m_INVirtual != value)
                {
                    m_INVirtual = value;
                    OnPropertyChanged("INVirtual");
                }
            }
        }

        /// <summary>
        /// Read-only and taken from SourcePlaylistElem on each read, so it changes whenever From,
        /// SetInternal or To sets that reference, yet no notification named ID is raised.
        /// </summary>
        public int ID
        {
            get
            {
                // With no held logic element the result is -1, which stands for an element not yet
                // attached to any logic object.
                if (SourcePlaylistElem != null)
                    return (int)SourcePlaylistElem.ID;
                else
                    return -1;
            }
        }
       

        /// <summary>
        /// String copied by all three methods, alongside INVirtual and OUTVirtual.
        /// </summary>
        public string NameVirtual
        {
            get
            {
                return m_NameVirtual;
            }

            set
            {
                if (m_NameVirtual != value)
                {
                    m_NameVirtual = value;
                    OnPropertyChanged("NameVirtual");
                }
            }
        }


        /// <summary>
        /// Held as ushort, so it ranges from 0 to 65535; From narrows the logic value with an
        /// explicit ushort cast.
        /// </summary>
        public ushort NbRunLoop
        {
            get
            {
                return m_NbRunLoop;
            }

            set
            {
                if (m_NbRunLoop != value)
                {
                    m_NbRunLoop = value;
                    OnPropertyChanged("NbRunLoop");
                }
            }
        }


        /// <summary>
        /// Converted the same way as INVirtual; the two time codes are stored independently, with
        /// no check on their order.
        /// </summary>
        public TimeCode OUTVirtual
        {
            get
            {
                return m_OUTVirtual;
            }

            set
            {
                if (m_OUTVirtual != value)
                {
                    m_OUTVirtual = value;
                    OnPropertyChanged("OUTVirtual");
                }
            }
        }


        /// <summary>
        /// Boolean flag copied by all three methods; the setter notifies only on an actual flip.
        /// </summary>
        public bool RecreateThumbnail
        {
            get
            {
                return m_RecreateThumbnail;
            }

            set
            {
                if (m_RecreateThumbnail != value)
                {
                    m_RecreateThumbnail = value;
                    OnPropertyChanged("RecreateThumbnail");
                }
            }
        }


        /// <summary>
        /// SpeedN and SpeedD are stored as separate shorts and copied separately; no ratio is
        /// computed here, and a SpeedD of zero is stored like any other value.
        /// </summary>
        public short SpeedD
        {
            get
            {
                return m_SpeedD;
            }

            set
            {
                if (m_SpeedD != value)
                {
                    m_SpeedD = value;
                    OnPropertyChanged("SpeedD");
                }
            }
        }


        public short SpeedN
        {
            get
            {
                return m_SpeedN;
            }

            set
            {
                if (m_SpeedN != value)
                {
                    m_SpeedN = value;
                    OnPropertyChanged("SpeedN");
                }
            }
        }


        /// <summary>
        /// Enum copied by all three methods; because To writes it back, the logic element carries
        /// the controller's current value of this status.
        /// </summary>
        public CIPRemoteConstants.SQLStatus SQLStatus
        {
            get
            {
                return m_SQLStatus;
            }

            set
            {
                if (m_SQLStatus != value)
                {
                    m_SQLStatus = value;
                    OnPropertyChanged("SQLStatus");
                }
            }
        }


        /// <summary>
        /// StartMode, StartModeGPI and StartModeTime are copied as three independent values;
        /// changing the mode does not clear or reset the other two.
        /// </summary>
        public CIPRemoteConstants.ElemPlsStartMode StartMode
        {
            get
            {
                return m_StartMode;
            }

            set
            {
                if (m_StartMode != value)
                {
                    m_StartMode = value;
                    OnPropertyChanged("StartMode");
                }
            }
        }


        /// <summary>
        /// Held as a byte from 0 to 255; From narrows the logic value with an explicit byte cast.
        /// </summary>
        public byte StartModeGPI
        {
            get
            {
                return m_StartModeGPI;
            }

            set
            {
                if (m_StartModeGPI != value)
                {
                    m_StartModeGPI = value;
                    OnPropertyChanged("StartModeGPI");
                }
            }
        }


        /// <summary>
        /// Converted through DataPrimitif&lt;TimeCode&gt; in From, like the other time codes.
        /// </summary>
        public TimeCode StartModeTime
        {
            get
            {
                return m_StartModeTime;
            }

            set
            {
                if (m_StartModeTime != value)
                {
                    m_StartModeTime = value;
                    OnPropertyChanged("StartModeTime");
                }
            }
        }


        public CIPRemoteConstants.ElemPlsStillMode StillMode
        {
            get
            {
                return m_StillMode;
            }

            set
            {
                if (m_StillMode != value)
                {
                    m_StillMode = value;
                    OnPropertyChanged("StillMode");
                }
            }
        }


        /// <summary>
        /// DateTime is compared by value in the setter; From casts the logic wrapper to DateTime
        /// and To writes it back, so the time survives a round trip with the element.
        /// </summary>
        public DateTime ThumbnailLastQuery
        {
            get
            {
                return m_ThumbnailLastQuery;
            }

            set
            {
                if (m_ThumbnailLastQuery != value)
                {
                    m_ThumbnailLastQuery = value;
                    OnPropertyChanged("ThumbnailLastQuery");
                }
            }
        }


        /// <summary>
        /// Kept as text only; nothing in this class opens or checks the path.
        /// </summary>
        public string ThumbnailTCRefPath
        {
            get
            {
                return m_ThumbnailTCRefPath;
            }

            set
            {
                if (m_ThumbnailTCRefPath != value)
                {
                    m_ThumbnailTCRefPath = value;
                    OnPropertyChanged("ThumbnailTCRefPath");
                }
            }
        }


        /// <summary>
        /// The Train time codes come in plain, Primary and USR groups for both audio and video, and
        /// all three methods copy each one independently.
        /// </summary>
        public TimeCode TrainAudioTCIN
        {
            get
            {
                return m_TrainAudioTCIN;
            }

            set
            {
                if (m_TrainAudioTCIN != value)
                {
                    m_TrainAudioTCIN = value;
                    OnPropertyChanged("TrainAudioTCIN");
                }
            }
        }


        public TimeCode TrainAudioTCOUT
        {
            get
            {
                return m_TrainAudioTCOUT;
            }

            set
            {
                if (m_TrainAudioTCOUT != value)
                {
                    m_TrainAudioTCOUT = value;
                    OnPropertyChanged("TrainAudioTCOUT");
                }
            }
        }


        /// <summary>
        /// Unsigned; From applies an explicit uint cast and To assigns the value back unchanged.
        /// </summary>
        public uint TrainDelay
        {
            get
            {
                return m_TrainDelay;
            }

            set
            {
                if (m_TrainDelay != value)
                {
                    m_TrainDelay = value;
                    OnPropertyChanged("TrainDelay");
                }
            }
        }


        public uint TrainDelayDuration
        {
            get
            {
                return m_TrainDelayDuration;
            }

            set
            {
                if (m_TrainDelayDuration != value)
                {
                    m_TrainDelayDuration = value;
                    OnPropertyChanged("TrainDelayDuration");
                }
            }
        }


        /// <summary>
        /// Video counterpart of TrainAudioTCIN, with the same two-step TimeCode conversion in From.
        /// </summary>
        public TimeCode TrainVideoTCIN
        {
            get
            {
                return m_TrainVideoTCIN;
            }

            set
            {
                if (m_TrainVideoTCIN != value)
                {
                    m_TrainVideoTCIN = value;
                    OnPropertyChanged("TrainVideoTCIN");
                }
            }
        }


        public TimeCode TrainVideoTCOUT
        {
            get
            {
                return m_TrainVideoTCOUT;
            }

            set
            {
                if (m_TrainVideoTCOUT != value)
                {
                    m_TrainVideoTCOUT = value;
                    OnPropertyChanged("TrainVideoTCOUT");
                }
            }
        }


        /// <summary>
        /// Short value copied by all three methods; it is stored independently of the two effect
        /// durations.
        /// </summary>
        public short TransitionTimer
        {
            get
            {
                return m_TransitionTimer;
            }

            set
            {
                if (m_TransitionTimer != value)
                {
                    m_TransitionTimer = value;
                    OnPropertyChanged("TransitionTimer");
                }
            }
        }


        /// <summary>
        /// Enum stored and copied independently of the numeric VideoBorneIn and AudioBorneIn
        /// values.
        /// </summary>
        public CIPRemoteConstants.ElemPlsTypeBorneIn TypeBorneIn
        {
            get
            {
                return m_TypeBorneIn;
            }

            set
            {
                if (m_TypeBorneIn != value)
                {
                    m_TypeBorneIn = value;
                    OnPropertyChanged("TypeBorneIn");
                }
            }
        }


        public CIPRemoteConstants.ElemPlsTypeBorneOut TypeBorneOut
        {
            get
            {
                return m_TypeBorneOut;
            }

            set
            {
                if (m_TypeBorneOut != value)
                {
                    m_TypeBorneOut = value;
                    OnPropertyChanged("TypeBorneOut");
                }
            }
        }


        /// <summary>
        /// Identifier string distinct from VirtualVarID; both are copied by all three methods.
        /// </summary>
        public string VarID
        {
            get
            {
                return m_VarID;
            }

            set
            {
                if (m_VarID != value)
                {
                    m_VarID = value;
                    OnPropertyChanged("VarID");
                }
            }
        }


        /// <summary>
        /// Video counterpart of AudioBorneIn, with the same uint conversion in From.
        /// </summary>
        public uint VideoBorneIn
        {
            get
            {
                return m_VideoBorneIn;
            }

            set
            {
                if (m_VideoBorneIn != value)
                {
                    m_VideoBorneIn = value;
                    OnPropertyChanged("VideoBorneIn");
                }
            }
        }


        public uint VideoBorneOut
        {
            get
            {
                return m_VideoBorneOut;
            }

            set
            {
                if (m_VideoBorneOut != value)
                {
                    m_VideoBorneOut = value;
                    OnPropertyChanged("VideoBorneOut");
                }
            }
        }




        /// <summary>
        /// The numeric value behind VideoEffectDurationStr; its setter raises no notification for
        /// the string form.
        /// </summary>
        public short VideoEffectDuration
        {
            get
            {
                return m_VideoEffectDuration;
            }

            set
            {
                if (m_VideoEffectDuration != value)
                {
                    m_VideoEffectDuration = value;
                    OnPropertyChanged("VideoEffectDuration");
                }
            }
        }

        /// <summary>
        /// Mirrors AudioEffectDurationStr for the video effect: the getter formats
        /// VideoEffectDuration in the current VideoFormat, and the setter parses text back into it.
        /// </summary>
        public string VideoEffectDurationStr
        {
            get
            {
                // Overwrites the cached text on each read, so the returned value always matches
                // the current duration and format.
                m_VideoEffectDurationStr = TimeCode.TransformFieldTransitionToString(VideoEffectDuration, VideoFormat);
                return m_VideoEffectDurationStr;
            }

            set
            {
                if (m_VideoEffectDurationStr != value)
                {
                    m_VideoEffectDurationStr = value;
                    // Raised before the numeric duration is updated by the next statement.
                    OnPropertyChanged("VideoEffectDurationStr");

                    // A parsed value equal to the current duration raises no second notification.
                    VideoEffectDuration = TimeCode.TransformStringToField(m_VideoEffectDurationStr, VideoFormat);
                }
            }
        }

        /// <summary>
        /// The logic layer stores this as a byte: From casts its Value to VideoFX, and To casts it
        /// back with (byte).
        /// </summary>
        public CIPRemoteConstants.VideoFX VideoEffectType
        {
            get
            {
                return m_VideoEffectType;
            }

            set
            {
                if (m_VideoEffectType != value)
                {
                    m_VideoEffectType = value;
                    OnPropertyChanged("VideoEffectType");
                }
            }
        }


        public string UmID
        {
            get
            {
                return m_UmID;
            }

            set
            {
                if (m_UmID != value)
                {
                    m_UmID = value;
                    OnPropertyChanged("UmID");
                }
            }
        }


        /// <summary>
        /// Copied by all three methods; no other property in this class is derived from it.
        /// </summary>
        public bool IsBlackClip
        {
            get
            {
                return m_IsBlackClip;
            }

            set
            {
                if (m_IsBlackClip != value)
                {
                    m_IsBlackClip = value;
                    OnPropertyChanged("IsBlackClip");
                }
            }
        }

        public string VirtualVarID
        {
            get
            {
                return m_VirtualVarID;
            }

            set
            {
                if (m_VirtualVarID != value)
                {
                    m_VirtualVarID = value;
                    OnPropertyChanged("VirtualVarID");
                }
            }
        }


        /// <summary>
        /// Copied by all three methods, unlike OnAirDuration and OnAirTimeAsWillRunLog, which From
        /// and To leave untouched.
        /// </summary>
        public TimeCode OnAirTime
        {
            get
            {
                return m_OnAirTime;
            }

            set
            {
                if (m_OnAirTime != value)
                {
                    m_OnAirTime = value;
                    OnPropertyChanged("OnAirTime");
                }
            }
        }

        public bool IsVirtualClip
        {
            get
            {
                return m_IsVirtualClip;
            }

            set
            {
                if (m_IsVirtualClip != value)
                {
                    m_IsVirtualClip = value;
                    OnPropertyChanged("IsVirtualClip");
                }
            }
        }

        /// <summary>
        /// Plain string copied by all three methods; ToString does not use it.
        /// </summary>
        public string ClipName
        {
            get
            {
                return m_ClipName;
            }

            set
            {
                if (m_ClipName != value)
                {
                    m_ClipName = value;
                    OnPropertyChanged("ClipName");
                }
            }
        }


        /// <summary>
        /// The ElemPlsStatus enum from the logic element; separate from GlobalStatus, which no copy
        /// method sets.
        /// </summary>
        public CIPRemoteConstants.ElemPlsStatus Status
        {
            get
            {
                return m_Status;
            }

            set
            {
                if (m_Status != value)
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// Element-level train flag stored apart from AssetItemIsTrain; the copy methods transfer
        /// the two separately.
        /// </summary>
        public bool IsTrain
        {
            get
            {
                return m_IsTrain;
            }

            set
            {
                if (m_IsTrain != value)
                {
                    m_IsTrain = value;
                    OnPropertyChanged("IsTrain");
                }
            }
        }

        /// <summary>
        /// Drives both effect-duration strings, whose getters and setters pass this byte to
        /// TimeCode for formatting and parsing; changing it raises no notification for those
        /// strings.
        /// </summary>
        public byte VideoFormat
        {
            get
            {
                return m_VideoFormat;
            }

            set
            {
                if (m_VideoFormat != value)
                {
                    m_VideoFormat = value;
                    OnPropertyChanged("VideoFormat");
                }
            }
        }


        /// <summary>
        /// The six colour channels are separate bytes from 0 to 255 each; no method here builds
        /// them into the RowBackground or RowForeground brushes.
        /// </summary>
        public byte BackColor_B
        {
            get
            {
                return m_BackColor_B;
            }

            set
            {
                if (m_BackColor_B != value)
                {
                    m_BackColor_B = value;
                    OnPropertyChanged("BackColor_B");
                }
            }
        }


        public byte BackColor_G
        {
            get
            {
                return m_BackColor_G;
            }

            set
            {
                if (m_BackColor_G != value)
                {
                    m_BackColor_G = value;
                    OnPropertyChanged("BackColor_G");
                }
            }
        }


        public byte BackColor_R
        {
            get
            {
                return m_BackColor_R;
            }

            set
            {
                if (m_BackColor_R != value)
                {
                    m_BackColor_R = value;
                    OnPropertyChanged("BackColor_R");
                }
            }
        }


        public byte ForeColor_B
        {
            get
            {
                return m_ForeColor_B;
            }

            set
            {
                if (m_ForeColor_B != value)
                {
                    m_ForeColor_B = value;
                    OnPropertyChanged("ForeColor_B");
                }
            }
        }


        public byte ForeColor_G
        {
            get
            {
                return m_ForeColor_G;
            }

            set
            {
                if (m_ForeColor_G != value)
                {
                    m_ForeColor_G = value;
                    OnPropertyChanged("ForeColor_G");
                }
            }
        }


        public byte ForeColor_R
        {
            get
            {
                return m_ForeColor_R;
            }

            set
            {
                if (m_ForeColor_R != value)
                {
                    m_ForeColor_R = value;
                    OnPropertyChanged("ForeColor_R");
                }
            }
        }


        public bool IsInGroup
        {
            get
            {
                return m_IsInGroup;
            }

            set
            {
                if (m_IsInGroup != value)
                {
                    m_IsInGroup = value;
                    OnPropertyChanged("IsInGroup");
                }
            }
        }


        /// <summary>
        /// Each In and Out time code exists in LTC, Primary and USR forms. The three methods copy
        /// every form on its own, with the same DataPrimitif&lt;TimeCode&gt; conversion in From.
        /// </summary>
        public TimeCode VideoTCInLTC
        {
            get
            {
                return m_VideoTCInLTC;
            }

            set
            {
                if (m_VideoTCInLTC != value)
                {
                    m_VideoTCInLTC = value;
                    OnPropertyChanged("VideoTCInLTC");
                }
            }
        }

        public TimeCode VideoTCInPrimary
        {
            get
            {
                return m_VideoTCInPrimary;
            }

            set
            {
                if (m_VideoTCInPrimary != value)
                {
                    m_VideoTCInPrimary = value;
                    OnPropertyChanged("VideoTCInPrimary");
                }
            }
        }


        public TimeCode VideoTCInUSR
        {
            get
            {
                return m_VideoTCInUSR;
            }

            set
            {
                if (m_VideoTCInUSR != value)
                {
                    m_VideoTCInUSR = value;
                    OnPropertyChanged("VideoTCInUSR");
                }
            }
        }


        public TimeCode VideoTCOutLTC
        {
            get
            {
                return m_VideoTCOutLTC;
            }

            set
            {
                if (m_VideoTCOutLTC != value)
                {
                    m_VideoTCOutLTC = value;
                    OnPropertyChanged("VideoTCOutLTC");
                }
            }
        }



        public TimeCode VideoTCOutPrimary
        {
            get
            {
                return m_VideoTCOutPrimary;
            }

            set
            {
                if (m_VideoTCOutPrimary != value)
                {
                    m_VideoTCOutPrimary = value;
                    OnPropertyChanged("VideoTCOutPrimary");
                }
            }
        }


        public TimeCode VideoTCOutUSR
        {
            get
            {
                return m_VideoTCOutUSR;
            }

            set
            {
                if (m_VideoTCOutUSR != value)
                {
                    m_VideoTCOutUSR = value;
                    OnPropertyChanged("VideoTCOutUSR");
                }
            }
        }


        /// <summary>
        /// uint copied by all three methods; From uses an explicit uint cast.
        /// </summary>
        public uint LsmSerialNum
        {
            get
            {
                return m_LsmSerialNum;
            }

            set
            {
                if (m_LsmSerialNum != value)
                {
                    m_LsmSerialNum = value;
                    OnPropertyChanged("LsmSerialNum");
                }
            }
        }


        /// <summary>
        /// Stored, not computed: nothing here derives it from the audio In and Out time codes.
        /// </summary>
        public TimeCode AudioTCDuration
        {
            get
            {
                return m_AudioTCDuration;
            }

            set
            {
                if (m_AudioTCDuration != value)
                {
                    m_AudioTCDuration = value;
                    OnPropertyChanged("AudioTCDuration");
                }
            }
        }


        public TimeCode AudioTCInLTC
        {
            get
            {
                return m_AudioTCInLTC;
            }

            set
            {
                if (m_AudioTCInLTC != value)
                {
                    m_AudioTCInLTC = value;
                    OnPropertyChanged("AudioTCInLTC");
                }
            }
        }



        public TimeCode AudioTCInPrimary
        {
            get
            {
                return m_AudioTCInPrimary;
            }

            set
            {
                if (m_AudioTCInPrimary != value)
                {
                    m_AudioTCInPrimary = value;
                    OnPropertyChanged("AudioTCInPrimary");
                }
            }
        }

        public TimeCode AudioTCInUSR
        {
            get
            {
                return m_AudioTCInUSR;
            }

            set
            {
                if (m_AudioTCInUSR != value)
                {
                    m_AudioTCInUSR = value;
                    OnPropertyChanged("AudioTCInUSR");
                }
            }
        }



        public TimeCode AudioTCOutLTC
        {
            get
            {
                return m_AudioTCOutLTC;
            }

            set
            {
                if (m_AudioTCOutLTC != value)
                {
                    m_AudioTCOutLTC = value;
                    OnPropertyChanged("AudioTCOutLTC");
                }
            }
        }


        public TimeCode AudioTCOutPrimary
        {
            get
            {
                return m_AudioTCOutPrimary;
            }

            set
            {
                if (m_AudioTCOutPrimary != value)
                {
                    m_AudioTCOutPrimary = value;
                    OnPropertyChanged("AudioTCOutPrimary");
                }
            }
        }



        public TimeCode AudioTCOutUSR
        {
            get
            {
                return m_AudioTCOutUSR;
            }

            set
            {
                if (m_AudioTCOutUSR != value)
                {
                    m_AudioTCOutUSR = value;
                    OnPropertyChanged("AudioTCOutUSR");
                }
            }
        }


        /// <summary>
        /// The setter compares references, so replacing the collection with another instance always
        /// notifies, while adding or removing items inside it raises nothing from this property.
        /// </summary>
        public ObservableCollection<ICtrlIpdBasedPlaylistTag> Tags
        {
            get
            {
                return m_Tags;
            }

            set
            {
                if (m_Tags != value)
                {
                    m_Tags = value;
                    OnPropertyChanged("Tags");
                }
            }
        }


        public TimeCode TrainVideoTCINPrimary
        {
            get
            {
                return m_TrainVideoTCINPrimary;
            }

            set
            {
                if (m_TrainVideoTCINPrimary != value)
                {
                    m_TrainVideoTCINPrimary = value;
                    OnPropertyChanged("TrainVideoTCINPrimary");
                }
            }
        }

        public TimeCode TrainVideoTCINUSR
        {
            get
            {
                return m_TrainVideoTCINUSR;
            }

            set
            {
                if (m_TrainVideoTCINUSR != value)
                {
                    m_TrainVideoTCINUSR = value;
                    OnPropertyChanged("TrainVideoTCINUSR");
                }
            }
        }



        public TimeCode TrainVideoTCOUTPrimary
        {
            get
            {
                return m_TrainVideoTCOUTPrimary;
            }

            set
            {
                if (m_TrainVideoTCOUTPrimary != value)
                {
                    m_TrainVideoTCOUTPrimary = value;
                    OnPropertyChanged("TrainVideoTCOUTPrimary");
                }
            }
        }


        public TimeCode TrainVideoTCOUTUSR
        {
            get
            {
                return m_TrainVideoTCOUTUSR;
            }

            set
            {
                if (m_TrainVideoTCOUTUSR != value)
                {
                    m_TrainVideoTCOUTUSR = value;
                    OnPropertyChanged("TrainVideoTCOUTUSR");
                }
            }
        }


        /// <summary>
        /// Signed int, so negative offsets are stored as given; copied by all three methods.
        /// </summary>
        public int VideoOffsetTCIn
        {
            get
            {
                return m_VideoOffsetTCIn;
            }

            set
            {
                if (m_VideoOffsetTCIn != value)
                {
                    m_VideoOffsetTCIn = value;
                    OnPropertyChanged("VideoOffsetTCIn");
                }
            }
        }


        /// <summary>
        /// Stored as given, like AudioTCDuration, and not computed from the In and Out time codes.
        /// </summary>
        public TimeCode VideoTCDuration
        {
            get
            {
                return m_VideoTCDuration;
            }

            set
            {
                if (m_VideoTCDuration != value)
                {
                    m_VideoTCDuration = value;
                    OnPropertyChanged("VideoTCDuration");
                }
            }
        }


        /// <summary>
        /// The logic element this object mirrors. From stores a clone, SetInternal shares another
        /// controller element's instance, and To creates one when missing and then writes into it.
        /// Its private setter raises no notification, and ID and both Equals overloads read it.
        /// </summary>
        public ILogicIpdBasedPlaylistElem SourcePlaylistElem { get; private set; }


        /// <summary>
        /// ProtectIn and ProtectOut are unsigned and copied independently; nothing here compares
        /// them with the Borne or Limit values.
        /// </summary>
        public uint ProtectIn
        {
            get
            {
                return this.m_ProtectIn;
            }
            set
            {
                if (this.m_ProtectIn != value)
                {
                    this.m_ProtectIn = value;
                    this.OnPropertyChanged("ProtectIn");
                }
            }
        }

        public uint ProtectOut
        {
            get
            {
                return this.m_ProtectOut;
            }
            set
            {
                if (this.m_ProtectOut != value)
                {
                    this.m_ProtectOut = value;
                    this.OnPropertyChanged("ProtectOut");
                }
            }
        }


        /// <summary>
        /// Kept apart from AssetItemID and AssetItemLsmID; the three methods copy each id on its
        /// own.
        /// </summary>
        public int AssetID
        {
            get
            {
                return this.m_AssetID;
            }
            set
            {
                if (this.m_AssetID != value)
                {
                    this.m_AssetID = value;
                    this.OnPropertyChanged("AssetID");
                }
            }
        }

        /// <summary>
        /// The Limit time codes come in Primary, LTC and USR forms, each copied independently with
        /// the same TimeCode conversion in From.
        /// </summary>
        public TimeCode LimitINPrimary
        {
            get
            {
                return this.m_LimitINPrimary;
            }
            set
            {
                if (this.m_LimitINPrimary != value)
                {
                    this.m_LimitINPrimary = value;
                    this.OnPropertyChanged("LimitINPrimary");
                }
            }
        }

        public TimeCode LimitOUTPrimary
        {
            get
            {
                return this.m_LimitOUTPrimary;
            }
            set
            {
                if (this.m_LimitOUTPrimary != value)
                {
                    this.m_LimitOUTPrimary = value;
                    this.OnPropertyChanged("LimitOUTPrimary");
                }
            }
        }

        public TimeCode LimitInLTC
        {
            get
            {
                return this.m_LimitInLTC;
            }
            set
            {
                if (this.m_LimitInLTC != value)
                {
                    this.m_LimitInLTC = value;
                    this.OnPropertyChanged("LimitInLTC");
                }
            }
        }



        public TimeCode LimitOutLTC
        {
            get
            {
                return this.m_LimitOutLTC;
            }
            set
            {
                if (this.m_LimitOutLTC != value)
                {
                    this.m_LimitOutLTC = value;
                    this.OnPropertyChanged("LimitOutLTC");
                }
            }
        }


        /// <summary>
        /// Signed, so negative values are stored unchanged; From casts the logic value to int.
        /// </summary>
        public int AudioOffsetTCIn
        {
            get
            {
                return this.m_AudioOffsetTCIn;
            }
            set
            {
                if (this.m_AudioOffsetTCIn != value)
                {
                    this.m_AudioOffsetTCIn = value;
                    this.OnPropertyChanged("AudioOffsetTCIn");
                }
            }
        }


        public int AudioOffsetTCOut
        {
            get
            {
                return this.m_AudioOffsetTCOut;
            }
            set
            {
                if (this.m_AudioOffsetTCOut != value)
                {
                    this.m_AudioOffsetTCOut = value;
                    this.OnPropertyChanged("AudioOffsetTCOut");
                }
            }
        }



        public TimeCode TrainAudioTCOUTPrimary
        {
            get
            {
                return this.m_TrainAudioTCOUTPrimary;
            }
            set
            {
                if (this.m_TrainAudioTCOUTPrimary != value)
                {
                    this.m_TrainAudioTCOUTPrimary = value;
                    this.OnPropertyChanged("TrainAudioTCOUTPrimary");
                }
            }
        }

        public TimeCode TrainAudioTCOUTUSR
        {
            get
            {
                return this.m_TrainAudioTCOUTUSR;
            }
            set
            {
                if (this.m_TrainAudioTCOUTUSR != value)
                {
                    this.m_TrainAudioTCOUTUSR = value;
                    this.OnPropertyChanged("TrainAudioTCOUTUSR");
                }
            }
        }


        public TimeCode TrainAudioTCINPrimary
        {
            get
            {
                return this.m_TrainAudioTCINPrimary;
            }
            set
            {
                if (this.m_TrainAudioTCINPrimary != value)
                {
                    this.m_TrainAudioTCINPrimary = value;
                    this.OnPropertyChanged("TrainAudioTCINPrimary");
                }
            }
        }

        public TimeCode TrainAudioTCINUSR
        {
            get
            {
                return this.m_TrainAudioTCINUSR;
            }
            set
            {
                if (this.m_TrainAudioTCINUSR != value)
                {
                    this.m_TrainAudioTCINUSR = value;
                    this.OnPropertyChanged("TrainAudioTCINUSR");
                }
            }
        }

        public bool AssetItemIsTrain
        {
            get
            {
                return this.m_AssetItemIsTrain;
            }
            set
            {
                if (this.m_AssetItemIsTrain != value)
                {
                    this.m_AssetItemIsTrain = value;
                    this.OnPropertyChanged("AssetItemIsTrain");
                }
            }
        }

        /// <summary>
        /// One of the six counts summed by NbAssetItem; its setter notifies only NbFileHI, so a
        /// view bound to NbAssetItem is not told of the change.
        /// </summary>
        public int NbFileHI
        {
            get
            {
                return this.m_NbFileHI;
            }
            set
            {
                if (this.m_NbFileHI != value)
                {
                    this.m_NbFileHI = value;
                    this.OnPropertyChanged("NbFileHI");
                }
            }
        }

        public int NbFileLO
        {
            get
            {
                return this.m_NbFileLO;
            }
            set
            {
                if (this.m_NbFileLO != value)
                {
                    this.m_NbFileLO = value;
                    this.OnPropertyChanged("NbFileLO");
                }
            }
        }

        public int NbXTHI
        {
            get
            {
                return this.m_NbXTHI;
            }
            set
            {
                if (this.m_NbXTHI != value)
                {
                    this.m_NbXTHI = value;
                    this.OnPropertyChanged("NbXTHI");
                }
            }
        }

        public int NbXTLO
        {
            get
            {
                return this.m_NbXTLO;
            }
            set
            {
                if (this.m_NbXTLO != value)
                {
                    this.m_NbXTLO = value;
                    this.OnPropertyChanged("NbXTLO");
                }
            }
        }

        public int NbFileLOOffline
        {
            get
            {
                return this.m_NbFileLOOffline;
            }
            set
            {
                if (this.m_NbFileLOOffline != value)
                {
                    this.m_NbFileLOOffline = value;
                    this.OnPropertyChanged("NbFileLOOffline");
                }
            }
        }

        public int NbFileHiOffline
        {
            get
            {
                return this.m_NbFileHiOffline;
            }
            set
            {
                if (this.m_NbFileHiOffline != value)
                {
                    this.m_NbFileHiOffline = value;
                    this.OnPropertyChanged("NbFileHiOffline");
                }
            }
        }

        public CIPRemoteConstants.FillAndKeyType FillKeyType
        {
            get
            {
                return this.m_FillKeyType;
            }
            set
            {
                if (this.m_FillKeyType != value)
                {
                    this.m_FillKeyType = value;
                    this.OnPropertyChanged("FillKeyType");
                }
            }
        }

        public CIPRemoteConstants.Mode AssetItemMode
        {
            get
            {
                return this.m_AssetItemMode;
            }
            set
            {
                if (this.m_AssetItemMode != value)
                {
                    this.m_AssetItemMode = value;
                    this.OnPropertyChanged("AssetItemMode");
                }
            }
        }


        public TimeCode LimitInUSR
        {
            get
            {
                return this.m_LimitInUSR;
            }
            set
            {
                if (this.m_LimitInUSR != value)
                {
                    this.m_LimitInUSR = value;
                    this.OnPropertyChanged("LimitInUSR");
                }
            }
        }

        public TimeCode LimitOutUSR
        {
            get
            {
                return this.m_LimitOutUSR;
            }
            set
            {
                if (this.m_LimitOutUSR != value)
                {
                    this.m_LimitOutUSR = value;
                    this.OnPropertyChanged("LimitOutUSR");
                }
            }
        }

        public int AssetItemLsmID
        {
            get
            {
                return this.m_AssetItemLsmID;
            }
            set
            {
                if (this.m_AssetItemLsmID != value)
                {
                    this.m_AssetItemLsmID = value;
                    this.OnPropertyChanged("AssetItemLsmID");
                }
            }
        }

        public string AssetItemCameraName
        {
            get
            {
                return this.m_AssetItemCameraName;
            }
            set
            {
                if (this.m_AssetItemCameraName != value)
                {
                    this.m_AssetItemCameraName = value;
                    this.OnPropertyChanged("AssetItemCameraName");
                }
            }
        }

        /// <summary>
        /// Enum copied by all three methods; the offline file counts come from the logic element
        /// separately and are not derived from it.
        /// </summary>
        public CIPRemoteConstants.OnlineStatus AssetItemOnlineStatus
        {
            get
            {
                return this.m_AssetItemOnlineStatus;
            }
            set
            {
                if (this.m_AssetItemOnlineStatus != value)
                {
                    this.m_AssetItemOnlineStatus = value;
                    this.OnPropertyChanged("AssetItemOnlineStatus");
                }
            }
        }

        /// <summary>
        /// Total of the six file and XT counts, computed on each read with no backing field. For
        /// example, NbFileHI 2, NbFileHiOffline 1, NbFileLO 3, NbFileLOOffline 0, NbXTHI 1 and
        /// NbXTLO 0 give 7. It has no setter and no notification of its own.
        /// </summary>
        public int NbAssetItem
        {
            get
            {
                return m_NbFileHI + m_NbFileHiOffline + m_NbFileLO + m_NbFileLOOffline + m_NbXTHI + m_NbXTLO;
            }
        }

        /// <summary>
        /// Last part of the ToString text; copied as an int by all three methods.
        /// </summary>
        public int PlaylistElemNum
        {
            get
            {
                return m_PlaylistElemNum;
            }
            set
            {
                if (this.m_PlaylistElemNum != value)
                {
                    m_PlaylistElemNum = value;
                    OnPropertyChanged("PlaylistElemNum");
                }
            }
        }

        public TimeCode OnAirTimeAsWillRunLog
        {
            get
            {
                return m_OnAirTimeAsWillRunLog;
            }
            set
            {
                if (m_OnAirTimeAsWillRunLog != value)
                {
                    m_OnAirTimeAsWillRunLog = value;
                    OnPropertyChanged("OnAirTimeAsWillRunLog");
                }
            }
        }

        /// <summary>
        /// Filled only by From from the logic element; SetInternal and To leave it alone, so after
        /// SetInternal it keeps its earlier value.
        /// </summary>
        public int NbRunLoopToExecuted
        {
            get
            {
                return m_NbRunLoopToExecuted;
            }
            set
            {
                if (m_NbRunLoopToExecuted != value)
                {
                    m_NbRunLoopToExecuted = value;
                    OnPropertyChanged("NbRunLoopToExecuted");
                }
            }
        }

        /// <summary>
        /// No copy method sets it, so it changes only through a direct set.
        /// </summary>
        public int RestoreProgressStatus
        {
            get
            {
                return m_RestoreProgressStatus;
            }
            set
            {
                if (m_RestoreProgressStatus != value)
                {
                    m_RestoreProgressStatus = value;
                    OnPropertyChanged("RestoreProgressStatus");
                }
            }
        }

        /// <summary>
        /// Copied only by SetInternal; From does not read it from the logic element and To does not
        /// write it there.
        /// </summary>
        public bool RestoreInProgress
        {
            get
            {
                return m_RestoreInProgress;
            }
            set
            {
                if (m_RestoreInProgress != value)
                {
                    m_RestoreInProgress = value;
                    OnPropertyChanged("RestoreInProgress");
                }
            }
        }

        /// <summary>
        /// Read-only to outside code. SetInternal copies it, and From sets it only when the logic
        /// Channel is not null, so a null logic value leaves the previous channel in place; To does
        /// not write it back.
        /// </summary>
        public  string Channel
        {
            get
            {
                return m_Channel;
            }
            private set
            {
                if (m_Channel != value)
                {
                    m_Channel = value;
                    OnPropertyChanged("Channel");
                }
            }
        }


        /// <summary>
        /// Starts at TimeCode.Empty and is copied only by SetInternal.
        /// </summary>
        public TimeCode OnAirDuration
        {
            get
            {
                return this.m_OnAirDuration;
            }
            set
            {
                if (m_OnAirDuration != value)
                {
                    m_OnAirDuration = value;
                    OnPropertyChanged("OnAirDuration");
                }
            }
        }

        /// <summary>
        /// Set only through this property; neither the copy methods nor the Status enum feed it.
        /// </summary>
        public CtrlIpdBasedPlaylistElemGlobalStatus GlobalStatus
        {
            get
            {
                return m_GlobalStatus;
            }
            set
            {
                if (m_GlobalStatus != value)
                {
                    m_GlobalStatus = value;
                    OnPropertyChanged("GlobalStatus");
                }
            }
        }


        /// <summary>
        /// Brush setters compare references, so assigning a new brush object of the same colour
        /// still notifies.
        /// </summary>
        public SolidColorBrush StatusBackground
        {
            get
            {
                return this.m_StatusBackground;
            }
            set
            {
                if (this.m_StatusBackground != value)
                {
                    this.m_StatusBackground = value;
                    this.OnPropertyChanged("StatusBackground");
                }
            }
        }

        public SolidColorBrush RowBackground
        {
            get
            {
                return this.m_RowBackground;
            }
            set
            {
                if (this.m_RowBackground != value)
                {
                    this.m_RowBackground = value;
                    this.OnPropertyChanged("RowBackground");
                }
            }
        }

        public SolidColorBrush RowForeground
        {
            get
            {
                return this.m_RowForeground;
            }
            set
            {
                if (this.m_RowForeground != value)
                {
                    this.m_RowForeground = value;
                    this.OnPropertyChanged("RowForeground");
                }
            }
        }

        public SolidColorBrush StatusForeground
        {
            get
            {
                return this.m_StatusForeground;
            }
            set
            {
                if (this.m_StatusForeground != value)
                {
                    this.m_StatusForeground = value;
                    this.OnPropertyChanged("StatusForeground");
                }
            }
        }


        /// <summary>
        /// Typed as object, so the inequality check compares references; a boxed value equal to the
        /// stored one but held in a different box still counts as a change.
        /// </summary>
        public object XTHI
        {
            get { return m_XTHI; }
            set
            {
                if (m_XTHI != value)
                {
                    m_XTHI = value;
                    OnPropertyChanged("XTHI");
                }
            }
        }
        public object XTLO
        {
            get { return m_XTLO; }
            set
            {
                if (m_XTLO != value)
                {
                    m_XTLO = value;
                    OnPropertyChanged("XTLO");
                }
            }
        }
        public object FileHI
        {
            get { return m_FileHI; }
            set
            {
                if (m_FileHI != value)
                {
                    m_FileHI = value;
                    OnPropertyChanged("FileHI");
                }
            }
        }
        public object FileLO
        {
            get { return m_FileLO; }
            set
            {
                if (m_FileLO != value)
                {
                    m_FileLO = value;
                    OnPropertyChanged("FileLO");
                }
            }
        }
        public object FileHIOffline
        {
            get { return m_FileHIOffline; }
            set
            {
                if (m_FileHIOffline != value)
                {
                    m_FileHIOffline = value;
                    OnPropertyChanged("FileHIOffline");
                }
            }
        }
        public object FileLOOffline
        {
            get { return m_FileLOOffline; }
            set
            {
                if (m_FileLOOffline != value)
                {
                    m_FileLOOffline = value;
                    OnPropertyChanged("FileLOOffline");
                }
            }
        }

        /// <summary>
        /// Copied by SetInternal only; a refresh through From keeps the row's current collapsed
        /// state.
        /// </summary>
        public bool IsColapsed
        {
            get { return m_IsColapsed; }
            set
            {
                if (m_IsColapsed != value)
                {
                    m_IsColapsed = value;
                    OnPropertyChanged("IsColapsed");
                }
            }
        }

        /// <summary>
        /// Copied by SetInternal only, so reloading from the logic layer does not change the
        /// selection.
        /// </summary>
        public bool IsSelected
        {
            get { return m_IsSelected; }
            set
            {
                if (m_IsSelected != value)
                {
                    m_IsSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Copied by SetInternal only; From and To ignore it.
        /// </summary>
        public bool ShowLoopDetails
        {
            get { return m_ShowLoopDetails; }
            set
            {
                if (m_ShowLoopDetails != value)
                {
                    m_ShowLoopDetails = value;
                    OnPropertyChanged("ShowLoopDetails");
                }
            }
        }


        /// <summary>
        /// Not linked to CumulativeDuration here: toggling it neither clears nor recomputes the
        /// text.
        /// </summary>
        public bool IsCumulativeDurationEnabled
        {
            get
            {
                return m_IsCumulativeDurationEnabled;
            }
            set
            {
                if (value != m_IsCumulativeDurationEnabled)
                {
                    m_IsCumulativeDurationEnabled = value;
                    OnPropertyChanged("IsCumulativeDurationEnabled");
                }
            }
        }


        /// <summary>
        /// Held as caller-supplied text; nothing in this class computes it from durations.
        /// </summary>
        public string CumulativeDuration
        {
            get { return m_CumulativeDuration; }
            set
            {
                if (m_CumulativeDuration != value)
                {
                    m_CumulativeDuration = value;
                    OnPropertyChanged("CumulativeDuration");
                }
            }
        }

        /// <summary>
        /// A double compared with !=, so NaN never equals itself and assigning NaN notifies on
        /// every set.
        /// </summary>
        public double RowHeight
        {
            get { return m_RowHeight; }
            set
            {
                if (m_RowHeight != value)
                {
                    m_RowHeight = value;
                    OnPropertyChanged("RowHeight");
                }
            }
        }

        public double FontSize
        {
            get { return m_FontSize; }
            set
            {
                if (m_FontSize != value)
                {
                    m_FontSize = value;
                    OnPropertyChanged("FontSize");
                }
            }
        }

        #endregion properties

        #region methods

        /// <summary>
        /// Sets the internal.
        /// </summary>
        /// <param name="_obj">The _obj.</param>
        public override void SetInternal(ICtrlIpdBasedPlaylistElemInternal _obj)
        {
            // Copies every mirrored property from another controller element, one setter at a
            // time, so each field that differs raises its own notification. Any exception is
            // logged and swallowed: properties already copied keep their new values and the rest
            // stay unchanged.
            try
            {
                // The private interface gives access to the other element's logic object. If _obj
                // does not implement it, objPrivate is null and the next line throws before any
                // property is copied, ending in the catch.
                ICtrlIpdBasedPlaylistElemPrivate objPrivate = _obj as ICtrlIpdBasedPlaylistElemPrivate;
                // Shares the reference instead of cloning it, so both controller elements now
                // point at the same logic object and a later To on either one writes into it.
                SourcePlaylistElem = objPrivate.SourcePlaylistElem;
                // From here on the values come from the internal interface. The order does not
                // matter, because every setter used here touches only its own field.
                AssetItemID = _obj.AssetItemID;

                AudioBorneIn = _obj.AudioBorneIn;
                AudioBorneOut = _obj.AudioBorneOut;
                // Only the numeric effect duration is copied; the string form is recomputed on its
                // next read.
                AudioEffectDuration = _obj.AudioEffectDuration;
                AudioEffectType = _obj.AudioEffectType;

                BoundariesMode = _obj.BoundariesMode;
                ClipLouthID = _obj.ClipLouthID;
                ClipStatus = _obj.ClipStatus;
                Comment = _obj.Comment;
                CustomField1 = _obj.CustomField1;
                CustomField2 = _obj.CustomField2;
                CustomField3 = _obj.CustomField3;
                CustomField4 = _obj.CustomField4;
                CustomField5 = _obj.CustomField5;
                CustomField6 = _obj.CustomField6;
                ElemGuid = _obj.ElemGuid;
                ElemType = _obj.ElemType;
                FreezeMode = _obj.FreezeMode;
                Guid = _obj.Guid;
                OUTVirtual = _obj.OUTVirtual;
                INVirtual = _obj.INVirtual;
                NameVirtual = _obj.NameVirtual;
                NbRunLoop = _obj.NbRunLoop;
                RecreateThumbnail = _obj.RecreateThumbnail;
                SpeedD = _obj.SpeedD;
                SpeedN = _obj.SpeedN;
                SQLStatus = _obj.SQLStatus;
                StartMode = _obj.StartMode;
                StartModeGPI = _obj.StartModeGPI;
                StartModeTime = _obj.StartModeTime;
                StillMode = _obj.StillMode;
                ThumbnailLastQuery = _obj.ThumbnailLastQuery;
                ThumbnailTCRefPath = _obj.ThumbnailTCRefPath;
                TrainAudioTCIN = _obj.TrainAudioTCIN;
                TrainAudioTCOUT = _obj.TrainAudioTCOUT;
                TrainDelay = _obj.TrainDelay;
                TrainDelayDuration = _obj.TrainDelayDuration;
                TrainVideoTCIN = _obj.TrainVideoTCIN;
                TrainVideoTCOUT = _obj.TrainVideoTCOUT;
                TransitionTimer = _obj.TransitionTimer;
                TypeBorneIn = _obj.TypeBorneIn;
                TypeBorneOut = _obj.TypeBorneOut;
                VarID = _obj.VarID;
                VideoBorneIn = _obj.VideoBorneIn;
                VideoBorneOut = _obj.VideoBorneOut;
                VideoEffectDuration = _obj.VideoEffectDuration;
                VideoEffectType = _obj.VideoEffectType;
                UmID = _obj.UmID;

                IsBlackClip = _obj.IsBlackClip;
                VirtualVarID = _obj.VirtualVarID;
                OnAirTime = _obj.OnAirTime;
                IsVirtualClip = _obj.IsVirtualClip;
                ClipName = _obj.ClipName;
                Status = _obj.Status;
                IsTrain = _obj.IsTrain;
                // VideoFormat is copied after the effect durations, which works because the
                // duration strings are formatted lazily on read rather than stored here.
                VideoFormat = _obj.VideoFormat;
                BackColor_B = _obj.BackColor_B;
                BackColor_G = _obj.BackColor_G;
                BackColor_R = _obj.BackColor_R;
                ForeColor_B = _obj.ForeColor_B;
                ForeColor_G = _obj.ForeColor_G;
                ForeColor_R = _obj.ForeColor_R;
                VideoTCInLTC = _obj.VideoTCInLTC;
                VideoTCInPrimary = _obj.VideoTCInPrimary;
                VideoTCInUSR = _obj.VideoTCInUSR;
                VideoTCOutLTC = _obj.VideoTCOutLTC;
                VideoTCOutPrimary = _obj.VideoTCOutPrimary;
                VideoTCOutUSR = _obj.VideoTCOutUSR;
                LsmSerialNum = _obj.LsmSerialNum;
                AudioTCDuration = _obj.AudioTCDuration;
                AudioTCInLTC = _obj.AudioTCInLTC;
                AudioTCInPrimary = _obj.AudioTCInPrimary;
                AudioTCInUSR = _obj.AudioTCInUSR;
                AudioTCOutLTC = _obj.AudioTCOutLTC;
                AudioTCOutPrimary = _obj.AudioTCOutPrimary;
                AudioTCOutUSR = _obj.AudioTCOutUSR;
                // Takes the other element's collection instance, so tags added or removed through
                // either element show up in both.
                Tags = _obj.Tags;

                TrainVideoTCINPrimary = _obj.TrainVideoTCINPrimary;
                TrainVideoTCINUSR = _obj.TrainVideoTCINUSR;
                TrainVideoTCOUTPrimary = _obj.TrainVideoTCOUTPrimary;
                TrainVideoTCOUTUSR = _obj.TrainVideoTCOUTUSR;
                VideoOffsetTCIn = _obj.VideoOffsetTCIn;
                VideoTCDuration = _obj.VideoTCDuration;
                AssetItemDisplayLsmKey = _obj.AssetItemDisplayLsmKey;
                ProtectIn = _obj.ProtectIn;
                ProtectOut = _obj.ProtectOut;
                AssetID = _obj.AssetID;

                LimitINPrimary = _obj.LimitINPrimary;
                LimitOUTPrimary = _obj.LimitOUTPrimary;
                LimitInLTC = _obj.LimitInLTC;
                LimitOutLTC = _obj.LimitOutLTC;
                AudioOffsetTCIn = _obj.AudioOffsetTCIn;
                AudioOffsetTCOut = _obj.AudioOffsetTCOut;

                TrainAudioTCOUTPrimary = _obj.TrainAudioTCOUTPrimary;
                TrainAudioTCOUTUSR = _obj.TrainAudioTCOUTUSR;
                TrainAudioTCINPrimary = _obj.TrainAudioTCINPrimary;
                TrainAudioTCINUSR = _obj.TrainAudioTCINUSR;
                AssetItemIsTrain = _obj.AssetItemIsTrain;
                NbFileHI = _obj.NbFileHI;
                NbFileLO = _obj.NbFileLO;
                NbXTHI = _obj.NbXTHI;
                NbXTLO = _obj.NbXTLO;
                NbFileLOOffline = _obj.NbFileLOOffline;
                NbFileHiOffline = _obj.NbFileHiOffline;
                FillKeyType = _obj.FillKeyType;
                AssetItemMode = _obj.AssetItemMode;
                LimitInUSR = _obj.LimitInUSR;
                LimitOutUSR = _obj.LimitOutUSR;
                AssetItemLsmID = _obj.AssetItemLsmID;
                AssetItemCameraName = _obj.AssetItemCameraName;
                AssetItemCamera = _obj.AssetItemCamera;
                AssetItemOnlineStatus = _obj.AssetItemOnlineStatus;
                PlaylistElemNum = _obj.PlaylistElemNum;
                // Copied as a plain flag here, whereas From derives it from the logic
                // OperationType.
                OperationInProgress = _obj.OperationInProgress;
                RestoreInProgress = _obj.RestoreInProgress;
                // Uses the private setter, which is reachable from inside the class.
                Channel = _obj.Channel;
                OnAirDuration = _obj.OnAirDuration;
                IsInGroup = _obj.IsInGroup;

                // These row display flags are copied here only; From and To skip them.
                IsColapsed = _obj.IsColapsed;
                ShowLoopDetails = _obj.ShowLoopDetails;
                IsSelected = _obj.IsSelected;
            }
            catch (Exception ex)
            {
                // Logs against this instance and returns normally, so the caller gets no sign that
                // the copy stopped part way.
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        /// <summary>
        /// Froms the specified source playlist elem.
        /// </summary>
        /// <param name="_sourcePlaylistElem">The source playlist elem.</param>
        public override void From(ILogicIpdBasedPlaylistElem _sourcePlaylistElem)
        {
            // Fills the properties from the given logic element and does nothing when it is null.
            // Each assignment goes through a setter, so only changed values notify. An exception
            // anywhere is logged and swallowed, leaving SourcePlaylistElem replaced and the
            // properties set so far updated, while the rest keep their old values.
            try
            {
                if (_sourcePlaylistElem != null)
                {
                    // Holds a clone rather than the argument, so later changes to the caller's
                    // object do not reach this element, and To writes into the clone rather than
                    // the original. If Clone returns something that is not an
                    // ILogicIpdBasedPlaylistElem, the as cast gives null and the next line throws
                    // into the catch.
                    SourcePlaylistElem = _sourcePlaylistElem.Clone() as ILogicIpdBasedPlaylistElem;
                    // Values are read from the clone through explicit casts from the logic
                    // wrappers to the controller types.
                    this.AssetItemID = (int)SourcePlaylistElem.AssetItemID;
                    this.AudioBorneIn = (uint)SourcePlaylistElem.AudioBorneIn;
                    this.AudioBorneOut = (uint)SourcePlaylistElem.AudioBorneOut;
                    this.AudioEffectDuration = (short)SourcePlaylistElem.AudioEffectDuration;
                    // Read through its Value and cast to the AudioFX enum; To reverses this with a
                    // byte cast.
                    this.AudioEffectType = (CIPRemoteConstants.AudioFX)SourcePlaylistElem.AudioEffectType.Value;
                    this.BoundariesMode = (CIPRemoteConstants.BoundariesMode)SourcePlaylistElem.BoundariesMode;
                    this.ClipLouthID = (string)SourcePlaylistElem.ClipLouthID;
                    this.ClipStatus = (CIPRemoteConstants.ClipStatus)SourcePlaylistElem.ClipStatus;
                    this.Comment = (string)SourcePlaylistElem.Comment;
                    this.CustomField1 = (string)SourcePlaylistElem.CustomField1;
                    this.CustomField2 = (string)SourcePlaylistElem.CustomField2;
                    this.CustomField3 = (string)SourcePlaylistElem.CustomField3;
                    this.CustomField4 = (string)SourcePlaylistElem.CustomField4;
                    this.CustomField5 = (string)SourcePlaylistElem.CustomField5;
                    this.CustomField6 = (string)SourcePlaylistElem.CustomField6;
                    this.ElemGuid = (Guid)SourcePlaylistElem.ElemGuid;
                    this.ElemType = (CIPRemoteConstants.ElemPlsType)SourcePlaylistElem.ElemType;
                    this.FreezeMode = (CIPRemoteConstants.ElemFreezeMode)SourcePlaylistElem.FreezeMode;
                    this.Guid = (Guid)SourcePlaylistElem.Guid;
                    // Time codes convert in two steps, first to DataPrimitif<TimeCode> and then to
                    // TimeCode; every TimeCode property below uses the same path.
                    this.INVirtual = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.INVirtual;
                    this.NameVirtual = (string)SourcePlaylistElem.NameVirtual;
                    this.NbRunLoop = (ushort)SourcePlaylistElem.NbRunLoop;
                    this.OUTVirtual = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.OUTVirtual;
                    this.RecreateThumbnail = (bool)SourcePlaylistElem.RecreateThumbnail;
                    this.SpeedD = (short)SourcePlaylistElem.SpeedD;
                    this.SpeedN = (short)SourcePlaylistElem.SpeedN;
                    this.SQLStatus = (CIPRemoteConstants.SQLStatus)SourcePlaylistElem.SQLStatus;
                    this.StartMode = (CIPRemoteConstants.ElemPlsStartMode)SourcePlaylistElem.StartMode;
                    this.StartModeGPI = (byte)SourcePlaylistElem.StartModeGPI;
                    this.StartModeTime = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.StartModeTime;
                    this.StillMode = (CIPRemoteConstants.ElemPlsStillMode)SourcePlaylistElem.StillMode;
                    this.ThumbnailLastQuery = (DateTime)SourcePlaylistElem.ThumbnailLastQuery;
                    this.ThumbnailTCRefPath = (string)SourcePlaylistElem.ThumbnailTCRefPath;
                    this.TrainAudioTCIN = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.TrainAudioTCIN;
                    this.TrainAudioTCOUT = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.TrainAudioTCOUT;
                    this.TrainDelay = (uint)SourcePlaylistElem.TrainDelay;
                    this.TrainDelayDuration = (uint)SourcePlaylistElem.TrainDelayDuration;
                    this.TrainVideoTCIN = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.TrainVideoTCIN;
                    this.TrainVideoTCOUT = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.TrainVideoTCOUT;
                    this.TransitionTimer = (short)SourcePlaylistElem.TransitionTimer;
                    this.TypeBorneIn = (CIPRemoteConstants.ElemPlsTypeBorneIn)SourcePlaylistElem.TypeBorneIn;
                    this.TypeBorneOut = (CIPRemoteConstants.ElemPlsTypeBorneOut)SourcePlaylistElem.TypeBorneOut;
                    this.VarID = (string)SourcePlaylistElem.VarID;
                    this.VideoBorneIn = (uint)SourcePlaylistElem.VideoBorneIn;
                    this.VideoBorneOut = (uint)SourcePlaylistElem.VideoBorneOut;
                    this.VideoEffectDuration = (short)SourcePlaylistElem.VideoEffectDuration;
                    // Same Value-then-enum path as AudioEffectType.
                    this.VideoEffectType = (CIPRemoteConstants.VideoFX)SourcePlaylistElem.VideoEffectType.Value;
                    this.UmID = (string)SourcePlaylistElem.UmID;
                    this.IsBlackClip = (bool)SourcePlaylistElem.IsBlackClip;
                    this.VirtualVarID = (string)SourcePlaylistElem.VirtualVarID;
                    this.OnAirTime = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.OnAirTime;
                    this.IsVirtualClip = (bool)SourcePlaylistElem.IsVirtualClip;
                    this.ClipName = (string)SourcePlaylistElem.ClipName;
                    this.Status = (CIPRemoteConstants.ElemPlsStatus)SourcePlaylistElem.Status;
                    this.IsTrain = (bool)SourcePlaylistElem.IsTrain;
                    this.VideoFormat = (byte)SourcePlaylistElem.VideoFormat;
                    this.BackColor_B = (byte)SourcePlaylistElem.BackColor_B;
                    this.BackColor_G = (byte)SourcePlaylistElem.BackColor_G;
                    this.BackColor_R = (byte)SourcePlaylistElem.BackColor_R;
                    this.ForeColor_B = (byte)SourcePlaylistElem.ForeColor_B;
                    this.ForeColor_G = (byte)SourcePlaylistElem.ForeColor_G;
                    this.ForeColor_R = (byte)SourcePlaylistElem.ForeColor_R;
                    this.VideoTCInLTC = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.VideoTCInLTC;
                    this.VideoTCInPrimary = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.VideoTCInPrimary;
                    this.VideoTCInUSR = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.VideoTCInUSR;
                    this.VideoTCOutLTC = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.VideoTCOutLTC;
                    this.VideoTCOutPrimary = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.VideoTCOutPrimary;
                    this.VideoTCOutUSR = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.VideoTCOutUSR;
                    this.LsmSerialNum = (uint)SourcePlaylistElem.LsmSerialNum;
                    this.AudioTCDuration = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.AudioTCDuration;
                    this.AudioTCInLTC = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.AudioTCInLTC;
                    this.AudioTCInPrimary = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.AudioTCInPrimary;
                    this.AudioTCInUSR = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.AudioTCInUSR;
                    this.AudioTCOutLTC = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.AudioTCOutLTC;
                    this.AudioTCOutPrimary = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.AudioTCOutPrimary;
                    this.AudioTCOutUSR = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.AudioTCOutUSR;

                    #region Tags

                    // Tags are read from the argument rather than from the clone; when it has
                    // none, Tags keeps whatever collection this element held before.
                    if (_sourcePlaylistElem.Tags != null)
                    {
                        // A new collection is built and assigned once at the end, so the Tags
                        // setter always sees a different reference and notifies exactly once, even
                        // when the list is empty.
                        ObservableCollection<ICtrlIpdBasedPlaylistTag> oc_TagList = new ObservableCollection<ICtrlIpdBasedPlaylistTag>();
                        ICtrlIpdBasedPlaylistTag _PlaylistTag;

                        foreach (ILogicIpdBasedPlaylistTag item in _sourcePlaylistElem.Tags)
                        {
                            // Each logic tag gets its own controller tag from CtrlFactory, filled
                            // through that tag's internal From.
                            _PlaylistTag = CtrlFactory.Instance.CreateCtrlIpdBasedPlaylistTag("playlistElem.from");
                            ((ICtrlIpdBasedPlaylistTagInternal)_PlaylistTag).From(item);
                            // Tags keep the order of the logic list.
                            oc_TagList.Add(_PlaylistTag);
                        }

                        this.Tags = oc_TagList;
                    }

                    #endregion //Tags

                    this.TrainVideoTCINPrimary = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.TrainVideoTCINPrimary;
                    this.TrainVideoTCINUSR = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.TrainVideoTCINUSR;
                    this.TrainVideoTCOUTPrimary = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.TrainVideoTCOUTPrimary;
                    this.TrainVideoTCOUTUSR = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.TrainVideoTCOUTUSR;
                    this.VideoOffsetTCIn = (int)SourcePlaylistElem.VideoOffsetTCIn;
                    this.VideoTCDuration = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.VideoTCDuration;
                    this.AssetItemDisplayLsmKey = (string)SourcePlaylistElem.AssetItemDisplayLsmKey;
                    this.ProtectIn = (uint)SourcePlaylistElem.ProtectIn;
                    this.ProtectOut = (uint)SourcePlaylistElem.ProtectOut;
                    this.AssetID = (int)SourcePlaylistElem.AssetID;
                    this.LimitINPrimary = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.LimitINPrimary;
                    this.LimitOUTPrimary = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.LimitOUTPrimary;
                    this.LimitInLTC = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.LimitInLTC;
                    this.LimitOutLTC = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.LimitOutLTC;
                    this.AudioOffsetTCIn = (int)SourcePlaylistElem.AudioOffsetTCIn;
                    this.AudioOffsetTCOut = (int)SourcePlaylistElem.AudioOffsetTCOut;
                    this.TrainAudioTCOUTPrimary = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.TrainAudioTCOUTPrimary;
                    this.TrainAudioTCOUTUSR = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.TrainAudioTCOUTUSR;
                    this.TrainAudioTCINPrimary = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.TrainAudioTCINPrimary;
                    this.TrainAudioTCINUSR = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.TrainAudioTCINUSR;
                    this.AssetItemIsTrain = (bool)SourcePlaylistElem.AssetItemIsTrain;
                    this.NbFileHI = (int)SourcePlaylistElem.NbFileHI;
                    this.NbFileLO = (int)SourcePlaylistElem.NbFileLO;
                    this.NbXTHI = (int)SourcePlaylistElem.NbXTHI;
                    this.NbXTLO = (int)SourcePlaylistElem.NbXTLO;
                    this.NbFileLOOffline = (int)SourcePlaylistElem.NbFileLOOffline;
                    this.NbFileHiOffline = (int)SourcePlaylistElem.NbFileHiOffline;
                    this.FillKeyType = (CIPRemoteConstants.FillAndKeyType)SourcePlaylistElem.FillKeyType;
                    this.AssetItemMode = (CIPRemoteConstants.Mode)SourcePlaylistElem.AssetItemMode;
                    this.LimitInUSR = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.LimitInUSR;
                    this.LimitOutUSR = (TimeCode)(DataPrimitif<TimeCode>)SourcePlaylistElem.LimitOutUSR;
                    this.AssetItemLsmID = (int)SourcePlaylistElem.AssetItemLsmID;
                    this.AssetItemCameraName = (string)SourcePlaylistElem.AssetItemCameraName;
                    this.AssetItemCamera = (string)SourcePlaylistElem.AssetItemCamera;
                    this.AssetItemOnlineStatus = (CIPRemoteConstants.OnlineStatus)SourcePlaylistElem.AssetItemOnlineStatus;
                    // PlaylistElemNum is the last plain copy. OnAirDuration, IsInGroup,
                    // RestoreInProgress and the row display flags are not read here.
                    this.PlaylistElemNum = (int)SourcePlaylistElem.PlaylistElemNum;

                    // OperationInProgress is derived, not copied. It is true only when
                    // OperationType holds a value other than PLS_NONE; a null OperationType and
                    // PLS_NONE both give false.
                    if (SourcePlaylistElem.OperationType.IsNull == false && SourcePlaylistElem.OperationType.Value != CIPRemoteConstants.PlsOperationType.PLS_NONE)
                    {
                        this.OperationInProgress = true;
                    }
                    else
                    {
                        this.OperationInProgress = false;
                    }

                    #region Loops

                    // This is the only place NbRunLoopToExecuted is filled; To does not write it
                    // back.
                    this.NbRunLoopToExecuted = (int)SourcePlaylistElem.NbRunLoopToExecuted;

                    #endregion //Loops
                    // Channel changes only when the logic value is present; a null leaves the
                    // previous channel in place.
                    if (SourcePlaylistElem.Channel.IsNull == false)
                    {
                        this.Channel = SourcePlaylistElem.Channel.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // Same log-and-continue handling as SetInternal.
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        /// <summary>
        /// Tos this instance.
        /// </summary>
        /// <returns></returns>
        public override ILogicIpdBasedPlaylistElem To()
        {
            // Writes the properties into the held logic element and returns it. The same instance
            // is reused across calls, so the caller receives an object that this element keeps
            // writing into on later To calls.
            try
            {
                if (SourcePlaylistElem == null)
                {
                    // With no held element, for example before any From or SetInternal, a new one
                    // comes from LogicFactory; if that throws, the catch logs it and null is
                    // returned.
                    SourcePlaylistElem = LogicFactory.Instance.CreateILogicIpdBasedPlaylistElem("ctrlPlaylist To");
                }

                // Each value is written into the wrapper's Value in place, so the logic element
                // keeps its wrapper objects and only their contents change.
                SourcePlaylistElem.AssetItemID.Value = this.AssetItemID;
                SourcePlaylistElem.AudioBorneIn.Value = this.AudioBorneIn;
                SourcePlaylistElem.AudioBorneOut.Value = this.AudioBorneOut;
                SourcePlaylistElem.AudioEffectDuration.Value = this.AudioEffectDuration;
                // The AudioFX enum is narrowed back to byte, the inverse of the cast in From.
                SourcePlaylistElem.AudioEffectType.Value = (byte)this.AudioEffectType;
                SourcePlaylistElem.BoundariesMode.Value = this.BoundariesMode;
                SourcePlaylistElem.ClipLouthID.Value = this.ClipLouthID;
                SourcePlaylistElem.ClipStatus.Value = this.ClipStatus;
                SourcePlaylistElem.Comment.Value = this.Comment;
                SourcePlaylistElem.CustomField1.Value = this.CustomField1;
                SourcePlaylistElem.CustomField2.Value = this.CustomField2;
                SourcePlaylistElem.CustomField3.Value = this.CustomField3;
                SourcePlaylistElem.CustomField4.Value = this.CustomField4;
                SourcePlaylistElem.CustomField5.Value = this.CustomField5;
                SourcePlaylistElem.CustomField6.Value = this.CustomField6;
                SourcePlaylistElem.ElemGuid.Value = this.ElemGuid;
                SourcePlaylistElem.ElemType.Value = this.ElemType;
                SourcePlaylistElem.FreezeMode.Value = this.FreezeMode;
                SourcePlaylistElem.Guid.Value = this.Guid;
                SourcePlaylistElem.INVirtual.Value = this.INVirtual;
                SourcePlaylistElem.NameVirtual.Value = this.NameVirtual;
                SourcePlaylistElem.NbRunLoop.Value = this.NbRunLoop;
                SourcePlaylistElem.OUTVirtual.Value = this.OUTVirtual;
                SourcePlaylistElem.RecreateThumbnail.Value = this.RecreateThumbnail;
                SourcePlaylistElem.SpeedD.Value = this.SpeedD;
                SourcePlaylistElem.SpeedN.Value = this.SpeedN;
                SourcePlaylistElem.SQLStatus.Value = this.SQLStatus;
                SourcePlaylistElem.StartMode.Value = this.StartMode;
                SourcePlaylistElem.StartModeGPI.Value = this.StartModeGPI;
                SourcePlaylistElem.StartModeTime.Value = this.StartModeTime;
                SourcePlaylistElem.StillMode.Value = this.StillMode;
                SourcePlaylistElem.ThumbnailLastQuery.Value = this.ThumbnailLastQuery;
                SourcePlaylistElem.ThumbnailTCRefPath.Value = this.ThumbnailTCRefPath;
                SourcePlaylistElem.TrainAudioTCIN.Value = this.TrainAudioTCIN;
                SourcePlaylistElem.TrainAudioTCOUT.Value = this.TrainAudioTCOUT;
                SourcePlaylistElem.TrainDelay.Value = this.TrainDelay;
                SourcePlaylistElem.TrainDelayDuration.Value = this.TrainDelayDuration;
                SourcePlaylistElem.TrainVideoTCIN.Value = this.TrainVideoTCIN;
                SourcePlaylistElem.TrainVideoTCOUT.Value = this.TrainVideoTCOUT;
                SourcePlaylistElem.TransitionTimer.Value = this.TransitionTimer;
                SourcePlaylistElem.TypeBorneIn.Value = this.TypeBorneIn;
                SourcePlaylistElem.TypeBorneOut.Value = this.TypeBorneOut;
                SourcePlaylistElem.VarID.Value = this.VarID;
                SourcePlaylistElem.VideoBorneIn.Value = this.VideoBorneIn;
                SourcePlaylistElem.VideoBorneOut.Value = this.VideoBorneOut;
                SourcePlaylistElem.VideoEffectDuration.Value = this.VideoEffectDuration;
                // Same byte narrowing as AudioEffectType, mirroring the VideoFX cast in From.
                SourcePlaylistElem.VideoEffectType.Value = (byte)this.VideoEffectType;
                SourcePlaylistElem.UmID.Value = this.UmID;
                SourcePlaylistElem.IsBlackClip.Value = this.IsBlackClip;
                SourcePlaylistElem.VirtualVarID.Value = this.VirtualVarID;
                SourcePlaylistElem.OnAirTime.Value = this.OnAirTime;
                SourcePlaylistElem.IsVirtualClip.Value = this.IsVirtualClip;
                SourcePlaylistElem.ClipName.Value = this.ClipName;
                SourcePlaylistElem.Status.Value = this.Status;
                SourcePlaylistElem.IsTrain.Value = this.IsTrain;
                SourcePlaylistElem.VideoFormat.Value = this.VideoFormat;
                SourcePlaylistElem.BackColor_B.Value = this.BackColor_B;
                SourcePlaylistElem.BackColor_G.Value = this.BackColor_G;
                SourcePlaylistElem.BackColor_R.Value = this.BackColor_R;
                SourcePlaylistElem.ForeColor_B.Value = this.ForeColor_B;
                SourcePlaylistElem.ForeColor_G.Value = this.ForeColor_G;
                SourcePlaylistElem.ForeColor_R.Value = this.ForeColor_R;
                SourcePlaylistElem.VideoTCInLTC.Value = this.VideoTCInLTC;
                SourcePlaylistElem.VideoTCInPrimary.Value = this.VideoTCInPrimary;
                SourcePlaylistElem.VideoTCInUSR.Value = this.VideoTCInUSR;
                SourcePlaylistElem.VideoTCOutLTC.Value = this.VideoTCOutLTC;
                SourcePlaylistElem.VideoTCOutPrimary.Value = this.VideoTCOutPrimary;
                SourcePlaylistElem.VideoTCOutUSR.Value = this.VideoTCOutUSR;
                SourcePlaylistElem.LsmSerialNum.Value = this.LsmSerialNum;
                SourcePlaylistElem.AudioTCDuration.Value = this.AudioTCDuration;
                SourcePlaylistElem.AudioTCInLTC.Value = this.AudioTCInLTC;
                SourcePlaylistElem.AudioTCInPrimary.Value = this.AudioTCInPrimary;
                SourcePlaylistElem.AudioTCInUSR.Value = this.AudioTCInUSR;
                SourcePlaylistElem.AudioTCOutLTC.Value = this.AudioTCOutLTC;
                SourcePlaylistElem.AudioTCOutPrimary.Value = this.AudioTCOutPrimary;
                SourcePlaylistElem.AudioTCOutUSR.Value = this.AudioTCOutUSR;

                #region Tags

                // The source's tag list is replaced whenever Tags is set, even when it is empty.
                // With a null Tags, the source keeps its previous tag list.
                if (this.Tags != null)
                {
                    // A new ClonableList replaces the source's list, so tags removed on the
                    // controller side also disappear from the logic element.
                    SourcePlaylistElem.Tags = new ClonableList<ILogicIpdBasedPlaylistTag>();

                    foreach (ICtrlIpdBasedPlaylistTag item in this.Tags)
                    {
                        // Each controller tag converts itself through its internal To, and the
                        // results keep the controller order.
                        SourcePlaylistElem.Tags.Add(((ICtrlIpdBasedPlaylistTagInternal)item).To());
                    }
                }

                #endregion //Tags

                SourcePlaylistElem.TrainVideoTCINPrimary.Value = this.TrainVideoTCINPrimary;
                SourcePlaylistElem.TrainVideoTCINUSR.Value = this.TrainVideoTCINUSR;
                SourcePlaylistElem.TrainVideoTCOUTPrimary.Value = this.TrainVideoTCOUTPrimary;
                SourcePlaylistElem.TrainVideoTCOUTUSR.Value = this.TrainVideoTCOUTUSR;
                SourcePlaylistElem.VideoOffsetTCIn.Value = this.VideoOffsetTCIn;
                SourcePlaylistElem.VideoTCDuration.Value = this.VideoTCDuration;
                SourcePlaylistElem.AssetItemDisplayLsmKey.Value = this.AssetItemDisplayLsmKey;
                SourcePlaylistElem.ProtectIn.Value = this.ProtectIn;
                SourcePlaylistElem.ProtectOut.Value = this.ProtectOut;
                SourcePlaylistElem.AssetID.Value = this.AssetID;
                SourcePlaylistElem.LimitINPrimary.Value = this.LimitINPrimary;
                SourcePlaylistElem.LimitOUTPrimary.Value = this.LimitOUTPrimary;
                SourcePlaylistElem.LimitInLTC.Value = this.LimitInLTC;
                SourcePlaylistElem.LimitOutLTC.Value = this.LimitOutLTC;
                SourcePlaylistElem.AudioOffsetTCIn.Value = this.AudioOffsetTCIn;
                SourcePlaylistElem.AudioOffsetTCOut.Value = this.AudioOffsetTCOut;
                SourcePlaylistElem.TrainAudioTCOUTPrimary.Value = this.TrainAudioTCOUTPrimary;
                SourcePlaylistElem.TrainAudioTCOUTUSR.Value = this.TrainAudioTCOUTUSR;
                SourcePlaylistElem.TrainAudioTCINPrimary.Value = this.TrainAudioTCINPrimary;
                SourcePlaylistElem.TrainAudioTCINUSR.Value = this.TrainAudioTCINUSR;
                SourcePlaylistElem.AssetItemIsTrain.Value = this.AssetItemIsTrain;
                SourcePlaylistElem.NbFileHI.Value = this.NbFileHI;
                SourcePlaylistElem.NbFileLO.Value = this.NbFileLO;
                SourcePlaylistElem.NbXTHI.Value = this.NbXTHI;
                SourcePlaylistElem.NbXTLO.Value = this.NbXTLO;
                SourcePlaylistElem.NbFileLOOffline.Value = this.NbFileLOOffline;
                SourcePlaylistElem.NbFileHiOffline.Value = this.NbFileHiOffline;
                SourcePlaylistElem.FillKeyType.Value = this.FillKeyType;
                SourcePlaylistElem.AssetItemMode.Value = this.AssetItemMode;
                SourcePlaylistElem.LimitInUSR.Value = this.LimitInUSR;
                SourcePlaylistElem.LimitInUSR.Value = this.LimitInUSR;
                SourcePlaylistElem.LimitOutUSR.Value = this.LimitOutUSR;
                SourcePlaylistElem.AssetItemLsmID.Value = this.AssetItemLsmID;
                SourcePlaylistElem.AssetItemCameraName.Value = this.AssetItemCameraName;
                SourcePlaylistElem.AssetItemCamera.Value = this.AssetItemCamera;
                SourcePlaylistElem.AssetItemOnlineStatus.Value = this.AssetItemOnlineStatus;
                // OperationInProgress, NbRunLoopToExecuted, Channel, OnAirDuration, IsInGroup and
                // the display-only values are not written back, so the logic element keeps what it
                // already had for them.
                SourcePlaylistElem.PlaylistElemNum.Value = this.PlaylistElemNum;
            }
            catch (Exception ex)
            {
                // On failure, the partly written element is still returned below.
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }

            // Returns the held reference itself, not a copy.
            return SourcePlaylistElem;
        }


        /// <summary>
        /// Compares two controller elements by their logic elements. When obj exposes the private
        /// interface, the comparison goes to the typed Equals with obj's SourcePlaylistElem; any
        /// other object falls back to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            ICtrlIpdBasedPlaylistElemPrivate objPrivate = obj as ICtrlIpdBasedPlaylistElemPrivate;

            if (objPrivate != null)
                return Equals(objPrivate.SourcePlaylistElem);
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// False whenever this element holds no logic element; otherwise the result is whatever the
        /// logic element's Equals says about other.
        /// </summary>
        public bool Equals(ILogicIpdBasedPlaylistElem other)
        {
            return SourcePlaylistElem != null && SourcePlaylistElem.Equals(other);
        }


        /// <summary>
        /// Joins the Guid in its default hyphenated form, the ElemType enum name and the element
        /// number with " - " between them; an element numbered 5 ends in " - 5". It reads the
        /// fields directly rather than going through the properties.
        /// </summary>
        public override string ToString()
        {
            return m_Guid + " - " + m_ElemType + " - " + m_PlaylistElemNum;
        }
        #endregion methods
    }
}
