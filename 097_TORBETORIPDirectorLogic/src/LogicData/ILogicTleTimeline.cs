/*
 * Describes a loaded timeline as the root node over a TrackList of ILogicTleTrack, each of which
 * holds blocks. It keeps the now-line, mark and start TimeCodes, zoom and speed values, and tag
 * and locator lists, with ForceRefresh methods that return bool. Most queries return block lists
 * or booleans filtered by TimeCode span, GUID, ID string, camera and user, or media item, with
 * flags that limit results to selected tracks or to the In/Out span. It also exposes an
 * eTimeLineUpdated event alongside RaiseTimeLineUpdated.
 */
using NeoCSharp = System;
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using NeoCSharp = System;

    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    using TORBETOR.IPDirector.Logic.LogicTimeline;

    using System;

    using System.Collections.Generic;


    internal interface ILogicTleTimeline : ILogicTleNode
    {
        LogicAudioConfiguration AudioConfiguration { get; set; }
        object Clone();
        int CurrentZoom { get; set; }
        TimeCode EstimatedDuration { get; set; }
        event EventHandler eTimeLineUpdated;
        System.Collections.Generic.List<ILogicTleBlock> FindBlockFromElem(ILogicDataTimelineElem _elem, List<int> _tracks);
        System.Collections.Generic.List<ILogicTleBlock> FindBlockFromLouthID(string _louthID);
        byte Format { get; }
        TimeCode FRAME { get; }
        /// <summary>
        /// The four flags choose, in order, whether to use track selection, whether to include
        /// blocks partly inside the span, whether to include the last BC block, and whether to
        /// include BC blocks at all.
        /// </summary>
        System.Collections.Generic.List<ILogicTleBlock> GetBlocksBetweenPoints(TimeCode _in, TimeCode _out, bool _UseTrackSelection, bool _includePartiallyIncludedBlocks, bool _includeLastBC, bool _includeBC);
        System.Collections.Generic.List<ILogicTleBlock> GetBlocksByGUID(string _guid);
        System.Collections.Generic.List<ILogicTleBlock> GetBlocksWithCameraUser(char _camera, int _user, bool _useTrackSelection, bool _btwInOut);
        System.Collections.Generic.List<ILogicTleBlock> GetBlocksWithMediaItem(System.Collections.Generic.List<int> _mediaItems, bool _useTrackSelection, bool _btwInOut);
        /// <summary>
        /// The four GetExtremePoints overloads differ only in whether trailing black and effects
        /// count; being out parameters, _in and _out are assigned on every normal return.
        /// </summary>
        void GetExtremePoints(out TimeCode _in, out TimeCode _out);
        void GetExtremePoints(out TimeCode _in, out TimeCode _out, bool _includeEffects);
        void GetExtremePoints(bool _includeTrailingBlack, out TimeCode _in, out TimeCode _out);
        void GetExtremePoints(bool _includeTrailingBlack, out TimeCode _in, out TimeCode _out, bool _includeEffects);
        System.Collections.Generic.List<int> GetTracksByType(LogicTleTrackType _type);
        bool HasMark(bool _in);
        bool HasMarks(TimeCode _min);
        bool HasMarksTooSmall(TimeCode _min);
        bool HasOfflineAtTC(TimeCode _tc, List<int> _tracks);
        /// <summary>
        /// One overload tests a TimeCode on a single track; the others test an array of blocks or
        /// of tag selections.
        /// </summary>
        bool HasTransitionAtIRQ(TimeCode _tc, int _track);
        bool HasTransitionAtIRQ(ILogicTleBlock[] _blocks);
        bool HasTransitionAtIRQ(ILogicTleTagSelection[] _tags);
        bool IsTCOnAllTransitions(TimeCode _tc);
        bool IsTCOnTransition(TimeCode _tc, int _track);
        TimeCode LastEditedTransition { get; set; }
        List<ILogicTleTagSelection> LocatorList { get; }
        /// <summary>
        /// The Contains methods return a bool and hand back the matching entry through the out
        /// parameter, so one call both tests and fetches.
        /// </summary>
        bool LocatorListContains(ILogicDataTimelineTag _tag, out ILogicTleTagSelection _elem);
        bool LocatorListForceRefresh();
        void LogTimeLine();
        TimeCode MarkINTC { get; set; }
        TimeCode MarkOUTTC { get; set; }
        TimeCode NowLineTC { get; set; }
        TimeCode[] OtherTCs { get; set; }
        int PollingThreadSpeed { get; set; }
        void RaiseTimeLineUpdated();
        void RefreshAllSynchroLists();
        void RefreshSynchroList(string _newGuid);
        void ResetNowLineMarkINMarkOutSpeed();
        /// <summary>
        /// Timeline speed is an int pair, while blocks store SpeedN as short and SpeedD as ushort,
        /// so copying a timeline speed onto a block needs an explicit narrowing cast.
        /// </summary>
        int SpeedD { get; set; }
        int SpeedN { get; set; }
        TimeCode StartTC { get; set; }
        List<ILogicTleTagSelection> TagGPIFXList { get; }
        bool TagGPIFXListContains(ILogicDataTimelineTag _tag, out ILogicTleTagSelection _elem);
        List<ILogicTleTagSelection> TagGPIList { get; }
        bool TagGPIListContains(ILogicDataTimelineTag _tag, out ILogicTleTagSelection _elem);
        bool TagGPIListForceRefresh();
        ILogicDataTimeline TimeLineReference { get; set; }
        List<ILogicTleTrack> TrackList { get; set; }
        List<ILogicTleTransition> TransitionSelectionBackup { get; set; }
        void UpdateTrackList(List<ILogicTleTrack> _trackList);
        int ZoomIN { get; set; }
        int ZoomOUT { get; set; }
    }
}
