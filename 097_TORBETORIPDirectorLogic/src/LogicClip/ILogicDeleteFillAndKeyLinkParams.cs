/*
 * Parameters that name, by asset ID, the asset whose fill-and-key link is deleted.
 */
#pragma warning disable 1591
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
    internal interface ILogicDeleteFillAndKeyLinkParams : ILogicActionParamsBase
    {
        int AssetID { get; set; }
    }
}
