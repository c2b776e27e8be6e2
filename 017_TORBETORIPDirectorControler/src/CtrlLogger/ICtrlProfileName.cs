/*
 * View contract asking for a profile name in Name, with OK and Cancel commands.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlProfileName : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }

        ICommand OKCommand { get; }

        String Name { get; set; }
    }
}
