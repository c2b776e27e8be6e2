/*
 * Says whether a tag's macro command is delayed, advanced, or has no offset.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemTagMacroCommandDelayType_V01
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Delay = 1,
        [EnumMember]
        Advance = 2
    }
}
