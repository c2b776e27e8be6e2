/*
 * Names the three clip modes; Hi at zero is what an unset field holds.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Clip
{
    [DataContract]
    public enum wsClipMode_V01
    {
        [EnumMember]
        Hi = 0,
        [EnumMember]
        Lo = 1,
        [EnumMember]
        Mixed = 2
    }
}
