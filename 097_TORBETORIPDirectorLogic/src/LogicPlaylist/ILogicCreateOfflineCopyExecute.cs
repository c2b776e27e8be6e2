/*
 * Executor for the offline copy action, typed on its params and check interfaces, exposing a list
 * of new playlists, so one call can yield several copies.
 */
using System.Collections.Generic;
using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicCreateOfflineCopyExecute : ILogicActionExecuteBase<ILogicCreateOfflineCopyParams, ILogicCreateOfflineCopyCheck, Infra.IEmpty>
    {
        List<ILogicIpdBasedPlaylistItem> NewPlaylistList { get; set; }
    }
}
