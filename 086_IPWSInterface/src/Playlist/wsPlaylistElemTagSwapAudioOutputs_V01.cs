/*
 * Names an audio output, A1 to A8, for a tag. Each member's value is its own number, so A3 is 3,
 * and None is zero.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemTagSwapAudioOutputs_V01
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        A1 = 1,
        [EnumMember]
        A2 = 2,
        [EnumMember]
        A3 = 3,
        [EnumMember]
        A4 = 4,
        [EnumMember]
        A5 = 5,
        [EnumMember]
        A6 = 6,
        [EnumMember]
        A7 = 7,
        [EnumMember]
        A8 = 8
    }
}
