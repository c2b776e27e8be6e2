/*
 * Action parameters with one flag turning the end cue on or off.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSetEndCueParams : ILogicActionParamsBase
    {
        bool EndCueOn_Off { get; set; }
    }
}
