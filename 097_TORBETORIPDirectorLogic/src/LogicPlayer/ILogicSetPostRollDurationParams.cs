/*
 * Action parameters holding the post-roll duration as a signed short.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSetPostRollDurationParams : ILogicActionParamsBase
    {
        short PostRollDuration { get; set; }
    }
}
