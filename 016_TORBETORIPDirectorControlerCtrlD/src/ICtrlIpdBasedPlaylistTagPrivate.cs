/*
 * Merges ICtrlIpdBasedPlaylistTagInternal and ICtrlIpdBasedPlaylistTag into one assembly-internal
 * interface.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// IPDirector Playlist Tag Private Interface
    /// </summary>
    internal interface ICtrlIpdBasedPlaylistTagPrivate : ICtrlIpdBasedPlaylistTagInternal, ICtrlIpdBasedPlaylistTag
    {
        /// <summary>
        /// Declares no setter, so code holding this interface can only read the
        /// ILogicIpdBasedPlaylistTag.
        /// </summary>
        ILogicIpdBasedPlaylistTag SourcePlaylistTag { get; }
    }
}
