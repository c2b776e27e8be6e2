/*
 * Parameters for flattening playlists, given as an ID array, to a destination set by
 * DestinationSN, page and bank, with a timecode map.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicFlattenToXTParams : ILogicActionParamsBase
    {
        int[] PlIds { get; set; }
		uint DestinationSN {get; set;}
        byte DestinationPage { get; set; }
        byte DestinationBank { get; set; }
        bool ExportPLEditRec { get; set; }
        Dictionary<int, TimeCode> TcRefDico { get; set; }
    }
}
