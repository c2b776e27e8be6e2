/*
 * Describes a recorder channel by its media item identifier, its source item (serial number, name,
 * number, MS list) and its storage (name, user number, serial number). The constructor sets those
 * eight values, and their setters are protected. AssetItemAssetID and Mode are publicly settable
 * and not constructor parameters, so they keep their defaults until a caller assigns them: 0 and
 * the enum's zero value.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class RecorderChannel : IDARecorderChannel
    {


        public string MediaItemLouthID 
        {
            get;
            protected set;
        }
        public System.Nullable<uint> SourceItemLsmSerialNum 
        {
            get;
            protected set;
        }
        public string SourceItemName 
        {
            get;
            protected set;
        }
        public System.Nullable<byte> SourceItemNum
        {
            get;
            protected set;
        }
        public System.Nullable<int> SourceMSListID
        {
            get;
            protected set;
        }
        public string StorageName
        {
            get;
            protected set;
        }
        public System.Nullable<byte> StorageNumUser
        {
            get;
            protected set;
        }
        public System.Nullable<uint> StorageSerialNumber
        {
            get;
            protected set;
        }
   

        public int AssetItemAssetID
        {
            get;
            set;
        }

        public CIPRemoteConstants.Mode
            Mode
        {
            get;
            set;
        }

     

        /// <summary>
        /// Copies each argument unchanged. No check ties the storage fields to the source fields,
        /// so any mix of nulls is stored as given.
        /// </summary>
        public RecorderChannel(string _mediaItemLouthID, 
                               uint?  _sourceItemLsmSerialNum, 
                               string _sourceItemName, 
                               byte?  _sourceItemNum, 
                               int?   _sourceMSListID, 
                               string _storageName, 
                               byte?  _storageNumUser, 
                               uint?  _storageSerialNumber)
        {
            MediaItemLouthID        = _mediaItemLouthID;
            SourceItemLsmSerialNum  = _sourceItemLsmSerialNum;
            SourceItemName          = _sourceItemName;
            SourceItemNum           = _sourceItemNum;
            SourceMSListID          = _sourceMSListID;
            StorageName             = _storageName;
            StorageNumUser          = _storageNumUser;
            StorageSerialNumber     = _storageSerialNumber;
        }
    }    
}
