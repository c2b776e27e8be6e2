namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Adds a row ID to the serial number and number pair.
    /// </summary>
    internal interface IDAIDLsmSerialNumNum : IDALsmSerialNumNum
    {
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        int ID
        {
            get;
            set;
        }
    }
}
