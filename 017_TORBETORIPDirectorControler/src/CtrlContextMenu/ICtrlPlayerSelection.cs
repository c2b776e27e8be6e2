using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    /// <summary>
    /// Context-menu view for choosing which player channel a control panel drives and how that
    /// channel is linked, moded and put on or off air.
    /// </summary>
    internal interface ICtrlPlayerSelection : ICtrlContextMenuBase,
                                              ICtrlLogicActionView
    {

        #region Properties
        // Display list of Players.
        ObservableCollection<ICtrlChannelInfo> XTListFlat { get; }

        // Display list of Players in the Hirerchy mode.
        ObservableDictionary<string, ObservableCollection<ICtrlChannelInfo>> XTListHierarchy { get; }
        #endregion Properties

        #region Commands
        ICommand LinkToLsmCommand { get; }
        ICommand LinkToSoftwarePlayerCommand { get; }
        ICommand NoneCommand { get; }
        ICommand SecondaryControlerCommand { get; }
        ICommand SetModeToOnePgmCommand { get; }
        ICommand SetModeToPgmPrvCommand { get; }
        ICommand SetOnAirCommand { get; }
        ICommand SetToIdleCommand { get; }
        ICommand LinkToWorkStationCommand { get; }
        #endregion Commands

        #region Method
        /// <summary>
        /// Binds the menu to the player logic object identified by this Guid; the commands act on
        /// that player.
        /// </summary>
        void SetCtrlLogicPlayerSF(System.Guid _CtrlLogicPlayerSFGuid);

        /// <summary>
        /// Sets whether the software player entry is shown in the menu.
        /// </summary>
        void SetSWPVisibility(bool _Visibility);
        #endregion Method

        #region Extra Properties
        // Pass to the GUI the IP Director Work Mode.
        bool IsNormalMode { get; }

        // Check IP Director Work Mode, signal othe components that Single Channel Mode is selected.
        bool SimpleChannelSelectorMode { get; set; }

        // Visibility of "SWP/Update list" menu item.
        bool SWPVisible { get; set; }
      
        // Application liked to the control panel.
        TORBETOR.IPDirector.Controler.CtrlData.CtrlApplicationType CommingFrom { get; set; }

        /// <summary>
        /// Visibility of the menu items tied to a linked software player, kept apart from
        /// SWPVisible.
        /// </summary>
        bool LinkedSWPVisible { get; set; }
        #endregion Extra Properties
    }
}
