/*
 * Declares a yes/no confirmation contract for deleting a configuration, carrying the configuration
 * name and the message to show.
 */
using System;
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlDeleteConfigAudio : ICtrlLogicActionView, IGfxViewModelSL
    {
        String ConfigName { get; set; }
        String DeleteMessage { get; set; }
        ICommand NoCommand { get; }
        ICommand YesCommand { get; }
    }
}
