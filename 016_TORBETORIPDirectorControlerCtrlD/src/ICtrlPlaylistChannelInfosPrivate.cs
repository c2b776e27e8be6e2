using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Ctrl Playlist-Channel Assignment
    /// Room implementiation.. so i put this stuff in here..
    /// </summary>
    internal interface ICtrlPlaylistChannelInfosPrivate: ICtrlPlaylistChannelInfosInternal, ICtrlPlaylistChannelInfos
    {
        /// <summary>
        /// Logic channel info wrapped here; read-only.
        /// </summary>
        ILogicPlaylistChannelinfos SourcePlaylistChannelInfo { get; }
    }
}
