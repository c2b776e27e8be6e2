/*
 * Pairs a settable source asset item with a settable clip to create.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicClipToCreateWithSource
    {
        ILogicAssetItem SourceAssetItem { get; set; }
        ILogicClip ClipToCreate { get; set; }
    }
}
