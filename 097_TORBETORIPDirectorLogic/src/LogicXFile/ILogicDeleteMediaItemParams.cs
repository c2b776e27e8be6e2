/*
 * Action parameters holding only an array of media item IDs.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicDeleteMediaItemParams : ILogicActionParamsBase
    {
        int[] MediaItemIDs { get; set; }
    }
}
