/*
 * Executor for the V1 import, typed on its params and check interfaces, exposing the imported
 * playlist item as its result.
 */
using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicImportV1Execute : ILogicActionExecuteBase<ILogicImportV1Params, ILogicImportV1Check, Infra.IEmpty>
    {
        ILogicIpdBasedPlaylistItem PlaylistImported { get; set; }
    }
}
