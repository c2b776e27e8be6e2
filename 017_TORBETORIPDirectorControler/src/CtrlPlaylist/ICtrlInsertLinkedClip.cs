/*
 * Declares an insert-before, insert-after or cancel contract. InsertAfter is get-only, so the view
 * can read it but cannot set it.
 */
using System;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlInsertLinkedClip : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand CancelCommand { get; }
        ICommand InsertAfterCommand { get; }
        ICommand InsertBeforeCommand { get; }
        Boolean InsertAfter { get; }
    }
}
