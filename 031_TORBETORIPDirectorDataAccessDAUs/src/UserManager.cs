/*
 * Holds the session state of the signed-in user for the data-access layer: rights limits, stored
 * preferences, default playlist, bin and player, and per-profile SQL filter clauses. Most members
 * forward to the IDAUserPrivate object in m_CurrentUser, which the constructor and Init build
 * through FactoryPrivate and DisconnectUser replaces with a fresh unauthenticated one. Defaults
 * and the latest layout ID are cached in fields; their setters persist through m_CurrentUser,
 * refresh the cache and raise the matching change event to subscribers. Admin users bypass the
 * rights limits, which then report int.MaxValue or TimeSpan.MaxValue. Every clause getter logs any
 * exception and returns " 0=1 ", so a failure filters out every row instead of lifting the filter.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.DataAccess.DADataObject;




namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    partial class UserManager : IDAUserManager, IDisposable
    {
        #region Private members

        
        /// <summary>
        /// Serializes the creation and replacement of m_CurrentUser in Init and DisconnectUser.
        /// Property accessors and the CurrentUser setter do not take it, so a read running during a
        /// disconnect may see either the old or the new user object.
        /// </summary>
        object oLock = new object();

        /// <summary>
        /// The user object nearly every member reads. It is null only when the constructor's
        /// factory call threw or when CurrentUser is set to null; most getters dereference it
        /// without a check, so Init (or a successful constructor) must have run first.
        /// </summary>
        private IDAUserPrivate m_CurrentUser = null;

        /// <summary>
        /// Last known IDs of the default playlist and default bin, with -1 meaning none. They are
        /// rewritten whenever those defaults are read or set and reset to -1 by DisconnectUser.
        /// </summary>
        private int m_OldDefaultPlayListID = -1;
        private int m_OldDefaultBinID = -1;

        /// <summary>
        /// Cached default playlist. Together with the flag below it has three states: not loaded
        /// (null, flag false), loaded with none (null, flag true) and loaded (non-null). The flag
        /// stops a user without a default playlist from triggering a new lookup on every read.
        /// </summary>
        private IDAIpdBasedPlaylistItem m_defaultPlaylist = null;
        private bool m_defaultPlaylistIsNullAndIKnowIt = false;
        /// <summary>
        /// Created once in the constructor and never replaced; DisconnectUser empties it in place
        /// with ClearAll, so holders of this reference see the cleared state.
        /// </summary>
        private IDASessionParameter m_SessionParameter = null;
        private List<IDAGroupOfVisibility> m_ListOfGroupOfVisibility = null;
        

        /// <summary>
        /// Cached default player. It is filled on the first authenticated read of DefaultPlayer,
        /// overwritten by its setter and set back to null by DisconnectUser.
        /// </summary>
        private IDAPlayerItem m_DefaultPlayer = null;


        /// <summary>
        /// Cache behind LatestLayoutID; null means the value has not yet been read from the user
        /// object. DisconnectUser resets it to null so the next user's layout is loaded.
        /// </summary>
        public int? m_LatestLayoutID = null;


        internal List<string> m_SwopAudioConfiguration = null;

        internal List<string> m_SwopAudioName = null;

        internal List<int> m_SwopMixDurations = null;

        internal List<int> m_SwopConfigID = null;

        private CacheObject<string, IDAUserIdLogin> m_CacheForUserID = new CacheObject<string, IDAUserIdLogin>(true);
     
        #endregion Private members


        #region Constructor
        /// <summary>
        /// Builds the user and session-parameter objects, sets the default search range and
        /// subscribes to remote database connection-status changes. Exceptions are logged and
        /// swallowed, so construction always completes; if the first factory call throws, the later
        /// steps, including the subscription, are skipped and m_CurrentUser stays null until Init.
        /// </summary>
        public UserManager()
        {

            try
            {
                m_CurrentUser = FactoryPrivate.Instance.CreateIDAUserInternal();
                m_SessionParameter = FactoryPrivate.Instance.CreateIDASessionParameter();
                // Initial value only; callers can overwrite it through the public setter.
                this.RangeForSearch = 10;
                // Attaches this manager's handler to the shared RemoteDB object, so its
                // connection-status changes reach this instance.
                InfraStaticDataAccess.Instance.RemoteDB.eTestConnectionStatusChanged += new IPEvent<Infrastructure.InfraRemoteDB.IInfraRemoteDbStatic, object>.IPEventEventHandler(CIpRemoteDb_EventTestConnectionStatusChanged);
            }
            catch (System.Exception l_Exeption)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
            }
        }
        #endregion Constructor


        #region public methodes

        #region Init and Dispose

        /// <summary>
        /// Creates the user object only when it is null, so calling Init again keeps an already
        /// signed-in user and its rights. The null check and assignment share oLock to avoid two
        /// threads both creating a user. CheckIfHiLoModeIsActivated runs after the lock is
        /// released; any exception from either step is logged, not thrown.
        /// </summary>
        public void Init()
        {
            try
            {
                lock (oLock)
                {
                    if (m_CurrentUser == null)
                    {
                        m_CurrentUser = FactoryPrivate.Instance.CreateIDAUserInternal();
                    }
                }

                CheckIfHiLoModeIsActivated();
            }
            catch (System.Exception l_Exeption)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
            }
        }
        /// <summary>
        /// Behaves exactly like Init; Init already catches its own exceptions, so this wrapper only
        /// adds a second logging layer.
        /// </summary>
        public void InitWithoutDataBase()
        {
            try
            {
                this.Init();
            }
            catch (System.Exception l_Exeption)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
            }
        }
        /// <summary>
        /// Same behaviour as Init and InitWithoutDataBase.
        /// </summary>
        public void InitForApi()
        {
            try
            {
                this.Init();
            }
            catch (System.Exception l_Exeption)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
            }
        }
        /// <summary>
        /// Overwrites the login and flags on the existing user object in place, without oLock and
        /// without raising UserChanged. With IsAdmin true, the rights getters return their maxima,
        /// ClipMode returns HiLo and ForceDeleteClipEvenInPlaylist_Timeline returns true. A null
        /// m_CurrentUser causes an exception that is logged.
        /// </summary>
        public void ForceAdminConnection()
        {
            try
            {
                m_CurrentUser.Login = "TORBETOR Administrator";
                m_CurrentUser.IsAdmin = true;
                m_CurrentUser.IsAuthentifiedFromService = true;
            }
            catch (System.Exception l_Exeption)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
            }
        }
        /// <summary>
        /// Returns true when the user object's TmpConnexion call completes and false when it
        /// throws; the exception is logged rather than passed to the caller.
        /// </summary>
        public bool TmpConnexion()
        {
            try
            {
                m_CurrentUser.TmpConnexion();
                return true;
            }
            catch (System.Exception l_Exeption)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
            }

            return false;
        }
        /// <summary>
        /// Signs the user out: a fresh user object replaces the old one, every cached default and
        /// ID is reset to its empty value and the session parameters are cleared, so the next reads
        /// reload for whoever signs in next. The flag is reset to false so the playlist is looked
        /// up again rather than assumed absent.
        /// </summary>
        public void DisconnectUser()
        {
            try
            {
                lock (oLock)
                {
                    m_CurrentUser = FactoryPrivate.Instance.CreateIDAUserInternal();
                    m_OldDefaultPlayListID = -1;
                    m_OldDefaultBinID = -1;
                    m_defaultPlaylist = null;
                    m_defaultPlaylistIsNullAndIKnowIt = false;
                    m_DefaultPlayer = null;
                    m_LatestLayoutID = null;
                    m_SessionParameter.ClearAll();
                    // Events are raised inside the lock in this order: UserHasChanged and
                    // UserChanged with -1, then bin, playlist and player with null. Monitor locks
                    // are re-entrant, so a handler that calls Init on the same thread proceeds and
                    // finds m_CurrentUser already non-null.
                    m_UserHasChanged.RaiseEvent(this, -1);
                    m_UserChanged.RaiseEvent(this, -1);
                    m_DefaultBinChanged.RaiseEvent(this, null);
                    m_DefaultPlaylistChanged.RaiseEvent(this, null);
                    m_DefaultPlayerChanged.RaiseEvent(this, null);

                }
            }
            catch (System.Exception l_Exeption)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
            }

        }
        #endregion Init and Dispose


        #region IIpUser Members
        /// <summary>
        /// Swaps the user object directly. Unlike DisconnectUser it does not take oLock, clear the
        /// cached defaults or raise any event, so cached playlist, player and layout values from
        /// the previous user remain.
        /// </summary>
        internal IDAUserPrivate CurrentUser
        {
            get
            {
                return m_CurrentUser;
            }
            set
            {
                m_CurrentUser = value;
            }
        }
        public List<IDAPlayerItem> PlayerRessources
        {
            get { return m_CurrentUser.PlayerRessources; }
            set { m_CurrentUser.PlayerRessources = value; }
        }
        /// <summary>
        /// Static, so the value is shared by every UserManager instance rather than tied to the
        /// current user.
        /// </summary>
        public static bool HiLoMode
        {
            get
            {
                return m_HiLoMode;
            }
        }
        /// <summary>
        /// Admins always get HiLo whatever mode is stored on their user object; everyone else gets
        /// the stored mode.
        /// </summary>
        public CIPRemoteConstants.Mode ClipMode
        {
            get
            {
                if (m_CurrentUser.IsAdmin)
                    return CIPRemoteConstants.Mode.HiLo;

                return m_CurrentUser.ClipMode;
            }
        }

        public CIPRemoteConstants.Mode ChannelMode
        {
            get
            {
                return m_CurrentUser.ChannelMode;
            }
        }

        /// <summary>
        /// True whenever a user object exists, which is unrelated to authentication: after
        /// DisconnectUser this still returns true while IsUserAuthentified is false.
        /// </summary>
        public bool IsInitializated
        {
            get
            {
                return !(m_CurrentUser == null);
            }
        }

        /// <summary>
        /// Gates the DefaultPlayList, DefaultBin and DefaultPlayer getters, which return null for
        /// an unauthenticated user.
        /// </summary>
        public bool IsUserAuthentified
        {
            get
            {
                return m_CurrentUser.IsAuthentified;
            }

        }

        public string INVisiGroupID
        {
            get { return m_CurrentUser.INVisiGroupID; }
            
        }

        public int UserID
        {
            get
            {
                return m_CurrentUser.ID;
            }
        }
        public Guid UserGuid
        {
            get
            {
                return m_CurrentUser.UserGuid;
            }
        }
        public string UserLogin
        {
            get { return m_CurrentUser.Login; }
        }


        public string UserName
        {
            get { return m_CurrentUser.Name; }
        }


        public string UserSurname
        {
            get { return m_CurrentUser.Surname; }
        }

        public bool IsUserAdmin
        {
            get { return m_CurrentUser.IsAdmin; }
        }

        public bool IsAuthentifiedFromService
        {
            get
            {
                return m_CurrentUser.IsAuthentifiedFromService;
            }
        }
        public bool UseLocalChannels
        {
            get
            {
                return m_CurrentUser.UseLocalChannels;
            }
        }
       
        /// <summary>
        /// The setter assigns the language in memory before saving it; if SaveLanguage throws, the
        /// new value stays on the user object and the exception is only logged.
        /// </summary>
        public string UserLanguage
        {
            get { return m_CurrentUser.Language; }
            set
            {
                try
                {
                    m_CurrentUser.Language = value;
                    m_CurrentUser.SaveLanguage();
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
            }
        }

        public string SpecialLogin
        {
            get;
            set;
        }

        public string SpecialPassword
        {
            get;
            set;
        }

        /// <summary>
        /// Set to 10 by the constructor.
        /// </summary>
        public int RangeForSearch
        {
            get;
            set;
        }

        /// <summary>
        /// Admins get int.MaxValue as an unlimited count; others get the MaxClip value from their
        /// rights.
        /// </summary>
        public int NbMaxClip 
        {
            get 
            {
                if (m_CurrentUser.IsAdmin)
                    return int.MaxValue;

                return m_CurrentUser.Rights.MaxClip;
              }
        }

        /// <summary>
        /// Scales the stored right by 100, e.g. a MaxBrowse of 8 gives 800; admins get
        /// int.MaxValue.
        /// </summary>
        public int MaxBrowseSpeed
        {
            get {
                if (m_CurrentUser.IsAdmin)
                    return int.MaxValue;

                return m_CurrentUser.Rights.MaxBrowse*100;
            }
        }

        /// <summary>
        /// Kept in whole seconds as an int; admins get int.MaxValue.
        /// </summary>
        public int NbMaxSecondToTransfert 
        {
            get {

                if (m_CurrentUser.IsAdmin)
                    return int.MaxValue;

               //On veut avoir la valeur en secondes pour éviter d'avoir des problèmes avec des timeSpans qui surchargent de partout, surtout quand on va faire des additions ou des soustractions avec ajout d'heures
                return m_CurrentUser.Rights.SecondTransfert;
            }
        }
        /// <summary>
        /// int.MaxValue seconds is treated as unlimited and mapped to TimeSpan.MaxValue; any other
        /// value becomes a TimeSpan of that many seconds, e.g. 90 gives 00:01:30. Admins always get
        /// TimeSpan.MaxValue.
        /// </summary>
        public TimeSpan NbMaxTimeSpanToTransfert
        {
            get
            {

                if (m_CurrentUser.IsAdmin)
                    return TimeSpan.MaxValue;

                if(m_CurrentUser.Rights.SecondTransfert == int.MaxValue)
                    return TimeSpan.MaxValue;
                
                return new TimeSpan(0,0,m_CurrentUser.Rights.SecondTransfert);
            }
        }
        /// <summary>
        /// Admins get int.MaxValue; others get MaxClipDuration from their rights, in seconds.
        /// </summary>
        public int MaxClipDurationInSec {
            get {
                if (m_CurrentUser.IsAdmin)
                    return int.MaxValue;

               return m_CurrentUser.Rights.MaxClipDuration;
            }
        }

        /// <summary>
        /// Same sentinel rule as NbMaxTimeSpanToTransfert: int.MaxValue maps to TimeSpan.MaxValue,
        /// otherwise seconds convert directly, e.g. 3600 gives 01:00:00.
        /// </summary>
        public TimeSpan MaxClipDurationInTimeSpan
        {
            get
            {
                if (m_CurrentUser.IsAdmin)
                    return TimeSpan.MaxValue;

                if(m_CurrentUser.Rights.MaxClipDuration == int.MaxValue)
                    return TimeSpan.MaxValue;

                return new TimeSpan(0,0,m_CurrentUser.Rights.MaxClipDuration);
            }
        }

        /// <summary>
        /// Admins get int.MaxValue; otherwise the user object computes the remaining seconds on
        /// every read.
        /// </summary>
        public int RemainingTimeInSecondToTransfert
        {
            get
            {
                if (m_CurrentUser.IsAdmin)
                    return int.MaxValue;

                //On veut avoir la valeur en secondes pour éviter d'avoir des problèmes avec des timeSpans qui surchargent de partout, surtout quand on va faire des additions ou des soustractions avec ajout d'heures

                return m_CurrentUser.GetRemainingTimeIsSecondToTransfert();
            }
        }


        /// <summary>
        /// Read by the DefaultPlayer setter when a non-null player is assigned.
        /// </summary>
        public IDAPlayerItem WorkstationChannel
        {
            get
            {
                return m_CurrentUser.WorkstationChannel;
            }
          
        }

        /// <summary>
        /// Timespan form of RemainingTimeInSecondToTransfert: int.MaxValue from the user object
        /// means unlimited and maps to TimeSpan.MaxValue, otherwise e.g. 45 gives 00:00:45. Admins
        /// skip the computation entirely.
        /// </summary>
        public TimeSpan RemainingTimeToTransfert
        {
            get
            {
                if (m_CurrentUser.IsAdmin)
                    return TimeSpan.MaxValue;

                int l_IntRemaining = 0;
                //On veut avoir la valeur en secondes pour éviter d'avoir des problèmes avec des timeSpans qui surchargent de partout, surtout quand on va faire des additions ou des soustractions avec ajout d'heures

                l_IntRemaining = m_CurrentUser.GetRemainingTimeIsSecondToTransfert();

                if (l_IntRemaining == int.MaxValue)
                    return TimeSpan.MaxValue;

                return new TimeSpan(0, 0, l_IntRemaining);
            }
        }

        /// <summary>
        /// Agrees with ClipMode: true for admins or when the stored clip mode is HiLo.
        /// </summary>
        public bool IsHiLoBrowser 
        {
            get
            {
                if (m_CurrentUser.IsAdmin)
                    return true;

                return (m_CurrentUser.ClipMode == CIPRemoteConstants.Mode.HiLo);
            }
        }

        /// <summary>
        /// Passes straight through to the user object on every get and set, with no local cache,
        /// unlike LatestLayoutID.
        /// </summary>
        public int LatestDictionaryID
        {
            get
            {
                return m_CurrentUser.getLatestDictionary();
            }
            set
            {
                m_CurrentUser.setLatestDictionary(value);
            }
        }

        public string LatestPlayerAudioOutputConfig
        {
            get
            {
                return m_CurrentUser.getLatestPlayerAudioOutputConfig();
            }
            set
            {
                m_CurrentUser.setLatestPlayerAudioOutputConfig(value);
            }
        }

        /// <summary>
        /// First read fetches the layout from the user object and caches it; later reads return the
        /// cache until the setter or DisconnectUser changes it. The setter persists before updating
        /// the cache, so if setLatestLayout throws, the exception propagates and the cache keeps
        /// the old value.
        /// </summary>
        public int LatestLayoutID
        {
            get
            {
                if (m_LatestLayoutID == null)
                {
                    m_LatestLayoutID = m_CurrentUser.getLatestLayout();
                }
                return m_LatestLayoutID.Value;
            }
            set
            {
                m_CurrentUser.setLatestLayout(value);
                m_LatestLayoutID = value;
            }
        }
        public int AutoSaveLayoutID
        {
            get
            {
                return m_CurrentUser.getAutoSaveLayout();
            }
            set
            {
                m_CurrentUser.setAutoSaveLayout(value);
            }
        }
        public int LatestKeywordGridID
        {
            get
            {
                return m_CurrentUser.getLatestKeywordGrid();
            }
            set
            {
                m_CurrentUser.setLatestKeywordGrid(value);
            }
        }

        /// <summary>
        /// Returns null unless the user is authenticated. On the first read it loads the playlist,
        /// records its ID in m_OldDefaultPlayListID, and if none exists sets the flag so later
        /// reads return null without asking again.
        /// </summary>
        public IDAIpdBasedPlaylistItem DefaultPlayList
        {
            get
            {
                if (IsUserAuthentified)
                {
                    if (m_defaultPlaylist == null && !m_defaultPlaylistIsNullAndIKnowIt)
                    {
                        m_defaultPlaylist = m_CurrentUser.GetDefaultPlayList();
                      
                        if (m_defaultPlaylist != null)
                        {
                            m_OldDefaultPlayListID = (int)m_defaultPlaylist.ID;
                            m_defaultPlaylistIsNullAndIKnowIt = false;
                        }
                        else
                        {
                            m_defaultPlaylistIsNullAndIKnowIt = true;
                            m_OldDefaultPlayListID = -1;
                        }

                    }
                    return m_defaultPlaylist;
                }
                else
                    return null;
            }
            // A null value is replaced by a placeholder item with ID -1, the value this class uses
            // for no default, so SetDefaultPlayList always receives an ID. After persisting, the
            // setter re-reads the default from the user object rather than caching value, so the
            // cache and the event payload reflect what was actually stored.
            set
            {
                if (value == null)
                {
                    value = DAFactory.Instance.CreateIDAIpdBasedPlaylistItem("UserManager");
                    value.ID.Value = -1;
                }
                m_CurrentUser.SetDefaultPlayList(value.ID.Value);

                if (m_DefaultPlaylistChanged != null)
                {
                    m_defaultPlaylist = m_CurrentUser.GetDefaultPlayList();
                    if (m_defaultPlaylist != null)
                    {
                        m_OldDefaultPlayListID = m_defaultPlaylist.ID.Value;
                        m_defaultPlaylistIsNullAndIKnowIt = false;
                    }
                    else
                    {
                        m_OldDefaultPlayListID = -1;
                        m_defaultPlaylistIsNullAndIKnowIt = true;
                    }
                    m_DefaultPlaylistChanged.RaiseEvent(this, m_defaultPlaylist);
                }
            }
        }

        /// <summary>
        /// Not cached: each authenticated read asks the user object again, passing this manager,
        /// and updates m_OldDefaultBinID as a side effect (-1 when there is no bin).
        /// </summary>
        public IDABin DefaultBin
        {
            get
            {
                if (IsUserAuthentified)
                {
                    IDABin binRet = m_CurrentUser.GetDefaultBin(this);
                    if (binRet != null)
                    {
                        m_OldDefaultBinID = binRet.ID.Value;
                    }
                    else
                    {
                        m_OldDefaultBinID = -1;
                    }
                    return binRet;
                }
                return null;
            }
            // Same pattern as the playlist setter: null becomes a placeholder bin with ID -1, the
            // ID is persisted, then the bin is re-read and sent to DefaultBinChanged subscribers.
            set
            {
                if (value == null)
                {
                    value = DAFactory.Instance.CreateIDABin("DefaultBin");
                    value.ID.Value = -1;
                }

                m_CurrentUser.setDefaultBin(value.ID.Value);

                if (m_DefaultBinChanged != null)
                {
                    IDABin binRet = m_CurrentUser.GetDefaultBin(this);
                    if (binRet != null)
                    {
                        m_OldDefaultBinID = binRet.ID.Value;
                    }
                    else
                    {
                        m_OldDefaultBinID = -1;
                    }
                    m_DefaultBinChanged.RaiseEvent(this, binRet);
                }
            }
        }

        /// <summary>
        /// Lazily loads the player on the first authenticated read. When the user has none, a new
        /// empty player item is created and cached instead, so authenticated callers never receive
        /// null and the lookup is not repeated until the setter or DisconnectUser clears the cache.
        /// </summary>
        public IDAPlayerItem DefaultPlayer
        {
            get
            {
                if (IsUserAuthentified)
                {
                    if (m_DefaultPlayer == null)
                    {
                        m_DefaultPlayer = m_CurrentUser.GetDefaultPlayerChannel();

                        if (m_DefaultPlayer == null)
                        {
                            m_DefaultPlayer = DAFactory.Instance.CreateIDAPlayerItem(m_LogType);
                        }
                    }
                    return m_DefaultPlayer;
                }
                else
                    return null;
            }
            // A null value becomes a player item with serial number uint.MaxValue and channel 1,
            // and that item is persisted like any other.
            set
            {
                if (value == null)
                {
                    value = DAFactory.Instance.CreateIDAPlayerItem("UserManager");
                    value.LsmSerialNum.Value = uint.MaxValue;
                    value.Num.Value = 1;
                }
                else if (this.WorkstationChannel != null)
                {
                    if (value.LsmSerialNum.Value == this.WorkstationChannel.LsmSerialNum.Value)
                    {
                        byte lTempNum = value.Num.Value;
                        byte lWorkstationChannelNum = this.WorkstationChannel.Num.Value;
                    }
                }

                // The cache is updated before persisting, so the in-memory default already holds
                // the new player if SetDefaultPlayerChannel throws.
                m_DefaultPlayer = value;

                // Only the serial number and channel number are stored; other fields of value live
                // only in the cached object.
                m_CurrentUser.SetDefaultPlayerChannel(value.LsmSerialNum.Value, value.Num.Value);

                if (m_DefaultPlayerChanged != null)
                    m_DefaultPlayerChanged.RaiseEvent(this, m_DefaultPlayer);
            }
        }

        /// <summary>
        /// Admins always get true; others get the flag stored on their user object.
        /// </summary>
        public bool ForceDeleteClipEvenInPlaylist_Timeline
        {
            get 
            {
                if (m_CurrentUser.IsAdmin)
                    return true;

                return m_CurrentUser.ForceDeleteClipEvenInPlaylist_Timeline;
            }
        }

        /// <summary>
        /// Returns the same instance for the lifetime of this manager.
        /// </summary>
        public IDASessionParameter SessionParameter
        {
            get
            {
                return m_SessionParameter;
            }
        }

        /// <summary>
        /// Only the item with on of the folder in the current user profile will be returned
        /// </summary>
        public string DirectoryClause
        {
            // Returns an SQL condition from the user profile. On any exception it logs and returns
            // " 0=1 ", a predicate false for every row, so a query embedding it yields nothing
            // rather than everything; the surrounding spaces keep it apart from adjacent SQL text
            // when concatenated. Every clause member below follows this same fallback.
            get
            {
                try
                {
                    return m_CurrentUser.DirectoryClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        /// <summary>
        /// Only the item with on of the folder in the current user profile will be returned
        /// </summary>
        public string DirectoryClauseByStorage
        {
            get
            {
                try
                {
                    return m_CurrentUser.DirectoryClauseByStorage;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        /// <summary>
        /// Only the Player with on of the folder in the current user profile will be returned
        /// </summary>
        public string PlayerNoHiLoClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.PlayerNoHiLoClause;
                }

                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Only the Player with on of the folder in the current user profile will be returned
        /// </summary>
        public string PlayerClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.PlayerClause;
                }

                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Only the SourceItem with one of the folder in the current user profile will be returned
        /// </summary>
        public string SourceItemNoHiLoClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.SourceItemNoHiLoClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        public string SourceItemClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.SourceItemClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        public string IngestSourceItemClauseForBlocks
        {
            get
            {
                try
                {
                    return m_CurrentUser.IngestSourceItemClauseForBlocks;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        public string IngestSourceItemClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.IngestSourceItemClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Only the Player with one of the folder in the current user profile will be returned
        /// </summary>
        public string PlayerControlClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.PlayerControlClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Only the SourceItem with one of the folder in the current user profile will be returned
        /// </summary>
        public string SourceItemControlClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.SourceItemControlClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        public string AssetItemClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.AssetItemClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        /// <summary>
        /// Unlike the other clause members this is a method: the alias is passed unchanged to the
        /// user object, which builds the condition against that table alias.
        /// </summary>
        public string AssetItemClauseWithAlias(string _AssetItemTableAlias)
        {
            try
            {
                return m_CurrentUser.AssetItemClauseWithAlias(_AssetItemTableAlias);
            }
            catch (Exception l_Exeption)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
            }
            return " 0=1 ";
        }
        public string TimelineClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.TimelineClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";

            }
        }
        /// <summary>
        /// Return the clause to use for profile of Bin/BinClip/(Playlist)
        /// </summary>
        /// <returns>clause</returns>
        public string BinClipPlaylistClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.BinClipPlaylistClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        /// <summary>
        /// Return the clause to use for profile of Bin(Browse folder)
        /// </summary>
        /// <returns>clause</returns>
        public string LogBrowserClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.LogBrowserClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Return the clause to use for profile of Subclip and LogMarker
        /// </summary>
        /// <returns>clause</returns>
        public string LogClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.LogClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        /// <summary>
        /// Return the clause to use for profile of Subclip and LogMarker
        /// </summary>
        /// <returns>clause</returns>
        public string EditClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.EditClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Return the clause to use for profile of Subclip and LogMarker in The gridView
        /// </summary>
        /// <returns>clause</returns>
        public string LogBrowserClauseForTheGrid
        {
            get
            {
                try
                {
                    return m_CurrentUser.LogBrowserClauseForTheGrid;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        /// <summary>
        /// Return the clause to use for profile of Subclip and LogMarker in the gridView
        /// </summary>
        /// <returns>clause</returns>
        public string LogClauseForTheGrid
        {
            get
            {
                try
                {
                    return m_CurrentUser.LogClauseForTheGrid;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        public string BinClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.BinClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        public string ProductionClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.ProductionClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        public string ProductionWithDeleteRight
        {
            get
            {
                try
                {
                    return m_CurrentUser.ProductionWithDeleteRight;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        public string BinClauseWithDeleteRight
        {
            get
            {
                try
                {
                    return m_CurrentUser.BinClauseWithDeleteRight;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        public string PlayListClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.PlayListClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        public string LogsheetClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.LogsheetClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Forwards the user object's LogsheetClauseWithControl.
        /// </summary>
        public string EventClauseWithControl
        {
            get
            {
                try
                {
                    return m_CurrentUser.LogsheetClauseWithControl;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }

        public string AllTypeTargetClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.AllTypeTargetClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }

        }
        public string AllTypeTargetClauseWithDeleteRigths
        {
            get
            {
                try
                {
                    return m_CurrentUser.AllTypeTargetClauseWithDeleteRigths;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }

        }
        public string DictionaryClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.DictionaryClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        public string DictionaryClauseWithDeleteRight
        {
            get
            {
                try
                {
                    return m_CurrentUser.DictionaryClauseWithDeleteRight;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        public string KeywordGridClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.KeywordGridClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        public string KeywordGridClauseWithDeleteRight
        {
            get
            {
                try
                {
                    return m_CurrentUser.KeywordGridClauseWithDeleteRight;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }


        public string LayoutClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.LayoutClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        public string LayoutClauseWithDeleteRight
        {
            get
            {
                try
                {
                    return m_CurrentUser.LayoutClauseWithDeleteRight;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        public string LayoutClauseWithPublishRight
        {
            get
            {
                try
                {
                    return m_CurrentUser.LayoutClauseWithPublishRight;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }


        public string ToolBarClause
        {
            get
            {
                try
                {
                    return m_CurrentUser.ToolBarClause;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        public string ToolBarClauseWithDeleteRight
        {
            get
            {
                try
                {
                    return m_CurrentUser.ToolBarClauseWithDeleteRight;
                }
                catch (Exception l_Exeption)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exeption);
                }
                return " 0=1 ";
            }
        }
        
        #endregion IIpUser Members

        #region Events and EventsRaiser

        #region IIpUserManager Members

        /// <summary>
        /// Each public event forwards add and remove to the eEvent of a private IPEvent, so
        /// subscribers attach to the object that the setters and DisconnectUser fire through
        /// RaiseEvent.
        /// </summary>
        private IPEvent<IDAUserManager, IDABin> m_DefaultBinChanged = new IPEvent<IDAUserManager, IDABin>(false);
        public event IPEvent<IDAUserManager, IDABin>.IPEventEventHandler DefaultBinChanged
        {
            add { m_DefaultBinChanged.eEvent += value; }
            remove { m_DefaultBinChanged.eEvent -= value; }
        }

        private IPEvent<IDAUserManager, IDAIpdBasedPlaylistItem> m_DefaultPlaylistChanged = new IPEvent<IDAUserManager, IDAIpdBasedPlaylistItem>(false);
        public event IPEvent<IDAUserManager, IDAIpdBasedPlaylistItem>.IPEventEventHandler DefaultPlaylistChanged
        {
            add { m_DefaultPlaylistChanged.eEvent += value; }
            remove { m_DefaultPlaylistChanged.eEvent -= value; }
        }

        private IPEvent<IDAUserManager, IDAPlayerItem> m_DefaultPlayerChanged = new IPEvent<IDAUserManager, IDAPlayerItem>(false);
        public event IPEvent<IDAUserManager, IDAPlayerItem>.IPEventEventHandler DefaultPlayerChanged
        {
            add { m_DefaultPlayerChanged.eEvent += value; }
            remove { m_DefaultPlayerChanged.eEvent -= value; }
        }

        /// <summary>
        /// UserChanged and UserHasChanged both carry an int; DisconnectUser raises both with -1,
        /// UserHasChanged first.
        /// </summary>
        private IPEvent<IDAUserManager, int> m_UserChanged = new IPEvent<IDAUserManager, int>(false);
        public event IPEvent<IDAUserManager, int>.IPEventEventHandler UserChanged
        {
            add { m_UserChanged.eEvent += value; }
            remove { m_UserChanged.eEvent -= value; }
        }

        private IPEvent<IDAUserManager, int> m_UserHasChanged = new IPEvent<IDAUserManager, int>(false);
        public event IPEvent<IDAUserManager, int>.IPEventEventHandler UserHasChanged
        {
            add { m_UserHasChanged.eEvent += value; }
            remove { m_UserHasChanged.eEvent -= value; }
        }

        #endregion IIpUserManager Members
        #endregion Events and EventsRaiser

        #endregion public methodes

    }

}
