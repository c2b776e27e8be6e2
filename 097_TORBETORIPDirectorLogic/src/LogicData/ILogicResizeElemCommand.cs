/*
 * Timeline command for resizing an element: an ExtendType byte, signed IRQ and field offsets, the
 * previous OldIRQ value and an OverwritedElem reference.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
#region Interface Definition

    interface ILogicResizeElemCommand : ILogicTimelineCommand
#endregion
    {
        byte					ExtendType			{ get; set; }
        int						OffsetField			{ get; set; }
        int						OffsetIRQ			{ get; set; }
        uint					OldIRQ				{ get; set; }
        ILogicDataTimelineElem	OverwritedElem		{ get; set; }

#region inner class
#endregion
    }
}
