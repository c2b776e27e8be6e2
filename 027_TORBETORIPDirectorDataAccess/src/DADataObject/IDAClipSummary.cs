using System;

using System.Runtime.InteropServices;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Classe d'informations clips résumé
    /// </summary>
    internal interface IDAClipSummary
    {     
        #region Public Properties
        /// <summary>
        /// Gets or sets the asset item ID.
        /// </summary>
        /// <value>The asset item ID.</value>
        int AssetItemID { get; set; }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the name of the asset.
        /// </summary>
        /// <value>The name of the asset.</value>
        string AssetName { get; set; }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the asset item GUID, remote name.
        /// </summary>
        /// <value>The asset item GUID.</value>
        Guid AssetItemGuid { get; set; }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the media item louth ID.
        /// </summary>
        /// <value>The media item louth ID.</value>
        string MediaItemLouthID { get; set; }
        #endregion

        #region
        /// <summary>
        /// Gets or sets the asset item display lsm key. clip display
        /// </summary>
        /// <value>The asset item display lsm key.</value>
        string AssetItemDisplayLsmKey { get; set; }
        #endregion

        #region
        /// <summary>
        /// Gets or sets the asset item lsm ID.
        /// </summary>
        /// <value>The asset item lsm ID.</value>
        Nullable<short> AssetItemLsmID { get; set; }
        #endregion

        #region
        /// <summary>
        /// Gets or sets the asset item lsm serial num.
        /// </summary>
        /// <value>The asset item lsm serial num.</value>
        Nullable<uint> AssetItemLsmSerialNum { get; set; }
        #endregion

        #region
        /// <summary>
        /// Gets or sets the asset item camera.
        /// </summary>
        /// <value>The asset item camera.</value>
        string AssetItemCamera { get; set; }
        #endregion

        #region
        /// <summary>
        /// Gets or sets the asset virtual display lsm key. clip display
        /// </summary>
        /// <value>The asset virtual display lsm key.</value>
        string AssetVirtualDisplayLsmKey { get; set; }
        #endregion

        #region
        /// <summary>
        /// Gets or sets the asset virtual lsm ID.
        /// </summary>
        /// <value>The asset virtual lsm ID.</value>
        Nullable<short> AssetVirtualLsmID { get; set; }
        #endregion

        #region
        /// <summary>
        /// Gets or sets the asset virtual lsm serial num.
        /// </summary>
        /// <value>The asset virtual lsm serial num.</value>
        Nullable<uint> AssetVirtualLsmSerialNum { get; set; }
        #endregion

        #region
        /// <summary>
        /// Gets or sets the asset virtual camera.
        /// </summary>
        /// <value>The asset virtual camera.</value>
        string AssetVirtualCamera { get; set; }
        #endregion

        #region
        /// <summary>
        /// Gets or sets the asset item var ID.
        /// </summary>
        /// <value>The asset item var ID.</value>
        string AssetItemVarID { get; set; }
        #endregion

        #region
        /// <summary>
        /// Gets or sets the asset item clip louth ID. Original id
        /// </summary>
        /// <value>The asset item clip louth ID.</value>
        string AssetItemClipLouthID { get; set; }
        #endregion
    }
}
