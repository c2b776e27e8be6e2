/*
 * Declares handler signatures for zero-config notifications: three carry the NetService that was
 * found, removed or had its TXT data updated, and two carry the observer or publisher whose state
 * changed.
 */
#region using
using TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol;
using ZeroconfService;

#endregion

namespace TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol
{
    internal delegate void InfraListeningChangedEventHandler(IInfraObserver _observer);
    internal delegate void InfraServiceFoundEventHandler(NetService _service);
    internal delegate void InfraServiceRemovedEventHandler(NetService _service);
    internal delegate void InfraTXTUpdatedEventHandler(NetService _service);
    internal delegate void InfraPublishedEventHandler(IInfraPublisher _publisher);
}
