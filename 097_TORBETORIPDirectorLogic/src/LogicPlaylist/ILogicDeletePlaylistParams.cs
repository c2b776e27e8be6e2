/*
 * Parameters for deleting a list of playlists, with flags to keep an offline copy and to delete
 * linked playlists.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicDeletePlaylistParams : ILogicActionParamsBase
    {
        List<ILogicIpdBasedPlaylistItem> PlToDelete { get; set; }

        bool KeepOfflineCopy { get; set; }
        bool DeleteLinkedPL { get; set; }
    }
}
