/*
 * Gathers helpers that need no block instance: duplicating a timeline element, building a ushort
 * track number from a timeline number and a track number, and comparisons over blocks, tracks,
 * timeline elements and tags. The block, track and element comparisons come in ascending and
 * descending pairs, and the tag comparison is ascending only. All of them fit the Comparison<T>
 * shape used by List<T>.Sort.
 */
using NeoCSharp = System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicData {
using NeoCSharp = System;

    internal interface ILogicTleBlockStatic {
        ILogicDataTimelineElem DuplicateElem(ILogicDataTimelineElem _elem);
        ushort BuildLsmTrackNum(int _TimeLineNum, int _TrackNumber);
        int SortAscTleBlockComparison(ILogicTleBlock _t1, ILogicTleBlock _t2);
        int SortDescTleBlockComparison(ILogicTleBlock _t1, ILogicTleBlock _t2);
        int SortAscTrackComparison(ILogicTleBlock _t1, ILogicTleBlock _t2);
        int SortDescTrackComparison(ILogicTleBlock _t1, ILogicTleBlock _t2);
        int SortDescTimeLineElemComparison(ILogicDataTimelineElem _t1, ILogicDataTimelineElem _t2);
        int SortAscTimeLineElemComparison(ILogicDataTimelineElem _t1, ILogicDataTimelineElem _t2);
        int SortAscTimelineTagComparison(ILogicDataTimelineTag _t1, ILogicDataTimelineTag _t2);
    }
}
