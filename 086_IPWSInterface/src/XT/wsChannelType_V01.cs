/*
 * Names a channel's kind, recorder, player or software player, with N_A at zero.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.XT
{
    [DataContract]
    public enum wsChannelType_V01
    {
        [EnumMember]
        N_A = 0x00,
        [EnumMember]
        Recorder = 0x01,
        [EnumMember]
        Player = 0x02,
        [EnumMember]
        SoftwarePlayer = 0x03
    }
}
