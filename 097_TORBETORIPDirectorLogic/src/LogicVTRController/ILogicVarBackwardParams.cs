/*
 * Action parameters adding only a nullable Speed, which callers may leave null.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicVTRController
{
    internal interface ILogicVarBackwardParams : ILogicActionParamsBase
    {
        int? Speed { get; set; }
    }
}
