/*
 * Same fields as the V1 node export parameters, plus an EdlExportMode that selects the export
 * mode.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicExportPlaylistToEdlNodeV2Params 
        : ILogicActionParamsBase
    {
        int PlItemId { get; set; }
        Infra.TimeCode RelativTC { get; set; }
        Infra.CIPRemoteConstants.EdlExportMode ExportMode { get; set; }
    }
}
