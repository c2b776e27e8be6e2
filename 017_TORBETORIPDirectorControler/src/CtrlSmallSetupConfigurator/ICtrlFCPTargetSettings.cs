/*
 * Declares a target settings view contract holding a Target alongside a WorkingTarget, both
 * settable, plus a settable list of XML units, a command for XML unit changes, and OK and Cancel
 * commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    interface ICtrlFCPTargetSettings : ICtrlLogicActionView
    {
        ICommand OKCommand { get; }
        ICommand CancelCommand { get; }

        ICommand XMLUnitChangedCommand { get; }

        ICtrlTarget Target { get; set; }
        ICtrlTarget WorkingTarget { get; set; }
        ICtrlObservableCollection<ICtrlXMLUnit> XMLUnits { get; set; }
    }
}
