/*
 * Parameters to place a scroll bar at a TimeCode: a pixel offset, a LogicSetScrollBarAtNowLineType
 * and a ForceIfOverflow flag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using TORBETOR.IPDirector.Logic.LogicTimelineEdit;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSetScrollBarAtTCParams
    {
	    bool ForceIfOverflow { get; set; }
	    int OffsetInPixels { get; set; }
	    TimeCode TC { get; set; }
	    LogicSetScrollBarAtNowLineType Type { get; set; }
    }
}
