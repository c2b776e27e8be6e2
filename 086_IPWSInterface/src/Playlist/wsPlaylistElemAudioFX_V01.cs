/*
 * Names a playlist element's audio transition, Cut or Mix, with Undefined at zero.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemAudioFX_V01
    {
        [EnumMember]
        Undefined = 0,
        [EnumMember]
        Cut = 1,
        [EnumMember]
        Mix = 2
    }
}
