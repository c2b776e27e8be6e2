using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Playlist item ID, LSM number and playlist element ID.
    /// </summary>
    internal interface IDAPlaylistItemIDLsmNumPlaylistElemID
    {
        int PlaylistItemID { get; set; }
        int PlaylistElemID { get; set; }
        uint LsmSerialNum { get; set; }
        int AssetID { get; set; }
        int AssetItemID { get; set; }
    }
}
