using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlShuttlePro
{
    /// <summary>
    /// Dialog controller for picking one recorded clip from a list during jog control; the Execute
    /// methods are the bodies behind the matching commands.
    /// </summary>
    interface ICtrlLastClip : IGfxDialogUserControlController
    {
        event IPEvent<ICtrlLastClip, bool>.IPEventEventHandler eClosed;
        void RaiseClosed();
        /// <summary>
        /// object list of recorded clips
        /// </summary>
        ICtrlObservableCollection<ICtrlClipSummary> Item { get; }
        /// <summary>
        /// selected clip
        /// </summary>
        ICtrlClipSummary SelectedItem { get; }

        /// <summary>
        /// Timecode used to search the clip list.
        /// </summary>
        TimeCode SearchTC { get; set; }

        /// <summary>
        /// Command to move the clip selection once downward
        /// </summary>
        ICommand MoveDownCommand { get; }
        /// <summary>
        /// Command to move the clip selection once upward
        /// </summary>
        ICommand MoveUpCommand { get; }
        /// <summary>
        /// Command to confirm the selected clip
        /// </summary>
        ICommand SelectCommand { get; }

        /// <summary>
        /// Each CanExecute method decides whether the matching command may run.
        /// </summary>
        bool CanExecuteMoveDownCommand();
        bool CanExecuteMoveUpCommand();
        bool CanExecuteSelectCommand();

        /// <summary>
        /// Each Execute method is the action behind the matching command.
        /// </summary>
        void ExecuteMoveDownCommand();
        void ExecuteMoveUpCommand();
        void ExecuteSelectCommand();
    }
}
