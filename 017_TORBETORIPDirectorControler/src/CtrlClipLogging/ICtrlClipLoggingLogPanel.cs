/*
 * Declares the view-model contract for a panel that edits clip logs. It exposes the current log as
 * read-only and the logsheet and selected log as settable. Commands save, delete and reset a log,
 * set a timecode, add or remove a keyword, and load a logsheet from an asset.
 */
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlClipLogging {
    internal interface ICtrlClipLoggingLogPanel : IGfxViewModelSF {

        ICtrlLog Log { get; }

        ICtrlLogsheet Logsheet { get; set; }
        ICtrlLog SelectedLog { get; set; }

        ICommand SaveLogCommand { get; }
        ICommandGeneric<TimeCodeGlobalInfo> SetTCCommand { get; }
        ICommandGeneric<ICtrlKeyword> AddKeywordCommand { get; }
        ICommandGeneric<ICtrlKeyword> RemoveKeywordCommand { get; }
        ICommand DeleteLogCommand { get; }
        ICommand ResetLogCommand { get; }

        ICommandGeneric<ICtrlAsset> LoadLogsheetCommand { get; }
    }
}
