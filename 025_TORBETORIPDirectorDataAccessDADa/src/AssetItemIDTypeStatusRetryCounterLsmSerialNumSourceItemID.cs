/*
 * Read-only record of an asset item's ID and type, plus an optional serial number, retry counter,
 * source item ID and status, all set once through the constructor. The nullable types keep a
 * missing value distinct from zero.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.SqlClient;
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class AssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID : IDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID
    {
        public AssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID(int _id, uint? _lsmSerialNum, byte? _retryCounter, int? _sourceItemID, CIPRemoteConstants.SQLStatus? _status, CIPRemoteConstants.AssetItemType _type)
        {
            this.ID = _id;
            this.LsmSerialNum = _lsmSerialNum;
            this.RetryCounter = _retryCounter;
            this.SourceItemID = _sourceItemID;
            this.Status = _status;
            this.Type = _type;
        }

        #region IDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID Members

        /// <summary>
        /// Setters are protected, so outside code can read these values but cannot change them
        /// after construction.
        /// </summary>
        public int ID { get; protected set; }

        public uint? LsmSerialNum { get; protected set; }

        public byte? RetryCounter { get; protected set; }

        public int? SourceItemID { get; protected set; }

        public CIPRemoteConstants.SQLStatus? Status { get; protected set; }

        public CIPRemoteConstants.AssetItemType Type { get; protected set; }
        #endregion
    }
}
