/*
 * Declares the bin context menu contract. It holds the current bin and Guids for a filter logic
 * and a client DB. Commands cover opening, sending, backing up, importing, publishing, creating,
 * deleting and renaming bins, default bin handling, bin rules, new playlists and properties.
 */
using System;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu {
    internal interface ICtrlBinContextMenu : ICtrlContextMenuBase {

        #region Properties 

        ICtrlBin CurrentBin { get; set; }
        /// <summary>
        /// Settable by Guid, while CtrlLogicFilterSF below is getter-only; how the Guid maps to
        /// that object is left to the implementation.
        /// </summary>
        Guid GuidCtrlLogicFilterSF { get; set; }
        Guid GuidCtrlClientDB { get; set; }

        #endregion

        #region ICommand Interface

        ICommand OpenBinCommand { get; }
        ICommand SendToCommand { get; }
        ICommand BackupToNearLineCommand { get; }
        ICommand ImportPlaylistCommand { get; }
        ICommand PublishCommand { get; }
        ICommand NewBinCommand { get; }
        ICommand NewDirectoryCommand { get; }
        ICommand DeleteBinCommand { get; }
        ICommand RenameBinCommand { get; }
        ICommand SetAsDefaultBinCommand { get; }
        ICommand GoToDefaultBinCommand { get; }
        ICommand BinRulesSetCurrentFilterCommand { get; }
        ICommand BinRulesLoadCurrentFilterCommand { get; }
        ICommand CreateBinRulesCommand { get; }
        ICommand ModifyBinRulesCommand { get; }
        ICommand DeleteBinRulesCommand { get; }
        ICommand CreateNewPlaylistCommand { get; }
        ICommand PropertiesCommand { get; }

        #endregion

        #region Properties

        ICtrlLogicFilterSF CtrlLogicFilterSF { get; }

        #endregion
    }
}
