/*
 * Adds an Int16 LSM ID and a camera string to the inherited item name, storage name and user
 * number, and all of them can be set publicly.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Tuple container for AssetItemNameLsmIdCamStorageNameNumUser query
    /// </summary>
    internal class AssetItemNameLsmIdCamStorageNameNumUser : AssetItemNameStorageNameNumUser, IDAAssetItemNameLsmIdCamStorageNameNumUser
    {
        public Int16 AssetItemLsmId
        {
            get;
            set;
        }

        public String AssetItemCamera
        {
            get;
            set;
        }
    }
}
