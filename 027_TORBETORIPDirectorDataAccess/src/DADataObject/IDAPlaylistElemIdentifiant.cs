/*
 * Declares the read-write integer identifiers of a playlist element, its index and the GUID of its
 * asset, with no behaviour of its own.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Identifiers of a playlist element.
    /// </summary>
    internal interface IDAPlaylistElemIdentifiant
    {
        int PlaylistElemID { get; set; }
        int Index { get; set; }
        int PlaylistElemAssetItemID { get; set; }
        int PlaylistItemID { get; set; }
        Guid AssetGuid { get; set; }
    }
}
