/*
 * Names the playlist item by ID and gives a relative timecode for the V1 EDL node export.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicExportPlaylistToEdlNodeV1Params 
        : ILogicActionParamsBase
    {
        int PlItemId { get; set; }
        Infra.TimeCode RelativTC { get; set; }
    }
}
