/*
 * Names the kinds of transfer job, from backup and restore to SDTI and file copies and moves.
 * Values run 0 to 11 without gaps, and Empty at zero is what an unset field holds.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.ErrorManagement
{
    [DataContract]
    public enum wsTransfertType_V01
    {
        [EnumMember]
        Empty = 0,
        [EnumMember]
        Backup = 1,
        [EnumMember]
        Restore = 2,
        [EnumMember]
        LoResCreation = 3,
        [EnumMember]
        FileCopyReWrap = 4,
        [EnumMember]
        SDTICopy = 5,
        [EnumMember]
        SDTIMove = 6,
        [EnumMember]
        XTGigEExport = 7,
        [EnumMember]
        FileImport = 8,
        [EnumMember]
        SDTITimelineCopy = 9,
        [EnumMember]
        FileCopy = 10,
        [EnumMember]
        FileMove = 11

    }
}
