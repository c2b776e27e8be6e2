/*
 * Names the kinds of playlist element tag: GPI, MuteOn and MuteOff, HideOn and HideOff, and
 * SwapAudio. None at zero means no tag.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemTagType_V01
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        GPI = 1,
        [EnumMember]
        MuteOn = 2,
        [EnumMember]
        MuteOff = 3,
        [EnumMember]
        HideOn = 4,
        [EnumMember]
        HideOff = 5,
        [EnumMember]
        SwapAudio = 6
    }
}
