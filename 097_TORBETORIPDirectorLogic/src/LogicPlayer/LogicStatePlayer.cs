using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// State of the player (cf xtBlocRtPlay2)
    /// </summary>
    internal enum LogicStatePlayer : int
    {
        /// <summary>
        /// The numbering has gaps (2, 5, 7 to 9, 11, 15, 18), so these values cannot be used as
        /// dense indexes.
        /// </summary>
        PLAY_NOK = 0,					// not active
        PLAY_IDLE = 1,					// IDLE state
        CUEING = 3,					// cueing (load internal server memory)
        READY = 4,					// ready to play (TC_IN set)
        PLAYING_CLIP = 6,					// playing clip
        PLAYING_LIVE = 10,					// playing live trough buffer (file)
        INIT_PLAY = 12,					// Init Play in progress
        WAIT_INIT_PLAY = 13,					// Waiting Init Play in progress
        DESINIT_PLAY = 14,					// DesInit Play in progress
        CUEING_PLST = 16,					// cueing a Playlist
        READY_PLST = 17,					// Playlist cued ready to play
        PLAYING_PLST = 19,					// playing Playlist
        ERROR = 20,					// SYSTEM in ERROR call Maintenance
        ROLL = 21,					// AB Roll on-going,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PLEEDITION = 22,
        PLEEXTERNALINPUT = 23,
        PLEFF = 24,
        PLEJOG = 25,
        PLELIVE = 26,
        PLEOPEN = 27,
        PLEPLAYFWD = 28,
        PLEPLAYREV = 29,
        PLERECORD = 30,
        PLEREW = 31,
        PLESHUTTLE = 32,
        PLESTANDBY = 33,
        PLESTOP = 34,
        PLETIMELINEUPADTE = 35,
    }
}
