/*
 * Chooses whether a playlist element holds on its last frame, its first frame or the transition
 * timer; zero means no still.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistElemStillMode_V01
    {
        [EnumMember]
        NoStillMode = 0,
        [EnumMember]
        StopOnLastFrame = 1,
        [EnumMember]
        StopOnFirstFrame = 2,
        [EnumMember]
        StopOnTransitionTimer = 3
    }
}
