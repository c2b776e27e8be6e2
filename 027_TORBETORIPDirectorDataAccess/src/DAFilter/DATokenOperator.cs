#region "Using..."
using System;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Flags set; AcceptedTokenOperator and the parse calls use it as a mask of the operators they
    /// allow. The comparison operators start at 0x20, above the five shared with
    /// DAFilterItemOperator.
    /// </summary>
    [Flags]
    enum DATokenOperator : uint
    {
        None = 0x00,
        And = 0x01,
        Or = 0x02,
        From = 0x04,
        To = 0x08,
        Not = 0x10,
        Smaller = 0x20,
        SmallerEqual = 0x40,
        Largest = 0x80,
        LargestEqual = 0x100
    }
}
