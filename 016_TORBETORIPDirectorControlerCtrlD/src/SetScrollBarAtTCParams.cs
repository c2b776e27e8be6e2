/*
 * Auto-properties only, holding a timecode, a pixel offset, a force flag and a type for an
 * ICtrlSetScrollBarAtTCParams request.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	class SetScrollBarAtTCParams : ICtrlSetScrollBarAtTCParams
	{
		public bool ForceIfOverflow { get; set; }
		public int OffsetInPixels { get; set; }
		public TimeCode TC { get; set; }
		public CtrlSetScrollBarAtNowLineType Type { get; set; }
	}
}
