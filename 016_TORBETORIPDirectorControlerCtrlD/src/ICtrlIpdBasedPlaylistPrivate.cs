/*
 * Joins the internal and public playlist controller contracts and adds one logic-typed member.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{    
    /// <summary>
    /// IPDirector Playlist Privat GUI/SERVICE-Logic-Relation
    /// </summary>
    internal interface ICtrlIpdBasedPlaylistPrivate : ICtrlIpdBasedPlaylistInternal, ICtrlIpdBasedPlaylist
    {
        /// <summary>
        /// Get-only, so the ILogicIpdBasedPlaylist can be read through this interface but never
        /// reassigned by it.
        /// </summary>
        ILogicIpdBasedPlaylist SourcePlaylist { get; }
    }
}
