/*
 * Chooses which boundaries a playlist element plays between: the clip's own, virtual ones, or
 * relative ones.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemBoundariesMode_V01
    {
        [EnumMember]
        UseClipBoundaries = 0,
        [EnumMember]
        UseVirtualBoundaries = 1,
        [EnumMember]
        UseRelatifBoundaries = 2
    }
}
