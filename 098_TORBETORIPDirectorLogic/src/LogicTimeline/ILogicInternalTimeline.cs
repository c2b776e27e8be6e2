/*
 * Declares the internal timeline contract, joining ILogicTimeline, ILogicMngtActionBase and
 * IDisposable. Besides converting a logic replace-tag to its data-access argument, it offers a
 * parameterless call returning storages and a call mapping a source item to a list of ints; the
 * rest is Execute overloads. Each takes one check object and returns the paired execute object
 * inside ReturnCodeGeneric, so the static type of the argument fixes at compile time which action
 * runs. A caller checks the return code before reading the execute result, and whoever holds an
 * implementation disposes it when done.
 */
#region Using Directives
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata;
using TORBETOR.IPDirector.Logic.LogicData;


#endregion

namespace TORBETOR.IPDirector.Logic.LogicTimeline
{
    #region Class

    /// <summary>
    /// This class :
    /// -Get the method of ILogicTimelineExternal (same names)
    /// -Implement the method stipulate in Logic Base for LMI Action
    /// -Logic of Timeline
    /// </summary>
    /// <remarks></remarks>
    internal interface ILogicInternalTimeline : ILogicTimeline
        , ILogicMngtActionBase
        , IDisposable
    {
        #region Public Methods

        /// <summary>
        /// Converts the logic-layer tag into the data-access argument type; the result comes inside
        /// ReturnCodeGeneric, so the caller checks the return code before using the argument.
        /// </summary>
        ReturnCodeGeneric<IDATimelineReplaceTagArg> CreateIDATimelineReplaceTagArg(ILogicDataTimelineReplaceTag _logicTag);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimeline.getRecordersTree"]/*' />
        List<IDAStorage> getRecordersTree();

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimeline.GetMediaItemsFromSourceItem(TORBETOR.IPDirector.DataAccess.DADataObject.SourceItem)"]/*' />
        List<int> GetMediaItemsFromSourceItem(IDASourceItem _sourceItem);        

        #region ILogicExecutable

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicCreateTimelineCheck)"]/*' />
        ReturnCodeGeneric<ILogicCreateTimelineExecute> Execute(ILogicCreateTimelineCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicDeleteTimelineCheck)"]/*' />
        ReturnCodeGeneric<ILogicDeleteTimelineExecute> Execute(ILogicDeleteTimelineCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicClearTimelineCheck)"]/*' />
        ReturnCodeGeneric<ILogicClearTimelineExecute> Execute(ILogicClearTimelineCheck _checkParams);

        /// <summary>
        /// Execute overloads differ only by check type, and C# cannot overload on return type, so
        /// each new action needs its own check interface rather than a reused one.
        /// </summary>
        ReturnCodeGeneric<ILogicReloadTimelineExecute> Execute(ILogicReloadTimelineCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicMergeBlackCheck)"]/*' />
        ReturnCodeGeneric<ILogicMergeBlackExecute> Execute(ILogicMergeBlackCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicCloseTimelineCheck)"]/*' />
        ReturnCodeGeneric<ILogicCloseTimelineExecute> Execute(ILogicCloseTimelineCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicInsertBlankCheck)"]/*' />
        ReturnCodeGeneric<ILogicInsertBlankExecute> Execute(ILogicInsertBlankCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicCopyTimelineCheck)"]/*' />
        ReturnCodeGeneric<ILogicCopyTimelineExecute> Execute(ILogicCopyTimelineCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicConvertPlaylistCheck)"]/*' />
        ReturnCodeGeneric<ILogicConvertPlaylistExecute> Execute(ILogicConvertPlaylistCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicImportTimelineCheck)"]/*' />
        ReturnCodeGeneric<ILogicImportTimelineExecute> Execute(ILogicImportTimelineCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicExportTimelineCheck)"]/*' />
        ReturnCodeGeneric<ILogicExportTimelineExecute> Execute(ILogicExportTimelineCheck _checkParams);

        /// <summary>
        /// A literal null argument matches every Execute overload and fails to compile as
        /// ambiguous; a typed null variable picks the overload by its declared type.
        /// </summary>
        ReturnCodeGeneric<ILogicSwitchModeExecute> Execute(ILogicSwitchModeCheck _checkParams);

        /// <summary>
        /// As with each Execute here, inputs come only through the check object, so adding an input
        /// means changing the check interface, not this signature.
        /// </summary>
        ReturnCodeGeneric<ILogicCopyShortLongExecute> Execute(ILogicCopyShortLongCheck _checkParams);

        /// <summary>
        /// Overwrite and the Insert overload below have distinct result types, so code that handles
        /// one result cannot take the other's without a conversion.
        /// </summary>
        ReturnCodeGeneric<ILogicOverwriteExecute> Execute(ILogicOverwriteCheck _checkParams);

        ReturnCodeGeneric<ILogicInsertExecute> Execute(ILogicInsertCheck _checkParams);

        /// <summary>
        /// MatchFrameReplace is its own action, separate from the plain MatchFrame overload further
        /// down, with its own check and result types.
        /// </summary>
        ReturnCodeGeneric<ILogicMatchFrameReplaceExecute> Execute(ILogicMatchFrameReplaceCheck _checkParams);

        /// <summary>
        /// Channel and recorder assignment are separate actions, so assigning both takes two
        /// Execute calls, each with its own return code to check.
        /// </summary>
        ReturnCodeGeneric<ILogicAssignChannelExecute> Execute(ILogicAssignChannelCheck _checkParams);

