/*
 * Builds timelines from stored timeline data, or as dummies with given track and element counts
 * and a format, and compares move-item lists for a descending sort.
 */
using NeoCSharp = System;

using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicData {
using NeoCSharp = System;

    using System.Collections.Generic;

    internal interface ILogicTleTimelineStatic {
        ILogicTleTimeline LoadTimeLine(ILogicDataTimeline _timeLine);
        ILogicTleTimeline LoadDummyTimeLine(int _tracks, int _elems, byte _format);
        int SortDescListTimelineMoveItemComparison(List<ILogicTimelineMoveItem> _t1, List<ILogicTimelineMoveItem> _t2);
    }
}
