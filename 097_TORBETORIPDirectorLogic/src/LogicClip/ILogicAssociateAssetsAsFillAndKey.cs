/*
 * Declares the parameter and check contracts for two logic actions: pairing one key asset ID with
 * a list of fill asset IDs, and attaching an asset item to an asset. The check interface is bound
 * to its params type and to IEmpty through ILogicActionCheckBase.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using System;
using System.Collections.Generic;
using LogicData = TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
    #region LogicAssociateAssetsAsFillAndKey
    interface ILogicAssociateAssetsAsFillAndKeyCheck : ILogicActionCheckBase<ILogicAssociateAssetsAsFillAndKeyParams, IEmpty>
    {
        /// <summary>
        /// Nullable int, so a check may carry no AssetLightID at all.
        /// </summary>
        int? AssetLightID { get; set; }
    }

    interface ILogicAssociateAssetsAsFillAndKeyParams : ILogicActionParamsBase
    {
        int AssetIDKey { get; set; }
        List<int> AssetIDsFill { get; set; }
        CIPRemoteConstants.AssetItemType Type { get; set; }
        bool FromSynchroDB { get; set; }
    }
    #endregion

    #region LogicAssociateAssetItemToAsset
    interface ILogicAssociateAssetItemToAssetParams : ILogicActionParamsBase
    {
        LogicData.ILogicAsset Asset { get; set; }
        LogicData.ILogicAssetItem AssetItemToAssociate { get; set; }
    }
    #endregion
}