        ReturnCodeGeneric<ILogicAssignRecorderExecute> Execute(ILogicAssignRecorderCheck _checkParams);
		
        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicSetE2AModeCheck)"]/*' />
        ReturnCodeGeneric<ILogicSetE2AModeExecute> Execute(ILogicSetE2AModeCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicUndoCheck)"]/*' />
        ReturnCodeGeneric<ILogicUndoExecute> Execute(ILogicUndoCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicRedoCheck)"]/*' />
        ReturnCodeGeneric<ILogicRedoExecute> Execute(ILogicRedoCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicLoadTimeLineByLsmIdCheck)"]/*' />
        ReturnCodeGeneric<ILogicLoadTimeLineByLsmIdExecute> Execute(ILogicLoadTimeLineByLsmIdCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicE2ACommitCheck)"]/*' />
        ReturnCodeGeneric<ILogicE2ACommitExecute> Execute(ILogicE2ACommitCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicE2ASpeedNudgingCheck)"]/*' />
        ReturnCodeGeneric<ILogicE2ASpeedNudgingExecute> Execute(ILogicE2ASpeedNudgingCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicE2ASyncCheck)"]/*' />
        ReturnCodeGeneric<ILogicE2ASyncExecute> Execute(ILogicE2ASyncCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicE2APlaySyncCheck)"]/*' />
        ReturnCodeGeneric<ILogicE2APlaySyncExecute> Execute(ILogicE2APlaySyncCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicE2AGotoTCCheck)"]/*' />
        ReturnCodeGeneric<ILogicE2AGotoTCExecute> Execute(ILogicE2AGotoTCCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicE2ACommitAllTLECheck)"]/*' />
        ReturnCodeGeneric<ILogicE2ACommitAllTLEExecute> Execute(ILogicE2ACommitAllTLECheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicE2AOverwriteTLECheck)"]/*' />
        ReturnCodeGeneric<ILogicE2AOverwriteTLEExecute> Execute(ILogicE2AOverwriteTLECheck _checkParams);

        ReturnCodeGeneric<ILogicE2AGotoLocatorExecute> Execute(ILogicE2AGotoLocatorCheck _checkParams);
        ReturnCodeGeneric<ILogicE2APreloadTimelineExecute> Execute(ILogicE2APreloadTimelineCheck _checkParams);
        /// <summary>
        /// This is plain MatchFrame, distinct from MatchFrameReplace above; passing the wrong check
        /// type runs the other action.
        /// </summary>
        ReturnCodeGeneric<ILogicMatchFrameExecute> Execute(ILogicMatchFrameCheck _checkParams);
        /// <summary>
        /// SetConfig and the trim-mode variant below take different check types, so the trim-mode
        /// behaviour is chosen by the type of the check object, not by a flag.
        /// </summary>
        ReturnCodeGeneric<ILogicSetConfigExecute> Execute(ILogicSetConfigCheck _checkParams);
        ReturnCodeGeneric<ILogicSetConfigForTrimModeExecute> Execute(ILogicSetConfigForTrimModeCheck _checkParams);
        ReturnCodeGeneric<ILogicPlayPauseExecute> Execute(ILogicPlayPauseCheck _checkParams);
		ReturnCodeGeneric<ILogicPlayBellaExecute> Execute(ILogicPlayBellaCheck _checkParams);
        ReturnCodeGeneric<ILogicMuteTrackExecute> Execute(ILogicMuteTrackCheck _checkParams);
		
        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicOSDChangeModeCheck)"]/*' />
		ReturnCodeGeneric<ILogicOSDChangeModeExecute> Execute(ILogicOSDChangeModeCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicOSDSetInCheck)"]/*' />
		ReturnCodeGeneric<ILogicOSDSetInExecute> Execute(ILogicOSDSetInCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicOSDSetOutCheck)"]/*' />
		ReturnCodeGeneric<ILogicOSDSetOutExecute> Execute(ILogicOSDSetOutCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicOSDClearInOut)"]/*' />
		ReturnCodeGeneric<ILogicOSDClearInOutExecute> Execute(ILogicOSDClearInOutCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicOSDOnAirCheck)"]/*' />
		ReturnCodeGeneric<ILogicOSDOnAirExecute> Execute(ILogicOSDOnAirCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicAppendTimelineCheck)"]/*' />
		ReturnCodeGeneric<ILogicAppendTimelineExecute> Execute(ILogicAppendTimelineCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicModuleTimelineInternal.Execute(ILogicSelectTrackCheck)"]/*' />
		ReturnCodeGeneric<ILogicSelectTrackExecute> Execute(ILogicSelectTrackCheck _checkParams);

        /// <summary>
        /// E2ALock sits apart from the other E2A overloads but follows the same pattern of one
        /// check type and one result type.
        /// </summary>
        ReturnCodeGeneric<ILogicE2ALockExecute> Execute(ILogicE2ALockCheck _checkParams);
        
        /// <summary>
        /// StopCopyTimeline takes its own check type, distinct from the CopyTimeline check, so
        /// stopping a copy is a separate Execute call with its own return code.
        /// </summary>
        ReturnCodeGeneric<ILogicStopCopyTimelineExecute> Execute(ILogicStopCopyTimelineCheck _checkParams);

        #endregion // ILogicExecutable

        #endregion // Public Methods
    }

    #endregion
}
