/*
 * Settable parameters for showing a num pad box: its Text and a CtrlNumPadMode.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlShowNumPadBoxParams
    {
        String Text { get; set; }

        CtrlNumPadMode Mode { get; set; }
    }
}
