#region "Using..."
using System;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Flags set; Wildcart | Equals = 0x03 requests both options together.
    /// </summary>
    [Flags]
    enum DAStringOption : uint
    {
        None = 0x00,
        Wildcart = 0x01,
        Equals = 0x02,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Bracket = 0x4,
        FORBIDDEN = 0x10,
        ForceStart = 0x20,
        ON = 0x40,
        Quote = 0x80,
        Start = 0x100,
        StartBy = 0x200,
        Any = Wildcart,
        DA_STRING_OPTION_MAYBE = Wildcart,
        DA_STRING_OPTION_SHOULD = Equals,
        Default = None,
        End = Wildcart,
        EndBy = Wildcart,
        Exact = Equals,
        ForceContains = Wildcart,
        MANDATORY = Equals,
        OFF = None,
        STAR = Wildcart,
        UNIQUE = Equals,
        eDAAll = Wildcart,
        eDAExact = Equals,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DAbeginWith = 0x8,
        DAcontains = 0x400,
    }
}
