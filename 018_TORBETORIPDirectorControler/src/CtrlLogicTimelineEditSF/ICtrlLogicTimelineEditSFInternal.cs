/*
 * Internal timeline-edit contract that gives read and write access to a logic-layer
 * ILogicTimelineEditIpEdit object.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicLayout;
using TORBETOR.IPDirector.Logic.LogicTimelineEdit;

namespace TORBETOR.IPDirector.Controler.CtrlLogicTimelineEditSF
{
    internal interface ICtrlLogicTimelineEditSFInternal : ICtrlLogicTimelineEditSF
    {
        ILogicTimelineEditIpEdit LogicTimelineEditIpEdit { get; set; }
    }
}
