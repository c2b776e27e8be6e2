/*
 * Declares the parameters for moving elements within one playlist to the position given by
 * DestGuid and ParentGuid. Despite its singular name, ElemToMove holds a list.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    //Interface for Move elem
    internal interface ILogicMoveElemParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        List<ILogicIpdBasedPlaylistElem> ElemToMove { get; set; }
        Guid DestGuid { get; set; }
        Guid ParentGuid { get; set; }
    }
}
