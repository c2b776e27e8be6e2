using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// LINQ-style helpers for cloning, null removal, hashing and shuffling sequences.
    /// </summary>
    public static class IEnumerableExtend
    {
        /// <summary>
        /// The number of different elements.
        /// </summary>
        public static int IPD_CountDistinct<T>(this IEnumerable<T> _collection)
        {
            return _collection.Distinct().Count();
        }

        /// <summary>
        /// Performs a deep-clone of a collection.
        /// </summary>
        /// <typeparam name="T">The type of object the collections holds; needs to be ICloneable</typeparam>
        /// <param name="_collection">The collection to copy from.</param>
        /// <returns>A deep clone of _collection.</returns>
        public static IEnumerable<T> DeepClone<T>(this IEnumerable<T> _collection) where T : ICloneable
        {
            // Lazy: Clone runs on each enumeration, and a null element throws
            // NullReferenceException.
            return _collection.Select(el => (T)el.Clone());
        }

        /// <summary>
        /// Performs a deep-clone of a collection.
        /// </summary>
        /// <typeparam name="T">The type of object the collections holds; needs to be ICloneable</typeparam>
        /// <param name="_collection">The collection to copy from.</param>
        /// <returns>A deep clone of _collection.</returns>
        public static List<T> IDP_DeepClone<T>(this List<T> _collection) where T : class, ICloneable
        {
            // Any exception is logged and the method returns null, so callers must handle null as
            // well as a list.
            try
            {
                var _length = _collection.Count;
                var _result = new List<T>(_length);
                for (int i = 0; i < _length; ++i)
                {
                    // Null entries are kept as null, so the result has the same length and order
                    // as the source.
                    if (_collection[i] == null)
                    {
                        _result.Add(null);
                    }
                    else
                    {
                        // "as T" yields null when Clone returns a different type.
                        _result.Add(_collection[i].Clone() as T);
                    }
                }
                return _result;
            }
            catch (System.Exception _except)
            {
                InfraLibrary.LogManager.Instance.AddException(_except);
            }

            return null;
        }

        /// <summary>
        /// Returns a collection where all null-ness is compacted away.
        /// </summary>
        /// <typeparam name="T">The pointer to the class being enumerated.</typeparam>
        /// <param name="_collection">The collection to compact.</param>
        /// <returns>A collection where all null-ness is compacted away.</returns>
        public static IEnumerable<T> Compact<T>(this IEnumerable<T> _collection) where T : class
        {
            return _collection.Where(el => el != null);
        }

        /// <summary>
        /// Returns a collection where all null-ness is compacted away.
        /// </summary>
        /// <typeparam name="T">The pointer to the class being enumerated.</typeparam>
        /// <param name="_collection">The collection to compact.</param>
        /// <returns>A collection where all null-ness is compacted away.</returns>
        public static IEnumerable<T?> Compact<T>(this IEnumerable<T?> _collection) where T : struct
        {
            return _collection.Where(el => el.HasValue);
        }

        /// <summary>
        /// Computes a 32-bit hashcode from a collection
        /// </summary>
        /// <typeparam name="T">The type of collection; must be enumerable</typeparam>
        /// <param name="_collection"></param>
        /// <returns>A 32-bit hashcode.</returns>
        public static Int32 DeepGetHashCode<T>(this IEnumerable<T> _collection)
        {
            // Seeds with the full count, then XORs the hashes of distinct items. For ints {1,1,2}:
            // seed 3, then 3^1=2, then 2^2=0. The source is enumerated twice.
            return _collection.Distinct().Aggregate(_collection.Count(), (x, y) => x.GetHashCode() ^ (y == null ? 0 : y.GetHashCode()));
        }

        /// <summary>
        /// Shuffles the sequence with respect to a random stream.
        /// </summary>
        /// <typeparam name="T">The output type of the enumeration.</typeparam>
        /// <param name="_collection">The collection to shuffle.</param>
        /// <param name="_random">The random number generator (RNG) stream-source.</param>
        /// <returns>The shuffled enumeration.</returns>
        public static IEnumerable<T> Shuffle<T>(this IEnumerable<T> _collection, Random _random)
        {
            //Based off of http://stackoverflow.com/questions/588558/linq-to-sort-a-collection-in-random-order/588567#588567
            var items = _collection.ToArray();
            // Lazy Fisher-Yates shuffle. Each step yields a random pick from the unyielded slots
            // 0..i, then moves the slot-i item into the used slot.
            for (int i = items.Length - 1; i > 0; i--)
            {
                // Next(i + 1) returns 0..i, so slot i itself can be picked.
                int index = _random.Next(i + 1);
                yield return items[index];
                // Overwrites the picked slot with the not-yet-yielded item from slot i. Slot i is
                // never read again.
                items[index] = items[i];
            }
            //Yield the last item in the enumeration
            if (items.Length > 0)
                yield return items[0];
        }
    }
}
