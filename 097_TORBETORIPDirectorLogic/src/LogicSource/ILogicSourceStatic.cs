/*
 * Declares the contract of a static source-side manager and three parameter shapes for start, stop
 * and growing-clip stop actions. Each Create...Action factory returns its check object inside
 * ReturnCodeGeneric<T>. The parameter interfaces inherit ILogicActionParamsBase, and the manager
 * inherits ILogicMngtActionBase. With no access modifier, all four interfaces are internal to
 * their assembly.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    #region Interface

    #region ILogicSourceStatic

    interface ILogicSourceStatic : LogicAction.ILogicMngtActionBase
    {
        int NumberOfInstance { get; }
        int NumberOfLinkedRecorderInstance { get; }       
        int GetMediaItemIdFromASourceItemID(int _sourceItemID);
        ReturnCodeGeneric<ILogicCalculatedGangCheck> CreateCalculatedGangAction(int _clipCount, List<ILogicSourceCtrlSourceItem> _selectedSourceItem, bool _gangAll);
        /// <summary>
        /// The overload below adds only a trailing int _OwnerID, so this shorter form takes no
        /// owner value at all.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateAssetItemCheck> CreateCreateAssetItemAction(ILogicClip _clipToCreate, int _assetId, ILogicSourceCtrlSourceItem _sourceItem, int[] _targetIDs, int[] _binIDs, int[] _groupsPublished, int[] _playListIDs);
        ReturnCodeGeneric<ILogicCreateAssetItemCheck> CreateCreateAssetItemAction(ILogicClip _clipToCreate, int _assetId, ILogicSourceCtrlSourceItem _sourceItem, int[] _targetIDs, int[] _binIDs, int[] _groupsPublished, int[] _playListIDs, int _OwnerID);
        /// <summary>
        /// Every parameter from _keepGroupGuid onward is optional. The bools default to false,
        /// _groupGuidStartAtTheSameTime defaults to an empty string, and _assetID defaults to null.
        /// The nullable _autoNameAsset and _videoFormat default to null, so they can be left unset
        /// as well as given true, false or a format. Callers that skip middle options must use
        /// named arguments.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateOfflineAssetStaticCheck> CreateCreateOfflineAssetAction(List<ILogicClip> _clips, List<ILogicSourceCtrlSourceItem> _selectedSourceItem, int[] _groupsPublished, int[] _binIDs, int[] _targetIDs, int[] _playListIDs, int[] _nearlineIDs, CIPRemoteConstants.MakeClipSource _makeClipSource, bool _keepGroupGuid = false, bool _doNotCalculatedGang = false, string _groupGuidStartAtTheSameTime = "", List<int> _assetID = null, bool? _autoNameAsset = null, bool _gangAll = false, bool _autoNameFromIngest = false, CIPRemoteConstants.LSM_Video? _videoFormat = null);
        ReturnCodeGeneric<ILogicDeleteAssetItemCheck> CreateDeleteAssetItemAction(List<int> _assetItemIDList);
        ReturnCodeGeneric<ILogicRestartJobByAssetItemCheck> CreateRestartJobByAssetItemAction(ILogicAssetItem _assetItem);
        /// <summary>
        /// _ltc defaults to null, so a stop can be requested with only the asset item IDs.
        /// </summary>
        ReturnCodeGeneric<ILogicStopCheck> CreateStopAction(List<int> _assetItemIDs, TimeCode _ltc = null);
        /// <summary>
        /// Bins are passed here as ILogicBin objects, whereas the asset creation factories take bin
        /// IDs as int arrays.
        /// </summary>
        ReturnCodeGeneric<ILogicModifyClipStaticCheck> CreateModifyClipStaticAction(List<ILogicClip> _clipToModify, int[] _groupsPublished, ILogicBin[] _bins, int[] _targetIDs, int[] _playListIDs, int[] _nearlineIDs, int _streamTargetID, int _streamDirectoryID, ILogicMetaDataProfile _profile);
        ReturnCodeGeneric<ILogicDeleteClipStaticCheck> CreateDeleteClipStaticAction(List<int> _assetItemIDsToDelete, bool _deleteAllClipOfGroup);
    }
    #endregion

    #region ILogicStartParams

    interface ILogicStartParams : LogicAction.ILogicActionParamsBase
    {
        int AssetItemID { get; set; }
        TimeCode LTC { get; set; }
    }
    #endregion

    #region ILogicStopParams

    interface ILogicStopParams : LogicAction.ILogicActionParamsBase
    {
        List<int> AssetItemIDs { get; set; }
        TimeCode LTC { get; set; }

    }
    #endregion

    #region ILogicStopGrowingClipParams

    interface ILogicStopGrowingClipParams : LogicAction.ILogicActionParamsBase
    {
        List<ILogicSourceCtrlSourceItem> SourceItems { get; set; }
        bool WithGang { get; set; }
    }
    #endregion


    #endregion
}
