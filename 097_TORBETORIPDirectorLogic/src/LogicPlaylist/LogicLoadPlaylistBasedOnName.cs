using System;

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    // Interface for an action used in logic services. Purpose: Check if user can load playlist
    internal interface ILogicLoadPlaylistBasedOnNameCheck : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicLoadPlaylistBasedOnNameParams, IEmpty>
    {
        /// <summary>
        /// Id found by the check step, which resolves the name before the execute step runs.
        /// </summary>
        Int32 PlID { get; set; }
    }

    // Interface for the params of an action used in logic services
    internal interface ILogicLoadPlaylistBasedOnNameParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        string Name { get; set; }
        /// <summary>
        /// CaseSensitive, FillKeySensitive and FillKeyType narrow the name match. The two serial
        /// numbers scope the search by LSM.
        /// </summary>
        bool CaseSensitive { get; set; }
        bool FillKeySensitive { get; set; }
        CIPRemoteConstants.FillAndKeyType FillKeyType { get; set; }
        UInt32 LsmSerialNum { get; set; }
        UInt32 LocalLsmSerialNum { get; set; }
       
    }

    // Interface for a execute action used in logic services
    internal interface ILogicLoadPlaylistBasedOnNameExecute : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionExecuteBase<ILogicLoadPlaylistBasedOnNameParams, ILogicLoadPlaylistBasedOnNameCheck, IEmpty>
    {
        /// <summary>
        /// Loaded playlist, set by the execute step.
        /// </summary>
        ILogicIpdBasedPlaylistItem Playlist { get; set; }
    }
}
