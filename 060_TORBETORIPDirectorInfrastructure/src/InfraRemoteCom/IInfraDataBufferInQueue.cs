/*
 * Queue contract for incoming data buffers. It can be enumerated as typed items or used as a
 * non-generic collection, and it offers an enqueue notification event.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    internal interface IInfraDataBufferInQueue : IEnumerable<IInfraDataBufferIn>, System.Collections.ICollection
    {
        event IPEvent<IInfraDataBufferInQueue, IInfraEventData>.IPEventEventHandler EventEnqueue;
        void Clear();
        void Enqueue(IInfraDataBufferIn obj);
        IInfraDataBufferIn Dequeue();
    }
}
