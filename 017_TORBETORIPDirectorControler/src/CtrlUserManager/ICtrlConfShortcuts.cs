/*
 * Defines the numbered targets that shortcut settings are grouped under, and the view contract for
 * the shortcut configuration dialog. The contract holds dialog-level commands, one command per
 * application area, the current target and shortcut, and an event toward the list.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using System.Windows;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    /// <summary>
    /// Every member has an explicit value, so casting an integer to this enum gives a named member
    /// only for these exact numbers. A gap such as 2 gives an unnamed value. NONE is 0, so it is
    /// also the enum's default.
    /// </summary>
    internal enum ShortcutApplicationTarget
    {
        NONE = 0
        , IPDIRECTOR = 1
        , CLIENTDB = 3
        , LOGGER = 4
        , CHANNELEXPLORER = 5
        , FRMRECORDER = 15
        , INGESTSCHEDULER = 17
        , PLAYLIST = 38
        , ControlPanel = 58
        , VTRCONTROLER = 59
        , CHANNELMANAGER = 66
        , TIMELINE = 89
        , PlaylistControlPanelManager = 159
        , ABROLL_PLAYLIST = 207
        , IPBROWSE = 228
        , CLIPLOGGING = 1000
        , NEWINGESTWINDOW = 2000,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        e_Archive = 2001,
        e_AssetTree = 2002,
        e_CADPool = 2003,
        e_CADProject = 2004,
        e_CheckInOut = 2005,
        e_CommunityEditor = 2006,
        e_File = 2007,
        e_IPDSystem = 2008,
        e_Job = 2009,
        e_MedWeb = 2010,
        e_Monitor = 2011,
        /// <summary>
        /// e_None is 2012, not 0, so a comparison against NONE never matches it.
        /// </summary>
        e_None = 2012,
        e_Properties = 2013,
        e_ScriptProject = 2014,
        e_Source = 2015,
        e_TransferProject = 2016,
        e_UMFolderLogic = 2017,
    }

    interface ICtrlConfShortcuts : ICtrlLogicActionView
    {
        ICtrlUserShortcuts UserShortcuts { get; set; }

        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        ICommand BackToDefaultValuesCommand { get; }
        ICommand BackToFactorySettingsCommand { get; }

        /// <summary>
        /// There is one command per area button; nothing in this interface ties a command to a
        /// ShortcutApplicationTarget value.
        /// </summary>
        ICommand GeneralShortcutsCommand { get; }
        ICommand ChannelMgmtShortcutsCommand { get; }
        ICommand ChannelExplorerShortcutsCommand { get; }
        ICommand ControlPanelShortcutsCommand { get; }
        ICommand DatabaseExplorerShortcutsCommand { get; }
        ICommand IPLoggerShortcutsCommand { get; }
        ICommand PlaylistPanelShortcutsCommand { get; }
        ICommand RecorderPanelShortcutsCommand { get; }
        ICommand VTRPanelShortcutsCommand { get; }
        ICommand IngestShortcutsCommand { get; }
        ICommand IPEditShortcutsCommand { get; }
        ICommand ABRollShortcutsCommand { get; }

        ShortcutApplicationTarget CurrentApplication { get; set; }
        ICommand ShortcutKeyDownCommand { get; }
        ICommand SelectionChangedCommand { get; }

        ICtrlUserShortcutCommand CurrentShortcut { get; set; }
        /// <summary>
        /// The handler type is nested in IPEvent, with the sender typed as this interface and the
        /// argument as object.
        /// </summary>
        event IPEvent<ICtrlConfShortcuts, object>.IPEventEventHandler eListViewScrollToFirstItem;
    }
}
