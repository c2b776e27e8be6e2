using Log.CLog;

namespace PlayerControler
{
    /// <summary>
    /// enum used for multicam player
    /// </summary>
    public enum enumStateMulticamPlayer : byte
    {
        /// <summary>
        /// The player is empty
        /// </summary>
        PLAY_IDLE   = 0,
        /// <summary>
        /// The player has the main camera that is playing
        /// </summary>
        PLAYING_LIVE    = 1,
        /// <summary>
        /// The player is empty still
        /// </summary>
        EMPTY    = 2,
        /// <summary>
        /// The player is cueing a clip
        /// </summary>
        CUEING    = 3,
        /// <summary>
        /// The player has the clip cued
        /// </summary>
        READY    = 4,
        /// <summary>
        /// The player is playing the clip ready
        /// </summary>
        PLAYING    = 8,
    }
}
