namespace TleDataClasses
{
    public enum ExtendType
    {
        /// <summary>
        /// Values are fixed numbers; keep them stable if they are stored or exchanged.
        /// </summary>
        EXTEND_SLOW = 0,
        TRIM = 1,
        CHANGE_SPEED = 2,
        // Other spellings used by the engine: a trim changes the duration, a slow extend keeps it
        // and moves the video, a speed change keeps both.
        IN_OUT = TRIM, NORMAL = TRIM, Elements = TRIM, TimeCodeButNotVideoSource = TRIM, eOnlyBlack = TRIM,
        OUT = EXTEND_SLOW, SLOW = EXTEND_SLOW, VideoAndTimeCode = EXTEND_SLOW,
        SPEED = CHANGE_SPEED, SPEED_CHANGE = CHANGE_SPEED, VideoSourceButNotTimeCode = CHANGE_SPEED,
    }
}
