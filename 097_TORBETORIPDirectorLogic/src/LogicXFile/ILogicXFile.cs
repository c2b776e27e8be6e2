/*
 * Declares two internal enums and an internal interface that extends ILogicMngtActionBase. The
 * interface groups get-only counters, three typed events, query methods and a large set of factory
 * methods. The enums are the arguments of CanI and CanIDirectoryOp. Queries answer with bool,
 * ReturnCode or ReturnCodeGeneric<T>, sometimes with extra out parameters, so callers have to
 * check the code before using a wrapped or out value. Every Create...Action method returns a
 * ReturnCodeGeneric wrapping a dedicated ...Check interface. Many of them end with a params int[]
 * ID list placed after optional TimeCode bounds that default to null, so passing IDs by position
 * needs every earlier optional argument first.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    /// <summary>
    /// Operation kind passed to CanIDirectoryOp. No member has the value 0, so
    /// default(LogicDirectoryOp), and any uninitialised field of this type, matches neither READ
    /// nor WRITE.
    /// </summary>
    internal enum LogicDirectoryOp
    {
        READ = 1,
        WRITE = 2,
    }

    /// <summary>
    /// Action kind passed to CanI together with target IDs. The values 1, 2, 4 and 8 each use a
    /// distinct bit, so a cast such as (LogicTARGETAction)(2 | 8) yields 10, which matches no named
    /// member. The enum has no FlagsAttribute, so ToString on such a value prints the number. Like
    /// LogicDirectoryOp, it has no zero member.
    /// </summary>
    internal enum LogicTARGETAction
	{
		/// <summary>
		/// Create a target
		/// </summary>
		CREATE_TARGET = 1,
		/// <summary>
		/// Modify a target
		/// </summary>
		MODIFY_TARGET = 2,
		/// <summary>
		/// Delete a target
		/// </summary>
		DELETE_TARGET = 4,
        /// <summary>
        /// View a target
        /// </summary>
        VIEW_TARGET = 8,
	}

    /// <summary>
    /// Internal, so only code in this assembly, or one granted friend access, can implement or
    /// consume it. Implementers must also supply every member inherited from ILogicMngtActionBase
    /// alongside those declared here.
    /// </summary>
    internal interface ILogicXFile : ILogicMngtActionBase
    {
        /// <summary>
        /// Exposed get-only through this interface, so consumers can read it but not reset it. The
        /// int type gives no guarantee that it is non-negative or that it only grows.
        /// </summary>
        int TargetsLocalrevision { get; }
        /// <summary>
        /// Get-only int, so nothing here rules out 0 or negative values; code that compares a clip
        /// count against it should handle both.
        /// </summary>
        int MaxClip { get; }
        /// <summary>
        /// Despite the name, the int type does not bound it to 0..100; any clamping has to come
        /// from the implementation.
        /// </summary>
        int ClipCreationPercentage { get; }
        /// <summary>
        /// Nb clips on the backup robot
        /// </summary>
        int NbClips { get; }
        /// <summary>
        /// Remaining time in seconds for transfert operations
        /// </summary>
        int RemainingTimeInSecondToTransfert { get; }

		#region ILogicXFile Members
        
        /// <summary>
        /// Its payload type is IEmpty, unlike the other two events, so a handler receives no job or
        /// Guid and has to read any fresh values from this interface's members.
        /// </summary>
        event IPEvent<ILogicXFile, IEmpty>.IPEventEventHandler eClipCreationAndDurationLimitUpdated;
        /// <summary>
        /// Delivers an ILogicTargetHistoryJob, the same type returned by the two
        /// GetTargetHistoryJob... lookups and accepted by CreateCancelJobAction, so a handler can
        /// pass the received job straight into that factory.
        /// </summary>
        event IPEvent<ILogicXFile, ILogicTargetHistoryJob>.IPEventEventHandler eTargetHistoryJobUpdated;
        /// <summary>
        /// The payload is a bare Guid, so a handler has to match it against identifiers it already
        /// holds to know which operation ended.
        /// </summary>
        event IPEvent<ILogicXFile, Guid>.IPEventEventHandler eArchiveOperationFinished;
        #endregion

        /// <summary>
        /// Answers with a ReturnCode rather than a bool, so callers must compare against specific
        /// ReturnCode values instead of testing a truth value; the signature does not say which
        /// code means the name is taken.
        /// </summary>
        ReturnCode TargetNameAlreadyExist(string _Name);

        /// <summary>
        /// Takes no arguments, so its answer cannot depend on which elements are being sent;
        /// CanISendToDefaultArchive is the variant that also receives an element type and an ID
        /// list.
        /// </summary>
        bool CanSendToDefaultNearLine();

        /// <summary>
        /// Check license for MediaManagement menu view
        /// This check is not on Logic Action CanI for Qt Gui
        /// Only for Gui view
        /// </summary>
        bool CanIViewMediaMgmtViews();

        /// <summary>
        /// Because _AssetIDs is a params array, CanWeRestoreAsset(sn) passes an empty array rather
        /// than null, and CanWeRestoreAsset(sn, 4, 9) passes { 4, 9 }. CreateRestoreAssetAction
        /// takes the same kind of uint destination serial number first.
        /// </summary>
        bool CanWeRestoreAsset(uint _DestinationSerialNum, params int[] _AssetIDs);

        /// <summary>
        /// Two out results: a dictionary keyed by int and a bool? default status. The nullable has
        /// three states, true, false and null, so callers must handle null separately rather than
        /// reading it as false. C# requires both outs to be assigned on every normal return, but
        /// their contents only matter as far as the ReturnCode allows.
        /// </summary>
        ReturnCode GetAllXMLUnitAliveStatus(out Dictionary<int, bool> _XMLUnitAliveStatus, out bool? _DefaultXMLUnitAliveStatus);

        /// <summary>
        /// Identifies the element by four values at once: a playlist element ID, an asset item ID,
        /// an asset ID and a Guid. _ProgressPCT is assigned on every normal return, as C# requires,
        /// so callers should look at the bool result before using it. The int type does not
        /// restrict it to 0..100.
        /// </summary>
        bool GetProgressForPlaylistElem(int _PlaylistElemID, int _AssetItemID, int _AssetID, Guid _ElemGuid, out int _ProgressPCT);

		/// <summary>
        /// Use only for checkAssetForClip method from IngestScheduler
		/// Get target history job record from local interface.
		/// </summary>
		/// <param name="_AssetItemID"></param>
		/// <returns>null if not found</returns>
        ILogicTargetHistoryJob GetTargetHistoryJobCheckAssetForClipIDInTM(int _AssetItemID);

        /// <summary>
        /// Get target history job record from local interface.
        /// </summary>
        /// <param name="_AssetItemID">Asset item ID</param>
        /// <returns>null if not found</returns>
        ILogicTargetHistoryJob GetTargetHistoryJobForClipIDForIngestScheduler(int _AssetItemID);

        /// <summary>
        /// Get targets from local interface.
        /// </summary>
        /// <returns>Null if Local interface not ready</returns>
        ILogicList<ILogicTarget> GetTargets();

        /// <summary>
        /// Get targets with "Marked for delete" argument set to TRUE
        /// </summary>
        ILogicList<ILogicTarget> GetTargetsToDelete();

        /// <summary>
		/// Get Total transfer duration for the current session
		/// </summary>
		/// <returns>the total transfer duration</returns>
        uint GetTotalTransferDurationRunning();

        /// <summary>
		/// Get Total transfer duration for the current session
		/// </summary>
		/// <returns>the total transfer duration</returns>
        uint GetTotalTransferDurationRunning(bool _OnlyForCurrentUser);

        /// <summary>
        /// Wraps a list of uint serial numbers in a ReturnCodeGeneric for one uint LSM serial
        /// number. Compare GetXTSerialNumHavingAGbEhtInterface, which takes no argument and returns
        /// the same type.
        /// </summary>
        ReturnCodeGeneric<List<uint>> GetXMLUnitTypeIPIsXTWithGbEth(uint _LsmSerialNum);

        /// <summary>
        /// Get XT unit connection and warning status from the SerialNum
        /// </summary>
        /// <param name="_LSMSerialNum">LSM serial number</param>
        /// <param name="_online">Indicates if the XT is online</param>
        /// <param name="_warnings">Bitfield of the warnings set by the system</param>
        bool GetXMLUnitWarning(uint _LSMSerialNum, out bool _online, out CIPRemoteConstants.SourceItemWarning _warnings);


        ///<summary>
        /// Get all IPI serial numbers that have at least one gigabit interface. 
        /// </summary>
        ReturnCodeGeneric<List<uint>> GetXTSerialNumHavingAGbEhtInterface();

        /// <summary>
        /// This method and the next two share one shape: no arguments and a ReturnCodeGeneric
        /// around a Dictionary&lt;int, string&gt;. Keys are therefore unique, and each int maps to
        /// exactly one string.
        /// </summary>
        ReturnCodeGeneric<Dictionary<int, string>> GetAllNetworkXTWithoutModeFilter();

        /// <summary>
        /// Differs from its two neighbours only by name. Merging their dictionaries by key means
        /// deciding which string wins when both contain the same int.
        /// </summary>
        ReturnCodeGeneric<Dictionary<int, string>> GetAllNetworkXTWithIP();

        ReturnCodeGeneric<Dictionary<int, string>> GetAllNetworkXTGigabit();

        /// <summary>
        /// Takes the serial number as a signed int, whereas the other serial-number parameters in
        /// this interface are uint, so callers holding a uint must cast. The signature does not
        /// describe the wrapped int result.
        /// </summary>
        ReturnCodeGeneric<int> RecreateAllThumbnails(int SerialNumber);

        /// <summary>
        /// Returns a bool and also writes _changed, so there are two separate answers. C#
        /// guarantees _changed is assigned on a normal return, so check the return value before
        /// trusting it. This overload takes a List&lt;int&gt; of asset IDs; the next takes a single
        /// ID.
        /// </summary>
        bool HaveBoudariesChanged(List<int> _assetIDs, TimeCode _tcIn, TimeCode _tcOut, out bool _changed);
        /// <summary>
        /// Single-ID counterpart of the previous overload, with the same two TimeCode bounds and
        /// the same bool-plus-out result.
        /// </summary>
        bool HaveBoudariesChanged(int _assetID, TimeCode _tcIn, TimeCode _tcOut, out bool _changed);

        /// <summary>
        /// First of six IsXFileAccessible overloads. The first five form a chain in which each adds
        /// one parameter to the previous one: XML unit, storage, an error-launch flag, and finally
        /// the out _errCode and _errArgs.
        /// </summary>
        bool IsXFileAccessible();
        bool IsXFileAccessible(ILogicXMLUnit _xmlUnit);
        bool IsXFileAccessible(ILogicXMLUnit _xmlUnit, ILogicStorage _storage);
        bool IsXFileAccessible(ILogicXMLUnit _xmlUnit, ILogicStorage _storage, bool _launchXFileError);
        /// <summary>
        /// The only overload that returns error details. Both _errCode and _errArgs are out
        /// parameters, so they are assigned on every normal return. _errArgs is an object[] whose
        /// length the signature leaves open.
        /// </summary>
        bool IsXFileAccessible(ILogicXMLUnit _xmlUnit, ILogicStorage _storage, bool _launchXFileError, out string _errCode, out object[] _errArgs);
        /// <summary>
        /// Sits outside the chain: it identifies the XFile by an int ID instead of by unit and
        /// storage objects.
        /// </summary>
        bool IsXFileAccessible(int _xFileID);

        /// <summary>
        /// This default-archive variant names its list parameter IDs without the leading
        /// underscore, while CanISendToArchive below uses _IDs. Callers using named arguments must
        /// spell it differently for each method.
        /// </summary>
        ReturnCode CanISendToDefaultArchive(LogicElementType _ElementType, List<int> IDs);

        /// <summary>
        /// Check if sending an element (clipID or PlaylistID or encodeJobID..) to archive is not forbidden because the submission queue is too big
        /// (a message will appear on IPDirector GUI to inform the user)
        /// </summary>
        /// <param name="_ElementType">Type of elemet to be considered</param>
        /// <param name="_IDs">List of submitted IDs to be considered</param>
        /// <returns>SUCCESS if we can copy, APORTED_OPERATION_DO_NOT_SHOW_MESSAGE or APORTED_OPERATION_SHOW_MESSAGE if forbidden</returns>
        ReturnCode CanISendToArchive(LogicElementType _ElementType, List<int> _IDs);

        /// <summary>
        /// Get-only int queue counter; the interface offers no member to set or clear it.
        /// </summary>
        int QueueSize { get; }

        /// <summary>
        /// Returns ReturnCodeGeneric&lt;bool&gt;, so the caller gets both a code and a bool.
        /// _TargetIDs is params: CanI(LogicTARGETAction.DELETE_TARGET, 3, 7) passes { 3, 7 }, and
        /// CanI(LogicTARGETAction.CREATE_TARGET) passes an empty array.
        /// </summary>
        ReturnCodeGeneric<bool> CanI(LogicTARGETAction _Action, params int[] _TargetIDs);

        /// <summary>
        /// Pairs a LogicDirectoryOp with an int directory destination. PrepareMoveMediaItem,
        /// CreateCopyMediaItemAction and CreateMoveMediaItemAction take the same kind of int as
        /// _DirectoryDestination.
        /// </summary>
        ReturnCodeGeneric<bool> CanIDirectoryOp(LogicDirectoryOp _DirectoryOp, int _DirectoryDestination);
        
        /// <summary>
        /// The storage comes wrapped with a return code, so callers should check that code before
        /// using the ILogicStorage. One use is handing it to the IsXFileAccessible overloads that
        /// take a storage.
        /// </summary>
        ReturnCodeGeneric<ILogicStorage> GetDefaultNearline();

        /// <summary>
        /// Same parameter list as CreateMoveMediaItemAction, but it returns ILogicMoveMediaData
        /// rather than a check object. Because the IDs are params, PrepareMoveMediaItem(dir) passes
        /// an empty array.
        /// </summary>
        ReturnCodeGeneric<ILogicMoveMediaData> PrepareMoveMediaItem(int _DirectoryDestination, params int[] _MediaItemIDs);

        /// <summary>
        /// Counterpart of GetDefaultNearline with the same wrapped ILogicStorage return type.
        /// </summary>
        ReturnCodeGeneric<ILogicStorage> GetDefaultXT();

        /// <summary>
        /// Takes IList&lt;int&gt;, so both an int[] and a List&lt;int&gt; fit. The answer is a bool
        /// wrapped beside a return code.
        /// </summary>
        ReturnCodeGeneric<bool> AreJobsCancellable(IList<int> _jobIds);
        
        #region Create Action

        /// <summary>
        /// Batch cancel by a list of job IDs; CreateCancelJobAction below handles a single job,
        /// either by object or by ID.
        /// </summary>
        ReturnCodeGeneric<ILogicCancelTargetHistoryJobCheck> CreateCancelTargetHistoryJobAction(IList<int> _TargetHistoryJobIds);
        /// <summary>
        /// All seven parameters are required and none has a default, so every call supplies
        /// _TargetName, _WrappingFormat, _XMLUnit, _BackUpDirectory, _GenerateXMLMetadata,
        /// _XMLMetadataDirectory and _WithTargetAccess in this order.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateTargetCheck> CreateCreateTargetAction(string _TargetName,
                                                                                CIPRemoteConstants.XFileWrappingFormat _WrappingFormat,
                                                                                ILogicXMLUnit _XMLUnit,
                                                                                string _BackUpDirectory,
                                                                                bool _GenerateXMLMetadata,
                                                                                string _XMLMetadataDirectory,
                                                                                bool _WithTargetAccess);
        /// <summary>
        /// Takes a List&lt;int&gt; rather than a params array, so callers must build a list even
        /// when removing a single target.
        /// </summary>
        ReturnCodeGeneric<ILogicRemoveTargetCheck> CreateRemoveTargetAction(List<int> _TargetIDs);


        /// <summary>
        /// Everything after _sourceId is optional and _assetIDs is a params array. Asset IDs can
        /// therefore go by position only after _userID, _tcIn, _tcOut, _silentMode and
        /// _operationId, or be passed by name, as in CreateArchiveAssetAction(unit, src, _assetIDs:
        /// new[] { 12 }). Omitted arguments supply -1 for _userID and null for the TimeCodes.
        /// </summary>
        ReturnCodeGeneric<ILogicArchiveAssetCheck> CreateArchiveAssetAction(int _BackupUnitID,
                                                                            Guid _sourceId,
                                                                            int _userID = -1,
                                                                            TimeCode _tcIn = null,
                                                                            TimeCode _tcOut = null,
                                                                            bool _silentMode = false,
                                                                            string _operationId = null,
                                                                            params int[] _assetIDs);

        /// <summary>
        /// Differs from the previous overload only by _userManager placed before the IDs. A
        /// positional int in the eighth slot cannot convert to ILogicUserManager, so such calls
        /// bind to the previous overload; reaching this one with IDs needs a manager argument or
        /// named arguments.
        /// </summary>
        ReturnCodeGeneric<ILogicArchiveAssetCheck> CreateArchiveAssetAction(int _BackupUnitID,
                                                                            Guid _sourceId,
                                                                            int _userID = -1,
                                                                            TimeCode _tcIn = null,
                                                                            TimeCode _tcOut = null,
                                                                            bool _silentMode = false,
                                                                            string _operationId = null,
                                                                            ILogicUserManager _userManager = null,
                                                                            params int[] _assetIDs);
        
        /// <summary>
        /// Takes no Guid, unlike the asset variant, and adds _findByAsset and _WithGuardBands.
        /// _WithGuardBands defaults to true while the other bools default to false, so omitting it
        /// passes true.
        /// </summary>
        ReturnCodeGeneric<ILogicArchiveAssetCheck> CreateArchiveAssetItemAction(int _BackupUnitID,
                                                                                int _userID = -1,
                                                                                TimeCode _tcIn = null,
                                                                                TimeCode _tcOut = null,
                                                                                bool _findByAsset = false,
                                                                                bool _silentMode = false,
                                                                                bool _WithGuardBands = true,
                                                                                params int[] _assetItemIDs);

        /// <summary>
        /// _verifyUserRights comes before the params IDs, so clip IDs cannot lead by position.
        /// CreateArchiveDefaultAction(true, 5, 6) passes { 5, 6 }, while
        /// CreateArchiveDefaultAction(5, 6) does not compile, because 5 cannot convert to bool.
        /// </summary>
        ReturnCodeGeneric<ILogicArchiveDefaultCheck> CreateArchiveDefaultAction(bool _verifyUserRights = true, params int[] _clipIDs);
        /// <summary>
        /// First of four playlist overloads: with or without _fromBinID, each with or without
        /// _userManager. _itemType defaults to DD_ITEM_PLAYLIST and _exportPlaylistEditRec to true,
        /// so plain playlist calls can omit both.
        /// </summary>
        ReturnCodeGeneric<ILogicArchivePlayListCheck> CreateArchivePlayListAction(int _backupUnitID,
                                                                                    Guid _sourceId,
                                                                                    CIPRemoteConstants.DragDropItemType _itemType = CIPRemoteConstants.DragDropItemType.DD_ITEM_PLAYLIST,
                                                                                    bool _IsDirectory = false,
                                                                                    bool _exportPlaylistEditRec = true,
                                                                                    Dictionary<int, TimeCode> _TcRefDico = null,
                                                                                    string _operationId = null,
                                                                                    int _userId = -1,
                                                                                    params int[] _IDs);

        /// <summary>
        /// Adds _userManager before the IDs. As with CreateArchiveAssetAction, an int in that slot
        /// cannot bind to ILogicUserManager, so calls passing IDs by position resolve to the
        /// previous overload.
        /// </summary>
        ReturnCodeGeneric<ILogicArchivePlayListCheck> CreateArchivePlayListAction(int _backupUnitID,
                                                                                    Guid _sourceId,
                                                                                    CIPRemoteConstants.DragDropItemType _itemType = CIPRemoteConstants.DragDropItemType.DD_ITEM_PLAYLIST,
                                                                                    bool _IsDirectory = false,
                                                                                    bool _exportPlaylistEditRec = true,
                                                                                    Dictionary<int, TimeCode> _TcRefDico = null,
                                                                                    string _operationId = null,
                                                                                    int _userId = -1,
                                                                                    ILogicUserManager _userManager = null,
                                                                                    params int[] _IDs);

        /// <summary>
        /// Inserts an int _fromBinID as the second parameter. The second argument is therefore
        /// either an int or a Guid: a call such as (unit, 42, src) selects this pair of overloads,
        /// and (unit, src) selects the first pair.
        /// </summary>
        ReturnCodeGeneric<ILogicArchivePlayListCheck> CreateArchivePlayListAction(int _backupUnitID,
                                                                                    int _fromBinID,
                                                                                    Guid _sourceId,
                                                                                    CIPRemoteConstants.DragDropItemType _itemType = CIPRemoteConstants.DragDropItemType.DD_ITEM_PLAYLIST,
                                                                                    bool _IsDirectory = false,
                                                                                    bool _exportPlaylistEditRec = true,
                                                                                    Dictionary<int, TimeCode> _TcRefDico = null,
                                                                                    string _operationId = null,
                                                                                    int _userId = -1,
                                                                                    params int[] _IDs);

        /// <summary>
        /// The fourth combination: _fromBinID plus _userManager, again placed before the params
        /// IDs.
        /// </summary>
        ReturnCodeGeneric<ILogicArchivePlayListCheck> CreateArchivePlayListAction(int _backupUnitID,
                                                                                    int _fromBinID,
                                                                                    Guid _sourceId,
                                                                                    CIPRemoteConstants.DragDropItemType _itemType = CIPRemoteConstants.DragDropItemType.DD_ITEM_PLAYLIST,
                                                                                    bool _IsDirectory = false,
                                                                                    bool _exportPlaylistEditRec = true,
                                                                                    Dictionary<int, TimeCode> _TcRefDico = null,
                                                                                    string _operationId = null,
                                                                                    int _userId = -1,
                                                                                    ILogicUserManager _userManager = null,
                                                                                    params int[] _IDs);

        /// <summary>
        /// Takes one int ID and no params list, so each bin needs its own call.
        /// </summary>
        ReturnCodeGeneric<ILogicArchiveBinAsEDLCheck> CreateArchiveBinAsEDLAction(int _backupUnitID, int _id);

        /// <summary>
        /// Cancels by job object; the next overload takes the int job ID instead, for callers that
        /// hold only the ID.
        /// </summary>
        ReturnCodeGeneric<ILogicCancelJobCheck> CreateCancelJobAction(ILogicTargetHistoryJob _targetJobHistory);
        ReturnCodeGeneric<ILogicCancelJobCheck> CreateCancelJobAction(int _targetJobHistoryID);

        /// <summary>
        /// _assetIDs comes after _silentMode and _withMessage, both false by default. IDs passed by
        /// position therefore need all five earlier arguments first; otherwise pass _assetIDs by
        /// name.
        /// </summary>
        ReturnCodeGeneric<ILogicCopyAssetToDirectoryCheck> CreateCopyAssetToDirectoryAction(int _directoryID,
                                                                                    TimeCode _tcIn = null,
                                                                                    TimeCode _tcOut = null,
                                                                                    bool _silentMode = false,
                                                                                    bool _withMessage = false,
                                                                                    params int[] _assetIDs);
        
        /// <summary>
        /// Adds _forcedAssetItemIDs as a plain int[] that defaults to null, separate from the
        /// params _assetItemIDs. An array given by position in the fourth slot lands in
        /// _forcedAssetItemIDs, not in the main list.
        /// </summary>
        ReturnCodeGeneric<ILogicCopyAssetToDirectoryCheck> CreateCopyAssetItemToDirectoryAction(int _directoryID,
                                                                                    TimeCode _tcIn = null,
                                                                                    TimeCode _tcOut = null,
                                                                                    int[] _forcedAssetItemIDs = null,
                                                                                    bool _silentMode = false,
                                                                                    bool _withMessage = false,
                                                                                    params int[] _assetItemIDs);


        /// <summary>
        /// Page and bank are bytes, so each accepts 0..255; larger values need an explicit cast,
        /// which wraps in an unchecked context, so (byte)256 is 0. _ForcedAssetItemIDs is a plain
        /// optional array, and _AssetIDs collects the trailing IDs.
        /// </summary>
        ReturnCodeGeneric<ILogicCopyAssetToGigabitCheck> CreateCopyAssetToGigabitAction(uint _DestinationSerialNum,
                                                                            byte _DestinationPage,
                                                                            byte _DestinationBank,
                                                                            TimeCode _tcIn = null,
                                                                            TimeCode _tcOut = null,
                                                                            int[] _ForcedAssetItemIDs = null,
                                                                            params int[] _AssetIDs);

        /// <summary>
        /// Same parameter list as CreateCopyAssetToGigabitAction; only the method name and what the
        /// trailing IDs identify differ. The compiler therefore cannot catch a call made to the
        /// wrong one of the two.
        /// </summary>
        ReturnCodeGeneric<ILogicCopyAssetToGigabitCheck> CreateCopyAssetItemToGigabitAction(uint _DestinationSerialNum,
                                                                            byte _DestinationPage,
                                                                            byte _DestinationBank,
                                                                            TimeCode _tcIn = null,
                                                                            TimeCode _tcOut = null,
                                                                            int[] _ForcedAssetItemIDs = null,
                                                                            params int[] _AssetItemIDs);

        /// <summary>
        /// Shares its destination-plus-params-IDs shape with CreateMoveMediaItemAction and
        /// PrepareMoveMediaItem.
        /// </summary>
        ReturnCodeGeneric<ILogicCopyMediaItemCheck> CreateCopyMediaItemAction(int _DirectoryDestination, params int[] _MediaItemIDs);

        ReturnCodeGeneric<ILogicMoveMediaItemCheck> CreateMoveMediaItemAction(int _DirectoryDestination, params int[] _MediaItemIDs);

        /// <summary>
        /// Here _exportPlaylistEditRec is required, unlike CreateArchivePlayListAction, where it
        /// defaults to true. _TcRefDico maps int keys to TimeCode, giving at most one TimeCode per
        /// key.
        /// </summary>
        ReturnCodeGeneric<ILogicCopyPlToGigabitCheck> CreateCopyPlToGigabitAction(uint _DestinationSerialNum,
                                                                            byte _DestinationPage,
                                                                            byte _DestinationBank,
                                                                            bool _exportPlaylistEditRec,
                                                                            Dictionary<int, TimeCode> _TcRefDico = null,
                                                                            params int[] _IDs);

        /// <summary>
        /// Takes only the serial number, page, bank and IDs, with no TimeCode bounds and no forced
        /// ID list.
        /// </summary>
        ReturnCodeGeneric<ILogicCopyTlToGigabitCheck> CreateCopyTlToGigabitAction(uint _DestinationSerialNum,
                                                                            byte _DestinationPage,
                                                                            byte _DestinationBank,
                                                                            params int[] _IDs);

        /// <summary>
        /// Same signature as CreateCopyTlToGigabitAction, so only the method name separates the
        /// two.
        /// </summary>
        ReturnCodeGeneric<ILogicCopyEditToGigabitCheck> CreateCopyEditToGigabitAction(uint _DestinationSerialNum,
                                                                            byte _DestinationPage,
                                                                            byte _DestinationBank,
                                                                            params int[] _IDs);

        /// <summary>
        /// Takes the parent as an ILogicDirectory object and the new name as a string; no overload
        /// taking a directory ID is declared.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateDirectoryCheck> CreateCreateDirectoryAction(ILogicDirectory _ParentDirectory, string _directoryName);
        /// <summary>
        /// Every parameter is optional, so CreateCreateThumbnailAction() is a valid call. It passes
        /// a null _TcTOD, XFILE_BLOB_TYPE_EBML, -1 for _JobID and _PlaylistElemID, false for ganged
        /// grabbing and an empty ID array. Supplying asset item IDs by position requires all six
        /// earlier arguments.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateThumbnailCheck> CreateCreateThumbnailAction(TimeCode _TcTOD = null,
                                                                                    CIPRemoteConstants.XFileThumbnailUnitType _Type = CIPRemoteConstants.XFileThumbnailUnitType.XFILE_BLOB_TYPE_EBML,
                                                                                    string _DestinationFile = "",
                                                                                    int _JobID = -1,
                                                                                    int _PlaylistElemID = -1,
                                                                                    bool _GrabOnAllGangedClips = false,
                                                                                    params int[] _AssetItemIDs);

        /// <summary>
        /// Works from asset IDs alone, with no time or type arguments, unlike
        /// CreateCreateThumbnailAction, which takes asset item IDs.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateThumbnailCheck> CreateCreateThumbnailForAssetAction(params int[] _assetIds);
        
        // Used when selected item is "current playlist : selected clip of playlist"
        ReturnCodeGeneric<ILogicCreateThumbnailCheck> CreateGrabToFileAction(TimeCode _TC,
                                                                            string _DestinationFile,
                                                                            int _IPClipID,
                                                                            bool _GrabOnAllGangedClips = false,
                                                                            int _playlistItemID = -1,
                                                                            int _timeLineLsmNum = -1,
                                                                            uint _timeLineSN = 0u);

        /// <summary>
        /// Takes a single asset item ID and no file path, in contrast to CreateGrabToFileAction,
        /// which requires _DestinationFile.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateThumbnailCheck> CreateGrabInDefaultPathAction(int _AssetItemID);
        
        // Used to create any thumbnail
        ReturnCodeGeneric<ILogicCreateThumbnailForLogsCheck> CreateCreateThumbnailForLogsAction(List<ILogicLog> _logs, ILogicMedia _media = null, bool _launchXFileError = true);
        
        // Used to create any thumbnail
        ReturnCodeGeneric<ILogicCreateThumbnailForLogsCheck> CreateCreateThumbnailForLogsAction(List<int> _logIDs, ILogicMedia _media = null, bool _launchXFileError = true);

        /// <summary>
        /// One log with its asset item. Its parameter list matches
        /// CreateCreateThumbnailForLogAction exactly, so only the plural or singular name decides
        /// which method runs. A lone null argument to this method group is ambiguous at compile
        /// time, since null converts to the List&lt;ILogicLog&gt;, List&lt;int&gt; and Dictionary
        /// parameter types alike.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateThumbnailForLogsCheck> CreateCreateThumbnailForLogsAction(ILogicLog _log, ILogicAssetItem _assetItem, bool _launchXFileError = true);
        
        // Used to create any thumbnail
        ReturnCodeGeneric<ILogicCreateThumbnailForLogsCheck> CreateCreateThumbnailForLogsAction(Dictionary<ILogicLog, ILogicAssetItem> _logs, bool _launchXFileError = true);

        /// <summary>
        /// Singular-named twin of the previous overload. When logs are passed instead as a
        /// Dictionary&lt;ILogicLog, ILogicAssetItem&gt;, each log key can appear only once, so one
        /// call cannot pair a log with two asset items.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateThumbnailForLogsCheck> CreateCreateThumbnailForLogAction(ILogicLog _log, ILogicAssetItem _assetItem, bool _launchXFileError = true);

        /// <summary>
        /// _OnlyForCurrentUser is required here, whereas CreateDeleteHistoryAction defaults the
        /// same flag to false.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteAllCheck> CreateDeleteAllAction(bool _OnlyForCurrentUser);

        /// <summary>
        /// Takes the directory object, as CreateRenameDirectoryAction and the rescan factories do.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteDirectoryCheck> CreateDeleteDirectoryAction(ILogicDirectory _Directory);
        ReturnCodeGeneric<ILogicDeleteHistoryCheck> CreateDeleteHistoryAction(bool _OnlyForCurrentUser = false);

        /// <summary>
        /// The only parameter is the params list, so CreateDeleteMediaItemAction() compiles and
        /// passes an empty array.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteMediaItemCheck> CreateDeleteMediaItemAction(params int[] _MediaItemIDs);

        /// <summary>
        /// Overload taking job objects; the next takes int IDs. Both lists are typed IList, and a
        /// null second argument would be ambiguous between the two overloads.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteSelectedCheck> CreateDeleteSelectedAction(bool _OnlyForCurrentUser, IList<ILogicTargetHistoryJob> _jobs);

        ReturnCodeGeneric<ILogicDeleteSelectedCheck> CreateDeleteSelectedAction(bool _OnlyForCurrentUser, IList<int> _jobIDs);

        /// <summary>
        /// Create target job history for bin or clip to PL streaming
        /// </summary>
        ReturnCodeGeneric<ILogicMakeStreamCheck> CreateMakeStreamAction(ILogicAssetItem _assetItem, 
                                                                CIPRemoteConstants.DefaultTargetType _DestinationType, 
                                                                int _DestinationId, 
                                                                TimeCode tc_in, 
                                                                TimeCode tc_out, 
                                                                string _destinationFileName,
                                                                bool _isHighPriority);

        /// <summary>
        /// Takes only an asset item and a TimeCode _tcOut. Unlike CreateMakeStreamAction, it
        /// receives no destination, file name or priority.
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateStreamCheck> CreateUpdateStreamAction(ILogicAssetItem _assetItem, 
                                                                            TimeCode _tcOut);
        /// <summary>
        /// A directory object plus a new name string, the same object-and-string shape as
        /// CreateCreateDirectoryAction.
        /// </summary>
        ReturnCodeGeneric<ILogicRenameDirectoryCheck> CreateRenameDirectoryAction(ILogicDirectory _Directory, string _newDirectoryName);

        /// <summary>
        /// Both flags are required and have no defaults, so callers state the sub-directory and
        /// full-rescan choices on every call. CreateStopRescanDirectoryAction takes the same
        /// directory object.
        /// </summary>
        ReturnCodeGeneric<ILogicRescanDirectoryCheck> CreateRescanDirectoryAction(ILogicDirectory _Directory, bool _WithSubDirectory, bool _FullRescan);
        ReturnCodeGeneric<ILogicStopRescanDirectoryCheck> CreateStopRescanDirectoryAction(ILogicDirectory _Directory);


        ReturnCodeGeneric<ILogicRestoreAssetCheck> CreateRestoreAssetAction(uint _DestinationSerialNum,
                                                                            byte _DestinationPage = 255,
                                                                            byte _DestinationBank = 255,
                                                                            short _DestinationLsmID = 32767,
                                                                            char _DestinationCam = '\uFFFF',
                                                                            TimeCode _tcIn = null,
                                                                            TimeCode _tcOut = null,
                                                                            CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode = CIPRemoteConstants.RestoreAssetMode.ALL_ASSETITEMS_IN_ASSET,
                                                                            string _OperationID = "",
                                                                            bool _restoreInAnotherAsset = false,
                                                                            string _VarID = "",
                                                                            int _UserID = -1,
                                                                            List<int> _allSelectedAsset = null,
                                                                            bool _WithMessage = false,
                                                                            params int[] _AssetIDs);

        /// <summary>
        /// Here _DestinationPage is required, unlike CreateRestoreAssetAction and
        /// CreateRestoreMediaItemAction, where it defaults to 255. CreateRestoreAssetItemAction(sn)
        /// alone therefore matches neither overload. CreateRestoreAssetItemAction(sn, 8) binds 8 to
        /// the page, because an int constant in 0..255 converts implicitly to byte.
        /// </summary>
        ReturnCodeGeneric<ILogicRestoreAssetCheck> CreateRestoreAssetItemAction(uint _DestinationSerialNum,
                                                                                byte _DestinationPage,
                                                                                byte _DestinationBank = 255,
                                                                                short _DestinationLsmID = 32767,
                                                                                char _DestinationCam = '\uFFFF',
                                                                                int _RestoreFromPlaylistElemID = -1,
                                                                                TimeCode _tcIn = null,
                                                                                TimeCode _tcOut = null,
                                                                                string _OperationID = "",
                                                                                string _VarID = "",
                                                                                int _UserID = -1,
                                                                                bool _WithMessage = false,
                                                                                params int[] _AssetItemIDs);

        /// <summary>
        /// Restore 1..n assetItems on a device.
        /// Gigabits IP address must be set in _lsmex.
        /// Only for video substitution, not for B/R between iPDirector
        /// _forceIDLsm is used to force fw to manage ID_LSM properties provided by caller
        /// </summary>
        ReturnCodeGeneric<ILogicRestoreAssetCheck> CreateRestoreAssetItemAction(ILogicIDLSMEx _lsmex,
                                                                                byte _forceIDLsm,
                                                                                TimeCode _tcIn = null,
                                                                                TimeCode _tcOut = null,
                                                                                bool _WithMessage = false,
                                                                                params int[] _AssetItemIDs);
        
        /// <summary>
        /// The page defaults to 255, which is byte.MaxValue. A call
        /// CreateRestoreMediaItemAction(sn, 8) binds the constant 8 to _DestinationPage, since an
        /// int constant in 0..255 converts implicitly to byte, and passes no media item IDs. Write
        /// CreateRestoreMediaItemAction(sn, 255, 8) to restore item 8.
        /// </summary>
        ReturnCodeGeneric<ILogicRestoreMediaItemCheck> CreateRestoreMediaItemAction(uint _DestinationSerialNum,
                                                                                    byte _DestinationPage = 255,
                                                                                    params int[] _MediaItemIDs);

        /// <summary>
        /// Restores one asset and one asset item rather than lists, with both TimeCode bounds
        /// required. _Filter defaults to ASSETITEM_ALL and _UseSameGuardband to false.
        /// </summary>
        ReturnCodeGeneric<ILogicShortRestoreCheck> CreateShortRestoreAction(int _AssetID,
                                                                                int _AssetItemID,
                                                                                uint _LsmSerialNum,
                                                                                byte _PageNum,
                                                                                TimeCode _tcIN,
                                                                                TimeCode _tcOut,
                                                                                CIPRemoteConstants.AssetItemTypeModeFilter _Filter = CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_ALL,
                                                                                int _ElemPlaylisID = -1,
                                                                                int _UserID = -1,
                                                                                string _VarID = "",
                                                                                bool _UseSameGuardband = false);

        /// <summary>
        /// All four TimeCodes are required and none defaults to null. The asset item IDs come as a
        /// List&lt;int&gt; rather than params, and the destination is an ILogicTarget object.
        /// </summary>
        ReturnCodeGeneric<ILogicMakeShortStreamCheck> CreateMakeShortStreamAction(List<int> _AssetItemIDs, TimeCode _TCIN, TimeCode _TCOUT, TimeCode _TCIN_TOD, TimeCode _TCOUT_TOD,
                                                                                                ILogicTarget _Target);

        /// <summary>
        /// Same first five parameters as CreateMakeShortStreamAction, with an int _DirectoryID in
        /// place of the target object.
        /// </summary>
        ReturnCodeGeneric<ILogicMakeShortStreamToDirectoryCheck> CreateMakeShortStreamToDirectoryAction(List<int> _AssetItemIDs, TimeCode _TCIN, TimeCode _TCOUT,
                                                                                          TimeCode _TCIN_TOD, TimeCode _TCOUT_TOD, int _DirectoryID);

		#endregion Create Action
    }
}
