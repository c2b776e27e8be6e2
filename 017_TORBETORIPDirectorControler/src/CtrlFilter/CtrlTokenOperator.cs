using System;

namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// Operators are single bits that can be OR-ed together. From|To gives 12, for example, and
    /// None (0) carries no operator.
    /// </summary>
    [Flags]
    enum CtrlTokenOperator : uint
    {
        None         = 0,
        And          = 1,
        Or           = 2,
        From         = 4,
        To           = 8,
        Not          = 16,
        Smaller      = 32,
        SmallerEqual = 64,
        Largest      = 128,
        LargestEqual = 256,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        NONE = None,
        EQUAL = 512,
        INFERIOR = 1024,
        START_BY = 2048,
        STOP_BY = 4096,
        SUPERIOR = 8192,
        INCLUDE = 16384,
        INFERIOR_EQUAL = 32768,
        SUPERIOR_EQUAL = 65536,
        NOT_EQUAL = 131072,
        OR = Or,
    }
}
