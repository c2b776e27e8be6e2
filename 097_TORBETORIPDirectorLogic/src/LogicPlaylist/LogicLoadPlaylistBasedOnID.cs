using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    // Interface for the params of an action used in logic services
    internal interface ILogicLoadPLaylistBasedOnIDParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        /// <summary>
        /// Playlist id used as the lookup key.
        /// </summary>
        Int32 PlID { get; set; }
    }

    // Interface for a execute action used in logic services
    internal interface ILogicLoadPLaylistBasedOnIDExecute : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionExecuteBase<ILogicLoadPLaylistBasedOnIDParams, ILogicLoadPLaylistBasedOnIDCheck, IEmpty>
    {
        /// <summary>
        /// Loaded playlist, set by the execute step.
        /// </summary>
        ILogicIpdBasedPlaylistItem Playlist { get; set; }
    }
}
