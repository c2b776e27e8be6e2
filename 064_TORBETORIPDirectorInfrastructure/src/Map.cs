using System;
using System.Collections.Generic;
using System.Linq;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
	/// <summary>
	/// This object instances are used as an indexer to map one object to the other one.
	/// </summary>
	/// <typeparam name="Tin">The type of a key in this indexer. It is some value that defines matching entry.</typeparam>
	/// <typeparam name="Tout">The type of value that will be returned after mapping of the key.</typeparam>
	public class Map<Tin, Tout>
	{
		/// <summary>
		/// Cached result of the mapping function plus the time it was computed.
		/// </summary>
		private class CacheEntry
		{
			public CacheEntry(Tout _value)
			{
				this.Timestamp = DateTime.Now;
				this.Value = _value;
			}

			public DateTime Timestamp { get; private set; }
			public Tout Value { get; private set; }
		}

		private Func<Tin, Tout> m_mapping;
		/// <summary>
		/// TimeSpan.Zero disables caching, and every lookup calls the mapping function.
		/// </summary>
		private TimeSpan m_cacheTtl = TimeSpan.Zero;
		private Dictionary<Tin, CacheEntry> m_cache = new Dictionary<Tin, CacheEntry>();
		private object m_cacheLock = new object();

		/// <summary>
		/// Constructs the mapper object with the defined mapping function.
		/// </summary>
		/// <param name="_mapping">The function that will perform mapping.</param>
		public Map(Func<Tin, Tout> _mapping) : this(_mapping, TimeSpan.Zero) 
		{

		}

		/// <summary>
		/// Constructs the mapper object with the defined mapping function and the time-to-live for the objects in cache.
		/// </summary>
		/// <param name="_mapping">The function that will perform mapping.</param>
		/// <param name="_cacheTtl">The time-to-live for the objects in cache (TimeSpan.Zero value means that cache is disabled).</param>
		public Map(Func<Tin, Tout> _mapping, TimeSpan _cacheTtl)
		{
			if (_mapping == null)
				throw new ArgumentNullException("_mapping");

			m_mapping = _mapping;
			m_cacheTtl = _cacheTtl;
		}

		/// <summary>
		/// Returns object taken from the specified mapping function by key.
		/// </summary>
		/// <param name="_key">The key bases on which the mapped object should be returned.</param>
		public Tout this[Tin _key]
		{
			get
			{
				// With caching off, no lock is taken and no dictionary is touched.
				if (m_cacheTtl == TimeSpan.Zero)
					return m_mapping(_key);

				DateTime now = DateTime.Now;
				CacheEntry entry = null;

				lock (m_cacheLock)
				{
					// Every cached lookup first drops all entries older than the TTL, so the cost
					// grows with the cache size.
					var expired = (from kvp in m_cache where (now - kvp.Value.Timestamp) > m_cacheTtl select kvp.Key).ToArray();
					foreach(var removableKey in expired)
					{
						m_cache.Remove(removableKey);
					}

					if (!m_cache.TryGetValue(_key, out entry))
						entry = null;

					// The entry is either not cached (first attempt) or has been dropped from the cache.
					if (entry == null)
					{
						// The mapping function runs inside the lock. Concurrent lookups wait for
						// it, and a throwing mapping adds no entry.
						entry = new CacheEntry(m_mapping(_key));
						m_cache.Add(_key, entry);
					}
				}

				return entry.Value;
			}
		}
	}
}
