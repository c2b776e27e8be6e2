/*
 * Marks, as combinable bit flags, which protections apply to a clip; for example IpdProtected |
 * VdcpProtected is 1 | 4 = 5. Unknown is 255, the same bits as all eight flags together, so
 * HasFlag tests on Unknown succeed for every flag.
 */
using System;
using System.Runtime.Serialization;

namespace IPWSInterface.Clip
{
    [DataContract]
    [Flags]
    public enum wsClipProtectedStatus_V01
    {
        [EnumMember]
        NotProtected = 0,
        [EnumMember]
        IpdProtected = 1,
        [EnumMember]
        AvspProtected = 2,
        [EnumMember]
        VdcpProtected = 4,
        [EnumMember]
        OdeticsProtected = 8,
        [EnumMember]
        LsmProtected = 16,
        [EnumMember]
        XFileProtected = 32,
        [EnumMember]
        GBitProtected = 64,
        [EnumMember]
        SonyDD35Protected = 128,
        [EnumMember]
        Unknown = 255
    }
}
