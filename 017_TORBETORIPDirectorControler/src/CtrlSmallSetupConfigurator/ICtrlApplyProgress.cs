/*
 * Declares a logic-action view contract that holds a settable apply progress status, exposes a
 * close command, and has an eClosed event carrying a boolean, with RaiseClosed to fire it.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    interface ICtrlApplyProgress : ICtrlLogicActionView
    {
        event IPEvent<ICtrlApplyProgress, bool>.IPEventEventHandler eClosed;
        void RaiseClosed();
        ICtrlApplyProgressStatus ProgressStatus { get; set; }
        ICommand CloseCommand { get; }
    }
}
