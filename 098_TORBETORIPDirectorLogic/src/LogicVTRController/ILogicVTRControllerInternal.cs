using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using Length = System.Int32;
using Frame = System.Int32;


namespace TORBETOR.IPDirector.Logic.LogicVTRController
{
    internal interface ILogicVTRControllerInternal : ILogicVTRController, ILogicMngtActionBase
    {
        /// <summary>
        /// ForceAbortDerush
        /// </summary>
        ReturnCodeGeneric<ILogicForceAbortDerushExecute> Execute(ILogicForceAbortDerushCheck _checkParams);

        /// <summary>
        /// SetVtr
        /// </summary>
        ReturnCodeGeneric<ILogicSetVtrExecute> Execute(ILogicSetVtrCheck _checkParams);

        /// <summary>
        /// PlayVtr
        /// </summary>
        ReturnCodeGeneric<ILogicPlayVtrExecute> Execute(ILogicPlayVtrCheck _checkParams);

        /// <summary>
        /// FastForwardVtr
        /// </summary>
        ReturnCodeGeneric<ILogicFastForwardVtrExecute> Execute(ILogicFastForwardVtrCheck _checkParams);

        /// <summary>
        /// FastRewindVtr
        /// </summary>
        ReturnCodeGeneric<ILogicFastRewindVtrExecute> Execute(ILogicFastRewindVtrCheck _checkParams);

        /// <summary>
        /// Performs a MarkInVtr
        /// </summary>
        ReturnCodeGeneric<ILogicMarkInVtrExecute> Execute(ILogicMarkInVtrCheck _checkParams);

        /// <summary>
        /// Performs a MarkOutVtr
        /// </summary>
        ReturnCodeGeneric<ILogicMarkOutVtrExecute> Execute(ILogicMarkOutVtrCheck _checkParams);

        /// <summary>
        /// Performs a MarkInOutVtr
        /// </summary>
        ReturnCodeGeneric<ILogicMarkInOutVtrExecute> Execute(ILogicMarkInOutVtrCheck _checkParams);

        /// <summary>
        /// Abort the batch
        /// </summary>
        ReturnCodeGeneric<ILogicAbortBatchExecute> Execute(ILogicAbortBatchCheck _checkParams);

        /// <summary>
        /// Performs a ClearInVTR action
        /// </summary>
        ReturnCodeGeneric<ILogicClearInVtrExecute> Execute(ILogicClearInVtrCheck _checkParams);

        /// <summary>
        /// Performs a ClearOutVTR action
        /// </summary>
        ReturnCodeGeneric<ILogicClearOutVtrExecute> Execute(ILogicClearOutVtrCheck _checkParams);

        /// <summary>
        /// Continue Batch digitize
        /// </summary>
        ReturnCodeGeneric<ILogicContinueBatchDigitizeExecute> Execute(ILogicContinueBatchDigitizeCheck _checkParams);

        /// <summary>
        /// Create Batch Item
        /// </summary>
        ReturnCodeGeneric<ILogicCreateBatchItemExecute> Execute(ILogicCreateBatchItemCheck _checkParams);

        /// <summary>
        /// Create Batch List
        /// </summary>
        ReturnCodeGeneric<ILogicCreateBatchListExecute> Execute(ILogicCreateBatchListCheck _checkParams);

        /// <summary>
        /// Create Batch List Items
        /// </summary>
        ReturnCodeGeneric<ILogicCreateBatchListItemsExecute> Execute(ILogicCreateBatchListItemsCheck _checkParams);

        /// <summary>
        /// Cue In VTR
        /// </summary>
        ReturnCodeGeneric<ILogicCueInVtrExecute> Execute(ILogicCueInVtrCheck _checkParams);

        /// <summary>
        /// Cue Out VTR
        /// </summary>
        ReturnCodeGeneric<ILogicCueOutVtrExecute> Execute(ILogicCueOutVtrCheck _checkParams);

        /// <summary>
        /// Update Batch Item
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchItemExecute> Execute(ILogicUpdateBatchItemCheck _checkParams);

        /// <summary>
        /// Update Batch Item digitize position
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchItemDigitizePositionExecute> Execute(ILogicUpdateBatchItemDigitizePositionCheck _checkParams);
        
        /// <summary>
        /// Update fill key type
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchItemFillKeyTypeExecute> Execute(ILogicUpdateBatchItemFillKeyTypeCheck _checkParams);

        /// <summary>
        /// Update Batch Item groups
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchItemGroupsExecute> Execute(ILogicUpdateBatchItemGroupsCheck _checkParams);

        /// <summary>
        /// Update Batch Item keyword
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchItemKeywordExecute> Execute(ILogicUpdateBatchItemKeywordCheck _checkParams);
        
        /// <summary>
        /// Update Batch Item Level
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchItemLevelExecute> Execute(ILogicUpdateBatchItemLevelCheck _checkParams);
              
        /// <summary>
        /// Update Batch Item position
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchItemPositionExecute> Execute(ILogicUpdateBatchItemPositionCheck _checkParams);

        /// <summary>
        /// Update Batch Item send to
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchItemSendToExecute> Execute(ILogicUpdateBatchItemSendToCheck _checkParams);

