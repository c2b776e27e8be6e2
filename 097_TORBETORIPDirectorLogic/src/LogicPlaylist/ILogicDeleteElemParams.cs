/*
 * Parameters for deleting a list of elements from one playlist, plus three behaviour flags.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicDeleteElemParams : ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl {get; set;}

        List<ILogicIpdBasedPlaylistElem> ElemsToDelete {get; set;}
        /// <summary>
        /// DisplayMessage, AddToClipBoard and SendCheckModification are independent switches set by
        /// the caller.
        /// </summary>
        bool DisplayMessage {get; set;}
        bool AddToClipBoard { get; set; }
		bool SendCheckModification {get; set;}
    }
}
