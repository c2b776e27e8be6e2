/*
 * Parameters for deleting playlists together with clips, where AssetItemChoice holds the selection
 * of asset items involved.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicDeletePlaylistAndClipsParams : ILogicActionParamsBase
    {
        List<ILogicIpdBasedPlaylistItem> PlToDelete { get; set; }

        ILogicSelectedAssetItemsChoice AssetItemChoice { get; set; }
    }
}
