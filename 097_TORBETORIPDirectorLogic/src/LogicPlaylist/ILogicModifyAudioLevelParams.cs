/*
 * Declares the parameters for changing the audio level of several elements of one playlist. The
 * single Increase flag picks the direction.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    // Interface for modify audio level action for playlist elements
    internal interface ILogicModifyAudioLevelParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        List<ILogicIpdBasedPlaylistElem> Elems { get; set; }
        bool Increase { get; set; }
    }
}
