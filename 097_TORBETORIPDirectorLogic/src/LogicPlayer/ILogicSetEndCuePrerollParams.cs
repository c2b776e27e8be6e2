/*
 * Action parameters holding the end cue preroll value as an unsigned short.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSetEndCuePrerollParams : ILogicActionParamsBase
    {
        ushort ValPreroll { get; set; }
    }
}
