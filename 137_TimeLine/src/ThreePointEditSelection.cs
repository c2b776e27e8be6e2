using System.Windows.Forms;
using IpdDataObject;
using WindowManager;
using SourceControler;
using ConfigManager;
using UndoManager;
using Log;
using TleModelController;

namespace TimeLine
{
    /// <summary>
    /// Which mark the user chose for a three-point edit, or Cancel to abandon it.
    /// </summary>
    public enum ThreePointEditSelection
    {
        MarkIn,
        MarkOut,
        Cancel
    }
}
