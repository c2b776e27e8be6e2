/*
 * Internal timeline contract that exposes settable logic timeline and edit objects; the edit
 * property has the same type and name as in the timeline-edit internal contract.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicLayout;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicTimelineEdit;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows;

namespace TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF
{
    internal interface ICtrlLogicTimelineSFInternal : ICtrlLogicTimelineSF
    {
        ILogicTimeline LogicTimeline { get; set; }

        ILogicTimelineEditIpEdit LogicTimelineEditIpEdit { get; set; }
    }
}
