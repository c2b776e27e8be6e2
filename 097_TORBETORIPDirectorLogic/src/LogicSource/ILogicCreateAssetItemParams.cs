/*
 * Parameters for creating one asset item: the clip, asset and owner IDs, the source item, and
 * arrays of target, bin, published group and playlist IDs that the new item is associated with.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicCreateAssetItemParams : ILogicActionParamsBase
    {
        #region Data

        ILogicClip ClipToCreate { get; set; }
        int AssetId { get; set; }
        ILogicSourceCtrlSourceItem SourceItem { get; set; }
        int[] TargetIDs { get; set; }
        int[] BinIDs { get; set; }
        int[] GroupsPublished { get; set; }
        int[] PlayListIDs { get; set; }
        int OwnerID { get; set; }

        #endregion
    }
}
