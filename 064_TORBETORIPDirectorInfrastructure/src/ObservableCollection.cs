using System;
using System.Collections.Specialized;
using System.Windows;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Threading;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
	/// <summary>
	/// ObservableCollection with extension defined normal 
	/// collection, invoke ability and locking defined. 
	/// </summary>
	/// <typeparam name="T">Type of collection items</typeparam>
	[Serializable]
	public class ObservableCollection<T> : System.Collections.ObjectModel.ObservableCollection<T>
	{
		#region Fields

		protected string m_LogType = "ObservableCollection";
		
		/// <summary>
		/// Flipped after every change so that bindings on Triger refresh.
		/// </summary>
		private bool m_Triger = false;
		[NonSerialized]
		private System.Threading.ReaderWriterLockSlim m_lock = null; 

		#endregion

		#region Constructors

		/// <summary>
		/// Ctor for Observable collection
		/// </summary>
		/// <seealso cref="System.Collections.ObjectModel.ObservableCollection"/>
		public ObservableCollection() : 
			base()
		{
			Init();
		}

		/// <summary>
		/// Ctor for Observable collection
		/// </summary>
		/// <param name="list"> List data that containes collection items</param>
		/// <seealso cref="System.Collections.ObjectModel.ObservableCollection"/>
		public ObservableCollection(System.Collections.Generic.List<T> list) :
			base(list)
		{	
			Init();
		}

		/// <summary>
		/// Ctor for Observable collection
		/// </summary>
		/// <param name="list"> List data that containes collection items</param>
		/// <seealso cref="System.Collections.ObjectModel.ObservableCollection"/>
		public ObservableCollection(IEnumerable<T> list) :
			base(list)
		{
			Init();
		}

		/// <summary>
		/// Flip Collection refresh trigger. This is used for manual 
		/// collection refresh. By default, specification of collection
		/// does not allow below functions and System.ObservableCollection 
		/// raises OnCollectionChange.
		///  - Constructor
		///  - Clear
		///  - IndexOf
		/// </summary>
		public bool Triger
		{
			set
			{
				m_Triger = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Triger"));
			}
			get { return m_Triger; }
		}
		#endregion

		#region Override Members

		/// <summary>
		/// This event shadows the base event. The override below raises only this one, and
		/// IsObserved checks it.
		/// </summary>
		public override event NotifyCollectionChangedEventHandler CollectionChanged;
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
		{
			if(CollectionChanged != null)
                using (BlockReentrancy())
			    {
			         CollectionChanged(this, e);
			    }
		}
		protected override void ClearItems()
		{
			// An empty collection is not cleared, so no Reset event and no Triger flip occur.
			if (this.Items.Count == 0) return;
			InvokeIfRequired(new Action(() =>
				{
					m_lock.EnterWriteLock();

					try
					{
                        base.ClearItems();
						Triger = !Triger;
					}
					finally
					{
						m_lock.ExitWriteLock();
					}
				}));
		}

		protected override void InsertItem(int index, T item)
		{
            InvokeIfRequired(new Action(() =>
            {
                // An index past the end is ignored silently instead of throwing.
                if (index > this.Count) return;

                m_lock.EnterWriteLock();

                try
                {
                    base.InsertItem(index, item);
                    Triger = !Triger;
                }
                finally
                {
                    m_lock.ExitWriteLock();
                }
            }));
		}

		/// <summary>
		/// Function to add multiple item
		/// </summary>
		/// <param name="_itemToAdd">collection item</param>
		/// <seealso cref="InsertRange"/>
		public void AddRange(System.Collections.Generic.IEnumerable<T> _itemToAdd)
		{
			PrivateAddRange(_itemToAdd);
		}

		/// <summary>
		/// Function to add item after clear the content of collection 
		/// </summary>
		/// <param name="_itemToAdd">colleciton item</param>
		/// <param name="_withClear">clear content first then add new item if true</param>
		/// <seealso cref="InsertRange"/>
		public void AddRange(System.Collections.Generic.IEnumerable<T> _itemToAdd, bool _withClear)
		{
			PrivateAddRange(_itemToAdd, _withClear);
		}

		private void PrivateAddRange(System.Collections.Generic.IEnumerable<T> _itemToAdd, bool _withClear = false)
		{
			// The input is copied first, so it is enumerated once and outside the lock and
			// dispatcher call.
			List<T> itemToAdd = new List<T>(_itemToAdd);
			if (itemToAdd.Count == 0) return;
			
			InvokeIfRequired(new Action(() =>
				{
					m_lock.EnterWriteLock();

					try
					{
						if (_withClear)
						{
							base.ClearItems();
						}

						foreach (T item in itemToAdd)
						{
							// Items are added through base.InsertItem so this class's dispatcher
							// and lock logic are not entered again while the write lock is held.
							base.InsertItem(this.Count, item);
						}

						Triger = !Triger;
					}
					finally
					{
						m_lock.ExitWriteLock();
					}
				}));
		}

		/// <summary>
		/// Function to insert item in defined index
		/// </summary>
		/// <param name="_index">after insert, item's index</param>
		/// <param name="_itemToInsert">collection item</param>
		public void InsertRange(int _index, IEnumerable<T> _itemToInsert)
		{
			List<T> itemToAdd = new List<T>(_itemToInsert);
			if (itemToAdd.Count == 0) return;

			
			InvokeIfRequired(new Action(() =>
				{
					m_lock.EnterWriteLock();

					try
					{
						int cnt = 0;
						foreach (T item in itemToAdd)
						{
							// Items keep their input order. Starting at index 2, items A and B end
							// up at 2 and 3.
							base.InsertItem(_index + cnt, item);
							cnt++;
						}
						Triger = !Triger;
					}
					finally
					{
						m_lock.ExitWriteLock();
					}
				}));
		}

		/// <summary>
		/// Remove items in the range at index.
		/// </summary>
		/// <param name="_index">range of removal start</param>
		/// <param name="_count">range of removal off count</param>
		public void RemoveRange(int _index, int _count)
		{
			if (_count == 0) return;

			InvokeIfRequired(new Action(() =>
				{
					m_lock.EnterWriteLock();
					try
					{
						// Removing at the same index each time deletes the next item, which has
						// shifted down into that slot.
						for (int i = 0; i < _count; i++)
							base.RemoveItem(_index);
						Triger = !Triger;
					}
					finally
					{
						m_lock.ExitWriteLock();
					}
				}));
		}

		protected override void MoveItem(int oldIndex, int newIndex)
		{
			InvokeIfRequired(new Action(() =>
				{
					// Count is read under a read lock that is released before the write lock.
					// ReaderWriterLockSlim does not allow a read lock to be upgraded by default.
					m_lock.EnterReadLock();
					int count = this.Count;
					m_lock.ExitReadLock();
					
					// Out-of-range or same-position moves are ignored. The non-short-circuit |
					// evaluates every test.
					if (oldIndex >= count | newIndex >= count | oldIndex == newIndex) return;


					m_lock.EnterWriteLock();

					try
					{
						base.MoveItem(oldIndex, newIndex);
						Triger = !Triger;
					}
					finally
					{
						m_lock.ExitWriteLock();
					}
				}));
		}

		protected override void RemoveItem(int index)
		{
			InvokeIfRequired(new Action(() =>
				{
					// An index past the end is ignored. A negative index still reaches the base
					// call.
					if (index >= this.Count)
					{
						return;
					}

					m_lock.EnterWriteLock();

					try
					{
						base.RemoveItem(index);
						Triger = !Triger;
					}
					finally
					{
						m_lock.ExitWriteLock();
					}
				}));
		}

		protected override void SetItem(int index, T item)
		{
			InvokeIfRequired(new Action(() =>
				{
					m_lock.EnterWriteLock();

					try
					{
						base.SetItem(index, item);
						Triger = !Triger;
					}
					finally
					{
						m_lock.ExitWriteLock();
					}
				}));
		}

		#endregion

		#region Public Member

		private void Init()
		{
			m_lock = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
		}

		[OnDeserialized]
		private void OnDeserializedInit(StreamingContext context)
		{
			Init();
		}

		/// <summary>
		/// Sync array for locking access to collection item. 
		/// Make a array to cache content of collection item, 
		/// so that no other thread can access until retrun 
		/// caller to free lock 
		/// </summary>
		/// <remarks>
		/// To release logic memory, sync array only caches 
		/// collection items at calling time. Because of this,
		/// no issue to cache to add or remove, clear. Reentry 
		/// or Blocking is allowed during e. back value is only
		/// not be effective data.
		/// </remarks>
		/// <returns>Array itself of Items which is cloned Synchronization</returns>
		public T[] ToSyncArray()
		{
			// Copies the current items under the read lock, so readers get a snapshot that later
			// changes do not touch.
			m_lock.EnterReadLock();

			try
			{
				T[] _result = new T[this.Count];
				this.CopyTo(_result, 0);

				return _result;
			}
			finally
			{
				m_lock.ExitReadLock();
			}
		}
		#endregion

		private void InvokeIfRequired(Action dotIt)
		{
            try
            {
               bool IsObserved = this.IsObserved();
               // Changes run on the WPF dispatcher thread only while something listens to
               // CollectionChanged. Without listeners they run on the calling thread.
               if( IsObserved && Application.Current != null)
               {
                   if (Application.Current.Dispatcher.Thread == Thread.CurrentThread)
                   {
                       dotIt();
                   }
                   else
                   {
                          // A synchronous Invoke blocks the caller until the dispatcher has
                          // applied the change.
                          Application.Current.Dispatcher.Invoke(DispatcherPriority.DataBind, dotIt.TryCatchIt());
                   }
               }
               else
               {
                   dotIt();
               }
               
            }
            catch (Exception exc)
            {
                // Failures are logged and not thrown, so callers of mutating methods never see
                // exceptions from here.
                LogManager.Instance.AddException(exc);
            }
		}
        private bool IsObserved()
        {
            bool IsObserved;
            if (this.CollectionChanged != null)
            {
                Delegate[] invocationList = this.CollectionChanged.GetInvocationList();
                if (invocationList != null && invocationList.Length > 0)
                {
                    IsObserved = true;
                }
                else
                {
                    IsObserved = false;
                }
            }
            else
            {
                IsObserved = false;
            }
            return IsObserved;
        }
	}
}
