/*
 * Declares the contract for a dialog that shows a channel name and a message and offers a
 * change-association command and a cancel command, both get-only.
 */
using System;
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlChangeChannelAssociation : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand ChangeAssociationCommand { get; }
        String ChannelName { get; set; }
        String ChannelMessage { get; set; }
        ICommand CancelCommand { get; } 
    }
}
