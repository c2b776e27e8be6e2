/*
 * Cloneable, untyped queue contract for outgoing buffers that takes and returns plain objects one
 * at a time, with an enqueue event.
 */
using System;
using System.Collections;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    internal interface IInfraDataBufferOutQueue : ICollection, IEnumerable, ICloneable
    {
        event IPEvent<IInfraDataBufferOutQueue, IInfraEventData>.IPEventEventHandler EventEnqueue;
        void Enqueue(object obj);
        object Dequeue();
        void Clear();
        void TrimToSize();
    }
}
