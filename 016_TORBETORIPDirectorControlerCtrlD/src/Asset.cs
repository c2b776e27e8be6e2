/*
 * Keeps a change-notifying, controller-side copy of a logic-layer asset record. From takes a
 * non-null record, keeps a clone of it and copies each field into the properties through their
 * setters, so a notification is raised only for a value that differs. To writes the properties
 * back into that kept record, or into a new one from the logic factory if none is kept, and
 * returns that same instance. The keyword list is a separate observable collection that Reset
 * creates and that From and To fill through the collection's own From and To. The constructors,
 * Reset, From and To log exceptions instead of rethrowing them, so a failure partway leaves the
 * asset partly updated.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Pairs the DataBase From and To overrides around one kept ILogicAsset instance, and exposes
    /// every field as a property that raises a change notification.
    /// </summary>
    internal class Asset : DataBase<ILogicAsset>, ICtrlAssetInternal
    {
        #region Private members

        /// <summary>
        /// Starts with a fixed default text that Reset does not restore; only From or the Owner
        /// setter replace it.
        /// </summary>
        private string m_Owner = "XT Generic User";

        private int m_Category;
        private byte m_FromChannelExplorer;
        private string m_TapeID;
        private byte m_VideoFormat;

        /// <summary>
        /// Holds the clone made by From, or the record created by To; To writes into it and returns
        /// it. Reset sets it to null, so the next To call creates a new record.
        /// </summary>
        private ILogicAsset m_Asset;
        private int m_FillKeyID;
        private Guid m_FillKeyGuid;
        private CIPRemoteConstants.FillAndKeyType m_FillAndKeyType;
        private DateTime m_CreationDate;
        private uint m_VirtualLsmSerialNum;
        /// <summary>
        /// The four time-code fields stay null until From receives a record or a setter assigns
        /// them, and To skips any that are null.
        /// </summary>
        private TimeCodeGlobalInfo m_TCOut;
        private TimeCodeGlobalInfo m_TCIn;
        private TimeCodeGlobalInfo m_LimitOut;
        private TimeCodeGlobalInfo m_LimitIn;
        private int m_ID;
        private short m_LsmID;
        private string m_Name;
        private string m_VirtualVarID;
        private string m_VirtualUmid;
        private byte m_VirtualLsmNum;
        private short m_VirtualLsmID;
        private string m_VirtualKeywords;
        private string m_VirtualDisplayLsmKey;
        private char m_VirtualCamera;
        private string m_ThumbnailTCRefPath;
        private CIPRemoteConstants.TC_PRIMARY m_PrimaryType;
        private int m_LimitDuration;
        private byte m_InterestLevel;
        private byte m_FillKeyPos;
        /// <summary>
        /// Reset replaces this collection with a new empty one, so a reference a caller took
        /// earlier through KWs no longer follows the asset after From(null).
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlKeyword, ICtrlKeywordInternal, ILogicKeyword> m_KWs;
        #endregion Private members

        #region Public properties
        /// <summary>
        /// Asset name
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set
            {
                // For strings the != operator compares text, so assigning equal text raises no
                // notification, even from a different string instance.
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// LSM ID of the asset
        /// </summary>
        public short LsmID
        {
            get { return m_LsmID; }
            set
            {
                if (m_LsmID != value)
                {
                    m_LsmID = value;
                    OnPropertyChanged("LsmID");
                }
            }
        }
        /// <summary>
        /// LimitIn TimeCode
        /// </summary>
        public TimeCodeGlobalInfo LimitIn
        {
            get { return m_LimitIn; }
            set
            {
                // The casts to object make this a reference comparison that bypasses any ==
                // overload on TimeCodeGlobalInfo. A new instance holding the same time code
                // therefore still counts as a change; since From builds new instances, each From
                // call with a record raises LimitIn, LimitOut, TCIn and TCOut.
                if ((object)m_LimitIn != (object)value)
                {
                    m_LimitIn = value;
                    OnPropertyChanged("LimitIn");
                }
            }
        }
        /// <summary>
        /// LimitOut TimeCode
        /// </summary>
        public TimeCodeGlobalInfo LimitOut
        {
            get { return m_LimitOut; }
            set
            {
                if ((object)m_LimitOut != (object)value)
                {
                    m_LimitOut = value;
                    OnPropertyChanged("LimitOut");
                }
            }
        }
        /// <summary>
        /// TCIn TimeCode
        /// </summary>
        public TimeCodeGlobalInfo TCIn
        {
            get { return m_TCIn; }
            set
            {
                if ((object)m_TCIn != (object)value)
                {
                    m_TCIn = value;
                    OnPropertyChanged("TCIn");
                }
            }
        }
        /// <summary>
        /// TCOut TimeCode
        /// </summary>
        public TimeCodeGlobalInfo TCOut
        {
            get { return m_TCOut; }
            set
            {
                if ((object)m_TCOut != (object)value)
                {
                    m_TCOut = value;
                    OnPropertyChanged("TCOut");
                }
            }
        }
        /// <summary>
        /// Virtual LSM serial number
        /// </summary>
        public uint VirtualLsmSerialNum
        {
            get { return m_VirtualLsmSerialNum; }
            set
            {
                if (m_VirtualLsmSerialNum != value)
                {
                    m_VirtualLsmSerialNum = value;
                    OnPropertyChanged("VirtualLsmSerialNum");
                }
            }
        }
        /// <summary>
        /// Asset creation date
        /// </summary>
        public DateTime CreationDate
        {
            get { return m_CreationDate; }
            set
            {
                if (m_CreationDate != value)
                {
                    m_CreationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }
        /// <summary>
        /// Fill & key type
        /// </summary>
        public CIPRemoteConstants.FillAndKeyType FillAndKeyType
        {
            get { return m_FillAndKeyType; }
            set
            {
                if (m_FillAndKeyType != value)
                {
                    m_FillAndKeyType = value;
                    OnPropertyChanged("FillAndKeyType");
                }
            }
        }
        /// <summary>
        /// Fill Key Guid
        /// </summary>
        public Guid FillKeyGuid
        {
            get { return m_FillKeyGuid; }
            set
            {
                if (m_FillKeyGuid != value)
                {
                    m_FillKeyGuid = value;
                    OnPropertyChanged("FillKeyGuid");
                }
            }
        }
        /// <summary>
        /// Fill Key ID
        /// </summary>
        public int FillKeyID
        {
            get { return m_FillKeyID; }
            set
            {
                if (m_FillKeyID != value)
                {
                    m_FillKeyID = value;
                    OnPropertyChanged("FillKeyID");
                }
            }
        }
        /// <summary>
        /// Fill key position
        /// </summary>
        public byte FillKeyPos
        {
            get { return m_FillKeyPos; }
            set
            {
                if (m_FillKeyPos != value)
                {
                    m_FillKeyPos = value;
                    OnPropertyChanged("FillKeyPos");
                }
            }
        }
        /// <summary>
        /// Interest level
        /// </summary>
        public byte InterestLevel
        {
            get { return m_InterestLevel; }
            set
            {
                if (m_InterestLevel != value)
                {
                    m_InterestLevel = value;
                    OnPropertyChanged("InterestLevel");
                }
            }
        }
        /// <summary>
        /// Limit duration
        /// </summary>
        public int LimitDuration
        {
            get { return m_LimitDuration; }
            set
            {
                if (m_LimitDuration != value)
                {
                    m_LimitDuration = value;
                    OnPropertyChanged("LimitDuration");
                }
            }
        }
        /// <summary>
        /// Primary type
        /// </summary>
        public CIPRemoteConstants.TC_PRIMARY PrimaryType
        {
            get { return m_PrimaryType; }
            set
            {
                if (m_PrimaryType != value)
                {
                    m_PrimaryType = value;
                    OnPropertyChanged("PrimaryType");
                }
            }
        }
        /// <summary>
        /// Thumbnail TC reference path
        /// </summary>
        public string ThumbnailTCRefPath
        {
            get { return m_ThumbnailTCRefPath; }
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
        /// Virtual camera
        /// </summary>
        public char VirtualCamera
        {
            get { return m_VirtualCamera; }
            set
            {
                if (m_VirtualCamera != value)
                {
                    m_VirtualCamera = value;
                    OnPropertyChanged("VirtualCamera");
                }
            }
        }
        /// <summary>
        /// Virtual display LSM key
        /// </summary>
        public string VirtualDisplayLsmKey
        {
            get { return m_VirtualDisplayLsmKey; }
            set
            {
                if (m_VirtualDisplayLsmKey != value)
                {
                    m_VirtualDisplayLsmKey = value;
                    OnPropertyChanged("VirtualDisplayLsmKey");
                }
            }
        }
        /// <summary>
        /// Virtual keywords
        /// </summary>
        public string VirtualKeywords
        {
            get { return m_VirtualKeywords; }
            set
            {
                if (m_VirtualKeywords != value)
                {
                    m_VirtualKeywords = value;
                    OnPropertyChanged("VirtualKeywords");
                }
            }
        }
        /// <summary>
        /// Virtual LSM ID
        /// </summary>
        public short VirtualLsmID
        {
            get { return m_VirtualLsmID; }
            set
            {
                if (m_VirtualLsmID != value)
                {
                    m_VirtualLsmID = value;
                    OnPropertyChanged("VirtualLsmID");
                }
            }
        }
        /// <summary>
        /// Virtual LSM number
        /// </summary>
        public byte VirtualLsmNum
        {
            get { return m_VirtualLsmNum; }
            set
            {
                if (m_VirtualLsmNum != value)
                {
                    m_VirtualLsmNum = value;
                    OnPropertyChanged("VirtualLsmNum");
                }
            }
        }
        /// <summary>
        /// Virtual Umid
        /// </summary>
        public string VirtualUmid
        {
            get { return m_VirtualUmid; }
            set
            {
                if (m_VirtualUmid != value)
                {
                    m_VirtualUmid = value;
                    OnPropertyChanged("VirtualUmid");
                }
            }
        }
        /// <summary>
        /// Virtual asset VarID
        /// </summary>
        public string VirtualVarID
        {
            get { return m_VirtualVarID; }
            set
            {
                if (m_VirtualVarID != value)
                {
                    m_VirtualVarID = value;
                    OnPropertyChanged("VirtualVarID");
                }
            }
        }

        // Bin element interface
        /// <summary>
        /// ID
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
        /// Keyword list
        /// </summary>
        public ICtrlObservableCollection<ICtrlKeyword> KWs
        {
            // Exposes the internal collection through the narrower public interface and has no
            // setter; when Reset replaces the collection, no KWs notification is raised.
            get { return m_KWs; }
        }
        /// <summary>
        /// Owner
        /// </summary>
        public string Owner
        {
            get { return m_Owner; }
            set
            {
                if (m_Owner != value)
                {
                    m_Owner = value;
                    OnPropertyChanged("Owner");
                }
            }
        }
        /// <summary>
        /// From fills this by casting the record's Category directly to int, without reading a
        /// Value member as the other fields do.
        /// </summary>
        public int Category
        {
            get { return m_Category; }
            set
            {
                if (m_Category != value)
                {
                    m_Category = value;
                    OnPropertyChanged("Category");
                }
            }
        }
        public byte FromChannelExplorer
        {
            get { return m_FromChannelExplorer; }
            set
            {
                if (m_FromChannelExplorer != value)
                {
                    m_FromChannelExplorer = value;
                    OnPropertyChanged("FromChannelExplorer");
                }
            }
        }
        public string TapeID
        {
            get { return m_TapeID; }
            set
            {
                if (m_TapeID != value)
                {
                    m_TapeID = value;
                    OnPropertyChanged("TapeID");
                }
            }
        }
        public byte VideoFormat
        {
            get { return m_VideoFormat; }
            set
            {
                if (m_VideoFormat != value)
                {
                    m_VideoFormat = value;
                    OnPropertyChanged("VideoFormat");
                }
            }
        }

        #endregion Public properties
        /// <summary>
        /// Constructor
        /// </summary>
        public Asset()
        {
            // Both constructors go through Reset, so a new asset starts with ID 0, no kept record
            // and an empty keyword collection; the other properties keep their field defaults.
            Reset();
        }
        /// <summary>
        /// Constructor accepting an additional ID parameter
        /// </summary>
        /// <param name="_ID">Asset to create ID</param>
        public Asset(int _ID)
        {
            try
            {
                Reset();
                // Assigned after Reset, because Reset sets m_ID to 0. Writing the field directly
                // means no ID notification is raised during construction.
                m_ID = _ID;
            }
            catch (Exception exc)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, exc);
            }
        }
        private void Reset()
        {
            try
            {
                // Only the ID, the kept record and the keyword collection are reset, and the
                // fields are written without notifications. After From(null), Name, the time codes
                // and the other properties keep their earlier values.
                m_ID = 0;
                m_Asset = null;
                m_KWs = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlKeyword, ICtrlKeywordInternal, ILogicKeyword>("Asset");
            }
            catch (Exception exc)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, exc);
            }
        }
        /// <summary>
        /// Update from provided asset
        /// </summary>
        /// <param name="_obj">Asset to read</param>
        public override void From(ILogicAsset _obj)
        {
            try
            {
                if (_obj != null)
                {
                    // The kept record is the result of ICloneable.Clone, not the argument itself.
                    // An argument that does not implement ICloneable fails this cast; the failure
                    // is logged and all properties are left unchanged.
                    m_Asset = (ILogicAsset)((ICloneable)_obj).Clone();
                    // From here on, each value goes through a property setter, so listeners hear
                    // only about fields whose values differ from what this asset held before.
                    ID = m_Asset.ID.Value;
                    Name = m_Asset.Name.Value;
                    LsmID = m_Asset.LsmID.Value;
                    // A null time code in the record becomes a default-constructed
                    // TimeCodeGlobalInfo, not null. After From with a record, the four properties
                    // are therefore never null, and To always writes their PrimaryTc back.
                    if (!m_Asset.LimitIn.IsNull)
                    {
                        // The record's time code is passed as the first argument with
                        // TimeCode.Empty as the second. To reads back only PrimaryTc from these
                        // instances.
                        LimitIn = new TimeCodeGlobalInfo(m_Asset.LimitIn.Value, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_IN);
                    }
                    else
                    {
                        LimitIn = new TimeCodeGlobalInfo();
                    }
                    if (!m_Asset.LimitOut.IsNull)
                    {
                        LimitOut = new TimeCodeGlobalInfo(m_Asset.LimitOut.Value, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_IN);
                    }
                    else
                    {
                        LimitOut = new TimeCodeGlobalInfo();
                    }

                    if (!m_Asset.TCIn.IsNull)
                    {
                        TCIn = new TimeCodeGlobalInfo(m_Asset.TCIn.Value, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_IN);
                    }
                    else
                    {
                        TCIn = new TimeCodeGlobalInfo();
                    }

                    if (!m_Asset.TCOut.IsNull)
                    {
                        TCOut = new TimeCodeGlobalInfo(m_Asset.TCOut.Value, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_IN);
                    }
                    else
                    {
                        TCOut = new TimeCodeGlobalInfo();
                    }

                    VirtualLsmSerialNum = m_Asset.VirtualLsmSerialNum.Value;
                    CreationDate = m_Asset.CreationDate.Value;
                    FillAndKeyType = m_Asset.FillAndKeyType.Value;
                    FillKeyGuid = m_Asset.FillKeyGuid.Value;
                    FillKeyID = m_Asset.FillKeyID.Value;
                    FillKeyPos = m_Asset.FillKeyPos.Value;
                    InterestLevel = m_Asset.InterestLevel.Value;
                    // The keyword collection is refreshed in place through its own From, so
                    // keyword changes notify through the collection and not through an Asset
                    // property.
                    m_KWs.From(m_Asset.KWs);
                    LimitDuration = m_Asset.LimitDuration.Value;
                    PrimaryType = m_Asset.PrimaryType.Value;

                    // Passing through an empty string forces a notification even when the path is
                    // unchanged. For example, old "a.jpg" and new "a.jpg" raise two notifications,
                    // and old "a.jpg" with new "" raises one. Old "" with new "" raises none,
                    // because both setter calls see an equal value.
                    ThumbnailTCRefPath = ""; // Resolve property notification
                    ThumbnailTCRefPath = m_Asset.ThumbnailTCRefPath.Value;
                    VirtualCamera = m_Asset.VirtualCamera.Value;
                    VirtualDisplayLsmKey = m_Asset.VirtualDisplayLsmKey.Value;
                    VirtualKeywords = m_Asset.VirtualKeywords.Value;
                    VirtualLsmID = m_Asset.VirtualLsmID.Value;
                    VirtualLsmNum = m_Asset.VirtualLsmNum.Value;
                    VirtualUmid = m_Asset.VirtualUmid.Value;
                    VirtualVarID = m_Asset.VirtualVarID.Value;
                    Owner = m_Asset.Owner.Value;
                    Category = (int)m_Asset.Category;
                    FromChannelExplorer = m_Asset.FromChannelExplorer.Value;
                    TapeID = m_Asset.TapeID.Value;
                    VideoFormat = m_Asset.VideoFormat.Value;
                }
                else
                {
                    // A null argument does not clear the properties; it only drops the kept
                    // record, zeroes the ID and replaces the keyword collection.
                    Reset();
                }
            }
            catch (Exception exc)
            {
                // Because fields are copied one at a time, an exception leaves the earlier
                // properties updated, the later ones unchanged and m_Asset already holding the new
                // clone.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, exc);
            }
        }
        /// <summary>
        /// Read asset
        /// </summary>
        /// <returns>The new asset</returns>
        public override ILogicAsset To()
        {
            try
            {
                // A record comes from the factory only when none is kept, as after construction or
                // after From(null). Every later call reuses and overwrites that same instance.
                if (m_Asset == null)
                {
                    m_Asset = LogicFactory.Instance.CreateILogicAsset("To");
                }
                m_Asset.ID.Value = ID;
                m_Asset.Name.Value = Name;
                m_Asset.LsmID.Value = LsmID;
                // These checks matter only before From has run, or after a setter assigned null.
                // In that case the record keeps its own value for that time code.
                if (LimitIn != null)
                {
                    m_Asset.LimitIn.Value = LimitIn.PrimaryTc;
                }
                if (LimitOut != null)
                {
                    m_Asset.LimitOut.Value = LimitOut.PrimaryTc;
                }

                if (TCIn != null)
                {
                    m_Asset.TCIn.Value = TCIn.PrimaryTc;
                }
                if (TCOut != null)
                {
                    m_Asset.TCOut.Value = TCOut.PrimaryTc;
                }
                // Fields from Owner through VideoFormat are read in From but are not
                // written back here. On a record cloned by From they keep the values they had when
                // read, and on a record created by To they keep the factory's values.
                m_Asset.VirtualLsmSerialNum.Value = VirtualLsmSerialNum;
                m_Asset.CreationDate.Value = CreationDate;
                m_Asset.FillAndKeyType.Value = FillAndKeyType;
                m_Asset.FillKeyGuid.Value = FillKeyGuid;
                m_Asset.FillKeyID.Value = FillKeyID;
                m_Asset.FillKeyPos.Value = FillKeyPos;
                m_Asset.InterestLevel.Value = InterestLevel;
                // Clearing first makes the record's keyword list an exact replacement, in the
                // order returned by m_KWs.To(), instead of adding to keywords the record already
                // held.
                m_Asset.KWs.Clear();
                m_Asset.KWs.AddRange(m_KWs.To());
                m_Asset.LimitDuration.Value = LimitDuration;
                m_Asset.PrimaryType.Value = PrimaryType;
                m_Asset.ThumbnailTCRefPath.Value = ThumbnailTCRefPath;
                m_Asset.VirtualCamera.Value = VirtualCamera;
                m_Asset.VirtualDisplayLsmKey.Value = VirtualDisplayLsmKey;
                m_Asset.VirtualKeywords.Value = VirtualKeywords;
                m_Asset.VirtualLsmID.Value = VirtualLsmID;
                m_Asset.VirtualLsmNum.Value = VirtualLsmNum;
                m_Asset.VirtualUmid.Value = VirtualUmid;
                m_Asset.VirtualVarID.Value = VirtualVarID;
            }
            catch (Exception exc)
            {
                // After a logged exception the method still returns m_Asset. That value may be
                // partly written, or null if the factory call itself failed on a first To.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, exc);
            }
            // The caller gets the kept instance itself. A later To call on this asset writes the
            // listed fields into that same object, and a later From replaces it with a new clone.
            return m_Asset;
        }
    }
}
