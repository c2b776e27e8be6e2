/*
 * Contract for the owner of the remote-device handlers: RemoteB and RemoteP handler lists, one
 * shuttle handler, the accepted RemoteB version, and a DeviceType-keyed linked-channel event. Init
 * and Dispose are its only methods.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlRemote;

namespace TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF
{
    internal interface ICtrlRemoteManager : IDisposable
    {
        List<ICtrlRemoteBHandler> RemoteBs { get; }
        ICtrlShuttleProHandler ShuttlePro { get; }
        List<ICtrlRemotePHandler> RemotePs { get; }
        Version ConfigCompatibleRemoteBVersion { get; }
        event IPEvent<DeviceType, ICtrlChannelInfos>.IPEventEventHandler eRemoteLinkedChannelChanged;
        void Init();
    }
}
