namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Adds the fill/key row ID to the position and type.
    /// </summary>
    internal interface IDAFillAndKeyInfo : IDAFillAndKeyPosType
    {
        /// <summary>
        /// Gets or sets the fill key id.
        /// </summary>
        /// <value>
        /// The fill key id.
        /// </value>
        int FillKeyId
        {
            get;
            set;
        }
    }
}
