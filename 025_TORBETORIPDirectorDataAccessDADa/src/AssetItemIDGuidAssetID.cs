/*
 * Carries an asset item's integer ID and Guid together with an asset ID and name, an LSM serial
 * number and LSM ID, three string identifiers and an item type, all freely settable; the class
 * does no validation or lookup, so readers of the interface see exactly what a caller last
 * assigned.
 */
#region Usings
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class AssetItemIDGuidAssetID : IDAAssetItemIDGuidAssetID
    {
        #region Accessors
        public int AssetItemID
        {
            get;
            set;
        }
        public Guid AssetItemGuid
        {
            get;
            set;
        }
        public int AssetID
        {
            get;
            set;
        }
        public string AssetName
        {
            get;
            set;
        }
        public uint LsmSerialNum
        {
            get;
            set;
        }
        public short LsmID
        {
            get;
            set;
        }
        public string ClipLouthID
        {
            get;
            set;
        }
        public string VarID
        {
            get;
            set;
        }
        public string ClipMaterialID
        {
            get;
            set;
        }
        public CIPRemoteConstants.AssetItemType Type
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Starts every field at a sentinel rather than the C# default: -1 for the signed IDs,
        /// Guid.Empty, empty strings instead of null, and type Clip; LsmSerialNum is unsigned, so
        /// it uses 0, which can't be told apart from a real zero serial.
        /// </summary>
        public AssetItemIDGuidAssetID()
        {
            AssetItemID = -1;
            AssetItemGuid = Guid.Empty;
            AssetID = -1;
            AssetName = string.Empty;
            LsmSerialNum = 0;
            LsmID = -1;
            ClipLouthID = string.Empty;
            VarID = string.Empty;
            ClipMaterialID = string.Empty;
            Type = CIPRemoteConstants.AssetItemType.Clip;
        }
    }
}
