/*
 * Declares the configuration view of a RemoteP: its handler, the connection status and mode
 * strings, an identify command, the per-channel configs, and methods that link it to an XT or a
 * channel.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System;
using System.Windows.Input;
using System.ComponentModel;
using TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF;


namespace TORBETOR.IPDirector.Controler.CtrlRemote
{
    internal interface ICtrlRemotePConfig : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        ICtrlRemotePHandler RemotePHandler { get; set; }
        bool ApplyToAll { get; set; }
        string ConnectionStatus { get; set; }
        ICommand IdentifyCommand { get; }
        string Mode { get; set; }
        System.Collections.Generic.List<ICtrlRemotePChannelConfig> ChannelConfig { get; set; }
        /// <summary>
        /// Takes the same arguments as the XT link of RemoteBConfig, and likewise returns an int.
        /// </summary>
        int LinkRemotePToXT(uint _lsmSerialNum, int _index);
        void LinkRemotePToChannel(uint _lsmSerialNum, byte _channelNum, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.ChannelType _channelType, int _index);
    }
}
