/*
 * Declares the contract for inserting a comment with a title, text, and background and foreground
 * colors, each color with its own command. Color here is System.Windows.Media.Color, not the
 * System.Drawing.Color used by ICtrlOSD.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlInsertComment : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand CancelCommand { get; }
        String Comment { get; set; }
        String Title { get; set; }
        ICommand OKCommand { get;}            
        Color SelectedBckColor { get; set; }
        ICommand SelectedBckColorCommand { get; }
        Color SelectedForeColor { get; set; }
        ICommand SelectedForeColorCommand { get; }
    }
}
