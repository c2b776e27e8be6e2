/*
 * Splash screen whose caller updates a progress value against a maximum, plus a message and a
 * version string, for the view to display.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlControls
{
    internal interface ICtrlSplash : ICtrlLogicActionView
    {
        #region Properties
        int ProgressValue { get; set; }
        int ProgressMax { get; set; }
        string Version { get; set; }
        string Message { get; set; }
        #endregion Properties
    }
}
