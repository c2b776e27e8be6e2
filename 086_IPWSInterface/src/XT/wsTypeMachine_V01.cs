/*
 * Names the machine kind, Lsm as 1 or XFile as 2; zero has no member.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.XT
{
    [DataContract]
    public enum wsTypeMachine_V01
    {
        [EnumMember]
        Lsm = 1,
        [EnumMember]
        XFile = 2,
    }
}
