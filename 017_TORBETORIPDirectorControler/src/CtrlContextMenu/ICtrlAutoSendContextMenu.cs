/*
 * Declares a context menu that holds a settable observable collection of targets and a separate
 * collection of selected targets, plus a command that checks or unchecks a target.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu {
    internal interface ICtrlAutoSendContextMenu : ICtrlContextMenuBase {
        ICtrlObservableCollection<ICtrlTarget> Targets { get; set; }
        ICtrlObservableCollection<ICtrlTarget> SelectedTargets { get; set; }

        #region ICommand

        ICommand CheckUncheckTargetCommand { get; }
        #endregion ICommand
    }
}
