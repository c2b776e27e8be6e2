/*
 * Extends IList of timeline blocks with the bulk insert, remove and sort members of List<T>, so a
 * block list can be used like a List without exposing its concrete type.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTleBlockList : IList<ICtrlTleBlock>
    {
        void AddRange(IEnumerable<ICtrlTleBlock> collection);
        void InsertRange(int index, IEnumerable<ICtrlTleBlock> collection);
        int RemoveAll(Predicate<ICtrlTleBlock> match);
        void RemoveRange(int index, int count);
        void Sort();
        void Sort(Comparison<ICtrlTleBlock> comparison);
        void Sort(IComparer<ICtrlTleBlock> comparer);
        void Sort(int index, int count, IComparer<ICtrlTleBlock> comparer);
    }
}
