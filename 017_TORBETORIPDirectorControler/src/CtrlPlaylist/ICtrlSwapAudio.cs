/*
 * Extends ICtrlLogicActionView with cancel and OK commands and a set of audio values: Offset, a
 * byte Matrix, Outputs and Sources counts, a TimeCodeGlobalInfo, link settings and a mix duration
 * string. It also holds saved ICtrlConfigSwapAudio configurations, a byte VideoFormat and the
 * current tag.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlSwapAudio : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        int Offset { get; set; }
        /// <summary>
        /// Matrix, Outputs and Sources are set separately, so this contract enforces no relation
        /// between the array length and the two counts.
        /// </summary>
        byte[] Matrix { get; set; }
        int Outputs { get; set; }
        int Sources { get; set; }
        TimeCodeGlobalInfo SwapTC { get; set; }
        CIPRemoteConstants.MacroCommandeLinkType LinkTo { get; set; }
        string LinkToExcept { get; set; }
        string MixDuration { get; set; }
        ICtrlConfigSwapAudio SwapConfig { get; set; }
        List<ICtrlConfigSwapAudio> ConfigList { get; set; }
        byte VideoFormat { get; set; }
        ICtrlIpdBasedPlaylistTag CurTag { get; set; }
        
        void Init();
        /// <summary>
        /// Takes the mix duration text as a string argument and is called as a method, in the same
        /// way as ICtrlMute.ExecuteAudioDurationValidatedCommand.
        /// </summary>
        void ExecuteMixDurationValidatedCommand(string _Param);
    }
}
