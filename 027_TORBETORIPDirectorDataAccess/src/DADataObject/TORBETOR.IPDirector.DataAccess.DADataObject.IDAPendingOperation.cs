/*
 * A read-only, bare-value view of one pending operation. It covers an id, four TimeCode limits,
 * nullable status, retry and timing fields, a name, nullable uint bounds, and error and type
 * enums.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDAPendingOperation {
        
        int ID {
            get;
        }
        
        TimeCode LimitIn {
            get;
        }
        
        TimeCode TcIn {
            get;
        }
        
        TimeCode TcOut {
            get;
        }
        
        TimeCode LimitOut {
            get;
        }
        
        /// <summary>
        /// Status and DiffStatus are nullable, so callers must check HasValue before reading them.
        /// HasError and Type are the only enums in this contract that are never null.
        /// </summary>
        CIPRemoteConstants.SQLStatus? Status {
            get;
        }
        
        CIPRemoteConstants.LsmClipStatus? DiffStatus {
            get;
        }
        
        System.Nullable<byte> RetryCounter {
            get;
        }
        
        System.Nullable<System.DateTime> LastCreationRequest {
            get;
        }
        
        string Name {
            get;
        }
        
        System.Nullable<uint> LsmSerialNum {
            get;
        }
        
        /// <summary>
        /// Each of the four uint bounds is nullable on its own, so one missing value says nothing
        /// about the others.
        /// </summary>
        System.Nullable<uint> ProtectIn {
            get;
        }
        
        System.Nullable<uint> BorneIn {
            get;
        }
        
        System.Nullable<uint> BorneOut {
            get;
        }
        
        System.Nullable<uint> ProtectOut {
            get;
        }
        
        CIPRemoteConstants.AssetItemError HasError {
            get;
        }
        
        CIPRemoteConstants.AssetItemType Type {
            get;
        }
    }
}
