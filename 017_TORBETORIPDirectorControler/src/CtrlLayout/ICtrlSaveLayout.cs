/*
 * Contract for an action view that saves a settable ICtrlLayout, with a settable
 * FormSaveLayoutUsage value and OK, Cancel, Publish and icon-selection commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLayout
{
    interface ICtrlSaveLayout : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        CIPRemoteConstants.FormSaveLayoutUsage FormSaveLayoutUsage { get; set; }
        ICtrlLayout Layout { get; set; }
        ICommand OKCommand { get; }
        ICommand PublishCommand { get; }
        ICommand SelectIconCommand { get; }
    }
}
