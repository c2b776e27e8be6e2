/*
 * Says what a playlist element tag is tied to: the current position, the mark in or the mark out.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemTagLinkType_V01
    {
        [EnumMember]
        None            = 0,
        [EnumMember]
        CurrentPosition = 1,
        [EnumMember]
        MarkIn          = 2,
        [EnumMember]
        MarkOut         = 3
    }
}
