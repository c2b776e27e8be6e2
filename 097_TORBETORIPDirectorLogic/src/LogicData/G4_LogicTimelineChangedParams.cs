/*
 * Declares plain settable contracts for timeline changes and commands. Unlike the
 * DataPrimitif-based records, every member is a bare property with a getter and a setter. The two
 * item interfaces share the AddTrack/Track ushort pair and differ only in their payload, a command
 * or a move item.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    //G4_LOGIC_TIMELINE_CHANGED_PARAMS - 1015
    [LogicDataInfo("G4_LOGIC_TIMELINE_CHANGED_PARAMS", "V1.0.0.3", 1015)]
    internal interface ILogicTimelineChangedParams
    {
        ILogicTleTimeline NewTimeline { get; set; }
        /// <summary>
        /// Three independent refresh flags, which can be set in any combination.
        /// </summary>
        bool Refresh { get; set; }
        bool RefreshE2A { get; set; }
        bool RefreshCurrentTransitions { get; set; }
        /// <summary>
        /// ForcedTransitions is a settable list and may be replaced wholesale.
        /// </summary>
        List<ILogicTleTransition> ForcedTransitions { get; set; }
    }

    [LogicDataInfo("G4_LOGIC_TIMELINE_AE_COMMAND_ITEM", "V1.0.0.0", 1020)]
    internal interface ILogicTimeLineCommandItem
    {
        ushort AddTrack { get; set; }
        ushort Track { get; set; }
        ILogicTimelineCommand Command { get; set; }
    }

    [LogicDataInfo("G4_LOGIC_TIMELINE_AE_ITEM_ITEM", "V1.0.0.0", 1021)]
    internal interface ILogicTimeLineItemItem
    {
        ushort AddTrack { get; set; }
        ushort Track { get; set; }
        LogicData.ILogicTimelineMoveItem Obj { get; set; }
    }
}
