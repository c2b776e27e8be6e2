using System;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlShuttlePro
{
    /// <summary>
    /// Selection modes for the shuttle storage dialog.
    /// </summary>
    enum ShuttleProCtrlSelectMode { Channel, Train }

    /// <summary>
    /// Dialog controller for picking a storage entry instead of a channel info.
    /// </summary>
    interface ICtrlSelectXT : IGfxDialogUserControlController
    {
        event IPEvent<ICtrlSelectXT, bool>.IPEventEventHandler eClosed;
        void RaiseClosed();
        /// <summary>
        /// Command to move the channel selection once downward
        /// </summary>
        ICommand MoveDownCommand { get; }
        /// <summary>
        /// Command to move the channel selection once upward
        /// </summary>
        ICommand MoveUpCommand { get; }
        /// <summary>
        /// Command to confirm the selected channel
        /// </summary>
        ICommand SelectCommand { get; }

        ObservableCollection<ICtrlStorage> Item { get; }
        ICtrlStorage SelectedItem { get; }

        /// <summary>
        /// Preselects by serial number alone, unlike ICtrlSelect, which also takes a channel
        /// number.
        /// </summary>
        void SelectChannel(UInt32 _selectedSerialNum);

        /// <summary>
        /// Each CanExecute method decides whether the matching command may run.
        /// </summary>
        bool CanExecuteMoveDownCommand();
        bool CanExecuteMoveUpCommand();
        bool CanExecuteSelectCommand();

        void ExecuteMoveDownCommand();
        void ExecuteMoveUpCommand();
        void ExecuteSelectCommand();
    }
}
