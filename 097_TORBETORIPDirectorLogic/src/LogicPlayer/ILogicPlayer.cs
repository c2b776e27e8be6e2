/*
 * Declares what a single player channel offers to the rest of the logic layer, in three parts:
 * events that push changes out, properties and lookup methods that callers read on demand, and
 * factory methods that turn a requested operation into an object. Every event is declared through
 * IPEvent with ILogicPlayer as its first type argument and a payload type that varies per event.
 * Every factory in the CreateXXXX region returns a ReturnCodeGeneric around an operation-specific
 * check interface, and many overload families share one check type. Several properties share their
 * type with a change event, for example ModeId with eModeIdChanged and VideoFormat with
 * eVideoFormatChanged.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
	/// <summary>
	/// Inherits from ILogicMngtActionBase, so an implementation must provide those members as well
	/// as every member below. Being internal, the interface is visible only inside its own
	/// assembly.
	/// </summary>
	internal interface ILogicPlayer : ILogicMngtActionBase
	{
		/// <summary>
		/// All events here follow one pattern: IPEvent's second type argument fixes the payload.
		/// Changing an event's payload type changes its handler type, so every subscriber has to be
		/// updated at the same time.
		/// </summary>
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler eSoftwarePlayerNoInfoChanged;
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler eSoftwarePlayerReadyToListen;
		event IPEvent<ILogicPlayer, string>.IPEventEventHandler eThumbnailUpdated;
		event IPEvent<ILogicPlayer, Empty>.IPEventEventHandler eLogicPlayerBaseCreated;
		event IPEvent<ILogicPlayer, Empty>.IPEventEventHandler eBeforeLogicPlayerBaseDestroy;
		/// <summary>
		/// The payload has the same type as the ModeId property, LogicModeId, so a handler gets the
		/// new mode without reading the property back.
		/// </summary>
		event IPEvent<ILogicPlayer, LogicModeId>.IPEventEventHandler eModeIdChanged;
		/// <summary>
		/// The payload is a byte, but PlaylistLoadedID and LastPlaylistLoadedID are ints. A handler
		/// should not treat the payload and the property as values from the same range.
		/// </summary>
		event IPEvent<ILogicPlayer, byte>.IPEventEventHandler ePlaylistLoadedChanged;
		event IPEvent<ILogicPlayer, byte>.IPEventEventHandler eABRollGroupChanged;
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler eStopManagingXT;
		/// <summary>
		/// The payload here is a short, while the other "playlist loaded" event on
		/// ePlaylistLoadedChanged carries a byte, so the two cannot share a handler type.
		/// </summary>
		event IPEvent<ILogicPlayer, short>.IPEventEventHandler eABRollPlaylistLoadedChanged;
		/// <summary>
		/// The payload type is the same as that of the RollModeIsPlaying property further down.
		/// </summary>
		event IPEvent<ILogicPlayer, CIPRemoteConstants.ABRollElemStatus>.IPEventEventHandler eABRollElemStatusChanged;
		/// <summary>
		/// The int payload matches the ABRollNextPlaylistElem property's type.
		/// </summary>
		event IPEvent<ILogicPlayer, int>.IPEventEventHandler eABRollNextPlaylistElemChanged;
		event IPEvent<ILogicPlayer, ILogicPlayerStateChangedData>.IPEventEventHandler ePlayerStateChanged;
		event IPEvent<ILogicPlayer, ILogicCapacityChangedData>.IPEventEventHandler eCapacityChanged;
		/// <summary>
		/// eClipIdChanged and eClipIdChangedMoreInfo are separate events with separate payload
		/// interfaces. A subscriber that needs the richer data must register on the second one as
		/// well.
		/// </summary>
		event IPEvent<ILogicPlayer, ILogicClipIdChangedData>.IPEventEventHandler eClipIdChanged;
		event IPEvent<ILogicPlayer, ILogicClipIdChangedMoreData>.IPEventEventHandler eClipIdChangedMoreInfo;
		event IPEvent<ILogicPlayer, ILogicClipIPInfos>.IPEventEventHandler eClipIPInfoChanged;
		event IPEvent<ILogicPlayer, ILogicElemPlaylistLoadedChangedData>.IPEventEventHandler eElemPlaylistLoadedChanged;
		event IPEvent<ILogicPlayer, ILogicFillGridGCData>.IPEventEventHandler eFillGridGC;
		event IPEvent<ILogicPlayer, ILogicChannelInfos>.IPEventEventHandler eHighlightCurrentChannel;
		event IPEvent<ILogicPlayer, ILogicClipSummary>.IPEventEventHandler eLatestCreatedClipChanged;
		/// <summary>
		/// Limit, TC and memory TC events come in In/Out pairs, all carrying TimeCodeGlobalInfo,
		/// the same type as the TcIN and TcOUT properties.
		/// </summary>
		event IPEvent<ILogicPlayer, TimeCodeGlobalInfo>.IPEventEventHandler eLimitInChanged;
		event IPEvent<ILogicPlayer, TimeCodeGlobalInfo>.IPEventEventHandler eLimitOutChanged;
		event IPEvent<ILogicPlayer, ILogicPopupLinkedClipData>.IPEventEventHandler ePopupLinkedClip;
		event IPEvent<ILogicPlayer, ILogicPopupNetworkTrainData>.IPEventEventHandler ePopupNetworkTrain;
		event IPEvent<ILogicPlayer, ILogicPopupTrainData>.IPEventEventHandler ePopupTrain;
		event IPEvent<ILogicPlayer, TimeCodeGlobalInfo>.IPEventEventHandler eTCInChanged;
		event IPEvent<ILogicPlayer, TimeCodeGlobalInfo>.IPEventEventHandler eTCOutChanged;
		event IPEvent<ILogicPlayer, List<ILogicChannelInfos>>.IPEventEventHandler eUpdateGC_Infos;
		event IPEvent<ILogicPlayer, ILogicSpeedChangedData>.IPEventEventHandler eSpeedChanged;
		event IPEvent<ILogicPlayer, ILogicPlayerControllerLinkChangedData>.IPEventEventHandler ePlayerControllerLinkChanged;
		event IPEvent<ILogicPlayer, ILogicChannelInfos>.IPEventEventHandler ePlayerInfoChanged;
		event IPEvent<ILogicPlayer, ILogicMemoryFieldChangedData>.IPEventEventHandler eMemoryFieldInChanged;
		event IPEvent<ILogicPlayer, ILogicMemoryFieldChangedData>.IPEventEventHandler eMemoryFieldOutChanged;
		event IPEvent<ILogicPlayer, TimeCodeGlobalInfo>.IPEventEventHandler eMemoryTCInChanged;
		event IPEvent<ILogicPlayer, TimeCodeGlobalInfo>.IPEventEventHandler eMemoryTCOutChanged;
		event IPEvent<ILogicPlayer, ILogicNextClipIdChanged>.IPEventEventHandler eNextClipIdChanged;
		/// <summary>
		/// Unlike the other events, this one and ForceModePlayerChanged have no "e" prefix. Their
		/// payload types match the ChannelDiffMode and ForceModePlayer properties.
		/// </summary>
		event IPEvent<ILogicPlayer, LogicDiffModePlayer>.IPEventEventHandler DiffModePlayerChanged;
		event IPEvent<ILogicPlayer, byte>.IPEventEventHandler ForceModePlayerChanged;
		/// <summary>
		/// The payload is a byte, while CreateSetAsRunLogAction takes a bool.
		/// </summary>
		event IPEvent<ILogicPlayer, byte>.IPEventEventHandler eAsRunLogSatusChanged;
		event IPEvent<ILogicPlayer, Guid>.IPEventEventHandler eSoftwarePlayerOwnerChanged;
		/// <summary>
		/// The borne and protect In/Out events carry raw uint values, the same type as the _borneIn
		/// and _borneOut parameters of CreateSetLimitAction and CreateDoClipLoadAction. The limit
		/// events above carry TimeCodeGlobalInfo instead.
		/// </summary>
		event IPEvent<ILogicPlayer, uint>.IPEventEventHandler eBorneInChanged;
		event IPEvent<ILogicPlayer, uint>.IPEventEventHandler eBorneOutChanged;
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler eChangeLoopButtonState;
		event IPEvent<ILogicPlayer, Empty>.IPEventEventHandler eChannelLockStateChanged;
		event IPEvent<ILogicPlayer, Empty>.IPEventEventHandler eClearAllPopupLinkedClip;
		event IPEvent<ILogicPlayer, Empty>.IPEventEventHandler eClearAllPopupTrain;
		event IPEvent<ILogicPlayer, string>.IPEventEventHandler eClipNameChanged;
		/// <summary>
		/// The payload is a short, whereas CreateSetClipProtectedStatusAction takes a
		/// CIPRemoteConstants.LsmClipProtectedStatus, so a handler receives a numeric value rather
		/// than the enum.
		/// </summary>
		event IPEvent<ILogicPlayer, short>.IPEventEventHandler eClipProtectedStatusChanged;
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler eConfigChanged;
		event IPEvent<ILogicPlayer, Guid>.IPEventEventHandler eCurrentElemGuidONAIRChanged;
		event IPEvent<ILogicPlayer, Guid>.IPEventEventHandler eCurrentElemPlUpdated;
		/// <summary>
		/// The payload type is the same as the TCToDisplay property and the
		/// CreateChangeDisplayTCTypeAction parameter.
		/// </summary>
		event IPEvent<ILogicPlayer, CIPRemoteConstants.TC_PRIMARY>.IPEventEventHandler eDisplayTCTypeChanged;
		event IPEvent<ILogicPlayer, int>.IPEventEventHandler eElemPlsABRollUpdated;
		event IPEvent<ILogicPlayer, Empty>.IPEventEventHandler eEmptyGridGC;
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler eEnableMenu;
		/// <summary>
		/// The ushort payload has the same type as the _duration argument of
		/// CreateSetEndCueParamAction.
		/// </summary>
		event IPEvent<ILogicPlayer, ushort>.IPEventEventHandler eEndCueDurationChanged;
		event IPEvent<ILogicPlayer, byte>.IPEventEventHandler eEndCueStateChanged;
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler eGangButtonChange;
		/// <summary>
		/// The payload type is the same as the ImgMode property and the CreateSetImgModeAction
		/// argument.
		/// </summary>
		event IPEvent<ILogicPlayer, CIPRemoteConstants.LsmChannelImgMode>.IPEventEventHandler eImgModeChanged;
		event IPEvent<ILogicPlayer, Empty>.IPEventEventHandler eLinkedChannelChanged;
		event IPEvent<ILogicPlayer, int>.IPEventEventHandler eLinkToPlaylistFromPlayerControler;
		event IPEvent<ILogicPlayer, ILogicAssetItem>.IPEventEventHandler eLiveTrainChanged;
		/// <summary>
		/// A single event covers both LockType and ChannelLockType, which share the LogicLockType
		/// type.
		/// </summary>
		event IPEvent<ILogicPlayer, LogicLockType>.IPEventEventHandler eLockChanged;
		/// <summary>
		/// CreateChangeLoopModeAction takes no target mode, and the interface has no LoopType
		/// property. This payload is therefore the only place here where the resulting LoopType is
		/// exposed.
		/// </summary>
		event IPEvent<ILogicPlayer, CIPRemoteConstants.LoopType>.IPEventEventHandler eLoopModeChanged;
		event IPEvent<ILogicPlayer, Empty>.IPEventEventHandler eMakeClipApplied;
		event IPEvent<ILogicPlayer, Guid>.IPEventEventHandler eNextElemGuidChanged;
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler eOnAirStatusChanged;
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler ePGMPRVMode;
		event IPEvent<ILogicPlayer, Empty>.IPEventEventHandler ePlayerOCXDestroyed;
		event IPEvent<ILogicPlayer, Empty>.IPEventEventHandler eDoUnlinkCauseSPDump;
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler ePlayerReadyStateChanged;
		/// <summary>
		/// The payload is a ushort, while CreateSetPostRollDurationAction takes a short.
		/// </summary>
		event IPEvent<ILogicPlayer, ushort>.IPEventEventHandler ePostRollDurationChanged;
		event IPEvent<ILogicPlayer, byte>.IPEventEventHandler ePostRollPlayingSatusChanged;
		event IPEvent<ILogicPlayer, byte>.IPEventEventHandler ePostRollStateChanged;
		event IPEvent<ILogicPlayer, uint>.IPEventEventHandler eProtectInChanged;
		event IPEvent<ILogicPlayer, uint>.IPEventEventHandler eProtectOutChanged;
		event IPEvent<ILogicPlayer, byte>.IPEventEventHandler eRecStatusChanged;
		event IPEvent<ILogicPlayer, Empty>.IPEventEventHandler eSecondControlActif;
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler eShowGangedChannels;
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler eShuttlePro;
		event IPEvent<ILogicPlayer, string>.IPEventEventHandler eSpeedFFLabelChanged;
		event IPEvent<ILogicPlayer, string>.IPEventEventHandler eSpeedFRLabelChanged;
		event IPEvent<ILogicPlayer, TimeCodeGlobalInfo>.IPEventEventHandler eTimeCodeChanged;
		event IPEvent<ILogicPlayer, uint>.IPEventEventHandler eTimeCodeInFieldChanged;
		/// <summary>
		/// The payload type is the same as the VideoFormat property.
		/// </summary>
		event IPEvent<ILogicPlayer, CIPRemoteConstants.LSM_Video>.IPEventEventHandler eVideoFormatChanged;
		event IPEvent<ILogicPlayer, CIPRemoteConstants.VideoDisplayMode>.IPEventEventHandler eVideoModeChanged;
		event IPEvent<ILogicPlayer, bool>.IPEventEventHandler eE2ALockTLOChanged;
		/// <summary>
		/// The payload type is the same as the StatePlayerSpeed property. The StatePlayer property
		/// has no event of its own type; ePlayerStateChanged carries ILogicPlayerStateChangedData
		/// instead.
		/// </summary>
		event IPEvent<ILogicPlayer, LogicStatePlayerSpeed>.IPEventEventHandler eStatePlayerSpeedChanged;
		/// <summary>
		/// CreateLockUserIDAction takes no argument, so the int user ID only reaches callers
		/// through this event.
		/// </summary>
		event IPEvent<ILogicPlayer, int>.IPEventEventHandler eLockUserIDChanged;

		/// <summary>
		/// FFSpeed and FRSpeed are read-only here. UpdateFFSpeed and UpdateFRSpeed are the setters
		/// this interface offers, and eSpeedFFLabelChanged and eSpeedFRLabelChanged carry string
		/// labels.
		/// </summary>
		ILogicFFSpeedSetting FFSpeed { get; }
		ILogicFFSpeedSetting FRSpeed { get; }
		bool LockTimeline { get; }
		/// <summary>
		/// Exposed as a mutable List, with nothing in the interface saying whether it is a copy, so
		/// callers should not modify it. eUpdateGC_Infos carries a payload of the same List type.
		/// </summary>
		List<ILogicChannelInfos> GangedChannelsInfos { get; }

		LogicModeId ModeId { get; }
		int ABRollNextPlaylistElem { get; }

		ILogicInfoPlayer InfoPlayer { get; }
		ILogicIDLSMEx TrainIDLSMEx { get; }
		/// <summary>
		/// CurrentVirtualClipID, CurrentClipID and TrainIDLSMEx share the ILogicIDLSMEx type, as do
		/// the results of GetIDLsmExFromLsmID and GetClipCIDLSMEx.
		/// </summary>
		ILogicIDLSMEx CurrentVirtualClipID { get; }
		ILogicIDLSMEx CurrentClipID { get; }
		ILogicIpdBasedPlaylistElem CurrentPlaylistElem { get; }
		ILogicAsset CurrentAsset { get; }
		ILogicAssetItem CurrentAssetItem { get; }

		/// <summary>
		/// AnUpdateInViewIsActive and UpdateInProgress are read-write flags that any holder of the
		/// interface can set.
		/// </summary>
		bool AnUpdateInViewIsActive { get; set; }
		/// <summary>
		/// The gain and output-channel properties come in plain and Synchronous pairs, and each
		/// member of a pair is separately read-write.
		/// </summary>
		int AudioGain { get; set; }
		int AudioGainSynchronous { get; set; }
		int AudioOutputChannel { get; set; }
		int AudioOutputChannelSynchronous { get; set; }
		bool AutoCheckTimelineLock { get; set; }
		/// <summary>
		/// ChannelDiffMode and ForceModePlayer are read-only here. Their changes are announced by
		/// DiffModePlayerChanged and ForceModePlayerChanged.
		/// </summary>
		LogicDiffModePlayer ChannelDiffMode { get; }
		byte ForceModePlayer { get; }
		bool ChannelIsInExclusiveConfig { get; }
		LogicLockType ChannelLockType { get; }
		ILogicChannelInfos CurrentChannelInfo { get; }
		/// <summary>
		/// CurrentElemGuidONAIR and CurrentElemPlaylistGuid are read-only Guids. The events
		/// eCurrentElemGuidONAIRChanged and eCurrentElemPlUpdated carry Guid payloads of the same
		/// type.
		/// </summary>
		Guid CurrentElemGuidONAIR { get; }
		Guid CurrentElemPlaylistGuid { get; }
		bool IsGanged { get; }
		bool IsChannelEffectivelySynchronized { get; }
		bool IsLinkedToAnExistingPlayerControler { get; }
		bool IsLinkedToPGM { get; }
		bool IsLinkedToPlaylist { get; }
		/// <summary>
		/// Among the IsLinked properties, only this one is settable.
		/// </summary>
		bool IsLinkedToRemoteB { get; set; }
		bool IsLoResPlayer { get; }
		bool IsPlayerReady { get; }
		bool IsPreloading { get; }
		bool IsPrimaryControler { get; }
		bool IsEditRecActivated { get; }
		/// <summary>
		/// Declared as a method rather than a property, so implementations may compute it on each
		/// call. CreateSnapToLiveAction is the matching factory.
		/// </summary>
		bool IsSnapToLiveAvailable();
		bool IsTimeline { get; }
		/// <summary>
		/// IsTimelineElem is read-write while IsTimeline is read-only.
		/// </summary>
		bool IsTimelineElem { get; set; }
		bool IsTrainLoaded { get; }
		bool IsWorkstationChannel { get; }
		bool IsExistAssetItemHiForAsset { get; }
		/// <summary>
		/// Tc is a plain TimeCode, while TcGlobalInfo, TcIN and TcOUT use TimeCodeGlobalInfo, the
		/// payload type of the TC events.
		/// </summary>
		TimeCode Tc { get; }
		TimeCodeGlobalInfo TcGlobalInfo { get; }
		TimeCodeGlobalInfo TcIN { get; }
		bool TCNullAllowed { get; set; }
		TimeCodeGlobalInfo TcOUT { get; }
		/// <summary>
		/// The display timecode type can be written here directly or changed through
		/// CreateChangeDisplayTCTypeAction. Both use CIPRemoteConstants.TC_PRIMARY.
		/// </summary>
		CIPRemoteConstants.TC_PRIMARY TCToDisplay { get; set; }
		/// <summary>
		/// SpeedD and SpeedN, declared further down, are both shorts. By contrast, CreatePlayAction
		/// and the preload factories take the numerator as Int16 and the denominator as UInt16.
		/// </summary>
		short SpeedD { get; }
		bool RollEngineMode { get; set; }

		/// <summary>
		/// Both are bytes. GetNumBasedOnNumIndex and GetNumIndexBasedOnNum convert between byte
		/// values in opposite directions.
		/// </summary>
		byte PlayerIndex { get; }
		byte PlayerNumber { get; }
		uint PlayerSerialNumber { get; }
		/// <summary>
		/// The void return means no result code reaches the caller, unlike the ShuttlePro factories
		/// such as CreateSetInFromShuttleProAction.
		/// </summary>
		void PlayFromShuttlePro();

		/// <summary>
		/// These IDs are ints, matching the _PlaylistId and _PlaylistItemID parameters of the
		/// playlist factories.
		/// </summary>
		int PlaylistLoadedID { get; }
		int LastPlaylistLoadedID { get; }

		/// <summary>
		/// The name and its "updated" flag are read-only here. CreateLogicalRenameClipAction is the
		/// factory that takes a new clip name.
		/// </summary>
		string LogicalNewClipName { get; }
		bool LogicalNewClipNameUpdated { get; }

		/// <summary>
		/// The next-element Guids are read-only. eNextElemGuidChanged carries a Guid of the same
		/// type.
		/// </summary>
		Guid NextElemGuidONAIR { get; }
		Guid NextElemPlaylistGuid { get; }
		bool NotifyClipIPInfo { get; set; }
		/// <summary>
		/// OnAir is settable here, and eOnAirStatusChanged carries a bool of the same type.
		/// </summary>
		bool OnAir { get; set; }
		bool LsmIsManaged { get; }

		CIPRemoteConstants.LSM_Video VideoFormat { get; }

		bool UpdateInProgress { get; set; }

		/// <summary>
		/// MachineID and the serial-number lookups (GetMachineID, GetSerialNumBasedOnMachineID) all
		/// use uint.
		/// </summary>
		uint MachineID { get; }
		bool HasControl { get; }

		uint IPD_RoutageNum { get; }

		/// <summary>
		/// Write-only: callers can set this flag through the interface but cannot read it back.
		/// </summary>
		bool InfoMustChecked { set; }

		/// <summary>
		/// LockType and ChannelLockType are separate read-only properties of the same LogicLockType
		/// type.
		/// </summary>
		LogicLockType LockType { get; }
		CIPRemoteConstants.LsmChannelImgMode ImgMode { get; }

		bool MetadataHasChanged { get; }
		short SpeedN { get; }

		LogicStatePlayer StatePlayer { get; }
		LogicStatePlayerSpeed StatePlayerSpeed { get; }
		/// <summary>
		/// This int ID has the same type as the _TLID and _timeLineId parameters of
		/// CreateLoadTimeLineAction and CreateCanILoadTheTimeLineAction.
		/// </summary>
		int TimeLineLoadedID { get; }

		/// <summary>
		/// A settable flag, distinct from the eClipIdChanged and eNextClipIdChanged events
		/// themselves.
		/// </summary>
		bool ForceIDChangedEvent { get; set; }
		/// <summary>
		/// Both options are read-write booleans, separate from the bool parameter of the
		/// GetLinkedClips overload.
		/// </summary>
		bool LinkedClipsIncludeSourceClip { get; set; }
		bool LinkedClipsIncludeGangedOnly { get; set; }
		/// <summary>
		/// Read-only here. CreateSetLoResPlayerOsdStyleAction takes a value of the same
		/// LogicLoResOsdStyle type.
		/// </summary>
		LogicLoResOsdStyle LoResPlayerOsdStyle { get; }
		bool AutoRefreshLastCreatedClips { get; set; }
		ILogicIDLSMEx GetIDLsmExFromLsmID(string _lsmID);
		ILogicIDLSMEx GetClipCIDLSMEx(int _IPClipID);
		/// <summary>
		/// As an out parameter, _AssetID must be assigned by every implementation before a normal
		/// return, and it arrives alongside the int result.
		/// </summary>
		int GetAssetItemIDFromIDAIDLSMEx(ILogicIDLSMEx _IDLSMEx, out Int32 _AssetID);
		string GetTrainName(ILogicIDLSMEx _clipID);
		List<ILogicChannelInfos> GetAllLinkedPlayer();
		int GetAssetItemID(int _AssetID);
		int GetCurrentInfoPlaySpeed();
		/// <summary>
		/// Each of these lookups has a parameterless overload and one taking an explicit clip
		/// count. All return arrays of ILogicClipSummary.
		/// </summary>
		ILogicClipSummary[] GetClipSearByCurrentTC();
		ILogicClipSummary[] GetClipSearByCurrentTC(int _NbClips);
		ILogicClipSummary[] GetLastestCreatedClips();
		ILogicClipSummary[] GetLastestCreatedClips(int _NbClips);
		ILogicClipSummary[] GetLastestLoadedClips();
		ILogicClipSummary[] GetLinkedClips();
		ILogicClipSummary[] GetLinkedClips(bool _GetFillOrKeyLinkedClip);
		CIPRemoteConstants.StorageState GetLsmState(uint _serialNum);
		uint GetMachineID(uint _SerialNumber);
		byte GetNumBasedOnNumIndex(byte _NumIndex);
		byte GetNumIndexBasedOnNum(byte _Num);
		/// <summary>
		/// The language only guarantees that the out value is assigned, not that it is meaningful.
		/// Callers should test the bool result before using _numRoutageSynchroDB.
		/// </summary>
		bool GetNumRoutageSynchroDBManagingThisLsm(uint _LsmSerialNum, out uint _numRoutageSynchroDB);
		/// <summary>
		/// GetNumUser returns a byte, while GetSerialNumBasedOnNumUser takes an int. An int above
		/// 255 can be passed in but can never come back from GetNumUser.
		/// </summary>
		byte GetNumUser(uint _SerialNumber);
		string GetPgmOrPrvPlayer();
		uint GetSerialNumBasedOnMachineID(uint _MachineID);
		void GetPlaylistID(int _lsmPlNum);
		uint GetSerialNumBasedOnNumUser(int _numUser);
		/// <summary>
		/// Unlike the plain bool IsTrainLoaded, this wraps its bool in ReturnCodeGeneric, so a
		/// result code travels with the answer.
		/// </summary>
		ReturnCodeGeneric<bool> IsATrain(int _pk);
		/// <summary>
		/// One overload names the channel and LSM serial number explicitly; the parameterless
		/// overload takes neither.
		/// </summary>
		bool GetTimelineLockedFromDB(byte _channelNum, uint _LsmSerialNumber);
		bool GetTimelineLockedFromDB();
		bool IsTimelineModeReplace { get; }
		bool IsTimelineTLOLocked { get; }
		bool IsTimelineTLOMode { get; }
		bool IsInIpEdit { get; set; }
		/// <summary>
		/// Typed as ABRollElemStatus rather than bool, the same type as the
		/// eABRollElemStatusChanged payload.
		/// </summary>
		CIPRemoteConstants.ABRollElemStatus RollModeIsPlaying { get; }

		#region CreateXXXX

		/// <summary>
		/// The factories below all return ReturnCodeGeneric around a check interface. Several
		/// overload families share one check type: CreateLoadClipAction, CreateLoadAssetAction and
		/// CreateChainAction all yield ILogicLoadClipCheck.
		/// </summary>
		ReturnCodeGeneric<ILogicAppendClipToPlaylistCheck> CreateAppendClipToPlaylistAction(int _playlistID, int _clipID, Guid _ElemGuidDest);
		ReturnCodeGeneric<ILogicAppendLiveToPlaylistCheck> CreateAppendLiveToPlaylistAction(int _playlistID);
		ReturnCodeGeneric<ILogicAppendLiveToPlaylistCheck> CreateAppendLiveToPlaylistAction(int _playlistID, Guid _ElemGuidDest);
		ReturnCodeGeneric<ILogicCanILoadThePlayListCheck> CreateCanILoadThePlayListAction(int _PlaylistId);
		ReturnCodeGeneric<ILogicCanILoadTheTimeLineCheck> CreateCanILoadTheTimeLineAction(int _timeLineId);
		ReturnCodeGeneric<ILogicChangeDisplayTCTypeCheck> CreateChangeDisplayTCTypeAction(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType);
		ReturnCodeGeneric<ILogicChangeLoopModeCheck> CreateChangeLoopModeAction();
		ReturnCodeGeneric<ILogicChangeOnAirSpeedCheck> CreateChangeOnAirSpeedAction(Int16 _Speed);
		ReturnCodeGeneric<ILogicChannelSynchronizedCheck> CreateChannelSynchronizedAction();
		ReturnCodeGeneric<ILogicClearInCheck> CreateClearInAction();
		ReturnCodeGeneric<ILogicClearInFromShuttleProCheck> CreateClearInFromShuttleProAction();
		ReturnCodeGeneric<ILogicClearInTimelineCheck> CreateClearInTimelineAction();
		ReturnCodeGeneric<ILogicClearNextAutochainCheck> CreateClearNextAutochainAction();
		ReturnCodeGeneric<ILogicClearOutCheck> CreateClearOutAction();
		ReturnCodeGeneric<ILogicClearOutFromShuttleProCheck> CreateClearOutFromShuttleProAction();
		ReturnCodeGeneric<ILogicClearOutTimelineCheck> CreateClearOutTimelineAction();
		/// <summary>
		/// Each cue factory has a parameterless form and one taking the Ctrl-key state. Both forms
		/// return the same check type.
		/// </summary>
		ReturnCodeGeneric<ILogicCueInCheck> CreateCueInAction();
		ReturnCodeGeneric<ILogicCueInCheck> CreateCueInAction(bool _ctrlKeyPressed);
		ReturnCodeGeneric<ILogicCueOutCheck> CreateCueOutAction();
		ReturnCodeGeneric<ILogicCueOutCheck> CreateCueOutAction(bool _ctrlKeyPressed);
		ReturnCodeGeneric<ILogicDeleteFillAndKeyLinkCheck> CreateDeleteFillAndKeyLinkAction();
		ReturnCodeGeneric<ILogicDoJumpCheck> CreateDoJumpAction(int _step);
		/// <summary>
		/// An int literal such as CreateDoStepAction(5) binds to the int overload; a TimeCode
		/// argument selects the other one.
		/// </summary>
		ReturnCodeGeneric<ILogicDoStepCheck> CreateDoStepAction(TimeCode _HMSF);
		ReturnCodeGeneric<ILogicDoStepCheck> CreateDoStepAction(int _step);
		ReturnCodeGeneric<ILogicDoStepInSecondsCheck> CreateDoStepInSecondsAction(int _seconds);
		ReturnCodeGeneric<ILogicDoPhotoCheck> CreateDoPhotoAction();
		ReturnCodeGeneric<ILogicFastForwardCheck> CreateFastForwardAction();
		ReturnCodeGeneric<ILogicFastRewindCheck> CreateFastRewindAction();
		/// <summary>
		/// Fetch and Goto take the same TimeCode and TC_PRIMARY pair but return different check
		/// types. CreateGotoTcAction also has a form without a TC type.
		/// </summary>
		ReturnCodeGeneric<ILogicFetchToTcCheck> CreateFetchToTcAction(TimeCode _TC, CIPRemoteConstants.TC_PRIMARY _TCType);
		/// <summary>
		/// The parameterless overload and the list-plus-bool overload return the same
		/// ILogicGangAllUnGangCheck.
		/// </summary>
		ReturnCodeGeneric<ILogicGangAllUnGangCheck> CreateGangAllUnGangAction(IList<ILogicChannelInfos> _DG, Boolean _GangorUngang);
		ReturnCodeGeneric<ILogicGangAllUnGangCheck> CreateGangAllUnGangAction();
		ReturnCodeGeneric<ILogicGangUnGangCheck> CreateGangUnGangAction(ILogicChannelInfos _ci, bool _force, bool _forcedState);
		ReturnCodeGeneric<ILogicGenerateThumbnailCheck> CreateGenerateThumbnailAction();
		ReturnCodeGeneric<ILogicGotoFieldCheck> CreateGotoFieldAction(uint _fieldValue, bool _Preload);
		ReturnCodeGeneric<ILogicGotoInFromShuttleProCheck> CreateGotoInFromShuttleProAction();
		ReturnCodeGeneric<ILogicGotoOutFromShuttleProCheck> CreateGotoOutFromShuttleProAction();
		ReturnCodeGeneric<ILogicGotoLinkedClipCheck> CreateGotoLinkedClipAction(uint _LsmSerialNum, string _Camera, Int16 _LsmID);
		ReturnCodeGeneric<ILogicGotoLinkedClipCheck> CreateGotoLinkedClipAction(ILogicIDLSMEx _idLSMEx);
		ReturnCodeGeneric<ILogicGotoNextPlaylistCheck> CreateGotoNextPlaylistAction();
		ReturnCodeGeneric<ILogicGotoPreviousPlaylistCheck> CreateGotoPreviousPlaylistAction(int _step);
		ReturnCodeGeneric<ILogicGotoPreviousPlaylistCheck> CreateGotoPreviousPlaylistAction();
		ReturnCodeGeneric<ILogicGotoRemainingTimeCheck> CreateGotoRemainingTimeAction(TimeCode _tcRermainingTimeValue, CIPRemoteConstants.TC_PRIMARY _TCType);
		ReturnCodeGeneric<ILogicGotoTrainCheck> CreateGotoTrainAction(ILogicChannelInfos _SelectedTrain, bool _live);
		ReturnCodeGeneric<ILogicGotoTcCheck> CreateGotoTcAction(TimeCode _TC, CIPRemoteConstants.TC_PRIMARY _TCType);
		ReturnCodeGeneric<ILogicGotoTcCheck> CreateGotoTcAction(TimeCode _TC);
		ReturnCodeGeneric<ILogicGrabCheck> CreateGrabAction(string _path);
		ReturnCodeGeneric<ILogicGrabCheck> CreateGrabAction();
		ReturnCodeGeneric<ILogicTakePictureCheck> CreateTakePictureAction(string _filename);
		ReturnCodeGeneric<ILogicInsertClipInPlaylistOnAirCheck> CreateInsertClipInPlaylistOnAirAction(int _assetItemID);
		ReturnCodeGeneric<ILogicJogBackCheck> CreateJogBackAction(bool _CtrlKeyPressed);
		ReturnCodeGeneric<ILogicJogBackInLoopCheck> CreateJogBackInLoopAction(bool _CtrlKeyPressed, bool _MouseLeftPressed);
		ReturnCodeGeneric<ILogicJogForwardCheck> CreateJogForwardAction(bool _CtrlKeyPressed);
		ReturnCodeGeneric<ILogicJogForwardInLoopCheck> CreateJogForwardInLoopAction(bool _CtrlKeyPressed, bool _MouseLeftPressed);
		ReturnCodeGeneric<ILogicLinkToLoResCheck> CreateLinkToLoResAction(Guid _SoftwarePlayerGuid);
		ReturnCodeGeneric<ILogicLinkToPGMCheck> CreateLinkToPGMAction(Guid _ParentWindow, UInt32 _MachineID, Byte _PlayerChannelNum);
		ReturnCodeGeneric<ILogicLinkToPGMFromShuttleCheck> CreateLinkToPGMFromShuttleAction(Guid _ParentWindow, UInt32 _MachineID, Byte _PlayerChannelIndex);
		ReturnCodeGeneric<ILogicLinkToWorkstationChannelCheck> CreateLinkToWorkstationChannelAction(Guid _ParentWindow);
		/// <summary>
		/// These defaults come from the interface and apply only when the call is made through an
		/// ILogicPlayer reference. A call on the implementing class uses that class's own defaults.
		/// </summary>
		ReturnCodeGeneric<ILogicLiveCheck> CreateLiveAction(string _camera = "", uint _lsmSN = 0, bool _CheckForGanged = true);
		ReturnCodeGeneric<ILogicLiveOnNextTrainCheck> CreateLiveOnNextTrainAction();
		ReturnCodeGeneric<ILogicLiveOnPreviousTrainCheck> CreateLiveOnPreviousTrainAction();
		/// <summary>
		/// In this family, an overload that needs no default argument beats one that does. So
		/// CreateLoadClipAction(id, tc, true) binds to the (Int32, TimeCode, bool) form, and true
		/// sets _displayFKQuery, not _loadTrainIfPossible.
		/// </summary>
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(CIPRemoteConstants.GridElementType _Type, bool _chain, Int32 _IPClipID, bool _play, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadTrainIfPossible, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(Int32 _IPClipID, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(Int32 _IPClipID, TimeCode _AtTc, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(Int32 _IPClipID, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _displayFKQuery = false);
		/// <summary>
		/// With four arguments (id, tc, true, false), this overload wins over the next one, so the
		/// fourth bool is _displayFKQuery and not _ResetInOutSetByUser. Use named arguments to
		/// reach _ResetInOutSetByUser.
		/// </summary>
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(Int32 _IPClipID, TimeCode _AtTc, bool _loadTrainIfPossible, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(Int32 _IPClipID, TimeCode _AtTc, bool _loadTrainIfPossible, bool _ResetInOutSetByUser, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(Int32 _IPClipID, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadTrainIfPossible, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(Boolean _chain, Int32 _IPClipID, bool _play, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(CIPRemoteConstants.GridElementType _Type, Boolean _chain, Int32 _IPClipID, bool _play, bool _displayFKQuery = false);
		/// <summary>
		/// A six-argument call ending in a bool binds here, not to the _loadTrainIfPossible form
		/// two lines below, so that last bool is _displayFKQuery.
		/// </summary>
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(CIPRemoteConstants.GridElementType _Type, bool _chain, Int32 _IPClipID, bool _play, TimeCode _AtTc, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(CIPRemoteConstants.GridElementType _Type, bool _chain, Int32 _IPClipID, bool _play, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(CIPRemoteConstants.GridElementType _Type, bool _chain, Int32 _IPClipID, bool _play, TimeCode _AtTc, bool _loadTrainIfPossible, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(CIPRemoteConstants.GridElementType _Type, bool _chain, Int32 _IPClipID, bool _play, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadTrainIfPossible, bool _displayFKQuery = false);
		/// <summary>
		/// These three lookups differ only by the meaning of their string, and C# cannot overload
		/// on parameter names, so they need distinct method names.
		/// </summary>
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipActionByLouthId(string _clipLouthId, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipActionByClipName(string _clipName, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipActionByVarId(string _clipVarId, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(Boolean _chain, ILogicIDLSMEx _lsmID, TimeCode _TC, CIPRemoteConstants.TC_PRIMARY _TCType, bool _play, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(ILogicIDLSMEx _lsmID, TimeCode _TC, CIPRemoteConstants.TC_PRIMARY _TCType, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(Boolean _chain, ILogicIDLSMEx _lsmID, TimeCode _TC, CIPRemoteConstants.TC_PRIMARY _TCType, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(ILogicIDLSMEx _lsmID, TimeCode _TC, bool _displayFKQuery = false);
		/// <summary>
		/// A call with four arguments (chain, lsmID, tc, true) binds here rather than to the next
		/// overload, so true sets _displayFKQuery, not _play.
		/// </summary>
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(Boolean _chain, ILogicIDLSMEx _lsmID, TimeCode _TC, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadClipAction(Boolean _chain, ILogicIDLSMEx _lsmID, TimeCode _TC, bool _play, bool _displayFKQuery = false);


        /// <summary>
        /// The asset overloads mirror the clip family and return ILogicLoadClipCheck too. Only the
        /// longest one exposes chain, play and train-loading flags.
        /// </summary>
        ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadAssetAction(int _AssetID, TimeCode _AtTC, bool _displayFKQuery = false);
        ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadAssetAction(int _AssetID, TimeCode _AtTC, CIPRemoteConstants.TC_PRIMARY _TCType, bool _displayFKQuery = false);
        ReturnCodeGeneric<ILogicLoadClipCheck> CreateLoadAssetAction(int _AssetID, TimeCode _AtTC, CIPRemoteConstants.TC_PRIMARY _TCType, bool _Chain, bool _Play, bool _LoadTrainIfPossible, bool _displayFKQuery = false);

		/// <summary>
		/// Returns the same ILogicLoadClipCheck as the load factories.
		/// </summary>
		ReturnCodeGeneric<ILogicLoadClipCheck> CreateChainAction(int _IPClipID, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadNextGangedClipCheck> CreateLoadNextGangedClipAction();
		ReturnCodeGeneric<ILogicLoadPreviousGangedClipCheck> CreateLoadPreviousGangedClipAction();
		ReturnCodeGeneric<ILogicLockPanelCheck> CreateLockPanelAction();
		ReturnCodeGeneric<ILogicLoadTimeLineCheck> CreateLoadTimeLineAction(int _TLID);
		/// <summary>
		/// CreateLoadPlayListAction(id, true) binds to the (int, bool _InPlay) form, because
		/// neither Guid nor ILogicIpdBasedPlaylistElem accepts a bool. Passing null as the second
		/// argument binds to the element form, since Guid is a struct.
		/// </summary>
		ReturnCodeGeneric<ILogicLoadPlayListCheck> CreateLoadPlayListAction(int _PlaylistItemID, ILogicIpdBasedPlaylistElem _elem, bool _ForcePreloadEvenIfPLIsAlreadyLoaded, bool _InPlay, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadPlayListCheck> CreateLoadPlayListAction(int _PlaylistItemID, Guid _elemGuid, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadPlayListCheck> CreateLoadPlayListAction(int _PlaylistItemID, bool _InPlay, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicLoadPlayListCheck> CreateLoadPlayListAction(int _PlaylistItemID, ILogicIpdBasedPlaylistElem _elem, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicUnloadPlaylistOnSWPCheck> CreateUnloadPlaylistOnSWPAction();
		ReturnCodeGeneric<ILogicGotoPlayListElemCheck> CreateGotoPlayListElemAction(ILogicIpdBasedPlaylistElem _index);
		ReturnCodeGeneric<ILogicLockUserIDCheck> CreateLockUserIDAction();
		ReturnCodeGeneric<ILogicLoopElemPlaylistOnAirCheck> CreateLoopElemPlaylistOnAirAction();
		ReturnCodeGeneric<ILogicLogicalRenameClipCheck> CreateLogicalRenameClipAction(string _ClipName);
		/// <summary>
		/// This parameter has no leading underscore, so a named argument must be spelled
		/// CheckForGangedClips exactly.
		/// </summary>
		ReturnCodeGeneric<ILogicDoChangePlayoutCheck> CreateDoChangePlayoutAction(ILogicIDLSMEx _idLsm, bool _live, bool CheckForGangedClips = true, bool _play = false);
		/// <summary>
		/// The chain and load factories take the same clip, field and borne arguments; only the
		/// load form adds the play and FK-query options.
		/// </summary>
		ReturnCodeGeneric<ILogicDoClipChainCheck> CreateDoClipChainAction(ILogicIDLSMEx _clip, uint _field, Byte _borneType, uint _borneIn, uint _borneOut);
		ReturnCodeGeneric<ILogicDoClipLoadCheck> CreateDoClipLoadAction(ILogicIDLSMEx _clip, uint _field, Byte _borneType, uint _borneIn, uint _borneOut, bool _play = false, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicSnapToLiveCheck> CreateSnapToLiveAction();
		ReturnCodeGeneric<ILogicStopJogLoopCheck> CreateStopJogLoopAction();
		ReturnCodeGeneric<ILogicSwitch2ndControlCheck> CreateSwitch2ndControlAction();
		ReturnCodeGeneric<ILogicSyncChannelCheck> CreateSyncChannelAction();
		ReturnCodeGeneric<ILogicSynchronizeGangChannelCheck> CreateSynchronizeGangChannelAction();
		ReturnCodeGeneric<ILogicTakeCheck> CreateTakeAction();
		ReturnCodeGeneric<ILogicUnLinkCheck> CreateUnLinkAction(Boolean _UnlinkBeforeLink);
		ReturnCodeGeneric<ILogicShowHideVideoDisplayCheck> CreateShowHideVideoDisplayAction();
		ReturnCodeGeneric<ILogicSetInFromShuttleProCheck> CreateSetInFromShuttleProAction();
		ReturnCodeGeneric<ILogicSetOutFromShuttleProCheck> CreateSetOutFromShuttleProAction();
		ReturnCodeGeneric<ILogicSetOSDModeCheck> CreateSetOSDModeAction();
		ReturnCodeGeneric<ILogicSetAsRunLogCheck> CreateSetAsRunLogAction(bool _Active);
		ReturnCodeGeneric<ILogicSetClipProtectedStatusCheck> CreateSetClipProtectedStatusAction(int _assetItemID, CIPRemoteConstants.LsmClipProtectedStatus _protectedStatus);
		ReturnCodeGeneric<ILogicSetEndCueParamCheck> CreateSetEndCueParamAction(Byte _numGPI, Byte _TypeGpi, UInt16 _duration);
		ReturnCodeGeneric<ILogicSetEndCuePrerollCheck> CreateSetEndCuePrerollAction(UInt16 _ValPreroll);
		ReturnCodeGeneric<ILogicSetImgModeCheck> CreateSetImgModeAction(CIPRemoteConstants.LsmChannelImgMode _ImgMode);
		ReturnCodeGeneric<ILogicSetLimitCheck> CreateSetLimitAction(UInt32 _borneIn, UInt32 _borneout);
		ReturnCodeGeneric<ILogicSetPostRollDurationCheck> CreateSetPostRollDurationAction(short _postRollDuration);
		ReturnCodeGeneric<ILogicStopPlayCheck> CreateStopPlayAction(bool _VerifyOnAir);
		ReturnCodeGeneric<ILogicSetPostRollCheck> CreateSetPostRollAction(UInt16 _postRollType, bool _nextBreak);
		/// <summary>
		/// All four preload overloads start with the same six arguments. The later ones add cue
		/// flags, a TimeCode, or a play byte with a signed numerator and an unsigned denominator.
		/// </summary>
		ReturnCodeGeneric<ILogicPreloadPlaylistCheck> CreatePreloadPlaylistAction(ILogicIpdBasedPlaylistItem _PlaylistItem, Guid _ElemGuid, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicPreloadPlaylistCheck> CreatePreloadPlaylistAction(ILogicIpdBasedPlaylistItem _PlaylistItem, Guid _ElemGuid, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, TimeCode _TC, bool _CueIn, bool _CueOUt, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicPreloadPlaylistCheck> CreatePreloadPlaylistAction(ILogicIpdBasedPlaylistItem _PlaylistItem, Guid _ElemGuid, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _play, Int16 _speedN, UInt16 _speedD, bool _CueIn, bool _CueOUt, bool _displayFKQuery = false);
		ReturnCodeGeneric<ILogicPreloadPlaylistCheck> CreatePreloadPlaylistAction(ILogicIpdBasedPlaylistItem _PlaylistItem, Guid _ElemGuid, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _play, Int16 _speedN, UInt16 _speedD, bool _CueIn, bool _CueOUt, TimeCode _tc, bool _displayFKQuery = false);
		/// <summary>
		/// This overload takes the same (GridElementType, Int32) pair as IsAutochainCapable, which
		/// can be called first with identical arguments.
		/// </summary>
		ReturnCodeGeneric<ILogicSetNextAutochainCheck> CreateSetNextAutochainAction(CIPRemoteConstants.GridElementType _Type, Int32 _IPClipID);
		ReturnCodeGeneric<ILogicSetNextAutochainCheck> CreateSetNextAutochainAction(ILogicIpdBasedPlaylistElem _ple, UInt32 _videoBorneOut);
		ReturnCodeGeneric<ILogicSetCurrentAutochainCheck> CreateSetCurrentAutochainAction(CIPRemoteConstants.GridElementType _Type, Int32 _IPClipID, Boolean _Play);
		ReturnCodeGeneric<ILogicMarkInCheck> CreateMarkInAction();
		ReturnCodeGeneric<ILogicMarkOutCheck> CreateMarkOutAction();
		ReturnCodeGeneric<ILogicNextCheck> CreateNextAction();
		/// <summary>
		/// CreateNextAction(2) binds to the int overload and CreateNextAction(true) to the bool
		/// one. A null argument can only reach the ILogicIpdBasedPlaylistElem overload.
		/// </summary>
		ReturnCodeGeneric<ILogicNextCheck> CreateNextAction(bool _checkPlaylist);
		ReturnCodeGeneric<ILogicNextCheck> CreateNextAction(int _step);
		ReturnCodeGeneric<ILogicNextCheck> CreateNextAction(ILogicIpdBasedPlaylistElem _playlistElem);
		ReturnCodeGeneric<ILogicPauseCheck> CreatePauseAction();
		ReturnCodeGeneric<ILogicPauseOnOtherClipCheck> CreatePauseOnOtherClipAction(ILogicClipSummary _ClipSummary);
		ReturnCodeGeneric<ILogicPauseOnOtherClipCheck> CreatePauseOnOtherClipAction(ILogicClipSummary _ClipSummary, bool _resetInOut);
		ReturnCodeGeneric<ILogicOpenChannelCheck> CreateOpenChannelAction(Guid ParentWindow, ILogicChannelInfos _channel);
		ReturnCodeGeneric<ILogicOpenChannelCheck> CreateOpenChannelAction(Guid ParentWindow, UInt32 _serialNumber, CIPRemoteConstants.LsmChannelType _type, Byte _num);
		/// <summary>
		/// CreatePlayAction(null) binds to this nullable form. A constant such as
		/// CreatePlayAction(100) converts to Int16? as well.
		/// </summary>
		ReturnCodeGeneric<ILogicPlayCheck> CreatePlayAction(Int16? _speed);
		ReturnCodeGeneric<ILogicPlayCheck> CreatePlayAction(Int16? _speed, bool _hiPriority);
		ReturnCodeGeneric<ILogicPlayCheck> CreatePlayAction(Int16? _speed, bool _hiPriority, bool _editMode);
		ReturnCodeGeneric<ILogicPlayCheck> CreatePlayAction(Int16? _speed, bool _hiPriority, bool _editMode, bool _isPlayVar);
		/// <summary>
		/// Passing a short and a ushort selects this form, whereas a short and a bool selects the
		/// Int16? overload with _hiPriority. The longer forms add the limit check and the wheel
		/// mode.
		/// </summary>
		ReturnCodeGeneric<ILogicPlayCheck> CreatePlayAction(Int16 _speedN, UInt16 _speedD);
		ReturnCodeGeneric<ILogicPlayCheck> CreatePlayAction(Int16 _speedN, UInt16 _speedD, bool _hiPriority);
		ReturnCodeGeneric<ILogicPlayCheck> CreatePlayAction(Int16 _speedN, UInt16 _speedD, bool _hiPriority, bool _editMode);
		ReturnCodeGeneric<ILogicPlayCheck> CreatePlayAction(Int16 _speedN, UInt16 _speedD, bool _hiPriority, bool _editMode, bool _isPlayVar);
		ReturnCodeGeneric<ILogicPlayCheck> CreatePlayAction(Int16 _speedN, UInt16 _speedD, bool _hiPriority, bool _editMode, bool _isPlayVar, bool _checkLimit);
		ReturnCodeGeneric<ILogicPlayCheck> CreatePlayAction(Int16 _speedN, UInt16 _speedD, bool _hiPriority, bool _editMode, bool _isPlayVar, bool _checkLimit, CIPRemoteConstants.RemoteBWheelMode _wheelMode);
		ReturnCodeGeneric<ILogicPlayBetweenMarksCheck> CreatePlayBetweenMarksAction();
		ReturnCodeGeneric<ILogicPlayVarCheck> CreatePlayVarAction();
		ReturnCodeGeneric<ILogicPreLoadMediaItemCheck> CreatePreLoadMediaItemAction(int _mediaItemID);
		/// <summary>
		/// The three timeline preload overloads extend one another: first play and speed, then
		/// instance and the FIFO flag.
		/// </summary>
		ReturnCodeGeneric<ILogicPreloadTimelineCheck> CreatePreloadTimelineAction(Byte _numTL, UInt16 _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff);
		ReturnCodeGeneric<ILogicPreloadTimelineCheck> CreatePreloadTimelineAction(Byte _numTL, UInt16 _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, Byte _play, Int16 _speedN, UInt16 _speedD);
		ReturnCodeGeneric<ILogicPreloadTimelineCheck> CreatePreloadTimelineAction(Byte _numTL, UInt16 _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, Byte _play, Int16 _speedN, UInt16 _speedD, Byte _instance, bool _insFIFO);
		ReturnCodeGeneric<ILogicPreviewTransitionCheck> CreatePreviewTransitionAction();
		ReturnCodeGeneric<ILogicRecuePlaylistCheck> CreateRecuePlaylistAction();
		ReturnCodeGeneric<ILogicRemoveGCCheck> CreateRemoveGCAction(ILogicChannelInfos _ci);
		ReturnCodeGeneric<ILogicRemoveLoopModeCheck> CreateRemoveLoopModeAction();
		ReturnCodeGeneric<ILogicResetBlackScreenCheck> CreateResetBlackScreenAction();
		ReturnCodeGeneric<ILogicResetInOutCheck> CreateResetInOutAction(bool _resetIn, bool _resetOut);
		ReturnCodeGeneric<ILogicResetInOutToOriginalValueCheck> CreateResetInOutToOriginalValueAction();
		ReturnCodeGeneric<ILogicReturnCheck> CreateReturnAction();
		ReturnCodeGeneric<ILogicSetBlackScreenCheck> CreateSetBlackScreenAction();
		/// <summary>
		/// The parameterless form and this one return the same ILogicSetBlackScreenCheck.
		/// </summary>
		ReturnCodeGeneric<ILogicSetBlackScreenCheck> CreateSetBlackScreenAction(bool _setToIdle);
		ReturnCodeGeneric<ILogicSelectNextGangedChannelCheck> CreateSelectNextGangedChannelAction(Guid _ParentWindow);
		ReturnCodeGeneric<ILogicSelectPreviousGangedChannelCheck> CreateSelectPreviousGangedChannelAction(Guid _ParentWindow);
		ReturnCodeGeneric<ILogicSkipCheck> CreateSkipAction();
		ReturnCodeGeneric<ILogicSkipCheck> CreateSkipAction(ILogicIpdBasedPlaylistElem _playlistElem);
		ReturnCodeGeneric<ILogicSetEndCueCheck> CreateSetEndCueAction(bool _endCueOn_Off);
		ReturnCodeGeneric<ILogicToggleGangUngangCheck> CreateToggleGangUngangAction();
		/// <summary>
		/// In and Out are set from a TimeCode together with its TC_PRIMARY type, the same pair used
		/// by CreateGotoTcAction.
		/// </summary>
		ReturnCodeGeneric<ILogicSetInCheck> CreateSetInAction(TimeCode _TimeCode, CIPRemoteConstants.TC_PRIMARY _TCType);
		ReturnCodeGeneric<ILogicSetOutCheck> CreateSetOutAction(TimeCode _TimeCode, CIPRemoteConstants.TC_PRIMARY _TCType);
		ReturnCodeGeneric<ILogicUpdateDataGCCheck> CreateUpdateDataGCAction(int _group);
		/// <summary>
		/// Both string names default to null through the interface. As with CreateLiveAction, a
		/// call on the implementing class uses that class's own defaults.
		/// </summary>
		ReturnCodeGeneric<ILogicUpdateClipCheck> CreateUpdateClipAction(ILogicClipIPInfosUpdatable _clipInfos, ILogicMetaDataProfile _Profile, string _clipName = null, string _tapeId = null);
		ReturnCodeGeneric<ILogicSaveNewClipCheck> CreateSaveNewClipAction();
		ReturnCodeGeneric<ILogicDoLoadElemPlaylistCheck> CreateDoLoadElemPlaylistAction(ILogicIpdBasedPlaylistElem elem, bool _preloadAndPlay = false);
		/// <summary>
		/// _CheckField defaults to true when called through the interface, so callers must pass
		/// false explicitly to skip the field check.
		/// </summary>
		ReturnCodeGeneric<ILogicUpdatePLaylistElemCheck> CreateUpdatePLaylistElemAction(Guid _elemGuid, UInt32 _fieldIn, UInt32 _fieldOut, bool _CheckField = true);
		ReturnCodeGeneric<ILogicGetSoftwarePlayerDisplayCheck> CreateGetSoftwarePlayerDisplayAction();
		ReturnCodeGeneric<ILogicSetLoResPlayerOsdStyleCheck> CreateSetLoResPlayerOsdStyleAction(LogicLoResOsdStyle _style);
		#endregion


		/// <summary>
		/// Both numerator and denominator are unsigned here, unlike CreatePlayAction, whose Int16
		/// numerator can be negative.
		/// </summary>
		void UpdateFFSpeed(UInt16 num, UInt16 den);
		void UpdateFRSpeed(UInt16 num, UInt16 den);

		bool IsAutochainCapable(CIPRemoteConstants.GridElementType _Type, Int32 _IPClipID);
		/// <summary>
		/// The bool is wrapped in ReturnCodeGeneric, so callers receive a result code alongside the
		/// answer for the given primary and secondary channel numbers.
		/// </summary>
		ReturnCodeGeneric<bool> IsSecondaryControlled(byte _primaryChannelNum, byte _secondaryChannelNum);
		void Destroy();
		void DoCheckLocks();

        /// <summary>
        /// LogicData.ILogicAssetItem resolves inside the enclosing Logic namespace, so it names the
        /// same type as the unqualified ILogicAssetItem imported at the top. Both lookups take an
        /// int and return that type.
        /// </summary>
        LogicData.ILogicAssetItem GetClipAssetItemTcInOut(int _id);
        LogicData.ILogicAssetItem GetClipAssetTcInOut(int _id);

		/// <summary>
		/// With the second argument set to true, any call to LoadPlayList is a compile-time error,
		/// so implementations must still declare it but callers cannot use it.
		/// </summary>
		[Obsolete("XYZ : Etait utilisé pour faire un make online sur l'XT correspondant. Il faut maintenant passer directement par la LogicPlaylist",true)]
		void LoadPlayList(Int32 _PlaylistItemID);
	}
}
