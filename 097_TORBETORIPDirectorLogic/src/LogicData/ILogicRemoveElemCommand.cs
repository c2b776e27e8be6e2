/*
 * Timeline command listing the elements to delete, with an IRQ span given by IRQIn, IRQOut and
 * IrqDuration. The list has a setter, so it can be replaced as a whole.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Logic.LogicData
{
#region Interface Definition

    interface ILogicRemoveElemCommand : ILogicTimelineCommand
#endregion
    {
        List<ILogicDataTimelineElem>	ElemsToDelete		{ get; set; }
        uint							IrqDuration			{ get; set; }
        uint							IRQIn				{ get; set; }
        uint							IRQOut				{ get; set; }
    }
}
