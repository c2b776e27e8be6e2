/*
 * Parameters for placing a scroll bar at a TimeCode: the TC, a pixel offset, a
 * CtrlSetScrollBarAtNowLineType mode and a ForceIfOverflow flag.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlSetScrollBarAtTCParams
    {
        Boolean ForceIfOverflow { get; set; }

        /// <summary>
        /// Int32, so the offset can also be negative.
        /// </summary>
        Int32 OffsetInPixels { get; set; }

        TimeCode TC { get; set; }

        CtrlSetScrollBarAtNowLineType Type { get; set; }
    }
}
