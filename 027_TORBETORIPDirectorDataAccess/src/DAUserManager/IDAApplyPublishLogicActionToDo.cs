/*
 * Gathers the broadcast work a publish step leaves to do: an optional bin update, published flags,
 * nullable playlist, timeline and keyword-grid IDs, and lists of bin-rule and grid-refresh items.
 * Both lists have getters only, so callers fill them in place rather than replace them.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    interface IDAApplyPublishLogicActionToDo
    {
        IDABroadCastBinUpdatedLogicToDo BroadCastBinUpdated { get; set; }
        bool BroadCastBinPublished { get; set; }
        bool BroadCastEventPublished { get; set; }
        Nullable<int> BroadcastPLUpdated { get; set; }
        Nullable<int> BroadcastTimelineIPUpdated { get; set; }
        List<IDAPerformBinRulesLogicToDo> PerformBinRulesList { get; }
        List<IDABroadCastRefreshGridToDo> BroadCastRefreshGrid { get; }
        Nullable<Int32> BroadCastKeywordGridPublished { get; set; }
    }
}
