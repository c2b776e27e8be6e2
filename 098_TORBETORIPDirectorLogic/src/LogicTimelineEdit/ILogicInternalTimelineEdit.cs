using System;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using Elements = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements;
using Announced_Time = System.UInt32;

namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal interface ILogicInternalTimelineEdit : ILogicTimelineEdit, ILogicMngtActionBase
    {
        /// <summary>
        /// Mark In
        /// </summary>
        ReturnCodeGeneric<ILogicMarkInExecute> Execute(ILogicMarkInCheck _checkParams);

        /// <summary>
        /// Mark Out
        /// </summary>
        ReturnCodeGeneric<ILogicMarkOutExecute> Execute(ILogicMarkOutCheck _checkParams);

        /// <summary>
        /// Clear Marks
        /// </summary>
        ReturnCodeGeneric<ILogicClearMarksExecute> Execute(ILogicClearMarksCheck _checkParams);

        /// <summary>
        /// Go to next transition
        /// </summary>
        ReturnCodeGeneric<ILogicGotoNextTransitionExecute> Execute(ILogicGotoNextTransitionCheck _checkParams);
        
        /// <summary>
        /// Go to previous transition
        /// </summary>
        ReturnCodeGeneric<ILogicGotoPrevTransitionExecute> Execute(ILogicGotoPrevTransitionCheck _checkParams);

        /// <summary>
        /// Go to locator
        /// </summary>
        ReturnCodeGeneric<ILogicGotoLocatorExecute> Execute(ILogicGotoLocatorCheck _checkParams);

        /// <summary>
        /// Select V Track
        /// </summary>
        ReturnCodeGeneric<ILogicSelectVTrackExecute> Execute(ILogicSelectVTrackCheck _checkParams);

        /// <summary>
        /// Select an audio track
        /// </summary>
        ReturnCodeGeneric<ILogicSelectAnTrackExecute> Execute(ILogicSelectAnTrackCheck _checkParams);

        /// <summary>
        /// Leave trim mode, save the result and go to result
        /// </summary>
        ReturnCodeGeneric<ILogicLeaveTrimModeExecute> Execute(ILogicLeaveTrimModeCheck _checkParams);

        /// <summary>
        /// Load element in the timeline
        /// </summary>
        ReturnCodeGeneric<ILogicPerformElemLoadExecute> Execute(ILogicPerformElemLoadCheck _checkParams);

        /// <summary>
        /// Update last element copy clip
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateCopyClipPercentageExecute> Execute(ILogicUpdateCopyClipPercentageCheck _checkParams);

        /// <summary>
        /// Replace clip (key frame editing session)
        /// </summary>
        ReturnCodeGeneric<ILogicReplaceClipExecute> Execute(ILogicReplaceClipCheck _checkParams);

        /// <summary>
        /// Set an effect for a selection (block) in the timeline
        /// </summary>
        ReturnCodeGeneric<ILogicPerformSetEffectOnBlockExecute> Execute(ILogicPerformSetEffectOnBlockCheck _checkParams);

        /// <summary>
        /// Update tag audio level
        /// </summary>
        ReturnCodeGeneric<ILogicPerformUpdateTagAudioLevelExecute> Execute(ILogicPerformUpdateTagAudioLevelCheck _checkParams);

        /// <summary>
        /// Delete selected tags
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteSelectedTagsExecute> Execute(ILogicDeleteSelectedTagsCheck _checkParams);

        /// <summary>
        /// Insert a tag swap at current position
        /// </summary>
        ReturnCodeGeneric<ILogicPerformInsertTagSwapGlobalExecute> Execute(ILogicPerformInsertTagSwapGlobalCheck _checkParams);

        /// <summary>
        /// Insert a tag swap at current position
        /// </summary>
        ReturnCodeGeneric<ILogicPerformInsertTagSwapExecute> Execute(ILogicPerformInsertTagSwapCheck _checkParams);

        /// <summary>
        /// Insert a tag swap to the closest clips available between two marks
        /// </summary>
        ReturnCodeGeneric<ILogicPerformInsertTagSwapBetweenMarksExecute> Execute(ILogicPerformInsertTagSwapBetweenMarksCheck _checkParams);

        /// <summary>
        /// Delete between two selected marks, by force performing a deletion in the shortest (or extend longer - if an extended is ok)
        /// </summary>
        ReturnCodeGeneric<ILogicPerformDeleteBetweenMarksForceModeExecute> Execute(ILogicPerformDeleteBetweenMarksForceModeCheck _checkParams);

        /// <summary>
        /// Update a tag swap
        /// </summary>
        ReturnCodeGeneric<ILogicPerformUpdateTagSwapGlobalExecute> Execute(ILogicPerformUpdateTagSwapGlobalCheck _checkParams);
         
        /// <summary>
        /// Update a tag swap
        /// </summary>
        ReturnCodeGeneric<ILogicPerformUpdateTagSwapExecute> Execute(ILogicPerformUpdateTagSwapCheck _checkParams);
        
        /// <summary>
        /// Delete a tag swap
        /// </summary>
        ReturnCodeGeneric<ILogicPerformDeleteTagSwapExecute> Execute(ILogicPerformDeleteTagSwapCheck _checkParams);

        /// <summary>
        /// Insert a tag audio level at current position
        /// </summary>
        ReturnCodeGeneric<ILogicPerformInsertTagAudioLevelExecute> Execute(ILogicPerformInsertTagAudioLevelCheck _checkParams);

        /// <summary>
        /// Delete a tag audio level
        /// </summary>
        ReturnCodeGeneric<ILogicPerformDeleteTagAudioLevelExecute> Execute(ILogicPerformDeleteTagAudioLevelCheck _checkParams);

        /// <summary>
        /// Increment / Decrement tag audio level
        /// </summary>
        ReturnCodeGeneric<ILogicPerformIncrementTagAudioLevelExecute> Execute(ILogicPerformIncrementTagAudioLevelCheck _checkParams);

        /// <summary>
        /// Increment / Decrement tag audio level between selected marks
        /// </summary>
        ReturnCodeGeneric<ILogicPerformIncrementTagAudioLevelBetweenMarksExecute> Execute(ILogicPerformIncrementTagAudioLevelBetweenMarksCheck _checkParams);

        /// <summary>
        /// Delete tags audio level for a Block
        /// </summary>
        ReturnCodeGeneric<ILogicPerformDeleteTagsAudioLevelFromBlockExecute> Execute(ILogicPerformDeleteTagsAudioLevelFromBlockCheck _checkParams);

        /// <summary>
        /// Delete tags audio levels and update others according to offsets
        /// </summary>
        ReturnCodeGeneric<ILogicPerformDeleteTagsAudioLevelBetweenMarksExecute> Execute(ILogicPerformDeleteTagsAudioLevelBetweenMarksCheck _checkParams);
        
        /// <summary>
        /// Move GPI selected between selected marks
        /// </summary>
        ReturnCodeGeneric<ILogicPerformMoveTagsGPIExecute> Execute(ILogicPerformMoveTagsGPICheck _checkParams);

        /// <summary>
        /// Insert a tag GPI at current position
        /// </summary>
        ReturnCodeGeneric<ILogicPerformInsertTagGPIExecute> Execute(ILogicPerformInsertTagGPICheck _checkParams);
        
        /// <summary>
        /// Add new Locator
        /// </summary>
        ReturnCodeGeneric<ILogicPerformInsertLocatorExecute> Execute(ILogicPerformInsertLocatorCheck _checkParams);
        
        /// <summary>
        /// Update Locator position and comment
        /// </summary>
        ReturnCodeGeneric<ILogicPerformUpdateLocatorExecute> Execute(ILogicPerformUpdateLocatorCheck _checkParams);

        /// <summary>
        /// Update selected tags gpi
        /// </summary>
        ReturnCodeGeneric<ILogicPerformUpdateTagGPIExecute> Execute(ILogicPerformUpdateTagGPICheck _checkParams);

        /// <summary>
        /// Send a Replace command
        /// </summary>
        ReturnCodeGeneric<ILogicPerformSendReplaceCommandExecute> Execute(ILogicPerformSendReplaceCommandCheck _checkParams);

        /// <summary>
        /// Send Stop Replace command
        /// </summary>
        ReturnCodeGeneric<ILogicPerformSendStopReplaceCommandExecute> Execute(ILogicPerformSendStopReplaceCommandCheck _checkParams);

        /// <summary>
        /// Perform a drag and drop
        /// </summary>
        ReturnCodeGeneric<ILogicPerformDragDropExecute> Execute(ILogicPerformDragDropCheck _checkParams);
        
        /// <summary>
        /// Resize Right positive valued according to a timebase
        /// </summary>
        ReturnCodeGeneric<ILogicPerformResizeRightExecute> Execute(ILogicPerformResizeRightCheck _checkParams);
        
        /// <summary>
        /// Resize Left positive valued according to a timebase
        /// </summary>
        ReturnCodeGeneric<ILogicPerformResizeLeftExecute> Execute(ILogicPerformResizeLeftCheck _checkParams);
        
        /// <summary>
        /// Delete elements
        /// </summary>
        ReturnCodeGeneric<ILogicPerformDeleteExecute> Execute(ILogicPerformDeleteCheck _checkParams);

        /// <summary>
        /// Roll edit
        /// </summary>
        ReturnCodeGeneric<ILogicPerformRollExecute> Execute(ILogicPerformRollCheck _checkParams);

        /// <summary>
        /// Slip edit
        /// </summary>
        ReturnCodeGeneric<ILogicPerformSlipExecute> Execute(ILogicPerformSlipCheck _checkParams);

        /// <summary>
        /// Slide edit
        /// </summary>
        ReturnCodeGeneric<ILogicPerformSlideExecute> Execute(ILogicPerformSlideCheck _checkParams);

        /// <summary>
        /// Insert an ASSET_ITEM
        /// </summary>
        ReturnCodeGeneric<ILogicPerformInsertAssetItemExecute> Execute(ILogicPerformInsertAssetItemCheck _checkParams);
        
        /// <summary>
        /// Delete between marks
        /// </summary>
        ReturnCodeGeneric<ILogicPerformDeleteBetweenMarksExecute> Execute(ILogicPerformDeleteBetweenMarksCheck _checkParams);

        /// <summary>
        /// Cut an element
        /// </summary>
        ReturnCodeGeneric<ILogicPerformCutAtTCExecute> Execute(ILogicPerformCutAtTCCheck _checkParams);

        /// <summary>
        /// Extend an element
        /// </summary>
        ReturnCodeGeneric<ILogicPerformExtendExecute> Execute(ILogicPerformExtendCheck _checkParams);

        /// <summary>
        /// Change speed
        /// </summary>
        ReturnCodeGeneric<ILogicPerformSetSpeedExecute> Execute(ILogicPerformSetSpeedCheck _checkParams);

        /// <summary>
        /// Resync
        /// </summary>
        ReturnCodeGeneric<ILogicPerformResyncExecute> Execute(ILogicPerformResyncCheck _checkParams);
        
        /// <summary>
        /// Replace the element with a new ElemLoad
        /// </summary>
        ReturnCodeGeneric<ILogicPerformReplaceByExecute> Execute(ILogicPerformReplaceByCheck _checkParams);
        
        /// <summary>
        /// Swith between insert / overwrite
        /// </summary>
        ReturnCodeGeneric<ILogicSwitchInsertOverwriteExecute> Execute(ILogicSwitchInsertOverwriteCheck _checkParams);
        
        /// <summary>
        /// Mark a clip for logging
        /// </summary>
        ReturnCodeGeneric<ILogicMarkClipExecute> Execute(ILogicMarkClipCheck _checkParams);
        
        /// <summary>
        /// Select corresponding ASSET_ITEM
        /// </summary>
        ReturnCodeGeneric<ILogicMatchFrameExecute> Execute(ILogicMatchFrameCheck _checkParams);

        /// <summary>
        /// Cue
        /// </summary>
        ReturnCodeGeneric<ILogicCueExecute> Execute(ILogicCueCheck _checkParams);
        
        /// <summary>
        /// Select from NowLine
        /// </summary>
        ReturnCodeGeneric<ILogicSelectFromNowLineExecute> Execute(ILogicSelectFromNowLineCheck _checkParams);

        /// <summary>
        /// Select GPI
        /// </summary>
        ReturnCodeGeneric<ILogicSelectGPIExecute> Execute(ILogicSelectGPICheck _checkParams);

        /// <summary>
        /// Rename Item Names
        /// </summary>
        ReturnCodeGeneric<ILogicRenameElementsExecute> Execute(ILogicRenameElementsCheck _checkParams);

        /// <summary>
        /// Clear In & Out
        /// </summary>
        ReturnCodeGeneric<ILogicClearInOutExecute> Execute(ILogicClearInOutCheck _checkParams);

        /// <summary>
        /// Call command ends
        /// </summary>
        ReturnCodeGeneric<ILogicEndMultipleCommandExecute> Execute(ILogicEndMultipleCommandCheck _checkParams);
        
        /// <summary>
        /// Set the NowLine at Current position
        /// </summary>
        ReturnCodeGeneric<ILogicSetNowLineExecute> Execute(ILogicSetNowLineCheck _checkParams);

        /// <summary>
        /// Mark Audio In
        /// </summary>
        ReturnCodeGeneric<ILogicMarkInAudioExecute> Execute(ILogicMarkInAudioCheck _checkParams);

    }
    /// <summary>
    /// Extends the internal timeline edit contract with two commands, timeline load and making a
    /// clip from the timeline, that exist only in this variant. Because it inherits both
    /// ILogicTimelineEditIpEdit and ILogicInternalTimelineEdit, an implementer must provide every
    /// overload of both, plus these two. Code that holds only an ILogicInternalTimelineEdit
    /// reference cannot reach these two Execute overloads without a cast to this interface. The
    /// same rule holds here as in the base: the Check argument's static type selects the overload.
    /// Adding an overload here whose Check type is also used in the base would create a duplicate
    /// member, so each new command needs its own Check type.
    /// </summary>
    internal interface ILogicTimelineEditIpEditInternal : ILogicTimelineEditIpEdit, ILogicInternalTimelineEdit
    {
        /// <summary>
        /// PerformTimeLineLoad action
        /// </summary>
        ReturnCodeGeneric<ILogicPerformTimeLineLoadExecute> Execute(ILogicPerformTimeLineLoadCheck _checkParams);


        /// <summary>
        /// Make a clip from timeline information
        /// </summary>
        ReturnCodeGeneric<ILogicMakeClipFromTimelineExecute> Execute(ILogicMakeClipFromTimelineCheck _checkParams);       
    }

}
