/*
 * Declares the contract for the current session's user manager. It exposes the logged-in user's
 * identity, rights, resource lists and preferences, and the get-only string clauses named per
 * element kind. It also declares authentication and initialization entry points, access and
 * permission queries, notification hooks for playlist and bin changes, layout load and save, and
 * user creation and deletion. Change events are declared for the user and for the default bin,
 * player and playlist. Because the interface extends IDisposable, every implementer must also
 * supply disposal.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    /// <summary>
    /// Inheriting IDisposable means callers can place an implementation in a using block.
    /// </summary>
    internal interface IDAUserManager : IDisposable
    {
        #region Properties
        string DirectoryClause { get; }

        string AssetItemClause { get; }

        string SourceItemClause { get; }

        string SourceItemNoHiLoClause { get; }

        string LogsheetClause { get; }

        string KeywordGridClause { get; }

        string DictionaryClause { get; }

        List<IDAPlayerItem> PlayerRessources { get; }

        IDARights Rights { get; }

        int UserID { get; }

        Guid UserGuid { get; }

        string UserLogin { get; }

        string UserName { get; }

        bool IsUserAdmin { get; }

        bool IsUserAuthentified { get; }

        bool IsInitializated { get; }

        int GetGroupID(string _groupName);

        /// <summary>
        /// Both user events use the same event type, parameterized by the manager and an int.
        /// </summary>
        event IPEvent<IDAUserManager, int>.IPEventEventHandler UserChanged;
        event IPEvent<IDAUserManager, int>.IPEventEventHandler UserHasChanged;
        #endregion

        #region Methods
        IDAApplyPublishLogicActionToDo ApplyPublish(IDAPublishParameters publishParameters);

        /// <summary>
        /// This overload also takes a control flag and asset item ids. The next overload takes log
        /// ids and has no flag.
        /// </summary>
        DARightLevel GetAccessType(DAElements element, bool withControl, int[] _AssetItemIDs);

        DARightLevel GetAccessType(DAElements element, int[] _LOGIDs);

        DARightLevel GetAccessTypeFromUser(int _UserID, bool withControl);

        /// <summary>
        /// With params, callers may pass ids one by one or as an array; calling with no ids gives
        /// an empty array.
        /// </summary>
        int[] GetEventIDsFromLogs(params int[] _LogIDs);

        List<int> StorageRessources { get; }

        List<IDASourceItem> IngestSourceItemRessources { get; }

        CIPRemoteConstants.SourceItemType GetSourceItemType(int _SourceItemID);

        ReturnCodeGeneric<int> GetNbClips();

        ReturnCodeGeneric<List<int>> GetListNbClips();

        List<IDASourceItem> SourceItemRessources { get; }

        /// <summary>
        /// The two QueryDBCanI overloads differ in their action enum. One checks a single
        /// directory, optionally by storage id, and the other checks any number of asset ids.
        /// </summary>
        bool QueryDBCanI(DADIRECTORYOp _Action, int _DirectoryID, bool _ByStorageID);

        bool QueryDBCanI(DAASSET _Action, params int[] _AssetIDs);

        /// <summary>
        /// When omitted, the optional arguments default to checking HiLo rights and checking online
        /// state.
        /// </summary>
        bool QueryDBCanViewOnePlayerOrRecorderFromXT(UInt32 _SerialNum, bool _noHiLoRights = false, bool _checkOnline = true);

        bool CanWriteOnStorage(int _StorageID);

        ReturnCodeGeneric<bool> CanIIngestOnSourceItem();

        int GetSourceItemIDFromRecorder(UInt32 _SerialNumber, byte _Num);

        void ClipListNotifyCMD_PL_MADE_ONLINE_V1();

        void ClipListNotifyCMD_PL_DELETED_V1_or_CMD_PL_OFFLINE_DELETED_V1(int playListId);

        void ClipListNotifyCMD_PL_UPDATED_V1_or_CMD_PL_OFFLINE_UPDATED_V1(int playListId);

        void IpClientBinNotifyCMD_BIN_DELETED_V1();

        void IpClientBinNotifyCMD_BIN_UPDATED_V1(int binID);

        /// <summary>
        /// This sign-in path takes a numeric user id and returns a plain bool, while Authentify
        /// below takes a login and password and wraps its bool in a ReturnCodeGeneric.
        /// </summary>
        bool AuthentifyUserWithID(string _StartupPath, int _ID);

        ReturnCodeGeneric<bool> Authentify(string _StartupPath, string _Login, string _Password);

        List<int> GetAssetItemIDs(int assetID);

        int GetAssetItemID(UInt32 _SerialNumber, short _LsmID, char _Camera);

        void InitAfterLogin();

        bool CheckPublishedGroups(DAElements _Element, int[] _ElementsIDs);

        bool TmpConnexion();

        /// <returns>Profile id (or null)</returns>
        ReturnCodeGeneric<int?> GetDefaultLogsheetMetaProfileId();
        /// <summary>
        /// Get the default profile 
        /// </summary>
        /// <returns>Profile id (or null)</returns>
        ReturnCodeGeneric<int?> GetDefaultProfileId();
        #endregion

        #region new interface
        string AllTypeTargetClause { get; }

        string AllTypeTargetClauseWithDeleteRigths { get; }

        /// <summary>
        /// Unlike the clause properties around it, this member is a method that takes the asset
        /// item table alias as its argument.
        /// </summary>
        string AssetItemClauseWithAlias(string _AssetItemTableAlias);

        string BinClause { get; }

        string ProductionClause { get; }

        string ProductionWithDeleteRight { get; }

        string BinClauseWithDeleteRight { get; }

        string BinClipPlaylistClause { get; }

        CIPRemoteConstants.Mode ChannelMode { get; }

        CIPRemoteConstants.Mode ClipMode { get; }

        IDABin DefaultBin { get; set; }

        /// <summary>
        /// Each default-object property below is paired with an event whose second type argument
        /// matches the property's type.
        /// </summary>
        event IPEvent<IDAUserManager, IDABin>.IPEventEventHandler DefaultBinChanged;

        IDAPlayerItem DefaultPlayer { get; set; }

        event IPEvent<IDAUserManager, IDAPlayerItem>.IPEventEventHandler DefaultPlayerChanged;

        IDAIpdBasedPlaylistItem DefaultPlayList { get; set; }

        event IPEvent<IDAUserManager, IDAIpdBasedPlaylistItem>.IPEventEventHandler DefaultPlaylistChanged;
        string DictionaryClauseWithDeleteRight { get; }

        string DirectoryClauseByStorage { get; }

        void DisconnectUser();

        /// <summary>
        /// The new modifier redeclares Dispose on this interface. A class with one public
        /// parameterless Dispose satisfies both this member and IDisposable.
        /// </summary>
        new void Dispose();

        /// <summary>
        /// This overload takes a flag, so callers can choose whether the connection manager is
        /// disposed along with the user manager.
        /// </summary>
        void Dispose(bool _DisposeGestConnect);

        string EventClauseWithControl { get; }

        void ForceAdminConnection();

        bool ForceDeleteClipEvenInPlaylist_Timeline { get; }

        IDAUser[] GetAllActiveUsers();

        CIPRemoteConstants.LSM_Video GetDominantVideoFormat();

        /// <summary>
        /// Receives both a real and a virtual id of the same type and returns a value of that type.
        /// The module and the media-management view flag are shared with the two methods that
        /// follow.
        /// </summary>
        IDAIDLSMEx GetLsmIdFromModule(CIPRemoteConstants.VirtualLsmIDModule _Module, IDAIDLSMEx _RealLsmID, IDAIDLSMEx _VirtualLsmID, bool _canIViewMediaMgmtViews);
 
        DALsmIDMode GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule _Module, bool _canIViewMediaMgmtViews);

        byte GetLsmSerialNumFromModule(CIPRemoteConstants.VirtualLsmIDModule _Module, byte _RealLsmSerialNum, byte _VirtualLsmSerialNum, bool _canIViewMediaMgmtViews);

        int[] GetPublishedGroupIDs(DAElements _Element, int _ElementID);

        IDAGroupOfVisibility[] GetPublishedGroups(DAElements _Element, int _ElementID);

        int GetUserID(string _name);

        string GetUserName(int _ID);

        ReturnCodeGeneric<string> GetUserLogin(int _ID);

        DARightLevel GetVisibility(DAElements _element);

        string IngestSourceItemClause { get; }

        string IngestSourceItemClauseForBlocks { get; }

        /// <summary>
        /// Three initialization entry points are declared: the standard one, one for API use, and
        /// one that works without the database. InitAfterLogin is declared separately above.
        /// </summary>
        void Init();

        void InitForApi();

        void InitWithoutDataBase();

        string INVisiGroupID { get; }

        bool IsAuthentifiedFromService { get; }

        bool IsHiLoBrowser { get; }

        string KeywordGridClauseWithDeleteRight { get; }

        int LatestDictionaryID { get; set; }

        int LatestKeywordGridID { get; set; }

        int LatestLayoutID { get; set; }

        string LatestPlayerAudioOutputConfig { get; set; }

        int AutoSaveLayoutID { get; set; }

        string LayoutClause { get; }

        string LayoutClauseWithDeleteRight { get; }

        string LayoutClauseWithPublishRight { get; }

        void LoadLayout(string _layoutFileName);

        string LogBrowserClause { get; }

        string LogBrowserClauseForTheGrid { get; }

        string LogClause { get; }

        string EditClause { get; }

        string LogClauseForTheGrid { get; }

        int MaxBrowseSpeed { get; }

        /// <summary>
        /// Each limit below is exposed twice, once as a plain integer count of seconds and once as
        /// a TimeSpan.
        /// </summary>
        int MaxClipDurationInSec { get; }

        TimeSpan MaxClipDurationInTimeSpan { get; }

        int NbMaxClip { get; }

        int NbMaxSecondToTransfert { get; }

        TimeSpan NbMaxTimeSpanToTransfert { get; }

        string PlayerClause { get; }

        string PlayerNoHiLoClause { get; }

        string PlayerControlClause { get; }

        string PlayListClause { get; }

        int RemainingTimeInSecondToTransfert { get; }

        TimeSpan RemainingTimeToTransfert { get; }

        void SaveLayout(string _layoutFileName);

        /// <summary>
        /// Returns the session key-value store declared in IDASessionParameter.
        /// </summary>
        IDASessionParameter SessionParameter { get; }

        string SourceItemControlClause { get; }

        /// <summary>
        /// These two credentials are read-write, unlike the identity properties above, which are
        /// get-only.
        /// </summary>
        string SpecialLogin { get; set; }

        string SpecialPassword { get; set; }

        int RangeForSearch { get; set; }

        List<string> SwopAudioConfiguration { get; }

        List<string> SwopAudioName { get; }

        List<int> SwopConfigID { get; }

        List<int> SwopMixDurations { get; }

        string TimelineClause { get; }

        string ToolBarClause { get; }

        string ToolBarClauseWithDeleteRight { get; }

        bool UseLocalChannels { get; }

        string UserLanguage { get; set; }

        string UserSurname { get; }

        IDAPlayerItem WorkstationChannel { get; }

        /// <summary>
        /// Both checks take params arrays, so they accept zero or more ids.
        /// </summary>
        bool IsThereATrainInAsssetItemList(params int[] _AsssetItemIDs);

        bool IsThereATrainInAsssetList(params int[] _Assset);

        #endregion

        #region Méthode des utilisateurs

        ReturnCode ChangePassword(int _UserID, string _OlsPass, string _NewPass);

        ReturnCode DeleteUser(int _UserID);

        /// <summary>
        /// UserID is passed by ref so the call can write the created user's id back to the caller.
        /// The second overload adds a flag for whether a profile is required.
        /// </summary>
        ReturnCode CreateNewUser(ref int UserID, IDAUsers _User, int[] _ListUserProfileID);

        ReturnCode CreateNewUser(ref int UserID, IDAUsers _User, int[] _ListUserProfileID, bool _NeedProfile);

        bool IsExistingUser(string _Login);

        bool IsNameAlreadyExisting(string _Name);

        /// <summary>
        /// Although the name mentions an ID, the lookup key is a login string, and the result wraps
        /// an IDAUserIdLogin.
        /// </summary>
        ReturnCodeGeneric<IDAUserIdLogin> GetUserActiveByID(string _login);
        #endregion
    }
}
