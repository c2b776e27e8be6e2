/*
 * End cue settings: a byte GPI number, a byte GPI type and a ushort duration.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSetEndCueParamParams : ILogicActionParamsBase
    {
        byte NumGPI { get; set; }
        byte TypeGpi { get; set; }
        ushort Duration { get; set; }
    }
}
