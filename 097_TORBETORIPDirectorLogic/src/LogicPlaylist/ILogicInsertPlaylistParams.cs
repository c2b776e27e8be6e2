/*
 * Declares the parameters for inserting several source playlists, held in PlSrcList, into one
 * destination playlist at the position given by DestGuid and ParentGuid.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    //interface for Inserting Playlist with elem link.
    //for EP < 4.20 & GangManager
    internal interface ILogicInsertPlaylistParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        List<ILogicIpdBasedPlaylistItem> PlSrcList { get; set; }
        ILogicIpdBasedPlaylistItem DestPl { get; set; }
        Guid DestGuid { get; set; }
        Guid ParentGuid { get; set; }
    }
}
