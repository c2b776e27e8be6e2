/*
 * Cloneable, non-generic IList of clip-LSM operations. It redeclares the mutating IList members
 * with new, adds BinarySearch with an IComparer, and declares one event for each mutation kind:
 * add, clear, insert, remove and remove-at. Every event is typed on this list and IEmpty.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using System.Collections;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicOperationClipLsmList : IList, System.ICloneable
    {
        new int Add(object value);

        new int BinarySearch(object value, IComparer comparer);

        new void Clear();

        new void Insert(int index, object value);

        new void Remove(object obj);

        new void RemoveAt(int index);

        event IPEvent<ILogicOperationClipLsmList, IEmpty>.IPEventEventHandler EventAdd;

        event IPEvent<ILogicOperationClipLsmList, IEmpty>.IPEventEventHandler EventClear;

        event IPEvent<ILogicOperationClipLsmList, IEmpty>.IPEventEventHandler EventInsert;

        event IPEvent<ILogicOperationClipLsmList, IEmpty>.IPEventEventHandler EventRemove;

        event IPEvent<ILogicOperationClipLsmList, IEmpty>.IPEventEventHandler EventRemoveAt;
    }
}
