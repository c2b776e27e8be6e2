/*
 * Context menu for a recorder channel status display.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlRecorderChannelStatusMenu : ICtrlContextMenuBase,
                                                        ICtrlLogicActionView
    {
        /// <summary>
        /// The recorder that the two commands below apply to. It is settable, so the owner of the
        /// menu can point both commands at a recorder.
        /// </summary>
        ICtrlLogicRecorderSF SelectedRecorder { get; set; }

        #region Commands
        ICommand OpenRecorderPanelCommand { get; }
        ICommand RemoveRecorderCommand { get; }
        #endregion Commands
    }
}
