/*
 * Names what kind of object is on air, a clip, playlist or timeline, with N_A at zero.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.XT
{
    [DataContract]
    public enum wsOnAirObjectType_V01
    {
        [EnumMember]
        N_A = 0,
        [EnumMember]
        Clip = 1,
        [EnumMember]
        Playlist = 2,
        [EnumMember]
        Timeline = 3
    }
}
