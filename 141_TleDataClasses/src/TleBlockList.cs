/*
 * Keeps each TleBlock's Parent in step with list membership: Add and Insert set it to the owning
 * TleNode given at construction, and Remove and Clear set it back to null. Bulk and index-based
 * add/remove members are hidden and marked Obsolete with error set, so calling them through a
 * TleBlockList does not compile. Because these members hide rather than override, calls made
 * through a List<TleBlock> reference reach the base methods and skip the Parent updates.
 */
using System;
using System.Collections.Generic;
using Log.CLog;

namespace TleDataClasses
{
    public class TleBlockList : List<TleBlock>
    {
        /// <summary>
        /// Node written into the Parent of every block that is added or inserted.
        /// </summary>
        private TleNode m_Owner;
      
        #region CTor
        public TleBlockList(TleNode _owner)
        {
            m_Owner = _owner;
        }

        #endregion
        #region New Members

        new public void Insert(int index, TleBlock item)
        {
            item.Parent = m_Owner;
            base.Insert(index, item);
        }

        [Obsolete("DEBUG JDO", true)]
        new public void InsertRange(int index, IEnumerable<TleBlock> collection)
        {
        }

        #endregion
        #region Removing members

        new public bool Remove(TleBlock item)
        {
            bool removed = base.Remove(item);
            // Parent is cleared only when the block was found here, so removing a block that this
            // list does not hold leaves its Parent untouched.
            if (removed) item.Parent = null;
            return removed;
        }

        [Obsolete("DEBUG JDO", true)]
        new public int RemoveAll(Predicate<TleBlock> match)
        {
            return 0;
        }
        [Obsolete("DEBUG JDO", true)]
        new public void RemoveAt(int index)
        {
        }

        [Obsolete("DEBUG JDO", true)]
        new public void RemoveRange(int index, int count)
        {
        }

        #endregion

        #region Adding members
        new public void Add(TleBlock item)
        {
            item.Parent =  m_Owner;
            base.Add(item);
        }

        [Obsolete("DEBUG JDO", true)]
        new public void AddRange(IEnumerable<TleBlock> collection)
        {

        }
        #endregion
        #region Clear
        new public void Clear()
        {
            foreach (TleBlock block in this)
            {
                block.Parent = null;
            }
            base.Clear();
        }

        #endregion

    }
}
