/*
 * Declares the contract for inserting a black clip with a title, a uint duration and a byte video
 * format, plus Init and get-only OK and cancel commands.
 */
using System;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlInsertBlackClip : ICtrlLogicActionView, IGfxViewModelSL
    {
        String Title { get; set; }
        uint Duration { get; set; }
        byte VideoFormat { get; set; }
        ICommand OKCommand { get; }
        ICommand CancelCommand { get; }

        void Init();
    }
}
