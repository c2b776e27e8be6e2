/*
 * Declares the check and execute interfaces for logging actions on logs, logsheets, protected
 * media and recorders, sorted by action name. Every declaration keys its question map by IEmpty.
 * Most actions come as a pair, while CreateLogTree, MirrorBinToLogHierarchy, SetOffset, UpdateLog
 * and UpdateLogsheet are declared as a check alone.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicAddProtectMediaCheck : ILogicActionCheckBase<ILogicAddProtectMediaParams, IEmpty> { }
    /// <summary>
    /// Each execute names its check as its second type argument, as AddProtectMedia's does here, so
    /// the params type appears twice in every pair and is the same in both places.
    /// </summary>
    internal interface ILogicAddProtectMediaExecute : ILogicActionExecuteBase<ILogicAddProtectMediaParams, ILogicAddProtectMediaCheck, IEmpty> { }
    internal interface ILogicAddRelevantRecordersCheck : ILogicActionCheckBase<ILogicAddRelevantRecordersParams, IEmpty> { }
    internal interface ILogicAddRelevantRecordersExecute : ILogicActionExecuteBase<ILogicAddRelevantRecordersParams, ILogicAddRelevantRecordersCheck, IEmpty> { }
    internal interface ILogicCreateLogTreeCheck : ILogicActionCheckBase<ILogicCreateLogTreeParams, IEmpty> { }
    internal interface ILogicDeactivateLogsheetCheck : ILogicActionCheckBase<ILogicDeactivateLogsheetParams, IEmpty> { }
    internal interface ILogicDeactivateLogsheetExecute : ILogicActionExecuteBase<ILogicDeactivateLogsheetParams, ILogicDeactivateLogsheetCheck, IEmpty> { }
    /// <summary>
    /// Deleting a log, a logsheet asset and a logsheet are three separate pairs, each with its own
    /// params type.
    /// </summary>
    internal interface ILogicDeleteLogCheck : ILogicActionCheckBase<ILogicDeleteLogParams, IEmpty> { }
    internal interface ILogicDeleteLogExecute : ILogicActionExecuteBase<ILogicDeleteLogParams, ILogicDeleteLogCheck, IEmpty> { }
    internal interface ILogicDeleteLogsheetAssetCheck : ILogicActionCheckBase<ILogicDeleteLogsheetAssetParams, IEmpty> { }
    internal interface ILogicDeleteLogsheetAssetExecute : ILogicActionExecuteBase<ILogicDeleteLogsheetAssetParams, ILogicDeleteLogsheetAssetCheck, IEmpty> { }
    internal interface ILogicDeleteLogsheetCheck : ILogicActionCheckBase<ILogicDeleteLogsheetParams, IEmpty> { }
    internal interface ILogicDeleteLogsheetExecute : ILogicActionExecuteBase<ILogicDeleteLogsheetParams, ILogicDeleteLogsheetCheck, IEmpty> { }
    /// <summary>
    /// The Do prefix in DoDropAssetInLogsheet and DoMoveLogsheet is part of the action name and
    /// carries into the params, check and execute types alike, while DropRecorderInLogsheet has no
    /// such prefix.
    /// </summary>
    internal interface ILogicDoDropAssetInLogsheetCheck : ILogicActionCheckBase<ILogicDoDropAssetInLogsheetParams, IEmpty> { }
    internal interface ILogicDoDropAssetInLogsheetExecute : ILogicActionExecuteBase<ILogicDoDropAssetInLogsheetParams, ILogicDoDropAssetInLogsheetCheck, IEmpty> { }
    internal interface ILogicDoMoveLogsheetCheck : ILogicActionCheckBase<ILogicDoMoveLogsheetParams, IEmpty> { }
    internal interface ILogicDoMoveLogsheetExecute : ILogicActionExecuteBase<ILogicDoMoveLogsheetParams, ILogicDoMoveLogsheetCheck, IEmpty> { }
    internal interface ILogicDropRecorderInLogsheetCheck : ILogicActionCheckBase<ILogicDropRecorderInLogsheetParams, IEmpty> { }
    internal interface ILogicDropRecorderInLogsheetExecute : ILogicActionExecuteBase<ILogicDropRecorderInLogsheetParams, ILogicDropRecorderInLogsheetCheck, IEmpty> { }
    /// <summary>
    /// A logsheet export comes in three forms, CSV and the XML forms V1 and V2. Each form is its
    /// own pair with its own params, so changing one format's params leaves the other formats'
    /// types untouched.
    /// </summary>
    internal interface ILogicExportLogsheetCsvCheck : ILogicActionCheckBase<ILogicExportLogsheetCsvParams, IEmpty> { }
    internal interface ILogicExportLogsheetCsvExecute : ILogicActionExecuteBase<ILogicExportLogsheetCsvParams, ILogicExportLogsheetCsvCheck, IEmpty> { }
    internal interface ILogicExportLogsheetXmlV1Check : ILogicActionCheckBase<ILogicExportLogsheetXmlV1Params, IEmpty> { }
    internal interface ILogicExportLogsheetXmlV1Execute : ILogicActionExecuteBase<ILogicExportLogsheetXmlV1Params, ILogicExportLogsheetXmlV1Check, IEmpty> { }
    internal interface ILogicExportLogsheetXmlV2Check : ILogicActionCheckBase<ILogicExportLogsheetXmlV2Params, IEmpty> { }
    internal interface ILogicExportLogsheetXmlV2Execute : ILogicActionExecuteBase<ILogicExportLogsheetXmlV2Params, ILogicExportLogsheetXmlV2Check, IEmpty> { }
    internal interface ILogicMirrorBinToLogHierarchyCheck : ILogicActionCheckBase<ILogicMirrorBinToLogHierarchyParams, IEmpty> { }
    /// <summary>
    /// ProtectAllLog and ProtectLogs are distinct pairs with distinct params types.
    /// </summary>
    internal interface ILogicProtectAllLogCheck : ILogicActionCheckBase<ILogicProtectAllLogParams, IEmpty> { }
    internal interface ILogicProtectAllLogExecute : ILogicActionExecuteBase<ILogicProtectAllLogParams, ILogicProtectAllLogCheck, IEmpty> { }
    internal interface ILogicProtectLogsCheck : ILogicActionCheckBase<ILogicProtectLogsParams, IEmpty> { }
    internal interface ILogicProtectLogsExecute : ILogicActionExecuteBase<ILogicProtectLogsParams, ILogicProtectLogsCheck, IEmpty> { }
    /// <summary>
    /// Publishing and renaming a logsheet are full pairs, like the logsheet deactivation above.
    /// </summary>
    internal interface ILogicPublishLogsheetCheck : ILogicActionCheckBase<ILogicPublishLogsheetParams, IEmpty> { }
    internal interface ILogicPublishLogsheetExecute : ILogicActionExecuteBase<ILogicPublishLogsheetParams, ILogicPublishLogsheetCheck, IEmpty> { }
    internal interface ILogicRenameLogsheetCheck : ILogicActionCheckBase<ILogicRenameLogsheetParams, IEmpty> { }
    internal interface ILogicRenameLogsheetExecute : ILogicActionExecuteBase<ILogicRenameLogsheetParams, ILogicRenameLogsheetCheck, IEmpty> { }
    internal interface ILogicSetOffsetCheck : ILogicActionCheckBase<ILogicSetOffsetParams, IEmpty> { }
    /// <summary>
    /// SynchroniseLog keeps that spelling in all three of its type names.
    /// </summary>
    internal interface ILogicSynchroniseLogCheck : ILogicActionCheckBase<ILogicSynchroniseLogParams, IEmpty> { }
    internal interface ILogicSynchroniseLogExecute : ILogicActionExecuteBase<ILogicSynchroniseLogParams, ILogicSynchroniseLogCheck, IEmpty> { }
    /// <summary>
    /// UpdateLog and UpdateLogsheet are declared as checks alone, while UpdateMultiLog below is a
    /// full pair. A single log update and a multiple one therefore go through different params
    /// types.
    /// </summary>
    internal interface ILogicUpdateLogCheck : ILogicActionCheckBase<ILogicUpdateLogParams, IEmpty> { }
    internal interface ILogicUpdateLogsheetCheck : ILogicActionCheckBase<ILogicUpdateLogsheetParams, IEmpty> { }
    internal interface ILogicUpdateMultiLogCheck : ILogicActionCheckBase<ILogicUpdateMultiLogParams, IEmpty> { }
    internal interface ILogicUpdateMultiLogExecute : ILogicActionExecuteBase<ILogicUpdateMultiLogParams, ILogicUpdateMultiLogCheck, IEmpty> { }
    /// <summary>
    /// ViewLog closes the list as a full pair keyed by IEmpty.
    /// </summary>
    internal interface ILogicViewLogCheck : ILogicActionCheckBase<ILogicViewLogParams, IEmpty> { }
    internal interface ILogicViewLogExecute : ILogicActionExecuteBase<ILogicViewLogParams, ILogicViewLogCheck, IEmpty> { }
}
