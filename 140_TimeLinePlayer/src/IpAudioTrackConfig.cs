using AudioConfiguration = TimeLineObjects.TimeLineConstants.AudioConfiguration;

namespace TimeLinePlayer
{
    /// <summary>
    /// The timeline audio configurations that choose the player's track selector, named after
    /// their tracks (I) and monos (S): ASI2_S8 is two tracks of two monos on a 4-mono recorder.
    /// </summary>
    public enum IpAudioTrackConfig : byte
    {
        ASIX1_S8 = (byte)AudioConfiguration.CONFIG_4REC_1_TRACK_4_MONO,
        ASI2_S8 = (byte)AudioConfiguration.CONFIG_4REC_2_TRACK_2_MONO,
        ASI4_S1 = (byte)AudioConfiguration.CONFIG_4REC_4_TRACK_1_MONO,
        ASI4_S2 = (byte)AudioConfiguration.CONFIG_4REC_4_TRACK_2_MONO,
        ASIX1_S16 = (byte)AudioConfiguration.CONFIG_8REC_1_TRACK_8_MONO,
        ASI2_S16 = (byte)AudioConfiguration.CONFIG_8REC_2_TRACK_4_MONO,
        ASI4_S4 = (byte)AudioConfiguration.CONFIG_8REC_4_TRACK_2_MONO,
        ASI2_S62 = (byte)AudioConfiguration.CONFIG_8REC_2_TRACK_62_MONO
    }
}
