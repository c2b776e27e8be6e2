/*
 * Declares a nearline settings view contract that pairs a Nearline storage with a separate
 * WorkingNearline storage, lists XML units with a command for unit changes, and offers OK and
 * Cancel commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    interface ICtrlNearlineSettings : ICtrlLogicActionView
    {
        ICommand OKCommand { get; }
        ICommand CancelCommand { get; }

        ICommand XMLUnitChangedCommand { get; }

        ICtrlStorage Nearline { get; set; }
        ICtrlStorage WorkingNearline { get; set; }
        ICtrlObservableCollection<ICtrlXMLUnit> XMLUnits { get; set; }
    }
}
