/*
 * Gives the GPI signal shape of a tag, a high or low pulse or a high or low level, with None at
 * zero.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemTagGPIType_V01
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        PulseHigh = 1,
        [EnumMember]
        PulseLow = 2,
        [EnumMember]
        LevelHigh = 3,
        [EnumMember]
        LevelLow = 4
    }
}
