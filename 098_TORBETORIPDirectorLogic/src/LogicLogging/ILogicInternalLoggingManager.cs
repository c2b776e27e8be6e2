/*
 * Declares the internal contract of the logging manager, on top of ILogicLoggingManager and
 * ILogicMngtActionBase. It groups log and logsheet queries by ID, access to the internal user
 * manager, lookups of media and protected asset items for a log, and XML serialisation of logs and
 * logsheets in a V1 and a V2 form, plus delete documents. Two events carry the manager as sender
 * and a logsheet as payload. The Execute overloads follow the same rule as the other managers:
 * each takes a check object and returns the execute object of the same operation name inside
 * ReturnCodeGeneric.
 */
namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;
    using TORBETOR.IPDirector.Logic.LogicUserManager;
    using System.Xml.XPath;

    /// <summary>
    /// Interface for internal actions on the logging manager.
    /// </summary>
    interface ILogicInternalLoggingManager : ILogicLoggingManager, ILogicMngtActionBase
    {
        /// <summary>
        /// The three count and list queries differ in their result shapes: a wrapped int, a wrapped
        /// nullable int, and a bare list of ints with no return code around it.
        /// </summary>
        ReturnCodeGeneric<int> GetNbrLog(int _LogSheetID);
        ReturnCodeGeneric<int?> GetListLog(int _LogSheetID);
        List<int> GetLogs(int _LogSheetID);
        /// <summary>
        /// Exposes the user manager through its internal interface, not through a public one.
        /// </summary>
        ILogicUserManagerInternal UserManager { get; }
        /// <summary>
        /// Besides the two logsheet IDs, takes the child's left and right values, so the caller
        /// must already have them for the child.
        /// </summary>
        bool IsChildLoghseet(int _ChildLogsheetID, int _ChildLeft, int _ChildRight, int _ParentLogsheetID);
        /// <summary>
        /// Returns a plain bool instead of a ReturnCodeGeneric, so a caller gets no error detail. A
        /// separate Execute overload for the same move is declared below.
        /// </summary>
        bool DoMoveLogsheet(int _IDLogsheet, int _IDDestination);

        /// <summary>
        /// Media and protected asset item lookups are keyed by log ID. _UseRightClause and
        /// _UseRights let the caller choose whether rights are applied.
        /// </summary>
        List<IDAMedia> GetLogRelevantMedia(int _logID);
        List<IDAAssetItem> GetAllLogProtectedAssetItem(int _logID, bool _UseRightClause);
        IDAAssetItem GetLogProtectedAssetItem(int _logID, int _mediaID, bool _UseRights);
        /// <summary>
        /// This overload takes an IDALog object instead of the log and media IDs of the overload
        /// above.
        /// </summary>
        IDAAssetItem GetLogProtectedAssetItem(IDALog _log, bool _UseRights);

        /// <summary>
        /// Returns nothing, so a caller cannot learn from this member whether the export succeeded.
        /// _incrementDBVersion is passed through as given.
        /// </summary>
        void AutoExportLogsheet(int _logsheetID, bool _incrementDBVersion);

        /// <summary>
        /// Both events use the same handler type; the Error event is a separate event, not a flag
        /// inside the payload.
        /// </summary>
        event IPEvent<ILogicLoggingManager, ILogicLogsheet>.IPEventEventHandler eLogsheetUpdatedAPI;
        event IPEvent<ILogicLoggingManager, ILogicLogsheet>.IPEventEventHandler eLogsheetUpdatedAPIError;


        /// <summary>
        /// The three V1 overloads build up step by step: this one, then one adding an offset
        /// timecode string, then one also adding an existing element to merge with. Each returns
        /// the element wrapped in ReturnCodeGeneric, built against the XmlDocument passed in.
        /// </summary>
        ReturnCodeGeneric<XmlElement> LogToXmlV1(ILogicLog _log, XmlDocument _doc, bool _AddThirdPartyID, ILogicLogsheet _parentLogsheet, bool _ExportForClip);

        ReturnCodeGeneric<XmlElement> LogToXmlV1(ILogicLog _log, XmlDocument _doc, bool _AddThirdPartyID, ILogicLogsheet _parentLogsheet, bool _ExportForClip, String _offsetTC);
        /// <summary>
        /// Takes _elemToMergeWith before the remaining parameters, unlike the other V1 overloads,
        /// so positional arguments must follow this order.
        /// </summary>
        ReturnCodeGeneric<XmlElement> LogToXmlV1(ILogicLog _log, XmlDocument _doc, XmlElement _elemToMergeWith,  bool _AddThirdPartyID,
                                                                                                                   ILogicLogsheet _parentLogsheet, 
                                                                                                                   bool _ExportForClip, 
                                                                                                                   String _offsetTC);

        /// <summary>
        /// Only the log, document, merge element and parent logsheet are required. Every later
        /// parameter has a default: third-party ID and logsheet user field on, clip export off, and
        /// the three dictionaries null, so a caller with no cached keywords or profiles can omit
        /// them. The profile dictionary is keyed first by ProfileType and then by an int.
        /// </summary>
        ReturnCodeGeneric<XmlElement> LogToXmlV2(ILogicLog _log, XmlDocument _doc,
                                                                    XmlElement _elemToMergeWith,
                                                                    ILogicLogsheet _parentLogsheet,
                                                                    Boolean _addThirdPartyID = true,
                                                                    String _prefix = "",
                                                                    String _namespaceUri = "",
                                                                    Boolean _exportForClip = false,
                                                                    Boolean _withLogsheetUserField = true,
                                                                    String _offsetTC="",
                                                                    Dictionary<int, System.Collections.Generic.List<IDAKeyword>> _alreadyLoadedKeywordsByBinId = null,
                                                                    Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles = null,
                                                                    //To optimize export time
                                                                    Dictionary<int,System.Collections.Generic.List<IDAKeyword>> _keywords=null);
        /// <summary>
        /// The delete forms return a whole XmlDocument, whereas the other serialisers return an
        /// element inside a document the caller supplies.
        /// </summary>
        ReturnCodeGeneric<XmlDocument> LogToXMLDelete(ILogicLog _log);
        /// <summary>
        /// The logsheet V1 and V2 forms take the same parameters, so the choice of format lies only
        /// in which member is called.
        /// </summary>
        ReturnCodeGeneric<XmlElement> LogsheetToXmlV1(ILogicLogsheet _logsheet, XmlDocument _doc, Boolean _AddThirdPartyID);
        ReturnCodeGeneric<XmlElement> LogsheetToXmlV2(ILogicLogsheet _logsheet, XmlDocument _doc, Boolean _AddThirdPartyID);
        ReturnCodeGeneric<XmlDocument> LogsheetToXMLDelete(ILogicLogsheet _logsheet);


        #region Execute
            #region Logic

            /// <summary>
            /// Log and logsheet operations below use the same check-to-execute overload pattern,
            /// resolved from the static type of the check argument.
            /// </summary>
            ReturnCodeGeneric<ILogicMirrorBinToLogHierarchyExecute> Execute(ILogicMirrorBinToLogHierarchyCheck _checkParams);

            ReturnCodeGeneric<ILogicAddProtectMediaExecute> Execute(ILogicAddProtectMediaCheck _checkParams);

            ReturnCodeGeneric<ILogicDeleteLogsheetAssetExecute> Execute(ILogicDeleteLogsheetAssetCheck _checkParams);
            ReturnCodeGeneric<ILogicDeleteLogsheetExecute> Execute(ILogicDeleteLogsheetCheck _checkParams);
            ReturnCodeGeneric<ILogicDeactivateLogsheetExecute> Execute(ILogicDeactivateLogsheetCheck _checkParams);

            ReturnCodeGeneric<ILogicUpdateLogExecute> Execute(ILogicUpdateLogCheck _checkParams);
            ReturnCodeGeneric<ILogicUpdateMultiLogExecute> Execute(ILogicUpdateMultiLogCheck _checkParams);
            ReturnCodeGeneric<ILogicRenameLogsheetExecute> Execute(ILogicRenameLogsheetCheck _checkParams);

            
            ReturnCodeGeneric<ILogicProtectAllLogExecute> Execute(ILogicProtectAllLogCheck _checkParams);
            ReturnCodeGeneric<ILogicDeleteLogExecute> Execute(ILogicDeleteLogCheck _checkParams);

            ReturnCodeGeneric<ILogicExportLogsheetCsvExecute> Execute(ILogicExportLogsheetCsvCheck _checkParams);
            ReturnCodeGeneric<ILogicExportLogsheetXmlV1Execute> Execute(ILogicExportLogsheetXmlV1Check _checkParams);
            ReturnCodeGeneric<ILogicExportLogsheetXmlV2Execute> Execute(ILogicExportLogsheetXmlV2Check _checkParams);

            ReturnCodeGeneric<ILogicUpdateLogsheetExecute> Execute(ILogicUpdateLogsheetCheck _checkParams);
            ReturnCodeGeneric<ILogicCreateLogTreeExecute> Execute(ILogicCreateLogTreeCheck _checkParams);

            ReturnCodeGeneric<ILogicViewLogExecute> Execute(ILogicViewLogCheck _checkParams);
            ReturnCodeGeneric<ILogicSetOffsetExecute> Execute(ILogicSetOffsetCheck _checkParams);
            ReturnCodeGeneric<ILogicPublishLogsheetExecute> Execute(ILogicPublishLogsheetCheck _checkParams);
            ReturnCodeGeneric<ILogicImportLogsheetExecute> Execute(ILogicImportLogsheetCheck _checkParams);

            ReturnCodeGeneric<ILogicProtectLogsExecute> Execute(ILogicProtectLogsCheck _checkParams);
            ReturnCodeGeneric<ILogicSynchroniseLogExecute> Execute(ILogicSynchroniseLogCheck _checkParams);

            ReturnCodeGeneric<ILogicDropRecorderInLogsheetExecute> Execute(ILogicDropRecorderInLogsheetCheck _checkParams);
            ReturnCodeGeneric<ILogicDoDropAssetInLogsheetExecute> Execute(ILogicDoDropAssetInLogsheetCheck _checkParams);

            ReturnCodeGeneric<ILogicAddRelevantRecordersExecute> Execute(ILogicAddRelevantRecordersCheck _checkParams);

            /// <summary>
            /// The move operation here goes through a check object, unlike DoMoveLogsheet above,
            /// which takes the two IDs directly.
            /// </summary>
            ReturnCodeGeneric<ILogicDoMoveLogsheetExecute> Execute(ILogicDoMoveLogsheetCheck _checkParams);
            #endregion
        #endregion
    }
}
