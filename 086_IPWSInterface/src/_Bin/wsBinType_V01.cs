/*
 * Says whether a bin entry is a Bin or a Directory; Bin is zero.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Bin
{
    [DataContract]
    public enum wsBinType_V01
    {
        [EnumMember]
        Bin = 0,
        [EnumMember]
        Directory = 1,
    }
}
