/*
 * Declares the contract for inserting an element into PlElem. It has TimeCodeGlobalInfo values for
 * delay, in, out and duration, with grab commands for in and out. It also has four channel
 * selections covering channel and recorder and their preview counterparts, a byte video format,
 * and Boolean mode flags. Init and get-only OK and cancel commands complete it.
 */
using System;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlInsertLive_Delay : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        ICommand GrabTCINCommand { get; }
        ICommand GrabTCOUTCommand { get; }

        // properties
        TimeCodeGlobalInfo TCDelay { get; set; }
        TimeCodeGlobalInfo TCIn { get; set; }
        TimeCodeGlobalInfo TCOUT { get; set; }
        TimeCodeGlobalInfo TCDuration { get; set; }
        ICtrlPlaylistChannelInfos SelectedChannel { get; set; }
        ICtrlPlaylistChannelInfos SelectedRecorder { get; set; }
        ICtrlPlaylistChannelInfos SelectedRecorderOfPreview { get; set; }
        ICtrlPlaylistChannelInfos SelectedChannelOfPreview { get; set; }
        byte VideoFormat { get; set; }
        ICtrlIpdBasedPlaylistElem PlElem { get; set; }
        /// <summary>
        /// Five flags, IsDelay, IsTCIN, IsUnknown, ISDuration and IsTCOUT, are each settable on
        /// their own; this contract does not tie them together.
        /// </summary>
        Boolean IsDelay { get; set; }
        Boolean IsTCIN { get; set; }
        Boolean IsUnknown { get; set; }
        Boolean ISDuration { get; set; }
        Boolean IsTCOUT { get; set; }

        void Init();
    }
}
