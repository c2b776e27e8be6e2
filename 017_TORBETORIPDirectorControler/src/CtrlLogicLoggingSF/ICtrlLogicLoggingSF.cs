/*
 * Declares the contract a logging view-model offers to the graphics layer. It joins a logging
 * smart-logic object with the player and recorder logic attached to it, and exposes the current
 * logsheet, filter node, metadata profile and live timecode. User actions appear as WPF ICommand
 * properties, each with a CanExecute/Execute method pair declared further down. A few actions,
 * such as exit, publish and the exports, exist only as method pairs. The eUFUpdatedByUser event
 * tells listeners when the user filter has been changed by the user.
 */
using System;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Controler.CtrlLogicLoggingSL;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Controler.CtrlLogicLoggingSF
{
    /// <summary>
    /// Implementers must satisfy both ICtrlLogicActionSF and IGfxViewModelSF, so one object serves
    /// as action logic and as a bindable view-model.
    /// </summary>
    internal interface ICtrlLogicLoggingSF : ICtrlLogicActionSF, IGfxViewModelSF
    {
        /// <summary>
        /// Occurs when the user filter is updated by the user.
        /// </summary>
        event IPEvent<ICtrlLogicLoggingSF, bool>.IPEventEventHandler eUFUpdatedByUser;

        /// <summary>
        /// Gets the CTRL logic logging.
        /// </summary>
        ICtrlLogicLoggingSL CtrlLogicLoggingSL { get; }

        /// <summary>
        /// Get recorder logic attached to the logging
        /// </summary>
        ICtrlLogicRecorderSF CtrlLogicRecorderSF { get; }

        /// <summary>
        /// Get player logic attached to the logging
        /// </summary>
        ICtrlLogicPlayerSF CtrlLogicPlayerSF { get; }

        /// <summary>
        /// Gets the current profile AK values.
        /// </summary>
        /// <value>
        /// The current profile AK values.
        /// </value>
        ICtrlMetaDataProfile CurrentProfileAKValues { get; }

        /// <summary>
        /// Gets or sets the last new log location.
        /// </summary>
        /// <value>
        /// The last new log location.
        /// </value>
        Point LastNewLogLocation { get; set; }

        /// <summary>
        /// Gets or sets the current filter node guid.
        /// </summary>
        /// <value>The current filter node GUID.</value>
        Guid CtrlLogicFilterSFGuid { get; set; }

        /// <summary>
        /// Each ICommand from here on has a CanExecute/Execute pair below with the same stem, for
        /// example CanExecuteOpenEnterOffsetCommand and ExecuteOpenEnterOffsetCommand.
        /// </summary>
        ICommand OpenEnterOffsetCommand { get; }

        ICommand OpenLogsheetCommand { get; }

        /// <summary>
        /// Its CanExecute and Execute methods take a TimeCodeGlobalInfo, the same type that LiveTC
        /// returns.
        /// </summary>
        ICommand NewLiveLogCommand { get; }

        /// <summary>
        /// Like NewLiveLogCommand, its method pair takes a TimeCodeGlobalInfo argument.
        /// </summary>
        ICommand NewPlayerLogCommand { get; }

        ICommand NewLogsheetCommand { get; }

        ICommand PropertiesCommand { get; }

        /// <summary>
        /// Unlike most commands here, its method pair takes a bool _active argument.
        /// </summary>
        ICommand DesactivateCommand { get; }

        /// <summary>
        /// Its method pair takes the ICtrlLog to synchronise, so the command parameter is expected
        /// to be a log.
        /// </summary>
        ICommand SynchroniseLogCommand { get; }

        /// <summary>
        /// Its pair is CanExecuteImportCommand with ExecuteImportLogsheetCommand, so the two stems
        /// differ.
        /// </summary>
        ICommand ImportLogsheetCommand { get; }

        ICommand RefreshCommand { get; }

        ICommand ProtectAllCommand { get; }

        ICommand RecreateThumbnailsCommand { get; }

        /// <summary>
        /// Its method pair takes an ICtrlLogsheet, the same argument type as LinkToLogSheet.
        /// </summary>
        ICommand LinkToLogSheetCommand { get; }

        ICommand ViewAndEditCurrentLogCommand { get; }

        ICommand EditCurrentLogCommand { get; }

        ICtrlLogsheet Logsheet { get; }

        string Title { get; }

        bool IsLoaded { get; }

        bool IsTcLinkedToPC { get; }

        bool FollowPreviewLogsKeywords { get; set; }

        /// <summary>
        /// Returns TC
        /// </summary>
        TimeCodeGlobalInfo LiveTC { get; }

        ICtrlFilterNode FilterNode { get; set; }

        bool CanExecuteDesactivateCommand(bool _active);

        bool CanExecuteDisplayPMCommand();

        bool CanExecuteExitCommand();

        bool CanExecuteExportLoggingProfileCommand();

        bool CanExecuteExportLogsheetCommand();

        bool CanExecuteImportCommand();

        bool CanExecuteLinkToPCCommand();

        bool CanExecuteNewLiveLogCommand(TimeCodeGlobalInfo _Param);

        bool CanExecuteNewLogsheetCommand();

        bool CanExecuteNewPlayerLogCommand(TimeCodeGlobalInfo _Param);

        bool CanExecuteOpenEnterOffsetCommand();

        bool CanExecuteOpenLogsheetCommand();

        bool CanExecutePropertiesCommand();

        bool CanExecuteProtectAllCommand();

        bool CanExecutePublishLogsheetCommand();

        bool CanExecuteRecreateThumbnailsCommand();

        bool CanExecuteRefreshCommand();

        bool CanExecuteLinkToLogSheetCommand(ICtrlLogsheet _Param);

        bool CanExecuteSynchroniseLogCommand(ICtrlLog _log);

        bool CanExecuteViewAndEditCurrentLogCommand();

        bool CanExecuteEditCurrentLogCommand();

        void ExecuteDesactivateCommand(bool _active);

        /// <summary>
        /// DisplayPM, Exit, ExportLoggingProfile, ExportLogsheet, LinkToPC and PublishLogsheet have
        /// no ICommand property here. They are reachable only through these methods.
        /// </summary>
        void ExecuteDisplayPMCommand();

        void ExecuteExitCommand();

        void ExecuteExportLoggingProfileCommand();

        void ExecuteExportLogsheetCommand();

        void ExecuteImportLogsheetCommand();

        void ExecuteLinkToPCCommand();

        void ExecuteNewLiveLogCommand(TimeCodeGlobalInfo _Param);

        void ExecuteNewLogsheetCommand();

        void ExecuteNewPlayerLogCommand(TimeCodeGlobalInfo _Param);

        void ExecuteOpenEnterOffsetCommand();

        void ExecuteOpenLogsheetCommand();

        void ExecutePropertiesCommand();

        void ExecutePublishLogsheetCommand();

        void ExecuteRecreateThumbnailsCommand();

        void ExecuteRefreshCommand();

        void ExecuteSynchroniseLogCommand(ICtrlLog _Param);

        void ExecuteLinkToLogSheetCommand(ICtrlLogsheet _Param);

        void ExecuteViewAndEditCurrentLogCommand();

        void ExecuteEditCurrentLogCommand();

        /// <summary>
        /// Takes the same ICtrlLogsheet argument as ExecuteLinkToLogSheetCommand, so a logsheet can
        /// be linked without going through the command.
        /// </summary>
        void LinkToLogSheet(ICtrlLogsheet _ctrlLogSheet);
    }
}
