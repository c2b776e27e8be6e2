namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Row ID with an optional target and an optional directory.
    /// </summary>
    internal interface IDAIDTargetIDDirectoryID
    {
        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>The ID.</value>
        int ID
        {
            get;
        }

        /// <summary>
        /// Gets the target ID.
        /// </summary>
        /// <value>The target ID.</value>
        int? TargetID
        {
            // Null means there is no target.
            get;
        }

        /// <summary>
        /// Gets the directory ID.
        /// </summary>
        /// <value>The directory ID.</value>
        int? DirectoryID
        {
            // Null means there is no directory.
            get;
        }
        
    }
}
