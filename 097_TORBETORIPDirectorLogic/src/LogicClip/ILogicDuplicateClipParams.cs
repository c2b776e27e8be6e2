/*
 * Parameters for duplicating the clips of a list of asset IDs into one destination bin.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicDuplicateClipParams : ILogicActionParamsBase
    {
        List<int> AssetIDs { get; set; }

        ILogicBin DestinationBin { get; set; }
    }
}
