/*
 * Bit flags naming the fields of the edit-log dialog, so one value can record several modified
 * fields at once.
 */
using System;
namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    [Flags]
    internal enum EditLogDialogFields
    {
        None             = 0x0,
        TC               = 0x1,
	    InterestLevel    = 0x2,
        TapeID           = 0x4,
        HighlightColor   = 0x8,
        Description      = 0x10,

        /// <summary>
        /// All is 0x1F (31), every field bit set; a value of TC | Description, by contrast, is
        /// 0x11.
        /// </summary>
        All              = TC | InterestLevel | TapeID | HighlightColor | Description
    }
}
