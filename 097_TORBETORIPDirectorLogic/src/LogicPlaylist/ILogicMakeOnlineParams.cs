/*
 * Declares the parameters for making a playlist online, addressed by LsmSerialNum, ChannelNum and
 * LsmPage. It also carries one restore action and a flag covering linked playlists.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    //Interface for Action : MakeOnline - EP >= 4.10
    internal interface ILogicMakeOnlineParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem PlItem { get; set; }
        UInt32 LsmSerialNum { get; set; }
        byte ChannelNum { get; set; }
        int LsmPage { get; set; }
        /// <summary>
        /// ReturnTickets is a settable list of unsigned ticket numbers held on the params object.
        /// </summary>
        List<uint> ReturnTickets { get; set; }
        CIPRemoteConstants.ActionRestoreForElemPlaylist ActionForRestore { get; set; }
        bool MakeOnlineLinkedPl { get; set; }
    }
}
