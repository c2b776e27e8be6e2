/*
 * Extends ILogicCommand with the timeline it targets, a timeline element, GUID strings alongside
 * the MultipleCommand flag, uint mark points, player and track values, and undo and redo
 * snapshots.
 */
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicTimelineCommand : ILogicCommand
    {
        ILogicDataTimeline CurrentTimeline { get; set; }
        string GUID { get; set; }
        string GUIDMultipleCommand { get; set; }
        byte InstanceNumber { get; set; }
        bool IsAirEdit { get; set; }
        uint MarkInInTimeline { get; set; }
        uint MarkInAudioInTimeline { get; set; }
        uint MarkOutInTimeline { get; set; }
        LogicModes Mode { get; set; }
        bool MultipleCommand { get; set; }
        short Player { get; set; }
        ushort PlayerTracks { get; set; }
        /// <summary>
        /// UndoTimeline and RedoTimeline are typed object, so a reader has to cast whatever the
        /// implementation stores.
        /// </summary>
        object RedoTimeline { get; set; }
        ILogicLsmSerialNum SerialNum { get; set; }
        ILogicDataTimelineElem TimeLineElement { get; set; }
        ushort TimelineTracks { get; set; }
        bool ToSend { get; set; }
        object UndoTimeline { get; set; }
        bool ErrorDisplayed { get; set; }
    }
}
