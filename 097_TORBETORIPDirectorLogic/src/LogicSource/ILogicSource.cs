/*
 * Contract for the source controller. It lists sources, links to a source, reports capacity, disk
 * space, video format and recorder state for source items, and raises events as they change.
 * Growing clips have direct methods, and most other operations go through Create...Action
 * factories that return a ReturnCodeGeneric wrapping a check object. Each factory's arguments
 * match the params interface of the same name. It is IDisposable.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicRecorder;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicSource : IDisposable, ILogicMngtActionBase
    {
        #region List source

        List<ILogicDataSource> GetAllIngestSources();
        /// <summary>
        /// _getOfflineSource defaults to true, so the offline-source option is on unless a caller
        /// passes false.
        /// </summary>
        List<ILogicDataSource> GetAllSources(bool _getOfflineSource = true);

        #endregion

        #region Get ...

        /// <summary>
        /// GetCapacity and GetCapacityWithScheduled each take either a source item or its integer
        /// ID; the bit-rate variants take only the item.
        /// </summary>
        TimeCode GetCapacity(ILogicSourceCtrlSourceItem _sourceItem);
        TimeCode GetCapacity(int _sourceItemID);
        /// <summary>
        /// Takes a count of time-code units as an unsigned 64-bit value and returns a float, not a
        /// TimeCode like the queries around it.
        /// </summary>
        float GetCapacityFromTcToMB(ILogicSourceCtrlSourceItem _sourceItem, UInt64 _tcUnits);
        /// <summary>
        /// Bit-rate based pair, with and without WithScheduled, that mirrors GetCapacity and
        /// GetCapacityWithScheduled.
        /// </summary>
        TimeCode GetCapacityInTCFromBitRate(ILogicSourceCtrlSourceItem _sourceItem);
        TimeCode GetCapacityInTCFromBitRateWithScheduled(ILogicSourceCtrlSourceItem _sourceItem);
        TimeCode GetCapacityWithScheduled(ILogicSourceCtrlSourceItem _sourceItem);
        TimeCode GetCapacityWithScheduled(int _sourceItemID);
        float GetDiskFreeSpace(ILogicSourceCtrlSourceItem _sourceItem);
        int GetNumberOf(CIPRemoteConstants.SourceItemType _sourceItemType, CIPRemoteConstants.Mode _mode);
        ILogicRecorder GetRecorderControler(int _sourceItemID);
        LogicStateRecorder GetRecorderStatus(ILogicSourceCtrlSourceItem _sourceItem);
        ILogicSourceCtrlSourceItem GetSourceItemOfThisSource(int _sourceItemID);
        CIPRemoteConstants.LSM_Video GetVideoFormat(ILogicSourceCtrlSourceItem _sourceItem);
        /// <summary>
        /// Keyed by a serial number rather than by a source item.
        /// </summary>
        bool GetXTStatus(int _serialNum);

        #endregion

        #region Is ...

        /// <summary>
        /// A read-only property, while IsRecorderOpen is a method that asks about one item.
        /// </summary>
        bool IsLinkedToSource { get; }
        bool IsRecorderOpen(ILogicSourceCtrlSourceItem _sourceItem);

        #endregion

        #region Properties

        /// <summary>
        /// All three are read-only; this contract has no setters for them.
        /// </summary>
        ILogicDataSource CurrentSource { get; }
        List<ILogicSourceCtrlSourceItem> CurrentSourceItems { get; }
        ILogicStorage MainStorage { get; }

        #endregion

        #region Event

        /// <summary>
        /// Every event has this interface as its sender. Most arguments extend
        /// ILogicSourceItemEventArg and carry SourceItem; eLinkedSourceChanged passes an
        /// ILogicSource, while eRecorderOpeningChanged, eSourceItemUpdated and
        /// eSourceItemWarningChanged pass the item itself.
        /// </summary>
        event IPEvent<ILogicSource, ILogicSourceItemAssetItemEventArg>.IPEventEventHandler eAssetItemIngesting;
        event IPEvent<ILogicSource, ILogicSourceItemEncStatusEventArg>.IPEventEventHandler eCDM2EncodageStatusChanged;
        event IPEvent<ILogicSource, ILogicSourceItemSrvStatusEventArg>.IPEventEventHandler eCDM2ServerStatusChanged;
        event IPEvent<ILogicSource, ILogicSourceItemAssetEventArg>.IPEventEventHandler eClipGrowingWithoutOut;
        event IPEvent<ILogicSource, ILogicSourceItemAssetEventArg>.IPEventEventHandler eClipIngesting;
        event IPEvent<ILogicSource, ILogicSourceItemAssetEventArg>.IPEventEventHandler eClipIngestingFinished;
        event IPEvent<ILogicSource, ILogicSourceItemAssetItemEventArg>.IPEventEventHandler eClipNotOnDiskCreated;
        event IPEvent<ILogicSource, ILogicSourceItemHasControlEventArg>.IPEventEventHandler eControlStateChanged;
        event IPEvent<ILogicSource, ILogicSource>.IPEventEventHandler eLinkedSourceChanged;
        event IPEvent<ILogicSource, ILogicSourceItemLockStateEventArg>.IPEventEventHandler eLockStateChanged;
        event IPEvent<ILogicSource, ILogicSourceItemSourceEventArg>.IPEventEventHandler eRecorderInfoChanged;
        event IPEvent<ILogicSource, ILogicSourceCtrlSourceItem>.IPEventEventHandler eRecorderOpeningChanged;
        event IPEvent<ILogicSource, ILogicSourceItemStateEventArg>.IPEventEventHandler eRecorderStateChanged;
        event IPEvent<ILogicSource, ILogicSourceItemAvailableEventArg>.IPEventEventHandler eSourceItemConnectionChanged;
        event IPEvent<ILogicSource, ILogicSourceCtrlSourceItem>.IPEventEventHandler eSourceItemUpdated;
        event IPEvent<ILogicSource, ILogicSourceCtrlSourceItem>.IPEventEventHandler eSourceItemWarningChanged;

        #endregion

        #region GrowingClip

        /// <summary>
        /// Returns the new IDs as a plain List&lt;int&gt;, whereas
        /// CreateCreateGrowingAssetNowAction wraps the same inputs in an action; _autoNameAsset
        /// defaults to null.
        /// </summary>
        List<int> CreateGrowingAssetNow(List<ILogicSourceCtrlSourceItem> _selectedsourceitem, bool _fromChannelExplorer, bool? _autoNameAsset = null);
        /// <summary>
        /// Same inputs as CreateGrowingAssetNow, plus a _tcIn time code.
        /// </summary>
        List<int> CreateGrowingAsset(List<ILogicSourceCtrlSourceItem> _selectedsourceitem, bool _fromChannelExplorer, TimeCode _tcIn, bool? _autoNameAsset = null);
        /// <summary>
        /// _withGang defaults to true, as in CreateStopGrowingClipAction.
        /// </summary>
        bool StopGrowingClip(List<ILogicSourceCtrlSourceItem> _sourceItems, bool _withGang = true);

        #endregion

        #region CreateXXXXXXXXAction

        ReturnCodeGeneric<ILogicUnlinkCheck> CreateUnlinkAction();
        ReturnCodeGeneric<ILogicLinkToSourceCheck> CreateLinkToSourceAction(int _sourceID, bool _loadOfflineSourceItem = false, bool _async = true);
        ReturnCodeGeneric<ILogicLauchAllEventCheck> CreateLauchAllEventAction();
        /// <summary>
        /// The first eight arguments are required; the seven after them are optional and default to
        /// false, false, an empty string, null, null, false and false.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateOfflineAssetCheck> CreateCreateOfflineAssetAction(List<ILogicClip> _clips, List<ILogicSourceCtrlSourceItem> _selectedSourceItem, int[] _groupsPublished, int[] _binIDs, int[] _targetIDs, int[] _playListIDs, int[] _nearlineIDs, CIPRemoteConstants.MakeClipSource _makeClipSource, bool _keepGroupGuid = false, bool _doNotCalculatedGang = false, string _groupGuidStartAtTheSameTime = "", List<int> _assetID = null, bool? _autoNameAsset = null, bool _gangAll = false, bool _autoNameFromIngest = false);
        ReturnCodeGeneric<ILogicCreateGrowingAssetNowCheck> CreateCreateGrowingAssetNowAction(List<ILogicSourceCtrlSourceItem> _selectedsourceitem, bool _fromChannelExplorer, bool? _autoNameAsset = null);
        ReturnCodeGeneric<ILogicConvertToOneShotCheck> CreateConvertToOneShotAction(List<int> _assetItemIDsToRemoveFromGroup);
        ReturnCodeGeneric<ILogicDeleteClipCheck> CreateDeleteClipAction(List<int> _assetItemIDsToDelete, bool _deleteAllClipOfGroup);
        ReturnCodeGeneric<ILogicModifyClipCheck> CreateModifyClipAction(List<ILogicClip> _clipToModify, int[] _groupsPublished, ILogicBin[] _bins, int[] _targetIDs, int[] _playListIDs, int[] _nearlineIDs, int _streamTargetID, int _streamDirectoryID, ILogicMetaDataProfile _profile);
        /// <summary>
        /// Start takes one asset item ID and Stop a list of them; both have an optional _ltc that
        /// defaults to null.
        /// </summary>
        ReturnCodeGeneric<ILogicStartCheck> CreateStartAction(int _assetItemID, TimeCode _ltc = null);
        ReturnCodeGeneric<ILogicStopCheck> CreateStopAction(List<int> _assetItemIDs, TimeCode _ltc = null);
        ReturnCodeGeneric<ILogicStopGrowingClipCheck> CreateStopGrowingClipAction(List<ILogicSourceCtrlSourceItem> _sourceItems, bool _withGang = true);
        /// <summary>
        /// One overload works on source items; the params overload takes asset items and can be
        /// called with one, several or none.
        /// </summary>
        ReturnCodeGeneric<ILogicKillStreamCheck> CreateKillStreamAction(List<ILogicSourceCtrlSourceItem> _sourceItems);
        ReturnCodeGeneric<ILogicKillStreamCheck> CreateKillStreamAction(params ILogicAssetItem[] _assetItemToKill);
        ReturnCodeGeneric<ILogicReloadDefaultStreamTargetInfoCheck> CreateReloadDefaultStreamTargetInfoAction();

        #endregion
    }
}
