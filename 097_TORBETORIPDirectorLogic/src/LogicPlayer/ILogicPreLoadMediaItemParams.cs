/*
 * Action parameters that identify the media item to preload by integer ID.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicPreLoadMediaItemParams : ILogicActionParamsBase
    {
        int MediaItemID { get; set; }
    }
}
