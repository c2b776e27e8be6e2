/*
 * Module controller contract for the logger: a Locked state paired with an eLockChanged event
 * whose argument is a bool, Lock and Exit commands, and access to the logging logic.
 */
using System;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicLoggingSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlLogger : IGfxWPFModuleController
    {
        event IPEvent<ICtrlLogger, bool>.IPEventEventHandler eLockChanged;

        Boolean Locked { get; set; }

        ICtrlLogicLoggingSF CtrlLogicLoggingSF { get; }

        ICommand ExitCommand { get; }

        ICommand LockCommand { get; }
    }
}
