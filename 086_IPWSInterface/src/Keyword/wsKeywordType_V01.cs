/*
 * Classifies a keyword entry as a plain keyword, a participant or a date, with None at zero.
 */
using System.Runtime.Serialization;
using RenlaNix;

namespace IPWSInterface.Keyword
{
    [DataContract]
    public enum wsKeywordType_V01
    {
        [EnumMember]
        None=0,
        [EnumMember]
        Keyword=1,
        [EnumMember]
        Participant=2,
        [EnumMember]
        Date=3
    }
}
