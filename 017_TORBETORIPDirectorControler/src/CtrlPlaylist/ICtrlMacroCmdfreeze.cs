/*
 * Extends ICtrlLogicActionView with cancel and OK commands, a TimeCodeGlobalInfo duration, and
 * three values typed by CIPRemoteConstants enumerations.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlMacroCmdfreeze : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        /// <summary>
        /// FreezeMode is typed as InsertMode, while FreezeType holds the ElemFreezeMode value.
        /// </summary>
        CIPRemoteConstants.InsertMode FreezeMode { get; set; }
        CIPRemoteConstants.ElemFreezeMode FreezeType { get; set; }
        CIPRemoteConstants.MacroCommandeLinkType LinkType { get; set; }
        ICommand OKCommand { get; }
        TimeCodeGlobalInfo TCDuration { get; set; }
    }
}
