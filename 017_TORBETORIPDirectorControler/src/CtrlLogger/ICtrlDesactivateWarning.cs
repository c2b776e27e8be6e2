/*
 * View contract for a deactivation warning with OK and Cancel and a do-not-display-again choice
 * the caller reads back.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlDesactivateWarning : ICtrlLogicActionView
    {
        ICommand OKCommand { get; }

        ICommand CancelCommand { get; }

        bool DoNotDisplayAgain { get; }

        /// <summary>
        /// IsDesactivation is a settable bool, so one dialog covers both the deactivation case and
        /// its opposite.
        /// </summary>
        bool IsDesactivation { get; set; }
    }
}
