/*
 * Action parameters for building a loop from a list of elements in one playlist.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicAddLoopParams: ILogicActionParamsBase
    {
		///Playlist where the loop must be create
		ILogicIpdBasedPlaylistItem Pl {get; set;}
		List<ILogicIpdBasedPlaylistElem> ElemToLoop {get; set;}
		
		/// <summary>
		/// Run count of the loop; as a ushort it ranges from 0 to 65535.
		/// </summary>
		ushort NbRunLoop {get; set;}
    }
}
