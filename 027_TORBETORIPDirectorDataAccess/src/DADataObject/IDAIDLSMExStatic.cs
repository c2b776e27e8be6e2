namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Factory access for LSM IDs.
    /// </summary>
    internal interface IDAIDLSMExStatic
    {
        /// <summary>
        /// Gets the LSM identifier of an asset item.
        /// </summary>
        /// <param name="_assetItemId">The asset item id.</param>
        /// <returns>The LSM identifier.</returns>
        IDAIDLSMEx FromAssetItemId(int _assetItemId);

        /// <summary>
        /// Gets the empty LSM identifier.
        /// </summary>
        /// <value>The empty LSM identifier.</value>
        IDAIDLSMEx Empty
        {
            // The shared empty value; IsEmpty should be true for it.
            get;
        }
    }
}
