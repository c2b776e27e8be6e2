/*
 * Declares the per-channel configuration view of a RemoteP. It links a channel, unlinks it and
 * refreshes its info. It also saves or resets the action bound to each button index.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.ComponentModel;


namespace TORBETOR.IPDirector.Controler.CtrlRemote
{
    internal interface ICtrlRemotePChannelConfig: ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        void UnlinkChannel();
        void LinkToChannel(ICtrlChannelInfo _channel);
        int Index { get; set; }
        ICtrlRemotePHandler RemoteHandler { get; }
        /// <summary>
        /// Binds one RemotePAction to the button at _buttonIndex; ResetKey works on one index and
        /// ResetAllKey on all of them.
        /// </summary>
        void SaveKey(int _buttonIndex, CIPRemoteConstants.RemotePAction _action);
        void ResetKey(int _buttonIndex);
        void ResetAllKey();
        ICtrlChannelInfo Channel { get; set; }
        void RefreshChannelInfo();
        ICtrlRemotePConfig RemotePConfig { get; }
    }
}
