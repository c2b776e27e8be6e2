/*
 * List-based, cloneable container for outgoing buffers whose Dequeue returns an object array
 * rather than a single item.
 */
using System;
using System.Collections;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    internal interface IInfraDataBufferOutArray : IList, ICloneable
    {
        event IPEvent<IInfraDataBufferOutArray, IInfraEventData>.IPEventEventHandler EventEnqueue;
        void Enqueue(object obj);
        object[] Dequeue();
        void TrimToSize();
    }
}
