/*
 * Parameters for inserting bins, listed by Int32 ID, into a playlist at a destination Guid under a
 * parent Guid.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicInsertBinParams : ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl {get; set; }
        List<Int32> Bins { get; set; }
        System.Guid DestGuid { get; set; }
		System.Guid ParentGuid {get; set;}
    }
}
