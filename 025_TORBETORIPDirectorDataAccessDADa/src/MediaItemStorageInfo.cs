namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// store the informations needed when creating an mediaItem
    /// </summary>
    internal class MediaItemStorageInfo : IDAMediaItemStorageInfo
    {
        /// <summary>
        /// Get or set the id of a storage
        /// </summary>
        public int StorageID
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the full path of a media item.
        /// </summary>
        public string FullPath
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the filename of a media item.
        /// </summary>
        public string FileName
        {
            get;
            set;
        }
    }
}
