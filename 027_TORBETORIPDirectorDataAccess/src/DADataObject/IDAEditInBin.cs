namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Pairs an edit with its place in a bin; the setters let the bin loader fill both fields.
    /// </summary>
    internal interface IDAEditInBin
    {
        /// <summary>
        /// Gets or sets the edit.
        /// </summary>
        /// <value>The edit.</value>
        IDAEdit Edit
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        /// <value>The position.</value>
        int Position
        {
            get;
            // Order within the bin; the contract does not require positions to be unique.
            set;
        }
    }
}
