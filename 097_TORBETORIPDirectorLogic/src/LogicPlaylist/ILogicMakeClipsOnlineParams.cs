/*
 * Declares the parameters for making the clips of one playlist online: the playlist and a CopyLong
 * flag.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    //Interface for Action : MakeClipsOnline - EP < 4.10
    internal interface ILogicMakeClipsOnlineParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        bool CopyLong { get; set; }
    }
}
