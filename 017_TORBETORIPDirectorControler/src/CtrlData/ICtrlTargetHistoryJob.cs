/*
 * Settable record of one target history job: ids and timestamps, source and destination details,
 * progress, error fields, the XML files sent and received, and enum-typed status, transfer type
 * and job type. Source and destination are described by parallel fields of the same types, Camera
 * as Char, LsmID as Int16, NumUser as Byte, SerialNum as UInt32 and StorageID as Int32, so code
 * copying one side to the other can map them name by name.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	interface ICtrlTargetHistoryJob
	{
		DateTime						CreationDate			{ get; set; }
		Boolean							Deleted					{ get; set; }
		String							Destination				{ get; set; }
		Char							DestinationCamera		{ get; set; }
		Int16							DestinationLsmID		{ get; set; }
		Byte							DestinationNumUser		{ get; set; }
		UInt32							DestinationSerialNum	{ get; set; }
		Int32							DestinationStorageID	{ get; set; }
		Int32							Duration				{ get; set; }
		Int32							ElementID				{ get; set; }
		String							ElementName				{ get; set; }
		CIPRemoteConstants.DragDropItemType	ElementType				{ get; set; }
		/// <summary>
		/// StartTime, EndTime, CreationDate and LastUpdate are independent DateTime values; the
		/// interface does not enforce any order among them.
		/// </summary>
		DateTime						EndTime					{ get; set; }
		/// <summary>
		/// ErrorCode and ErrorCodeDesc are Int32 codes, each paired with a String argument
		/// (ErrorCodeArg, ErrorCodeDescArg), while ErrorMsg is separate text.
		/// </summary>
		Int32							ErrorCode				{ get; set; }
		String							ErrorCodeArg			{ get; set; }
		Int32							ErrorCodeDesc			{ get; set; }
		String							ErrorCodeDescArg		{ get; set; }
		String							ErrorMsg				{ get; set; }
		Int32							ID						{ get; set; }
		DateTime						LastUpdate				{ get; set; }
		CIPRemoteConstants.JobMetadataImportStatus		MetadataImport			{ get; set; }
		Int32							NewElemID				{ get; set; }
		String							OperationID				{ get; set; }
		String							ProcessingDevice		{ get; set; }
		/// <summary>
		/// Progress is held four ways: ProgressDTC as a TimeCode, ProgressPCT and ProgressTC as
		/// Int32, and ProgressTCFormat as a Byte; nothing here keeps them in step.
		/// </summary>
		TimeCode						ProgressDTC				{ get; set; }
		Int32							ProgressPCT				{ get; set; }
		Int32							ProgressTC				{ get; set; }
		Byte							ProgressTCFormat		{ get; set; }
		Char							SourceCamera			{ get; set; }
		String							SourceDescription		{ get; set; }
		String							SourceLouthID			{ get; set; }
		Int16							SourceLsmID				{ get; set; }
		String							SourceMaterialID		{ get; set; }
		Byte							SourceNumUser			{ get; set; }
		UInt32							SourceSerialNum			{ get; set; }
		Int32							SourceStorageID			{ get; set; }
		CIPRemoteConstants.TargetSourceType				SourceType				{ get; set; }
		DateTime						StartTime				{ get; set; }
		CIPRemoteConstants.TargetJobHistoryStatus		Status					{ get; set; }
		Int32							TargetID				{ get; set; }
		String							TargetName				{ get; set; }
		/// <summary>
		/// Uses XFileBackupType, the same enum as ICtrlTarget.Type, so the two values can be
		/// compared directly.
		/// </summary>
		CIPRemoteConstants.XFileBackupType				TargetType				{ get; set; }
		CIPRemoteConstants.TargetJobHistoryType			TransfertType			{ get; set; }
		Int32							UserID					{ get; set; }
		CIPRemoteConstants.XFileJobType					XFileJobType			{ get; set; }
		String							XMLFileReceived			{ get; set; }
		String							XMLFileSent				{ get; set; }
		Int32							XMLUnitID				{ get; set; }
		Int32							AssetID					{ get; set; }
	}
}
