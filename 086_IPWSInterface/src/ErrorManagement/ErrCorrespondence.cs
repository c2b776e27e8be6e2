/*
 * Converts between the service's job and transfer enums and the CIPRemoteConstants enums by
 * filling the shared EnumCorrespondence table once and reading it back. Every lookup goes through
 * that table, so these pairs sit alongside any registered by other classes, such as the keyword
 * pairs. Each public method unboxes the stored partner and falls back to a fixed default when the
 * value has no registered pair.
 */
using RenlaNix;

namespace IPWSInterface.ErrorManagement
{
    public class ErrCorrespondence
    {
        /// <summary>
        /// Runs once, before the first call to any GetCorrespondenceXT overload, so the table is
        /// filled before any lookup. Because AddCorrespondence drops existing keys, each value must
        /// appear in only one pair here; a later pair reusing a value would remove the earlier
        /// entry keyed by it.
        /// </summary>
        static ErrCorrespondence()
        {
            // One pair per job type. Registering both sides lets each of the two XFileJobType
            // overloads below read the same entries.
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.BackupClip, CIPRemoteConstants.XFileJobType.BACKUP_CLIP);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.BackupPlaylist, CIPRemoteConstants.XFileJobType.BACKUP_PLAYLIST);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.BackupTrain, CIPRemoteConstants.XFileJobType.BACKUP_TRAIN);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.BackupTrainUpdateJob, CIPRemoteConstants.XFileJobType.BACKUP_TRAIN_UPDATE_JOB);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.CancelJob, CIPRemoteConstants.XFileJobType.CANCEL_JOB);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.CopyClip, CIPRemoteConstants.XFileJobType.COPY_CLIP);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.CopyFile, CIPRemoteConstants.XFileJobType.COPY_FILE);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.CopyGigToXT, CIPRemoteConstants.XFileJobType.COPY_GIG_TO_XT);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.CopyToXT, CIPRemoteConstants.XFileJobType.COPY_TO_XT);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.DeleteClip, CIPRemoteConstants.XFileJobType.DELETE_CLIP);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.DeleteFile, CIPRemoteConstants.XFileJobType.DELETE_FILE);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.GrabField, CIPRemoteConstants.XFileJobType.GRAB_FIELD);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.GrabFieldFromFile, CIPRemoteConstants.XFileJobType.GRAB_FIELD_FROM_FILE);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.PartialCopyFile, CIPRemoteConstants.XFileJobType.PARTIAL_COPYFILE);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.RenderPlaylist, CIPRemoteConstants.XFileJobType.RENDER_PLAYLIST);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.RestoreClip, CIPRemoteConstants.XFileJobType.RESTORE_CLIP);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.ShortBackupClip, CIPRemoteConstants.XFileJobType.SHORT_BACKUP_CLIP);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.ShortCopyClip, CIPRemoteConstants.XFileJobType.SHORT_COPY_CLIP);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.ShortCopyToXT, CIPRemoteConstants.XFileJobType.SHORT_COPY_TO_XT);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.StreamToBraveren, CIPRemoteConstants.XFileJobType.STREAM_TO_BRAVEREN);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.TransferClipToBraveren, CIPRemoteConstants.XFileJobType.TRANSFER_CLIP_TO_BRAVEREN);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.TransferFileToBraveren, CIPRemoteConstants.XFileJobType.TRANSFER_FILE_TO_BRAVEREN);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.TransferPartialClipToBraveren, CIPRemoteConstants.XFileJobType.TRANSFER_PARTIAL_CLIP_TO_BRAVEREN);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.TransferPartialFileToBraveren, CIPRemoteConstants.XFileJobType.TRANSFER_PARTIAL_FILE_TO_BRAVEREN);
            EnumCorrespondence.AddCorrespondence(wsXFileJobType_V01.Undefined, CIPRemoteConstants.XFileJobType.UNDEFINED);

            // Transfer types pair with TargetJobHistoryType. These keys are of different enum
            // types from the job pairs above, so they live in the same table without clashing.
            EnumCorrespondence.AddCorrespondence(wsTransfertType_V01.Backup, CIPRemoteConstants.TargetJobHistoryType.BACKUP);
            EnumCorrespondence.AddCorrespondence(wsTransfertType_V01.Empty, CIPRemoteConstants.TargetJobHistoryType.EMPTY);
            EnumCorrespondence.AddCorrespondence(wsTransfertType_V01.FileCopy, CIPRemoteConstants.TargetJobHistoryType.FILE_COPY);
            EnumCorrespondence.AddCorrespondence(wsTransfertType_V01.FileCopyReWrap, CIPRemoteConstants.TargetJobHistoryType.FILE_COPY_REWRAP);
            EnumCorrespondence.AddCorrespondence(wsTransfertType_V01.FileImport, CIPRemoteConstants.TargetJobHistoryType.FILE_IMPORT);
            EnumCorrespondence.AddCorrespondence(wsTransfertType_V01.FileMove, CIPRemoteConstants.TargetJobHistoryType.FILE_MOVE);
            EnumCorrespondence.AddCorrespondence(wsTransfertType_V01.LoResCreation, CIPRemoteConstants.TargetJobHistoryType.LORESCREATE);
            EnumCorrespondence.AddCorrespondence(wsTransfertType_V01.Restore, CIPRemoteConstants.TargetJobHistoryType.RESTORE);
            EnumCorrespondence.AddCorrespondence(wsTransfertType_V01.SDTICopy, CIPRemoteConstants.TargetJobHistoryType.SDTICOPY);
            EnumCorrespondence.AddCorrespondence(wsTransfertType_V01.SDTIMove, CIPRemoteConstants.TargetJobHistoryType.SDTIMOVE);
            EnumCorrespondence.AddCorrespondence(wsTransfertType_V01.SDTITimelineCopy, CIPRemoteConstants.TargetJobHistoryType.SDTI_TIMELINECOPY);
            EnumCorrespondence.AddCorrespondence(wsTransfertType_V01.XTGigEExport, CIPRemoteConstants.TargetJobHistoryType.XT_GIGE_EXPORT);
        }

        /// <summary>
        /// Converts a remote job type to the service enum. For example, XFileJobType.COPY_CLIP
        /// finds the boxed wsXFileJobType_V01.CopyClip, which is unboxed and returned; a member
        /// with no registered pair returns Undefined.
        /// </summary>
        public static wsXFileJobType_V01 GetCorrespondenceXT(CIPRemoteConstants.XFileJobType _XTEnum)
        {
            wsXFileJobType_V01 XTType = wsXFileJobType_V01.Undefined;

            object oRes = EnumCorrespondence.GetCorrespondence(_XTEnum);
            if (oRes != null)
            {
                // Unboxing needs the stored partner to be exactly wsXFileJobType_V01, which holds
                // for every XFileJobType registered above.
                XTType = (wsXFileJobType_V01)oRes;
            }
            return XTType;
        }

        /// <summary>
        /// Reverse direction of the overload above. An unregistered service value yields UNDEFINED.
        /// </summary>
        public static CIPRemoteConstants.XFileJobType GetCorrespondenceXT(wsXFileJobType_V01 _XTEnum)
        {
            CIPRemoteConstants.XFileJobType XTEnum = CIPRemoteConstants.XFileJobType.UNDEFINED;

            object oRes = EnumCorrespondence.GetCorrespondence(_XTEnum);
            if (oRes != null)
            {
                XTEnum = (CIPRemoteConstants.XFileJobType)oRes;
            }
            return XTEnum;
        }

        /// <summary>
        /// Maps a remote history type to the service transfer type, for example
        /// TargetJobHistoryType.LORESCREATE to LoResCreation. Anything unregistered becomes Empty.
        /// </summary>
        public static wsTransfertType_V01 GetCorrespondenceXT(CIPRemoteConstants.TargetJobHistoryType _XTEnum)
        {
            wsTransfertType_V01 XTType = wsTransfertType_V01.Empty;

            object oRes = EnumCorrespondence.GetCorrespondence(_XTEnum);
            if (oRes != null)
            {
                XTType = (wsTransfertType_V01)oRes;
            }
            return XTType;
        }

        /// <summary>
        /// Reverse of the previous overload. A service transfer type with no pair falls back to
        /// EMPTY.
        /// </summary>
        public static CIPRemoteConstants.TargetJobHistoryType GetCorrespondenceXT(wsTransfertType_V01 _XTEnum)
        {
            CIPRemoteConstants.TargetJobHistoryType XTEnum = CIPRemoteConstants.TargetJobHistoryType.EMPTY;

            object oRes = EnumCorrespondence.GetCorrespondence(_XTEnum);
            if (oRes != null)
            {
                XTEnum = (CIPRemoteConstants.TargetJobHistoryType)oRes;
            }
            return XTEnum;
        }
    }
}
