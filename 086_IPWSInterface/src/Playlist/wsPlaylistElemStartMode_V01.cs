/*
 * Chooses what starts a playlist element: automatic start, a GPI, a manual action, a set time, or
 * JumpOnTime. Automatic start is zero.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemStartMode_V01
    {
        [EnumMember]
        AutomaticallyStartMode = 0,
        [EnumMember]
        GPIStartMode = 1,
        [EnumMember]
        ManuallyStartMode = 2,
        [EnumMember]
        OnTimeStartMode = 3,
        [EnumMember]
        JumpOnTime = 4
    }
}
