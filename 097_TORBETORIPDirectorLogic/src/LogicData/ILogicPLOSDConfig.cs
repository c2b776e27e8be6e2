/*
 * Holds OSD display settings for six channels, each with a LogicGlobalOSDMode and a
 * LogicPLOSDMode, plus a TC flag, clip Info and two remaining-time display options.
 */
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicPLOSDConfig
    {
        /// <summary>
        /// Each channel is its own numbered property, not a collection, so a seventh channel means
        /// new members here and in every implementation.
        /// </summary>
        LogicGlobalOSDMode Chan1GlobalMode { get; set; }
        LogicGlobalOSDMode Chan2GlobalMode { get; set; }
        LogicGlobalOSDMode Chan3GlobalMode { get; set; }
        LogicGlobalOSDMode Chan4GlobalMode { get; set; }
        LogicGlobalOSDMode Chan5GlobalMode { get; set; }
        LogicGlobalOSDMode Chan6GlobalMode { get; set; }

        LogicPLOSDMode Chan1Mode { get; set; }
        LogicPLOSDMode Chan2Mode { get; set; }
        LogicPLOSDMode Chan3Mode { get; set; }
        LogicPLOSDMode Chan4Mode { get; set; }
        LogicPLOSDMode Chan5Mode { get; set; }
        LogicPLOSDMode Chan6Mode { get; set; }

        bool TC { get; set; }
        LogicPLOSDClipInfo Info { get; set; }
        /// <summary>
        /// Both remaining-time settings share the LogicPLOSDDisplayRemainingTime type.
        /// </summary>
        LogicPLOSDDisplayRemainingTime TimeTransition { get; set; }
        LogicPLOSDDisplayRemainingTime TimePlaylistElement { get; set; }
    }
}
