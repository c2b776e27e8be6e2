/*
 * Contract for a status bar module controller with a settable StayVisible flag.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlLayout
{
    interface ICtrlLayoutStatusBar : IGfxWPFModuleController
    {
        bool StayVisible { get; set; }
    }
}
