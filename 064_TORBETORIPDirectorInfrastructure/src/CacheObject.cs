/*
 * Holds values by key, each stamped with the time it was stored, and treats an entry as gone once
 * that stamp plus the timeout has passed. Every access to the dictionary locks the dictionary
 * itself. Expired entries are dropped lazily when TryGetValue finds them, or in bulk when a caller
 * invokes CleanupWhenNeeded, which scans at most once every five minutes. With sliding expiry
 * enabled, each successful read restamps the entry and so extends its life.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
	/// <summary>
	/// A very simple generic cache based on dictionary
	/// </summary>
	/// <typeparam name="T">Key type</typeparam>
	/// <typeparam name="U">Value type</typeparam>
	public class CacheObject<T, U>
	{
		private static string m_LogType = "CacheObject";
		private Dictionary<T, TimestampedObject<U>> m_Cache;
		private DateTime m_LastCleanup = DateTime.Now;
		private TimeSpan m_Timeout;
		private TimeSpan m_CleanupTimeout = new TimeSpan(0, 5, 0);
		private bool m_ResetTimeoutWhenGetValue;

		public CacheObject()
		{
			try
			{
				m_Cache = new Dictionary<T, TimestampedObject<U>>();
				m_Timeout = new TimeSpan(0, 5, 0);
				m_ResetTimeoutWhenGetValue = false;
			}
			catch (Exception ex)
			{
				LogManager.Instance.AddException(ex);
			}
		}

		public CacheObject(bool _resetTimeoutWhenGetValue)
			: this()
		{
			try
			{
				m_ResetTimeoutWhenGetValue = _resetTimeoutWhenGetValue;
			}
			catch (Exception ex)
			{
				LogManager.Instance.AddException(ex);
			}
		}

		/// <summary>
		/// The default five-minute timeout set by the chained parameterless constructor is
		/// overwritten here; 90 gives 00:01:30.
		/// </summary>
		public CacheObject(int _timeoutInSec)
			: this()
		{
			try
			{
				m_Timeout = new TimeSpan(0, 0, _timeoutInSec);
			}
			catch (Exception ex)
			{
				LogManager.Instance.AddException(ex);
			}
		}

		/// <summary>
		/// Chains through the int constructor and then the parameterless one, so defaults are set
		/// first and both arguments then override them.
		/// </summary>
		public CacheObject(int _timeoutInSec, bool _resetTimeoutWhenGetValue)
			: this(_timeoutInSec)
		{
			try
			{
				m_ResetTimeoutWhenGetValue = _resetTimeoutWhenGetValue;
			}
			catch (Exception ex)
			{
				LogManager.Instance.AddException(ex);
			}
		}

		public DateTime LastCleanup
		{
			get { return m_LastCleanup; }
		}

		public TimeSpan Timeout
		{
			get { return m_Timeout; }
		}

		public bool TryGetValue(T _key, ref U _value)
		{
			bool isValueExist = false;
			TimestampedObject<U> timestampedObj = null;

			try
			{
				lock (m_Cache)
				{
					if (m_Cache.TryGetValue(_key, out timestampedObj))
					{
						// A hit needs the expiry time to be strictly after now: stored at 10:00:00
						// with a 300 s timeout, a read at 10:04:59 hits, while a read at 10:05:00
						// misses and removes the entry. On a miss _value is left untouched.
						if (DateTime.Compare(timestampedObj.Timestamp.Add(m_Timeout), DateTime.Now) > 0)
						{
							_value = timestampedObj.Value;
							isValueExist = true;
							if (m_ResetTimeoutWhenGetValue)
								timestampedObj.Timestamp = DateTime.Now;
						}
						else
						{
							m_Cache.Remove(_key);
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogManager.Instance.AddException(ex);
				isValueExist = false;
			}
			return isValueExist;
		}

		public bool Add(T _key, U _value)
		{
			bool isAdded = false;
			try
			{
				lock (m_Cache)
				{
					// An existing key is never overwritten, even when it has expired but has not
					// yet been removed, so Add returns false until a read or a cleanup drops it.
					if (!m_Cache.ContainsKey(_key))
					{
						m_Cache.Add(_key, new TimestampedObject<U>(_value));
						isAdded = true;
					}
				}
			}
			catch (Exception ex)
			{
				LogManager.Instance.AddException(ex);
				isAdded = false;
			}
			return isAdded;
		}

		public void Clear()
		{
			lock (m_Cache)
			{
				m_Cache.Clear();
			}
		}

		public void CleanupWhenNeeded()
		{
			try
			{
				DateTime currentTime = DateTime.Now;
				// The interval is measured from the last scan, not from the last change.
				if (DateTime.Compare(m_LastCleanup.Add(m_CleanupTimeout), currentTime) < 0)
				{
					m_LastCleanup = currentTime;
					lock (m_Cache)
					{
						// Keys are collected first because removing from a Dictionary while
						// enumerating it throws.
						List<T> keysToRemove = new List<T>();
						foreach (KeyValuePair<T, TimestampedObject<U>> kvp in m_Cache)
						{
							if (DateTime.Compare(kvp.Value.Timestamp.Add(m_Timeout), currentTime) < 0)
								keysToRemove.Add(kvp.Key);
						}
						foreach (T key in keysToRemove)
						{
							m_Cache.Remove(key);
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogManager.Instance.AddException(ex);
			}
		}

		private class TimestampedObject<V>
		{
			public V Value;
			public DateTime Timestamp;

			public TimestampedObject(V _value)
			{
				try
				{
					Value = _value;
					Timestamp = DateTime.Now;
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
