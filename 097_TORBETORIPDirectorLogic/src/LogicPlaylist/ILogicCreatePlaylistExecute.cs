/*
 * Executor for the create-playlist action, typed on its params and check interfaces, exposing the
 * single new playlist item as NewPlaylist.
 */
using Infra=TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicCreatePlaylistExecute : ILogicActionExecuteBase<ILogicCreatePlaylistParams, ILogicCreatePlaylistCheck, Infra.IEmpty>
    {
		ILogicIpdBasedPlaylistItem NewPlaylist {get; set;}
    }
}
