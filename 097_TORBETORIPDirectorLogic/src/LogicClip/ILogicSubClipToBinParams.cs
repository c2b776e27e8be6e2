/*
 * Parameters for placing an asset as a subclip into a destination bin.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicSubClipToBinParams : ILogicActionParamsBase
    {
        ILogicAsset Asset { get; set; }

        ILogicBin DestinationBin { get; set; }
    }
}
