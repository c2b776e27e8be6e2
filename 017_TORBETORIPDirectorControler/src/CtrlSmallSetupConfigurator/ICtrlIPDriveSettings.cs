/*
 * Declares an IP drive settings view contract that pairs IPDriveConfig with a separate
 * WorkingIPDriveConfig of the same type, lists XML units with a command for unit changes, and
 * offers OK and Cancel commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    interface ICtrlIPDriveSettings : ICtrlLogicActionView
    {
        ICommand OKCommand { get; }
        ICommand CancelCommand { get; }

        ICommand XMLUnitChangedCommand { get; }

        ICtrlIPDriveConfig IPDriveConfig { get; set; }
        ICtrlIPDriveConfig WorkingIPDriveConfig { get; set; }
        ICtrlObservableCollection<ICtrlXMLUnit> XMLUnits { get; set; }
    }
}
