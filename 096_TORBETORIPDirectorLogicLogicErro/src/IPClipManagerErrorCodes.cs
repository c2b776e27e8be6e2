/*
 * Defines the fixed set of error codes reported by clip operations: make, edit, copy, move,
 * update, cancel and delete, hi/lo association, and the synchro and XT stages. Each public field
 * holds one shared ErrorCode, built once when the class is first used from a numeric value, a
 * message type and three boolean flags. Every value is StartRange plus an offset, so the codes run
 * from 0x00020001 to 0x00020092. Offsets are mostly written in hex, but a few are decimal literals
 * that land on the same hex sequence. Field order does not set any value; only the offset
 * expression does.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    /// <summary>
    /// Holds only static readonly fields and has no instance members. It is internal, so its public
    /// fields can only be reached from inside this assembly.
    /// </summary>
    internal class IPClipManagerErrorCodes
    {
        #region Fields
        /// <summary>
        /// Base of this class's code block; every field below adds its offset to it. It is static
        /// readonly, not const, so it is set by the static initializer, and those initializers run
        /// in textual order. If this line moved below a field that reads it, that field would see 0
        /// and get a bare offset such as 1 instead of 0x00020001.
        /// </summary>
        internal static readonly int StartRange = 0x00020000;

        /// <summary>
        /// The first code, 0x00020001. Most codes in this class use this argument pattern: Error
        /// type with flags (true, false, true). Casting LogicUserMessageType.Error to its own type
        /// does not change the value.
        /// </summary>
        public static readonly ILogicErrorCode MakeClipRefused =
            new ErrorCode(StartRange + 1, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode EditClipRefused =
            new ErrorCode(StartRange + 2, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode CopyClipRefused =
            new ErrorCode(StartRange + 3, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MoveClipRefused =
            new ErrorCode(StartRange + 4, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode DeleteClipRefused =
            new ErrorCode(StartRange + 5, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Offset 6 gives 0x00020006, the first of the hi/lo association codes. The timeout and
        /// remove-couple variants follow at 0x11 to 0x15.
        /// </summary>
        public static readonly ILogicErrorCode HiLoAssociationRefused =
            new ErrorCode(StartRange + 6, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateClipRefused =
            new ErrorCode(StartRange + 7, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Declared here, but its offset 0x90 puts it at the top of the block (0x00020090), next to
        /// ClipInsertedInTL at 0x91 and DelClipInPL at 0x92. Anyone assigning a new code near those
        /// values must check this field as well as the ones at the end of the file.
        /// </summary>
        public static readonly ILogicErrorCode UpdateClipNoRight =
            new ErrorCode(StartRange + 0x90, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Resumes the low sequence at offset 8, after UpdateClipRefused took 7.
        /// </summary>
        public static readonly ILogicErrorCode CancelClipRefused =
            new ErrorCode(StartRange + 8, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode HiLoDeleteRefused =
            new ErrorCode(StartRange + 9, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Jumps from 9 to 0x10, so no field in this class uses offsets 0x0A to 0x0F. The same skip
        /// over A to F appears at each hex rollover below, such as 0x19 to 0x20 and 0x29 to 0x30.
        /// </summary>
        public static readonly ILogicErrorCode DeleteAllClipsRefused =
            new ErrorCode(StartRange + 0x10, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode HiLoAssociationTimeout =
            new ErrorCode(StartRange + 0x11, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode HiLoAssociationRemoveCoupleBothTimeout =
            new ErrorCode(StartRange + 0x12, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode HiLoAssociationRemoveCoupleLOTimeout =
            new ErrorCode(StartRange + 0x13, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Decimal 20 is 0x14. That fills the slot between 0x13 above and 0x15 below, so the
        /// sequence has no gap and no repeat.
        /// </summary>
        public static readonly ILogicErrorCode HiLoAssociationRemoveCoupleHITimeout =
            new ErrorCode(StartRange + 20, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode HiLoAssociationRemoveCoupleAckError =
            new ErrorCode(StartRange + 0x15, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Starts the Duplicate group at 0x16 to 0x20: internal error, then incorrect LSM user
        /// number, LSM ID, camera and target ID. The Move group (0x21 to 0x25) and the Make group
        /// (0x26 to 0x30) repeat much of this shape.
        /// </summary>
        public static readonly ILogicErrorCode DuplicateInternalError =
            new ErrorCode(StartRange + 0x16, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode DuplicateIncorrectLsmUserNb =
            new ErrorCode(StartRange + 0x17, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode DuplicateIncorrectLsmID =
            new ErrorCode(StartRange + 0x18, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode DuplicateIncorrectCamera =
            new ErrorCode(StartRange + 0x19, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Offset 0x20 follows 0x19, skipping 0x1A to 0x1F.
        /// </summary>
        public static readonly ILogicErrorCode DuplicateIncorrectTargetID =
            new ErrorCode(StartRange + 0x20, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MoveInternalError =
            new ErrorCode(StartRange + 0x21, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MoveIncorrectLsmUserNb =
            new ErrorCode(StartRange + 0x22, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MoveIncorrectLsmID =
            new ErrorCode(StartRange + 0x23, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MoveIncorrectCamera =
            new ErrorCode(StartRange + 0x24, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MoveIncorrectTargetID =
            new ErrorCode(StartRange + 0x25, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MakeInternalError =
            new ErrorCode(StartRange + 0x26, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MakeIncorrectLsmUserNb =
            new ErrorCode(StartRange + 0x27, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Decimal 40 is 0x28, which falls between 0x27 and 0x29.
        /// </summary>
        public static readonly ILogicErrorCode MakeIncorrectLsmID =
            new ErrorCode(StartRange + 40, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MakeIncorrectCamera =
            new ErrorCode(StartRange + 0x29, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Offset 0x30 follows 0x29. The Make group ends with a keyword check in place of the
        /// target ID check used by Duplicate and Move.
        /// </summary>
        public static readonly ILogicErrorCode MakeIncorrectKeyword =
            new ErrorCode(StartRange + 0x30, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateInternalError =
            new ErrorCode(StartRange + 0x31, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// UpdateInEqualsOut (0x32) and UpdateOutEqualsIn (0x35) are separate codes. Each pairs
        /// with its own outside-limits code, 0x33 and 0x36.
        /// </summary>
        public static readonly ILogicErrorCode UpdateInEqualsOut =
            new ErrorCode(StartRange + 0x32, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateInOutsideLimits =
            new ErrorCode(StartRange + 0x33, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateDurationOverLimits =
            new ErrorCode(StartRange + 0x34, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateOutEqualsIn =
            new ErrorCode(StartRange + 0x35, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateOutOutsideLimits =
            new ErrorCode(StartRange + 0x36, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateCantMoveToOtherXT =
            new ErrorCode(StartRange + 0x37, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateIncorrectLsmID =
            new ErrorCode(StartRange + 0x38, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateIncorrectCamera =
            new ErrorCode(StartRange + 0x39, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateIncorrectKeyword =
            new ErrorCode(StartRange + 0x40, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// One of three playlist/timeline insertion codes. The others are ClipInsertedInPLOffline
        /// at 0x89 and ClipInsertedInTL at 0x91.
        /// </summary>
        public static readonly ILogicErrorCode ClipInsertedInPL =
            new ErrorCode(StartRange + 0x41, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Starts the synchro group at 0x42 to 0x49. It covers eight operations in a fixed order:
        /// copy, make, move, update, cancel, delete, delete all, generic clip operation. The XT
        /// error, XT refused and XT unknown groups below repeat that same order.
        /// </summary>
        public static readonly ILogicErrorCode CopyClipSynchoError =
            new ErrorCode(StartRange + 0x42, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MakeClipSynchoError =
            new ErrorCode(StartRange + 0x43, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MoveClipSynchoError =
            new ErrorCode(StartRange + 0x44, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateClipSynchoError =
            new ErrorCode(StartRange + 0x45, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Decimal 70 is 0x46, between 0x45 and 0x47.
        /// </summary>
        public static readonly ILogicErrorCode CancelOperationSynchoError =
            new ErrorCode(StartRange + 70, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode DelClipSynchoError =
            new ErrorCode(StartRange + 0x47, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode DelAllClipsSynchoError =
            new ErrorCode(StartRange + 0x48, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode ClipOperationSynchoError =
            new ErrorCode(StartRange + 0x49, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Decimal 80 is 0x50. It opens the XT error group (0x50 to 0x57) right after 0x49 closes
        /// the synchro group.
        /// </summary>
        public static readonly ILogicErrorCode CopyClipXTError =
            new ErrorCode(StartRange + 80, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MakeClipXTError =
            new ErrorCode(StartRange + 0x51, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MoveClipXTError =
            new ErrorCode(StartRange + 0x52, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateClipXTError =
            new ErrorCode(StartRange + 0x53, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode CancelOperationXTError =
            new ErrorCode(StartRange + 0x54, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode DelClipXTError =
            new ErrorCode(StartRange + 0x55, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode DelAllClipsXTError =
            new ErrorCode(StartRange + 0x56, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode ClipOperationXTError =
            new ErrorCode(StartRange + 0x57, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Opens the XT refused group, 0x58 to 0x65, in the same eight-operation order.
        /// </summary>
        public static readonly ILogicErrorCode CopyClipXTRefused =
            new ErrorCode(StartRange + 0x58, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MakeClipXTRefused =
            new ErrorCode(StartRange + 0x59, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Offset 0x60 follows 0x59, skipping 0x5A to 0x5F.
        /// </summary>
        public static readonly ILogicErrorCode MoveClipXTRefused =
            new ErrorCode(StartRange + 0x60, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateClipXTRefused =
            new ErrorCode(StartRange + 0x61, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode CancelOperationXTRefused =
            new ErrorCode(StartRange + 0x62, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode DelClipXTRefused =
            new ErrorCode(StartRange + 0x63, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Decimal 100 is 0x64, between 0x63 and 0x65.
        /// </summary>
        public static readonly ILogicErrorCode DelAllClipsXTRefused =
            new ErrorCode(StartRange + 100, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode ClipOperationXTRefused =
            new ErrorCode(StartRange + 0x65, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Opens the XT unknown group, 0x66 to 0x73, in the same eight-operation order.
        /// </summary>
        public static readonly ILogicErrorCode CopyClipXTUnknown =
            new ErrorCode(StartRange + 0x66, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MakeClipXTUnknown =
            new ErrorCode(StartRange + 0x67, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode MoveClipXTUnknown =
            new ErrorCode(StartRange + 0x68, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode UpdateClipXTUnknown =
            new ErrorCode(StartRange + 0x69, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Offset 0x70 follows 0x69, skipping 0x6A to 0x6F.
        /// </summary>
        public static readonly ILogicErrorCode CancelOperationXTUnknown =
            new ErrorCode(StartRange + 0x70, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode DelClipXTUnknown =
            new ErrorCode(StartRange + 0x71, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode DelAllClipsXTUnknown =
            new ErrorCode(StartRange + 0x72, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode ClipOperationXTUnknown =
            new ErrorCode(StartRange + 0x73, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode IPDPDecodingProblem =
            new ErrorCode(StartRange + 0x74, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode SynchroDBLostConnection =
            new ErrorCode(StartRange + 0x75, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Breaks the usual flag pattern with (false, true, true). Only this field and
        /// ClipProfileDeleted use that combination in this class.
        /// </summary>
        public static readonly ILogicErrorCode StatusSelectOperation =
            new ErrorCode(StartRange + 0x76, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);

        public static readonly ILogicErrorCode MakeLimitationReached =
            new ErrorCode(StartRange + 0x77, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Decimal 120 is 0x78, between 0x77 and 0x79.
        /// </summary>
        public static readonly ILogicErrorCode ClipProfileDeleted =
            new ErrorCode(StartRange + 120, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);

        /// <summary>
        /// Starts a run of ten codes, 0x79 through 0x88, built with flags (false, false, false).
        /// They pass LogicUserMessageType.Error without the cast used elsewhere.
        /// </summary>
        public static readonly ILogicErrorCode LsmNotManagedBySynchro =
            new ErrorCode(StartRange + 0x79, LogicUserMessageType.Error, false, false, false);

        /// <summary>
        /// Offset 0x80 follows 0x79, skipping 0x7A to 0x7F.
        /// </summary>
        public static readonly ILogicErrorCode NoLsmID =
            new ErrorCode(StartRange + 0x80, LogicUserMessageType.Error, false, false, false);

        public static readonly ILogicErrorCode OperationAlreadyPending =
            new ErrorCode(StartRange + 0x81, LogicUserMessageType.Error, false, false, false);

        /// <summary>
        /// Decimal 130 is 0x82, between 0x81 and 0x83.
        /// </summary>
        public static readonly ILogicErrorCode BornesIn_OutIncorrect =
            new ErrorCode(StartRange + 130, LogicUserMessageType.Error, false, false, false);

        public static readonly ILogicErrorCode ClipDurationTooLong =
            new ErrorCode(StartRange + 0x83, LogicUserMessageType.Error, false, false, false);

        public static readonly ILogicErrorCode CannotTrimProtectMedia =
            new ErrorCode(StartRange + 0x84, LogicUserMessageType.Error, false, false, false);

        public static readonly ILogicErrorCode BadClipID =
            new ErrorCode(StartRange + 0x85, LogicUserMessageType.Error, false, false, false);

        public static readonly ILogicErrorCode ClipIDNotFound =
            new ErrorCode(StartRange + 0x86, LogicUserMessageType.Error, false, false, false);

        public static readonly ILogicErrorCode CancelledByUser =
            new ErrorCode(StartRange + 0x87, LogicUserMessageType.Error, false, false, false);

        public static readonly ILogicErrorCode BadParam =
            new ErrorCode(StartRange + 0x88, LogicUserMessageType.Error, false, false, false);

        /// <summary>
        /// Returns to the (true, false, true) pattern at 0x89. The next value, 0x90, is already
        /// held by UpdateClipNoRight above.
        /// </summary>
        public static readonly ILogicErrorCode ClipInsertedInPLOffline =
            new ErrorCode(StartRange + 0x89, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode ClipInsertedInTL =
            new ErrorCode(StartRange + 0x91, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Offset 0x92 is the highest in this class, giving 0x00020092. A new code has to go above
        /// this value, or into a hex slot no field here holds.
        /// </summary>
        public static readonly ILogicErrorCode DelClipInPL =
            new ErrorCode(StartRange + 0x92, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);
        #endregion
    }
}
