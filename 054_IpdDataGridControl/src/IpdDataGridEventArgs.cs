/*
 * Highlight positions are bit flags, so AfterBefore (6) equals After | Before; mouse event kinds
 * form a plain enumeration.
 */
using System;
using System.Windows.Forms;

namespace IpdDataGridControl
{
    [Flags]
    public enum eHighlightMode
    {
        OnNode = 1,
        After = 2,
        Before = 4,
        AfterBefore = 6,
        None = 0
    }

    public enum enumMouseEventType
    {
        MouseClick,
        MouseDoubleClick,
        MouseDown,
        MouseUp,
        MouseWheel,
        MouseMove
    };
}
