/*
 * Input holding only the integer ProfileID, as passed to CreateDeleteAllUFOfProfileAction.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicDeleteAllUFOfProfileParams: ILogicActionParamsBase
    {
        int ProfileID { get; set; }
    }
}
