/*
 * Action parameters naming a destination directory and the media item IDs.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicCopyMediaItemParams : ILogicActionParamsBase
    {
        int DirectoryDestination { get; set; }
        int[] MediaItemIDs { get; set; }
    }
}
