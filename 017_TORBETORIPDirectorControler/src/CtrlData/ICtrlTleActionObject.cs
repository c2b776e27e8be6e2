/*
 * Holds the state of one timeline editing action: the blocks, timecodes, transitions and magnet
 * flags it acts on, plus the reference block, current position and track offsets it works from.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Drawing;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTleActionObject
    {
        List<ICtrlTleBlock> ActionObjectList { get; set; }
        TimeCode[]			ActionTCList     { get; set; }
        ICtrlTleTransition[]			ActionTransitionList { get; set; }
        bool[]              ActionMagnet     { get; set; }
        bool                Error { get; set; }
        /// <summary>
        /// ActionPoint has only a getter, so callers cannot assign it through this interface.
        /// </summary>
        Point               ActionPoint      { get; }
        int                 Shift            { get; set; }
        TimeCode            CurrentTC        { get; set; }
        TimeCode            OffsetIRQ        { get; set; } 
        ICtrlTleBlock       RefObject        { get; set; } 
        int                 CurrentY         { get; set; }
        ushort              TrackOffsetSource       { get; set; }
        int                 TrackOffset      { get; set; }

        /// <summary>
        /// ThreePtEdit and FourPtEdit are separate flags, so nothing here stops both being set at
        /// once.
        /// </summary>
        bool                ThreePtEdit { get; set; } 
        bool                FourPtEdit { get; set; } 

        List<ICtrlTleTagSelection> TimelineTags { get; set; } 

        ICtrlDataTimelineTag TimelineTag { get; set; } 

    }
}
