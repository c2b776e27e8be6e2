/*
 * Internal view of one target history job. Each stored column appears as a get-only DataPrimitif,
 * DataEnum or DataObject wrapper, alongside conversion to and from IDATargetHistoryJob, cloning
 * and equality. Source and destination are described by mirrored sets of fields. Progress is held
 * in several forms side by side, and errors carry int codes with separate string arguments.
 * Because every property is get-only, the wrapper instances themselves cannot be replaced through
 * this interface.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What TargetHistoryJob offers through this interface.
    /// </summary>
    internal interface ILogicTargetHistoryJobInternal : ILogicTargetHistoryJob
    {
        /// <summary>
        /// Four timestamps are held independently: CreationDate, StartTime, EndTime and LastUpdate.
        /// No ordering between them is enforced here.
        /// </summary>
        DataPrimitif<DateTime> CreationDate { get; }
        DataPrimitif<bool> Deleted { get; }
        DataPrimitif<string> Destination { get; }
        /// <summary>
        /// The Destination fields mirror the Source fields below by type: char camera, short LsmID,
        /// byte NumUser, UInt32 SerialNum and int StorageID. Source alone adds description,
        /// LouthID, MaterialID and type.
        /// </summary>
        DataPrimitif<char> DestinationCamera { get; }
        DataPrimitif<short> DestinationLsmID { get; }
        DataPrimitif<byte> DestinationNumUser { get; }
        DataPrimitif<UInt32> DestinationSerialNum { get; }
        DataPrimitif<int> DestinationStorageID { get; }
        DataPrimitif<int> Duration { get; }
        DataPrimitif<int> ElementID { get; }
        DataPrimitif<string> ElementName { get; }
        DataEnum<CIPRemoteConstants.DragDropItemType, byte> ElementType { get; }
        DataPrimitif<DateTime> EndTime { get; }
        /// <summary>
        /// ErrorCode and ErrorCodeDesc are ints, each paired with its own string argument field.
        /// ErrorMsg is a separate string.
        /// </summary>
        DataPrimitif<int> ErrorCode { get; }
        DataPrimitif<string> ErrorCodeArg { get; }
        DataPrimitif<int> ErrorCodeDesc { get; }
        DataPrimitif<string> ErrorCodeDescArg { get; }
        DataPrimitif<string> ErrorMsg { get; }
        DataPrimitif<int> ID { get; }
        DataPrimitif<DateTime> LastUpdate { get; }
        DataEnum<CIPRemoteConstants.JobMetadataImportStatus, byte> MetadataImport { get; }
        DataPrimitif<int> NewElemID { get; }
        DataPrimitif<string> OperationID { get; }
        DataPrimitif<string> ProcessingDevice { get; }
        /// <summary>
        /// Progress appears as a TimeCode object (ProgressDTC), an int ProgressPCT, and an int
        /// ProgressTC whose format sits in a separate byte, ProgressTCFormat.
        /// </summary>
        DataObject<TimeCode> ProgressDTC { get; }
        DataPrimitif<int> ProgressPCT { get; }
        DataPrimitif<int> ProgressTC { get; }
        DataPrimitif<byte> ProgressTCFormat { get; }
        DataPrimitif<char> SourceCamera { get; }
        DataPrimitif<string> SourceDescription { get; }
        DataPrimitif<string> SourceLouthID { get; }
        DataPrimitif<short> SourceLsmID { get; }
        DataPrimitif<string> SourceMaterialID { get; }
        DataPrimitif<byte> SourceNumUser { get; }
        DataPrimitif<UInt32> SourceSerialNum { get; }
        DataPrimitif<int> SourceStorageID { get; }
        DataEnum<CIPRemoteConstants.TargetSourceType, byte> SourceType { get; }
        DataPrimitif<DateTime> StartTime { get; }
        DataEnum<CIPRemoteConstants.TargetJobHistoryStatus, byte> Status { get; }
        DataPrimitif<int> TargetID { get; }
        DataPrimitif<string> TargetName { get; }
        /// <summary>
        /// TargetType and TransfertType use different CIPRemoteConstants enums, and XFileJobType
        /// below uses a third one.
        /// </summary>
        DataEnum<CIPRemoteConstants.XFileBackupType, byte> TargetType { get; }
        DataEnum<CIPRemoteConstants.TargetJobHistoryType, byte> TransfertType { get; }
        DataPrimitif<int> UserID { get; }
        DataEnum<CIPRemoteConstants.XFileJobType, byte> XFileJobType { get; }
        DataPrimitif<string> XMLFileReceived { get; }
        DataPrimitif<string> XMLFileSent { get; }
        DataPrimitif<int> XMLUnitID { get; }
        DataPrimitif<int> AssetID { get; }
        DataPrimitif<int> BinID { get; }
        void From(IDATargetHistoryJob _da);
        IDATargetHistoryJob To();
        /// <summary>
        /// Clone returns object, so callers cast. Equals takes the public interface, so any
        /// implementation can be compared.
        /// </summary>
        object Clone();
        bool Equals(ILogicTargetHistoryJob other);
    }
}
