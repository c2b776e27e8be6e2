using System;
using System.Collections;
using System.Collections.Generic;
using CLog = Log.CLog;
using IpdDataObject;
using RenlaNix;
using Configuration;

namespace UserManager
{
    /// <summary>
    /// The core of the user manager: its state and the single instance that the application shares
    /// (CUserManager.UserManager). The current user starts as an empty, unauthenticated CUser;
    /// AuthentifyUser and its variants fill it, and DisconnectUser replaces it with a new empty one.
    /// Most properties pass the current user's values on; an administrator gets unlimited values.
    /// </summary>
    public partial class CUserManager
    {
        #region Fields

        public static CUserManager UserManager = new CUserManager();

        private int m_LogType = 32;
        /// <summary>Guards the current user and the default playlist/bin state.</summary>
        private object oLock = new object();
        private static object s_lockthApplyPublish = new object();

        private CUser m_CurrentUser = new CUser();
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
        private UserSetting m_UserSetting;
        private UserShortCut m_UserShortCut;
        private SessionParameter m_SessionParameter = new SessionParameter();
        private List<CGroupOfVisibility> m_ListOfGroupOfVisibility = new List<CGroupOfVisibility>();

        private PlaylistItem m_defaultPlaylist;
        /// <summary>Tells "the user has no default playlist" apart from "not read yet".</summary>
        private bool m_defaultPlaylistIsNullAndIKnowIt;
        private int m_OldDefaultPlayListID = -1;
        private int m_OldDefaultBinID = -1;

        private string m_SpecialLogin;
        private string m_SpecialPassword;
        /// <summary>True when the video sources hold more than one mode (CheckIfHiLoModeIsActivated).</summary>
        private static bool m_HiLoMode;

        internal ArrayList m_SwopMixDurations = new ArrayList();
        internal ArrayList m_SwopAudioConfiguration = new ArrayList();
        internal ArrayList m_SwopAudioName = new ArrayList();
        internal ArrayList m_SwopConfigID = new ArrayList();

        // handlers of the events below
        private UserChangedHandler f;
        private UserHasChangedHandler g;
        private DefaultBinChangedHandler b;
        private DefaultPlaylistChangedHandler c;

        #endregion

        #region Events

        /// <summary>Raised with the ID of the user logged in before a login dialog opens.</summary>
        public event UserChangedHandler UserChanged { add { f += value; } remove { f -= value; } }
        /// <summary>Raised with the new user's ID after a login through the dialog.</summary>
        public event UserHasChangedHandler UserHasChanged { add { g += value; } remove { g -= value; } }
        public event DefaultBinChangedHandler DefaultBinChanged { add { b += value; } remove { b -= value; } }
        public event DefaultPlaylistChangedHandler DefaultPlaylistChanged { add { c += value; } remove { c -= value; } }

        #endregion

        public CUserManager()
        {
        }

