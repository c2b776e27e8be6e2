/*
 * Two independent flags choose whether In, Out, or both are reset.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicResetInOutParams : ILogicActionParamsBase
    {
        bool ResetIn { get; set; }
        bool ResetOut { get; set; }
    }
}
