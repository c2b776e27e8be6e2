/*
 * Parameters for a V2 file export: the V1 fields (playlist, file name and relative timecode), plus
 * an EdlExportMode.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicExportV2Params : ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        string FileName { get; set; }
        TimeCode RelativeTC { get; set; }
        CIPRemoteConstants.EdlExportMode ExportMode { get; set; }
    }
}
