/*
 * Declares the per-channel configuration view of a RemoteB. It links to a channel, unlinks from it
 * and refreshes that channel's info. It also exposes RemoteBConfig, the handler, the recorder
 * name, the index and a function key.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.ComponentModel;


namespace TORBETOR.IPDirector.Controler.CtrlRemote
{
    internal interface ICtrlRemoteBChannelConfig : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        ICtrlRemoteBConfig RemoteBConfig { get; }
        ICtrlChannelInfo Channel { get; set; }
        string RecorderName { get; set; }
        string FKValue { get; }
        int Index { get; set; }
        DeviceFKey myFKey { get; }
        ICtrlRemoteBHandler RemoteHandler { get; }

        /// <summary>
        /// Channel also has a setter, so it can change without a call to LinkToChannel.
        /// </summary>
        void LinkToChannel(ICtrlChannelInfo _Channel);
        void UnlinkChannel();
        void LinkSP();
        void RaiseSPCountChanged();
        void RefreshChannelInfo();
    }
}
