/*
 * Parameters for a V1 file export: the playlist item, the output file name and a relative
 * timecode.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicExportV1Params : ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        string FileName { get; set; }
        TimeCode RelativeTC { get; set; }
    }
}
