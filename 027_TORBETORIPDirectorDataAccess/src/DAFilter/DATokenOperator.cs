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
        LargestEqual = 0x100,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        TokenOperatorEqual = 0x200,
        TokenOperatorLike = 0x400,
        toIntegerList = 0x800,
        ALL = 0xFFFFFFFF,
        AND = And,
        DA_AND = And,
        DA_OP_BETWEEN = From,
        DA_OP_BETWEEN_AND = To,
        DA_OP_GREATER_THAN = Largest,
        DA_OP_GREATER_THAN_OR_EQUAL = LargestEqual,
        DA_OP_LOWER_THAN = Smaller,
        DA_OP_LOWER_THAN_OR_EQUAL = SmallerEqual,
        DA_OR = Or,
        Greater = Largest,
        GreaterEquals = LargestEqual,
        Lower = Smaller,
        NONE = None,
        OP_AND = And,
        OP_NONE = None,
        OP_NOT = Not,
        OP_OR = Or,
        OR = Or,
        UNDEFINED = None,
        UNDETERMINED = And | Or,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DAEqual = 5,
        DAGreaterThan = 6,
        DAGreaterThanIsNull = 7,
        DAGreaterThanOrIsNull = 9,
        DAIsNotNull = 10,
        DAIsNull = 11,
        DALessThan = 12,
        DALessThanIsNull = 13,
        DALessThanOrIsNull = 14,
        DANone = 15,
    }
}
