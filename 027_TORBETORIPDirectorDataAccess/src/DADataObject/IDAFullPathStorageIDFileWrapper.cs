using TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Enough to locate and open one media file: its path, its storage and its wrapper format.
    /// </summary>
    internal interface IDAFullPathStorageIDFileWrapper
    {
        /// <summary>
        /// Gets the full path.
        /// </summary>
        /// <value>
        /// The full path.
        /// </value>
        string FullPath { get; }
        /// <summary>
        /// Gets the storage ID.
        /// </summary>
        /// <value>
        /// The storage ID.
        /// </value>
        int StorageID { get; }
        /// <summary>
        /// Gets the file wrapper.
        /// </summary>
        /// <value>
        /// The file wrapper.
        /// </value>
        DAIpDirectorVideoWrapper FileWrapper { get; }
    }
}
