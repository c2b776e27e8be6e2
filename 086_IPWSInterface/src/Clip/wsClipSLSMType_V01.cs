/*
 * Names the SLSM clip types; Undefined at zero is what an unset field holds.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Clip
{
    [DataContract]
    public enum wsClipSLSMType_V01
    {
        [EnumMember]
        Undefined = 0,
        [EnumMember]
        Normal = 1,
        [EnumMember]
        SLSM50 = 2,
        [EnumMember]
        SLSM33 = 3
    }
}
