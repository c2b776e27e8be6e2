using System;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlShuttlePro
{
    /// <summary>
    /// Dialog controller for picking a channel; Item holds the candidates and SelectedItem the
    /// current one.
    /// </summary>
    interface ICtrlSelect : IGfxDialogUserControlController
    {
        event IPEvent<ICtrlSelect, bool>.IPEventEventHandler eClosed;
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

        ObservableCollection <ICtrlChannelInfo> Item { get; }
        ICtrlChannelInfo SelectedItem { get; }

        /// <summary>
        /// Preselects a channel, identified by serial number together with the channel number.
        /// </summary>
        void SelectChannel(UInt32 _selectedChannelSN, byte _selectedChannelNum);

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
