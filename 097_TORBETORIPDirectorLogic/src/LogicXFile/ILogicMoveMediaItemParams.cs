/*
 * These have the same shape as the copy media item parameters: a destination directory and media
 * item IDs.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicMoveMediaItemParams : ILogicActionParamsBase
    {
        int DirectoryDestination { get; set; }
        int[] MediaItemIDs { get; set; }
    }
}
