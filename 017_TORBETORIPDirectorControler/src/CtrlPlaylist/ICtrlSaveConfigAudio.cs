/*
 * Extends ICtrlLogicActionView with cancel and OK commands and three settable strings: ConfigName,
 * SaveMessage and Title.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlSaveConfigAudio : ICtrlLogicActionView
    {
        string ConfigName { get; set; }
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        string SaveMessage { get; set; }
        string Title { get; set; }
    }
}
