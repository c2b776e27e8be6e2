/*
 * Extends ICtrlLogicActionView with an OK command only, a TimeCodeGlobalInfo named TCEditTrack,
 * and a DontAskAnymore flag. It declares no cancel command.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlSetTCTrack : ICtrlLogicActionView
    {
        bool DontAskAnymore { get; set; }
        ICommand OKCommand { get; }
        TimeCodeGlobalInfo TCEditTrack { get; set; }
    }
}
