/*
 * Defines the main application controller contract and the four-level state enum that its status
 * properties report. The controller exposes one status per back-end component and a default
 * player. It has flags that gate each error message level and the debug screen, and a hook that
 * sees thread messages before dispatch. It shares the logic objects for error server, layout, bin,
 * playlist and waiting form. The remaining members are commands for opening windows and for tools,
 * help and debug functions.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Interop;
using System.Windows.Threading;
using TORBETOR.IPDirector.Controler.CtrlData;
using System.Windows;

using TORBETOR.IPDirector.Controler.CtrlLogicErrorServerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicLayoutSL;
using TORBETOR.IPDirector.Controler.CtrlLogicBinSL;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL;
using TORBETOR.IPDirector.Controler.CtrlLogicWaitingFormSL;
using System.Windows.Input;



namespace TORBETOR.IPDirector.Controler.CtrlIPDirector
{
    /// <summary>
    /// Members run from worst to best with Error pinned at 0, so Warning is 1, WarningYellow is 2
    /// and OK is 3. A test such as state &lt; ComponentState.OK is true for every non-OK member,
    /// and an unassigned field of this type reads as Error.
    /// </summary>
    internal enum ComponentState
    {
        Error = 0,
        Warning,
        WarningYellow,
        OK
    }

    internal interface ICtrlIPDirector : IGfxWPFModuleController
    {
        /// <summary>
        /// Eight read-only status properties, one per component, each reporting a ComponentState
        /// value.
        /// </summary>
        ComponentState IPDP { get; }
        ComponentState DB { get; }
        ComponentState SynchroDB { get; }
        ComponentState IPScheduler { get; }
        ComponentState VtrEngine { get; }
        ComponentState XT { get; }
        ComponentState Licence { get; }
        ComponentState Shortcut { get; }

        ICtrlPlayerItem DefaultPlayer { get; }

        /// <summary>
        /// Separate flags for each message severity; the interface ties none of them to another.
        /// </summary>
        bool ShowErrorMessageWarning { get; }
        bool ShowErrorMessageInfo { get; }
        bool ShowErrorMessageError { get; }

        bool ShowDebugScreen { get; }
        /// <summary>
        /// Has the same shape as ThreadMessageEventHandler in System.Windows.Interop, so an
        /// implementation can subscribe to ComponentDispatcher.ThreadPreprocessMessage. There,
        /// setting handled to true marks the message as consumed.
        /// </summary>
        void ThreadPreprocessMessage(ref MSG msg, ref bool handled);

        bool IsThinClient { get; }

        /// <summary>
        /// Shared logic objects exposed get-only, so callers reach them through this controller but
        /// cannot replace them through this interface.
        /// </summary>
        ICtrlLogicErrorServerSF CtrlLogicErrorServerSF { get; }
        ICtrlLogicLayoutSL CtrlLogicLayoutSL { get; }
        ICtrlLogicBinSL CtrlLogicBinSL { get; }
        ICtrlLogicPlaylistSL CtrlLogicPlaylistSL { get; }
        ICtrlLogicWaitingFormSL CtrlLogicWaitingFormSL { get; }


        #region public Commands

        #region Interface
        /// <summary>
        /// Each member from here to the end of the interface is a get-only ICommand, so a bound
        /// control calls its CanExecute and Execute.
        /// </summary>
        System.Windows.Input.ICommand ToggleDebugModeCommand { get; }
        System.Windows.Input.ICommand ClickOnLayoutCommand { get; }
        System.Windows.Input.ICommand ClickOnDefaultBinCommand { get; }
        System.Windows.Input.ICommand ClickOnDefaultPlayerCommand { get; }
        System.Windows.Input.ICommand ClickOnDefaultPlaylistCommand { get; }
		
		System.Windows.Input.ICommand CloseCommand { get; }
        System.Windows.Input.ICommand HelpAboutCommand { get; }
        System.Windows.Input.ICommand HelpLicenceCommand { get; }
        System.Windows.Input.ICommand HelpUserInformationCommand { get; }
        System.Windows.Input.ICommand HelpUsersManualCommand { get; }
        System.Windows.Input.ICommand LogOffUserCommand { get; }
        System.Windows.Input.ICommand MetadataManageProfilesCommand { get; }
        System.Windows.Input.ICommand NewWindowABRollCommand { get; }
        System.Windows.Input.ICommand NewWindowChannelExplorerCommand { get; }
        System.Windows.Input.ICommand NewWindowClientDBCommand { get; }
        System.Windows.Input.ICommand NewWindowControlPanelCommand { get; }
        System.Windows.Input.ICommand NewWindowIngestSchedulerCommand { get; }
        System.Windows.Input.ICommand NewWindowIPEditCommand { get; }
        System.Windows.Input.ICommand NewWindowIPLoggerCommand { get; }
        System.Windows.Input.ICommand NewWindowKeywordDictionaryCommand { get; }
        System.Windows.Input.ICommand NewWindowKeywordGridCommand { get; }
        System.Windows.Input.ICommand NewWindowKeywordListCommand { get; }
        System.Windows.Input.ICommand NewWindowKeywordViewWithHorizontalCommand { get; }
        System.Windows.Input.ICommand NewWindowKeywordViewWithVerticalCommand { get; }
        System.Windows.Input.ICommand NewWindowPlaylistPanelCommand { get; }
        System.Windows.Input.ICommand NewWindowRecorderPanelCommand { get; }
        System.Windows.Input.ICommand NewWindowVideoPanelCommand { get; }
        System.Windows.Input.ICommand NewWindowVtrControlerCommand { get; }
        System.Windows.Input.ICommand ToolsChangePasswordCommand { get; }
        System.Windows.Input.ICommand ToolsDefineShortcutsCommand { get; }
        System.Windows.Input.ICommand ToolsIHMEvnetroCommand { get; }
        System.Windows.Input.ICommand ToolsLoggingManagerCommand { get; }
        System.Windows.Input.ICommand ToolsRecreateAllThumbnailsCommand { get; }
        System.Windows.Input.ICommand ToolsRemoteControlManagerCommand { get; }
        System.Windows.Input.ICommand ToolsSettingsCommand { get; }
        System.Windows.Input.ICommand ToolsTransferMonitoringCommand { get; }
        System.Windows.Input.ICommand DebugClipManagerCommand { get; }
        System.Windows.Input.ICommand ShowTestWindowCommand { get; }
		
		#endregion Interface
        #endregion public Commands
    }
}
