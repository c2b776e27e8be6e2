/*
 * View contract for choosing between PAL and NTSC, one command each, with the result read from
 * SelectedVideoFormat.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlVideoFormat : ICtrlLogicActionView
    {
        ICommand PalCommand { get; }

        ICommand NtscCommand { get; }


        CIPRemoteConstants.LSM_Video SelectedVideoFormat { get; }
    }
}
