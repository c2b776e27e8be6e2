/*
 * Carries two 64-bit values: Xtdb is unsigned and can never be negative, while Dbgui is signed.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlSetChecksumDiffsParams
    {
        UInt64 Xtdb { get; set; }

        Int64 Dbgui { get; set; }

    }
}
