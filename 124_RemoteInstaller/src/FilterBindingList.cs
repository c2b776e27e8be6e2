/*
 * A BindingList that keeps every added item in a shadow list and shows only those that pass a
 * predicate. Filter rebuilds the visible Items from allItems and raises a Reset so bound controls
 * reload. The overrides keep allItems in step with inserts, removals, clears and replacements made
 * through the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Remote_Installer
{
    class FilterBindingList<T> : BindingList<T>
    {
        List<T> allItems = new List<T>();
        Predicate<T> predicate = null;

        public void Filter(Predicate<T> Predicate)
        {
            predicate = Predicate;
            Filter();
        }
        public void Filter()
        {
            // Items.Clear bypasses ClearItems, so allItems survives the rebuild.
            Items.Clear();
            foreach (T item in allItems)
            {
                if (predicate == null || predicate(item))
                    Items.Add(item);
            }
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void InsertItem(int index, T item)
        {
            // Appends whatever the index, so allItems keeps insertion order, not visible position.
            allItems.Add(item);
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            // Removes by equality, so with duplicates the first equal entry in allItems goes.
            allItems.Remove(Items[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            allItems.Clear();
            base.ClearItems();
        }

        protected override void SetItem(int index, T item)
        {
            allItems[allItems.IndexOf(Items[index])] = item;
            base.SetItem(index, item);
        }

    }
}
