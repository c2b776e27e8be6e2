/*
 * Holds a list of ILogicTleBlock and adds List<T>-style range operations, RemoveAll and sorting on
 * top of IList<T>. The parameterless Sort uses an ordering chosen by the implementer; the other
 * overloads take a Comparison or IComparer, such as the comparisons on ILogicTleBlockStatic.
 */
using NeoCSharp = System;
using System;
using System.Collections.Generic;
using System.Collections;
using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicData {
using System.Collections.Generic;

using NeoCSharp = System;

    internal interface ILogicTleBlockList : IList<ILogicTleBlock>, ICollection<ILogicTleBlock>, IEnumerable<ILogicTleBlock>, IEnumerable {
        void AddRange(IEnumerable<ILogicTleBlock> collection);
        void InsertRange(int index, IEnumerable<ILogicTleBlock> collection);
        int RemoveAll(Predicate<ILogicTleBlock> match);
        void RemoveRange(int index, int count);
        void Sort();
        void Sort(Comparison<ILogicTleBlock> comparison);
        void Sort(IComparer<ILogicTleBlock> comparer);
        void Sort(int index, int count, IComparer<ILogicTleBlock> comparer);
    }
}
