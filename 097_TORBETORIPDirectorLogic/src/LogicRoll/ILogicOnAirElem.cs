/*
 * Mutable state of one on-air element: current and next element IDs, position, status byte and
 * remaining TimeCode.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRoll
{
    interface ILogicOnAirElem
    {
        int IDElemNext { get; set; }
        short IpdPosition { get; set; }
        byte ABRollElemStatus { get; set; }
        int IDElem { get; set; }
        TimeCode RemainingTime { get; set; }
    }
}
