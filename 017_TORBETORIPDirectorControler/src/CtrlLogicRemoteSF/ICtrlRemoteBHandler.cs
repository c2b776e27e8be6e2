/*
 * Contract for a handler of one RemoteB device, built on the shared remote handler base. It
 * exposes connection details (port, link type, connection state and version compatibility), the
 * channels linked to the device, function keys bound to channels, and a send-to destination list.
 * It also covers linking to an exchange remote identified by a Guid. The dictionary and collection
 * properties are get-only, so callers change bindings and the send-to list through the methods
 * declared here.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlRemote;

namespace TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF
{
    internal interface ICtrlRemoteBHandler : ICtrlRemoteHandlerBase
    {
        ICtrlChannelInfos ChannelInfo { get; }
        event IPEvent<ICtrlRemoteHandlerBase, ICtrlChannelInfos>.IPEventEventHandler eLinkedChannelChanged;
        bool VersionRemoteBCompatible { get; } 
        string Port { get; }
        CIPRemoteConstants.RemoteBConnectionStatus ConnectionState { get; }
        string LinkType { get; }
        /// <summary>
        /// Keyed by DeviceFKey, so each function key maps to at most one channel; the associate,
        /// deassociate, save and lookup methods below take such a key or key argument.
        /// </summary>
        Dictionary<DeviceFKey, ICtrlChannelInfo> FavoritsChannels { get; }
        ICtrlObservableCollection<ICtrlRemoteBSendToList> SendToList { get; }
        void AssociateChannelToFKey(ICtrlRemoteArgsFKey _ictrlRemoteArgs, ICtrlChannelInfo _channel);
        void DeAssociateChannelToFKey(ICtrlRemoteArgsFKey _ictrlRemoteArgs);
        void AddSendTo(ICtrlRemoteBSendToList _Dest);
        void ClearSendToList();
        void SaveSendToList();
        void SaveFavouriteChannelInDB(DeviceFKey _key, ICtrlChannelInfo _channel);
        void BuildSendToList();
        CIPRemoteConstants.RemoteBLayout SelectedLayout { get; set; }
        bool IsLinkedToClientDB { get; }
        /// <summary>
        /// Guid of the linked exchange remote, the same type the exchange change event carries as
        /// its payload.
        /// </summary>
        Guid LinkedExchangeRemoteCDB { get; }
        ReturnCode LinkToCDB(ICtrlExchangeRemote _instance);
        ReturnCode UnLinkToCDB(ICtrlExchangeRemote _instance);
        event IPEvent<ICtrlRemoteHandlerBase, Guid>.IPEventEventHandler eExchangeRemoteCDBChanged;
        bool ClearActif { get; }
        bool BrowseModeActif { get; }
        void SendFKey(DeviceFKey _key, bool _shift);
        void AssignChannel(int _serialNum, byte _channelNum);
        void SetLed(DeviceKey _key, CtrlLedColor _LedColor, CtrlLedBlink _LedBlink);
        ICtrlChannelInfo GetChannelFromFKey(DeviceFKey _key);
        void ResetClear();
    }
}
