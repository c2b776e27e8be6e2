/*
 * Declares an OK/cancel dialog contract with a single duration held as a string, which leaves any
 * parsing to the implementation.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlEffectDuration : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        string Duration { get; set; }
    }
}
