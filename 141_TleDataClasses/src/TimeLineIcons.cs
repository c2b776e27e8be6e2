namespace TleDataClasses
{
    public enum TimeLineIcons
    {
        Mute,
        Unmute,
        Zoom,
        Volume,
        MultiTag,
        /// <summary>
        /// COUNT gives the number of icons and has to stay last.
        /// </summary>
        COUNT
    };
}
