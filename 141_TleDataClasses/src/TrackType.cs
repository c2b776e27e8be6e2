namespace TleDataClasses
{
    /// <summary>
    /// The order sets the underlying values 0, 1 and 2.
    /// </summary>
    public enum TleTrackType { Audio, Video, AuxTrack };

    public enum TleFullTrackMode
    {
        SwapMute,
        AudioLevels
    }
}
