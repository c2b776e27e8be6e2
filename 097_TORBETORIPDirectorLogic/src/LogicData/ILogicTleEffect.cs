/*
 * Describes an effect attached to a timeline node: a type byte, a duration, a position, start and
 * end GPI triggers, and an int GPI advance.
 */
using System;

using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicTleEffect : ILogicTleNode
    {
        object Clone();
        TimeCode Duration { get; set; }
        int GPIAdvance { get; set; }
        ILogicTleEffectGPI GpiEnd { get; set; }
        ILogicTleEffectGPI GpiStart { get; set; }
        LogicEffectPosition Pos { get; set; }
        byte Type { get; set; }
    }
}
