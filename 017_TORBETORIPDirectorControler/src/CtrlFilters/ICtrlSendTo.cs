/*
 * Contract for the send-to filter view model: Cancel, Clear and OK commands, a settable Condition
 * and Column, and a Refresh flag.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlFilters
{
    interface ICtrlSendTo : ICtrlLogicActionView, IGfxViewModelBase
    {
        ICommand CancelCommand { get; }
        ICommand ClearCommand { get; }
        ICommand OKCommand { get; }
        ICtrlColumn Column { get; set; }
        string Condition { get; set; }
        /// <summary>
        /// These twelve booleans form a grid of three destinations (Gigabit, Nearline and Targets)
        /// by four states (Failed, InProgress, NotSent and Succeed). Each one pairs a single
        /// destination with a single state.
        /// </summary>
        bool GigabitAllFailed { get; set; }
        bool GigabitAllInProgress { get; set; }
        bool GigabitAllNotSent { get; set; }
        bool GigabitAllSucceed { get; set; }
        bool NearlineAllFailed { get; set; }
        bool NearlineAllInProgress { get; set; }
        bool NearlineAllNotSent { get; set; }
        bool NearlineAllSucceed { get; set; }
        bool TargetsAllFailed { get; set; }
        bool TargetsAllInProgress { get; set; }
        bool TargetsAllNotSent { get; set; }
        bool TargetsAllSucceed { get; set; }
        bool Refresh { get; set; }
    }
}
