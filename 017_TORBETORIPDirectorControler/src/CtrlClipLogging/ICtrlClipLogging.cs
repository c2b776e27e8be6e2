/*
 * Declares three clip logging contracts. The module controller handles sessions, channels, keyword
 * grids, predefined logs and a bin tree. The clip model pairs live, editable values with read-only
 * ones. The clip panel makes or updates clips from a player or recorder into a work bin and
 * reports operation numbers, changes in command availability and live resets through typed events.
 * The alias makes ICommand refer to the WPF input interface throughout the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlIPBrowse;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using ICommand = System.Windows.Input.ICommand;

namespace TORBETOR.IPDirector.Controler.CtrlClipLogging
{
    //==================================================================================================
    #region Interfaces

    internal interface ICtrlClipLogging
    : IGfxWPFModuleController, ICtrlIPBrowseShortcutTarget
    {
        #region Events

        event IPEvent<ICtrlClipLogging, bool>.IPEventEventHandler eSetFocusOnLogDescription;

        #endregion

        #region Properties

        ICtrlSettingBase<bool> InverseCtlEnter { get; set; }
        ICtrlFilterNode FilterNode { get; set; }
        ICtrlObservableCollection<ICtrlKeywordGrid> KeywordGrids { get; set; }
        string UserName { get; }
        ICtrlNestedSetTree<ICtrlBin> BinTreeHierarchy { get; set; }
        IDictionary<string, ICtrlLog> PredefinedLogs { get; }
        /// <summary>
        /// CurrentSession can be set, while Sessions and Channels have only getters, so callers
        /// change their contents rather than replacing them.
        /// </summary>
        ICtrlClipLoggingSession CurrentSession { get; set; }
        ObservableCollection<ICtrlClipLoggingSession> Sessions { get; }
        ObservableCollection<ICtrlChannelInfo> Channels { get; }

        #endregion

        #region Commands

        /// <summary>
        /// The ganging commands take a list of data sources, except UngangChannelCommand, which
        /// takes a single one.
        /// </summary>
        ICommandGeneric<List<ICtrlDataSource>> GangChannelsInNewSessionCommand { get; }
        ICommandGeneric<List<ICtrlDataSource>> GangChannelsCommand { get; }
        ICommandGeneric<ICtrlDataSource> UngangChannelCommand { get; }
        ICommandGeneric<List<ICtrlDataSource>> UngangChannelsCommand { get; }

        ICommand NewSessionCommand { get; }
        ICommand SaveLogCommand { get; }
        ICommand NewLogCommand { get; }
        ICommandGeneric<object> SetFilterNodeCommand { get; }
        ICommandGeneric<ICtrlKeywordGrid> AddKeywordGridCommand { get; }
        ICommandGeneric<ICtrlKeywordGrid> RemoveKeywordGridCommand { get; }
        ICommandGeneric<ICtrlBin> SetAsWorkBinCommand { get; }
        ICommand SaveNewClipCommand { get; }
        ICommand GetTCCommand { get; }
        ICommand ModifyPredefinedLogsCommand { get; }
        ICommandGeneric<string> AddPredefinedLogCommand { get; }
        ICommand CloseCurrentSessionCommand { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Takes both splitter positions as WPF GridLength values, which carry the sizing unit as
        /// well as the amount.
        /// </summary>
        ReturnCode SavePreferences(GridLength _verticalSplitterPosition, GridLength _horizontalSplitterPosition);

        #endregion
    }

    /// <summary>
    /// Pairs each settable live value with a read-only value of the same type: name, metadata
    /// profile, keyword panel, tape ID and interest level. It raises property change notifications
    /// and is disposable, so whoever owns an instance must dispose it.
    /// </summary>
    internal interface ICtrlClipLoggingClip
        : INotifyPropertyChanged, IDisposable
    {
        #region Properties

        string LiveName { get; set; }
        ICtrlMetaDataProfile LiveMetadataProfile { get; set; }
        CtrlKeywordList.ICtrlKeywordPanel LiveCtrlKeywordPanel { get; }
        string LiveTapeID { get; set; }
        /// <summary>
        /// A byte, so the interest level ranges from 0 to 255.
        /// </summary>
        byte LiveInterestLevel { get; set; }

        string Name { get; }
        ICtrlMetaDataProfile MetadataProfile { get; }
        CtrlKeywordList.ICtrlKeywordPanel CtrlKeywordPanel { get; }
        string TapeID { get; }
        byte InterestLevel { get; }

        #endregion
    }

    /// <summary>
    /// Derives from the logic-action SF base rather than from a view interface.
    /// </summary>
    internal interface ICtrlClipLoggingClipPanel
        : CtrlLogicAction.ICtrlLogicActionSF
    {
        #region Events

        /// <summary>
        /// The payload is an array of unsigned operation numbers, not a single value.
        /// </summary>
        event IPEvent<ICtrlClipLoggingClipPanel, uint[]>.IPEventEventHandler eMakeClipOpNumReceived;

        /// <summary>
        /// These bool events report whether updating or saving a new clip can run, and a reset of
        /// the live clip information.
        /// </summary>
        event IPEvent<ICtrlClipLoggingClipPanel, bool>.IPEventEventHandler eCanExecuteUpdateClipChanged;
        event IPEvent<ICtrlClipLoggingClipPanel, bool>.IPEventEventHandler eCanExecuteSaveNewClipChanged;
        event IPEvent<ICtrlClipLoggingClipPanel, bool>.IPEventEventHandler eResetClipInfoOnLive;

        #endregion

        #region Members

        bool MakingClip { get; }
        ICtrlLogicPlayerSF CtrlLogicPlayerSF { get; set; }
        ICtrlLogicRecorderSF CtrlLogicRecorderSF { get; set; }
        ICtrlBin WorkBin { get; set; }
        ICtrlClipLoggingClip Clip { get; }
        /// <summary>
        /// IsLive and IsPlayer are separate settable flags, and the panel keeps both a player and a
        /// recorder logic reference.
        /// </summary>
        bool IsLive { get; set; }
        bool IsPlayer { get; set; }

        #endregion

        #region Commands

        ICommand SaveNewClipCommand { get; }
        ICommand UpdateClipCommand { get; }
        ICommandGeneric<ICtrlKeyword> AddKeywordCommand { get; }
        ICommandGeneric<ICtrlKeyword> RemoveKeywordCommand { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the bin for an asset inside a generic return code, which a caller checks before
        /// using the bin.
        /// </summary>
        ReturnCodeGeneric<ICtrlBin> GetBin(ICtrlAsset _asset);

        #endregion
    }

    #endregion
}
