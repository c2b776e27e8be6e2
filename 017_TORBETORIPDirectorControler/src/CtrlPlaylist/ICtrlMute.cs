/*
 * Extends ICtrlLogicActionView with cancel and OK commands, an audio duration held as a string,
 * and link settings made of a MacroCommandeLinkType value, an exception string and an AllowLinkTo
 * flag.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlMute : ICtrlLogicActionView
    {
        string AudioDuration { get; set; }
        CIPRemoteConstants.MacroCommandeLinkType LinkTo { get; set; }
        string LinkToExcept { get; set; }
        bool AllowLinkTo { get; set; }

        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }

        /// <summary>
        /// The duration text is passed as a string argument to a plain method, not through an
        /// ICommand.
        /// </summary>
        void ExecuteAudioDurationValidatedCommand(string _Param);
    }
}
