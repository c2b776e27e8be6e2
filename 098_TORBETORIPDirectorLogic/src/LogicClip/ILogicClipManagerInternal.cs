/*
 * Internal contract of the clip manager. On top of ILogicClipManager and ILogicMngtActionBase it
 * adds a few maintenance calls, a set of Create...Action factories and typed Execute overloads.
 * Each factory returns a ReturnCodeGeneric that wraps a Check object. Each Execute overload takes
 * one Check type and returns the matching Execute type, so an operation is built first and then
 * run by passing its Check to Execute. Several factories share a Check type, so different entry
 * points end in the same Execute overload. The default parameter values below apply only to calls
 * made through this interface type.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicBin;


namespace TORBETOR.IPDirector.Logic.LogicClip
{
    internal interface ILogicClipManagerInternal : ILogicClipManager, ILogicMngtActionBase
    {
        bool MagicBackup {get;set;}
        /// <summary>
        /// Reports its result as a plain ReturnCode with no payload, unlike the factory methods
        /// below.
        /// </summary>
        ReturnCode SetMissingProtectedStatus(Int32 _assetId);
        /// <summary>
        /// Returns void, so the caller gets no status back from this call.
        /// </summary>
        void RefillLouthIdPoolInDB();
        /// <summary>
        /// Pairs one key asset with a list of fill assets; if left out, _type is kClip and
        /// _fromSynchroDB is false.
        /// </summary>
        ReturnCodeGeneric<ILogicAssociateAssetsAsFillAndKeyCheck> CreateAssociateAssetsAsFillAndKeyAction(Int32 _assetIDKey, List<Int32> _assetIDsFill, CIPRemoteConstants.AssetItemType _type = CIPRemoteConstants.AssetItemType.kClip, bool _fromSynchroDB = false);
        ReturnCodeGeneric<ILogicLinkAssetsCheck> CreateLinkAssetsAction(List<Int32> _assetIDs);
        ReturnCodeGeneric<ILogicUnlinkAssetsCheck> CreateUnlinkAssetsAction(List<Int32> _assetIDs);
        /// <summary>
        /// Takes asset item IDs instead of asset IDs, but yields the same ILogicUnlinkAssetsCheck
        /// as CreateUnlinkAssetsAction, so both run through the ILogicUnlinkAssetsCheck Execute
        /// overload.
        /// </summary>
        ReturnCodeGeneric<ILogicUnlinkAssetsCheck> CreateUnlinkAssetItemsAction(List<Int32> _AssetItemIDs);
        /// <summary>
        /// Shares ILogicUpdateAssetItemCheck with CreateUpdateAssetAction, so both factories end in
        /// the ILogicUpdateAssetItemCheck Execute overload; _fromImportXML defaults to false.
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateAssetItemCheck> CreateUpdateAssetActionFromSynchroAction(Int32 _AssetID, ILogicClip _clip, bool _fromImportXML = false);
        /// <summary>
        /// Keyed by asset ID, while the next factory is keyed by asset item ID; both produce
        /// ILogicSetClipProtectedStatusCheck for the same Execute overload.
        /// </summary>
        ReturnCodeGeneric<ILogicSetClipProtectedStatusCheck> CreateSetAssetProtectedStatusAction(Int32 _AssetID, CIPRemoteConstants.LsmClipProtectedStatus _protectedStatus);
        /// <summary>
        /// _CheckForLight defaults to true when a caller leaves it out.
        /// </summary>
        ReturnCodeGeneric<ILogicSetClipProtectedStatusCheck> CreateSetClipProtectedStatusAction(Int32 _assetItemId, CIPRemoteConstants.LsmClipProtectedStatus _protectedStatus, bool _CheckForLight = true);
        ReturnCodeGeneric<ILogicDeleteFillAndKeyLinkCheck> CreateDeleteFillAndKeyLinkAction(Int32 _assetID);
        /// <summary>
        /// Copy factories take a destination ILogicIDLSMEx plus a _forceIDLsm byte; copying one
        /// asset item and copying a whole asset yield different Check types and so different
        /// Execute overloads.
        /// </summary>
        ReturnCodeGeneric<ILogicCopyAssetItemCheck> CreateCopyAssetItemAction(Int32 _assetItemID, ILogicIDLSMEx _idLsmDest, byte _forceIDLsm);
        ReturnCodeGeneric<ILogicCopyAssetCheck> CreateCopyAssetAction(Int32 _assetID, ILogicIDLSMEx _idLsmDest, byte _forceIDLsm);
        ReturnCodeGeneric<ILogicModifyTCInCheck> CreateModifyTCInAction(Int32 _ClipID, TimeCode _newTC, CIPRemoteConstants.TC_PRIMARY _primaryType);
        /// <summary>
        /// With defaults, _updateXML is true and _silent is false.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteAssetItemCheck> CreateDeleteAssetItemAction(Int32 _assetItemID, byte _forceDelete, bool _updateXML = true, bool _silent = false);
        /// <summary>
        /// _displayError defaults to true.
        /// </summary>
        ReturnCodeGeneric<ILogicMoveAssetItemCheck> CreateMoveAssetItemAction(Int32 _assetItemID, ILogicIDLSMEx _idLsmDest, byte _forceIDLsm, bool _displayError = true);
        /// <summary>
        /// _DeleteAfterUpdate and _ExcludeClipModified both default to false.
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateAssetItemCheck> CreateUpdateAssetAction(Int32 _AssetID, ILogicClip _clip, bool _DeleteAfterUpdate = false, bool _ExcludeClipModified = false);
        /// <summary>
        /// Has no optional parameters, so every argument must be passed at each call, including the
        /// five ID arrays for groups, bins, targets, playlists and nearlines.
        /// </summary>
        ReturnCodeGeneric<ILogicMakeClipCheck> CreateMakeClipFromVtrAction(Int32 _SourceAssetItemID, byte _videoFormatTc, ILogicClip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, Int32 _UserId, Int32[] _GroupsPublished, Int32[] _BinIDs, Int32[] _TargetIDs, Int32[] _PlayListIDs, Int32[] _NearlineIDs, Int32 _OffsetTCIn, CIPRemoteConstants.TC_PRIMARY _PrimaryTC);
        /// <summary>
        /// The new modifier hides any inherited member with the same signature, so a call made
        /// through this interface binds to these overloads; the static Check type of the argument
        /// alone picks which one runs.
        /// </summary>
        new ReturnCodeGeneric<ILogicMakeClipExecute> Execute(ILogicMakeClipCheck _checkParams);
        new ReturnCodeGeneric<ILogicMakeClipWithMinimalInformationExecute> Execute(ILogicMakeClipWithMinimalInformationCheck _checkParams);
        new ReturnCodeGeneric<ILogicUpdateClipExecute> Execute(ILogicUpdateClipCheck _checkParams);
        new ReturnCodeGeneric<ILogicMoveClipExecute> Execute(ILogicMoveClipCheck _checkParams);
        new ReturnCodeGeneric<ILogicMoveAssetItemExecute> Execute(ILogicMoveAssetItemCheck _checkParams);
        new ReturnCodeGeneric<ILogicMoveAssetExecute> Execute(ILogicMoveAssetCheck _checkParams);
        new ReturnCodeGeneric<ILogicCreateClipByTrainExecute> Execute(ILogicCreateClipByTrainCheck _checkParams);
        new ReturnCodeGeneric<ILogicAssociateAssetsAsFillAndKeyExecute> Execute(ILogicAssociateAssetsAsFillAndKeyCheck _checkParams);
        new ReturnCodeGeneric<ILogicLinkAssetsExecute> Execute(ILogicLinkAssetsCheck _checkParams);
        new ReturnCodeGeneric<ILogicUnlinkAssetsExecute> Execute(ILogicUnlinkAssetsCheck _checkParams);
        new ReturnCodeGeneric<ILogicSetClipProtectedStatusExecute> Execute(ILogicSetClipProtectedStatusCheck _checkParams);
        new ReturnCodeGeneric<ILogicDeleteFillAndKeyLinkExecute> Execute(ILogicDeleteFillAndKeyLinkCheck _checkParams);
        new ReturnCodeGeneric<ILogicCopyClipExecute> Execute(ILogicCopyClipCheck _checkParams);
        new ReturnCodeGeneric<ILogicCopyAssetItemExecute> Execute(ILogicCopyAssetItemCheck _checkParams);
        new ReturnCodeGeneric<ILogicCopyAssetExecute> Execute(ILogicCopyAssetCheck _checkParams);
        new ReturnCodeGeneric<ILogicModifyTCInExecute> Execute(ILogicModifyTCInCheck _checkParams);
        new ReturnCodeGeneric<ILogicDeleteAllClipExecute> Execute(ILogicDeleteAllClipCheck _checkParams);
        new ReturnCodeGeneric<ILogicDeleteAssetItemExecute> Execute(ILogicDeleteAssetItemCheck _checkParams);
        new ReturnCodeGeneric<ILogicDeleteAssetExecute> Execute(ILogicDeleteAssetCheck _checkParams);
        new ReturnCodeGeneric<ILogicDeleteClipOperationExecute> Execute(ILogicDeleteClipOperationCheck _checkParams);
        new ReturnCodeGeneric<ILogicDeleteAssetWithProgressExecute> Execute(ILogicDeleteAssetWithProgressCheck _checkParams);
        new ReturnCodeGeneric<ILogicDeleteAssetItemWithProgressExecute> Execute(ILogicDeleteAssetItemWithProgressCheck _checkParams);
        new ReturnCodeGeneric<ILogicDeleteAllClipOperationExecute> Execute(ILogicDeleteAllClipOperationCheck _checkParams);
        new ReturnCodeGeneric<ILogicUpdateAssetItemExecute> Execute(ILogicUpdateAssetItemCheck _checkParams);
        new ReturnCodeGeneric<ILogicAssociateAssetItemToAssetExecute> Execute(ILogicAssociateAssetItemToAssetCheck _checkParams);
        new ReturnCodeGeneric<ILogicSubClipToBinExecute> Execute(ILogicSubClipToBinCheck _checkParams);
        new ReturnCodeGeneric<ILogicDuplicateClipExecute> Execute(ILogicDuplicateClipCheck _checkParams);
    }
}
