/*
 * Declares a flat record that pairs a playlist's name and LsmID with a clip's name and LsmID, all
 * held as strings.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Playlist concerned by a restore.
    /// </summary>
    internal interface IDAPlaylistConcernedByRestore
    {
        string PlaylistName { get; set; }
        string LsmIDPlaylist { get; set; }
        string ClipName { get; set; }
        string LsmIDClip { get; set; }
    }
}
