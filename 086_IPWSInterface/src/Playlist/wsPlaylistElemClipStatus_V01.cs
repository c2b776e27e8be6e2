/*
 * Says whether a playlist element's clip is Local or Network; Local is zero.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemClipStatus_V01
    {
        [EnumMember]
        Local = 0,
        [EnumMember]
        Network = 1
    }
}
