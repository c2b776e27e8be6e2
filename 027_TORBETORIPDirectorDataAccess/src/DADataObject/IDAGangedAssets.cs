using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Linked tree of ganged asset items.
    /// </summary>
    internal interface IDAGangedAssets : IDALinkedTree<IDAAssetItem>
    {
        #region Public methods
        /// <summary>
        /// Loads the asset list from LsmExId and mode.
        /// </summary>
        /// <param name="_AssetIDLsmEx">Mam Asset ID LSM Ex.</param>
        /// <param name="_Mode">Mode of search desired.</param>
        /// <returns>Return value is the result of the method (Succeed or not).</returns>
        ReturnCodeGeneric<bool> LoadFromDB(IDAIDLSMEx _AssetIDLsmEx, byte _Mode);

        /// <summary>
        /// Loads from Mam Asset ID of the AssetItem(Master)
        /// </summary>
        /// <param name="_AssetItemID">Mam Asset ID.</param>
        /// <returns>Return value is the result of the method (Succeed or not).</returns>
        ReturnCodeGeneric<bool> LoadFromDB(int _AssetItemID);

        /// <summary>
        /// Loads the Ganged assets of an asset item id with specific mode and type.
        /// </summary>
        /// <param name="_AssetItemID">The _Mam Asset ID.</param>
        /// <param name="_plMode">The _pl mode.</param>
        /// <param name="_plType">The _pl type.</param>
        /// <returns>TRUE if succeeded; false otherwise.</returns>
        ReturnCodeGeneric<bool> LoadFromDB(int _AssetItemID, CIPRemoteConstants.Mode _plMode, CIPRemoteConstants.AssetItemType _plType);

        #endregion Public methods
    }
}
