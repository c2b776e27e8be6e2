/*
 * Names where a clip lives, Xt, File or Stream, with Undefined at zero.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Clip
{
    [DataContract]
    public enum wsClipType_V01
    {
        [EnumMember]
        Undefined = 0,
        [EnumMember]
        Xt = 1,
        [EnumMember]
        File = 2,
        [EnumMember]
        Stream = 3
    }
}
