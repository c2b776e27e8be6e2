/*
 * Defines the DirectorsCut export module controller. Its only own member is a settable
 * DirectorsCut logic service.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlLogicDirectorsCutSF;

namespace TORBETOR.IPDirector.Controler.CtrlDirectorsCut
{
    /// <summary>
    /// The DirectorsCut Export interface
    /// </summary>
    internal interface ICtrlDCExport:
        IGfxWPFModuleController
    {
        #region properties

        ICtrlLogicDirectorsCutSF CtrlLogicDirectorsCutSF { get; set; }
        #endregion // properties
    }

}
