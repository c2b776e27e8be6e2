/*
 * Wraps a dictionary of type TDictionary and keeps beside it a list of pairs in insertion order
 * plus a map from each key to its position in that list, so change events can report positions.
 * Each mutation updates all three, then raises PropertyChanged for Count, Item[], Keys and Values,
 * then CollectionChanged. Lookups, enumeration, Keys, Values and CopyTo read the wrapped
 * dictionary directly. The two concrete classes at the end choose a hash-based or a sorted
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
	/// <summary>
	/// The new() constraint lets the constructor and AddRange create the wrapped dictionary
	/// themselves.
	/// </summary>
	[Serializable]
	public abstract class ObservableDictionary<TDictionary, TKey, TValue> : IDictionary<TKey, TValue>, INotifyCollectionChanged, INotifyPropertyChanged 
		where TDictionary : IDictionary<TKey, TValue>, new()
	{
		#region Privates

		private const string COUNT_STRING = "Count";
		private const string INDEXER_NAME = "Item[]";
		private const string KEYS_NAME = "Keys";
		private const string VALUES_NAME = "Values";

		private TDictionary m_Dictionary;
		private readonly IList<KeyValuePair<TKey, TValue>> m_BaseCollection;
		private readonly IDictionary<TKey, int> m_IndexDictionary;

		#endregion
		#region Properties

		protected TDictionary Dictionary { get { return m_Dictionary; } }

		#endregion

		#region .Ctor

		public ObservableDictionary()
		{
			m_Dictionary = new TDictionary();
			m_IndexDictionary = new Dictionary<TKey, int>();
			m_BaseCollection = new List<KeyValuePair<TKey, TValue>>();
		}

		#endregion

		#region IDictionary<TKey,TValue> Impelementation

		public void Add(TKey key, TValue value)
		{
			// Passing add=true makes an existing key throw instead of being replaced.
			Insert(key, value, true);
		}

		public bool ContainsKey(TKey key)
		{
			return Dictionary.ContainsKey(key);
		}

		public ICollection<TKey> Keys
		{
			get { return Dictionary.Keys; }
		}

		public bool Remove(TKey key)
		{
			// A null key is rejected before any of the three structures is touched.
			if(key == null) throw new ArgumentNullException("key");

			TValue value;
			// The old value is read first so the Remove event can carry the removed pair; for a
			// missing key nothing is raised.
			m_Dictionary.TryGetValue(key, out value);
			var removed = m_Dictionary.Remove(key);

			if (removed)
			{
			    int index = m_IndexDictionary[key];
			    m_BaseCollection.RemoveAt(index);
                // Every pair after the removed one moves down by one, so its stored position is
                // rewritten. Example: A, B, C at 0, 1, 2; removing B leaves C at 1.
                for (int i = index; i < m_BaseCollection.Count; i++)
                {
                    m_IndexDictionary[m_BaseCollection[i].Key] = i;
                }
                // The removed key's own position is dropped only after the loop, which touches
                // just the keys that followed it.
                m_IndexDictionary.Remove(key);
				OnCollectionChanged(NotifyCollectionChangedAction.Remove, new KeyValuePair<TKey, TValue>(key, value), index);
			}

			return removed;
		}

		public bool TryGetValue(TKey key, out TValue value)
		{
			return m_Dictionary.TryGetValue(key, out value);
		}

		public ICollection<TValue> Values
		{
			get { return m_Dictionary.Values; }
		}

		public TValue this[TKey key]
		{
			get
			{
				return m_Dictionary[key];
			}
			set
			{
				// Assignment uses add=false, so it replaces an existing value or adds a new key.
				Insert(key, value, false);
			}
		}

		#endregion


		#region ICollection<KeyValuePair<TKey,TValue>> Implementation
		
		public void Add(KeyValuePair<TKey, TValue> item)
		{
			Insert(item.Key, item.Value, true);
		}

		public void Clear()
		{
			// An empty dictionary raises no events; otherwise one Reset replaces per-item
			// notifications.
			if (m_Dictionary.Count > 0)
			{
				m_Dictionary.Clear();
			    m_BaseCollection.Clear();
			    m_IndexDictionary.Clear();
				OnCollectionChanged();
			}
		}

		public bool Contains(KeyValuePair<TKey, TValue> item)
		{
			return Dictionary.Contains(item);
		}

		public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
		{
			Dictionary.CopyTo(array, arrayIndex);
		}

		public int Count
		{
			get { return Dictionary.Count; }
		}

		public bool IsReadOnly
		{
			get { return Dictionary.IsReadOnly; }
		}

		public bool Remove(KeyValuePair<TKey, TValue> item)
		{
			return Remove(item.Key);
		}

		#endregion

		#region IEnumerable<KeyValuePair<TKey,TValue>> Impelemnetation

		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
		{
			// Enumeration follows TDictionary's order, which for the sorted variant is key order
			// rather than the insertion order used for event positions.
			return Dictionary.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ((System.Collections.IEnumerable)Dictionary).GetEnumerator();
		}

		#endregion

		#region INotifyCollectionChanged Impelementation

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		#endregion

		#region INotifyPropertyChanged Implementation

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
		
		#region Public Methods

		public void AddRange(IDictionary<TKey, TValue> items)
		{
			if (items == null)
				throw new ArgumentNullException("items");

			// An empty batch changes nothing and raises no event.
			if (items.Count > 0)
			{
				var localDictionary = this.Dictionary;

				if (localDictionary.Count > 0)
				{
					// All keys are checked before any is added, so a conflict leaves the contents
					// unchanged.
					if (items.Keys.Any(k => this.Dictionary.ContainsKey(k)))
						throw new ArgumentException("An item with the same key has already been added.");

					foreach (var item in items)
					{
						m_Dictionary.Add(item);
						m_BaseCollection.Add(item);
                        m_IndexDictionary[item.Key] = m_BaseCollection.Count - 1;
					}
				}
                else
				{
					// When the dictionary is empty a fresh one is created and the pair list and
					// position map are rebuilt from the batch.
					m_Dictionary = new TDictionary();
					foreach (var item in items)
					{
						m_Dictionary.Add(item);
					}
                    m_IndexDictionary.Clear();
                    m_BaseCollection.Clear();
				    foreach (var item in items)
				    {
				        m_BaseCollection.Add(item);
                        m_IndexDictionary[item.Key] = m_BaseCollection.Count - 1;
				    }
				}
				// A single Add event covers the whole batch, starting at the first appended position.
				OnCollectionChanged(NotifyCollectionChangedAction.Add, items.ToArray(), m_BaseCollection.Count - items.Count);
			}
		}
		
		#endregion


		#region Helper Methods

		private void Insert(TKey key, TValue value, bool add)
		{
			// A null key throws before any lookup.
			if (key == null)
				throw new ArgumentNullException("key");

			TValue item;
			if (m_Dictionary.TryGetValue(key, out item))
			{
				// An equal value returns without raising events, so reassigning the same value
				// stays silent.
				if (add) throw new ArgumentException("An item with the same key has already been added.");
				if (Equals(item, value)) return;
				m_Dictionary[key] = value;

				
                // A replacement keeps the key's existing position, and the Replace event reports
                // both new and old pairs there.
                m_BaseCollection[m_IndexDictionary[key]] = new KeyValuePair<TKey, TValue>(key, value);
				OnCollectionChanged(NotifyCollectionChangedAction.Replace, new KeyValuePair<TKey, TValue>(key, value),
				                    new KeyValuePair<TKey, TValue>(key, item), m_IndexDictionary[key]);
			}
			else
			{
			    Dictionary[key] = value;

			    m_BaseCollection.Add(new KeyValuePair<TKey, TValue>(key, value));
				// The position is where the pair was appended in the pair list.
				m_IndexDictionary[key] = m_BaseCollection.Count - 1;
				OnCollectionChanged(NotifyCollectionChangedAction.Add, new KeyValuePair<TKey, TValue>(key, value), m_IndexDictionary[key]);
			}
		}

		private void OnPropertyChanged()
		{
			// Every change raises these four names, even when only a value changed and Count did
			// not.
			OnPropertyChanged(COUNT_STRING);
			OnPropertyChanged(INDEXER_NAME);
			OnPropertyChanged(KEYS_NAME);
			OnPropertyChanged(VALUES_NAME);
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (null != PropertyChanged)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		private void OnCollectionChanged()
		{
			// Reset carries no items or index, so listeners must re-read the whole collection.
			OnPropertyChanged();
			if (null != CollectionChanged)
				CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}

		private void OnCollectionChanged(NotifyCollectionChangedAction action, KeyValuePair<TKey, TValue> changedItem, int index)
		{
			OnPropertyChanged();
			if (null != CollectionChanged)
				CollectionChanged(this, new NotifyCollectionChangedEventArgs(action, changedItem, index));
		}

		private void OnCollectionChanged(NotifyCollectionChangedAction action, KeyValuePair<TKey, TValue> newItem, KeyValuePair<TKey, TValue> oldItem, int index)
		{
			OnPropertyChanged();
			if (null != CollectionChanged)
				CollectionChanged(this, new NotifyCollectionChangedEventArgs(action, newItem, oldItem, index));
		}

		private void OnCollectionChanged(NotifyCollectionChangedAction action, System.Collections.IList newItems, int index)
		{
			OnPropertyChanged();
			if (null != CollectionChanged)
				CollectionChanged(this, new NotifyCollectionChangedEventArgs(action, newItems, index));
		}

		#endregion
	}

	[Serializable]
	public class ObservableDictionary<TKey, TValue> : ObservableDictionary<Dictionary<TKey, TValue>, TKey, TValue>
	{

	}

	/// <summary>
	/// Keys must implement IComparable, and enumeration runs in key order.
	/// </summary>
	[Serializable]
	public class ObservableSortedDictionary<TKey, TValue> : ObservableDictionary<SortedDictionary<TKey, TValue>, TKey, TValue>
		where TKey : IComparable
	{
		
	}
}
