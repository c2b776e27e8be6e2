/*
 * Chooses how an element's out point is given; the values are 0, 1 and 3, and 2 has no member.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemTypeBorneOut_V01
    {
        [EnumMember]
        TCOutDefini = 0,
        [EnumMember]
        TCOutIndefini = 1,
        [EnumMember]
        DelayDuration = 3
    }
}
