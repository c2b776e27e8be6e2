/*
 * Names a playlist element's video transition, a cut, a mix or a wipe in one of four directions,
 * with Undefined at zero.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemVideoFX_V01
    {
        [EnumMember]
        Undefined = 0,
        [EnumMember]
        Cut = 1,
        [EnumMember]
        Mix = 2,
        [EnumMember]
        WipeLR = 3,
        [EnumMember]
        WipeRL = 4,
        [EnumMember]
        WipeUD = 5,
        [EnumMember]
        WipeDU = 6
    }
}
