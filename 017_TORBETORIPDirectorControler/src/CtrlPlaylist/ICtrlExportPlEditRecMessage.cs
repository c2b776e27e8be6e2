/*
 * Declares a yes/no message contract with only the two get-only commands and no text or data
 * properties.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlExportPlEditRecMessage : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand NoCommand { get; }
        ICommand YesCommand { get; }
    }
}
