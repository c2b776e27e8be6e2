/*
 * Action parameters holding the list of playlist items the gang action operates on.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicGangPlaylistParams : ILogicActionParamsBase
    {
        List<ILogicIpdBasedPlaylistItem> PlItemList { get; set; }
    }
}
