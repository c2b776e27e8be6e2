/*
 * Keeps InfoFieldSelectorCommandSend items in an ArrayList behind typed members. Every mutating
 * call and BinarySearch catches any exception, logs it under a fixed tag through the shared
 * infrastructure log, and returns normally; Add and BinarySearch then return -1. The indexer and
 * Count have no such guard, so their exceptions reach the caller.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	[Serializable]
	internal class ArrayFieldSelectorCommandSend
	{
		public ArrayFieldSelectorCommandSend()
		{
			m_internalList = new System.Collections.ArrayList();
		}
		public InfoFieldSelectorCommandSend this[int index]
		{
			// An out-of-range index throws here, unlike RemoveAt, which only logs.
			get{return((InfoFieldSelectorCommandSend)m_internalList[index]);}
			set{m_internalList[index] = value;}
		}

		public int Count
		{
			get{return (m_internalList.Count);}
		}
		public void TrimToSize()
		{
			m_internalList.TrimToSize();
		}

		public int BinarySearch(InfoFieldSelectorCommandSend value, System.Collections.IComparer comparer)
		{
			int addResult = -1;
			try
			{
				// The list must already be sorted by the same comparer. A miss returns the
				// complement of the insertion point, so a miss before the first item gives ~0 =
				// -1, the same value as a logged failure.
				addResult = m_internalList.BinarySearch(value, comparer);
			}
			catch(Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			return(addResult);
		}
		
		public int Add(InfoFieldSelectorCommandSend value)
		{
			int addResult = -1;
			try
			{
				addResult = m_internalList.Add(value);
			}
			catch(Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			return(addResult);
		}

		public void Insert(int index, InfoFieldSelectorCommandSend value)
		{
			try
			{
				m_internalList.Insert(index, value);
			}
			catch(Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
		}

		public void Remove(InfoFieldSelectorCommandSend obj)
		{
			try
			{
				m_internalList.Remove(obj);
			}
			catch(Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
		}

		public void RemoveAt(int index)
		{
			try
			{
				m_internalList.RemoveAt(index);
			}
			catch(Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
		}

		public void Clear()
		{
			try
			{
				m_internalList.Clear();
			}
			catch(Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
		}

		/// <summary>
		/// Every logged exception from this class is tagged with this name.
		/// </summary>
		private static readonly string m_LogType = "ArrayFieldSelectorCommandSend";
		private System.Collections.ArrayList m_internalList;
	}
}
