/*
 * Parameter object holding one logsheet and a bool Activate flag on top of ILogicActionParamsBase.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicDeactivateLogsheetParams: ILogicActionParamsBase
    {
        ILogicLogsheet Logsheet { get; set; }
        bool Activate { get; set; }
    }
}
