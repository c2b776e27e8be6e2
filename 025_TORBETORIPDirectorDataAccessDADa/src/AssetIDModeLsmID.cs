using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Gestion des desc. <see cref="AssetIDModeLsmID"/>
    /// </summary>
    internal class AssetIDModeLsmID : IDAAssetIDModeLsmID
    {
        #region Attributs

        /// <summary>
        /// Get/Set AssetID
        /// </summary>
        public Int32 AssetID { get; set; }

        /// <summary>
        /// Get/Set Mode <see cref="CIPRemoteConstants.Mode"/>
        /// </summary>
        public CIPRemoteConstants.Mode Mode { get; set; }

        /// <summary>
        /// Get.Set LsmId
        /// </summary>
        public short LsmID { get; set; }

        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public AssetIDModeLsmID()
        {
            // Zero for every field is the state of a record that has not been filled yet.
            AssetID = 0;
            // Literal 0 converts implicitly to any enum, so Mode gets the member with value 0,
            // whether or not one is named.
            Mode = 0;
            LsmID = 0;
        }
    }
}
