/*
 * Action parameters for converting a playlist into an edit: the playlist item, the audio layout
 * for output, a timecode track and an ILogicEdit.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    internal interface ILogicConvertPlaylistToEditParams : ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Playlist { get; set; }
        CIPRemoteConstants.AudioLayout AudioOutputType { get; set; }
        TimeCode TcTrack { get; set; }
        ILogicEdit Edit { get; set; }
    }
}
