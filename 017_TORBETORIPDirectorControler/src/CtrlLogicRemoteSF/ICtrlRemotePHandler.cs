/*
 * Contract for a handler of one RemoteP device, sortable through both IComparable forms, exposing
 * its port, an Identify action, selected channels and a table of key actions.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF
{
    internal interface ICtrlRemotePHandler : ICtrlRemoteHandlerBase, IComparable<ICtrlRemotePHandler>, IComparable
    {
        string Port { get; }
        void Identify();
        ObservableCollection<ICtrlChannelInfo> SelectedChannels { get; }
        /// <summary>
        /// Nested map from an int key to a table of RemotePKey to RemotePAction; SaveKey and
        /// ResetKey address entries by channel index and button index.
        /// </summary>
        ObservableDictionary<int, Dictionary<CIPRemoteConstants.RemotePKey, CIPRemoteConstants.RemotePAction>> RemotePActions { get; }
        void SaveChannel(ICtrlChannelInfo _newValue , int _index);
        void SaveKey(int _channelIndex, int _buttonIndex, CIPRemoteConstants.RemotePAction _action);
        void ResetKey(int _channelIndex, int _buttonIndex);
        void ResetAllKey(int _channelIndex);
    }
}
