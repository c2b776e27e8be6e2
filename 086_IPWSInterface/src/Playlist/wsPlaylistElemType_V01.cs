/*
 * Names what a playlist element is: a clip, virtual or black clip element, a group or a comment.
 * Zero is a clip element.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemType_V01
    {
        [EnumMember]
        ClipElement = 0,
        [EnumMember]
        VirtualElement = 1,
        [EnumMember]
        BlackClipElement = 2,
        [EnumMember]
        Group = 3,
        [EnumMember]
        Comment = 4
    }
}
