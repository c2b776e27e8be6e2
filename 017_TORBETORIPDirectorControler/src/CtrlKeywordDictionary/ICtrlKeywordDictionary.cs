/*
 * Contract for a module window controller that exposes its keyword dictionary logic object
 * read-only.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicKeywordDictionarySF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordDictionary
{
    interface ICtrlKeywordDictionary : IGfxWPFModuleController
    {
        ICtrlLogicKeywordDictionarySF CtrlLogicDictionarySF { get; }
    }
}
