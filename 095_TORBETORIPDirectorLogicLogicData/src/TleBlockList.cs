/*
 * Keeps a list of timeline blocks whose Parent points to the node owning the list. Add and Insert
 * set Parent to the owner before storing the block, and Remove and Clear set it back to null. The
 * range and index-based edits are marked obsolete as errors, so calls to them through this type do
 * not compile. These members hide the List<T> ones rather than override them, so calls made
 * through a List<ILogicTleBlock> reference skip the Parent updates.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class TleBlockList : List<ILogicTleBlock>, ILogicTleBlockList
    {
        /// <summary>
        /// Node given as Parent to each block added; set once by the constructor.
        /// </summary>
        private ILogicTleNode m_Owner;

        public TleBlockList(ILogicTleNode _owner)
        {
            m_Owner = _owner;
        }

        /// <summary>
        /// Overrides base coll changings to set parent (timeline)
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        public new void Insert(int index, ILogicTleBlock item)
        {
            item.Parent = m_Owner;
            base.Insert(index, item);
        }


        [Obsolete("DEBUG LMA", true)]
        public new void InsertRange(int index, IEnumerable<ILogicTleBlock> collection)
        {
        }

        public new bool Remove(ILogicTleBlock item)
        {
            bool removed = base.Remove(item);
            // Parent is cleared only when the item was found, so removing a block this list does
            // not hold leaves its Parent alone.
            if (removed) item.Parent = null;
            return removed;
        }

        [Obsolete("DEBUG LMA", true)]
        public new int RemoveAll(Predicate<ILogicTleBlock> match)
        {
            return 0;
        }

        [Obsolete("DEBUG LMA", true)]
        public new void RemoveAt(int index)
        {
        }
        [Obsolete("DEBUG LMA", true)]
        public new void RemoveRange(int index, int count)
        {
        }

        public new void Add(ILogicTleBlock item)
        {
            item.Parent = m_Owner;
            base.Add(item);
        }

        [Obsolete("DEBUG LMA", true)]
        public new void AddRange(IEnumerable<ILogicTleBlock> collection)
        {
        }

        public new void Clear()
        {
            foreach (ILogicTleBlock tb in this)
                tb.Parent = null;

            base.Clear();
        }
        /// <summary>
        /// The explicit Sort members forward straight to List&lt;T&gt; sorting and never touch
        /// Parent.
        /// </summary>
        void ILogicTleBlockList.Sort()
        {
            Sort();
        }
        void ILogicTleBlockList.Sort(Comparison<ILogicTleBlock> c)
        {
            base.Sort(c);
        }
        void ILogicTleBlockList.Sort(IComparer<ILogicTleBlock> c)
        {
            base.Sort(c);
        }
        void ILogicTleBlockList.Sort(int c, int k, IComparer<ILogicTleBlock> o)
        {
            base.Sort(c, k, o);
        }
    }
}
