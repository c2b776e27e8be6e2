using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Provide enought informations to identify a playlist element
    /// </summary>
    internal class PlaylistElemIdentifiant : IDAPlaylistElemIdentifiant
    {
        /// <summary>
        /// All integer identifiers start at -1 and the guid at Guid.Empty. Callers can therefore
        /// test for "not set" without a separate flag.
        /// </summary>
        public PlaylistElemIdentifiant()
        {
            PlaylistElemID = -1;
            // -1 means no index has been assigned. Any real index a caller sets replaces it.
            Index = -1;
            PlaylistElemAssetItemID = -1;
            PlaylistItemID = -1;
            AssetGuid = Guid.Empty;
        }

        /// <summary>
        /// Get or set the ID of the playlist element.
        /// </summary>
        public int PlaylistElemID
        {
            get; 
            set;
        }

        /// <summary>
        /// Get or set the index of the playlist element.
        /// </summary>
        public int Index
        {
            get; 
            set;
        }

        /// <summary>
        /// Get or set the play element assetitem ID
        /// </summary>
        public int PlaylistElemAssetItemID
        {
            get; 
            set;
        }

        /// <summary>
        /// Get or set the playlist Item ID.
        /// </summary>
        public int PlaylistItemID
        {
            get; 
            set;
        }

        /// <summary>
        /// Get or set the play element assetitem guid
        /// </summary>
        public Guid AssetGuid
        {
            get;
            set;
        }
    }
}
