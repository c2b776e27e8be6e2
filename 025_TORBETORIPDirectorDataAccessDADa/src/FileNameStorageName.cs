/*
 * Pairs a file name with a storage name. Both strings can be set freely and may be null.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class FileNameStorageName : IDAFileNameStorageName
    {
        public string Filename
        {
            get;
            set;
        }

        public string StorageName
        {
            get;
            set;
        }
    }
}
