/*
 * Declares the configuration view of a RemoteB: its handler, the selected layout, and methods that
 * link the remote to a channel or to an XT, each given an lsm serial number and an index.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlRemote
{
    internal interface ICtrlRemoteBConfig : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        ICtrlRemoteBHandler RemoteBHandler { get; set; }

        //Methods
        void LinkRemoteBToChannel(uint _lsmSerialNum, byte _channelNum, CIPRemoteConstants.ChannelType _channelType, int _index);
        /// <summary>
        /// Takes no channel number or type, and returns an int, unlike the channel link, which
        /// returns nothing.
        /// </summary>
        int LinkRemoteBToXT(uint _lsmSerialNum, int _index);

        //add View Properties you want to access
        CIPRemoteConstants.RemoteBLayout SelectedLayout { get; set; }

    }
}
