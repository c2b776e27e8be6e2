/*
 * Source-item event argument that also carries one ILogicAssetItem.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicSourceItemAssetItemEventArg : ILogicSourceItemEventArg
    {
        ILogicAssetItem AssetItem { get; set; }
    }
}
