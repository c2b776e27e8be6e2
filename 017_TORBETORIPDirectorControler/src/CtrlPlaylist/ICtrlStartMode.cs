/*
 * Extends ICtrlLogicActionView with cancel and OK commands, an ICtrlPLStartModeParam bundle, a
 * byte VideoFormat, and channel fields. It also holds GpiNumber and Trigger integers, a
 * TransitionTimer string and a parameterless Init.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlStartMode : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        ICtrlPLStartModeParam Params { get; set; }
        byte VideoFormat { get; set; }
        bool CurrentChannel { get; set; }
        string ChannelName { get; set; }
        int GpiNumber { get; set; }
        int Trigger { get; set; }
        string TransitionTimer { get; set; }


        void Init();
    }
}
