namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Pairs a file name with the name of the storage that holds it.
    /// </summary>
    internal interface IDAFileNameStorageName
    {
        /// <summary>
        /// Gets or sets the filename.
        /// </summary>
        /// <value>
        /// The filename.
        /// </value>
        string Filename
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the storage.
        /// </summary>
        /// <value>
        /// The name of the storage.
        /// </value>
        string StorageName
        {
            get;
            set;
        }
    }
}
