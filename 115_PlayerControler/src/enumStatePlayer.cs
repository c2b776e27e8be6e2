using Log.CLog;

namespace PlayerControler
{
    /// <summary>
    /// Player states; the values are not contiguous, so do not rely on ordering or on casting
    /// arbitrary integers.
    /// </summary>
    public enum enumStatePlayer
    {
        PLAY_NOK = 0,
        PLAY_IDLE = 1,
        CUEING = 3,
        READY = 4,
        PLAYING_CLIP = 6,

        PLAYING_LIVE = 10,

        INIT_PLAY = 12,
        WAIT_INIT_PLAY = 13,
        DESINIT_PLAY = 14,

        CUEING_PLST = 16,
        READY_PLST = 17,

        PLAYING_PLST = 19,
        ERROR = 20,
        ROLL = 21,




    }
}
