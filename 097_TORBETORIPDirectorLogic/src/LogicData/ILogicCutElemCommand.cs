/*
 * Extends the timeline and general command contracts with a settable Int32 IRQ.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicCutElemCommand : ILogicTimelineCommand, ILogicCommand
    {
        Int32 IRQ { get; set; }
    }
}
