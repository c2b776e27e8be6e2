/*
 * Contract for a dialog controller listing layouts narrowed by a SearchFilter string. The dialog
 * exposes the selected layouts as a read-only collection and offers OK, Cancel, cancel-search and
 * double-click commands. Its FormLayoutUsage value and SelectLayout flag are both settable.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLayout
{
    interface ICtrlOpenDeleteLayout : IGfxDialogUserControlController
    {
        ICtrlObservableCollection<ICtrlLayout> SelectedLayouts { get; }
        ICtrlObservableCollection<ICtrlLayout> Layouts { get; }
        ICommand CancelCommand { get; }
        ICommand CancelSearchCommand { get; }
        ICommand DoubleClickOnLayoutCommand { get; }
        CIPRemoteConstants.FormLayoutUsage FormLayoutUsage { get; set; }
        ICommand OKCommand { get; }
        string SearchFilter { get; set; }
        bool SelectLayout { get; set; }
    }
}
