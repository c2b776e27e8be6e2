namespace TleDataClasses
{
    /// <summary>
    /// The order sets the underlying values 0, 1 and 2.
    /// </summary>
    public enum TleTrackType
    {
        Audio, Video, AuxTrack,
        // Other spellings used by the engine and the view; source audio is an audio track, the
        // key and player tracks are auxiliary tracks.
        AUDIO = Audio, AUDIO_TRACK = Audio, TRACKAUDIO = Audio, TRACKTYPE_AUDIO = Audio, SourceAudio = Audio, SOURCE = Audio,
        VIDEO = Video, VIDEO_TRACK = Video, TLE_VIDEO_TRACK = Video, TRACKTYPE_VIDEO = Video, TleTrackTypeVideo = Video, AUDIOVIDEO = Video,
        KEY = AuxTrack, Player = AuxTrack
    };

    public enum TleFullTrackMode
    {
        SwapMute,
        AudioLevels,
        // Other spellings used by the view.
        Full = SwapMute, CLIPS = SwapMute, Fullscreen = SwapMute, Normal = SwapMute, Track = SwapMute, Zoom = SwapMute,
        VolumeSetup = AudioLevels, AudioLevel = AudioLevels, Mono = AudioLevels, CenteredAudioWaveform = AudioLevels
    }
}
