/*
 * Parameters for deleting one asset item by ID, with a ForceDelete byte and two flags, UpdateXML
 * and Silent.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicDeleteAssetItemParams : ILogicActionParamsBase
    {
        int AssetItemID { get; set; }

        byte ForceDelete { get; set; }

        bool UpdateXML { get; set; }

        bool Silent { get; set; }
    }
}
