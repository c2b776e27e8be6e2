/*
 * Parameters for moving one asset object to a destination IDLsm, with a ForceIDLsm byte and an
 * error-display flag.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicMoveAssetParams : ILogicActionParamsBase
    {
        ILogicAsset Asset { get; set; }

        ILogicIDLSMEx IDLsmDest { get; set; }

        byte ForceIDLsm { get; set; }

        bool DisplayError { get; set; }
    }
}
