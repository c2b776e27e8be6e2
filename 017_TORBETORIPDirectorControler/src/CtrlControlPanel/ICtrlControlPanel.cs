/*
 * Control panel module that is both a WPF module controller and an exchange key handler. It
 * exposes the player and channel manager logic it works with and raises an event for each lock,
 * style, tab and focus change so the view can react. Shortcuts arrive as integers through
 * DoShortcut, and three commands handle drag and drop in the edit boxes.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls.WPFTimecode;

namespace TORBETOR.IPDirector.Controler.CtrlControlPanel
{
    #region Types

    /// <summary>
    /// The tabs the panel can show; both the DisplayedTab property and eCurrentTabChanged use this
    /// enum.
    /// </summary>
    enum DisplayedTab { ClipInfo, Metadata, GangedChannels, ClipList }

    #endregion Types

    internal interface ICtrlControlPanel : IGfxWPFModuleController,
                                           ICtrlExchangeKeyHandler
    {
        #region Events
        /// <summary>
        /// Each event is an IPEvent handler typed by sender and payload; the focus events carry a
        /// string.
        /// </summary>
        event IPEvent<ICtrlControlPanel, TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF.CtrlLockType>.IPEventEventHandler eLockChanged;
        event IPEvent<ICtrlControlPanel, string>.IPEventEventHandler eCurrentStyleChanged;
        event IPEvent<ICtrlControlPanel, DisplayedTab>.IPEventEventHandler eCurrentTabChanged;
        event IPEvent<ICtrlControlPanel, string>.IPEventEventHandler eSetFocusOnLsmID;
        event IPEvent<ICtrlControlPanel, string>.IPEventEventHandler eSetFocusOnClipName;
        event IPEvent<ICtrlControlPanel, string>.IPEventEventHandler eSetFocusOnTCIn;
        event IPEvent<ICtrlControlPanel, string>.IPEventEventHandler eSetFocusOnTCOut;
        event IPEvent<ICtrlControlPanel, string>.IPEventEventHandler eSetFocusOnTC;
        event IPEvent<ICtrlControlPanel, string>.IPEventEventHandler eSetFocusOnRemain;
        #pragma warning disable 67
        event IPEvent<ICtrlControlPanel, string>.IPEventEventHandler eSelectLiveFeed;
        #pragma warning restore 67
        #endregion Events

        #region Properties
        /// <summary>
        /// Lock holds the lock kind from the player logic namespace, while Locked is a separate
        /// plain bool; the interface does not link the two.
        /// </summary>
        TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF.CtrlLockType Lock { get; set; }
        string CurrentStyle { get; set; }
        DisplayedTab DisplayedTab { get; set; }
        /// <summary>
        /// The Time, In and Out timecode fields each keep their own display mode.
        /// </summary>
        TCDisplayMode TimeTCDisplayMode { get; set; }
        TCDisplayMode InTCDisplayMode { get; set; }
        TCDisplayMode OutTCDisplayMode { get; set; }

        bool Locked { get; set; }
        ICtrlLogicPlayerSF CtrlLogicPlayerSF { get; }
        #endregion Properties

        #region Commands
        ICommand ChangeStyleCommand { get; }
        #endregion Commands

        ObservableCollection<ICtrlClipSummary> LastestLoadedClipItems { get; }
        ICtrlLogicChannelManagerSL CtrlLogicChannelManagerSL { get; }

        #region Edit box DnD
        ICommand DoDragDropCommand { get; }
        ICommand DragOverCommand { get; }
        ICommand DragDropCommand { get; }
        #endregion //Edit box DnD
        void DoShortcut(int _ShortcutListCommand);
    }
}
