/*
 * Declares the internal contract of the XFile logic, joining the public ILogicXFile surface with
 * the management-action, disposal and monitoring interfaces. Its core is a family of Execute
 * overloads. Each takes a Check parameter object for one kind of operation and returns the
 * matching Execute object inside ReturnCodeGeneric, so the compile-time type of the check object
 * selects the operation. The operations cover targets, directories, archiving, restores, copies,
 * thumbnails, deletions, streams and job cancellation.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    /// <summary>
    /// Implementers must also satisfy IDisposable and IInfraMonitorable, so every instance can be
    /// disposed and used wherever those interfaces are expected.
    /// </summary>
    internal interface ILogicXFileInternal : ILogicXFile, ILogicMngtActionBase, IDisposable, IInfraMonitorable
    {
        /// <summary>
        /// Takes no arguments; which unit is returned as the default is left to the implementer.
        /// </summary>
        ILogicXMLUnit GetDefaultXMLUnit();
        /// <summary>
        /// Every Execute overload follows one naming rule: the parameter is XxxCheck and the result
        /// is XxxExecute for the same Xxx. Adding an operation therefore means adding both types
        /// and a new overload here.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateTargetExecute> Execute(ILogicCreateTargetCheck _checkParams);
        ReturnCodeGeneric<ILogicRemoveTargetExecute> Execute(ILogicRemoveTargetCheck _checkParams);
        /// <summary>
        /// Archiving has four overloads, chosen by check type: asset, default, playlist, and bin as
        /// EDL.
        /// </summary>
        ReturnCodeGeneric<ILogicArchiveAssetExecute> Execute(ILogicArchiveAssetCheck _checkParams);
        ReturnCodeGeneric<ILogicArchiveDefaultExecute> Execute(ILogicArchiveDefaultCheck _checkParams);
        ReturnCodeGeneric<ILogicArchivePlayListExecute> Execute(ILogicArchivePlayListCheck _checkParams);
        ReturnCodeGeneric<ILogicArchiveBinAsEDLExecute> Execute(ILogicArchiveBinAsEDLCheck _checkParams);
        ReturnCodeGeneric<ILogicCancelJobExecute> Execute(ILogicCancelJobCheck _checkParams);
        ReturnCodeGeneric<ILogicCopyAssetToDirectoryExecute> Execute(ILogicCopyAssetToDirectoryCheck _checkParams);
        /// <summary>
        /// Copying to Gigabit has four overloads, for asset, Pl, Tl and Edit sources. They are
        /// separate from the directory copy above.
        /// </summary>
        ReturnCodeGeneric<ILogicCopyAssetToGigabitExecute> Execute(ILogicCopyAssetToGigabitCheck _checkParams);
        ReturnCodeGeneric<ILogicCopyMediaItemExecute> Execute(ILogicCopyMediaItemCheck _checkParams);
        /// <summary>
        /// Moving a media item has its own pair of check and execute types, separate from the copy.
        /// </summary>
        ReturnCodeGeneric<ILogicMoveMediaItemExecute> Execute(ILogicMoveMediaItemCheck _checkParams);
        ReturnCodeGeneric<ILogicCopyPlToGigabitExecute> Execute(ILogicCopyPlToGigabitCheck _checkParams);
        ReturnCodeGeneric<ILogicCopyTlToGigabitExecute> Execute(ILogicCopyTlToGigabitCheck _checkParams);
        ReturnCodeGeneric<ILogicCopyEditToGigabitExecute> Execute(ILogicCopyEditToGigabitCheck _checkParams);
        ReturnCodeGeneric<ILogicCreateDirectoryExecute> Execute(ILogicCreateDirectoryCheck _checkParams);
        ReturnCodeGeneric<ILogicCreateThumbnailExecute> Execute(ILogicCreateThumbnailCheck _checkParams);
        ReturnCodeGeneric<ILogicCreateThumbnailForLogsExecute> Execute(ILogicCreateThumbnailForLogsCheck _checkParams);
        /// <summary>
        /// Deletion comes in several forms, each with its own check type: all, directory, history,
        /// media item and selected.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteAllExecute> Execute(ILogicDeleteAllCheck _checkParams);
        ReturnCodeGeneric<ILogicDeleteDirectoryExecute> Execute(ILogicDeleteDirectoryCheck _checkParams);
        ReturnCodeGeneric<ILogicDeleteHistoryExecute> Execute(ILogicDeleteHistoryCheck _checkParams);
        ReturnCodeGeneric<ILogicDeleteMediaItemExecute> Execute(ILogicDeleteMediaItemCheck _checkParams);
        ReturnCodeGeneric<ILogicDeleteSelectedExecute> Execute(ILogicDeleteSelectedCheck _checkParams);
        /// <summary>
        /// Creating and updating a stream are separate operations. The short-stream forms appear
        /// further down, one of them aimed at a directory.
        /// </summary>
        ReturnCodeGeneric<ILogicMakeStreamExecute> Execute(ILogicMakeStreamCheck _checkParams);
        ReturnCodeGeneric<ILogicUpdateStreamExecute> Execute(ILogicUpdateStreamCheck _checkParams);
        ReturnCodeGeneric<ILogicRenameDirectoryExecute> Execute(ILogicRenameDirectoryCheck _checkParams);
        ReturnCodeGeneric<ILogicRescanDirectoryExecute> Execute(ILogicRescanDirectoryCheck _checkParams);
        /// <summary>
        /// Stopping a rescan is its own operation with its own types; it is not a flag on the
        /// rescan check.
        /// </summary>
        ReturnCodeGeneric<ILogicStopRescanDirectoryExecute> Execute(ILogicStopRescanDirectoryCheck _checkParams);
        ReturnCodeGeneric<ILogicRestoreAssetExecute> Execute(ILogicRestoreAssetCheck _checkParams);
        ReturnCodeGeneric<ILogicRestoreMediaItemExecute> Execute(ILogicRestoreMediaItemCheck _checkParams);
        ReturnCodeGeneric<ILogicShortRestoreExecute> Execute(ILogicShortRestoreCheck _checkParams);
        ReturnCodeGeneric<ILogicMakeShortStreamExecute> Execute(ILogicMakeShortStreamCheck _checkParams);
        /// <summary>
        /// Cancelling a target history job is distinct from the general CancelJob overload above.
        /// </summary>
        ReturnCodeGeneric<ILogicCancelTargetHistoryJobExecute> Execute(ILogicCancelTargetHistoryJobCheck _checkParams);
        ReturnCodeGeneric<ILogicMakeShortStreamToDirectoryExecute> Execute(ILogicMakeShortStreamToDirectoryCheck _checkParams);
    }
}
