/*
 * Result bits for timeline edit operations, each a distinct power of two so they can be combined.
 * For example, Success | NoChange is 0b1000_0001, which is 129.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    [Flags]
    internal enum LogicTleReturnFlag
    {
        Success = 0b0000_0000_0000_0001,
        Failed = 0b0000_0000_0000_0010,
        BadIndex = 0b0000_0000_0000_0100,
        NotInitialized = 0b0000_0000_0000_1000,
        InvalidSizeLeft = 0b0000_0000_0001_0000,
        InvalidSizeRight = 0b0000_0000_0010_0000,
        InvalidOperation = 0b0000_0000_0100_0000,
        NoChange = 0b0000_0000_1000_0000,
        ReloadFromXT = 0b0000_0001_0000_0000,
        TooManyOp = 0b0000_0010_0000_0000,
        CouldNotChangeSpeed = 0b0000_0100_0000_0000,
        /// <summary>
        /// All sixteen low bits are set (65535), so this value contains every other flag. Calling
        /// HasFlag on it is true for any member.
        /// </summary>
        None = 0b1111_1111_1111_1111
    }
}
