/*
 * Disposable, monitorable network server contract with one parameterless network check.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;

namespace TORBETOR.IPDirector.Logic.LogicNetwork
{
    internal interface ILogicNetworkServer : IDisposable, IInfraMonitorable
    {
        void DoCheckNetwork();
    }
}
