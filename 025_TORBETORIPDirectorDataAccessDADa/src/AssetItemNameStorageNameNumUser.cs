/*
 * Holds an item name, a storage name and a byte user number, all of which can be set.
 * AssetItemNameLsmIdCamStorageNameNumUser inherits from this class to add two more members.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class AssetItemNameStorageNameNumUser : IDAAssetItemNameStorageNameNumUser
    {
        public String AssetItemName
        {
            get;
            set;
        }

        public String StorageName
        {
            get;
            set;
        }

        public byte StorageNumUser
        {
            get;
            set;
        }
    }
}
