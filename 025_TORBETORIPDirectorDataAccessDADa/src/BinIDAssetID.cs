namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Gestion des descripteur de BinID et AssetyID
    /// </summary>
    internal class BinIDAssetID : IDABinIDAssetID
    {
        #region Properties

        /// <summary>
        /// Get BinID
        /// </summary>
        public int BinID { get; private set; }

        /// <summary>
        /// Get AssetyID
        /// </summary>
        public int AssetID { get; private set; }

        #endregion

        /// <summary>
        /// Constructeur de la classe <see cref="BinIDAssetID"/>
        /// </summary>
        /// <param name="_binID"><see cref="BinID"/></param>
        /// <param name="_assetID"><see cref="AssetID"/></param>
        public BinIDAssetID(int _binID, int _assetID)
        {
            // Both values are fixed at construction; the setters are private, so the pair cannot
            // change afterwards.
            BinID = _binID;
            AssetID = _assetID;
        }
    }
}
