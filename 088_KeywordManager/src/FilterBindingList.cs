using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace KeywordManager
{
	/// <summary>
    /// This class if used to filter data in huge simple collection for GUI widgets (limiting item count).
	/// </summary>
    internal class FilterBindingList<T> : BindingList<T>
    {
        /// <summary>
        /// Log category passed with every exception this list records.
        /// </summary>
        private int m_LogType = 23;

        /// <summary>
        /// Full item set; the visible Items are only the subset that passed the last filter, so
        /// every edit must update both.
        /// </summary>
        List<T> allItems = new List<T>();

		/// <summary>
		/// Null means no filtering: every item is shown.
		/// </summary>
		Predicate<T> predicate = null;

        /// <summary>
        /// Void this method if you want to filter object in colletion by specific rule.
        /// Each call of this method delete last filter, re-filter all object and rise BidingList event.
        /// </summary>
        public void Filter(Predicate<T> Predicate)
        {
            try
            {
                // The predicate is kept and reapplied on each later Filter(string) call until
                // replaced.
                predicate = Predicate;
                // An empty string is passed so the new predicate is applied with no item limit.
                this.Filter("");
            }
            catch(Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

		/// <summary>
		/// This method is used to limit maximum of item in bingind list.
		/// </summary>
		/// <param name="_filter">Filter by string</param>
		public void Filter(string _filter)
        {
            try
            {
                int _num_item = 0;

                // Events are muted while Items is rebuilt so bound controls see one Reset instead
                // of one event per item.
                this.RaiseListChangedEvents = false;

                this.Items.Clear();

                foreach (T _item in allItems)
                {
                    if (predicate == null || predicate.Invoke(_item))
                    {
                        this.Items.Add(_item);
                        _num_item++;
                    }

                    // A non-empty filter string stops the scan once more than 100 items match, so
                    // at most 101 items are shown; an empty string copies every match.
                    if (_filter.Length > 0 && _num_item > 100)
                        break;
                }

                RaiseListChangedEvents = true;

                // A single Reset tells bound widgets to reread the whole list.
                OnListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.Reset, -1));
            }
            catch(Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            try
            {
                // Added to the full set before the visible list so the item survives later
                // re-filtering.
                allItems.Add(item);
                base.InsertItem(index, item);
            }
            catch(Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        protected override void RemoveItem(int index)
        {
            try
            {
                // Removes by value, so with duplicate items the first equal entry in the full set
                // is dropped, not necessarily the one at this visible index.
                allItems.Remove(Items[index]);
                base.RemoveItem(index);
            }
            catch(Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        protected override void ClearItems()
        {
            try
            {
                allItems.Clear();
                base.ClearItems();
            }
            catch(Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        protected override void SetItem(int index, T item)
        {
            try
            {
                // The visible index differs from the full-set index, so the slot is found by
                // value; if the item is absent IndexOf gives -1 and the throw is logged, leaving
                // both lists unchanged.
                allItems[allItems.IndexOf(Items[index])] = item;
                base.SetItem(index, item);
            }
            catch(Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }
    }
}
