/*
 * Plain data carriers that the data-access layer hands out behind IDA* interfaces for asset items.
 * They hold an item's link to an asset, its camera, LSM ID and serial number, archive defaults,
 * and the details needed to move an item to another asset. Types with read-only properties take
 * every value in their constructor and cannot be changed afterwards. The others expose setters,
 * and most give their fields starting values in a parameterless constructor. Two types derive from
 * AssetItemAsset and pass the item/asset ID pair to its constructor.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    class ArchiveDefaultInfo : IDAArchiveDefaultInfo
    {
        private UInt32 m_LsmSerialNum;
        public UInt32 LsmSerialNum
        {
            get { return m_LsmSerialNum; }
            set { m_LsmSerialNum = value; }
        }

        private Int16 m_LsmID;
        public Int16 LsmID
        {
            get { return m_LsmID; }
            set { m_LsmID = value; }
        }

        private Char m_Camera;
        public Char Camera
        {
            get { return m_Camera; }
            set { m_Camera = value; }
        }

        private byte m_XFileStatus;
        public byte XFileStatus
        {
            get { return m_XFileStatus; }
            set { m_XFileStatus = value; }
        }

        private String m_Name;
        public String Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        private Int32 m_AssetID;
        public Int32 AssetID
        {
            get { return m_AssetID; }
            set { m_AssetID = value; }
        }

        private Int32 m_Category;
        public Int32 Category
        {
            get { return m_Category; }
            set { m_Category = value; }
        }

        /// <summary>
        /// AssetID starts at -1 while the other numbers start at 0. Camera starts at the null
        /// character, and Name starts as an empty string rather than null.
        /// </summary>
        public ArchiveDefaultInfo()
        {
            m_LsmSerialNum = 0;
            m_LsmID = 0;
            m_Camera = '\0';
            m_XFileStatus = 0;
            m_Name = String.Empty;
            m_AssetID = -1;
            m_Category = 0;
        }
    }

    /// <summary>
    /// Immutable item/asset ID pair: both values are fixed by the constructor and there are no
    /// setters.
    /// </summary>
    class AssetItemAsset : IDAAssetItemAsset
    {
        private Int32 m_AssetItemID;
        public Int32 AssetItemID { get { return m_AssetItemID; } }

        private Int32 m_AssetID;
        public Int32 AssetID { get { return m_AssetID; } }

        public AssetItemAsset(Int32 _assetItemID, Int32 _assetID)
        {
            m_AssetItemID = _assetItemID;
            m_AssetID = _assetID;
        }
    }

    /// <summary>
    /// Auto-properties with no constructor, so an instance starts with ID 0 and VarID null until a
    /// caller sets them.
    /// </summary>
    class AssetItemIDVarID : IDAAssetItemIDVarID
    {
        public Int32 ID { get; set; }
        public String VarID { get; set; }
    }

    class AssignAssetItemToAssetInfo : IDAAssignAssetItemToAssetInfo
    {
        private Int32 m_assetItemID;
        public Int32 AssetItemID
        {
            get { return m_assetItemID; }
            set { m_assetItemID = value; }
        }

        private Int32 m_oldAssetID;
        public Int32 OldAssetID
        {
            get { return m_oldAssetID; }
            set { m_oldAssetID = value; }
        }

        private CIPRemoteConstants.Mode m_oldAssetItemMode;
        public CIPRemoteConstants.Mode OldAssetItemMode
        {
            get { return m_oldAssetItemMode; }
            set { m_oldAssetItemMode = value; }
        }

        private String m_oldOwner;
        public String OldOwner
        {
            get { return m_oldOwner; }
            set { m_oldOwner = value; }
        }

        private Guid m_assetItemGuid;
        public Guid AssetItemGuid
        {
            get { return m_assetItemGuid; }
            set { m_assetItemGuid = value; }
        }

        /// <summary>
        /// An unfilled instance carries -1 for both IDs, mode EXTERNAL, a null owner and
        /// Guid.Empty. The setters then overwrite each value independently.
        /// </summary>
        public AssignAssetItemToAssetInfo()
        {
            m_assetItemID = -1;
            m_oldAssetID = -1;
            m_oldAssetItemMode = CIPRemoteConstants.Mode.EXTERNAL;
            m_oldOwner = null;
            m_assetItemGuid = Guid.Empty;
        }
    }

    /// <summary>
    /// Adds a pending-operation byte to the inherited ID pair. All three values are fixed at
    /// construction.
    /// </summary>
    class AssetItemAssetOperationPending : AssetItemAsset, IDAAssetItemAssetOperationPending
    {
        private Byte m_operationPending;
        public Byte OperationPending { get { return m_operationPending; } }

        public AssetItemAssetOperationPending(Int32 _assetItemID, Int32 _assetID, byte _operationPending)
            : base(_assetItemID, _assetID)
        {
            m_operationPending = _operationPending;
        }
    }

    /// <summary>
    /// Read-only snapshot of an item's recording identity. The strings are stored exactly as
    /// passed, so they can be null.
    /// </summary>
    class AssetItemInfo : IDAAssetItemInfo
    {
        private Char m_camera;
        public Char Camera { get { return m_camera; } }

        private Int16 m_lsmID;
        public Int16 LsmID { get { return m_lsmID; } }

        private UInt32 m_lsmSerialNum;
        public UInt32 LsmSerialNum { get { return m_lsmSerialNum; } }

        private String m_name;
        public String Name { get { return m_name; } }

        private String m_sourceLouthID;
        public String SourceLouthID { get { return m_sourceLouthID; } }

        public AssetItemInfo(Char _camera, Int16 _lsmID, UInt32 _lsmSerialNum, String _name, String _sourceLouthID)
        {
            m_camera = _camera;
            m_lsmID = _lsmID;
            m_lsmSerialNum = _lsmSerialNum;
            m_name = _name;
            m_sourceLouthID = _sourceLouthID;
        }
    }

    /// <summary>
    /// Mutable pair with no constructor: ID starts at 0 and PrimaryTypeTCSource at the enum's
    /// default value.
    /// </summary>
    class AssetItemIDPrimaryTypeTCSource : IDAAssetItemIDPrimaryTypeTCSource
    {
        public Int32 ID { get; set; }
        public CIPRemoteConstants.TC_PRIMARY PrimaryTypeTCSource { get; set; }
    }

    /// <summary>
    /// Extends the ID pair with camera, LSM ID and serial number. The base constructor stores the
    /// IDs before this constructor sets the rest, and none of the values can change afterwards.
    /// </summary>
    class AssetItemAssetLsmIDLsmSerialNumCamera : AssetItemAsset, IDAAssetItemAssetLsmIDLsmSerialNumCamera
    {
        private Char m_camera;
        public Char Camera { get { return m_camera; } }

        private Int16 m_lsmID;
        public Int16 LsmID { get { return m_lsmID; } }

        private UInt32 m_lsmSerialNum;
        public UInt32 LsmSerialNum { get { return m_lsmSerialNum; } }

        public AssetItemAssetLsmIDLsmSerialNumCamera(Int32 _assetItemID, Int32 _assetID, Char _camera, Int16 _lsmID, UInt32 _lsmSerialNum)
            : base(_assetItemID, _assetID)
        {
            m_camera = _camera;
            m_lsmID = _lsmID;
            m_lsmSerialNum = _lsmSerialNum;
        }
    }
}
