using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Metadata
{
    /// <summary>
	/// Represents a collection of objects that can be individually accessed by index  and supports data binding.
	/// </summary>
	public class FilterBindingList<T> : BindingList<T>
	{
		/// <summary>
		/// allItems holds every item ever inserted, in insertion order whatever the index; Filter
		/// rebuilds the visible list from it.
		/// </summary>
		private Predicate<T> predicate;
		private List<T> allItems = new List<T>();

		/// <summary>
		/// Public function to filter.
		/// </summary>
		public void Filter(Predicate<T> Predicate)
		{
			this.predicate = Predicate;
			Filter("");
		}

		/// <summary>
		/// Apply the filter. If filter = "" all items, else only the first 101 matching items.
		/// </summary>
		public void Filter(string _filter)
		{
			int cpt = 0;

			this.RaiseListChangedEvents = false;
			// Items is changed directly so the overrides below are bypassed and allItems keeps
			// every item while the view is rebuilt.
			this.Items.Clear();
			foreach (T item in allItems)
			{
				if ((predicate == null) || (predicate(item) == true))
				{
					this.Items.Add(item);
					cpt++;
				}
				// Only a non-empty filter caps the list, stopping after the 101st match;
				// Filter(Predicate) passes "" and so never caps.
				if ((_filter.Length != 0) && (cpt > 100))
				{
					break;
				}
			}
			this.RaiseListChangedEvents = true;
			this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>
		/// Insert an item.
		/// </summary>
		protected override void InsertItem(int index, T item)
		{
			allItems.Add(item);
			base.InsertItem(index, item);
		}

		/// <summary>
		/// Remove an item.
		/// </summary>
		protected override void RemoveItem(int index)
		{
			// Read before the base removal; with duplicates the first equal entry in allItems is
			// removed.
			allItems.Remove(this.Items[index]);
			base.RemoveItem(index);
		}

		/// <summary>
		/// Delete all items.
		/// </summary>
		protected override void ClearItems()
		{
			allItems.Clear();
			base.ClearItems();
		}

		/// <summary>
		/// Set an item.
		/// </summary>
		protected override void SetItem(int index, T item)
		{
			allItems[allItems.IndexOf(this.Items[index])] = item;
			base.SetItem(index, item);
		}
	}
}
