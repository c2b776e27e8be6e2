/*
 * Declares the Silverlight logging controller contract. It extends ICtrlLogicActionSL with
 * operations on logsheets, their logs, the logsheet hierarchy, media protection and clip creation.
 * Most members return ReturnCode or ReturnCodeGeneric<T>, so callers read the outcome, and for the
 * generic form the produced value, from that wrapper. Many members take a Guid window owner first.
 * Several operations come in pairs that accept either loaded objects or integer IDs, so callers
 * holding only keys need not fetch objects first.
 */
namespace TORBETOR.IPDirector.Controler.CtrlLogicLoggingSL
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Windows;
    using TORBETOR.IPDirector.Controler.CtrlData;
    using TORBETOR.IPDirector.Controler.CtrlLogicAction;
    using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

    #endregion

    /// <summary>
    /// ICtrlLogicLoggingSL interface for silverlight
    /// </summary>
    internal interface ICtrlLogicLoggingSL : ICtrlLogicActionSL
    {
        #region Events
        /// <summary>
        /// Subscribers must match the nested IPEventEventHandler delegate of
        /// IPEvent&lt;ICtrlLogicLoggingSL, bool&gt;, which is parameterised by this interface and a
        /// bool.
        /// </summary>
        event IPEvent<ICtrlLogicLoggingSL, bool>.IPEventEventHandler eHierarchyChanged;
        #endregion

        #region Create LogSheet

        /// <summary>
        /// Takes a bin and a logsheet and returns an ICtrlLogsheet, whereas
        /// MoveLogsheetToMirroredBinHierarchy takes the same pair but returns only a ReturnCode.
        /// </summary>
        ReturnCodeGeneric<ICtrlLogsheet> CreateLogSheetInMirroredBinHierarchy(ICtrlBin _bin, ICtrlLogsheet _logsheet);

        ReturnCode MoveLogsheetToMirroredBinHierarchy(ICtrlBin _bin, ICtrlLogsheet _logsheet);

        /// <summary>
        /// Takes only the bin yet still returns an ICtrlLogsheet, so a caller gets a logsheet back
        /// without supplying one.
        /// </summary>
        ReturnCodeGeneric<ICtrlLogsheet> CreateMirroredBinHierarchy(ICtrlBin _bin);

        #endregion

        #region Manage Hierarchy

        ICtrlNestedSetTree<ICtrlLogsheet> LogsheetHierarchy { get; }

        ICtrlLogsheet LogsheetHierarchyRoot { get; }

        /// <summary>
        /// Returns the same ICtrlNestedSetTree&lt;ICtrlLogsheet&gt; type as LogsheetHierarchy, so
        /// code written for one can take the result of the other.
        /// </summary>
        ICtrlNestedSetTree<ICtrlLogsheet> GetLogsheetHierarchySnapshot();

        ReturnCodeGeneric<ICtrlLogsheet> LoadFullLogsheet(int _idLs);

        #endregion

        #region LogSheet

        ReturnCode OpenEnterOffset(Guid _windowsOwner, ICtrlLogsheet _Logsheet);

        ReturnCodeGeneric<CIPRemoteConstants.LSM_Video> OpenSelectVideoFormat(Guid _windowsOwner);

        ReturnCodeGeneric<ICtrlLogsheet> OpenLogsheet(Guid _windowsOwner);

        /// <summary>
        /// Adds a ref string to the one-argument overload, so the method can read the caller's last
        /// search text and also write a new value back into the caller's variable.
        /// </summary>
        ReturnCodeGeneric<ICtrlLogsheet> OpenLogsheet(Guid _windowsOwner, ref string _LastSeachQuery);

        ReturnCodeGeneric<bool> EditProperties(Guid _windowsOwner, ICtrlLogsheet _Logsheet);

        /// <summary>
        /// The bool _active is passed with the logsheet, so this one member serves both values of
        /// the flag.
        /// </summary>
        ReturnCode Desactivate(Guid _windowsOwner, ICtrlLogsheet _logsheet, bool _active);

        ReturnCode SynchroniseLog(Guid _windowsOwner, ICtrlLog _log, TimeCode _timeCode);

        /// <summary>
        /// ID-based twin of the overload above; both take the target TimeCode.
        /// </summary>
        ReturnCode SynchroniseLog(Guid _windowsOwner, int _logId, TimeCode _timeCode);

        ReturnCodeGeneric<ICtrlMetaDataLogsheetMetaProfile> EditLogSheetCharacteristics(Guid _windowsOwner, ICtrlLogsheet _Logsheet);

        ReturnCode EditLogSheetParent(Guid _windowsOwner, ICtrlLogsheet _ParentLogsheet);

        ReturnCode EditLogSheetKeywords(Guid _windowsOwner, ICtrlLogsheet _ctrlLogsheet);

        ReturnCode EditLogSheetRelevantRecorders(Guid _windowsOwner, ICtrlLogsheet _Logsheet);

        ReturnCode EditLogSheetUserFieldsDefinition(Guid _windowsOwner, ICtrlLogsheet _Logsheet);

        #endregion

        #region Log

        ReturnCodeGeneric<ICtrlLog> OpenNewLog(Guid _windowsOwner, ICtrlLogsheet _logsheet, ICtrlLogicPlayerSF _ctrlLogicPlayerSF, TimeCodeGlobalInfo _tc, ICtrlMetaDataProfile _metaData, Point _location, bool _followPreviewLogsKeywords);

        ReturnCodeGeneric<ICtrlLog> OpenEditLog(Guid _windowsOwner, ICtrlLogicPlayerSF _ctrlLogicPlayerSF, ICtrlLog _log, bool _multiEdit, List<ICtrlLog> _logsToUpdate);

        /// <summary>
        /// The two OpenEditLog overloads differ only in whether the logsheet is passed; both pair a
        /// _multiEdit flag with the list of logs to update.
        /// </summary>
        ReturnCodeGeneric<ICtrlLog> OpenEditLog(Guid _windowsOwner, ICtrlLogsheet _logsheet, ICtrlLogicPlayerSF _ctrlLogicPlayerSF, ICtrlLog _log, bool _multiEdit, List<ICtrlLog> _logsToUpdate);

        ReturnCode DeleteLog(Guid _windowsOwner, List<ICtrlLog> _logs);

        /// <summary>
        /// Same operation as the object-based DeleteLog, keyed by integer IDs.
        /// </summary>
        ReturnCode DeleteLog(Guid _windowsOwner, List<int> _logIDs);

        ReturnCode EditLog(Guid _windowsOwner, List<int> _SelectedLogIDs, ICtrlLogsheet _Logsheet, ICtrlLogicPlayerSF _AssociatePlayer, bool _WithMetadata);

        /// <summary>
        /// A call EditLog(log, sheet, flag) fits both this overload and the next one. C# prefers
        /// the candidate that needs no default argument filled in, so it binds to the
        /// three-parameter EditLog, and flag becomes _saveCurrentUF, not _saveMetaData. Pass both
        /// bools to reach this overload.
        /// </summary>
        ReturnCode EditLog(ICtrlLog _log, ICtrlLogsheet _logsheet, bool _saveMetaData, bool _saveCurrentUF = true);

        /// <summary>
        /// A two-argument call EditLog(log, sheet) binds only here, because the overload above has
        /// no default for _saveMetaData; _saveCurrentUF is then true.
        /// </summary>
        ReturnCode EditLog(ICtrlLog _log, ICtrlLogsheet _logsheet, bool _saveCurrentUF = true);

        ReturnCode EditLog(Guid _windowsOwner, List<ICtrlLog> _SelectedLogs, ICtrlLogicPlayerSF _AssociatePlayer);

        ReturnCode EditLog(Guid _windowsOwner, List<ICtrlLog> _SelectedLogs, ICtrlLogsheet _Logsheet, ICtrlLogicPlayerSF _AssociatePlayer);

        ReturnCode EditLog(Guid _windowsOwner, List<int> _SelectedLogIDs, ICtrlLogsheet _Logsheet, ICtrlLogicPlayerSF _AssociatePlayer);

        /// <summary>
        /// _assetID defaults to null, so ViewLog(log, player) is a valid call without an asset.
        /// </summary>
        ReturnCode ViewLog(ICtrlLog _Log, ICtrlLogicPlayerSF _AssociatePlayer, int? _assetID = null);

        ReturnCode ViewLog(int _LogID, ICtrlLogicPlayerSF _AssociatePlayer, int? _assetID = null);

        ReturnCode ViewAndEditLog(Guid _windowsOwner, ICtrlLog _Log, ICtrlLogicPlayerSF _AssociatePlayer);

        ReturnCode ViewAndEditLog(Guid _windowsOwner, ICtrlLog _Log, ICtrlLogsheet _LogSheet, ICtrlLogicPlayerSF _AssociatePlayer);

        ReturnCode ViewAndEditLog(Guid _windowsOwner, int _LogID, ICtrlLogsheet _LogSheet, ICtrlLogicPlayerSF _AssociatePlayer);

        ReturnCode MultiEditLog(ICtrlLog _log, List<ICtrlLog> _logs);

        /// <summary>
        /// _multiEditClear has no default, so these are two separate members rather than one member
        /// with an optional flag.
        /// </summary>
        ReturnCode MultiEditLog(ICtrlLog _log, List<ICtrlLog> _logs, bool _multiEditClear);

        #endregion

        #region Packaging and protect
        /// <summary>
        /// Three NewLogsheet overloads take a logsheet with its parent, the owner alone, or a list
        /// of assets; each returns an ICtrlLogsheet in the generic wrapper.
        /// </summary>
        ReturnCodeGeneric<ICtrlLogsheet> NewLogsheet(Guid _windowsOwner, ICtrlLogsheet _logsheet, ICtrlLogsheet _parentLogsheet);

        ReturnCodeGeneric<ICtrlLogsheet> NewLogsheet(Guid _windowsOwner);

        ReturnCodeGeneric<ICtrlLogsheet> NewLogsheet(Guid _windowsOwner, List<ICtrlAsset> _ListAssets);

        ReturnCode ExportLogsheet(Guid _windowsOwner, ICtrlLogsheet _ctrlLogsheet, string _LastDirectory);

        /// <summary>
        /// Returns an array, so one import can yield several logsheets. _LastDirectory is passed by
        /// value, unlike the ref query of OpenLogsheet, so the caller's string cannot be updated.
        /// </summary>
        ReturnCodeGeneric<ICtrlLogsheet[]> ImportLogsheet(Guid _windowsOwner, string _LastDirectory);

        ReturnCode ProtectAll(Guid _windowsOwner, ICtrlLogsheet _ctrlLogsheet);

        ReturnCode Protect(Guid _windowsOwner, List<ICtrlLog> _logs);

        /// <summary>
        /// ID-based twin of Protect, taking log keys instead of loaded logs.
        /// </summary>
        ReturnCode Protect(Guid _windowsOwner, List<int> _logs);

        ReturnCode DisplayPM(Guid _windowsOwner, ICtrlLogsheet _ctrlLogsheet);

        ReturnCode RecreateThumbnails(Guid _windowsOwner, ICtrlLogsheet _ctrlLogsheet);

        ReturnCode NewLogsheetDirectory(Guid _windowsOwner, ICtrlLogsheet _ctrlLogsheet);

        /// <summary>
        /// Returns void, so callers have no return value to check.
        /// </summary>
        void AddMediaToRelevants(ICtrlMedia _media, ObservableCollection<KeyValuePair<ICtrlLogsheetRelevantMedia, ICtrlObservableCollection<ICtrlLogsheetAssetInfo>>> _RevelantRecorder, Dictionary<ICtrlMedia, CIPRemoteConstants.AssociationType> _MediaTCType);

        bool CanIExportLogsheet(ICtrlLogsheet _logsheet);

        void ValidatorLogsheetName(string _logsheetName);

        ReturnCode DeleteLogsheetAsset(Guid _windowsOwner, ICtrlLogsheet _logsheet, List<ICtrlLogsheetAssetInfo> _LogsheetAssetInfos);

        ReturnCode RenameLogsheet(Guid _windowsOwner, ICtrlLogsheet _Logsheet);

        ReturnCode RenameLogsheet(Guid _windowsOwner, ICtrlLogsheet _Logsheet, string _name);

        /// <summary>
        /// With params, callers pass IDs one by one or as an array; a call with no IDs passes an
        /// empty array, not null.
        /// </summary>
        bool CanIDeleteLogsheet(params int[] _logsheetIDs);

        bool CanIDeleteLogs(params int[] _logIDs);

        bool CanISynchronizeLog(int _logId, ICtrlLogicPlayerSF _CtrlLogicPlayerSF, ICtrlLogsheet _logsheet);

        ReturnCode DeleteLogsheet(Guid _windowsOwner, ICtrlLogsheet _Logsheet);

        ReturnCodeGeneric<ICtrlLogsheet> CreateDirectory(Guid _windowsOwner, ICtrlLogsheet _ParentLogsheet);

        /// <summary>
        /// Same as the overload above, with the directory name supplied by the caller.
        /// </summary>
        ReturnCodeGeneric<ICtrlLogsheet> CreateDirectory(Guid _windowsOwner, ICtrlLogsheet _ParentLogsheet, string _Name);

        ReturnCodeGeneric<string> GetMediaItemName(ICtrlMedia _media);

        ReturnCodeGeneric<List<ICtrlAsset>> GetLogProtectedAssets(ICtrlLogsheet _logsheet, ICtrlLogsheetRelevantMedia _media);

        #endregion 

        #region RT Loop

        /// <summary>
        /// Create a Clip for the log that corespond to the binID
        /// </summary>
        /// <param name="_windowsOwner">Window owner</param>
        /// <param name="_binID">the binID associated to the Log</param>
        /// <param name="_AllRecorders">allrecorders or not(if not, current asset is used)</param>
        /// <param name="_SaveWindow">are we in the context of a save window</param>
        /// <param name="_AssetItemLoadedOnPlayer">Loaded assetItem in players</param>
        /// <returns>List of primaryKeys of assets created (clip)</returns>
        List<int> DoCreateClipForLog(Guid _windowsOwner, int _binID, bool _AllRecorders, bool _SaveWindow, Dictionary<int, ICtrlAssetItem> _AssetItemLoadedOnPlayer);

        /// <summary>
        /// Check all the assets of logsheet given are present on the local system then display a list of those.
        /// </summary>
        /// <param name="_Notify">check to see if CheckAssociatedAssetByLogSheet already display something</param>
        ReturnCode CheckAssociatedAssetByLogSheetId(int _logsheetId, bool _Notify);

        /// <summary>
        /// Check the keyword are associate; if not re-associate.
        /// Needed if keyword saved in log metadata (UF), but association not managed
        /// </summary>
        /// <param name="_BySynchro">by synchro event, no management keywords, display and save</param>
        /// <param name="_LogID">id of the log</param>
        /// <param name="_AssetID"> id of the asset</param>
        ReturnCode CheckAssociatedKeyword(bool _BySynchro, int _LogID, int _AssetID, bool _AssociateKeyword, bool _AssociateLevel, bool _Notify);

        ReturnCodeGeneric<List<ICtrlLogsheet>> GetLogsheetsProtectedByAsset(int _AssetID);

        /// <summary>
        /// Get the nearest LogKeyword from the current tc in the given logsheet
        /// </summary>
        /// <returns>Return the nearest keyword</returns>
        ReturnCodeGeneric<List<ICtrlKeyword>> GetNearestLogKeyword(TimeCode _tc, int _logsheetId);

        /// <summary>
        /// Get the items to preload for a log
        /// </summary>
        ReturnCodeGeneric<List<ICtrlAssetItem>> GetItemsToPreload(int _logID);

        /// <summary>
        /// Like GetLogsByIds, returns a plain List&lt;ICtrlLog&gt; with no ReturnCode, so callers
        /// get no status from either lookup.
        /// </summary>
        List<ICtrlLog> GetLogsByIDsWithoutMetadataAndKeywords(List<int> IDs);

        List<ICtrlLog> GetLogsByIds(List<int> IDs);

        void ForceRefreshHierarchy();

        #region Protect

        ReturnCode AddProtectMedia(ICtrlLogsheet _logsheet, List<ICtrlAssetItem> _assetItems);

        /// <summary>
        /// ID-based twin of the overload above, taking asset item keys instead of loaded items.
        /// </summary>
        ReturnCode AddProtectMedia(ICtrlLogsheet _logsheet, List<int> _assetItemsIDs);
        #endregion
        #endregion

        ReturnCode UpdateLogsheet(Guid _windowsOwner, ICtrlLogsheet _logsheet, ICtrlLogsheet _parentLogsheet);

        /// <summary>
        /// Takes the asset IDs as IEnumerable&lt;int&gt;, so any integer sequence works, plus a
        /// separate preview asset ID and a _protectMedia flag.
        /// </summary>
        ReturnCode AddRelevantRecorders(int _logsheetID, IEnumerable<int> _assetIDs, int _previewAssetID, bool _protectMedia);

        void DoDropAssetInLogsheet(Guid _windowsOwner, ICtrlLogsheet _logsheet, List<int> assetPrimaryKeys);
    }
}