        /// <summary>
        /// Eject
        /// </summary>
        ReturnCodeGeneric<ILogicEjectExecute> Execute(ILogicEjectCheck _checkParams);

        /// <summary>
        /// Go to TC
        /// </summary>
        ReturnCodeGeneric<ILogicGotoTCExecute> Execute(ILogicGotoTCCheck _checkParams);

        /// <summary>
        /// Jog 1 Backward
        /// </summary>
        ReturnCodeGeneric<ILogicJog1BackwardExecute> Execute(ILogicJog1BackwardCheck _checkParams);

        /// <summary>
        /// Jog 1 Forward
        /// </summary>
        ReturnCodeGeneric<ILogicJog1ForwardExecute> Execute(ILogicJog1ForwardCheck _checkParams);

        /// <summary>
        /// Lock panel
        /// </summary>
        ReturnCodeGeneric<ILogicLockPanelExecute> Execute(ILogicLockPanelCheck _checkParams);

        /// <summary>
        /// Modify Batch List
        /// </summary>
        ReturnCodeGeneric<ILogicModifyBatchListExecute> Execute(ILogicModifyBatchListCheck _checkParams);

        /// <summary>
        /// Move Batch Item
        /// </summary>
        ReturnCodeGeneric<ILogicMoveBatchItemExecute> Execute(ILogicMoveBatchItemCheck _checkParams);
        
        /// <summary>
        /// Start or Stop the record
        /// </summary>
        ReturnCodeGeneric<ILogicRecordExecute> Execute(ILogicRecordCheck _checkParams);
        
        /// <summary>
        /// Reset Batch Item Status
        /// </summary>
        ReturnCodeGeneric<ILogicResetBatchItemStatusExecute> Execute(ILogicResetBatchItemStatusCheck _checkParams);

        /// <summary>
        /// Set pre roll
        /// </summary>
        ReturnCodeGeneric<ILogicSetPrerollExecute> Execute(ILogicSetPrerollCheck _checkParams);

        /// <summary>
        /// Slider Scroll
        /// </summary>
        ReturnCodeGeneric<ILogicSliderScrollExecute> Execute(ILogicSliderScrollCheck _checkParams);

        /// <summary>
        /// Start Auto Edit
        /// </summary>
        ReturnCodeGeneric<ILogicStartAutoEditExecute> Execute(ILogicStartAutoEditCheck _checkParams);

        /// <summary>
        /// Stop the VTR
        /// </summary>
        ReturnCodeGeneric<ILogicStopExecute> Execute(ILogicStopCheck _checkParams);

        /// <summary>
        /// Var Backward
        /// </summary>
        ReturnCodeGeneric<ILogicVarBackwardExecute> Execute(ILogicVarBackwardCheck _checkParams);

        /// <summary>
        /// Var Forward
        /// </summary>
        ReturnCodeGeneric<ILogicVarForwardExecute> Execute(ILogicVarForwardCheck _checkParams);
        
        /// <summary>
        /// Start Batch Digitize
        /// </summary>
        ReturnCodeGeneric<ILogicStartBatchDigitizeExecute> Execute(ILogicStartBatchDigitizeCheck _checkParams);

        /// <summary>
        /// Open Batch List
        /// </summary>
        ReturnCodeGeneric<ILogicOpenBatchListExecute> Execute(ILogicOpenBatchListCheck _checkParams);

        /// <summary>
        /// Close Batch List
        /// </summary>
        ReturnCodeGeneric<ILogicCloseBatchListExecute> Execute(ILogicCloseBatchListCheck _checkParams);

        /// <summary>
        /// New Batch List
        /// </summary>
        ReturnCodeGeneric<ILogicNewBatchListExecute> Execute(ILogicNewBatchListCheck _checkParams);

        /// <summary>
        /// Update Batch List
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchListExecute> Execute(ILogicUpdateBatchListCheck _checkParams);

        /// <summary>
        /// Export Batch List To Csv
        /// </summary>
        ReturnCodeGeneric<ILogicExportBatchListToCsvExecute> Execute(ILogicExportBatchListToCsvCheck _checkParams);
        
        /// <summary>
        /// Delete all Batch Items
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteAllBatchItemExecute> Execute(ILogicDeleteAllBatchItemCheck _checkParams);

        /// <summary>
        /// Delete Batch Item
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteBatchItemExecute> Execute(ILogicDeleteBatchItemCheck _checkParams);

        /// <summary>
        /// Delete Batch List 
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteBatchListExecute> Execute(ILogicDeleteBatchListCheck _checkParams);

        /// <summary>
        /// Import Batch List From Csv
        /// </summary>
        ReturnCodeGeneric<ILogicImportBatchListFromCsvExecute> Execute(ILogicImportBatchListFromCsvCheck _checkParams);

        /// <summary>
        /// Import Batch List From txt
        /// </summary>
        ReturnCodeGeneric<ILogicImportBatchListFromTxtExecute> Execute(ILogicImportBatchListFromTxtCheck _checkParams);

        /// <summary>
        /// Add Batch Item
        /// </summary>
        ReturnCodeGeneric<ILogicAddBatchItemExecute> Execute(ILogicAddBatchItemCheck _checkParams);
    }
}
