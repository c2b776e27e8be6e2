/*
 * Pairs an ILogicTimelineCommand with a track number and an additional track number, both ushort.
 * The constructors write the fields directly. The two-argument form leaves AddTrack at 0, and the
 * parameterless form leaves Command null and both tracks at 0, so callers must set the properties
 * afterwards.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    class TimeLineCommandItem : ILogicTimeLineCommandItem
    {
        private ushort track;
        public ushort Track
        {
            get { return track; }
            set { track = value; }
        }
        
        private ushort addTrack;
        public ushort AddTrack
        {
            get { return addTrack; }
            set { addTrack = value; }
        }

        private ILogicTimelineCommand command;
        public ILogicTimelineCommand Command
        {
            get { return command; }
            set { command = value; }
        }

        public TimeLineCommandItem() { }

        public TimeLineCommandItem(ushort _track, ILogicTimelineCommand _command)
        {
            track = _track;
            command = _command;
        }

        public TimeLineCommandItem(ushort _track, ushort _addTrack, ILogicTimelineCommand _command)
        {
            track = _track;
            addTrack = _addTrack;
            command = _command;
        }
    }
}
