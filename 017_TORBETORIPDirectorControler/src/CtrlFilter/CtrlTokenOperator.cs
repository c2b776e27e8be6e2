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
        LargestEqual = 256
    }
}
