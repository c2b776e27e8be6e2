/*
 * Internal PLOSDConfig view: per-channel settings for exactly six channels, plus shared display
 * options. From takes an IDAPLOSDConfig and To returns one.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What PLOSDConfig offers through this interface.
    /// </summary>
    internal interface ILogicPLOSDConfigInternal : ILogicPLOSDConfig
    {
        /// <summary>
        /// Channels are numbered 1 to 6 as separate properties rather than an index. No member here
        /// reaches a seventh channel.
        /// </summary>
        LogicGlobalOSDMode Chan1GlobalMode { get; set; }
        LogicGlobalOSDMode Chan2GlobalMode { get; set; }
        LogicGlobalOSDMode Chan3GlobalMode { get; set; }
        LogicGlobalOSDMode Chan4GlobalMode { get; set; }
        LogicGlobalOSDMode Chan5GlobalMode { get; set; }
        LogicGlobalOSDMode Chan6GlobalMode { get; set; }
        /// <summary>
        /// Each channel's LogicPLOSDMode is separate from its LogicGlobalOSDMode above. Both exist
        /// for every one of the six channels.
        /// </summary>
        LogicPLOSDMode Chan1Mode { get; set; }
        LogicPLOSDMode Chan2Mode { get; set; }
        LogicPLOSDMode Chan3Mode { get; set; }
        LogicPLOSDMode Chan4Mode { get; set; }
        LogicPLOSDMode Chan5Mode { get; set; }
        LogicPLOSDMode Chan6Mode { get; set; }
        bool TC { get; set; }
        LogicPLOSDClipInfo Info { get; set; }
        /// <summary>
        /// Both remaining-time options share the LogicPLOSDDisplayRemainingTime type, so assigning
        /// one to the other compiles.
        /// </summary>
        LogicPLOSDDisplayRemainingTime TimeTransition { get; set; }
        LogicPLOSDDisplayRemainingTime TimePlaylistElement { get; set; }
        void From(IDAPLOSDConfig _obj);
        IDAPLOSDConfig To();
    }
}
