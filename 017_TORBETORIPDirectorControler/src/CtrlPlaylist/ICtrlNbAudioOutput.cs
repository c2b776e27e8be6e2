/*
 * Extends ICtrlLogicActionView with cancel and OK commands and one settable NbOutput value.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlNbAudioOutput : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        /// <summary>
        /// NbOutput is a short, so its value is limited to the range -32768 through 32767.
        /// </summary>
        short NbOutput { get; set; }
    }
}
