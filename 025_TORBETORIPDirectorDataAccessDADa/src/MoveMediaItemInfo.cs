namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Describes where a media item is moved to. The constructor marks every field as unset.
    /// </summary>
    internal class MoveMediaItemInfo : IDAMoveMediaItemInfo
    {
        private string m_FullPath;
        private int m_StorageID;
        private string m_StorageName;
        private string m_StorageUncPath;


        /// <summary>
        /// Get or set the storageID informations
        /// </summary>
        public int StorageID
        {
            get
            {
                return m_StorageID;
            }
            set
            {
                m_StorageID = value;
            }
        }

        /// <summary>
        /// Get or set the mediaItem full path.
        /// </summary>
        public string FullPath
        {
            get
            {
                return m_FullPath;
            }
            set
            {
                m_FullPath = value;
            }
        }

        /// <summary>
        /// Get or set the storage name.
        /// </summary>
        public string StorageName
        {
            get
            {
                return m_StorageName;
            }
            set
            {
                m_StorageName = value;
            }
        }

        /// <summary>
        /// Get or set the storage Unc Path.
        /// </summary>
        public string StorageUncPath
        {
            get
            {
                return m_StorageUncPath;
            }
            set
            {
                m_StorageUncPath = value;
            }
        }

        public MoveMediaItemInfo()
        {
            m_FullPath = null;
            // -1 marks an unset storage ID, since real storage IDs set by callers replace it.
            m_StorageID = -1;
            m_StorageName = null;
            m_StorageUncPath = null;

        }
    }
}