        /// <summary>
        /// Opens the manager's database client and, when asked, checks whether the sources mix
        /// modes. The user stays unauthenticated until one of the AuthentifyUser methods succeeds.
        /// </summary>
        public void Init(bool _CheckHiLoMode)
        {
            try
            {
                lock (oLock)
                {
                    if (m_IpRemoteDb == null)
                        m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("UserManager", m_LogType);
                }
                if (_CheckHiLoMode)
                    CheckIfHiLoModeIsActivated();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same, on the database given (the secondary server no longer exists: its two arguments are not used).
        /// </summary>
        public void Init(string _Server, string _DataBaseName, string _UserID, string _Password, bool _UseSecondaryServer,
            string _SecondaryServer, string _DatabaseVersion, bool _CheckHiLoMode)
        {
            try
            {
                lock (oLock)
                {
                    if (m_IpRemoteDb == null)
                        m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("UserManager", _Server, _DataBaseName, _UserID, _Password, 5, _DatabaseVersion, 2500, m_LogType);
                }
                if (_CheckHiLoMode)
                    CheckIfHiLoModeIsActivated();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #region Properties

        /// <summary>The user logged in (an empty, unauthenticated one before any login).</summary>
        internal CUser CurrentUser { get { return m_CurrentUser; } set { m_CurrentUser = value ?? new CUser(); } }

        public bool IsInitializated { get { return m_CurrentUser != null; } }
        public bool IsUserAuthentified { get { return m_CurrentUser.IsAuthentified; } }
        public int UserID { get { return m_CurrentUser.ID; } }
        public Guid UserGuid { get { return m_CurrentUser.UserGuid; } }
        public string UserLogin { get { return m_CurrentUser.Login; } }
        public string UserName { get { return m_CurrentUser.Name; } }
        public bool IsUserAdmin { get { return m_CurrentUser.IsAdmin; } }
        public bool IsAuthentifiedFromService { get { return m_CurrentUser.IsAuthentifiedFromService; } }
        public string UserLanguage { get { return m_CurrentUser.Language; } set { m_CurrentUser.Language = value; } }
        public string SpecialLogin { get { return m_SpecialLogin; } set { m_SpecialLogin = value; } }
        public string SpecialPassword { get { return m_SpecialPassword; } set { m_SpecialPassword = value; } }
        public bool HiLoMode { get { return m_HiLoMode; } }
        public SessionParameter SessionParameter { get { return m_SessionParameter; } }
        public PlayerItem WorkstationChannel { get { return m_CurrentUser.WorkstationChannel; } }

        /// <summary>An administrator browses both resolutions.</summary>
        public CIPRemoteConstants.Mode ClipMode { get { return m_CurrentUser.IsAdmin ? CIPRemoteConstants.Mode.HiLo : m_CurrentUser.ClipMode; } }
        public CIPRemoteConstants.Mode ChannelMode { get { return m_CurrentUser.ChannelMode; } }
        public bool IsHiLoBrowser { get { return m_CurrentUser.IsAdmin || m_CurrentUser.ClipMode == CIPRemoteConstants.Mode.HiLo; } }

        public int NbMaxClip { get { return m_CurrentUser.IsAdmin ? int.MaxValue : m_CurrentUser.Rights.MaxClip; } }
        /// <summary>The right is stored in hundredths of the speed.</summary>
        public int MaxBrowseSpeed { get { return m_CurrentUser.IsAdmin ? int.MaxValue : m_CurrentUser.Rights.MaxBrowse * 100; } }
        /// <summary>int.MaxValue seconds in the rights means no limit.</summary>
        public TimeSpan MaxClipDurationInTimeSpan
        {
            get
            {
                if (m_CurrentUser.IsAdmin || m_CurrentUser.Rights.MaxClipDuration == int.MaxValue)
                    return TimeSpan.MaxValue;
                return new TimeSpan(0, 0, m_CurrentUser.Rights.MaxClipDuration);
            }
        }
        public bool ForceDeleteClipEvenInPlaylist_Timeline { get { return m_CurrentUser.IsAdmin || m_CurrentUser.ForceDeleteClipEvenInPlaylist_Timeline; } }

        /// <summary>
        /// The user's default playlist, read once per login (null when none or not logged in);
        /// setting it stores the choice (null clears it) and raises DefaultPlaylistChanged.
        /// </summary>
        public PlaylistItem DefaultPlayList
        {
            get
            {
                if (!IsUserAuthentified)
                    return null;
                lock (oLock)
                {
                    if (m_defaultPlaylist == null && !m_defaultPlaylistIsNullAndIKnowIt)
                    {
                        m_defaultPlaylist = m_CurrentUser.getDefaultPlayList(m_IpRemoteDb);
                        m_defaultPlaylistIsNullAndIKnowIt = m_defaultPlaylist == null;
                        m_OldDefaultPlayListID = m_defaultPlaylist == null ? 0 : m_defaultPlaylist.ID.Value;
                    }
                    return m_defaultPlaylist;
                }
            }
            set
            {
                lock (oLock)
                {
                    m_CurrentUser.setDefaultPlayList(value == null ? -1 : value.ID.Value, m_IpRemoteDb);
                    m_defaultPlaylist = m_CurrentUser.getDefaultPlayList(m_IpRemoteDb);
                    m_defaultPlaylistIsNullAndIKnowIt = m_defaultPlaylist == null;
                    m_OldDefaultPlayListID = m_defaultPlaylist == null ? 0 : m_defaultPlaylist.ID.Value;
                }
                if (c != null)
                    c(m_defaultPlaylist);
            }
        }

        /// <summary>The user's default bin (null when none or not logged in); setting it raises DefaultBinChanged.</summary>
        public Bin DefaultBin
        {
            get
            {
                if (!IsUserAuthentified)
                    return null;
                Bin bin = m_CurrentUser.getDefaultBin(m_IpRemoteDb);
                m_OldDefaultBinID = bin == null ? -1 : bin.ID.Value;
                return bin;
            }
            set
            {
                m_CurrentUser.setDefaultBin(value == null ? -1 : value.ID.Value, m_IpRemoteDb);
                Bin bin = m_CurrentUser.getDefaultBin(m_IpRemoteDb);
                m_OldDefaultBinID = bin == null ? -1 : bin.ID.Value;
                if (b != null)
                    b(bin);
            }
        }

        #endregion

        /// <summary>The current user's settings (those of the factory before any login).</summary>
        public static UserSetting UserSetting { get { return UserManager.m_UserSetting; } }
        public UserSetting MUserSetting { get { return m_UserSetting; } }
        /// <summary>The shortcuts of the user logged in.</summary>
        public static UserShortCut UserShortCut { get { return UserManager.m_UserShortCut; } }

        /// <summary>
        /// The user's default channel (null when not logged in or none is set); setting it stores the
        /// channel's serial number and number (null clears them).
        /// </summary>
        public PlayerItem DefaultPlayer
        {
            get { return m_CurrentUser.IsAuthentified ? m_CurrentUser.getDefaultPlayer(m_IpRemoteDb) : null; }
            set
            {
                if (value == null)
                    m_CurrentUser.setDefaultPlayer(-1, 1, m_IpRemoteDb);
                else
                    m_CurrentUser.setDefaultPlayer(value.LsmSerialNum.Value, value.Num.Value, m_IpRemoteDb);
            }
        }

        /// <summary>The dictionary (keyword tree) the user opened last.</summary>
        public int LatestDictionaryID
        {
            get { return m_CurrentUser.getUserParam("LatestDico", m_IpRemoteDb); }
            set { m_CurrentUser.setUserParam("LatestDico", value, m_IpRemoteDb); }
        }

        /// <summary>The keyword grid the user opened last.</summary>
        public int LatestKeywordGridID
        {
            get { return m_CurrentUser.getUserParam("LatestKwGrid", m_IpRemoteDb); }
            set { m_CurrentUser.setUserParam("LatestKwGrid", value, m_IpRemoteDb); }
        }

        /// <summary>The number of clips the user owns, compared with NbMaxClip.</summary>
        public int NbClips { get { return m_CurrentUser.GetNbClips(m_IpRemoteDb); } }

        /// <summary>Seconds of transfer the user may still start (int.MaxValue for an administrator).</summary>
        public int RemainingTimeInSecondToTransfert
        {
            get { return m_CurrentUser.IsAdmin ? int.MaxValue : m_CurrentUser.GetRemainingTimeInSecondToTransfert(m_IpRemoteDb); }
        }

        public bool CanUseEndCue { get { return m_CurrentUser.CanUseEndCue; } }
        public bool CanDoGrabToFile { get { return m_CurrentUser.CanDoGrabToFile; } }

        #region SQL clauses of the current user's visibility

        public string DirectoryClause { get { return m_CurrentUser.DirectoryClause; } }
        public string PlayerClause { get { return m_CurrentUser.PlayerClause; } }
        public string PlayerControlClause { get { return m_CurrentUser.PlayerControlClause; } }
        public string SourceItemClause { get { return m_CurrentUser.SourceItemClause; } }
        public string IngestSourceItemClause { get { return m_CurrentUser.IngestSourceItemClause; } }
        public string IngestSourceItemClauseForBlocks { get { return m_CurrentUser.IngestSourceItemClauseForBlocks; } }
        public string AssetItemClause { get { return m_CurrentUser.AssetItemClause; } }
        public string PlayListClause { get { return m_CurrentUser.PlayListClause; } }
        public string TimelineClause { get { return m_CurrentUser.TimelineClause; } }
        public string BinClause { get { return m_CurrentUser.BinClause; } }
        public string BinClauseWithDeleteRight { get { return m_CurrentUser.BinClauseWithDeleteRight; } }
        public string BinClipPlaylistClause { get { return m_CurrentUser.BinClipPlaylistClause; } }
        public string LogClause { get { return m_CurrentUser.LogClause; } }
        public string LogsheetClause { get { return m_CurrentUser.LogsheetClause; } }
        public string AllTypeTargetClause { get { return m_CurrentUser.AllTypeTargetClause; } }
        public string DictionaryClause { get { return m_CurrentUser.DictionaryClause; } }
        public string DictionaryClauseWithDeleteRight { get { return m_CurrentUser.DictionaryClauseWithDeleteRight; } }
        public string KeywordGridClause { get { return m_CurrentUser.KeywordGridClause; } }

        #endregion
    }
}
