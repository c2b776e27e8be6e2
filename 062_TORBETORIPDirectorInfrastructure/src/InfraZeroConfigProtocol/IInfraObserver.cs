/*
 * Watches one zero-config domain and service type, both fixed when the factory creates it. Between
 * StartListening and StopListening it reports through events when its listening state changes and
 * when services are found, removed or have their TXT records updated.
 */
#region using

using System;
using ZeroconfService;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion // using

namespace TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol
{
    internal interface IInfraObserver : IDisposable
    {
        string Domain { get; }
        string Type { get; }
        bool IsListening { get; }
        event IPEvent<IInfraObserver, IInfraObserver>.IPEventEventHandler eListeningChanged;
        event IPEvent<IInfraObserver, NetService>.IPEventEventHandler eServiceFound;
        event IPEvent<IInfraObserver, NetService>.IPEventEventHandler eServiceRemoved;
        event IPEvent<IInfraObserver, NetService>.IPEventEventHandler eOnTXTUpdated;
        void StartListening();
        void StopListening();
    }
}
