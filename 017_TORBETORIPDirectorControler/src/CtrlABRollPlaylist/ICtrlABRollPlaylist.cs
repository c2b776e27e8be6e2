/*
 * Declares what a playlist controller exposes to its view: two settable flags, two events typed
 * over this interface and a bool, a shortcut entry point taking an int, and eleven read-only
 * commands. It also inherits the module-controller and exchange-key handler contracts, so any
 * implementer must satisfy all three.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;


namespace TORBETOR.IPDirector.Controler.CtrlABRollPlaylist
{
    /// <summary>
    /// This interface exposes public members of the SHN playlist controler class
    /// </summary>
    interface ICtrlABRollPlaylist : IGfxWPFModuleController, ICtrlExchangeKeyHandler

    {
        /// <summary>
        /// Gets back the ICtrlLogic object
        /// </summary>
        CtrlLogicRollSF.ICtrlLogicRollSF CtrlLogicRollSF { get; }

        bool SearchIsChecked { get; set; }

        bool IsCDBFocused { get; set; }

        /// <summary>
        /// Both events are IPEvent handlers parameterised by this interface and bool, so
        /// subscribers receive the controller together with a bool value.
        /// </summary>
        event IPEvent<ICtrlABRollPlaylist, bool>.IPEventEventHandler eLockChanged;
        event IPEvent<ICtrlABRollPlaylist, bool>.IPEventEventHandler eSearchIsCheckedChanged;

        void DoShortcut(int _ShortcutListCommand);

        /// <summary>
        /// Each command property is get-only, so the view can bind to it but cannot replace it.
        /// </summary>
        ICommand CopyLongCommand { get; }
        ICommand CopyShortCommand { get; }
        ICommand EditRenameCommand { get; }
        ICommand LockCommand { get; }
        ICommand LockOnOffCommand { get; }
        ICommand NewPlaylistCommand { get; }
        ICommand PropertiesCommand { get; }
        ICommand PublishCommand { get; }
        ICommand RemoveFromBinCommand { get; }
        ICommand SearchCommand { get; }
        ICommand SetAsDefaultCommand { get; }

    }
}
