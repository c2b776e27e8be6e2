/*
 * Contract for the asset-item filter view model: Cancel, Clear and OK commands for binding, plus a
 * settable Condition text and the Column it applies to.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlFilters
{
    interface ICtrlAssetItem : ICtrlLogicActionView , IGfxViewModelBase
    {
        ICommand CancelCommand { get; }
        ICommand ClearCommand { get; }
        string Condition { get; set; }
        ICommand OKCommand { get; }
        ICtrlColumn Column { get; set; }
    }
}
