/*
 * Carries the state of a timeline edit action: the blocks acted on with a reference block, arrays
 * of magnet flags, TimeCodes and transitions, the current TimeCode and Y position, track and IRQ
 * offsets, tag selections, and flags for three-point edits, four-point edits and errors. Because
 * it is ICloneable, an action can be copied before it is changed.
 */
using NeoCSharp = System;
using System;
using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTimeline;
namespace TORBETOR.IPDirector.Logic.LogicData {
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic.LogicTimeline;

using System.Collections.Generic;

using System.Drawing;

using System;

using NeoCSharp = System;

    internal interface ILogicTleActionObject : NeoCSharp.ICloneable {
        bool[] ActionMagnet { get; set; }
        List<ILogicTleBlock> ActionObjectList { get; set; }
        /// <summary>
        /// ActionPoint has no setter, so only the implementation decides its value.
        /// </summary>
        Point ActionPoint { get; }
        TimeCode[] ActionTCList { get; set; }
        ILogicTleTransition[] ActionTransitionList { get; set; }
        TimeCode CurrentTC { get; set; }
        int CurrentY { get; set; }
        bool Error { get; set; }
        bool FourPtEdit { get; set; }
        TimeCode OffsetIRQ { get; set; }
        ILogicTleBlock RefObject { get; set; }
        int Shift { get; set; }
        bool ThreePtEdit { get; set; }
        ILogicDataTimelineTag TimelineTag { get; set; }
        List<ILogicTleTagSelection> TimelineTags { get; set; }
        /// <summary>
        /// TrackOffset is a signed int and can hold a negative shift, while TrackOffsetSource is a
        /// ushort and cannot.
        /// </summary>
        int TrackOffset { get; set; }
        ushort TrackOffsetSource { get; set; }
    }
}
