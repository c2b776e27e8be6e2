/*
 * Summarises a clip. It carries the asset item's GUID, ID and asset name, plus its LSM key, LSM
 * ID, serial number and camera. It carries the same four LSM values for the virtual asset, along
 * with a var ID and Louth identifiers.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The Serializable attribute lets formatters copy the whole object, including the backing
    /// field of every auto-property.
    /// </summary>
    [Serializable]
    internal class ClipSummary: IDAClipSummary
    {
        public Guid AssetItemGuid
        {
            get;
            set;
        }

        public Int32 AssetItemID
        {
            get;
            set;
        }

        public string AssetName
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

        /// <summary>
        /// The LSM IDs and serial numbers are nullable for both the item and the virtual asset, so
        /// either side can be missing on its own.
        /// </summary>
        public Int16? AssetItemLsmID
        {
            get;
            set;
        }

        public UInt32? AssetItemLsmSerialNum
        {
            get;
            set;
        }

        public string AssetItemCamera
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

        public UInt32? AssetVirtualLsmSerialNum
        {
            get;
            set;
        }

        public string AssetVirtualCamera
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
    }
}
