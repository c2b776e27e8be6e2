/*
 * Timeline insert command that carries video and audio transition commands, flags naming where the
 * insert came from, IRQ in and out values, and a list of tag commands.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInsertElemCommand : ILogicTimelineCommand
    {
        ILogicUpdateTransitionCommand VideoTransition { get; set; }
        ILogicUpdateTransitionCommand AudioTransition { get; set; }
        bool FromDragDrop { get; set; }
        bool FromReplace { get; set; }
        bool FromChangeCamera { get; set; }
        int IRQIn { get; set; }
        int IRQOut { get; set; }
        List<ILogicInsertTagCommand> SwapCommands { get; set; }
    }
}
