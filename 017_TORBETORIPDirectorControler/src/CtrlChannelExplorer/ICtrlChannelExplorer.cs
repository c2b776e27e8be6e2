/*
 * Defines the channel explorer's module controller: which of five explorer views is active,
 * display and checked flags for recording and streaming at high and low resolution,
 * selection-change commands per view, and the channel manager it works through.
 * ActiveControlChanged carries a ChannelExplorerStyle value, so listeners can follow switches
 * between views.
 */
using System.Collections.Generic;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlChannelExplorer
{
    /// <summary>
    /// Values follow declaration order from zero, so Tree is 0 and XFile is 4.
    /// </summary>
    internal enum ChannelExplorerStyle
    {
        Tree,
        Rec,
        Player,
        VTR,
        XFile,
    }

    internal interface ICtrlChannelExplorer
        : IGfxWPFModuleController
    {
        ChannelExplorerStyle ActiveControl { set; get; }
        void DoShortcut(int _ShortcutListCommand);

        /// <summary>
        /// The Display flags and the Checked flags come in matching pairs, one for each recording
        /// or streaming resolution, and all are read-only here.
        /// </summary>
        bool DisplayRecHiRes { get; }
        bool DisplayRecLoRes { get; }
        bool DisplayStreamHiRes { get; }
        bool DisplayStreamLoRes { get; }
        bool RecHiResChecked { get; }
        bool RecLoResChecked { get; }
        bool StreamHiResChecked { get; }
        bool StreamLoResChecked { get; }

        #region Commands

        ICommand VTRSelectionChangedCommand { get; }

        ICommand PlayerSelectionChangedCommand { get; }

        ICommand RecSelectionChangedCommand { get; }
        ICommand ChangeActiveControlCommand { get; }

        #endregion

        //----------------------------------------------
        #region Events

        IPEvent<ICtrlChannelExplorer, ChannelExplorerStyle> ActiveControlChanged { get; }

        #endregion
        #region Properties

        IList<object> SelectedItems { get; set; }

        #endregion Properties

        #region Members

        ICtrlLogicChannelManagerSL CtrlLogicChannelManagerSL { get; }

        /// <summary>
        /// Takes the data source that a start-ingest request targets and returns whether the
        /// command may run for it.
        /// </summary>
        bool CanExecuteStartIngestFromViewRecCommand(ICtrlDataSource _Param);

        #endregion
    }
}
