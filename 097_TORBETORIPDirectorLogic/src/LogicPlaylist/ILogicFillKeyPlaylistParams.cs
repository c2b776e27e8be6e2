/*
 * Pairs one key playlist item with a list of fill playlist items, so one key can take several
 * fills.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicFillKeyPlaylistParams : ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem PlItemKey { get; set; }

        List<ILogicIpdBasedPlaylistItem> PlItemFillList { get; set; }

    }
}
