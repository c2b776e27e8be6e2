using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicAction
{
    /// <summary>
    /// Dictionary counterpart of the IPD_AddRange list extension (ByteArray4Extend), used by
    /// ActionBase.MergeQuery.
    /// </summary>
    internal static class DictionaryExtend
    {
        /// <summary>
        /// Copies every entry of _source into _this; an entry whose key is already there replaces it.
        /// </summary>
        public static void IPD_AddRange<TKey, TValue>(this Dictionary<TKey, TValue> _this, Dictionary<TKey, TValue> _source)
        {
            foreach (KeyValuePair<TKey, TValue> l_pair in _source)
            {
                _this[l_pair.Key] = l_pair.Value;
            }
        }
    }
}
