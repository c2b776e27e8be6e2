using System;
using System.Collections.Generic;
using RenlaNix;
using IpdDataObject;

namespace ThirdPartyMetadataManager
{
    /// <summary>
    /// Database lookups of the XML import: how the storage's nearline is managed, and the
    /// metadata operations still pending in the database for a media item.
    /// </summary>
    public partial class ThirdPartyMetadataManager
    {
        /// <summary>
        /// Reads Storage.ManagingMode. False when the query fails or the storage has no row.
        /// </summary>
        private static bool GetNearlineManagingModeByStorageID(CIpRemoteDb.CIpRemoteDb _db, int _storageID, out CIPRemoteConstants.NearlineManagingMode _mode)
        {
            _mode = CIPRemoteConstants.NearlineManagingMode.NONE;
            object result = null;
            if (_db.Scalar(ref result, "SELECT TOP 1 ManagingMode FROM Storage WHERE ID=@1", _storageID) != TorvoLinReturnCode.General.Default.OK
                || result == null || result == DBNull.Value)
            {
                return false;
            }
            _mode = (CIPRemoteConstants.NearlineManagingMode)Convert.ToByte(result);
            return true;
        }

        /// <summary>
        /// Loads the operations of the media item that are still to do, pending validation or in
        /// validation error, oldest first, grouped by asset item GUID.
        /// </summary>
        private static bool GetMediaItemOperationInDB(MediaItem _mediaItem, out Dictionary<Guid, List<MediaItemHistory>> _operations)
        {
            _operations = new Dictionary<Guid, List<MediaItemHistory>>();
            List<MediaItemHistory> list;
            string sql = "SELECT * FROM MediaItemHistory WHERE MediaItemID=@1 AND (Status=@2 OR Status=@3 OR Status=@4) ORDER BY OperationDate ASC";
            if (new MediaItemHistory().SelectFromDB<MediaItemHistory>(sql,
                    new object[] { _mediaItem.ID.Value,
                                   (byte)CIPRemoteConstants.XmlUpdateOperationStatus.Todo,
                                   (byte)CIPRemoteConstants.XmlUpdateOperationStatus.ValidationError,
                                   (byte)CIPRemoteConstants.XmlUpdateOperationStatus.PendingValidation },
                    false, out list) != TorvoLinReturnCode.General.Default.OK)
            {
                return false;
            }
            if (list != null)
            {
                foreach (MediaItemHistory operation in list)
                {
                    if (!_operations.ContainsKey(operation.AssetItemGuid.Value))
                    {
                        _operations.Add(operation.AssetItemGuid.Value, new List<MediaItemHistory>());
                    }
                    _operations[operation.AssetItemGuid.Value].Add(operation);
                }
            }
            return true;
        }
    }
}
