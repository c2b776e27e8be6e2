/*
 * Carries a read-only snapshot of one pending operation: an ID, four time codes, status values, a
 * retry count, the last creation request time, a name, an LSM serial number, four unsigned
 * positions, an error value and an item type. Every property has a private setter and only the
 * constructor assigns them, so an instance's properties can't be re-pointed after creation;
 * nullable types let a missing value arrive as null instead of a sentinel.
 */
#region Using Directives

using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region Class PendingOperation
    //*******************************************
    //						PendingOperation
    //*******************************************
    internal class PendingOperation : IDAPendingOperation
    {
        #region Constructors
        /// <summary>
        /// Arguments are purely positional and several share a type, four TimeCode values in
        /// LimitIn, TcIn, TcOut, LimitOut order and four uint? values in ProtectIn, BorneIn,
        /// BorneOut, ProtectOut order, so a swapped pair compiles and is stored silently; the body
        /// assigns in alphabetical order, which doesn't affect the result.
        /// </summary>
        public PendingOperation(int _id, TimeCode _limitIn, TimeCode _tcIn, TimeCode _tcOut, TimeCode _limitOut, CIPRemoteConstants.SQLStatus? _status, CIPRemoteConstants.LsmClipStatus? _diffStatus, byte? _retryCounter, DateTime? _lastCreationRequest, string _name, uint? _lsmSerialNum, uint? _protectIn, uint? _borneIn, uint? _borneOut, uint? _protectOut, CIPRemoteConstants.AssetItemError _hasError, CIPRemoteConstants.AssetItemType _type)
        {
            BorneIn = _borneIn;
            BorneOut = _borneOut;
            DiffStatus = _diffStatus;
            HasError = _hasError;
            ID = _id;
            LastCreationRequest = _lastCreationRequest;
            LimitIn = _limitIn;
            LimitOut = _limitOut;
            LsmSerialNum = _lsmSerialNum;
            Name = _name;
            ProtectIn = _protectIn;
            ProtectOut = _protectOut;
            RetryCounter = _retryCounter;
            Status = _status;
            TcIn = _tcIn;
            TcOut = _tcOut;
            Type = _type;
        }
        #endregion

        #region Accessors
        public uint? BorneIn
        {
            get;
            private set;
        }
        public uint? BorneOut
        {
            get;
            private set;
        }
        public CIPRemoteConstants.LsmClipStatus? DiffStatus
        {
            get;
            private set;
        }
        /// <summary>
        /// Unlike DiffStatus and Status, HasError is not nullable, so every caller must supply an
        /// error value.
        /// </summary>
        public CIPRemoteConstants.AssetItemError HasError
        {
            get;
            private set;
        }
        public int ID
        {
            get;
            private set;
        }
        public DateTime? LastCreationRequest
        {
            get;
            private set;
        }
        public TimeCode LimitIn
        {
            get;
            private set;
        }

        public TimeCode LimitOut
        {
            get;
            private set;
        }
        public uint? LsmSerialNum
        {
            get;
            private set;
        }
        public string Name
        {
            get;
            private set;
        }
        public uint? ProtectIn
        {
            get;
            private set;
        }
        public uint? ProtectOut
        {
            get;
            private set;
        }
        /// <summary>
        /// A byte? caps the counter at 255, and null stays distinct from a count of zero.
        /// </summary>
        public byte? RetryCounter
        {
            get;
            private set;
        }
        public CIPRemoteConstants.SQLStatus? Status
        {
            get;
            private set;
        }
        public TimeCode TcIn
        {
            get;
            private set;
        }
        public TimeCode TcOut
        {
            get;
            private set;
        }
        public CIPRemoteConstants.AssetItemType Type
        {
            get;
            private set;
        }
        #endregion
    }
    #endregion
}
