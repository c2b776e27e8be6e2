/*
 * List contract for application entries with index access, insertion and removal, plus delete
 * marking by machine ID. BinarySearch only gives meaningful results when the list is already
 * sorted by the same comparer passed in.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    internal interface IInfraInfoApplicationList
    {
        IInfraInfoApplication this[int index] { get; set; }
        int Count { get; }
        IEnumerator<IInfraInfoApplication> GetEnumerator();
        
        int BinarySearch(IInfraInfoApplication value, System.Collections.IComparer comparer);
        int Add(IInfraInfoApplication value);
        void Insert(Int32 index, IInfraInfoApplication value);
        void Remove(IInfraInfoApplication obj);
        void RemoveAt(Int32 index);
        void Clear();
        void SetMustBeDelete(uint idMachine);
        void SetDontBeDelete(uint idMachine);
        void SetMustBeDelete();

    }
}
