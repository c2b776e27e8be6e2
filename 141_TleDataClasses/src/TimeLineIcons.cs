/*
 * Indexes the five timeline icons; COUNT, value 5, is their number, and the later names alias
 * earlier values.
 */
namespace TleDataClasses
{
    public enum TimeLineIcons
    {
        Mute,
        Unmute,
        Zoom,
        Volume,
        MultiTag,
        COUNT,
        // Other spellings used by the view.
        MuteOn = Mute, timelineIconMute = Mute, MuteOff = Unmute,
        FullTrack = Zoom, FullAudio = Zoom, timelineIconSwapOrZoom = Zoom,
        FullVolume = Volume, timelineIconVolume = Volume, AudioTrack = MultiTag
    };
}
