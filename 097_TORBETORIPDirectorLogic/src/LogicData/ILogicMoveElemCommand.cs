/*
 * Extends ILogicTimelineCommand with the data a move needs: the element's IRQIn and IRQOut, its
 * NewIRQIn, and Track with OffsetTrack, all settable.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
#region Interface Definition

    interface ILogicMoveElemCommand : ILogicTimelineCommand
#endregion
    {
        uint IRQIn { get; set; }
        uint IRQOut { get; set; }
        uint NewIRQIn { get; set; }
        ushort OffsetTrack { get; set; }
        ushort Track { get; set; }
    }
}
