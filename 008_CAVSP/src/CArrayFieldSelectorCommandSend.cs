/*
 * An ArrayList whose search, add, insert, remove and clear operations catch every exception thrown
 * by the base list, so none of them reaches the caller.
 */
using System;
using System.Collections;

namespace CAVSP
{
	[Serializable]
	public class CArrayFieldSelectorCommandSend : ArrayList
	{
		public CArrayFieldSelectorCommandSend()
		{
		}

		public override int BinarySearch(object value, IComparer comparer)
		{
			// Returns -1 if the base search throws, for instance when the comparer fails on an
			// element; a normal miss still returns the base's negative complement.
			int index = -1;
			try
			{
				index = base.BinarySearch(value, comparer);
			}
			catch (Exception)
			{
			}
			return index;
		}

		public override int Add(object value)
		{
			// Stays -1 if the base Add throws; otherwise it holds the new element's index.
			int index = -1;
			try
			{
				index = base.Add(value);
			}
			catch (Exception)
			{
			}
			return index;
		}

		public override void Insert(int index, object value)
		{
			// An out-of-range index leaves the list unchanged and reports nothing to the caller.
			try
			{
				base.Insert(index, value);
			}
			catch (Exception)
			{
			}
		}

		public override void Remove(object obj)
		{
			try
			{
				base.Remove(obj);
			}
			catch (Exception)
			{
			}
		}

		public override void RemoveAt(int index)
		{
			try
			{
				base.RemoveAt(index);
			}
			catch (Exception)
			{
			}
		}

		public override void Clear()
		{
			try
			{
				base.Clear();
			}
			catch (Exception)
			{
			}
		}
	}
}
