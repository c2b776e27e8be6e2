/*
 * Keeps clip operations in an ArrayList whose Add, Insert, Remove, RemoveAt, Clear and
 * BinarySearch overrides each lock on the list itself around the base call. All but the search
 * then raise a matching event once the lock is released. Every override swallows any exception,
 * including ones thrown by event handlers, so failures are silent; Add and BinarySearch return -1
 * when the base call fails. SelectedAssetItemsChoice holds four independent flags, all true by
 * default.
 */
using System;
using System.Collections;

namespace IPClipManager
{
	/// <summary>
	/// Critiques :
	///     Utilise le mode synchroneset pas asynchrone !
	/// </summary>
	/// 
	/// Simple surcharge de la collection ArrayList mais surcharge des methodes pour evenements
	/// 
	[Serializable]
	public class COperationClipLsmList : ArrayList
	{

		#region Public Events
		/// <summary>
		/// Each event is raised with this as sender and null EventArgs, so handlers learn only that
		/// the list changed, not what changed. Members not overridden here, such as the indexer
		/// setter, neither lock nor raise events.
		/// </summary>
		public event EventHandler EventAdd;
		public event EventHandler EventInsert;
		public event EventHandler EventRemove;
		public event EventHandler EventRemoveAt;
		public event EventHandler EventClear;

		#endregion

		#region Constructors

        public COperationClipLsmList()
		{
            
		}

		#endregion

		#region Collections Methods

		/// <summary>
		/// Needs the list sorted by the same comparer. A -1 result is ambiguous: a value missing
		/// from the list that would sort before index 0 also gives ~0 = -1.
		/// </summary>
		public override int BinarySearch(object value, IComparer comparer)
		{
			int index=-1;
			try
			{
				lock(this)
				{
					index = base.BinarySearch(value, comparer);
				}
			}
			catch(Exception)
			{
			}
			
			return index;
		}

		

		/// <summary>
		/// If base.Add succeeds but a handler throws, the catch swallows it and the new index is
		/// still returned, because ret was already set.
		/// </summary>
		public override int Add(object value)
		{
			int ret= -1;
			try
			{
				lock(this)
				{
					ret = base.Add (value);
				}
				// Raised outside the lock, so a handler reading the list may also see changes made
				// by other threads since the add.
				if(EventAdd != null)
				{
					EventAdd (this, null);
				}
			}
			catch(Exception)
			{
			}
			return ret;
		}

		public override void Insert(int index, Object value)
		{
            try
            {
                lock(this)
                {
                    base.Insert (index, value);
                }

                if(EventInsert != null)
                {
                    EventInsert (this, null);
                }
            }
            catch(Exception)
            {
            }
		}

		/// <summary>
		/// Removing an object that is not in the list changes nothing but still raises EventRemove.
		/// </summary>
		public override void Remove(Object obj)
		{
            try
            {
                lock(this)
                {
                    base.Remove (obj);
                }
                
                if(EventRemove != null)
                {
                    EventRemove (this, null);
                }
            }
            catch(Exception)
            {
            }

		}

		/// <summary>
		/// An out-of-range index throws inside the try, so the list is unchanged, no event is
		/// raised and the caller gets no error.
		/// </summary>
		public override void RemoveAt(int index)
		{
            try
            {
                lock(this)
                {
                    base.RemoveAt (index);
                }

                if(EventRemoveAt != null)
                {
                    EventRemoveAt (this, null);
                }
            }
            catch(Exception)
            {       
            }

		}

		public override void Clear()
		{
            try
            {
                lock(this)
                {
                    base.Clear ();
                }
                
                if(EventClear != null)
                {
                    EventClear (this, null);
                }
            }
            catch(Exception)
            {
            }
		}

		#endregion
	}

    /// <summary>
    /// Class used in CopyMove virtual tab for selecting which asset items to use when using GlobalCopy command
    /// </summary>
    public class SelectedAssetItemsChoice
    {
        /// <summary>
        /// Every flag defaults to true, so a new instance has all four on until a caller turns some
        /// off.
        /// </summary>
        private bool m_LRClip = true;
        public bool LRClip
        {
            set { m_LRClip = value; }
            get { return m_LRClip; }
        }
        private bool m_HRClip = true;
        public bool HRClip
        {
            set { m_HRClip = value; }
            get { return m_HRClip; }
        }
        private bool m_LRFile = true;
        public bool LRFile
        {
            set { m_LRFile = value; }
            get { return m_LRFile; }
        }
        private bool m_HRFile = true;
        public bool HRFile
        {
            set { m_HRFile = value; }
            get { return m_HRFile; }
        }
    }
}
