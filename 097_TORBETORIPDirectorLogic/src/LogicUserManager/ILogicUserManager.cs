/*
 * Declares what the rest of the logic layer asks of the current user's session: who is logged in
 * and their limits, permission checks, user and global settings, keyboard shortcuts, remote-panel
 * favourites, and publishing elements to groups. Permission questions go through `CanI` overloads,
 * picked by the rights enum of the first argument, and through `HasRight` for Byte-valued actions.
 * Changes are requested through `Create...Action` methods, which return check objects wrapped in
 * `ReturnCodeGeneric`. Many state changes are raised as `IPEvent` events whose sender type is this
 * interface.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicUserManager : ILogicMngtActionBase
    {
        /// <summary>
        /// Each of these four events pairs a UInt32 key with the new value. The key has the same
        /// type as the `_machineId` or `_serialNumber` taken by the matching `Get...` and
        /// `CreateSet...Action` members, so handlers get the machine together with the value.
        /// </summary>
        event IPEvent<ILogicUserManager, KeyValuePair<UInt32, ILogicInfoGPIIns>>.IPEventEventHandler eInfoGPIInsChanged;
        event IPEvent<ILogicUserManager, KeyValuePair<UInt32, ILogicInfoGPIOuts>>.IPEventEventHandler eInfoGPIOutsChanged;
        event IPEvent<ILogicUserManager, KeyValuePair<UInt32, LogicConfigAuxClipOutput>>.IPEventEventHandler eConfigAuxClipOutputsChanged;
        event IPEvent<ILogicUserManager, KeyValuePair<UInt32, LogicGpiTTL>>.IPEventEventHandler eGpiTTLChanged;
        event IPEvent<ILogicUserManager, KeyValuePair<UInt32, ILogicPLOSDConfig>>.IPEventEventHandler ePLOSDConfigChanged;
        event IPEvent<ILogicUserManager, EventArgs>.IPEventEventHandler eSettingsChanged;
        event IPEvent<ILogicUserManager, int>.IPEventEventHandler eUserHasChanged;
        event IPEvent<ILogicUserManager, int>.IPEventEventHandler eNbClipsChanged;
        ILogicUser CurrentLogicUser { get; }
        string UserLogin { get; }
        string UserName { get; }
        string UserSurname { get; }
        int RangeForSearch { get; set; }
        int NbMaxClip { get; }
        /// <summary>
        /// These two members give the same limit in two units, and the transfer limit below is
        /// exposed the same way. An implementation that changes how a limit is stored must keep
        /// both forms in step, because callers may read either one.
        /// </summary>
        TimeSpan MaxClipDurationInTimeSpan { get; }
        Int32 MaxClipDurationInSecond { get; }
        int NbMaxSecondToTransfert { get; }
        TimeSpan NbMaxTimeSpanToTransfert { get; }
        int NbClips { get; }
        LogicShortcutApplicationTarget GlobalShortcutApplicationTarget { set; get; }
        ILogicUserShortcuts LogicUserShortcuts { set; get; }


        bool CanImportPlaylist { get; }
        bool ViewAllRec { get; }
        bool ContAllRec { get; }
        bool ViewAllPlay { get; }
        bool ContAllPlay { get; }
        bool ViewAllIngesRec { get; }
        bool CanConfigureAllServers { get; }
        bool UseLocalChannels { get; }
        bool CanImportEdit { get; }
        bool AuthentifyUserWithID(Int32 _ID);
        void ReloadUserShortcuts();
        bool CanConfigureXTServer(Int32 _storageID);
        bool CanCreateClip(Int32 _UserID);


        bool CanIArchiveMyClip();
        bool CanIChangeProfile();
        bool CanIConfigureRemoteManager();
        bool CanIDeleteFile();
        bool CanIManageProfile();
        bool CanIPublishMyClip();

        /// <summary>
        /// The action is a Byte, which matches the Byte-based rights enums in Definitions (bin,
        /// console, dictionary, layout, media management and others). The int-based enums go
        /// through the typed `CanI` overloads instead.
        /// </summary>
        bool HasRight(LogicElements _elem, Byte _action, LogicRightLevel _level);

        /// <summary>
        /// Each `CanI` overload is picked by the enum type of its first argument. The IDs or items
        /// are a params array, so a call may pass any number of them, including none.
        /// </summary>
        bool CanI(LOGICPRODUCTION _logicProduction, params Int32[] _ProductionIDs);
        
        /// <summary>
        /// For `LogicEvent`, a call with no items, such as `CanI(LogicEvent.READ)`, fits all three
        /// overloads equally and does not compile. Pass a typed array, for example `new Int32[0]`.
        /// </summary>
        bool CanI(LogicEvent _Action, params ILogicLogsheet[] _logsheets);
        bool CanI(LogicEvent _logicEvent, params ILogicDataTimeline[] _timelines);
        bool CanI(LogicEvent _logicEvent, params Int32[] _logsheetIDs);

        /// <summary>
        /// The same ambiguity applies to these two `LogicPlaylist` overloads when no items are
        /// given.
        /// </summary>
        bool CanI(LogicPlaylist _logicPlaylist, params ILogicIpdBasedPlaylistItem[] _playlistItems);
        bool CanI(LogicPlaylist _logicPlaylist, params Int32[] _playlistItemIDs);


        bool CanI(LogicEdit _logicEdit, params Int32[] _editIDs);


        bool CanI(LogicAssetItem _logicAssetItem, params Int32[] _assetItemIDs);

        bool CanI(LogicAsset _logicAsset, params Int32[] _assetIDs);
        /// <summary>
        /// The bool comes before the params array, so `CanI(asset, true)` binds here and
        /// `CanI(asset, 5)` binds to the overload above.
        /// </summary>
        bool CanI(LogicAsset _logicAsset, bool _CheckTrain, params Int32[] _assetIDs);
        bool CanISendToAssetItemWithInAndOut(params Int32[] _AssetItemIDs);
        bool CanISendToAssetWithInAndOut(params Int32[] _AssetItemIDs);


        bool CanI(LogicTimeline _Action, params Int32[] _timelineIDs);


        /// <summary>
        /// Unlike most permission queries, these two return `ReturnCodeGeneric` rather than a plain
        /// bool, so callers must unwrap the result.
        /// </summary>
        ReturnCodeGeneric<Boolean> CanIIngestOnSourceItem();
        ReturnCodeGeneric<bool> CanI(LogicBINAction _Action, params Int32[] _BinIDs);


        /// <summary>
        /// This is the only `CanI` with no element IDs.
        /// </summary>
        bool CanI(LogicABROLL _Action);


        bool CanIViewMediaMgmtViews();

        bool CanCreateLightAsset();
        bool CanCreateLightAsset(Int32 _userId);

        bool CanViewIngestSourceItem(UInt32 _serialNum, Int32 _channelNum);
        bool CanViewIngestSourceItem(int _SourceItemID);

        /// <summary>
        /// Optional defaults declared on an interface are compiled into each caller that calls
        /// through `ILogicUserManager`. Defaults written on the implementing method are ignored for
        /// such calls, so changing them here means rebuilding the callers.
        /// </summary>
        bool CanViewOnePlayerOrRecorderFromXT(UInt32 _SerialNum, bool _noHiLoRights = false, bool _checkOnline = true);
        bool CanViewRessource(UInt32 _SerialNum, CIPRemoteConstants.LsmChannelType _ChannelType, Byte _Num, bool _CanControl);

        bool CanViewPlayer(UInt32 _SerialNum, Byte _Num, bool _CanControl);

        bool CanViewRecorder(UInt32 _SerialNum, Byte _Num, bool _CanControl);
        bool CanViewRecorder(UInt32 _SerialNum, Char _camera, bool _CanControl);

        bool CanViewSourceItem(int _SourceItemID, bool _iKnowItsARecorder, bool _CanControl);
        bool CanViewSourceItem(int _SourceItemID, bool _CanControl);

        bool CanWriteOnStorage(Int32 _StorageID);

        bool CanDoGrabToFile { get; }

        bool IsUserAuthentified { get; }

        bool IsExistingUser(string _Login);

        bool IsNameAlreadyExisting(string _Name);

        bool CanIForceDeleteClipEvenInPlaylist_Timeline { get; }
        bool IsHiLoBrowser();

        /// <summary>
        /// `Dispose` is declared directly rather than inherited from `IDisposable`, so a `using`
        /// statement cannot take an `ILogicUserManager` reference.
        /// </summary>
        void Dispose();

        bool UpdateUserSettingsFromDB();


        bool UpdateUserShortcutsFromDB();

        bool CanIDeleteAPlaylist();

        bool CanUseEndCue();

        bool UpdateUserShortcutsInDB(ILogicUserShortcuts _logicUserShortcuts);


        bool BackToDefault();

        bool BackToFactory();

        bool CanIPublishNewPlaylist();

        bool CanSaveLayout();

        /// <summary>
        /// T appears only in the return type, so the compiler cannot infer it. Every
        /// `GetSetting...&lt;T&gt;` call must name T explicitly. Settings can be addressed either
        /// by the `LogicSettings` enum or by their string name.
        /// </summary>
        ReturnCodeGeneric<T> GetSettingDefaultValue<T>(LogicSettings _settingId);

        ReturnCodeGeneric<T> GetSettingDefaultValue<T>(string _settingName);

        ReturnCodeGeneric<T> GetSettingValue<T>(LogicSettings _settingId);

        /// <summary>
        /// T takes no part in the signature's types here: the result is always `ILogicSettingBase`.
        /// </summary>
        ReturnCodeGeneric<ILogicSettingBase> GetSetting<T>(LogicSettings _settingId);
        
        ReturnCodeGeneric<LogicConfigAuxClipOutput> GetConfigAuxClipOutput(UInt32 _serialNumber);

        ReturnCode GetGpiTTL(UInt32 _serialNumber);
        
        ReturnCode GetPLOSDConfig(UInt32 _serialNumber);

        /// <summary>
        /// Here T is inferred from `_settingValue`.
        /// </summary>
        ReturnCode SetSettingValue<T>(LogicSettings _settingId, T _settingValue);
        ReturnCodeGeneric<ILogicTimeStampedSettings> GetTimeStampedSettings();
        bool IsSettingGlobal(string _settingName);

        bool IsSettingGlobal(LogicSettings _settingId);
        ReturnCodeGeneric<T> GetSettingValue<T>(string _settingName);

        /// <summary>
        /// These two overloads map both ways between a command and its `Keys` for one application
        /// target.
        /// </summary>
        Keys GetShortcut(LogicShortcutCommand _Shortcut, LogicShortcutApplicationTarget _ApplicationTypes);

        LogicShortcutCommand GetShortcut(Keys _Keys, LogicShortcutApplicationTarget _ApplicationTypes);

        bool IsAdmin { get; }
        CIPRemoteConstants.Mode ClipMode { get; }
        /// <summary>
        /// `DefaultBin`, `DefaultPlaylist` and `DefaultPlayer` each have settable properties, and
        /// each is followed by a change event carrying the new value.
        /// </summary>
        ILogicBin DefaultBin { get; set; }
        event IPEvent<ILogicUserManager, ILogicBin>.IPEventEventHandler eDefaultBinChanged;
        ILogicIpdBasedPlaylistItem DefaultPlaylist { get; set; }
        event IPEvent<ILogicUserManager, ILogicIpdBasedPlaylistItem>.IPEventEventHandler eDefaultPlaylistChanged;
        ILogicPlayerItem DefaultPlayer { get; set; }
        event IPEvent<ILogicUserManager, ILogicPlayerItem>.IPEventEventHandler eDefaultPlayerChanged;
        int LatestLayoutID {
            set;
            get;
        }
        int MaxBrowseSpeed { get; }

        List<ILogicUser> GetGroupOfVisibility();

        ReturnCodeGeneric<ILogicUser> GetOwnerOfElement(LogicElements _Element, Int32 _ID);
        ReturnCodeGeneric<List<string>> GetUsersNameOfElement(int _ProprioID);


        ReturnCodeGeneric<List<ILogicUser>> GetGroupOfVisibilityForElements(LogicElements _Element, Int32 _ID);

        
        ReturnCode CheckPublishGroups(LogicElements _Element, List<Int32> _IDs);

        
        ReturnCodeGeneric<List<string>> GetAllUserLogins(Boolean _WithXTGeneric);
        ReturnCodeGeneric<List<ILogicUser>> GetAllUsers();

        
        /// <summary>
        /// Registration and unregistration are keyed by the same Guid, so a client passes the Guid
        /// it registered with when it unregisters.
        /// </summary>
        ReturnCode RegisterPoolingClient(Guid _guid);
        
        ReturnCode UnregisterPoolingClient(Guid _guid);
        ReturnCodeGeneric<List<ILogicLanguage>> GetLanguages();

        void DisconnectUser();
        int UserID
        {
            get;
        }
        string UserLanguage
        {
            set;
            get;
        }
        
        
        /// <summary>
        /// The remote-panel favourites, send-to lists and layouts are stored and loaded per machine
        /// Guid. The RemoteP settings below are also keyed by a port string.
        /// </summary>
        void SaveFavouriteRemoteBChannelInDB(byte _key, ILogicChannelInfo _fkChannel, Guid _machineGuid);
        
        void SaveSendToListInDB(Guid _machineGuid, List<ILogicRemoteBSendToList> _sendToList);

        ReturnCodeGeneric<Int32> SaveFavouriteLayoutInDB(Guid _machineGuid, CIPRemoteConstants.RemoteBLayout _layout);
        ReturnCodeGeneric<CIPRemoteConstants.RemoteBLayout> LoadFavouriteLayoutFromDB(Guid _MachineGuid);
        
        List<ILogicRemoteBSendToList> GetSendToListRemoteB(Guid _machineGuid);
        Dictionary<byte, ILogicChannelInfo> LoadFavouriteChannelFromDB(Guid _machineGuid);
        Dictionary<int, ILogicRemotePSettings> LoadRemotePSettigns(Guid _machineGuid, String _port);
        void SaveRemotePChannel(Guid _machineGuid, String _port, int _index, ILogicChannelInfo _channelInfo);
        void SaveRemotePKey(Guid _machineGuid, String _port, LogicRemote.LogicRemoteKey _key, String _value);

        /// <summary>
        /// Values are stored as object under a session tag type. Callers of `Get` must cast the
        /// result back to the type they stored.
        /// </summary>
        void Add(CIPRemoteConstants.SessionTagType _sessionTagType, object _value);
        object Get(CIPRemoteConstants.SessionTagType _sessionTagType);

        /// <summary>
        /// The group array is passed explicitly before the trailing params element IDs. The same
        /// applies to `ApplyPublishBinRuleInThread`.
        /// </summary>
        ReturnCode ApplyPublish(LogicElements _Element, Int32[] _GroupsPublished, params Int32[] _ElementIDs);


        ReturnCode ApplyPublishBinRuleInThread(LogicElements _Element, Int32[] _GroupsPublished, params Int32[] _ElementIDs);

        Boolean CanIRestoreToXT { get; }

        String GetUserName(Int32 _userID);
        ReturnCodeGeneric<String> GetUserLogin(Int32 _userID);


        UInt32 GetWorkstationChannelLsmSerialNum();
        Byte GetWorkstationChannelNum();


        /// <summary>
        /// Retourne la liste des infos recorders connus par la base
        /// </summary>
        /// <returns>la liste des infos recorders connus par la base</returns>
        List<ILogicRecorderInfos> GetRecordersInfos();

        List<ILogicUser> GetGroupListFromUserID(int _userID);

        ReturnCodeGeneric<ILogicChangePasswordCheck> CreateChangePasswordAction(Int32 _UserID, String _OlsPass, String _NewPass);

        /// <summary>
        /// `_DisplayId` is optional and defaults to null.
        /// </summary>
        ReturnCodeGeneric<ILogicAuthentifyUserCheck> CreateAuthentifyUserAction(String _Login, String _Password, Guid? _DisplayId = null);

        ReturnCodeGeneric<ILogicSaveUserSettingsCheck> CreateSaveUserSettingsAction(Dictionary<LogicSettings, object> _settings);

        /// <summary>
        /// This overload differs from the one above only by the `_fireEvent` flag.
        /// </summary>
        ReturnCodeGeneric<ILogicSaveUserSettingsCheck> CreateSaveUserSettingsAction(Dictionary<LogicSettings, object> _settings, bool _fireEvent);

        ReturnCodeGeneric<ILogicPublishCheck> CreatePublishAction(LogicElements _Element, List<Int32> _IDs, List<Int32> _IDsGroup);

        ReturnCodeGeneric<ILogicSetInfoGPIInsCheck> CreateSetInfoGPIInsAction(uint _machineId, ILogicInfoGPIIns _values);

        ReturnCodeGeneric<ILogicSetInfoGPIOutsCheck> CreateSetInfoGPIOutsAction(uint _machineId, ILogicInfoGPIOuts _infoGPIOuts);

        ReturnCodeGeneric<ILogicSetConfigAuxClipOutputCheck> CreateSetConfigAuxClipOutputAction(uint _machineId, LogicConfigAuxClipOutput _configAuxClipOutput);

        ReturnCodeGeneric<ILogicSetTTLGpiCheck> CreateSetTTLGpiAction(uint _machineID, LogicGpiTTL _gpiTTL);

        ReturnCodeGeneric<ILogicSetPLOSDConfigCheck> CreateSetPLOSDConfigAction(uint _machineId, ILogicPLOSDConfig _PLOSDConfig);


        /// <summary>
        /// This sends the PLOS D configuration and returns a plain `ReturnCode`, unlike
        /// `CreateSetPLOSDConfigAction`, which returns a check object.
        /// </summary>
        ReturnCode SendPLOSDConfig( uint _machineId, ILogicPLOSDConfig _PLOSDConfig);


        ReturnCodeGeneric<ILogicSaveTimeStampedSettingsCheck> CreateSaveTimeStampedSettingsAction(ILogicTimeStampedSettings _settings);

        ReturnCodeGeneric<ILogicResetTimeStampedSettingsCheck> CreateResetTimeStampedSettingsAction();

    }
}
