/*
 * Names the file job kinds, such as backup, copy, delete, grab and transfer jobs. The numbers are
 * not contiguous: 14, 15, 17 to 19, 23 and 25 to 39 have no member. Undefined is 255 rather than
 * zero, so an unset field reads as BackupClip. A job number with no member here fails data
 * contract serialization when it is sent.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.ErrorManagement
{
    [DataContract]
    public enum wsXFileJobType_V01
    {
        [EnumMember]
        BackupClip = 0,
        [EnumMember]
        RestoreClip = 1,
        [EnumMember]
        CopyClip = 2,
        [EnumMember]
        DeleteClip = 3,
        [EnumMember]
        CancelJob = 4,
        [EnumMember]
        DeleteFile = 5,
        [EnumMember]
        GrabField = 6,
        [EnumMember]
        TransferClipToBraveren = 7,
        [EnumMember]
        TransferFileToBraveren = 8,
        [EnumMember]
        BackupPlaylist = 9,
        [EnumMember]
        RenderPlaylist = 10,
        [EnumMember]
        ShortBackupClip = 11,
        [EnumMember]
        ShortCopyClip = 12,
        [EnumMember]
        CopyToXT = 13,
        [EnumMember]
        GrabFieldFromFile = 16,
        [EnumMember]
        BackupTrain = 20,
        [EnumMember]
        BackupTrainUpdateJob = 21,
        [EnumMember]
        StreamToBraveren = 22,
        [EnumMember]
        CopyGigToXT = 24,
        [EnumMember]
        CopyFile = 40,
        [EnumMember]
        PartialCopyFile = 41,
        [EnumMember]
        TransferPartialFileToBraveren = 42,
        [EnumMember]
        TransferPartialClipToBraveren = 43,
        [EnumMember]
        ShortCopyToXT = 44,
        [EnumMember]
        Undefined = 255
    }
}
