/*
 * Combines ICtrlIpdBasedPlaylistItemInternal and ICtrlIpdBasedPlaylistItem into one interface that
 * code outside this assembly cannot name.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using System.Windows;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// IPDirector Playlist Item
    /// Private Interface (Controller - Logic)
    /// </summary>
    internal interface ICtrlIpdBasedPlaylistItemPrivate: ICtrlIpdBasedPlaylistItemInternal, ICtrlIpdBasedPlaylistItem
    {
        /// <summary>
        /// Only a getter is declared, so holders of this interface can read the
        /// ILogicIpdBasedPlaylistItem but cannot replace it.
        /// </summary>
        ILogicIpdBasedPlaylistItem SourcePlaylistItem { get; }
    }
}
