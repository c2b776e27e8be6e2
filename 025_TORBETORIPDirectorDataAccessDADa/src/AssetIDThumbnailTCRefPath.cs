using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Gestion des desc. Asset ID et Thumbnail TC Ref Path<see cref="AssetIDThumbnailTCRefPath"/>
    /// </summary>
    internal class AssetIDThumbnailTCRefPath : IDAAssetIDThumbnailTCRefPath
    {
        #region Attributs

        /// <summary>
        /// Get/Set AssetID
        /// </summary>
        public Int32 ID { get; set; }

        /// <summary>
        /// Get/Set ThumbnailTCRefPath
        /// </summary>
        public String ThumbnailTCRefPath { get; set; }

        #endregion
    }
}
