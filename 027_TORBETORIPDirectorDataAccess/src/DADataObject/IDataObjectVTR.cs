/*
 * Declares three interfaces. IDAVtrStatic holds batch-list and batch-item operations, and many of
 * them take an IDAUserManager next to the list or item they act on. IDAVtrStatus exposes read-only
 * flags filled from a raw byte buffer. IDAVtrJobItem is a plain settable record.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Nearly every member reports its outcome through ReturnCode or ReturnCodeGeneric. The
    /// exceptions are BatchListVideoFormat, which returns a plain bool, and GetKeywordID,
    /// GetSendToName and GetRoutageMachineID, which return void.
    /// </summary>
    interface IDAVtrStatic
    {
        /// <summary>
        /// The format is delivered only through the out parameter; the bool is the only other
        /// result.
        /// </summary>
        bool BatchListVideoFormat(List<IDAVtrBatchItem> _batchItems, out CIPRemoteConstants.LSM_Video _videoFormat);

        ReturnCodeGeneric<string> GetFirstAlreadyExistingUmId(int _batchListId);

        ReturnCodeGeneric<string> GetFirstAlreadyExistingVarId(int _batchListId);

        /// <summary>
        /// CreateBatchItem
        /// </summary>
        /// <param name="_blID">batchList ID</param>
        /// <param name="_batchItem">to create</param>
        /// <param name="_insertIndex">if positioner is between two bi, this is the position of the first element</param>
        /// <param name="_reload">if the bi is going to be created between two BI, they keyword must be recalculated</param>
        ReturnCode CreateBatchItem(int _blID, IDAVtrBatchItem _batchItem, Int16 _insertIndex, bool _reload, IDAUserManager _CurrentUserManager);
        /// <summary>
        /// CreateBatchList wraps a bool in its result while CreateBatchListItems returns a bare
        /// ReturnCode, though both take the batch list together with its item list.
        /// </summary>
        ReturnCodeGeneric<bool> CreateBatchList(IDAVtrBatchList _batchList, List<IDAVtrBatchItem> _batchItems, IDAUserManager _CurrentUserManager);
        ReturnCode CreateBatchListItems(IDAVtrBatchList _batchList, List<IDAVtrBatchItem> _batchItems, IDAUserManager _currentUserManager);

        /// <summary>
        /// The keyword ID arrives only through the out parameter; GetSendToName has neither a
        /// return value nor an out parameter.
        /// </summary>
        void GetKeywordID(string _value, out Int32 _kwID);
        void GetSendToName(IDAVtrBatchItemSendTo _sendTo);

        /// <summary>
        /// The user manager defaults to null here, so callers may omit it; LoadBatchItemInfo below
        /// has no such default.
        /// </summary>
        ReturnCodeGeneric<bool> LoadBatchItemExtraInfo(Int32 _pk, IDAVtrBatchItem _batchItem, IDAUserManager _CurrentUserManager = null);
        ReturnCodeGeneric<bool> LoadBatchItemInfo(Int32 _pk, IDAVtrBatchItem _batchItem, IDAUserManager _currentUserManager);
        ReturnCodeGeneric<bool> LoadBatchListInfo(Int32 _pk, IDAVtrBatchList _batchList, List<IDAVtrBatchItem> _batchItems, IDAUserManager _currentUserManager);
        /// <summary>
        /// This overload adds the _digitizeOrder flag; the other LoadBatchListInfo takes the same
        /// arguments without it.
        /// </summary>
        ReturnCodeGeneric<bool> LoadBatchListInfo(Int32 _pk, IDAVtrBatchList _batchList, List<IDAVtrBatchItem> _batchItems, bool _digitizeOrder, IDAUserManager _currentUserManager);
        ReturnCode ModifyBatchList(IDAVtrBatchList _batchList);
        /// <summary>
        /// Takes source and target indexes together with the batch list and its in-memory item
        /// list.
        /// </summary>
        ReturnCode MoveBatchItem(int _fromIdx, int _toIdx, IDAVtrBatchList _CurrentBatchList, List<IDAVtrBatchItem> _batchItems, IDAUserManager _currentUserManager);

        ReturnCode ReorganizeBatchList(IDAVtrBatchList _batchList, List<IDAVtrBatchItem> _batchItems, bool _reorganize);
        ReturnCode ResetBatchItemStatus(IDAVtrBatchItem _item);
        ReturnCode SetBatchItemPositionToDigitizePosition(Int32 _blID);

        /// <summary>
        /// Besides the wrapped bool, an error type comes back through the out parameter.
        /// </summary>
        ReturnCodeGeneric<bool> sGetAssetItem(string _vardId, string _umID, out Int32 _errorType);
                
        ReturnCode UpdateBatchItem(IDAVtrBatchItem _item);
        ReturnCode UpdateBatchItemDigitizePosition(Int32 _biID, Int16 _position);
        ReturnCode UpdateBatchItemFillKeyType(IDAVtrBatchItem _item);
        ReturnCode UpdateBatchItemGroups(IDAVtrBatchItem _batchItem);
        ReturnCode UpdateBatchItemKeyword(IDAVtrBatchItem _batchItem, IDAKeyword _keyword, bool _remove);
        ReturnCode UpdateBatchItemLevel(IDAVtrBatchItem _item);
        /// <summary>
        /// Batch item positions are Int16 here, in UpdateBatchItemDigitizePosition, GetNextPosition
        /// and CreateBatchItem's _insertIndex, so a caller holding an int index must narrow it.
        /// </summary>
        ReturnCode UpdateBatchItemPosition(Int32 _biID, Int16 _position);
        ReturnCode UpdateBatchItemSendTo(IDAVtrBatchItem _batchItem);

        ReturnCodeGeneric<Int16> GetNextPosition(int _blID);
        ReturnCode DeleteBatchList(IDAVtrBatchList _batchList);

        /// <summary>
        /// The result wraps an Int32 rather than a bool, and _askUser is passed in alongside the
        /// item.
        /// </summary>
        ReturnCodeGeneric<Int32> DeleteBatchItem(IDAVtrBatchItem _batchItem, bool _askUser);

        /// <summary>
        /// Get the error message of a batch item
        /// </summary>
        /// <param name="_biID">Batch Item ID</param>
        /// <returns>Error Message</returns>
        ReturnCodeGeneric<String> GetBatchItemErrorMessage(Int32 _biID);

        /// <summary>
        /// Get the clip name of a batch item
        /// </summary>
        /// <param name="_biID">Batch Item ID</param>
        /// <returns>Clip Name</returns>
        ReturnCodeGeneric<String> GetBatchItemClipName(Int32 _biID);

        /// <summary>
        /// Get the tape ID of a batch item
        /// </summary>
        /// <param name="_batchItemID">Batch Item ID</param>
        /// <returns>Tape ID</returns>
        ReturnCodeGeneric<String> GetBatchItemTapeID(Int32 _batchItemID);

        /// <summary>
        /// Get the name of a group
        /// </summary>
        /// <param name="_groupID">Group ID</param>
        /// <returns>Group Name</returns>
        ReturnCodeGeneric<String> GetGroupName(Int32 _groupID);

        /// <summary>
        /// Takes the same machine number and byte number as GetVtrName, and returns two more values
        /// through out parameters on top of the wrapped bool.
        /// </summary>
        ReturnCodeGeneric<bool> GetVtrDefaultRecorder(UInt32 _RoutageMachineNum, byte _Num, out int _lsmSN, out byte _recNum);
        ReturnCodeGeneric<string> GetVtrName(UInt32 _RoutageMachineNum, byte _Num);

        ReturnCodeGeneric<string> GetClipName(int _ipClipID);

        /// <summary>
        /// Keyed by an int serial number, it returns both results only through out parameters.
        /// </summary>
        void GetRoutageMachineID(int _SerialNum, out Byte _MachineID, out UInt16 _RecordMask);
        ReturnCodeGeneric<string> GetRecorderChannelName(IDAChannel _ddChannelRecorder, IDAUserManager _CurrentUserManager);

        /// <summary>
        /// The search string, user manager and delete flag all go into one call that returns the
        /// matching batch lists.
        /// </summary>
        ReturnCodeGeneric<List<IDAVtrBatchList>> FillBatchListList(string _search, IDAUserManager _CurrentUserManager, bool _delete);
    }

    /// <summary>
    /// Every flag is a read-only getter; SetStatus, taking a byte array and an Int32 offset, is the
    /// only declared member that accepts input.
    /// </summary>
    interface IDAVtrStatus : IDADataObjectBase<IDAVtrStatus>
    {
        bool IsCassetteOut { get;}
        bool IsCueUpComplete { get;}
        bool IsEditMode { get;}
        bool IsFastForward { get;}
        bool IsHardError { get;}
        bool IsJog { get;}
        bool IsLocal { get;}
        bool IsLocked { get;}
        bool IsNoCtrl { get;}
        bool IsPlay { get;}
        bool IsPrerollOrCueUp { get;}
        bool IsRecord { get;}
        bool IsReferenceVideoMissing { get;}
        bool IsRewind { get;}
        bool IsSearch { get;}
        bool IsShuttle { get;}
        bool IsStandByOn { get;}
        bool IsStill { get;}
        bool IsStop { get;}
        bool IsVar { get;}
        void SetStatus(Byte[] _data, Int32 _offset);
    
        /// <summary>
        /// The raw status is also exposed as an array of DataPrimitif&lt;byte&gt; wrappers, next to
        /// TapeDirection.
        /// </summary>
        DataPrimitif<byte>[] Status { get; }
        CIPRemoteConstants.VtrTapeDirection TapeDirection { get; }
    }  

    /// <summary>
    /// Unlike IDAVtrStatus, every member is a plain get/set property with no wrapper, and TcIn and
    /// TcOut hold TimeCode values directly.
    /// </summary>
    interface IDAVtrJobItem
    {
        string ClipName { get; set; }
        Byte InterestLevel { get; set; }
        Byte FillAndKeyType { get; set; }
        int JobItemId { get; set; }
        string TapeID { get; set; }
        int UserID { get; set; }
        Byte VideoFormat { get; set; }
        TimeCode TcIn { get; set; }
        TimeCode TcOut { get; set; }
        string UmID { get; set; }
        string VarID { get; set; }
        CIPRemoteConstants.VtrJobType Job { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTC { get; set; }
    }
}
