using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Playlist information used to delete unused playlists.
    /// </summary>
    internal interface IDAPlaylistInfoForDeleteUnused
    {
    }
}
