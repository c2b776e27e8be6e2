/*
 * Declares the view-model contract for creating or editing a timeline, plus the callback type it
 * reports through. The delegate receives an ICtrlCreateTimeline, so whoever invokes CallBackApply
 * passes this view model and the receiver reads the chosen settings from it. A style can be
 * changed by command, and a change is announced through eCurrentStyleChanged.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    delegate void DelegateCreateTimelineApplied(ICtrlCreateTimeline _Ctrl);

    interface ICtrlCreateTimeline : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        string CurrentStyle { get; set; }

        System.Windows.Input.ICommand ChangeStyleCommand { get; }
		
		/// <summary>
        /// event that is triggered to notify the current style 
        /// </summary>
        event IPEvent<ICtrlCreateTimeline, string>.IPEventEventHandler eCurrentStyleChanged;

        /// <summary>
        /// Keyword panel (to get the keyword infos and events)
        /// </summary>
        ICtrlKeywordPanel CtrlKeywordPanel { get; }

        #region public Commands

        #region Interface

        // ICommands you want to use
        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand OKCommand { get; }

        /// <summary>
        /// EditMode and E2AMode are independent settable flags; the interface does not make one
        /// exclude the other.
        /// </summary>
        bool EditMode { get; set; }
        bool E2AMode { get; set; }

        byte RecorderConfiguration { get; set; }
        int TLNumUser { get; set; }
        string TimeLineNum { get; set; }
        byte IndexAudio { get; set; }
        DelegateCreateTimelineApplied CallBackApply { get; set; }
        ICtrlDataTimeline Timeline { get; set; }
        #endregion Interface

        #endregion public Commands
    }
}
