/*
 * Holds an ordered list of column descriptors for one level and element type of a filter, and is
 * the object other filter code reads and rewrites. Clone makes an independent copy through the
 * factory, cloning each column, and SetListColumn swaps in a new column set while carrying
 * per-column sort and filter settings across by name. ContainsUFColumn and RemoveUFColumn look for
 * or strip the user-field columns. Most members catch exceptions and log them under the "DAFilter"
 * category instead of letting them reach the caller. The explicit IFrameworkList members forward
 * one-to-one to the matching List<IDAColumn> methods.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;

using static TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

using DADO = TORBETOR.IPDirector.DataAccess.DADataObject;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Level and Type are fixed at construction; only IsLastLevel and the list contents change
    /// afterwards.
    /// </summary>
    class ListColumn : List<IDAColumn>, IDAListColumn
    {
        #region variables
        /// <summary>
        /// Category string passed to every exception log entry written by this class.
        /// </summary>
        private string m_LogType = "DAFilter";
        #endregion

        #region constructor
        public ListColumn(int _level, DAElementType _type)
        {
            try
            {
                Level = _level;
                Type = _type;
                // A new list never starts as the last level; callers set IsLastLevel themselves,
                // and Clone copies whatever value it holds.
                IsLastLevel = false;
            }
            catch (Exception e)
            {
                Instance.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region IDisposable Membres

        public void Dispose()
        {
            try
            {
                // Only empties the list; the column objects themselves are not disposed here.
                Clear();
            }
            catch (Exception e)
            {
                Instance.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region ICloneable Membres

        /// <summary>
        /// Returns null if the factory call fails, or a partly filled copy if cloning a later
        /// column throws, because the exception is logged and the variable is returned as it
        /// stands.
        /// </summary>
        public object Clone()
        {
            IDAListColumn localListColumnClone = null;
            try
            {
                // The copy is built by the factory with the same Level and Type instead of by
                // calling the constructor, so the caller gets whatever IDAListColumn the factory
                // makes for "ListColumn".
                localListColumnClone = DAFactory.Instance.CreateFilterIDAListColumn("ListColumn", Level, Type);
                localListColumnClone.IsLastLevel = IsLastLevel;
                foreach (IDAColumn localColumn in this)
                {
                    // Each column is cloned, so changing a column in the copy does not touch this
                    // list's columns.
                    localListColumnClone.Add((IDAColumn)localColumn.Clone());
                }
            }
            catch (Exception e)
            {
                Instance.Log.AddException(m_LogType, e);
            }
            return localListColumnClone;
        }

        #endregion

        #region IDAListColumn Membres
        public int Level { get; private set; }
        public DAElementType Type { get; private set; }
        public bool IsLastLevel { get; set; }

        /// <summary>
        /// Returns a new, empty list on every call; nothing from this list's columns is put into
        /// it.
        /// </summary>
        public List<DADO.IDAColumnSaved> GetColumnSaved()
        {
            List<DADO.IDAColumnSaved> localListColumnSaved = new List<DADO.IDAColumnSaved>();

            return localListColumnSaved;
        }

        /// <summary>
        /// Only entries that implement IDAUserfieldColumn are compared, by their UFDefinition ID.
        /// For example, with [plain column, user-field column with ID 7] and _Id 7, index 0 is
        /// skipped by the type test and index 1 sets the result to true. If reading the definition
        /// throws, the exception is logged and false is returned.
        /// </summary>
        public bool ContainsUFColumn(int _Id)
        {
            bool localResult = false;

            try
            {
                // The !localResult condition ends the scan at the first match.
                for (int i = 0; i < Count && !localResult; i++)
                {
                    if (this[i] is IDAUserfieldColumn && ((IDAUserfieldColumn)this[i]).UFDefinition.ID.Value == _Id)
                    {
                        localResult = true;
                    }
                }
            }
            catch (Exception e)
            {
                Instance.Log.AddException(m_LogType, e);
            }

            return localResult;
        }

        /// <summary>
        /// For each current column, the first column in _NewListColumn with the same ColumnName
        /// gets this column's Order, OrderName, FilterData, IsSortable and
        /// IsSpecialThumbnailColumn. Then this list's contents are replaced by the new list's
        /// column objects. Columns found only in the new list keep their own settings, and columns
        /// found only in the old list are dropped. The objects in _NewListColumn are changed in
        /// place, so the caller's list shows the copied settings too.
        /// </summary>
        public void SetListColumn(IDAListColumn _NewListColumn)
        {
            bool localPositionOk = false;

            try
            {
                for (int localIndex1 = 0; localIndex1 < this.Count; localIndex1++)
                {
                    localPositionOk = false;
                    // localPositionOk stops the inner search at the first name match, so when the
                    // new list holds two columns with the same name, only the first one receives
                    // the settings.
                    for (int localIndex2 = 0; localIndex2 < _NewListColumn.Count && !localPositionOk; localIndex2++)
                    {
                        if (_NewListColumn[localIndex2].ColumnName == this[localIndex1].ColumnName)
                        {
                            _NewListColumn[localIndex2].Order = this[localIndex1].Order;
                            _NewListColumn[localIndex2].OrderName = this[localIndex1].OrderName;
                            _NewListColumn[localIndex2].FilterData = this[localIndex1].FilterData;
                            _NewListColumn[localIndex2].IsSortable = this[localIndex1].IsSortable;
                            _NewListColumn[localIndex2].IsSpecialThumbnailColumn = this[localIndex1].IsSpecialThumbnailColumn;
                            localPositionOk = true;
                        }
                    }
                }

                // Clearing happens only after all settings are copied, because the copy reads from
                // the current entries. If an exception is thrown before this point, the list keeps
                // its old contents while some new columns may already be updated.
                Clear();
                this.AddRange(_NewListColumn);
            }
            catch (Exception e)
            {
                Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Removes every user-field column and keeps the order of the rest.
        /// </summary>
        public void RemoveUFColumn()
        {
            int i = 0;
            try
            {
                // The index moves forward only when nothing is removed, because RemoveAt shifts
                // the following items down into slot i. For example, [UF, UF, A] removes at 0
                // twice, then keeps A at 0 and ends with i = 1.
                for (i = 0; i < this.Count; )
                {
                    if (this[i] is IDAUserfieldColumn)
                    {
                        this.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            catch (Exception e)
            {
                Instance.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region IFrameworkList<IDAColumn> Membres

        /// <summary>
        /// Each explicit IFrameworkList member below calls the public List&lt;IDAColumn&gt; method
        /// with the same arguments. Inside the class, the public base method is chosen, so these
        /// calls do not recurse.
        /// </summary>
        void InfraLibrary.IFrameworkList<IDAColumn>.AddRange(IEnumerable<IDAColumn> _collection)
        {
            this.AddRange(_collection);
        }

        System.Collections.ObjectModel.ReadOnlyCollection<IDAColumn> InfraLibrary.IFrameworkList<IDAColumn>.AsReadOnly()
        {
            return this.AsReadOnly();
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.BinarySearch(IDAColumn _item)
        {
            return this.BinarySearch(_item);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.BinarySearch(IDAColumn _item, IComparer<IDAColumn> _comparer)
        {
            return this.BinarySearch(_item, _comparer);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.BinarySearch(int _index, int _count, IDAColumn _item, IComparer<IDAColumn> _comparer)
        {
            return this.BinarySearch(_index, _count, _item, _comparer);
        }

        List<TOutput> InfraLibrary.IFrameworkList<IDAColumn>.ConvertAll<TOutput>(Converter<IDAColumn, TOutput> _converter)
        {
            return this.ConvertAll<TOutput>(_converter);
        }

        void InfraLibrary.IFrameworkList<IDAColumn>.CopyTo(IDAColumn[] _array)
        {
            this.CopyTo(_array);
        }

        void InfraLibrary.IFrameworkList<IDAColumn>.CopyTo(int _index, IDAColumn[] _array, int _arrayIndex, int _count)
        {
            this.CopyTo(_index, _array, _arrayIndex, _count);
        }


        bool InfraLibrary.IFrameworkList<IDAColumn>.Exists(Predicate<IDAColumn> _match)
        {
            return this.Exists(_match);
        }


        IDAColumn InfraLibrary.IFrameworkList<IDAColumn>.Find(Predicate<IDAColumn> _match)
        {
            return this.Find(_match);
        }


        List<IDAColumn> InfraLibrary.IFrameworkList<IDAColumn>.FindAll(Predicate<IDAColumn> _match)
        {
            return this.FindAll(_match);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.FindIndex(Predicate<IDAColumn> _match)
        {
            return this.FindIndex(_match);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.FindIndex(int _startIndex, Predicate<IDAColumn> _match)
        {
            return this.FindIndex(_startIndex, _match);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.FindIndex(int _startIndex, int _count, Predicate<IDAColumn> _match)
        {
            return this.FindIndex(_startIndex, _count, _match);
        }

        IDAColumn InfraLibrary.IFrameworkList<IDAColumn>.FindLast(Predicate<IDAColumn> _match)
        {
            return this.FindLast(_match);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.FindLastIndex(Predicate<IDAColumn> _match)
        {
            return this.FindLastIndex(_match);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.FindLastIndex(int _startIndex, Predicate<IDAColumn> _match)
        {
            return this.FindLastIndex(_startIndex, _match);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.FindLastIndex(int _startIndex, int _count, Predicate<IDAColumn> _match)
        {
            return this.FindLastIndex(_startIndex, _count, _match);
        }

        void InfraLibrary.IFrameworkList<IDAColumn>.ForEach(Action<IDAColumn> _action)
        {
            this.ForEach(_action);
        }

        List<IDAColumn> InfraLibrary.IFrameworkList<IDAColumn>.GetRange(int _index, int _count)
        {
            return this.GetRange(_index, _count);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.IndexOf(IDAColumn _item, int _index)
        {
            return this.IndexOf(_item, _index);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.IndexOf(IDAColumn _item, int _index, int _count)
        {
            return this.IndexOf(_item, _index, _count);
        }

        void InfraLibrary.IFrameworkList<IDAColumn>.InsertRange(int _index, IEnumerable<IDAColumn> _collection)
        {
            this.InsertRange(_index, _collection);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.LastIndexOf(IDAColumn _item)
        {
            return this.LastIndexOf(_item);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.LastIndexOf(IDAColumn _item, int _index)
        {
            return this.LastIndexOf(_item, _index);
        }

        int InfraLibrary.IFrameworkList<IDAColumn>.LastIndexOf(IDAColumn _item, int _index, int _count)
        {
            return this.LastIndexOf(_item, _index, _count);
        }


        int InfraLibrary.IFrameworkList<IDAColumn>.RemoveAll(Predicate<IDAColumn> _match)
        {
            return this.RemoveAll(_match);
        }

        void InfraLibrary.IFrameworkList<IDAColumn>.RemoveRange(int _index, int _count)
        {
            this.RemoveRange(_index, _count);
        }

        void InfraLibrary.IFrameworkList<IDAColumn>.Reverse()
        {
            this.Reverse();
        }

        void InfraLibrary.IFrameworkList<IDAColumn>.Reverse(int _index, int _count)
        {
            this.Reverse(_index, _count);
        }


        void InfraLibrary.IFrameworkList<IDAColumn>.Sort()
        {
            this.Sort();
        }


        void InfraLibrary.IFrameworkList<IDAColumn>.Sort(Comparison<IDAColumn> _comparison)
        {
            this.Sort(_comparison);
        }

        void InfraLibrary.IFrameworkList<IDAColumn>.Sort(IComparer<IDAColumn> _comparer)
        {
            this.Sort(_comparer);
        }

        void InfraLibrary.IFrameworkList<IDAColumn>.Sort(int _index, int _count, IComparer<IDAColumn> _comparer)
        {
            this.Sort(_index, _count, _comparer);
        }

        IDAColumn[] InfraLibrary.IFrameworkList<IDAColumn>.ToArray()
        {
            return this.ToArray();
        }

        void InfraLibrary.IFrameworkList<IDAColumn>.TrimExcess()
        {
            this.TrimExcess();
        }

        bool InfraLibrary.IFrameworkList<IDAColumn>.TrueForAll(Predicate<IDAColumn> _match)
        {
            return this.TrueForAll(_match);
        }

        /// <summary>
        /// Reads and writes the backing list's capacity directly.
        /// </summary>
        int InfraLibrary.IFrameworkList<IDAColumn>.Capacity
        {
            get
            {
                return this.Capacity;
            }
            set
            {
                this.Capacity = value;
            }
        }

        #endregion
    }
}
