/*
 * Pairs a dynamic source socket ID with its connection status; both are settable.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    internal interface IInfraSocketDynamicConnectionStatus
    {
        Int32 IdSocketDynamicSource { get; set; }
        InfraStatus ConnectionStatus { get; set; }
    }
}
