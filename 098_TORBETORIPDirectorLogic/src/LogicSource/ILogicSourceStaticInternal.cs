/*
 * Adds to ILogicSourceStatic the actions that are not bound to one source instance, following the
 * same pattern of one Execute overload per check type. Alongside them sit a direct
 * RestartJobByAssetItem call that returns a plain ReturnCode and a factory for a modify-clip
 * check.
 */
using System.Collections.Generic;
using System.Web;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;




using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicSource
{
    internal interface ILogicSourceStaticInternal : ILogicSourceStatic, ILogicMngtActionBase
    {
        #region static
        ReturnCodeGeneric<ILogicCalculatedGangExecute> Execute(ILogicCalculatedGangCheck _checkParams);
        ReturnCodeGeneric<ILogicCreateAssetItemExecute> Execute(ILogicCreateAssetItemCheck _checkParams);
        ReturnCodeGeneric<ILogicCreateOfflineAssetStaticExecute> Execute(ILogicCreateOfflineAssetStaticCheck _checkParams);
        ReturnCodeGeneric<ILogicDeleteAssetItemExecute> Execute(ILogicDeleteAssetItemCheck _checkParams);
        ReturnCodeGeneric<ILogicRestartJobByAssetItemExecute> Execute(ILogicRestartJobByAssetItemCheck _checkParams);
        /// <summary>
        /// ILogicSourceInternal declares an Execute with the same ILogicStopCheck parameter and
        /// result type.
        /// </summary>
        ReturnCodeGeneric<ILogicStopExecute> Execute(ILogicStopCheck _checkParams);
        ReturnCode RestartJobByAssetItem(int _assetItemID);
        /// <summary>
        /// Returns a check rather than an execute result. It is built from the clips to change, the
        /// group, bin, target, playlist and nearline arrays, two stream IDs and a profile.
        /// </summary>
        ReturnCodeGeneric<ILogicModifyClipStaticCheck> CreateModifyClipStaticAction(List<ILogicClip> _clipToModify, int[] _groupsPublished, ILogicBin[] _bins,
   int[] _targetIDs, int[] _playListIDs, int[] _nearlineIDs, int _streamTargetID, int _streamDirectoryID, ILogicMetaDataProfile _profile);

        ReturnCodeGeneric<ILogicDeleteClipStaticExecute> Execute(ILogicDeleteClipStaticCheck _checkParams);
        #endregion
    }
}
