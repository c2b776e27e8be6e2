/*
 * Declares the parameters for adding a list of new tags to one element of a playlist, with a flag
 * for sending a playlist modification check.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    //Interface for action : insert tags on a playlist element
    internal interface ILogicInsertTagParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        ILogicIpdBasedPlaylistElem Elem { get; set; }
        List<ILogicIpdBasedPlaylistTag> NewTags { get; set; }

        bool SendCheckPlaylistModification { get; set; }
    }
}
