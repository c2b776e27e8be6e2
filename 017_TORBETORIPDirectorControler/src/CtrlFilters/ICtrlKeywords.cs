/*
 * Contract for the keyword filter view model: Cancel, Clear, Refresh and OK commands, separate
 * settable columns for keywords and for participants, and a flag for whether the keyword search is
 * recursive.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlFilters
{
    interface ICtrlKeywords : ICtrlLogicActionView, IGfxViewModelBase
    {
            ICommand CancelCommand { get; }
            ICommand ClearCommand { get; }
            ICommand RefreshCommand { get; }
            ICommand OKCommand { get; }
            ICtrlColumn KeywordsColumn { get; set; }
            ICtrlColumn ParticipantsColumn { get; set; }
            bool IsKeywordSearchRecursive { get; set; }

    }
}
