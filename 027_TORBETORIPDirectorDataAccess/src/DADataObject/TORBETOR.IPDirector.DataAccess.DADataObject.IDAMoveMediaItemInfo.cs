/*
 * A plain read-write bag of four storage-related values. Unlike the data-object interfaces here,
 * it uses bare types with setters and has no base interface.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    internal interface IDAMoveMediaItemInfo {
        
        int StorageID {
            get;
            set;
        }
        
        string FullPath {
            get;
            set;
        }
        
        string StorageUncPath {
            get;
            set;
        }
        
        string StorageName {
            get;
            set;
        }
    }
}
