/*
 * View contract for a three-way prompt about a PM removal: no, yes, or yes and also delete the
 * clip.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlAskForPMRemove : ICtrlLogicActionView
    {
        ICommand NoCommand { get; }

        ICommand YesCommand { get; }

        ICommand YesAndDeleteClipCommand { get; }
    }
}
