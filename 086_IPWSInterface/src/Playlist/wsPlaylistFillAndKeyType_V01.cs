/*
 * Marks a playlist as Normal, Fill or Key; Normal is zero.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistFillAndKeyType_V01
    {
        [EnumMember]
        Normal=0,
        [EnumMember]
        Fill=1,
        [EnumMember]
        Key=2
    }
}
