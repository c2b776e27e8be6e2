/*
 * Parameter object giving the id of the logsheet to move and the destination id.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicDoMoveLogsheetParams : ILogicActionParamsBase
    {
        int IDLogsheet { get; set; }
        int IDDestination { get; set; }
    }
}
