

/*
 * Declares the settable parameters for inserting a freeze on a playlist element. It combines a
 * TimeCode position with an unsigned Field value, an unsigned duration, and enum choices for
 * freeze type and insert mode.
 */
using TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.Logic.LogicAction;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    // Interface for insert freeze action for playlist - RecW SubGUI
    internal interface ILogicInsertFreezeParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        ILogicIpdBasedPlaylistElem Elem { get; set; }
        uint Field { get; set; }
        uint Duration { get; set; }
        TimeCode FreezeTc { get; set; }
        CIPRemoteConstants.ElemFreezeMode FreezeType { get; set; }
        CIPRemoteConstants.InsertMode InsertMode { get; set; }
    }
}
