using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Gestion des desc. AssetItem ID, Guid et Asset Guid<see cref="AssetItemIDGuidAssetIDGuid"/>
    /// </summary>
    internal class AssetItemIDGuidAssetIDGuid : AssetItemIDGuidAssetID, IDAAssetItemIDGuidAssetIDGuid
    {
        #region IDAAssetItemIDGuidAssetIDGuid Members

        /// <summary>
        /// The AssetItem ID and Guid members come from the AssetItemIDGuidAssetID base class; only
        /// the asset Guid is added here.
        /// </summary>
        public Guid AssetGuid { get; set; }

        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public AssetItemIDGuidAssetIDGuid()
        {
            // Guid.Empty stands for an asset Guid that has not been set yet.
            AssetGuid = Guid.Empty;
        }
    }
}
