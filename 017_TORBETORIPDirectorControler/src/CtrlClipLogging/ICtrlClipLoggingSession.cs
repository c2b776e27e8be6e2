/*
 * Declares a disposable clip-logging session that raises property-change notifications. It
 * combines a clip panel and a log panel, and holds a work bin plus a separate work bin id to load.
 * It also keeps a name, a top-section visibility flag, a software-player setting and the selected
 * keyword grids, and tracks one selected source among ganged sources. Two events report a received
 * make-clip operation number and a change of the selected source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlClipLogging {
    internal interface ICtrlClipLoggingSession : INotifyPropertyChanged, IDisposable {

        #region Events

        event IPEvent<ICtrlClipLoggingSession, MakeClipOpNumReceivedParams>.IPEventEventHandler eMakeClipOpNumReceived;

        #endregion

        #region Methods

        void LinkToRecWhenReady(uint _linkToRecSerialNum, byte _linkToRecNum);

        #endregion

        #region Properties

        int WorkBinIdToLoad { get; set; }

        bool IsTopSectionVisible { get; set; }

        ICtrlObservableCollection<ICtrlKeywordGrid> SelectedKeywordGrids { get; set; }

        ICtrlClipLoggingClipPanel ClipPanel { get; }
        ICtrlClipLoggingLogPanel LogPanel { get; }

        ICtrlBin WorkBin { get; set; }

        // Settings
        bool AllowSoftwarePlayer { get; set; }

        string Name { get; set; }

        #endregion

        #region Sources

        /// <summary>
        /// The outcome comes back as a ReturnCode that the caller must check, as with
        /// GetGangedSources and AddKeywordGrid below.
        /// </summary>
        ReturnCode SetSourcesSelectedInAllSessions(List<int> _sourceIds);

        event IPEvent<ICtrlClipLoggingSession, int>.IPEventEventHandler eSelectedSourceChanged;

        ICtrlDataSource SelectedSource { get; }

        ReturnCodeGeneric<List<ICtrlDataSource>> GetGangedSources();

        ReturnCode AddKeywordGrid(int _keywordGridId);

        ICommand UpdateClipCommand { get; }

        #endregion
    }
}
