/*
 * Holds a serializable description of a clip that can be changed. It carries asset and item IDs, a
 * GUID, a name, Louth IDs, a var ID and a source name. It also carries the LSM key, ID, serial
 * number and camera for both the item and its virtual asset.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    internal class LastestCreatedClipInfo : IDALastestCreatedClipInfo
    {
        /// <summary>
        /// AssetID and AssetItemID are not nullable, so they read as 0 when unset. The LSM IDs and
        /// serial numbers are nullable instead.
        /// </summary>
        public Int32 AssetID
        {
            get;
            set;
        }
        public Int32 AssetItemID
        {
            get;
            set;
        }
        public Guid AssetItemGuid
        {
            get;
            set;
        }
        public string AssetItemName
        {
            get;
            set;
        }
        public string MediaItemLouthID
        {
            get;
            set;
        }
        public string AssetItemDisplayLsmKey
        {
            get;
            set;
        }
        public Int16? AssetItemLsmID
        {
            get;
            set;
        }
        public uint? AssetItemLsmSerialNum
        {
            get;
            set;
        }
        public string AssetItemCamera
        {
            get;
            set;
        }
        public string AssetItemVarID
        {
            get;
            set;
        }
        public string AssetItemClipLouthID
        {
            get;
            set;
        }
        public string AssetVirtualDisplayLsmKey
        {
            get;
            set;
        }
        public Int16? AssetVirtualLsmID
        {
            get;
            set;
        }
        /// <summary>
        /// The virtual asset's serial number is named AssetVirtualIDALsmSerialNum, while the item's
        /// is named AssetItemLsmSerialNum. Any binding by name must use this exact spelling.
        /// </summary>
        public uint? AssetVirtualIDALsmSerialNum
        {
            get;
            set;
        }
        public string AssetVirtualCamera
        {
            get;
            set;
        }
        public string AssetItemSourceName
        {
            get;
            set;
        }
    }
}
