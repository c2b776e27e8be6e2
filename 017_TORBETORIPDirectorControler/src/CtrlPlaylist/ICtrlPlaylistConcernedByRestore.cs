/*
 * Extends ICtrlLogicActionView with cancel and OK commands and a settable PlDisplayList. This list
 * is a plain List<string>, not an observable collection.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlPlaylistConcernedByRestore : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        List<string> PlDisplayList { get; set; }

    }
}
