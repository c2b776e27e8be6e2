using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Groups an asset, one of its items and a source item ID, all settable and cloneable together.
    /// </summary>
    internal interface ILogicBlock : ICloneable
    {
        ILogicAsset Asset { get; set; }
        ILogicAssetItem AssetItem { get; set; }
        int SourceItemID { get; set; }
    }
}
