/*
 * Action parameters with one Active flag for the as-run log setting.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSetAsRunLogParams : ILogicActionParamsBase
    {
        bool Active { get; set; }
    }
}
