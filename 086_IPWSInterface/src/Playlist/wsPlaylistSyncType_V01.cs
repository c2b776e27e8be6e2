/*
 * Marks a playlist as Sync, Fill or Key; Fill and Key use the same numbers as in the fill and key
 * enum.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
    [DataContract]
    public enum wsPlaylistSyncType_V01
    {
        [EnumMember]
        Sync=0,
        [EnumMember]
        Fill=1,
        [EnumMember]
        Key=2
    }
}
