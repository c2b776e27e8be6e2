/*
 * Contract for a module window controller that exposes its keyword list logic object read-only.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicKeywordListSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordList
{
    interface ICtrlKeywordList : IGfxWPFModuleController
    {
        ICtrlLogicKeywordListSF CtrlLogicKeywordListSF { get; }
    }
}
