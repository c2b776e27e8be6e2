/*
 * Holds the same AddTrack and Track pair as ICtrlTimeLineCommandItem, plus an
 * ICtrlTimelineMoveItem in Obj.
 */
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlTimeLineItemItem
    {
        ushort AddTrack { get; set;}
        ushort Track { get; set; }
        ICtrlTimelineMoveItem Obj { get; set; }
    }
}
