using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    /// <summary>
    /// Main controller of the small setup configurator, with one group of commands per tab:
    /// database, users, ports, nearline, targets and shared drives.
    /// </summary>
    interface ICtrlSmallSetupConfigurator : IGfxWPFModuleController
    {
        /// <summary>
        /// True when the configurator runs in stand-alone mode.
        /// </summary>
        Boolean IsStandAlone { get; }

        #region WorkgroupConfig scope
        /// <summary>
        /// The local IP address of this machine
        /// </summary>
        String LocalIP { get; }
        /// <summary>
        /// The login to acess the database
        /// </summary>
        String Login { get; set; }
        /// <summary>
        /// The password to acess the database
        /// </summary>
        String Password { get; set; }
        #endregion

        /// <summary>
        /// Cancel: set to Nothing to the configurator
        /// </summary>
        ICommand CancelCommand { get; }
        /// <summary>
        /// Check/UnCheck One Remote Client
        /// </summary>
        ICommand CheckUncheckRemoteClientCommand { get; }
        /// <summary>
        /// Config Tab Changed
        /// </summary>
        ICommand ConfigTabChangeStyleCommand { get; }
        /// <summary>
        /// Configuration Style Changed (Normal/Disabled)
        /// </summary>
        ICommand ConfigurationStyleCommand { get; }
        /// <summary>
        /// Set Normal/Disabled Style for Tab
        /// </summary>
        String CurrentConfigTabStyle { get; set; }
        /// <summary>
        /// Set Normal/Disabled Style for Configurator
        /// </summary>
        String CurrentMainViewStyle { get; set; }

        /// <summary>
        /// Send Current configuration style value to Gfx Wpf
        /// </summary>
        event IPEvent<ICtrlSmallSetupConfigurator, String>.IPEventEventHandler eCurrentConfigTabStyleChanged;
        /// <summary>
        /// Send Current configuration style value to Gfx Wpf
        /// </summary>
        event IPEvent<ICtrlSmallSetupConfigurator, String>.IPEventEventHandler eCurrentMainViewStyleChanged;

        /// <summary>
        /// Commands that switch the configurator between its modify, clean and stand-alone modes.
        /// </summary>
        ICommand ModifyModeCommand { get; }
        ICommand CleanModeCommand { get; }
        ICommand StandAloneModeCommand { get; }

        #region Style management
        /// <summary>
        /// WPF style applied to the configuration tabs.
        /// </summary>
        Style ConfigTabStyle { get; set; }
        #endregion

        #region Database Tab
        /// <summary>
        /// Database tab commands; the lost-focus commands act once the user leaves an address or
        /// workgroup field.
        /// </summary>
        ICommand DatabaseTabUseThisComputerCommand { get; }
        ICommand DatabaseTabRestoreDatabaseCommand { get; }
        ICommand DatabaseIPAddressLostFocusCommand { get; }
        ICommand WorkgroupNameLostFocusCommand { get; }
        #endregion

        /// <summary>
        /// Configuration object that the tabs edit.
        /// </summary>
        ICtrlSmallConfig SmallConfig { get; }

        /// <summary>
        /// Moves the chosen computer one place up or down in the list.
        /// </summary>
        ICommand MoveComputerUpCommand { get; }
        ICommand MoveComputerDownCommand { get; }

        /// <summary>
        /// User management commands, including the default and per-user layouts.
        /// </summary>
        ICommand AddUserCommand { get; }
        ICommand DeleteUserCommand { get; }
        ICommand UserDefaultLayoutCommand { get; }
        ICommand UserLayoutCommand { get; }

        /// <summary>
        /// Port settings and adding or removing ports for remote clients.
        /// </summary>
        ICommand PortSettingsCommand { get; }
        ICommand AddRemoteClientPortCommand { get; }
        ICommand RemoveRemoteClientPortCommand { get; }

        /// <summary>
        /// Adds, deletes or edits nearline storage entries.
        /// </summary>
        ICommand AddNearlineCommand { get; }
        ICommand DeleteNearlineCommand { get; }
        ICommand NearlineSettingsCommand { get; }

        /// <summary>
        /// Adds, deletes, edits or sorts export targets.
        /// </summary>
        ICommand AddTargetCommand { get; }
        ICommand DeleteTargetCommand { get; }
        ICommand TargetSettingsCommand { get; }
        ICommand SortTargetCommand { get; }

        /// <summary>
        /// Adds, deletes or edits shared drive entries.
        /// </summary>
        ICommand AddIPDriveCommand { get; }
        ICommand DeleteIPDriveCommand { get; }
        ICommand IPDriveSettingsCommand { get; }

        /// <summary>
        /// Database configuration description
        /// </summary>
        String DatabaseSummary { get; set; }
        /// <summary>
        /// Workgroup name
        /// </summary>
        String WorkgroupSummary { get; set; }
        /// <summary>
        /// Port setting description
        /// </summary>
        String PortSummary { get; set; }
        /// <summary>
        /// External device description
        /// </summary>
        String BackupDeviceSummary { get; set; }
        /// <summary>
        /// Target setting description
        /// </summary>
        String TargetSummary { get; set; }
        /// <summary>
        /// Nearline setting description
        /// </summary>
        String NearlineSummary { get; set; }
        /// <summary>
        /// IPDrive setting description
        /// </summary>
        String IPDriveSummary { get; set; }
        /// <summary>
        /// Layout setting description
        /// </summary>
        String LayoutSummary { get; set; }
        /// <summary>
        /// User setting description
        /// </summary>
        String UserSummary { get; set; }

        /// <summary>
        /// Port Name and number per direction
        /// </summary>
        String PortSummaryToolTip { get; set; }
        /// <summary>
        /// External device Names
        /// </summary>
        String BackupDeviceSummaryToolTip { get; set; }
        /// <summary>
        /// Target setting description
        /// </summary>
        String TargetSummaryToolTip { get; set; }
        /// <summary>
        /// nearline Names
        /// </summary>
        String NearlineSummaryToolTip { get; set; }
        /// <summary>
        /// Defined IPDrives 
        /// </summary>
        String IPDriveSummaryToolTip { get; set; }

        /// <summary>
        /// Applies the configuration; ApplyAction holds the chosen entry from ApplyActionValues.
        /// </summary>
        ICommand ApplyCommand { get; }
        List<String> ApplyActionValues { get; }
        String ApplyAction { get; set; }

        /// <summary>
        /// Run when the remote client chosen for a shared drive or a port changes.
        /// </summary>
        ICommand IPDriveRemoteClientChangedCommand { get; }
        ICommand PortRemoteClientChangedCommand { get; }
        
        /// <summary>
        /// Raised so the view can scroll a list to its last item or bring the client list into
        /// view; the view does the scrolling.
        /// </summary>
        event IPEvent<ICtrlSmallSetupConfigurator, Object>.IPEventEventHandler eListViewScrollToLastItem;
        event IPEvent<ICtrlSmallSetupConfigurator, Object>.IPEventEventHandler eClientListBoxScrollInView;

        /// <summary>
        /// Runs when the selected client changes.
        /// </summary>
        ICommand ClientSelectionChangedCommand { get; }

        /// <summary>
        /// Adds, deletes, refreshes the XML units or sets the default one.
        /// </summary>
        ICommand AddXMLUnitCommand { get; }
        ICommand DeleteXMLUnitCommand { get; }
        ICommand RefreshXMLUnitCommand { get; }
        ICommand SetDefaultXMLUnitCommand { get; }

        /// <summary>
        /// Opens the tab that a warning refers to.
        /// </summary>
        ICommand GotoTabFromWarningCommand { get; }

        /// <summary>
        /// Checks or unchecks a drive in the excluded list.
        /// </summary>
        ICommand CheckUncheckExcludedDriveCommand { get; }
        ICommand IPDriveChangedCommand { get; }
    }
}
