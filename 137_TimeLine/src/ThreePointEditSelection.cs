/*
 * Names the three answers to a three-point edit choice.
 */
using System.Windows.Forms;
using IpdDataObject;
using SourceControler;
using UndoManager;
using Log;

namespace TimeLine
{
    public enum ThreePointEditSelection
    {
        MarkIn,
        MarkOut,
        Cancel
    }
}
