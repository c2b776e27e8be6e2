/*
 * Names the kinds of user metadata field, Text, Combo, Memo, Tc, Date and Number, with None at
 * zero as the unset value.
 */
using System.Runtime.Serialization;
using RenlaNix;

namespace IPWSInterface.Metadata
{
    [DataContract]
    public enum wsMetadataUserFieldType_V01
    {
        [EnumMember]
        None=0,
        [EnumMember]
        Text=1,
        [EnumMember]
        Combo=2,
        [EnumMember]
        Memo=3,
        [EnumMember]
        Tc=4,
        [EnumMember]
        Date=5,
        [EnumMember]
        Number=6
    }
}
