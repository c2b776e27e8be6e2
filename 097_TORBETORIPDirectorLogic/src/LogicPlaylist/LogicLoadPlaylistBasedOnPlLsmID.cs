using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    // Interface for a check action used in logic services
    internal interface ILogicLoadPlaylistBasedOnPlLsmIDCheck : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicLoadPlaylistBasedOnPlLsmIDParams, IEmpty>
    {
        /// <summary>
        /// Id resolved by the check step from PlLsmID.
        /// </summary>
        Int32 PlID { get; set; }
    }

    // Interface for the params of an action used in logic services
    internal interface ILogicLoadPlaylistBasedOnPlLsmIDParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        /// <summary>
        /// PlLsmID is a different key from the playlist id. NumUser identifies the requesting user.
        /// </summary>
        Int32 PlLsmID { get; set; }
        Int32 NumUser { get; set; }
    }

    // Interface for a execute action used in logic services
    internal interface ILogicLoadPlaylistBasedOnPlLsmIDExecute : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionExecuteBase<ILogicLoadPlaylistBasedOnPlLsmIDParams, ILogicLoadPlaylistBasedOnPlLsmIDCheck, IEmpty>
    {
        /// <summary>
        /// Loaded playlist, set by the execute step.
        /// </summary>
        ILogicIpdBasedPlaylistItem Playlist { get; set; }
    }
}
