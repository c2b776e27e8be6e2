/*
 * Holds a serializable description of a clip that can be changed: the item ID and name, a
 * duration, a video format byte, a thumbnail path, and the LSM key, serial number, camera and ID
 * for both the item and its virtual asset.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    internal class LinkedClipInfo : IDALinkedClipInfo
    {
        public Int32 AssetItemID
        {
            get;
            set;
        }
        public string AssetItemName
        {
            get;
            set;
        }
        /// <summary>
        /// The duration is a plain Int32, and this type does not fix its unit.
        /// </summary>
        public Int32 AssetTCDuration
        {
            get;
            set;
        }
        public byte AssetItemVideoFormat
        {
            get;
            set;
        }
        public string AssetItemDisplayLsmKey
        {
            get;
            set;
        }
        public string AssetThumbnailTCRefPath
        {
            get;
            set;
        }
        /// <summary>
        /// The serial numbers and LSM IDs are nullable on both sides. AssetItemID, AssetTCDuration
        /// and AssetItemVideoFormat are not nullable and read as 0 when unset.
        /// </summary>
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
        public short? AssetItemLsmID
        {
            get;
            set;
        }
        public string AssetVirtualDisplayLsmKey
        {
            get;
            set;
        }
        public uint? AssetVirtualLsmSerialNum
        {
            get;
            set;
        }
        public string AssetVirtualCamera
        {
            get;
            set;
        }
        public short? AssetVirtualLsmID
        {
            get;
            set;
        }
    }
}
