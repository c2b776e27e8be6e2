using System;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    /// <summary>
    /// LogicTokenOperator (logical operator of ILogicToken)
    /// </summary>
    [Flags]
    enum LogicTokenOperator : uint
    {

        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// And
        /// </summary>
        And = 1,

        /// <summary>
        /// Or
        /// </summary>
        Or = 2,

        /// <summary>
        /// From
        /// </summary>
        From = 4,

        /// <summary>
        /// To
        /// </summary>
        To = 8,

        /// <summary>
        /// Not
        /// </summary>
        Not = 16,

        /// <summary>
        /// Smaller
        /// </summary>
        Smaller = 32,

        /// <summary>
        /// SmallerEqual
        /// </summary>
        SmallerEqual = 64,

        /// <summary>
        /// Largest
        /// </summary>
        Largest = 128,

        /// <summary>
        /// LargestEqual
        /// </summary>
        LargestEqual = 256,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LogicEqual = 0x200,
        LogicGreaterThan = 0x400,
        LogicGreaterThanIsNull = 0x800,
        LogicGreaterThanOrIsNull = 0x1000,
        LogicIsNotNull = 0x2000,
        LogicIsNull = 0x4000,
        LogicLessThan = 0x8000,
        LogicLessThanIsNull = 0x10000,
        LogicLessThanOrIsNull = 0x20000,
        OperatorAND = 0x40000,
        OperatorOR = 0x80000,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        EQUAL = 0x100000,
        INCLUDE = 0x200000,
        INFERIOR = 0x400000,
        INFERIOR_EQUAL = 0x800000,
        NONE = 0x1000000,
        NOT_EQUAL = 0x2000000,
        START_BY = 0x4000000,
        STOP_BY = 0x8000000,
        SUPERIOR = 0x10000000,
        SUPERIOR_EQUAL = 0x20000000,
    }
}
