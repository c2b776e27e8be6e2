/*
 * Holds one storage location as a settable StorageID, FullPath and FileName;
 * GetMediaItemStorageInfo returns lists of it.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAMediaItemStorageInfo
    {
        int StorageID
        {
            get;
            set;
        }

        string FullPath
        {
            get;
            set;
        }

        string FileName
        {
            get;
            set;
        }
    }
}
