/*
 * A keyed cache whose entries expire a set time after they are stored: five minutes by default, or
 * a given number of seconds. Lookups remove expired entries as they find them, and can optionally
 * restart an entry's clock on each hit. Every read and write of the dictionary locks on it, and
 * failures are logged and returned as false.
 */
using System;
using System.Collections.Generic;

using CLog = Log.CLog;

namespace DragDropManager
{
	public class CacheObject<T, U>
	{
		private static int m_LogType = 155;

		Dictionary<T, TimestampedObject<U>> m_Cache;
		private TimeSpan m_Timeout;
		/// <summary>
		/// When true, each successful lookup restarts the entry's clock, so an entry that keeps
		/// being read never expires.
		/// </summary>
		private bool m_ResetTimeoutWhenGetValue;

		private class TimestampedObject<V>
		{
			public V Value;
			public DateTime Timestamp;


			public TimestampedObject(V _value)
			{
				try
				{
					this.Value = _value;
					this.Timestamp = DateTime.Now;
				}
				catch (Exception)
				{
				}
			}
		}

		public CacheObject()
		{
			try
			{
				m_Cache = new Dictionary<T, TimestampedObject<U>>();
				m_Timeout = new TimeSpan(0, 5, 0);
				m_ResetTimeoutWhenGetValue = false;
			}
			catch (Exception e)
			{
				CLog.Log.AddException(CacheObject<T, U>.m_LogType, e);
			}
		}

		public CacheObject(bool _resetTimeoutWhenGetValue)
		{
			try
			{
				m_Cache = new Dictionary<T, TimestampedObject<U>>();
				m_Timeout = new TimeSpan(0, 5, 0);
				m_ResetTimeoutWhenGetValue = _resetTimeoutWhenGetValue;
			}
			catch (Exception e)
			{
				CLog.Log.AddException(CacheObject<T, U>.m_LogType, e);
			}
		}

		public CacheObject(int _timeoutInSec)
		{
			try
			{
				m_Cache = new Dictionary<T, TimestampedObject<U>>();
				m_Timeout = new TimeSpan(0, 0, _timeoutInSec);
				m_ResetTimeoutWhenGetValue = false;
			}
			catch (Exception e)
			{
				CLog.Log.AddException(CacheObject<T, U>.m_LogType, e);
			}
		}

		public CacheObject(int _timeoutInSec, bool _resetTimeoutWhenGetValue)
		{
			try
			{
				m_Cache = new Dictionary<T, TimestampedObject<U>>();
				m_Timeout = new TimeSpan(0, 0, _timeoutInSec);
				m_ResetTimeoutWhenGetValue = _resetTimeoutWhenGetValue;
			}
			catch (Exception e)
			{
				CLog.Log.AddException(CacheObject<T, U>.m_LogType, e);
			}
		}

		public bool TryGetValue(T _key, ref U _value)
		{
			bool rc = false;
			TimestampedObject<U> timestampedObject = null;
			try
			{
				lock (m_Cache)
				{
					if (m_Cache.TryGetValue(_key, out timestampedObject))
					{
						// An entry stays live while its stored time plus the timeout is later than
						// now; with a 300 s timeout, an entry stored at t is returned until t+300
						// s.
						if (DateTime.Compare(timestampedObject.Timestamp.Add(m_Timeout), DateTime.Now) > 0)
						{
							// On a miss or an expired entry, the ref argument keeps whatever value
							// the caller passed in.
							_value = timestampedObject.Value;
							if (m_ResetTimeoutWhenGetValue)
							{
								timestampedObject.Timestamp = DateTime.Now;
							}
							rc = true;
						}
						else
						{
							// Expired entries are removed only here, so keys that are never looked
							// up stay in memory until Clear.
							m_Cache.Remove(_key);
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(CacheObject<T, U>.m_LogType, e);
				rc = false;
			}
			return rc;
		}

		public bool Add(T _key, U _value)
		{
			bool rc = false;
			try
			{
				lock (m_Cache)
				{
					// An existing key is never replaced, even if it has expired, until a lookup
					// removes it.
					if (!m_Cache.ContainsKey(_key))
					{
						m_Cache.Add(_key, new TimestampedObject<U>(_value));
						rc = true;
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(CacheObject<T, U>.m_LogType, e);
				rc = false;
			}
			return rc;
		}

		public void Clear()
		{
			lock (m_Cache)
			{
				m_Cache.Clear();
			}
		}
	}
}
