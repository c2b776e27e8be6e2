/*
 * Declares a dialog contract that holds a settable directory name and a NewDirectory flag, with OK
 * and Cancel commands.
 */
using System;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlTargetManager
{
    interface ICtrlDirectory : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        String DirectoryName { get; set; }
        Boolean NewDirectory { get; set; }
        ICommand OKCommand { get; }
    }
}
