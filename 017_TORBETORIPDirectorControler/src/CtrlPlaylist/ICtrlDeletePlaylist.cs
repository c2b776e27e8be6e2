/*
 * Declares a yes/no confirmation contract for deleting a playlist, with a message and three
 * settable flags, PlaylistOnline, MultiSelection and KeepCopy, that the implementation and the
 * view share.
 */
using System;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlDeletePlaylist : ICtrlLogicActionView, IGfxViewModelSL
    {
        Boolean PlaylistOnline { get; set; }
        Boolean MultiSelection { get; set; }
        Boolean KeepCopy { get; set; }

        String DeleteMessage { get; set; }
        ICommand NoCommand { get; }
        ICommand YesCommand { get; }
    }
}
