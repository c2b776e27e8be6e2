/*
 * Chooses how an element's in point is given; the values are 0 and 2, and 1 has no member.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemTypeBorneIn_V01
    {
        [EnumMember]
        TCInDefini = 0,
        [EnumMember]
        Delay = 2
    }
}
