/*
 * Action parameters holding two unsigned bounds, BorneIn and Borneout, for the set-limit action.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSetLimitParams : ILogicActionParamsBase
    {
        uint BorneIn { get; set; }
        uint Borneout { get; set; }
    }
}
