/*
 * Declares the contract between screens and the logic for one Vtr. The controller raises eight
 * events, and each event's payload is one of the data interfaces near the end. It exposes the
 * selected Vtr's identity and settings, and it builds each operation through a Create...Action
 * factory that returns a ReturnCodeGeneric wrapping that operation's check type. The Params
 * interfaces hold each action's inputs as settable properties, mostly mirroring the factory
 * arguments. The two Execute interfaces tie a params type and a check type together through
 * ILogicActionExecuteBase. Batch lists and items go in as ILogicBatchList and ILogicBatchItem, and
 * results come back through the refresh and finished events.
 */
#region Using Directives

using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicVTRController
{
    // *******************************
    //     Controller Interface
    // *******************************

    internal interface ILogicVTRController : ILogicMngtActionBase
    {
        /// <summary>
        /// Each event uses IPEvent with the controller interface as the first type argument and a
        /// data interface declared below as the second, so a handler gets the raising controller
        /// and reads the payload only through getters.
        /// </summary>
        event IPEvent<ILogicVTRController, ILogicRefreshVtrStatusData>.IPEventEventHandler eRefreshVtrStatus;
        /// <summary>
        /// The payload pairs an ILogicVTRControllerInfos with a SetDefaultRecorder flag, and both
        /// are read-only.
        /// </summary>
        event IPEvent<ILogicVTRController, ILogicRefreshVtrControllerInfosData>.IPEventEventHandler eRefreshVtrControllerInfos;
        /// <summary>
        /// The payload holds the speed as an int, the same type as CustomSpeed and the Var actions'
        /// speed argument.
        /// </summary>
        event IPEvent<ILogicVTRController, ILogicRefreshVtrSpeedData>.IPEventEventHandler eRefreshVtrSpeed;
        /// <summary>
        /// The payload holds the list, its items and KeepTop through getters, but the
        /// List&lt;ILogicBatchItem&gt; it hands out is still a mutable List, so any handler holding
        /// it can change it.
        /// </summary>
        event IPEvent<ILogicVTRController, ILogicRefreshBatchListData>.IPEventEventHandler eRefreshBatchList;
        /// <summary>
        /// ILogicSetFocusTcOutBoxData declares no members, so a handler acts on the event itself.
        /// </summary>
        event IPEvent<ILogicVTRController, ILogicSetFocusTcOutBoxData>.IPEventEventHandler eSetFocusTcOutBox;
        /// <summary>
        /// The payload carries the batch status, job ids, ticket, clip names, error text and an
        /// LsmSerialNum/RecorderIndex pair. That pair has the same uint and byte types that
        /// CreateForceAbortDerushAction takes.
        /// </summary>
        event IPEvent<ILogicVTRController, ILogicBatchCommandFinishedData>.IPEventEventHandler eBatchCommandFinished;
        /// <summary>
        /// The payload gives JobItemId, IpClipID and ClipName, which are a subset of the fields in
        /// the finished-command data.
        /// </summary>
        event IPEvent<ILogicVTRController, ILogicDerushClipCreatedData>.IPEventEventHandler eDerushClipCreated;
        /// <summary>
        /// The payload carries only JobListId and JobItemId, both ints like the matching fields of
        /// the finished-command data.
        /// </summary>
        event IPEvent<ILogicVTRController, ILogicAskNextTapeData>.IPEventEventHandler eAskNextTape;

        /// <summary>
        /// This is read-only here, and the same ILogicVtrInfo type is what eRefreshVtrStatus
        /// delivers.
        /// </summary>
        ILogicVtrInfo CurrentVtrInfo { get; }
        string LastDirectory { get; set; }
        /// <summary>
        /// This is a settable int, while CreatePlayVtrAction takes a short? speed, so passing this
        /// value to that factory needs an explicit narrowing conversion.
        /// </summary>
        int CustomSpeed { get; set; }
        bool VtrEngineAvailable { get; }
        int VtrID { get; }
        /// <summary>
        /// VtrNum is a byte and VtrRoutageMachineNum is a uint, the same types as the number and
        /// routage machine number taken by CreateSetVtrAction and GetVtrName, so they can be passed
        /// straight back to those calls.
        /// </summary>
        byte VtrNum { get; }
        uint VtrRoutageMachineNum { get; }

        /// <summary>
        /// This targets a recorder by a uint serial number and a byte index, the same pair of types
        /// carried by ILogicBatchCommandFinishedData.
        /// </summary>
        ReturnCodeGeneric<ILogicForceAbortDerushCheck> CreateForceAbortDerushAction(uint _lsmSerialNum, byte _recorderIndex);
        /// <summary>
        /// One overload takes a nullable short speed, the type of ILogicPlayVtrParams.Speed, and
        /// the next one takes no speed at all.
        /// </summary>
        ReturnCodeGeneric<ILogicPlayVtrCheck> CreatePlayVtrAction(short? _speed);
        ReturnCodeGeneric<ILogicPlayVtrCheck> CreatePlayVtrAction();
        /// <summary>
        /// The three overloads narrow the inputs. The full form also takes the default recorder
        /// number and serial number, which ILogicSetVtrParams lists as optional. The middle form
        /// drops those two, and the shortest form also drops the Vtr name.
        /// </summary>
        ReturnCodeGeneric<ILogicSetVtrCheck> CreateSetVtrAction(string VtrName, uint VtrRoutageMachineNumber, byte VtrNumber, byte DefaultRecorderNumber, int DefaultRecorderSerialNumber);
        ReturnCodeGeneric<ILogicSetVtrCheck> CreateSetVtrAction(string VtrName, uint VtrRoutageMachineNumber, byte VtrNumber);
        ReturnCodeGeneric<ILogicSetVtrCheck> CreateSetVtrAction(uint VtrRoutageMachineNumber, byte VtrNumber);
        ReturnCodeGeneric<ILogicFastForwardVtrCheck> CreateFastForwardVtrAction();
        ReturnCodeGeneric<ILogicFastRewindVtrCheck> CreateFastRewindVtrAction();
        /// <summary>
        /// Each mark action has an overload without a TimeCode and an overload with one, for a TC
        /// that ILogicMarkInVtrParams and ILogicMarkOutVtrParams hold in a settable TC property.
        /// </summary>
        ReturnCodeGeneric<ILogicMarkInVtrCheck> CreateMarkInVtrAction();
        ReturnCodeGeneric<ILogicMarkInVtrCheck> CreateMarkInVtrAction(TimeCode _TC);
        ReturnCodeGeneric<ILogicMarkOutVtrCheck> CreateMarkOutVtrAction();
        ReturnCodeGeneric<ILogicMarkOutVtrCheck> CreateMarkOutVtrAction(TimeCode _TC);
        /// <summary>
        /// This sets both marks in one action, and ILogicMarkInOutVtrParams names them TCIN and
        /// TCOUT.
        /// </summary>
        ReturnCodeGeneric<ILogicMarkInOutVtrCheck> CreateMarkInOutVtrAction(TimeCode _tcIn, TimeCode _tcOut);
        ReturnCodeGeneric<ILogicAbortBatchCheck> CreateAbortBatchAction();
        ReturnCodeGeneric<ILogicClearInVtrCheck> CreateClearInVtrAction();
        ReturnCodeGeneric<ILogicClearOutVtrCheck> CreateClearOutVtrAction();
        ReturnCodeGeneric<ILogicContinueBatchDigitizeCheck> CreateContinueBatchDigitizeAction();
        /// <summary>
        /// The factory requires the index, the reload flag and the user manager.
        /// ILogicCreateBatchItemParams holds them under its optionals, with InsertIndex as short?
        /// and Reload as bool?.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateBatchItemCheck> CreateCreateBatchItemAction(ILogicBatchList _batchList, ILogicBatchItem _batchItem, short _insertIndex, bool _reload, ILogicUserManager _CurrentUserManager);
        /// <summary>
        /// This takes the same list, item list and user manager as
        /// CreateCreateBatchListItemsAction, and the two differ only in the check type they return.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateBatchListCheck> CreateCreateBatchListAction(ILogicBatchList _batchList, List<ILogicBatchItem> _batchItems, ILogicUserManager _CurrentUserManager);
        ReturnCodeGeneric<ILogicCreateBatchListItemsCheck> CreateCreateBatchListItemsAction(ILogicBatchList _batchList, List<ILogicBatchItem> _batchItems, ILogicUserManager _CurrentUserManager);
        /// <summary>
        /// No list or user manager is passed here, and ILogicAddBatchItemParams keeps InsertIndex
        /// as a plain short, unlike the nullable index of the create-item params.
        /// </summary>
        ReturnCodeGeneric<ILogicAddBatchItemCheck> CreateAddBatchItemAction(ILogicBatchItem _batchItem, short _insertIndex);
        ReturnCodeGeneric<ILogicCueInVtrCheck> CreateCueInVtrAction();
        ReturnCodeGeneric<ILogicCueOutVtrCheck> CreateCueOutVtrAction();
        ReturnCodeGeneric<ILogicUpdateBatchItemCheck> CreateUpdateBatchItemAction(ILogicBatchItem _item);
        /// <summary>
        /// Position is a short here, but the params hold it as short? and identify the item by a
        /// nullable int BiID rather than by the item object.
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchItemDigitizePositionCheck> CreateUpdateBatchItemDigitizePositionAction(ILogicBatchItem _batchItem, short _position);
        ReturnCodeGeneric<ILogicUpdateBatchItemFillKeyTypeCheck> CreateUpdateBatchItemFillKeyTypeAction(ILogicBatchItem _item);
        ReturnCodeGeneric<ILogicUpdateBatchItemGroupsCheck> CreateUpdateBatchItemGroupsAction(ILogicBatchItem _batchItem);
        /// <summary>
        /// ILogicUpdateBatchItemKeywordParams has matching BatchItem, Keyword and Remove
        /// properties.
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchItemKeywordCheck> CreateUpdateBatchItemKeywordAction(ILogicBatchItem _batchItem, ILogicKeyword _keyword, bool _remove);
        ReturnCodeGeneric<ILogicUpdateBatchItemLevelCheck> CreateUpdateBatchItemLevelAction(ILogicBatchItem _item);
        /// <summary>
        /// This uses the same argument shape and the same params shape as the digitize-position
        /// update above.
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchItemPositionCheck> CreateUpdateBatchItemPositionAction(ILogicBatchItem _batchItem, short _position);
        ReturnCodeGeneric<ILogicUpdateBatchItemSendToCheck> CreateUpdateBatchItemSendToAction(ILogicBatchItem _batchItem);
        ReturnCodeGeneric<ILogicEjectCheck> CreateEjectAction();
        ReturnCodeGeneric<ILogicGotoTCCheck> CreateGotoTCAction(TimeCode _TC);
        ReturnCodeGeneric<ILogicJog1BackwardCheck> CreateJog1BackwardAction();
        ReturnCodeGeneric<ILogicJog1ForwardCheck> CreateJog1ForwardAction();
        ReturnCodeGeneric<ILogicLockPanelCheck> CreateLockPanelAction();
        ReturnCodeGeneric<ILogicModifyBatchListCheck> CreateModifyBatchListAction(ILogicBatchList _batchList);
        /// <summary>
        /// This moves by int indexes rather than by item object, and ILogicMoveBatchItemParams
        /// holds FromIdx and ToIdx as non-nullable ints.
        /// </summary>
        ReturnCodeGeneric<ILogicMoveBatchItemCheck> CreateMoveBatchItemAction(int _fromIdx, int _toIdx, ILogicUserManager _currentUserManager);
        ReturnCodeGeneric<ILogicRecordCheck> CreateRecordAction();
        ReturnCodeGeneric<ILogicResetBatchItemStatusCheck> CreateResetBatchItemStatusAction(ILogicBatchItem _batchItem);
        ReturnCodeGeneric<ILogicSetPrerollCheck> CreateSetPrerollAction(TimeCode _TC);
        /// <summary>
        /// The factory takes an int, while ILogicSliderScrollParams holds SliderValue as int?.
        /// </summary>
        ReturnCodeGeneric<ILogicSliderScrollCheck> CreateSliderScrollAction(int _sliderValue);
        ReturnCodeGeneric<ILogicStartAutoEditCheck> CreateStartAutoEditAction(ILogicBatchItem _batchItem, TimeCode _tcIn);
        ReturnCodeGeneric<ILogicStopCheck> CreateStopAction();
        /// <summary>
        /// The speed here is an int, unlike the short? speed of the play action.
        /// </summary>
        ReturnCodeGeneric<ILogicVarBackwardCheck> CreateVarBackwardAction(int _speed);
        ReturnCodeGeneric<ILogicVarForwardCheck> CreateVarForwardAction(int _speed);
        /// <summary>
        /// The factory takes the list object, while ILogicStartBatchDigitizeParams keeps only a
        /// nullable BatchListID alongside TCIn.
        /// </summary>
        ReturnCodeGeneric<ILogicStartBatchDigitizeCheck> CreateStartBatchDigitizeAction(ILogicBatchList _batchList, TimeCode _tcIn);
        /// <summary>
        /// The two overloads open a list either from an ILogicBatchList or from an int id, and
        /// ILogicOpenBatchListParams stores only the id, as int?.
        /// </summary>
        ReturnCodeGeneric<ILogicOpenBatchListCheck> CreateOpenBatchListAction(ILogicBatchList _batchList);
        ReturnCodeGeneric<ILogicOpenBatchListCheck> CreateOpenBatchListAction(int _batchListID);
        ReturnCodeGeneric<ILogicCloseBatchListCheck> CreateCloseBatchListAction();
        /// <summary>
        /// One overload takes a ready list with its items, and the next one takes just a
        /// description and a name, in that argument order.
        /// </summary>
        ReturnCodeGeneric<ILogicNewBatchListCheck> CreateNewBatchListAction(ILogicBatchList _newBatchList, List<ILogicBatchItem> _batchItems);
        ReturnCodeGeneric<ILogicNewBatchListCheck> CreateNewBatchListAction(string _BatchListDescription, string _BatchListName);
        /// <summary>
        /// The update overloads follow the same pattern as the new-list ones, with either an
        /// ILogicBatchList or a description and a name.
        /// </summary>
        ReturnCodeGeneric<ILogicUpdateBatchListCheck> CreateUpdateBatchListAction(ILogicBatchList _UpdateBatchList);
        ReturnCodeGeneric<ILogicUpdateBatchListCheck> CreateUpdateBatchListAction(string _BatchListDescription, string _BatchListName);
        /// <summary>
        /// ILogicExportBatchListToCsvParams has a matching ExportBLData flag next to FileName and
        /// an ItemList of ILogicCSVBatchItemInfo rather than ILogicBatchItem.
        /// </summary>
        ReturnCodeGeneric<ILogicExportBatchListToCsvCheck> CreateExportBatchListToCsvAction(string _FileName, List<ILogicCSVBatchItemInfo> _ItemsList, bool _exportBLData);
        ReturnCodeGeneric<ILogicDeleteAllBatchItemCheck> CreateDeleteAllBatchItemAction(ILogicBatchList _batchList, List<ILogicBatchItem> _batchItems, ILogicUserManager _currentUser);
        /// <summary>
        /// ILogicDeleteBatchItemParams has a matching AskUser property.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteBatchItemCheck> CreateDeleteBatchItemAction(ILogicBatchItem _batchItem, bool _askUser);
        ReturnCodeGeneric<ILogicDeleteBatchListCheck> CreateDeleteBatchListAction(ILogicBatchList _batchList);
        /// <summary>
        /// Both import factories take only a file name, and their Execute interfaces below add a
        /// settable BatchList.
        /// </summary>
        ReturnCodeGeneric<ILogicImportBatchListFromCsvCheck> CreateImportBatchListFromCsvAction(string _FileName);
        ReturnCodeGeneric<ILogicImportBatchListFromTxtCheck> CreateImportBatchListFromTxtAction(string _FileName);

        /// <summary>
        /// This returns a plain List of controller infos, the same element type that
        /// eRefreshVtrControllerInfos carries one at a time.
        /// </summary>
        List<ILogicVTRControllerInfos> GetAllVTRs();
        /// <summary>
        /// This returns void, so the interface gives no return code for a recorder state change.
        /// </summary>
        void ChangeRecorderState(bool _unlinked, uint _machineID, uint _routageMachineNum, byte _channelNum);
        /// <summary>
        /// The name comes back wrapped in ReturnCodeGeneric, whereas GetGroupName returns a bare
        /// string.
        /// </summary>
        ReturnCodeGeneric<string> GetVtrName(uint _RoutageMachineNum, byte _Num);
        string GetGroupName(int _groupID);
        void UpdateBatchItemStatus();
    }

    // *******************************
    //     Actions Params Interfaces
    // *******************************

    internal interface ILogicGotoTCParams : ILogicActionParamsBase
    {
        TimeCode TC { get; set; }
    }

    internal interface ILogicSetVtrParams : ILogicActionParamsBase
    {
        /// <summary>
        /// These required fields match the types of CreateSetVtrAction's arguments: a string name,
        /// a uint routage machine number and a byte number.
        /// </summary>
        string VtrName { get; set; }
        uint VtrRoutageMachineNumber { get; set; }
        byte VtrNumber { get; set; }

        // Optionals
        byte DefaultRecorderNumber { get; set; }
        /// <summary>
        /// This is an int, while the default recorder number is a byte.
        /// </summary>
        int DefaultRecorderSerialNumber { get; set; }
    }

    internal interface ILogicPlayVtrParams : ILogicActionParamsBase
    {
        /// <summary>
        /// The type is nullable, so the params can hold no speed at all.
        /// </summary>
        short? Speed { get; set; }
    }

    internal interface ILogicUpdateBatchItemParams : ILogicActionParamsBase
    {
        ILogicBatchItem BatchItem { get; set; }
    }

    internal interface ILogicUpdateBatchItemFillKeyTypeParams : ILogicActionParamsBase
    {
        ILogicBatchItem BatchItem { get; set; }
    }

    internal interface ILogicSetPrerollParams : ILogicActionParamsBase
    {
        TimeCode TC { get; set; }
    }

    internal interface ILogicResetBatchItemStatusParams : ILogicActionParamsBase
    {
        ILogicBatchItem BatchItem { get; set; }
    }

    internal interface ILogicSetBatchItemPositionToDigitizePositionParams : ILogicActionParamsBase
    {
        int? ID { get; set; }
    }

    internal interface ILogicSliderScrollParams : ILogicActionParamsBase
    {
        int? SliderValue { get; set; }
    }

    internal interface ILogicStartAutoEditParams : ILogicActionParamsBase
    {
        TimeCode TCIn { get; set; }
        ILogicBatchItem NewBatchItem { get; set; }
    }

    internal interface ILogicStartBatchDigitizeParams : ILogicActionParamsBase
    {
        /// <summary>
        /// A nullable int id together with the start TimeCode.
        /// </summary>
        int? BatchListID { get; set; }
        TimeCode TCIn { get; set; }
    }

    internal interface ILogicMarkInVtrParams : ILogicActionParamsBase
    {
        TimeCode TC { get; set; }
    }

    internal interface ILogicMarkOutVtrParams : ILogicActionParamsBase
    {
        TimeCode TC { get; set; }
    }

    internal interface ILogicMarkInOutVtrParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Both marks are full TimeCode values, set together by CreateMarkInOutVtrAction.
        /// </summary>
        TimeCode TCIN { get; set; }
        TimeCode TCOUT { get; set; }
    }

    internal interface ILogicUpdateBatchItemPositionParams : ILogicActionParamsBase
    {
        int? BiID { get; set; }
        short? Position { get; set; }
    }

    internal interface ILogicUpdateBatchItemDigitizePositionParams : ILogicActionParamsBase
    {
        int? BiID { get; set; }
        short? Position { get; set; }
    }

    internal interface ILogicUpdateBatchItemSendToParams : ILogicActionParamsBase
    {
        ILogicBatchItem BatchItem { get; set; }
    }

    internal interface ILogicCreateBatchItemParams : ILogicActionParamsBase
    {
        ILogicBatchList BatchList { get; set; }
        ILogicBatchItem BatchItem { get; set; }

        // Optionals
        short? InsertIndex { get; set; }
        bool? Reload { get; set; }
        /// <summary>
        /// A reference type, so it can simply be left unset among the optionals.
        /// </summary>
        ILogicUserManager CurrentUserManager { get; set; }
    }

    internal interface ILogicCreateBatchListParams : ILogicActionParamsBase
    {
        ILogicBatchList BatchList { get; set; }
        List<ILogicBatchItem> BatchItems { get; set; }
        ILogicUserManager CurrentUserManager { get; set; }
    }

    internal interface ILogicCreateBatchListItemsParams : ILogicActionParamsBase
    {
        ILogicBatchList BatchList { get; set; }
        List<ILogicBatchItem> BatchItems { get; set; }
        ILogicUserManager CurrentUserManager { get; set; }
    }

    internal interface ILogicAddBatchItemParams : ILogicActionParamsBase
    {
        ILogicBatchItem BatchItem { get; set; }
        /// <summary>
        /// This is non-nullable, so every add carries an explicit index.
        /// </summary>
        short InsertIndex { get; set; }
    }

    internal interface ILogicDeleteAllBatchItemParams : ILogicActionParamsBase
    {
        ILogicBatchList BatchList { get; set; }
        List<ILogicBatchItem> BatchItems { get; set; }
        ILogicUserManager CurrentUserManager { get; set; }
    }

    internal interface ILogicDeleteBatchItemParams : ILogicActionParamsBase
    {
        ILogicBatchItem BatchItem { get; set; }
        /// <summary>
        /// A plain bool, so it always has a value even when the caller never sets it.
        /// </summary>
        bool AskUser { get; set; }
    }

    internal interface ILogicDeleteBatchListParams : ILogicActionParamsBase
    {
        ILogicBatchList BatchList { get; set; }
    }

    internal interface ILogicModifyBatchListParams : ILogicActionParamsBase
    {
        ILogicBatchList BatchList { get; set; }
    }

    internal interface ILogicMoveBatchItemParams : ILogicActionParamsBase
    {
        /// <summary>
        /// These are ints, while the position updates use short.
        /// </summary>
        int FromIdx { get; set; }
        int ToIdx { get; set; }
        ILogicUserManager CurrentUserManager { get; set; }
    }

    internal interface ILogicNewBatchListParams : ILogicActionParamsBase
    {
        ILogicBatchList NewBatchList { get; set; }
        List<ILogicBatchItem> NewBatchItems { get; set; }
    }

    internal interface ILogicOpenBatchListParams : ILogicActionParamsBase
    {
        int? BatchListID { get; set; }
    }

    internal interface ILogicUpdateBatchListParams : ILogicActionParamsBase
    {
        ILogicBatchList UpdateBatchList { get; set; }
    } 

    internal interface ILogicExportBatchListToCsvParams : ILogicActionParamsBase
    {
        string FileName { get; set; }
        /// <summary>
        /// Items use ILogicCSVBatchItemInfo, the type that CreateExportBatchListToCsvAction passes
        /// in.
        /// </summary>
        List<ILogicCSVBatchItemInfo> ItemList { get; set; }
        bool ExportBLData { get; set; }
    }

    internal interface ILogicImportBatchListFromCsvParams : ILogicActionParamsBase
    {
        string FileName { get; set; }
    }

    internal interface ILogicImportBatchListFromTxtParams : ILogicActionParamsBase
    {
        string FileName { get; set; }
    }

    internal interface ILogicUpdateBatchItemKeywordParams : ILogicActionParamsBase
    {
        ILogicBatchItem BatchItem { get; set; }
        ILogicKeyword Keyword { get; set; }
        bool Remove { get; set; }
    }

    internal interface ILogicUpdateBatchItemLevelParams : ILogicActionParamsBase
    {
        ILogicBatchItem BatchItem { get; set; }
    }

    internal interface ILogicUpdateBatchItemGroupsParams : ILogicActionParamsBase
    {
        ILogicBatchItem BatchItem { get; set; }
    }

    internal interface ILogicForceAbortDerushParams : ILogicActionParamsBase
    {
        /// <summary>
        /// This pair has the same uint and byte types as LsmSerialNum and RecorderIndex in
        /// ILogicBatchCommandFinishedData.
        /// </summary>
        uint LsmSerialNum { get; set; }
        byte RecorderIndex { get; set; }
    }

    // *******************************
    //   Actions Execute Interfaces
    // *******************************

    internal interface ILogicImportBatchListFromCsvExecute : ILogicActionExecuteBase<ILogicImportBatchListFromCsvParams, ILogicImportBatchListFromCsvCheck, IEmpty>
    {
        /// <summary>
        /// The third type argument is IEmpty, and the extra BatchList is settable, unlike the
        /// getter-only event payloads below.
        /// </summary>
        ILogicBatchList BatchList { get; set; }
    }

    internal interface ILogicImportBatchListFromTxtExecute : ILogicActionExecuteBase<ILogicImportBatchListFromTxtParams, ILogicImportBatchListFromTxtCheck, IEmpty>
    {
        /// <summary>
        /// This has the same shape as the CSV import execute interface, with a settable BatchList.
        /// </summary>
        ILogicBatchList BatchList { get; set; }
    }

    // *******************************
    //     Refresh Event Interfaces
    // *******************************

    internal interface ILogicRefreshVtrStatusData
    {
        /// <summary>
        /// Getter-only, as are all members of the four refresh payloads in this section.
        /// </summary>
        ILogicVtrInfo VtrInfo { get; }
    }

    internal interface ILogicRefreshVtrControllerInfosData
    {
        ILogicVTRControllerInfos VtrControllerInfos { get; }
        /// <summary>
        /// A read-only flag delivered together with the controller infos.
        /// </summary>
        bool SetDefaultRecorder { get; }
    }

    /// <summary>
    /// Data of eSetFocusTcOutBox: the screen moves the focus to the TC-out box; it carries nothing.
    /// </summary>
    internal interface ILogicSetFocusTcOutBoxData
    {
    }

    internal interface ILogicRefreshVtrSpeedData
    {
        int Speed { get; }
    }

    internal interface ILogicRefreshBatchListData
    {
        /// <summary>
        /// A bool delivered together with the list and its items.
        /// </summary>
        bool KeepTop { get; }

        ILogicBatchList BatchList { get; }
        List<ILogicBatchItem> BatchItems { get; }
    }

    /// <summary>
    /// Search criteria with settable members, unlike the payloads around it. The order and
    /// ascending/descending choices are plain ints.
    /// </summary>
    internal interface ILogicBatchListSearchParams
    {
        string BatchListName { get; set; }
        int OrderByIndex { get; set; }
        int AscDescIndex { get; set; }
    }

    // *******************************
    //     Batch Finished Interfaces
    // *******************************

    internal interface ILogicBatchCommandFinishedData
    {
        /// <summary>
        /// Status and job type use types nested in CIPRemoteConstants rather than types from this
        /// namespace.
        /// </summary>
        CIPRemoteConstants.VtrBatchStatus BatchStatus { get; }
        int JobListId { get; }
        int JobItemId { get; }
        /// <summary>
        /// A uint, unlike the int job ids beside it.
        /// </summary>
        uint Ticket { get; }
        int IpClipID { get; }
        CIPRemoteConstants.VtrJobType JobType { get; }
        string BatchClipName { get; }
        string ClipName { get; }
        /// <summary>
        /// Text carried with the status, alongside the batch clip name and clip name.
        /// </summary>
        string ErrorMessage { get; }
        uint LsmSerialNum { get; }
        byte RecorderIndex { get; }
    }
    
    internal interface ILogicDerushClipCreatedData
    {
        /// <summary>
        /// The same int job item id and clip id as in the finished-command data.
        /// </summary>
        int JobItemId { get; }
        int IpClipID { get; }
        string ClipName { get; }
    }

    internal interface ILogicAskNextTapeData
    {
        /// <summary>
        /// Ints matching JobListId and JobItemId in the finished-command data.
        /// </summary>
        int JobListId { get; }
        int JobItemId { get; }
    }


}
