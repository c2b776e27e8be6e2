/*
 * Declares a context menu for bin elements. It takes the selected clip ids, an element type and
 * the current bin id as settable inputs, and offers edit-clip and delete-clip commands.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu {
    internal interface ICtrlCDBBinElemContextMenu : ICtrlContextMenuBase {
        List<int> SelectedClipIDs { get; set; }
        CtrlElementType ElementType { get; set; }
        int CurrentBinID { get; set; }

        #region ICommand

        ICommand EditClipCommand { get; }
        ICommand DeleteClipCommand { get; }

        #endregion ICommand
    }
}
