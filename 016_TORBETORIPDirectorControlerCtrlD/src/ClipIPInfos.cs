/*
 * Holds a control-layer copy of a clip's IP information that the user interface can bind to, and
 * converts it to and from its logic-layer counterpart. From takes a logic object and keeps a clone
 * of it. It then pushes each value through the property setters so bound views get change
 * notifications, refills the group-ID list, and hands the source info and sub-collections to their
 * own From methods. To writes the current scalar values, source info and group IDs back onto that
 * stored clone and returns it. From has to run before To, because To works on the clone that From
 * stored.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicPlayer;
using CtrlFactory = TORBETOR.IPDirector.Controler.CtrlFactory;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// OnPropertyChanged and m_LogType are not declared in this class; they come from the inherited
    /// DataBase chain, and the From and To overrides below carry the conversion.
    /// </summary>
    internal class ClipIPInfos : DataBase<ILogicClipIPInfos>, ICtrlClipIPInfosInternal
    {
        #region Fields

        /// <summary>
        /// Holds the clone made by From, which To writes into and returns. It is null until From
        /// runs, so a To call before that throws on its first assignment, logs the exception and
        /// returns null.
        /// </summary>
        private ILogicClipIPInfos           m_ILogicClipIPInfos;
        #endregion

        #region Temporary fields

        /// <summary>
        /// Backing fields for the bindable properties below. From fills them through the
        /// properties, not directly, so each change raises a notification.
        /// </summary>
        private short m_ProtectedStatus;
        private string m_Thumbnail;
        private string m_OwnerName;
        private string m_OwnerLogin;
        private bool m_IsTrain;
        private int m_IPClipID;
        private byte m_InterestLevel;
        private CIPRemoteConstants.FillAndKeyType m_FillKeyType;
        private string m_FillAndKeyLouthID;
        private DateTime m_CreationDate;

        /// <summary>
        /// These are created once in the constructor and never reassigned. References handed out by
        /// the read-only properties therefore stay the same objects across From calls, which only
        /// pass new data into them.
        /// </summary>
        private ICtrlSourceInfoInternal                                         m_SourceInfo;
        private ObservableCollection<int>                                       m_PublishedGroupIDs;
        private ICtrlObservableCollectionInternal<ICtrlTransfertInfo, ICtrlTransfertInfoInternal, ILogicTransfertInfo> m_Transferts;
        private ICtrlObservableCollectionInternal<ICtrlKeywordIdValue, ICtrlKeywordIdValueInternal, ILogicKeywordIdValue> m_Keywords;
        private ICtrlObservableCollectionInternal<ICtrlClipSummary, ICtrlClipSummaryInternal, ILogicClipSummary> m_LinkedClips;
        private ICtrlObservableCollectionInternal<ICtrlClipSummary, ICtrlClipSummaryInternal, ILogicClipSummary> m_RelatedClipsWithMe;
        #endregion

        #region Public properties

        /// <summary>
        /// Each setter compares with the stored value first and raises OnPropertyChanged only on a
        /// real change. For example, a From call that brings the same CreationDate again raises
        /// nothing for it.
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
        /// Neither From nor To touches this property, so it keeps whatever was last assigned to it
        /// directly.
        /// </summary>
        public string FillAndKeyLouthID
        {
            get { return m_FillAndKeyLouthID; }
            set
            {
                if (m_FillAndKeyLouthID != value)
                {
                    m_FillAndKeyLouthID = value;
                    OnPropertyChanged("FillAndKeyLouthID");
                }
            }
        }
        public CIPRemoteConstants.FillAndKeyType FillKeyType
        {
            get { return m_FillKeyType; }
            set
            {
                if (m_FillKeyType != value)
                {
                    m_FillKeyType = value;
                    OnPropertyChanged("FillKeyType");
                }
            }
        }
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
        public int IPClipID
        {
            get { return m_IPClipID; }
            set
            {
                if (m_IPClipID != value)
                {
                    m_IPClipID = value;
                    OnPropertyChanged("IPClipID");
                }
            }
        }
        public bool IsTrain
        {
            get { return m_IsTrain; }
            set
            {
                if (m_IsTrain != value)
                {
                    m_IsTrain = value;
                    OnPropertyChanged("IsTrain");
                }
            }
        }
        public string OwnerLogin
        {
            get { return m_OwnerLogin; }
            set
            {
                if (m_OwnerLogin != value)
                {
                    m_OwnerLogin = value;
                    OnPropertyChanged("OwnerLogin");
                }
            }
        }
        public string OwnerName
        {
            get { return m_OwnerName; }
            set
            {
                if (m_OwnerName != value)
                {
                    m_OwnerName = value;
                    OnPropertyChanged("OwnerName");
                }
            }
        }
        public string Thumbnail
        {
            get { return m_Thumbnail; }
            set
            {
                if (m_Thumbnail != value)
                {
                    m_Thumbnail = value;
                    OnPropertyChanged("Thumbnail");
                }
            }
        }
        public short ProtectedStatus
        {
            get { return m_ProtectedStatus; }
            set
            {
                if (m_ProtectedStatus != value)
                {
                    m_ProtectedStatus = value;
                    OnPropertyChanged("ProtectedStatus");
                }
            }
        }
        /// <summary>
        /// These properties have no setters, so callers can change the contents of these objects
        /// but cannot swap the objects themselves.
        /// </summary>
        public ICtrlSourceInfo                                                                       SourceInfo { get { return m_SourceInfo; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ObservableCollection<int>                 PublishedGroupIDs { get { return m_PublishedGroupIDs; } }
        public ICtrlObservableCollection<ICtrlTransfertInfo>                                         Transferts { get { return m_Transferts; } }
        public ICtrlObservableCollection<ICtrlKeywordIdValue>                                        Keywords { get { return m_Keywords; } }
        public ICtrlObservableCollection<ICtrlClipSummary>                                           LinkedClips { get { return m_LinkedClips; } }
        public ICtrlObservableCollection<ICtrlClipSummary>                                           RelatedClipsWithMe { get { return m_RelatedClipsWithMe; } }
        #endregion

        #region Construct / destruct

        public ClipIPInfos()
        {
            // Each sub-object comes from the control factory with the tag "ClipIPInfos". The casts
            // to internal interfaces in From and To hold because the fields are declared with
            // those internal types.
            m_SourceInfo            = CtrlFactoryInternal.Instance.CreatePlayerICtrlSourceInfo("ClipIPInfos");
            m_PublishedGroupIDs     = new ObservableCollection<int>();
            m_Transferts            = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlTransfertInfo, ICtrlTransfertInfoInternal, ILogicTransfertInfo>("ClipIPInfos");
            m_Keywords              = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlKeywordIdValue, ICtrlKeywordIdValueInternal, ILogicKeywordIdValue>("ClipIPInfos");
            m_LinkedClips           = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlClipSummary, ICtrlClipSummaryInternal, ILogicClipSummary>("ClipIPInfos");
            m_RelatedClipsWithMe    = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlClipSummary, ICtrlClipSummaryInternal, ILogicClipSummary>("ClipIPInfos");
        }
        #endregion

        #region Public methods

        public override void From(ILogicClipIPInfos _obj)
        {
            // The cast to ICloneable throws InvalidCastException if _obj does not implement it,
            // and nothing in From catches that. The clone, not _obj, is what To later changes and
            // returns.
            m_ILogicClipIPInfos = (ILogicClipIPInfos)((ICloneable)_obj).Clone();

            // Assigning through the properties rather than the fields lets each changed value
            // raise its own notification.
            InterestLevel   = _obj.InterestLevel;
            IPClipID        = _obj.IPClipID;
            IsTrain         = _obj.IsTrain;
            OwnerLogin      = _obj.OwnerLogin;
            OwnerName       = _obj.OwnerName;
            ProtectedStatus = _obj.ProtectedStatus;
            CreationDate    = _obj.CreationDate;
            Thumbnail       = _obj.Thumbnail;
            FillKeyType     = _obj.FillKeyType;
            (SourceInfo as ICtrlSourceInfoInternal).From(_obj.SourceInfo);

            // Clearing first stops IDs from an earlier From call from remaining. An empty source
            // list leaves this list empty.
            PublishedGroupIDs.Clear();
            // The loop walks forwards, so the IDs keep their order. Source [1, 2, 3]
            // stays [1, 2, 3] here.
            for (int i = 0; i < _obj.PublishedGroupIDs.Count; i++)
            {
                PublishedGroupIDs.Add(_obj.PublishedGroupIDs[i]);
            }

            (Keywords as ICtrlObservableCollectionInternal<ICtrlKeywordIdValue, ICtrlKeywordIdValueInternal, ILogicKeywordIdValue>).From(_obj.Keywords);
            (LinkedClips as ICtrlObservableCollectionInternal<ICtrlClipSummary, ICtrlClipSummaryInternal, ILogicClipSummary>).From(_obj.LinkedClips);
            (RelatedClipsWithMe as ICtrlObservableCollectionInternal<ICtrlClipSummary, ICtrlClipSummaryInternal, ILogicClipSummary>).From(_obj.RelatedClipsWithMe);
            (Transferts as ICtrlObservableCollectionInternal<ICtrlTransfertInfo, ICtrlTransfertInfoInternal, ILogicTransfertInfo>).From(_obj.Transferts);
        }

        /// <summary>
        /// Copies the scalar properties, source info and group IDs back onto the stored clone.
        /// Keywords, LinkedClips, RelatedClipsWithMe and Transferts are not written here, so the
        /// clone's lists stay as Clone produced them.
        /// </summary>
        public override ILogicClipIPInfos To()
        {
            try
            {
                m_ILogicClipIPInfos.InterestLevel   = InterestLevel;
                m_ILogicClipIPInfos.IPClipID        = IPClipID;
                m_ILogicClipIPInfos.IsTrain         = IsTrain;
                m_ILogicClipIPInfos.OwnerLogin      = OwnerLogin;
                m_ILogicClipIPInfos.OwnerName       = OwnerName;
                m_ILogicClipIPInfos.ProtectedStatus = ProtectedStatus;
                m_ILogicClipIPInfos.CreationDate    = CreationDate;
                m_ILogicClipIPInfos.Thumbnail       = Thumbnail;
                m_ILogicClipIPInfos.FillKeyType     = FillKeyType;
                // The clone's SourceInfo is reassigned to whatever the control-layer source info
                // returns from its own To.
                m_ILogicClipIPInfos.SourceInfo      = (SourceInfo as ICtrlSourceInfoInternal).To();

                // Clear followed by AddRange makes the clone's list match the control list in the
                // same order. For example, control [4, 7] over a clone holding [1, 2, 3] leaves
                // [4, 7].
                m_ILogicClipIPInfos.PublishedGroupIDs.Clear();
                m_ILogicClipIPInfos.PublishedGroupIDs.AddRange(PublishedGroupIDs);
            }
            catch (Exception ex)
            {
                // Any failure is logged and not rethrown, so the caller still gets the clone,
                // updated only up to the step that threw.
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // Each call returns the same stored instance, so repeated To calls hand back one
            // object that every call overwrites.
            return m_ILogicClipIPInfos;
        }
        #endregion
    }
}
