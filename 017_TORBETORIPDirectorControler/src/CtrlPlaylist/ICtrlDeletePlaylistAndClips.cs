/*
 * Declares a delete-or-cancel contract whose choice is a get-only ICtrlSelectedAssetItemsChoice,
 * so the view can read the object but cannot replace it.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlDeletePlaylistAndClips : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICtrlSelectedAssetItemsChoice Choice { get; }
        ICommand CancelCommand { get; } 
        ICommand DeleteCommand { get; }
    }
}
