namespace TORBETOR.IPDirector.Logic.LogicTimeline
{
    /// <summary>
    /// Timeline array constants of the logic layer; the sizes match the DataAccess ones.
    /// </summary>
    internal static class LogicTimelineConstants
    {
        /// <summary>Maximum tag parameters size.</summary>
        public const byte TAG_MAX_PARAM_SIZE = 32;
        /// <summary>Extension at the beginning (any other extend type is the end).</summary>
        public const byte EXTEND_IN = 0;
        /// <summary>Timeline version byte of the arguments sent to the server.</summary>
        public const byte XT_COMMAND_TIMELINE_VERSION = 1;
        /// <summary>MuteOnSelectedTrack value sent with a replace that mutes tracks.</summary>
        public const byte MUTE_ONLY_SELECTED_TRACK = 0;
        /// <summary>Pre-roll and post-roll, in fields, of the replaces from or to the play TC.</summary>
        public const ushort REPLACE_DEFAULT_PREROLL = 0xC8;
        public const ushort REPLACE_DEFAULT_POSTROLL = 0xC8;
        /// <summary>Offset sent for every track of a replace that takes the audio in point.</summary>
        public const ushort REPLACE_DEFAULT_OFFSET_TC = 0;
    }

    /// <summary>
    /// Values the timeline commands put in their arguments.
    /// </summary>
    internal static class LogicTimelineCommandConstants
    {
        /// <summary>Timeline version byte of the command arguments.</summary>
        public const byte TLE_VERSION = 1;
        /// <summary>Player track mask: tracks 0, 1 and 2.</summary>
        public const ushort DEFAULT_PLAYER_TRACK = 0x7;
        /// <summary>MoveNowlineMode: the nowline stays where it is.</summary>
        public const byte LOGIC_TP_AUTO_MOVE_NOWLINE_OFF = 0;
        /// <summary>MoveNowlineMode: the server moves the nowline.</summary>
        public const byte LOGIC_TP_MOVE_NOWLINE = 1;
    }

    /// <summary>
    /// Status a new timeline element gets before the database holds it.
    /// </summary>
    internal enum ELEM_DB_STATUS : ushort { UI_RUSH_DB = 0 }

    /// <summary>
    /// Load status given to a black element added to a track.
    /// </summary>
    internal enum LoadClipStatus : byte { LOAD_BLACK_ADDED = 0 }
}
