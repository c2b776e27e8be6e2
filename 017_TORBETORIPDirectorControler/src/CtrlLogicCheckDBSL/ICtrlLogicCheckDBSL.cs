/*
 * Declares an internal check-DB contract that combines action and view-model roles and exposes one
 * observable ListChoice collection.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlLogicCheckDBSL
{
    internal interface ICtrlLogicCheckDBSL : CtrlLogicAction.ICtrlLogicActionSL, IGfxViewModelSL
    {
        #region properties
        ObservableCollection<ICtrlCheckDBData> ListChoice { get; }
        #endregion
    }
}
