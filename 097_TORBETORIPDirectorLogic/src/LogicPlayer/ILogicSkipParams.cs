/*
 * Action parameters naming the playlist element the skip action applies to.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSkipParams : ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistElem PlaylistElem { get; set; }
    }
}
