using System;
using System.Linq;
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;
using TORBETOR.IPDirector.Logic.LogicPlayer;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
  internal interface ILogicPlaylistManager : ILogicMngtActionBase
  {
    /// <summary>
    /// Raised when the on-air state of a player channel changes, with the channel as the event
    /// argument.
    /// </summary>
    event IPEvent<ILogicPlaylistManager, ILogicEventChannel>.IPEventEventHandler ePlayerPropertyChanged_OnAirChanged;
    /// <summary>
    /// The bool argument carries the restore-progress state to subscribers.
    /// </summary>
    event IPEvent<ILogicPlaylistManager, bool>.IPEventEventHandler eChekRestoreProgress;
    /// <summary>
    /// The uint argument is passed to subscribers. Its meaning is set by whoever raises the event.
    /// </summary>
    event IPEvent<ILogicPlaylistManager, uint>.IPEventEventHandler eChekGPI;
    /// <summary>
    /// Raised with the playlist element whose thumbnail is concerned.
    /// </summary>
    event IPEvent<ILogicPlaylistManager, ILogicIpdBasedPlaylistElem>.IPEventEventHandler eCheckThumbNail;

    bool LastSelectedHiClipToDelete { get; set; }
    bool LastSelectedLoClipToDelete { get; set; }
    bool LastSelectedHiFileToDelete { get; set; }
    bool LastSelectedLoFileToDelete { get; set; }
    /// <summary>
    /// LastExportType through LastRegenMode keep the user's most recent choices so that dialogs can
    /// reopen with the same values.
    /// </summary>
    int LastExportType { get; set; }
    int LastSelectedXT { get; set; }
    CIPRemoteConstants.BoundariesMode LastSelectedBoundariesMode { get; set; }
    ushort LastLoopValue { get; set; }
    TimeCode LastRegenTCRef { get; set; }
    byte LastRegenMode { get; set; }
    /// <summary>
    /// A bin list associated with a playlist, converted in XML in the ParamStr of the associated playlist element.
    /// </summary>
    List<ILogicBin> lastSelectedBin { get; set; }
    /// <summary>specifies the TapeID to be used to play a XtramA proxy file.</summary>
    string LastTapeID { get; set; }

    /// <summary>"Insert the default Bin" check box state </summary>
    bool lastSelectedDefaultBin { get; set; }

    /// <summary>
    /// Last Selected Publish Filter State is saved for a playlist, this is persistent between two close/opening of the "Properties" tab (or "playlistInformation" Large)
    /// </summary>
    ObservableCollection<int> lastSelectedPublishGroup { get; set; }

    bool EditRecPlChecked { get; set; }

    /// <summary>
    /// The last on-air speed chosen. It is a signed short, so negative values can be stored.
    /// </summary>
    short LastValueForOnAirSpeed { get; set; }

    #region Method Given by the interface

    #region Equivalent of Playlist folder

    #region Add Loop, Edit LOop and Unloop
    /// <summary>
    /// Both _TC and _Field are passed by reference, so an implementation reads them and may
    /// overwrite them. Callers must pass initialised values and must not assume the originals
    /// survive the call. _ErrorMsg is an out parameter and is always assigned, even when the result
    /// is true.
    /// </summary>
    bool GetCompleteTCField(ref TimeCode _TC, ref uint _Field, ILogicIpdBasedPlaylistElem _PlaylistElem, out string _ErrorMsg);

    /// <summary>
    /// Looking for the ElemPlannedID (the Guid of AssetItem itemID is taken from Guid element at the position "_pos")
    /// </summary>
    /// <param name="_pos"></param>
    /// <param name="IsOutOfBound">this parameter is "true" when the _pos is bigger than the total numberOf Item.</param>
    /// <returns>The unique Guid of the AssetItem, if the item is found. Else, it returns Null.</returns>
    ReturnCodeGeneric<Tuple<Nullable<Guid>, Guid>> GetPlaylistElemUniqueGuidByPos(int _pos, Guid _playlistID, ref bool IsOutOfBound, bool _isForComment);
    #endregion Add Loop, Edit LOop and Unloop

    #region Insert GPI
    /// <summary>
    /// This function is used from PlaylistPlayerGrid control for the plylist drag and drop.scc problem.
    /// </summary>
    /// <param name="_appGuid"></param>
    /// <param name="MachineID"></param>
    /// <param name="_channelNum"></param>
    /// <returns>the next available GPI_number or zero.</returns>
    int GetGPILoopNum(Guid _appGuid, uint MachineID, byte _channelNum, out string _GpiInfo);

    #endregion Insert GPI

    #region Insert\Update\Delete Element
    #region Update Element
    ReturnCodeGeneric<ILogicIpdBasedPlaylistItem> GetPlaylistItem(int ID);
    ReturnCodeGeneric<ILogicIpdBasedPlaylistItem> GetPlaylistItemByGuid(Guid _Guid);
    #endregion Update Element

    #region Update Train TC
    /// <summary>
    /// Reads a duration from the tag parameter characters. The result is a short, so it is limited
    /// to that range.
    /// </summary>
    short GetFiedEffectDurationOfTag(char[] _param);
    #endregion Update Train TC
    #endregion Insert\Update\Delete Element

    // CanILinkUnlink function
    ReturnCode CanILinkUnlink(List<int> _PlaylistIDs, out bool _CanILink, out bool _CanIUnlink);
    /// <summary>
    /// The answer is carried in the return code, not in a bool.
    /// </summary>
    ReturnCode IsOnlinePlaylist(int _PlaylistID);

    #region Move\Copy Element
    /// <summary>
    /// This method returns the type of TC to be used in the playlist for the sdti according to the unit's setting.
    /// So this will NOT be in the main configuration array, but rather in the unit's preference.
    /// This will be a simple TC_TYPE value, not a combination.
    /// </summary>
    CIPRemoteConstants.TC_TYPE GetSDTITCType();

    #endregion Move\Copy Element
    #endregion Equivalent of Playlist folder

    #region Equivalent of Keyword folder

    #region GetValues methods
    /// <summary>
    /// Gets all the keywords of a clip allong with their values if set
    /// </summary>
    /// <param name="_AssetItemID">Asset Item ID of the clip</param>
    /// <returns>list of keywords</returns>
    List<ILogicKeyword> GetKeywordsOfAClip(int _AssetItemID);

    #endregion GetValues methods

    #endregion


    #region Equivalent of Setting folder

    #region GetValues methods
    /// <summary>
    /// The CSV export reads its separator from here, so changing it alters the format of every
    /// exported file.
    /// </summary>
    string GetCSVDelimiter();

    /// <summary>
    /// Returns different grid parameters depending on whether the grid is in AB-roll mode.
    /// </summary>
    string GetClipListGridParams(bool _isAbRoll);

    ReturnCode RemoveAudioConfig(ILogicConfigSwapAudio _config);

    ReturnCode SaveAudioConfig(ILogicConfigSwapAudio _config);

    /// <summary>
    /// An overload that builds the configuration from its parts, including a duration and the ID of
    /// the user who owns it.
    /// </summary>
    ReturnCode SaveAudioConfig(string _audioConfig, string _name, short _duration, int _userID);

    #region SwapAudio
    /// <summary>
    /// When _addCustomizeConfig is true, an extra customise entry is added to the returned list.
    /// </summary>
    List<ILogicConfigSwapAudio> GetSwapAudioConfigs(bool _addCustomizeConfig);
    #endregion
    #endregion GetValues methods
    #endregion Equivalent of Setting folder

    #region Equivalent of Bin folder

    List<ILogicIdName> GetLinkedClips(int _assetID, int _assetItemId);

    ReturnCode SaveColumnGridState(string _columns, bool _isAbRoll);
    #endregion Equivalent of Bin folder

    #region Equivalent of ipd_manager folder
    #region GetValues methods
    ILogicIpdBasedPlaylistElem GetElemByGuid(int _ipdBasedPLItemID, Guid _elemGuid);
    /// <summary>
    /// Counts the tags of a single element.
    /// </summary>
    int GetNbTag(ILogicIpdBasedPlaylistElem _elem);

    /// <summary>
    /// Retrieves the publis_file_group_id in the configuration file (or via the interfaceMngt if this is lite client)
    /// and constructs a generic list containingthe publish group id of this playlist
    /// </summary>
    /// <returns></returns>
    List<int> GetPublishedGroupIds(ILogicIpdBasedPlaylistItem _pl);

    /// <summary>
    ///  Dran and drop a asset to the aux Clip Area
    /// </summary>
    void AuxClipDragDropAsset(int _AssetID, ILogicIpdBasedPlaylistItem _pl);

    void AuxClipDragDrop(int _AssetItemID, ILogicIpdBasedPlaylistItem _pl);

    bool GetAuxClipAvailable(string _clipLouthId);

    /// <summary>
    /// Get img that says works or not in aux
    /// </summary>
    string GetDisplayLsmKey(string _clipLouthId);

    /// <summary>
    /// Checks if a playlist is empty
    /// </summary>
    /// <param name="_plId">Playlist ID </param>
    /// <returns>True/False</returns>
    bool IsPlaylistEmpty(int _plId);

    int GetAssetIDFromAssetItemID(int _assetItemID);
    #endregion GetValues methods
    #endregion Equivalent of ipd_manager folder

    #region Equivalent of logica_playlist folder(Inside iPDirector.Logic.Logic project)

    #region Grab and Goto
    #region GetValues methods
    /// <summary>
    /// Return the recorder list from iPDServer
    /// </summary>
    List<ILogicPlaylistChannelinfos> GetRecorderList();

    /// <summary>
    /// Return the chanelInfos corresponding to the LOUTH
    /// </summary>
    ILogicPlaylistChannelinfos GetChannelFromRecLouthID(string _recLouthID);

    /// <summary>
    /// The recorder is identified by machine ID together with channel index, and both are needed.
    /// </summary>
    uint GrabRecorderCurrentField(uint _recorderMachineID, int _recorderChannelNumberIndex);

    CIPRemoteConstants.TC_PRIMARY GrabRecorderTCPrimaryType(uint _recorderMachineID, int _recorderChannelNumberIndex);

    /// <summary>
    /// Give the remaining time in the play
    /// </summary>
    /// <param name="_serialNum">The Serial Number From the player</param>
    /// <param name="_playerMachineID">Machine id number from the player</param>
    /// <param name="_playerChannelIndex">Channel index number from the player</param>
    int GetRemainingTime(uint _serialNum, uint _playerMachineID, int _playerChannelIndex, int _recorderNum);

    string GetTrainName(string _clipLouthID);
    #endregion GetValues methods

    #endregion Grab and Goto

    #region Handle Show
    #region GetValues methods
    /// <summary>
    /// Return the video format of pl (PAL vs NTSC)
    /// </summary>
    byte GetVideoFormat(ILogicIpdBasedPlaylistItem _pl);
    /// <summary>
    /// Gets the IN and OUT fields of the elem. 
    /// For Variable and Live, identifies the last played clip, and shows the next one, with its own IN and OUT in fields.
    /// </summary>
    /// <param name="_PlayerControler">The requesting control</param>
    /// <param name="_elem">current playlist element</param>
    /// <returns>Bitfield holding the IN and OUT fields</returns>
    uint GrabCurrentFields(ILogicPlayer _PlayerControler, ILogicIpdBasedPlaylistElem _elem);

    TimeCodeGlobalInfo GrabCurrentTC(ILogicPlayer _PlayerControler);

    /// <summary>
    /// Returns the current mode ID. GetPlaylistConcernedByRestore takes a mode ID of the same type.
    /// </summary>
    LogicModeId GetModeID();
    #endregion GetValues methods
    #endregion Handle Show

    #region StoryBoard
    /// <summary>
    /// Converts in one direction only. ConvertFieldToTC below does the reverse and returns both a
    /// time-of-day and a user timecode, while this method takes a single timecode together with the
    /// primary type that says which of the two it is.
    /// </summary>
    uint ConvertTCToField(string _cam, uint _lsmserialnum, TimeCode _tc, CIPRemoteConstants.TC_PRIMARY _type);
    /// <summary>
    /// Both timecodes are out parameters, so they are always assigned, even when the caller needs
    /// only one of them.
    /// </summary>
    void ConvertFieldToTC(string _cam, uint _lsmserialnum, uint _field, out TimeCode _tcTod, out TimeCode _tcUsr);

    /// <summary>
    /// Check if the selected assetItem is a train (is the train file)
    /// </summary>
    /// <param name="_assetItemId">the asset Item id</param>
    /// <returns>Return true if the assetItem is a train</returns>
    bool ClipIsATrain(int _assetItemId);
    #endregion StoryBoard

    #region Create Playlist Menu
    #region GetValues methods
    ILogicAssetItem GetAssetItemIDFromAsset(List<ILogicAssetItem> _assetItemList, ILogicIpdBasedPlaylistItem _PlaylistItem, bool _allowFile);

    /// <summary>
    /// Returns all of the clips of the given MachineID (used to show the clips of the currently selected machineID)
    /// </summary>
    /// <param name="_assetItemList">The list of clips (asset_item)</param>
    /// <param name="_PlaylistItem">The current PlaylistID</param>
    /// <param name="_allowFile">"true" if the file must be returned.</param>
    /// <param name="_forceModeHiForAuxClip">Force the mode Hi for insert of AuxClip</param>
    /// <returns></returns>
    ILogicAssetItem GetAssetItemIDFromAsset(List<ILogicAssetItem> _assetItemList, ILogicIpdBasedPlaylistItem _PlaylistItem, bool _allowFile, bool _forceModeHiForAuxClip);

    /// <summary>
    /// The _applyall flag is passed by reference so that a choice made for the first clip of a
    /// multi-selection can be reused for the rest. Callers should keep one variable alive across
    /// the loop rather than reset it for each clip.
    /// </summary>
    ILogicAssetItem GetAssetItemIDFromAsset(List<ILogicAssetItem> _assetItemList, ILogicIpdBasedPlaylistItem _PlaylistItem, ref bool _applyall, bool _multiSelection);

    /// <summary>
    /// firstTimeMessageNoHiContentFound is passed by reference as well. Share one variable across
    /// repeated calls so the state it carries persists from one clip to the next.
    /// </summary>
    ILogicAssetItem GetAssetItemIDFromAsset(List<ILogicAssetItem> _assetItemList, ILogicIpdBasedPlaylistItem _PlaylistItem, ref bool _applyall, bool _multiSelection, ref bool firstTimeMessageNoHiContentFound);
    ILogicAssetItem GetAssetItemIDFromAsset(List<ILogicAssetItem> _assetItemList, ILogicIpdBasedPlaylistItem _PlaylistItem, bool _allowFile, ref bool _applyall, bool _multiSelection, ref bool firstTimeMessageNoHiContentFound);

    /// <summary>
    /// This is the widest overload. The others take a subset of these parameters, so a new option
    /// added here has to be given a value in each shorter form.
    /// </summary>
    ILogicAssetItem GetAssetItemIDFromAsset(List<ILogicAssetItem> _assetItemList, ILogicIpdBasedPlaylistItem _PlaylistItem, bool _allowFile, ref bool _applyall, bool _multiSelection, ref bool firstTimeMessageNoHiContentFound, bool _forceModeHiForAuxClip, ref bool _FileSelected);

    /// <summary>
    /// GetAssetItemListFromAssetID
    /// </summary>
    /// <param name="_assetIDList">The asset IDs</param>
    /// <param name="_allowFile">allow file or not</param>
    /// <param name="_PlaylistItem">Playlist Item</param>
    /// <param name="_forceModeHiForAuxClip">Force the mode Hi for insert of AuxClip</param>
    /// <returns>assetListe</returns>
    Dictionary<int, List<ILogicAssetItem>> GetAssetItemListFromAsset(List<int> _assetIDList, bool _allowFile, ILogicIpdBasedPlaylistItem _PlaylistItem, bool _forceModeHiForAuxClip);

    /// <summary>
    /// Returns a dictionary even for a single asset ID, so callers index the result by that ID,
    /// just as with the list overload above.
    /// </summary>
    Dictionary<int, List<ILogicAssetItem>> GetAssetItemListFromAsset(int _assetID, bool _allowFile, ILogicIpdBasedPlaylistItem _PlaylistItem, bool _forceModeHiForAuxClip);


    /// <summary>
    /// _newAssetItemID is an out parameter and is assigned whatever the result. A caller should
    /// read it only when the method returns true.
    /// </summary>
    bool CanIInsertAssetItem(int _assetItemID, ILogicIpdBasedPlaylistItem _PlaylistItem, ILogicIpdBasedPlaylistElem _PlaylistElem, out int _newAssetItemID);
    bool CanIInsertAssetItem(ILogicAssetItem _assetItem, ILogicIpdBasedPlaylistItem _PlaylistItem, ILogicIpdBasedPlaylistElem _PlaylistElem, out int _newAssetItemID);
    #endregion GetValues methods
    #endregion Create Playlist Menu

    #region DragAndDrop Menu
    bool ContainsVirtualElem(ILogicIpdBasedPlaylistItem _pl);

    /// <summary>
    /// Returns the full format as a byte and the simpler LSM_Video value through the out parameter,
    /// so one call gives both.
    /// </summary>
    byte GetFullVideoFormat(uint _lsmSerialNum, out CIPRemoteConstants.LSM_Video _simpleVideoFormat);

    ILogicIpdBasedPlaylistElem GetFirstNormalElem(ILogicIpdBasedPlaylistItem _pl);

    #endregion DragAndDrop Menu

    #region Setting tab

    #region Tc Track tab
    /// <summary>
    /// The timecode track setting, used as the default continuous timecode reference.
    /// </summary>
    TimeCode GetTcTrackSetting();
    #endregion Tc Track tab

    #region ParamStr
    /// <summary>
    /// ParamStrToByteArray and ParamByteToString are a conversion pair. Keep their encodings in
    /// step, so that converting a byte array to a string and back returns the same bytes.
    /// </summary>
    byte[] ParamStrToByteArray(string _paramStr);
    string ParamByteToString(byte[] _paramByte);

    /// <summary>
    /// ByteParamToShort and ShortToByteParam are also a pair. _mono is an extra input on the read
    /// side only, so a round trip through both depends on the value chosen for it.
    /// </summary>
    short ByteParamToShort(byte[] _param, int _mono);
    byte[] ShortToByteParam(short _value);

    string GetConfigDescription(char[] _charParam);

    /// <summary>
    /// The three flags are passed by reference and may each be set independently, so callers should
    /// initialise all three before the call.
    /// </summary>
    void GetIsMuteTag(char[] _param, ref bool _IsMuteON, ref bool _IsMuteOff, ref bool _IsSwapAudio);
    #endregion ParamStr

    #endregion Setting tab

    #region Details tab
    /// <summary>
    /// Check if varID exist for current playlist
    /// </summary>
    /// <param name="_varID">The varID of the current playlist</param>
    /// <param name="_lsmSerialNum">The lsm serial number</param>
    /// <returns>True or False if exist</returns>
    bool ExistVarIdInThisXT(string _varID, uint _lsmSerialNum);

    #endregion Details tab

    #region Timeline Grid
    /// <summary>
    /// Looks up the element's numeric ID from its Guid. GetElemIDByPlaylistItemGuid below returns
    /// the same kind of ID wrapped in a return code.
    /// </summary>
    int GetElemIDByGuid(Guid _elemGuid);

    ReturnCodeGeneric<int> GetElemIDByPlaylistItemGuid(Guid _elemGuid);

    ILogicIpdBasedPlaylistElem GetElemByUniqueGuid(Guid _elemGuid);

    #endregion Timeline Grid

    #region Restore
    /// <summary>
    /// Restores are scoped to both an asset item and a mode, so the same clip can affect different
    /// playlists in different modes.
    /// </summary>
    List<ILogicPlaylistConcernedByRestore> GetPlaylistConcernedByRestore(int _assetItemID, LogicModeId _modeId);

    #region Timeline Grid
    string GetParameter(string _key);
    #endregion Timeline Grid
    #endregion Restore

    #region GetSettingValue
    /// <summary>
    /// A call that passes only the element binds to the one-parameter overload below, not to this
    /// one, so the default of true here only applies when a caller names the second argument or
    /// passes it explicitly. Keep both signatures in step when changing either.
    /// </summary>
    void GetSettingValue(ILogicIpdBasedPlaylistElem _curElem, bool _TakeStartModeSettings = true);
    void GetSettingValue(ILogicIpdBasedPlaylistElem _curElem);
    #endregion GetSettingValue

    #region CSV save\pack
    bool IsLicencePlaylistActive();
    #endregion CSV save\pack 

    #region logic_filter
    #region Filters
    /// <summary>
    /// Fill a IpdBasePlaylistItem oldPlaylistToUpdate with field of NewplUpdated except the field of the item ID,PublishedFile...
    /// </summary>
    /// <param name="oldPlaylistToUpdate">ipdBasePlaylistItem to fill</param>
    /// <param name="_NewPlUpdated">ipdBasePlaylistItem source</param>
    void FillIpdBasePlaylistItemWithUpdateField(ILogicIpdBasedPlaylistItem oldPlaylistToUpdate, ILogicIpdBasedPlaylistItem _NewPlUpdated);
    #endregion Filters

    #region ReturnIPDElemNeededForPostView
    #region GetElemWithNoDuration
    /// <summary>
    /// Check the number of parameter in _NewElemToCheck, and eventally updated it with the values from the old playlist...
    /// </summary>
    /// <param name="_NewElem"></param>
    /// <param name="_NewElemToCheck"></param>
    /// <param name="_OldElemToCheck"></param>
    /// <returns></returns>
    ILogicIpdBasedPlaylistElem CheckDiffAndUpdateElem(ILogicIpdBasedPlaylistElem _NewElem, ILogicIpdBasedPlaylistElem _NewElemToCheck, ILogicIpdBasedPlaylistElem _OldElemToCheck);
    #endregion GetElemWithNoDuration
    #endregion ReturnIPDElemNeededForPostView

    #region CU_ipdPlaylistOpen_deleteElem

    void UpdateTrainTC(ILogicIpdBasedPlaylistElem _elem, ILogicIpdBasedPlaylistItem _PlaylistItem);
    #endregion CU_ipdPlaylistOpen_deleteElem

    #region DragAndDrop
    List<int> GetAssetItemFromAsset(List<int> assetIDs);
    #endregion DragAndDrop
    #endregion Logic_filter

    #region logica_ipd
    #region CU_ipdPlaylistOpen_DragDrop
    /// <summary>
    /// Check if elem is appended in this playlist.
    ///  if LastIn = null, and if the this is the first clip, the new elem TCIN will be the current TC + StartModeDelay.
    /// Else, the new elem TCIN will be the LastIn...
    /// </summary>
    /// <param name="_assetItemID">The asset_item to insert</param>
    /// <param name="_pl">The statusPlaylist structure (or playlist control).</param>
    ReturnCode AppendClipInThisPl(ILogicIpdBasedPlaylistItem _pl, int _assetItemID);

    /// <summary>
    /// Check if elem can be inserted in this playlist.
    /// </summary>
    /// <param name="_assetItemID">The asset_item to insert</param>
    /// <param name="_pl">The statusPlaylist structure (playlist current instance).</param>
    /// <param name="_ElemGuidPrev">If not null, indicates that the new clip will be placed after the elem
    /// itemPlannedID "_ElemGuidPrev" at the same hierarchical level as "_ElemGuidPrev" </param>
    ReturnCode InsertClipInThisPlBeforeGuid(ILogicIpdBasedPlaylistItem _pl, int _assetItemID, Guid _ElemGuidPrev);
    #endregion CU_ipdPlaylistOpen_DragDrop


    #region DG_timeline
    #region FillGrid
    ILogicList<ILogicIpdBasedPlaylistElem> GetPlaylistElem(ILogicIpdBasedPlaylistItem _pl);
    ILogicList<ILogicIpdBasedPlaylistElem> GetPlaylistElem(int _plItemID);

    /// <summary>
    /// With _useMasterAssetItems left at its default of false, the tree is built from the
    /// playlist's own asset items. Both overloads share that default.
    /// </summary>
    ILogicNestedSetTree<ILogicIpdBasedPlaylistElem> GetPlaylistElemTree(ILogicIpdBasedPlaylistItem _pl, bool _useMasterAssetItems = false);
    ILogicNestedSetTree<ILogicIpdBasedPlaylistElem> GetPlaylistElemTree(int _IpdBasedPlaylistItemID, bool _useMasterAssetItems = false);
    #endregion FillGrid
    #endregion DG_timeline

    #region logic_ipd_bin
    /// <summary>
    /// Lists the playlists that fall under the "unused" rule relative to the given date.
    /// </summary>
    List<ILogicPlaylistInfoForDeleteUnused> GetUnusedPlaylist(DateTime _date);
    #endregion logic_ipd_bin

    #region logic_playOut.cs
    #region FrameControlHandler

    /// <summary>
    /// Returns a string describing any other element that has the same start time.
    /// </summary>
    string GetElemWithSameStartTime(TimeCode _startTime, ILogicIpdBasedPlaylistElem _curElem, ILogicIpdBasedPlaylistItem _plItem);

    TimeCode GetSotSecurity();

    /// <summary>
    /// Return the StartModeTimeCode of the first elem with the condition if the elem is target of a mode request it is not taken into account
    /// </summary>
    /// <param name="_elemName">OUT: the name of the elem.</param>
    void GetElemWithCloseStartTime(TimeCode _startModeTime, ILogicIpdBasedPlaylistElem _elem, int _plID, uint _sotSecurity, out string _elemName, out TimeCode _time);
    #endregion FrameControlHandler
    #region GPI Out

    #region GetValues methods

    int GetNumUserFromSerialNum(uint _LsmSerialNum);

    /// <summary>
    /// Stores the end-cue GPI configuration per LSM serial number and channel. GetEndCueConfig
    /// reads back the same key.
    /// </summary>
    bool SaveEndCueConfigInDB(int _lsmSerialNum, byte _channelNum, byte GpiNum, byte GpiType, short Duration, short PulseDuration);

    /// <summary>
    /// All four configuration values are out parameters, so they are assigned even when the method
    /// returns false. A caller should use them only after a true result.
    /// </summary>
    bool GetEndCueConfig(int _lsmSerialNum, byte _channelNum, out byte GpiNum, out byte GpiType, out short Duration, out short PulseDuration);

    #endregion GetValues methods

    #region GpiOutListInfo

    /// <summary>
    /// The number of GPI outputs available on the given machine.
    /// </summary>
    int GetNbGPIOUT(uint _machineID);

    #endregion GpiOutListInfo

    #endregion
    #endregion logic_playOut.cs

    #region logic_preferences
    ReturnCode UpdateSettingPrvTransition(string _transitionValue);

    string GetSettingPrvTransition();
    #endregion logic_preferences

    #region logic_routing

    #region logic_rouging.PlMetadataInfo
    /// <summary>
    /// This method updates the INFO_BOX according to the iPDServer alarm(s)
    /// </summary>
    /// <param name="_elem"></param>
    /// <param name="_plSerialNum"></param>
    CIPRemoteConstants.ElemPlsStatus GetPlaylistElemStatus(ILogicIpdBasedPlaylistElem _elem, uint _plSerialNum);
    /// <summary>
    /// _cam and _sn are out parameters. The nullable bool result can carry three states, so a
    /// caller must check for null separately from false.
    /// </summary>
    ReturnCodeGeneric<bool?> getCamAndTrainLouthIDFromAssetItemID(int _AssetItemID, out char _cam, out uint _sn);

    #endregion logic_rouging.PlMetadataInfo

    #region RegisterRecChannel
    /// <summary>
    /// Registrations are keyed by application Guid, channel number and machine ID.
    /// UnRegisterRecChannel must be given the same three values to remove one.
    /// </summary>
    void RegisterRecChannel(Guid _appGuid, ushort RecChannelNumber, uint MachineID);
    #endregion RegisterRecChannel

    #region UnregisterAllRecChannel
    /// <summary>
    /// Removes every recorder channel registered under this application Guid in one call.
    /// </summary>
    void UnregisterAllRecChannel(Guid _appGuid);
    #endregion UnregisterAllRecChannel

    #region UnregisterRecChannel
    void UnRegisterRecChannel(Guid _appGuid, ushort RecChannelNumber, uint MachineID);
    #endregion UnregisterRecChannel
    #endregion logic_routing

    #region logic_synchro
    /// <summary>
    /// The nullable result means the lookup can succeed and still find no number, which is a
    /// different case from a failed return code.
    /// </summary>
    ReturnCodeGeneric<Nullable<uint>> GetNumRoutageSynchroDB(uint _LsmSerialNum);

    #region CU_synGetSynchro
    /// <summary>
    /// Returns an ID wrapped in a return code, looked up from the playlist ID and the LSM serial
    /// number.
    /// </summary>
    ReturnCodeGeneric<int> CheckPlaylistGuid(int playListId, int _lsmSerialNum);
    #endregion CU_synGetSynchro

    #region SU_synGetFile
    /// <summary>
    /// _displayMoveMessage controls whether a message is shown. The name and LSM ID are passed in
    /// for that message.
    /// </summary>
    bool IsPlaylistLoaded(int _lsmSerialNum, int _playlistLsmNum, bool _displayMoveMessage, string _plName, string _plLsmID);

    ReturnCodeGeneric<int> GetElemID(ILogicIpdBasedPlaylistElem _elem);
    #endregion SU_synGetFile
    #endregion logic_synchro

    #region logic_timeLine
    #region methods
    /// <summary>
    /// Calculates the OnAir time according to the type of Calculation
    /// </summary>
    /// <param name="_CalculateOnAirTimeType">Calculation type to use when Calculating onAir time</param>
    /// <param name="PlaylistHierarchy">Data Collection holding OnAir time</param>
    /// <param name="_InfoPlayers">Collection of input channels</param>
    /// <param name="_MaxNbElemInFile">Max PlaylistElements per file (0 = unlimited)</param>
    /// <param name="_IsPgmPrv">If TRUE, indicates that this is the PGM player</param>
    /// <param name="_AsWillRunLog">AsWillRun Log</param>
    /// <returns>OnAir time Collection</returns>
    ObservableDictionary<Guid, TimeCode> CalculateOnAirTime(
      CalculateOnAirTimeType _CalculateOnAirTimeType,
      ILogicNestedSetTree<ILogicIpdBasedPlaylistElem> PlaylistHierarchy,
      ILogicInfoPlayer _InfoPlayers,
      int _MaxNbElemInFile,
      bool _IsPgmPrv,
      out List<string> _AsWillRunLog);

    /// <summary>
    /// Calculates the OnAir time according to the type of Calculation
    /// </summary>
    /// <param name="_CalculateOnAirTimeType">Calculation type to use when Calculating onAir time</param>
    /// <param name="PlaylistHierarchy">Data Collection holding OnAir time</param>
    /// <param name="_InfoPlayers">Collection of input channels</param>
    /// <param name="_IsPgmPrv">If TRUE, indicates that this is the PGM player</param>
    /// <returns>OnAir time Collection</returns>
    ObservableDictionary<Guid, TimeCode> CalculateOnAirTime(
      CalculateOnAirTimeType _CalculateOnAirTimeType,
      ILogicNestedSetTree<ILogicIpdBasedPlaylistElem> PlaylistHierarchy,
      ILogicInfoPlayer _InfoPlayers,
      bool _IsPgmPrv,
      out ObservableDictionary<Guid, TimeCode> onAirTimeOut);
    #endregion methods
    #region ReturnRecPlayerStatus
    /// <summary>
    /// This method return the LsmEvent with the currentTC of the Player.
    /// </summary>
    /// <param name="_playerMachineID">The machineID of the Player</param>
    /// <param name="_playerNumberIndex">The TcNum of the Player</param>
    /// <returns>The last Current TC of the Player.</returns>
    TimeCodeGlobalInfo GrabPlayerCurrentTC(uint _playerMachineID, int _playerNumberIndex);
    #endregion ReturnRecPlayerStatus
    #endregion logic_timeLine
    #region logic_importList
    /// <summary>
    /// GetNextParentGuid, GetPreviousParentGuid and GetParentGuid all work on an element Guid
    /// within a playlist ID, not on a playlist item.
    /// </summary>
    Guid GetNextParentGuid(Guid _curElemGuid, int _plId);
    /// <summary>
    /// With the default _withoutLoopHeader of true, loop header elements are left out of the search
    /// for the previous element.
    /// </summary>
    Guid GetPreviousElemGuid(Guid _curElemGuid, int _plId, bool _withoutLoopHeader = true);
    Guid GetPreviousParentGuid(Guid _curElemGuid, int _plId);
    Guid GetLastElemGuid(int _plId);


    /// <summary>
    /// The first and last element of a group are looked up by the group element's Guid.
    /// </summary>
    Guid GetFirstElemGuidOfGroup(int _PlaylistItemID, Guid _GroupElemGuid);
    Guid GetLastElemGuidOfGroup(int _PlaylistItemID, Guid _GroupElemGuid);
    /// <summary>
    /// Works on the nested-set tree, so the caller must pass the same hierarchy that the node came
    /// from.
    /// </summary>
    bool IsFirstElemOfLoop(ILogicNestedSetTreeNode<ILogicIpdBasedPlaylistElem> _elem, ILogicNestedSetTree<ILogicIpdBasedPlaylistElem> PlaylistHierarchy);
    ReturnCode RemoveFromBin(ILogicIpdBasedPlaylistItem plItem);
    Guid GetParentGuid(Guid _curElemGuid, int _plId);
    ILogicInfoGPIIns GetGPIInfo(ILogicPlayer _player);


    /// <summary>
    /// Updates the OUT bound of every playlist element that uses this asset item.
    /// </summary>
    void UpdateBornesElemPlWithThisAssetItemID(int _AssetItemID, uint _fieldOut);
    /// <summary>
    /// Returns the swap-audio parameter characters for the named configuration.
    /// </summary>
    char[] getSwapAudio(string _SwapAudioConfigName);

    /// <summary>
    /// Returns the types of every ancestor of the element, walking up the tree.
    /// </summary>
    List<CIPRemoteConstants.ElemPlsType> GetRecursivParentType(Guid _elemGuid, int _plId);
    /// <summary>
    /// True only when the selection covers the whole of the given group.
    /// </summary>
    bool IsWholeGroupSelected(ILogicIpdBasedPlaylistElem _groupParent, List<ILogicIpdBasedPlaylistElem> _selectedElem);
    ILogicIpdBasedPlaylistElem GetParent(ILogicIpdBasedPlaylistElem _elem);
    #endregion logic_importList


    #region logic_XtMedia
    #region GetValues methods
    bool IsUnavailableElemForExport(int _plItemID);
    #endregion GetValues methods
    #endregion logic_XtMedia
    #region pageMetadata
    bool GetIsThinClientApp();
    string GetThinClientDefaultLayout();

    #region PlaylistGrid
    /// <summary>
    /// The result is an int wrapped in a return code, so a lookup failure shows in the code rather
    /// than in the value.
    /// </summary>
    ReturnCodeGeneric<int> GetPlaylistMaxNbAudio(int _playlistItemID);
    #endregion PlaylistGrid
    #endregion pageMetadata

    #region General
    ILogicIpdBasedPlaylistElem GetElemByID(int _elemId);
    #endregion General

    #region Common.WhereToSave
    /// <summary>
    /// Formats the serial number for display.
    /// </summary>
    string GetDisplayLsmSerialNum(uint _LsmSerialNum);
    #endregion Common.WhereToSave

    #region logic_playlistImportFompIpScheduler
    /// <summary>
    /// Reads from _filePath and writes to _destFile.
    /// </summary>
    ReturnCode ImportFromIpScheduler(string _filePath, string _destFile);
    #endregion logic_playlistImportFompIpScheduler

    #region toDiscuss
    bool HasLsmSerialConnection(byte numUser);

    bool ExistPlaylistNum(int _playlistNum, uint _lsmNum);

    /// <summary>
    /// Maps a user number to an LSM serial number. HasLsmSerialConnection takes the same kind of
    /// user number.
    /// </summary>
    uint GetLsmSerialNUm(byte _numUser);

    /// <summary>
    /// Returns the cumulative duration as a display string, not as a timecode.
    /// </summary>
    string CalculateCumulativeDuration(List<ILogicIpdBasedPlaylistElem> _elems, ILogicIpdBasedPlaylistItem _pl);
    #endregion

    /// <summary>
    /// Check if the PlaylistItemID is part of a multi playlist.
    /// </summary>
    /// <param name="_plId">PlaylistItemID that we need to check if there is other playlist linked to</param>
    /// <returns>The returned List<int> is composed of the ID of the playlists linked to the playlist submitted in the parameter.</returns>
    List<int> GetAllLinkedPlIds(int _plId);

    /// <summary>
    /// Check if the playlist is a Fill, Key, Mix or a Simple
    /// </summary>
    /// <param name="_playlistItemID">The ID of the playlist to check</param>
    /// <returns>The type of the playlist</returns>
    CIPRemoteConstants.FillAndKeyType GetPLaylistFKType(int _playlistItemID);

    /// <summary>
    /// Check si la playlist en cours contient public.elem_playlist qui est un direct
    /// </summary>
    /// <param name="_plId">Playlist Item Id</param>
    /// <returns>true si la playlist contient un direct, false sinon</returns>
    bool ContainsLive(int _plId);

    /// <summary>
    /// The result is a nullable Guid, so a successful return code can still carry no element.
    /// </summary>
    ReturnCodeGeneric<Nullable<Guid>> GetPlayListElemGuid(uint _playerMachineID, uint _playlistElemNum);

    string GetMessageToDisplayForDelete(List<ILogicIpdBasedPlaylistElem> _elemsToDelete, ILogicIpdBasedPlaylistItem _pl);
    /// <summary>
    /// Resets the Last* defaults used when creating a new playlist.
    /// </summary>
    void ResetDefaultNewPlaylistProperties();
    #region Actions
    ReturnCodeGeneric<ILogicLoadPlaylistBasedOnNameCheck> CreateLoadPlaylistBasedOnNameAction(string _name);
    ReturnCodeGeneric<ILogicLoadPlaylistBasedOnNameCheck> CreateLoadPlaylistBasedOnNameAction(string _name, bool _caseSensitive);
    /// <summary>
    /// The shorter overloads take only a subset of these arguments, so the fill-and-key
    /// sensitivity, both LSM serial numbers and the fill-and-key type are left to the
    /// implementation of those forms.
    /// </summary>
    ReturnCodeGeneric<ILogicLoadPlaylistBasedOnNameCheck> CreateLoadPlaylistBasedOnNameAction(
      string _name, bool _caseSensitive, bool _fillkeySensitive, uint _lsmSerialNum, uint _localLsmSerialNum, CIPRemoteConstants.FillAndKeyType _fktype);

    /// <summary>Modify a pls</summary>
    /// <param name="_playlist">New playlist to modify</param>
    /// <param name="_tc">true if TC continuous on, false if TC continuous off...</param>
    /// <param name="_regenMode">1: Regener if box changed, 2:Regener item if box changed, 3: Regener pl if box changed, 4: Regener item, 5: Regener pl</param>
    ReturnCodeGeneric<ILogicSetContiniousTrackCheck> CreateSetContiniousTrackAction(ILogicIpdBasedPlaylistItem _playlist, TimeCode _tc, byte _regenMode);
    /// <summary>
    /// The aux clip is identified by its Louth ID string.
    /// </summary>
    ReturnCodeGeneric<ILogicSetAuxClipCheck> CreateSetAuxClipAction(ILogicIpdBasedPlaylistItem _pl, string _clipLouthID);
    ReturnCodeGeneric<ILogicRemoveAuxClipCheck> CreateRemoveAuxClipAction(ILogicIpdBasedPlaylistItem _pl);

    /// <param name="_plToDelete">The playlists to delete</param>
    /// <param name="_keepOfflineCopy">Indicates if the offline copy has to be kept.</param>
    /// <param name="_deleteLinkedPL"><see cref="ILogicDeletePlaylistCheck"/></param>
    ReturnCodeGeneric<ILogicDeletePlaylistCheck> CreateDeletePlaylistAction(List<ILogicIpdBasedPlaylistItem> _plToDelete, bool _keepOfflineCopy, bool _deleteLinkedPL = true);
    /// <param name="_plToDelete">The playlist to delete</param>
    /// <param name="_keepOfflineCopy">Indicates if the offline copy has to be kept.</param> 
    /// <param name="_deleteLinkedPL"><see cref="ILogicDeletePlaylistCheck"/></param>
    ReturnCodeGeneric<ILogicDeletePlaylistCheck> CreateDeletePlaylistAction(ILogicIpdBasedPlaylistItem _plToDelete, bool _keepOfflineCopy, bool _deleteLinkedPL = true);
    /// <summary>
    /// _exportWithLogs adds the logs to the CSV output. _relativeTC is the reference point
    /// subtracted from the exported timecodes.
    /// </summary>
    ReturnCodeGeneric<ILogicExportCSVCheck> CreateExportCSVAction(string _fileName, ILogicIpdBasedPlaylistItem _pl, TimeCode _relativeTC, bool _exportPlData, List<ILogicCsvPlaylistItem> _csvItems, bool _exportWithLogs);
    ReturnCodeGeneric<ILogicExportV1Check> CreateExportV1Action(ILogicIpdBasedPlaylistItem _pl, string _fileName, TimeCode _relativeTC);

    /// <summary>
    /// This request a playlist and export it in a file.
    /// </summary>
    /// <param name="_pl">The playlist to export</param>
    /// <param name="_fileName">The name of the file to export to. The old file will be overwritten.</param>
    /// <param name="_relativeTC">The tc used as reference (to 0 secs)</param>
    ReturnCodeGeneric<ILogicExportV2Check> CreateExportV2Action(ILogicIpdBasedPlaylistItem _pl, string _fileName, TimeCode _relativeTC, CIPRemoteConstants.EdlExportMode _exportMode);

    /// <summary>
    /// Create a new playlist (see PlaylistAction)
    /// </summary>
    /// <param name="_plToCreate">The playlist to create</param>
    /// <param name="_binIDs">Bin id list(id for each bin.</param>
    /// <param name="_profile">The meta data in XML format</param>
    /// <param name="_PublishGroupID">Publish ID.</param>
    /// <param name="_setAsDefault">Check the box set as default playlist</param>
    ReturnCodeGeneric<ILogicCreatePlaylistCheck> CreateCreatePlaylistAction(ILogicIpdBasedPlaylistItem _plToCreate, int[] _binIDs, ILogicMetaDataProfile _profile, int[] _PublishGroupID, bool _setAsDefault, bool _sendCheckPlaylistModification = true, ILogicUserManager _logicUserManager = null);

    /// <summary>
    /// Create a new playlist (see PlaylistAction)
    /// </summary>
    /// <param name="_plToCreate">The playlist to create</param>
    /// <param name="_binIDs">Bin id list (id for each bin.</param>
    /// <param name="_profile">The meta data in XML format</param>
    /// <param name="_PublishGroupID">Publish ID.</param>
    /// <param name="_setAsDefault">Check the box set as default playlist</param>
    /// <param name="_editRecPl">Check the box insert in EditRec</param>
    /// <param name="_createKeyPL">if key playlist has to be created</param>
    /// <param name="_initStateMachine">state Machine</param>
    ReturnCodeGeneric<ILogicCreatePlaylistCheck> CreateCreatePlaylistAction(
      ILogicIpdBasedPlaylistItem _plToCreate, int[] _binIDs, ILogicMetaDataProfile _profile, int[] _PublishGroupID, bool _setAsDefault, bool _editRecPl, bool _createKeyPL = true, bool _sendCheckPlaylistModification = true, byte _initStateMachine = 0, ILogicUserManager _logicUserManager = null);

    /// <summary>
    /// There are five CreateInsertElemAction overloads. They take either a playlist ID or a
    /// playlist item, and either one element or a list. Only one of them carries the restore-action
    /// dictionary.
    /// </summary>
    ReturnCodeGeneric<ILogicInsertElemCheck> CreateInsertElemAction(
      int _playlistItemID, ILogicIpdBasedPlaylistElem _elemToInsert, Guid _parentDestGuid, Guid _prevElemDestGuid, bool _sendCheckForModification = true, bool _getSettings = true);
    /// <summary>
    /// This is the only insert overload that takes the per-asset-item restore actions, keyed by
    /// asset item ID. It has no default for them, so callers must always supply the dictionary.
    /// </summary>
    ReturnCodeGeneric<ILogicInsertElemCheck> CreateInsertElemAction(
      ILogicIpdBasedPlaylistItem _playlistItem, List<ILogicIpdBasedPlaylistElem> _elemToInsert, Guid _parentDestGuid, Guid _prevElemDestGuid, Dictionary<int, CIPRemoteConstants.ActionRestoreForElemPlaylist> assetItemActionRestoreForElemPlaylist, bool _sendCheckForModification = true, bool _getSettings = true);
    ReturnCodeGeneric<ILogicInsertElemCheck> CreateInsertElemAction(
      int _playlistItemID, List<ILogicIpdBasedPlaylistElem> _elemsToInsert, Guid _parentDestGuid, Guid _prevElemDestGuid, bool _sendCheckForModification = true, bool _getSettings = true);
    ReturnCodeGeneric<ILogicInsertElemCheck> CreateInsertElemAction(
      ILogicIpdBasedPlaylistItem _playlistItem, ILogicIpdBasedPlaylistElem _elemToInsert, Guid _parentDestGuid, Guid _prevElemDestGuid, bool _sendCheckForModification = true, bool _getSettings = true);
    ReturnCodeGeneric<ILogicInsertElemCheck> CreateInsertElemAction(
      ILogicIpdBasedPlaylistItem _playlistItem, List<ILogicIpdBasedPlaylistElem> _elemsToInsert, Guid _parentDestGuid, Guid _prevElemDestGuid, bool _sendCheckForModification = true, bool _getSettings = true);
    ReturnCodeGeneric<ILogicUpdatePlaylistCheck> CreateUpdatePlaylistAction(ILogicIpdBasedPlaylistItem _plToUpdate, int[] _binIDs, ILogicMetaDataProfile _profile, int[] _publishGroupID, bool _setAsDefault);
    /// <summary>
    /// Only one playlist is passed, since it is the one to become the default.
    /// </summary>
    ReturnCodeGeneric<ILogicSetAsDefaultPlaylistCheck> CreateSetAsDefaultPlaylistAction(ILogicIpdBasedPlaylistItem _pl);
    ReturnCodeGeneric<ILogicSetAudioVideoEffectCheck> CreateSetAudioVideoEffectAction(ILogicIpdBasedPlaylistItem _pl, List<ILogicIpdBasedPlaylistElem> _elemToUpdate, byte _vEffect, byte _aEffect, short _durFxVideo, short _durFxAudio);
    /// <summary>
    /// The speed is a plain int, so the accepted range is up to the implementation.
    /// </summary>
    ReturnCodeGeneric<ILogicSetSpeedCheck> CreateSetSpeedAction(ILogicIpdBasedPlaylistItem _pl, List<ILogicIpdBasedPlaylistElem> _elemToUpdate, int _speed);
    ReturnCodeGeneric<ILogicSetStartModeCheck> CreateSetStartModeAction(ILogicIpdBasedPlaylistItem _pl, List<ILogicIpdBasedPlaylistElem> _elemToUpdate, CIPRemoteConstants.ElemPlsStartMode _startMode, CIPRemoteConstants.ElemPlsStillMode _stillMode, TimeCode _TcOnTime, short _transitionTimer);
    ReturnCodeGeneric<ILogicResetTransitionCheck> CreateResetTransitionAction(ILogicIpdBasedPlaylistItem _pl, List<ILogicIpdBasedPlaylistElem> _elemToUpdate);
    /// <summary>
    /// _nbRunLoop is a ushort, so a loop can be set to run from 0 to 65535 times.
    /// </summary>
    ReturnCodeGeneric<ILogicAddLoopCheck> CreateAddLoopAction(ILogicIpdBasedPlaylistItem _pl, List<ILogicIpdBasedPlaylistElem> _elemToLoop, ushort _nbRunLoop);
    ReturnCodeGeneric<ILogicEditLoopCheck> CreateEditLoopAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _loop, ushort _nbRunLoop);
    ReturnCodeGeneric<ILogicUnloopCheck> CreateUnloopAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _loop);
    /// <summary>
    /// Here, and in the other action factories with a "_elemGuid = new Guid()" default, leaving the
    /// argument out passes Guid.Empty. An implementation has to treat that value as "none given",
    /// because it can never match a real element.
    /// </summary>
    ReturnCodeGeneric<ILogicInsertCommentCheck> CreateInsertCommentAction(ILogicIpdBasedPlaylistItem _pl, Guid _destGuid, Guid _parentGuid, ILogicIpdBasedPlaylistElem _comment, bool _checkLinkedPL = true, bool _SendCheckModification = true, Guid _elemGuid = new Guid());
    /// <summary>
    /// Every optional text field defaults to an empty string, not null, so implementations receive
    /// "" for any custom field the caller leaves out. The colour is passed as separate foreground
    /// and background R, G and B bytes, each from 0 to 255.
    /// </summary>
    ReturnCodeGeneric<ILogicInsertCommentCheck> CreateInsertCommentAction(ILogicIpdBasedPlaylistItem _pl, Guid _destGuid, Guid _parentGuid, string _comment, byte _foreColor_R, byte _foreColor_G, byte _foreColor_B, byte _backColor_R, byte _backColor_G, byte _backColor_B, string _thirdPartyID = "", string _customField1 = "", string _customField2 = "", string _customField3 = "", string _customField4 = "", string _customField5 = "", string _customField6 = "", ILogicIpdBasedPlaylistElem _commentToInsert = null, bool _checkLinkedPL = true, bool _SendCheckModification = true, Guid _elemGuid = new Guid());
    ReturnCodeGeneric<ILogicUpdateCommentCheck> CreateUpdateCommentAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _selectedElem, string _comment, byte _foreColor_R, byte _foreColor_G, byte _foreColor_B, byte _backColor_R, byte _backColor_G, byte _backColor_B);
    ReturnCodeGeneric<ILogicUpdateCommentCheck> CreateUpdateCommentAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _selectedElem, string _comment, byte _foreColor_R, byte _foreColor_G, byte _foreColor_B, byte _backColor_R, byte _backColor_G, byte _backColor_B, string _thirdPartyID, string _customField1, string _customField2, string _customField3, string _customField4, string _customField5, string _customField6);
    ReturnCodeGeneric<ILogicAddGroupCheck> CreateAddGroupAction(ILogicIpdBasedPlaylistItem _pl, List<ILogicIpdBasedPlaylistElem> _elemToGroup, string _comment, byte _foreColorR, byte _foreColorG, byte _foreColorB, byte _backColorR, byte _backColorG, byte _backColorB);
    ReturnCodeGeneric<ILogicEditGroupCheck> CreateEditGroupAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _group, string _comment, byte _foreColorR, byte _foreColorG, byte _foreColorB, byte _backColorR, byte _backColorG, byte _backColorB);
    /// <summary>
    /// Removes the group but takes only the group element, leaving its children in place.
    /// </summary>
    ReturnCodeGeneric<ILogicUnGroupCheck> CreateUnGroupAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _group);
    ReturnCodeGeneric<ILogicInsertBlackClipCheck> CreateInsertBlackClipAction(
      ILogicIpdBasedPlaylistItem _pl, Guid _detsGuid, Guid _parentGuid, uint _duration, string _thirdPartyID = "", string _customField1 = "", string _customField2 = "", string _customField3 = "", string _customField4 = "", string _customField5 = "", string _customField6 = "", Guid _elemGuid = new Guid(), ILogicIpdBasedPlaylistElem _blackClipToInsert = null, bool _FromGangManager = false, bool _SendCheckModification = true, bool _takeDefaultSettings = true);

    /// <summary>
    /// The black clip duration is a uint, so it cannot be negative.
    /// </summary>
    ReturnCodeGeneric<ILogicUpdateBlackCLipCheck> CreateUpdateBlackCLipAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _blackClip, uint _duration);
    ReturnCodeGeneric<ILogicUpdateBlackCLipCheck> CreateUpdateBlackCLipAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _blackClip, uint _duration, string _thirdPartyID, string _customField1, string _customField2, string _customField3, string _customField4, string _customField5, string _customField6);
    ReturnCodeGeneric<ILogicUpdateElemCheck> CreateUpdateElemAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _oldElem, ILogicIpdBasedPlaylistElem _newElem, bool _SendCheckModification = true);
    /// <summary>
    /// These two overloads identify the element by its ID and set new IN and OUT fields. The second
    /// adds _forceCheckBorneOut, which the first does not expose.
    /// </summary>
    ReturnCodeGeneric<ILogicUpdateElemCheck> CreateUpdateElemAction(int ElemPlID, uint _fieldIn, uint _fieldOut, bool _SendCheckModification = true);
    ReturnCodeGeneric<ILogicUpdateElemCheck> CreateUpdateElemAction(int ElemPlID, uint _fieldIn, uint _fieldOut, bool _forceCheckBorneOut, bool _SendCheckModification = true);
    /// <summary>
    /// There are more than twenty parameters, most of them optional. Pass arguments by name after
    /// _boundariesMode so that a value cannot land in the wrong string field.
    /// </summary>
    ReturnCodeGeneric<ILogicInsertVirtualElemCheck> CreateInsertVirtualElemAction(ILogicIpdBasedPlaylistItem _pl, Guid _destGuid, Guid _parentGuid, string _name, TimeCode _in, TimeCode _out, string _varID, string _varIDKey, CIPRemoteConstants.BoundariesMode _boundariesMode, string _thirdPartyID = "", string _customField1 = "", string _customField2 = "", string _customField3 = "", string _customField4 = "", string _customField5 = "", string _customField6 = "", bool _defaultSettings = true, Guid _elemGuid = new Guid(), bool _sendNotification = true, ILogicIpdBasedPlaylistElem _elemToInsert = null, bool _checkLinkedPL = true, bool _SendCheckModification = true);
    ReturnCodeGeneric<ILogicUpdateVirtualElemCheck> CreateUpdateVirtualElemAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _selectedElem, string _name, TimeCode _in, TimeCode _out, string _varID, string _varIDKey, CIPRemoteConstants.BoundariesMode _boundariesMode);
    ReturnCodeGeneric<ILogicUpdateVirtualElemCheck> CreateUpdateVirtualElemAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _selectedElem, string _name, TimeCode _in, TimeCode _out, string _varID, string _varIDKey, CIPRemoteConstants.BoundariesMode _boundariesMode, string _thirdPartyID, string _customField1, string _customField2, string _customField3, string _customField4, string _customField5, string _customField6);
    /// <summary>
    /// _fieldIn and _fieldOut default to 0.
    /// </summary>
    ReturnCodeGeneric<ILogicInsertLiveCheck> CreateInsertLiveAction(ILogicIpdBasedPlaylistItem _pl, Guid _destGuid, Guid _parentGuid, uint _sn, char _cam, TimeCode _delay, TimeCode _delayDuration, TimeCode _tcIn, TimeCode _tcOut, string _thirdPartyID = "", string _customField1 = "", string _customField2 = "", string _customField3 = "", string _customField4 = "", string _customField5 = "", string _customField6 = "", uint _fieldIn = 0, uint _fieldOut = 0, bool _SendCheckModification = true);
    /// <summary>
    /// assetItemActionRestoreForElemPlaylist defaults to null here, unlike in the insert overload
    /// that requires it.
    /// </summary>
    ReturnCodeGeneric<ILogicInsertAssetItemCheck> CreateInsertAssetItemAction(
      ILogicIpdBasedPlaylistItem _pl, Guid _destGuid, Guid _parentGuid, List<int> _assetItemID, string _thirdPartyID = "", string _customField1 = "", string _customField2 = "", string _customField3 = "", string _customField4 = "", string _customField5 = "", string _customField6 = "", Dictionary<int, CIPRemoteConstants.ActionRestoreForElemPlaylist> assetItemActionRestoreForElemPlaylist = null, Guid _elemGuid = new Guid());
    /// <summary>
    /// Several source playlists can be inserted into one destination at a time.
    /// </summary>
    ReturnCodeGeneric<ILogicInsertPlaylistCheck> CreateInsertPlaylistAction(List<ILogicIpdBasedPlaylistItem> _plSrcList, ILogicIpdBasedPlaylistItem _destPl, Guid _destGuid, Guid _parentGuid);
    ReturnCodeGeneric<ILogicInsertTagCheck> CreateInsertTagAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _elem, List<ILogicIpdBasedPlaylistTag> _newTags, bool _sendCheckPlaylistModification = true);
    ReturnCodeGeneric<ILogicUpdateTagCheck> CreateUpdateTagAction(ILogicIpdBasedPlaylistItem _pl, List<ILogicIpdBasedPlaylistTag> _tagsToModify, ILogicIpdBasedPlaylistElem _elem, bool _sendCheckPlaylistModification = true);
    /// <summary>
    /// Create the action RemoveTagAction
    /// </summary>
    /// <param name="_pl">The playlist Item</param>
    /// <param name="_elem">The element used to create the action</param>
    /// <param name="_tagsToDelete">List of tag to erase frrom the element</param>
    /// <param name="_sendCheckModification">indicate to notfify to all the user that a check is needed for the playlist.</param>
    /// <returns>Return the action with er result of the creating action, or null *if there is no tags)</returns>
    ReturnCodeGeneric<ILogicRemoveTagCheck> CreateRemoveTagAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _elem, List<ILogicIpdBasedPlaylistTag> _tagsToDelete, bool _sendCheckModification = true);
    ReturnCodeGeneric<ILogicMoveElemCheck> CreateMoveElemAction(ILogicIpdBasedPlaylistItem _pl, List<ILogicIpdBasedPlaylistElem> _elemToMove, Guid _destGuid, Guid _parentGuid);
    ReturnCodeGeneric<ILogicDeleteElemCheck> CreateDeleteElemAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _elemsToDelete);
    ReturnCodeGeneric<ILogicDeleteElemCheck> CreateDeleteElemAction(ILogicIpdBasedPlaylistItem _pl, List<ILogicIpdBasedPlaylistElem> _elemsToDelete);
    ReturnCodeGeneric<ILogicDeleteElemCheck> CreateDeleteElemAction(ILogicIpdBasedPlaylistItem _pl, List<ILogicIpdBasedPlaylistElem> _elemsToDelete, bool _displayMessage);
    /// <summary>
    /// The shorter CreateDeleteElemAction overloads take fewer of these options, so the message,
    /// clipboard and notification behaviour of those forms is left to the implementation.
    /// </summary>
    ReturnCodeGeneric<ILogicDeleteElemCheck> CreateDeleteElemAction(ILogicIpdBasedPlaylistItem _pl, List<ILogicIpdBasedPlaylistElem> _elemsToDelete, bool _displayMessage, bool _addToClipBoard, bool _sendCheckModification = true);
    /// <summary>
    /// The freeze is given both as a timecode and as a field, plus a duration, a freeze mode and an
    /// insert mode.
    /// </summary>
    ReturnCodeGeneric<ILogicInsertFreezeCheck> CreateInsertFreezeAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _elem, TimeCode _freezeTc, uint _field, uint _duration, CIPRemoteConstants.ElemFreezeMode _freezeType, CIPRemoteConstants.InsertMode _insertMode);
    ReturnCodeGeneric<ILogicRemoveFreezeCheck> CreateRemoveFreezeAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _elem);
    ReturnCodeGeneric<ILogicLoadPLaylistBasedOnIDCheck> CreateLoadPLaylistBasedOnIDAction(int _plId);
    /// <summary>
    /// _increase raises the audio level when true and lowers it when false.
    /// </summary>
    ReturnCodeGeneric<ILogicModifyAudioLevelCheck> CreateModifyAudioLevelAction(ILogicIpdBasedPlaylistItem _pl, List<ILogicIpdBasedPlaylistElem> _elem, bool _increase);
    /// <summary>
    /// _lsmSerialNum defaults to 0 and _LsmPage to -1. According to the parameter notes on the full
    /// overload below, the page is used only for train clips.
    /// </summary>
    ReturnCodeGeneric<ILogicCreateOfflineCopyCheck> CreateCreateOfflineCopyAction(ILogicIpdBasedPlaylistItem _pl, uint _lsmSerialNum = 0, int _LsmPage = -1);
    ReturnCodeGeneric<ILogicCreateOfflineCopyCheck> CreateCreateOfflineCopyAction(ILogicIpdBasedPlaylistItem _pl, bool _copyVarId, string _newName, uint _lsmSerialNum = 0, int _LsmPage = -1);
    ReturnCodeGeneric<ILogicCreateOfflineCopyCheck> CreateCreateOfflineCopyAction(ILogicIpdBasedPlaylistItem _pl, bool _copyVarId, uint _lsmSerialNum = 0, int _LsmPage = -1, bool CopyGangInfo = false);

    /// <summary>
    /// Manages the CreateOfflineCopyAction.<para/>
    /// <see cref="ILogicCreateOfflineCopyCheck"/> for further details (pre and post requirements).<para/>
    /// </summary>
    ReturnCodeGeneric<ILogicCreateOfflineCopyCheck> CreateCreateOfflineCopyAction(ILogicIpdBasedPlaylistItem _pl, bool _copyVarId, bool _changeName, bool _fromMove, uint _lsmSerialNum = 0, int _LsmPage = -1);
    /// <param name="_pl">The playlist where you want to clone the assetItem.</param>
    /// <param name="_copyVarId">Indicates if the varId is to be copied to the new assetItem; "true" if it is used to copy varID, else "false".</param>
    /// <param name="_changeName">Indicates if the name of the asset has to be changed.</param>
    /// <param name="_fromMove">Indicates whether this method is called from the MOVE or the SAVE actions.</param>
    /// <param name="_newName">The new ClipName of the media : can be empty.</param>
    /// <param name="_lsmSerialNum">The LSM of the source clip (use to get SimpleVideoFormat).</param>
    /// <param name="_LsmPage">the lsm Page (should be 'user' or 'bank0') from where you decide to copy your train clips (Only used for TRAIN clips).</param>
    ReturnCodeGeneric<ILogicCreateOfflineCopyCheck> CreateCreateOfflineCopyAction(ILogicIpdBasedPlaylistItem _pl, bool _copyVarId, bool _changeName, bool _fromMove, string _newName, uint _lsmSerialNum = 0, int _LsmPage = -1, bool CopyGangInfo = false);
    /// <summary>
    /// _copyLong is passed straight to the make-online action.
    /// </summary>
    ReturnCodeGeneric<ILogicMakeClipsOnlineCheck> CreateMakeClipsOnlineAction(ILogicIpdBasedPlaylistItem _pl, bool _copyLong);

    /// <summary>
    /// The restore uses one action for every element in the list, together with one serial number
    /// and one default page.
    /// </summary>
    ReturnCodeGeneric<ILogicRestoreElemsCheck> CreateRestoreElemsAction(List<ILogicIpdBasedPlaylistElem> _elemsToRestore, CIPRemoteConstants.ActionRestoreForElemPlaylist _actionForRestore, uint _serialNum, byte _defaultPage);
    /// <summary>
    /// Replaces the element's clip with the given linked asset item ID.
    /// </summary>
    ReturnCodeGeneric<ILogicReplaceByLinkedClipCheck> CreateReplaceByLinkedClipAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _elem, int _linkedAssetItemId);
    /// <param name="_plItemId">The id of the playlist.</param>
    /// <param name="_relativTC">The relative timecode, to substract to all out_elements in order to have a "String.Empty" OutElement RecTimecode.</param>
    /// <param name="_exportMode">The editing mode for the EDL export(XML V2).</param>
    ReturnCodeGeneric<ILogicExportPlaylistToEdlNodeV2Check> CreateExportPlaylistToEdlNodeV2Action(int _plItemId, TimeCode _relativTC, CIPRemoteConstants.EdlExportMode _exportMode);
    /// <param name="_PlItemId">Id of the playlist to export.</param>
    /// <param name="_relativeTC">The Time code used as reference to 0seconds.</param>
    ReturnCodeGeneric<ILogicExportPlaylistToEdlNodeV1Check> CreateExportPlaylistToEdlNodeV1Action(int _PlItemId, TimeCode _relativeTC);
    /// <summary>Makes the playlist online</summary>
    /// <param name="_plItem">The playlist to be exported as online (the offline shall have the same name).</param>
    /// <param name="_lsmSerialNum">The serial number of the LSM</param>
    ReturnCodeGeneric<ILogicMakeOnlineCheck> CreateMakeOnlineAction(ILogicIpdBasedPlaylistItem _plItem, uint _lsmSerialNum, byte _ChannelNum, int _LsmPage, CIPRemoteConstants.ActionRestoreForElemPlaylist _actionForRestoreElem = default(CIPRemoteConstants.ActionRestoreForElemPlaylist), bool _makeOnlineLinkedPl = true);
    /// <param name="_plItem">One or more playlistItemIDs (List of ILogic_ipd_based_playlist_item) to delete.</param>
    /// <param name="_AssetItemChoice">The Asset Item Choice that we must use.</param>
    ReturnCodeGeneric<ILogicDeletePlaylistAndClipsCheck> CreateDeletePlaylistAndClipsAction(List<ILogicIpdBasedPlaylistItem> _plItem, ILogicSelectedAssetItemsChoice _AssetItemChoice);
    /// <para>/!\ This method must be called instead of using CreateInsertElemAction, with each element of the _elemsToInsert, as it puts the parameters of all the elements in a single check point.</para>
    ReturnCodeGeneric<ILogicInsertPlaylistElemListCheck> CreateInsertPlaylistElemListAction(ILogicIpdBasedPlaylistItem _destPlaylist, Guid _destGuid, Guid _parentGuid, List<ILogicNestedSetTreeNode<ILogicIpdBasedPlaylistElem>> _elemsToInsert, bool _fromImport = false, bool _SendCheckPlaylistModification = true);
    /// <summary>
    /// A live element is identified by serial number and camera character, as in
    /// CreateInsertLiveAction.
    /// </summary>
    ReturnCodeGeneric<ILogicUpdateLiveCheck> CreateUpdateLiveAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _selectedElem, uint _sn, char _cam, TimeCode _delay, TimeCode _delayDuration, TimeCode _tcIn, TimeCode _tcOut, bool _SendCheckModification = true);
    ReturnCodeGeneric<ILogicUpdateLiveCheck> CreateUpdateLiveAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _selectedElem, uint _sn, char _cam, TimeCode _delay, TimeCode _delayDuration, TimeCode _tcIn, TimeCode _tcOut, string _thirdPartyID, string _customField1, string _customField2, string _customField3, string _customField4, string _customField5, string _customField6, bool _SendCheckModification = true);
    /// <summary>
    /// _fromSynchro defaults to false.
    /// </summary>
    ReturnCodeGeneric<ILogicUpdateTrainTCCheck> CreateUpdateTrainTCAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _selectedElem, bool _fromSynchro = false);
    /// <summary>
    /// Create a new gang playlist
    /// </summary>
    /// <param name="_plItemList">The playlist item list that will compose the gang playlist</param>
    ReturnCodeGeneric<ILogicGangPlaylistCheck> CreateGangPlaylistAction(List<ILogicIpdBasedPlaylistItem> _plItemList);
    /// <summary>
    /// Create a new Unlink playlist action
    /// </summary>
    /// <param name="_plItemList">List of linked playlist previously selected</param>
    /// <param name="_ChangePos">True/False for display the pos</param>
    ReturnCodeGeneric<ILogicUnlinkPlaylistCheck> CreateUnlinkPlaylistAction(List<ILogicIpdBasedPlaylistItem> _plItemList, bool _ChangePos = true);
    /// <summary>
    /// Create a new fill key playlist
    /// </summary>
    /// <param name="_PlaylistItemKey">The key playlist</param>
    /// <param name="_plItemFillList">The playlist item list that will compose the fill key playlist</param>
    ReturnCodeGeneric<ILogicFillKeyPlaylistCheck> CreateFillKeyPlaylistAction(ILogicIpdBasedPlaylistItem _PlaylistItemKey, List<ILogicIpdBasedPlaylistItem> _plItemFillList);
    /// <summary>Retrives the playlist info from IPD specifying the PlLsmID</summary>
    /// <param name="PlLsmID">The playlist lsm number.</param>
    /// <param name="numUser">"The lsmNumber of the user
    /// (ie. we open a playlist of another standalone, we need to indicate the playlist_lsm_number AND the num_user)</param>
    ReturnCodeGeneric<ILogicLoadPlaylistBasedOnPlLsmIDCheck> CreateLoadPLaylistBasedOnPlLsmIDAction(int PlLsmID, int numUser);
    /// <summary>
    /// _forceCheckBorneOut defaults to false here as well.
    /// </summary>
    ReturnCodeGeneric<ILogicRestripElemCheck> CreateRestripElemAction(ILogicIpdBasedPlaylistItem _plItem, ILogicIpdBasedPlaylistElem _elem, uint _fieldIn, uint _fieldOut, bool _forceCheckBorneOut = false);
    /// <summary>
    /// V1 import takes no storage or import-clip options. V2 import below adds both.
    /// </summary>
    ReturnCodeGeneric<ILogicImportV1Check> CreateImportV1Action(string _fileName, ILogicPlaylistImportContext _importContext, uint _lsmSerialNum);
    ReturnCodeGeneric<ILogicImportV2Check> CreateImportV2Action(string _fileName, ILogicPlaylistImportContext _importContext, uint _lsmSerialNum, uint _selectedStorage, bool _importClip);

    /// <Summary>
    /// Create a ILogicUndoCheck 
    /// </Summary>
    /// <param name="_plItemGuid">The guid of the playlist to Undo</param>
    /// <param name="_lsmSerialNum">the Lsm serial number of the playlist to undo</param>
    /// <returns>The result of the action (ILogicUndoCheck), together with the Return Code.</returns>
    ReturnCodeGeneric<ILogicUndoCheck> CreateUndoAction(Guid _plItemGuid, uint _lsmSerialNum);
    /// <Summary>
    /// Create a ILogicRedoCheck 
    /// </Summary>
    /// <param name="_plItemGuid">The guid of the playlist to Redo</param>
    /// <param name="_lsmSerialNum">the Lsm serial number of the playlist to redo</param>
    /// <returns>The result of the action (ILogicRedoCheck), together with the Return Code.</returns>
    ReturnCodeGeneric<ILogicRedoCheck> CreateRedoAction(Guid _plItemGuid, uint _lsmSerialNum);
    /// <summary>
    /// The number of output audio channels is a short.
    /// </summary>
    ReturnCodeGeneric<ILogicSetNbOutputAudioCheck> CreateSetNbOutputAudioAction(ILogicIpdBasedPlaylistItem _plItem, short _nbOutputAudio);
    /// <summary>
    /// The split takes both the current field and an original field, so callers pass the field from
    /// before the split alongside the new one.
    /// </summary>
    ReturnCodeGeneric<ILogicSplitCheck> CreateSplitAction(ILogicIpdBasedPlaylistItem _pl, ILogicIpdBasedPlaylistElem _elem, TimeCodeGlobalInfo _Tc, uint _field, uint _originalField);
    ReturnCodeGeneric<ILogicInsertElemWithSpecificValueCheck> CreateInsertElemWithSpecificValueAction(ILogicIpdBasedPlaylistItem _playlistItem, List<ILogicIpdBasedPlaylistElem> _elemToInsert, Guid _parentDestGuid, Guid _prevElemDestGuid, bool _sendCheckForModification = true, bool _getSettings = true, Dictionary<int, CIPRemoteConstants.ActionRestoreForElemPlaylist> _assetItemActionRestoreForElemPlaylist = null);
    /// <summary>
    /// Sets the varID on the playlist. ExistVarIdInThisXT can check a varID against a serial
    /// number.
    /// </summary>
    ReturnCodeGeneric<ILogicUpdatePlaylistVarIDCheck> CreateUpdatePlaylistVarIDAction(ILogicIpdBasedPlaylistItem _playlistItem, string _varID);
    /// <summary>
    /// Inserts one or more bins by ID at the given position.
    /// </summary>
    ReturnCodeGeneric<ILogicInsertBinCheck> CreateInsertBinAction(ILogicIpdBasedPlaylistItem _pl, Guid _destGuid, Guid _parentGuid, List<int> _bins);
    /// <summary>
    /// _isDirectory says whether _targetId names a directory. _TcRefDico maps a playlist ID to its
    /// reference timecode.
    /// </summary>
    ReturnCodeGeneric<ILogicArchivePlaylistCheck> CreateArchivePlaylistAction(List<int> _plIds, int _targetId, bool _isDirectory, bool _exportPlEditRec, Dictionary<int, TimeCode> _TcRefDico);
    /// <summary>
    /// Create PlaylistActions to ToXT media version according to selected parameters for all playlist.
    /// </summary>
    /// <param name="_plIds">IDs Selected</param>
    /// <param name="_destinationSN">Destination machine for the operation</param>
    /// <param name="_destinationPage">"the lsm Page (should be 'user' or 'bank0') to where you decide to copy your ToXT media version</param>
    /// <param name="_destinationBank">Target Bank</param>
    /// <param name="_exportPLEditRec">Whether all Playlists are to be exported in bank0 regardless.</param>
    /// <param name="_TcRefDico">TcRef dictionnary, playlist item ID for key and TC ref for value</param>
    /// <returns>The check result if ok or not.</returns>
    ReturnCodeGeneric<ILogicFlattenToXTCheck> CreateFlattenToXTAction(int[] _plIds, uint _destinationSN, byte _destinationPage, byte _destinationBank, bool _exportPLEditRec, Dictionary<int, TimeCode> _TcRefDico);

    /// <param name="_playlistItemIDs">List of playlist item IDs to be updated</param>
    /// <param name="_keywords">Keywords to be set for the playlists</param>
    /// <returns>Returns ILogicUpdateKeywordsCheck</returns>
    ReturnCodeGeneric<ILogicUpdateKeywordCheck> CreateUpdateKeywordAction(List<int> _playlistItemIDs, List<ILogicKeyword> _keywords);
    /// <param name="_pl">The Playlist Item where to insert clips.</param>
    /// <param name="_destGuid">The guid where to drop the clips.</param>
    /// <param name="_parentGuid">The parent's Guide where to drop the clip.</param>
    /// <param name="_assetItemIds">The list of the assetIDs to insert.</param>
    /// <param name="_actionForRestore">Represent the action taken for the Restore, for those clips.</param>
    ReturnCodeGeneric<ILogicInsertAssetItemFromMakeClipCheck> CreateInsertAssetItemFromMakeClipAction(ILogicIpdBasedPlaylistItem _pl, Guid _destGuid, Guid _parentGuid, List<int> _assetItemIds, CIPRemoteConstants.ActionRestoreForElemPlaylist _actionForRestore);
    #endregion Actions
    #endregion logica_ipd
    #endregion Equivalent of logica_playlist folder(Inside iPDirector.Logic.Logic project)
    #endregion Method Given by the interface
  }
}
