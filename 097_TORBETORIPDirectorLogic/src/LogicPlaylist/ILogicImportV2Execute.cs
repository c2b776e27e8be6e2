/*
 * Executor for the V2 import; like the V1 executor, it exposes the imported playlist item through
 * PlaylistImported.
 */
using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicImportV2Execute : ILogicActionExecuteBase<ILogicImportV2Params, ILogicImportV2Check, Infra.IEmpty>
    {
        ILogicIpdBasedPlaylistItem PlaylistImported { get; set; }
    }
}
