using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What TleEffectGPI offers through this interface.
    /// </summary>
    internal interface ILogicTleEffectGPI : ILogicTleGPI
    {
    }
}
