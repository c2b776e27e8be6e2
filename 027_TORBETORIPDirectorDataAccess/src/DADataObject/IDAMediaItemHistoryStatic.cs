using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Static access to the XML update operation queue for media items.
	/// </summary>
	internal interface IDAMediaItemHistoryStatic
	{
		/// <summary>
		/// These overloads narrow the result by operation type, then optionally by username, and
		/// finally by an asset item id to exclude.
		/// </summary>
		List<IDAMediaItemHistory> GetOperationForAsset( 
			int _assetID, 
			CIPRemoteConstants.XmlUpdateOperationType _operationType 
		);

		List<IDAMediaItemHistory> GetOperationForAsset( 
			int _assetID, 
			CIPRemoteConstants.XmlUpdateOperationType _operationType, 
			string _username 
		);

		List<IDAMediaItemHistory> GetOperationForAsset( 
			List<int> _assetIDs, 
			CIPRemoteConstants.XmlUpdateOperationType _operationType, 
			string _username 
		);

		List<IDAMediaItemHistory> GetOperationForAsset( 
			List<int> _assetIDs, 
			CIPRemoteConstants.XmlUpdateOperationType _operationType, 
			string _username, 
			int _excludeAssetItemID
		);
		
		List<IDAMediaItemHistory> GetOperationForAssetItem( 
			int _assetItemID, 
			CIPRemoteConstants.XmlUpdateOperationType _operationType 
		);

		List<IDAMediaItemHistory> GetOperationForAssetItem( 
			int _assetItemID, 
			CIPRemoteConstants.XmlUpdateOperationType _operationType, 
			string _username 
		);
		
		List<IDAMediaItemHistory> GetOperationForAssetItem( 
			List<int> _assetItemIDs, 
			CIPRemoteConstants.XmlUpdateOperationType _operationType, 
			string _username 
		);

		/// <summary>
		/// Add an xmlUpdate operation in the queue
		/// </summary>
		/// <param name="_operations">List of xml update operations to add in db</param>
		/// <param name="_cancelPendingOperations">True if pendding operation has to be rejected for the new operations</param>
		/// <param name="_resetRevision">True if we want to reset max revision to 0</param>
		/// <returns></returns>
		ReturnCode AddOperation(List<IDAMediaItemHistory> _operations, bool _cancelPendingOperations, bool _resetRevision = false);

		/// <summary>
		/// Add an xmlUpdate operation in the queue
		/// </summary>
		/// <param name="_ipRemoteDB">remote database transaction</param>
		/// <param name="_operations">List of xml update operations to add in db</param>
		/// <param name="_cancelPendingOperations">True if pendding operation has to be rejected for the new operations</param>
		/// <param name="_resetRevision">True if we want to reset max revision to 0</param>
		/// <returns></returns>
		ReturnCode AddOperation(IDADBTransaction _ipRemoteDB, List<IDAMediaItemHistory> _operations, bool _cancelPendingOperations, bool _resetRevision = false);

		/// <summary>
		/// Get the managing mode of the list of medias
		/// </summary>
		/// <param name="_ipRemoteDB"></param>
		/// <param name="_mediaItemIDs"></param>
		/// <returns></returns>
		Dictionary<int, CIPRemoteConstants.NearlineManagingMode> GetManagingMode(IDADBTransaction _ipRemoteDB, List<int> _mediaItemIDs);

		/// <summary>
		/// Get the managing mode of the media
		/// </summary>
		/// <param name="_ipRemoteDB"></param>
		/// <param name="_mediaItemID"></param>
		/// <param name="_managingMode"></param>
		/// <returns></returns>
		bool GetManagingMode(IDADBTransaction _ipRemoteDB, int _mediaItemID, out CIPRemoteConstants.NearlineManagingMode _managingMode);

		/// <summary>
		/// Delete all update xml operation THAT WAIT TO BE UPDATED
		/// </summary>
		/// <param name="_storageID">consernected storage id</param>
		/// <returns></returns>
		ReturnCode DeletePendingUpdateXMLOperation(int _storageID);
		/// <summary>
		/// Set Operation Status 
		/// </summary>
		/// <param name="_mediaItemID"></param>
		/// <param name="_oldStatus"></param>
		/// <param name="_newStatus"></param>
		/// <returns></returns>
		ReturnCode SetStatus(int _mediaItemID, CIPRemoteConstants.XmlUpdateOperationStatus _oldStatus, CIPRemoteConstants.XmlUpdateOperationStatus _newStatus);

		/// <summary>
		/// Db updates matching XMLUpdate operations (status Todo => Done)
		/// </summary>
		/// <param name="_mediaItemID">Source MediaItemID</param>
		/// <returns>number of changed status</returns>
		ReturnCodeGeneric<int> UpdateOperationStatusTodoToDone(int _mediaItemID);

		/// <summary>
		/// Db updates other XMLUpdate operations on the same source mediaitem which is a not executed yet
		/// We will automatically rejected operations wich are not processed by Pipeline because it's useless
		/// to execute them once the first one is executed (the status is not validated)
		/// </summary>
		/// <param name="_mediaItemID">source MediaItemID</param>
		/// <param name="_operationID">operationID used for the where clauses</param>
		/// <returns>number of changed status</returns>
		ReturnCodeGeneric<int> UpdateOtherOperationStatusTodoToIgnored(int _mediaItemID, int _operationID);

		/// <summary>
		/// Db updates XMLUpdate operation which cannot be executed because the clip is not online
		/// </summary>
		/// <param name="_mediaItemID">source MediaItemID</param>
		/// <returns></returns>
		ReturnCodeGeneric<int> UpdateOperationStatusToRejected(int _mediaItemID);

		/// <summary>
		/// Delete old XMLUpdate operations, but at least one (the last)
		/// </summary>
		/// <param name="_operationOlderThanInMinutes">Time to delete in minutes</param>
		/// <returns></returns>
		ReturnCode Delete(int _operationOlderThanInMinutes);

		/// <summary>
		/// Returns every operation stored for one media item, whatever its status.
		/// </summary>
		ReturnCodeGeneric<List<IDAMediaItemHistory>> GetMediaItemOperationInDB(int _mediaItemID);

		/// <summary>
		/// Moves operations from Validated to Done and returns how many rows changed.
		/// </summary>
		ReturnCodeGeneric<int> SetStatusFromValidatedToDone(int _mediaItemID);
	}
}
