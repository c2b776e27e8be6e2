/*
 * Timeline-engine results as a 64-bit flag set. The low bits hold the basic outcome and the error
 * kinds, and the higher bits add detail. Each detail carries the Success or the Failed bit, so a
 * caller can test the outcome with a mask without knowing every detail. Many members are aliases
 * of one value.
 */
using System;

namespace TleDataClasses
{
    /// <summary>
    /// Flags lets results combine with | and makes ToString list the set names; the long base is
    /// needed because detail bits go past bit 31.
    /// </summary>
    [Flags]
    public enum TleReturnFlag : long
    {
        /// <summary>
        /// None is 0xffff, not zero, so r &amp; None is nonzero for any result with a low bit set;
        /// the zero value is TLE_REASON_NO_MSG.
        /// </summary>
        None			        = 0xffff,
        Success			        = 0x0001,
        Failed			        = 0x0002,
        BadIndex		        = 0x0004,
        NotInitialized	        = 0x0008,
        InvalidSizeLeft	        = 0x0010,
        InvalidSizeRight        = 0x0020,
        InvalidOperation        = 0x0040,
        NoChange                = 0x0080,
        ReloadFromXT            = 0x0100,

        // Other spellings of the same results, used by the engine and its callers.
        SUCCESS = Success, OK = Success, TLE_OK = Success, TleER_NO_ERROR = Success,
        ERROR = Failed, FAILED = Failed, Fail = Failed, Error = Failed, TleER_GENERIC_ERROR = Failed,
        ALL = None, TLE_ALL_ERROR = None,
        BLOCK_NOT_FOUND = BadIndex, TLE_OPIN_OUT_OF_RANGE = BadIndex,
        TLE_NOT_AVAILABLE = NotInitialized,
        /// <summary>
        /// Both size bits together: 0x0010 | 0x0020 = 0x0030, so HasFlag on it is true only when
        /// both are set.
        /// </summary>
        ERROR_BLOCK_TOO_SMALL = InvalidSizeLeft | InvalidSizeRight, TleReturnFlag_BLOCKTOOSMALL = ERROR_BLOCK_TOO_SMALL, MIN_SIZE_REACHED = ERROR_BLOCK_TOO_SMALL,
        INVALID_REQUEST = InvalidOperation, TLE_CHANGE_NOT_ALLOWED = InvalidOperation,
        TleReturnFlag_NOTHINGPERFORMED = NoChange,
        /// <summary>
        /// No reason: a rollback with it shows no message.
        /// </summary>
        TLE_REASON_NO_MSG = 0,

        // Detail bits; a failure detail carries the Failed bit, a success detail the Success bit.
        IN_ONLY                         = 0x0200,
        OTHER                           = 0x0400,
        /// <summary>
        /// For example, 0x0800 | 0x0002 = 0x0802, so (r &amp; Failed) != 0 holds for it.
        /// </summary>
        SPECIFIC_ERROR                  = 0x0800 | Failed,
        HANDLE_NO_SLIDE                 = 0x1000 | Failed,
        DELETE_FAILED                   = 0x2000 | Failed,
        COMMAND_SENT                    = 0x4000 | Success,
        TLE_DISK_ACCESS_FAILED          = 0x10000L | Failed,
        OVERWRITE_MODE_REFUSED          = 0x20000L | Failed,
        INSERT_MODE_REFUSED             = 0x40000L | Failed, TleReturnFlag_INSERTREJECTED = INSERT_MODE_REFUSED,
        ERROR_TIMELINE_INVALID          = 0x80000L | Failed,
        TLE_LAST_CLIP_DELETE_NOT_ALLOWED= 0x100000L | Failed,
        ERROR_AND_ROLLBACK              = 0x200000L | Failed,
        Disconnected                    = 0x400000L | Failed,
        TleReturnFlag_SPLITREJECTED     = 0x800000L | Failed,
        TleReturnFlag_SPLITONLASTSPECIALTRANSITION = 0x1000000L | Failed,
        TleReturnFlag_OFFLINESELECTION  = 0x2000000L | Failed,
        SPLIT_FAILED                    = 0x4000000L | Failed,
        FAILED_CORE                     = 0x8000000L | Failed,
        /// <summary>
        /// The warnings carry Success, so they pass a Success-bit test.
        /// </summary>
        WARNING_SMALL_RIGHT_NEW_CUR_CLIP= 0x10000000L | Success,
        WARNING_SMALL_NEW_CLIP_SPLIT    = 0x20000000L | Success,
        /// <summary>
        /// Part of FailTlValidationMask below: 0x40000000 | 0x80000 | 0x2 = 0x40080002.
        /// </summary>
        FailTlElemStatementNotModifiedInDB = 0x40000000L | Failed,
        FailInternalException           = 0x80000000L | Failed,
        FAIL_REPLACE_CATCH_UP_ERROR     = 0x100000000L | Failed,
        FAILED_OVERLAP                  = 0x200000000L | Failed,
        FAILED_NO_BLACK                 = 0x400000000L | Failed,
        ERROR_EQUAL_IN_OUT              = 0x800000000L | Failed,
        COMMAND_NOT_CREATED             = 0x1000000000L | Failed,
        /// <summary>
        /// The validation failures of a timeline: a result inside this mask failed validation only.
        /// </summary>
        FailTlValidationMask            = Failed | ERROR_TIMELINE_INVALID | FailTlElemStatementNotModifiedInDB,
    }
}
