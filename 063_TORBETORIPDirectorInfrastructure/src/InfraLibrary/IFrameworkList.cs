/*
 * Declares the List<T> members that IList<T> lacks, so code that holds only the interface can
 * still search, sort, convert and copy ranges. ConvertAll, FindAll and GetRange return plain
 * List<T> objects, not IFrameworkList.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// A list contract with the members of List&lt;T&gt;, so that a list class can be handed on
    /// through an interface (the implementers derive from List&lt;T&gt; and forward to it).
    /// </summary>
    public interface IFrameworkList<T> : IList<T>
    {
        /// <summary>
        /// On a List&lt;T&gt;, setting this below Count throws.
        /// </summary>
        int Capacity { get; set; }
        void AddRange(IEnumerable<T> _collection);
        ReadOnlyCollection<T> AsReadOnly();
        /// <summary>
        /// As with List&lt;T&gt;, the list must already be sorted in the same order. A missing item
        /// gives the bitwise complement of its insertion index: searching for 4 in [1, 3, 5]
        /// returns ~2, which is -3.
        /// </summary>
        int BinarySearch(T _item);
        int BinarySearch(T _item, IComparer<T> _comparer);
        int BinarySearch(int _index, int _count, T _item, IComparer<T> _comparer);
        List<TOutput> ConvertAll<TOutput>(Converter<T, TOutput> _converter);
        void CopyTo(T[] _array);
        void CopyTo(int _index, T[] _array, int _arrayIndex, int _count);
        bool Exists(Predicate<T> _match);
        T Find(Predicate<T> _match);
        List<T> FindAll(Predicate<T> _match);
        int FindIndex(Predicate<T> _match);
        int FindIndex(int _startIndex, Predicate<T> _match);
        int FindIndex(int _startIndex, int _count, Predicate<T> _match);
        T FindLast(Predicate<T> _match);
        int FindLastIndex(Predicate<T> _match);
        /// <summary>
        /// Searches backwards from _startIndex toward index 0, as List&lt;T&gt;.FindLastIndex does.
        /// </summary>
        int FindLastIndex(int _startIndex, Predicate<T> _match);
        int FindLastIndex(int _startIndex, int _count, Predicate<T> _match);
        void ForEach(Action<T> _action);
        List<T> GetRange(int _index, int _count);
        int IndexOf(T _item, int _index);
        int IndexOf(T _item, int _index, int _count);
        void InsertRange(int _index, IEnumerable<T> _collection);
        int LastIndexOf(T _item);
        int LastIndexOf(T _item, int _index);
        int LastIndexOf(T _item, int _index, int _count);
        int RemoveAll(Predicate<T> _match);
        void RemoveRange(int _index, int _count);
        void Reverse();
        void Reverse(int _index, int _count);
        void Sort();
        void Sort(Comparison<T> _comparison);
        void Sort(IComparer<T> _comparer);
        void Sort(int _index, int _count, IComparer<T> _comparer);
        T[] ToArray();
        void TrimExcess();
        bool TrueForAll(Predicate<T> _match);
    }
}
