/*
 * Holds the ordered columns for one level and element type of a list view, and moves them between
 * the logic layer and the data-access layer. From rebuilds the contents from a data-access column
 * list and To serializes them back, optionally keeping only visible columns, while Clone makes a
 * deep copy through the internal logic factory. Static columns taken from configuration are placed
 * with InsertStaticColumns and stripped with RemoveStaticColumns, and FirstMovableColumnIndex
 * reports where the non-static part begins. Every public method catches its exceptions, logs them
 * under m_LogType and returns a fallback (null, -1, NOT_OK) or leaves the list as far as it got.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ListColumn : List<ILogicColumn>, ILogicListColumnInternal
    {
        #region Properties *********************************************************************

        //---------------------------------------------------------------------
        public int Level { get; set; }

        //---------------------------------------------------------------------
        public LogicElementType Type { get; set; }

        //---------------------------------------------------------------------
        public bool IsLastLevel { get; set; }

        //---------------------------------------------------------------------
        public int FirstMovableColumnIndex
        {
            get
            {
                try
                {
                    // FindIndex gives the position of the first column not flagged static, or -1
                    // when the list is empty or all columns are static; with [static, static,
                    // dynamic] the result is 2.
                    return FindIndex(_column => !_column.IsStaticColumn);
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // This is the same -1 as for a list with no movable column, so callers cannot
                    // tell a logged failure from that case.
                    return -1;
                }
            }
        }

        //---------------------------------------------------------------------
        private string m_LogType = "LogicData";

        #endregion // Properties

        #region Constructor ********************************************************************

        //---------------------------------------------------------------------
        public ListColumn(int _level, LogicElementType _type)
        {
            try
            {
                Level = _level;
                Type = _type;
                // IsLastLevel always starts false; From and Clone are the places that set it from
                // another source.
                IsLastLevel = false;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        #endregion // Constructor

        #region From IDisposable ***************************************************************

        //---------------------------------------------------------------------
        public void Dispose()
        {
            try
            {
                // Only empties the list; the column objects themselves are not disposed here.
                Clear();
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

        }

        #endregion // From IDisposable

        #region From ICloneable ****************************************************************

        //---------------------------------------------------------------------
        public object Clone()
        {
            ILogicListColumnInternal _listColumn = null;

            try
            {
                // The copy gets the same Level, Type and IsLastLevel, and each column is cloned,
                // so edits to the copy's columns do not reach this list.
                _listColumn = LogicFactoryInternal.Instance.CreateFilterILogicListColumnInternal("ListColumn", Level, Type);
                _listColumn.IsLastLevel = this.IsLastLevel;

                foreach (ILogicColumn _column in this)
                {
                    // Every stored column must implement ICloneable; otherwise the cast throws,
                    // the error is logged and the partly filled copy is returned.
                    _listColumn.Add((ILogicColumn)((ICloneable)_column).Clone());
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            return _listColumn;
        }

        #endregion

        //---------------------------------------------------------------------
        #region Change Column

        //---------------------------------------------------------------------
        public void SetListColumn(ILogicListColumn _NewListColumn)
        {
            // For each current column, the first column of the new list with the same ColumnName
            // receives its Order, OrderName, FilterData, IsSortable and IsSpecialThumbnailColumn;
            // new columns with no match keep their own values and current columns absent from the
            // new list are dropped. Example: current [Name, Size] and new [Size, Date] give [Size
            // with the old Size settings, Date unchanged].
            bool _found = false;
            try
            {
                for (int _iColumn = 0; _iColumn < Count; _iColumn++)
                {
                    _found = false;
                    // The !_found test stops at the first name match, so a later duplicate name in
                    // the new list receives nothing.
                    for (int _iColumnPool = 0; _iColumnPool < _NewListColumn.Count && !_found; _iColumnPool++)
                    {
                        if (_NewListColumn[_iColumnPool].ColumnName == this[_iColumn].ColumnName)
                        {
                            _NewListColumn[_iColumnPool].Order = this[_iColumn].Order;
                            _NewListColumn[_iColumnPool].OrderName = this[_iColumn].OrderName;
                            // keep the sorting according to the selected column
                            _NewListColumn[_iColumnPool].FilterData = this[_iColumn].FilterData;
                            _NewListColumn[_iColumnPool].IsSortable = this[_iColumn].IsSortable;
                            _NewListColumn[_iColumnPool].IsSpecialThumbnailColumn = this[_iColumn].IsSpecialThumbnailColumn;
                            _found = true;
                        }

                    }

                }
                // Clearing happens only after the matching loop, so an exception while copying
                // settings leaves the current contents in place.
                Clear();
                // The new list's column objects themselves are stored, not copies, so later
                // changes made through either list are shared.
                base.AddRange(_NewListColumn);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }


        }
        #endregion // Change Column

        //---------------------------------------------------------------------
        #region Transfert

        //---------------------------------------------------------------------
        /// <summary>
        ///  set the ListColumn with the  a serialized ListColumn
        /// </summary>
        public void From(IDAListColumn _obj)
        {
            ILogicColumnInternal _column = null;
            try
            {
                // We first clear the data 
                Clear();

                // Level and Type are kept from construction; only IsLastLevel and the columns come
                // from the data-access list.
                this.IsLastLevel = _obj.IsLastLevel;

                for (int _index = 0; _index < _obj.Count; ++_index)
                {
                    // Null entries are skipped and logged as errors, so the result can hold fewer
                    // columns than _obj.Count.
                    if (_obj[_index] != null)
                    {
                        // using interface
                        _column = LogicFactoryInternal.Instance.CreateFilterILogicColumnInternal("ListColumn.From");
                        _column.From(_obj[_index]);  // Conversion from DA type to logic type
                        // Each column inherits the list's IsLastLevel, overriding whatever the
                        // conversion set.
                        _column.IsLastLevel = this.IsLastLevel;

                        // add in ListColumn
                        Add(_column);
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Bad column received : null");
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// serialize the ListColumn 
        /// </summary>
        public IDAListColumn To()
        {
            // The parameterless form serializes only visible columns.
            return To(true);
        }

        //---------------------------------------------------------------------
        public IDAListColumn To(bool _onlyVisible)
        {
            IDAListColumn _IDAListColumn = null;

            try
            {
                // The element type is converted to its data-access equivalent; if the factory
                // throws, null is returned.
                _IDAListColumn = DataAccess.DAFactory.Instance.CreateFilterIDAListColumn("LogicListColumn.To", this.Level, LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAElementType(this.Type));

                IDAColumn _DAColumn = null;
                for (int _index = 0; _index < this.Count; ++_index)
                {
                    // With _onlyVisible false every column is written; with true, hidden columns
                    // are left out, so the serialized list may be shorter than this one.
                    if (!_onlyVisible || this[_index].IsVisible)
                    {
                        // The cast requires every stored column to be an ILogicColumnInternal;
                        // otherwise the exception is logged and the columns serialized so far are
                        // returned.
                        _DAColumn = ((ILogicColumnInternal)this[_index]).To();
                        _IDAListColumn.Add(_DAColumn);
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return _IDAListColumn;
        }
        #endregion // Transfert

        //---------------------------------------------------------------------
        #region Manage Columns

        /// <summary>
        /// This method will remove unfree columns
        /// Exemple of unfree columns are : columns which deal with preview in base
        /// </summary>
        public void RemoveUFColumns()
        {
            try
            {
                for (int _index = 0; _index < this.Count; _index++)
                {
                    // Removing shifts the next column into the current slot, so the index is
                    // stepped back to examine it too; with [UF, UF, A] both UF columns go and A
                    // stays.
                    if (this[_index].Origin == LogicColumnOrigin.eColumnUF)
                    {
                        this.RemoveAt(_index);
                        _index--;
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Check and insert columns considered static in the list of columns displayed
        /// if found the column is considered to be dynamic
        /// all the unused columns will be added to the list after the ones in the list (or before if option is true)
        /// </summary>
        /// <param name="_StaticColumns">list of columns found in config xml file considered as static</param>
        /// <param name="_InsertInFirstPosition">add columns in front of list columns</param>
        public ReturnCode InsertStaticColumns(ILogicListColumn _StaticColumns, bool _InsertInFirstPosition)
        {
            int _InsertPosition = 0;
            int _FoundPosition = -1;
            ReturnCode _ret = ReturnCode.NOT_OK;
            List<ILogicColumn> _ColumnsToUse = null;

            try
            {
                
                // A null or empty _StaticColumns changes nothing and still returns OK; NOT_OK is
                // returned only when an exception is caught.
                if (_StaticColumns != null && _StaticColumns.Count > 0)
                {
                    _ColumnsToUse = new List<ILogicColumn>();

                    // Insert only columns which are already statics
                    foreach (ILogicColumn _Columns in _StaticColumns)
                    {
                        // check if visible in config file
                        if (_Columns.IsVisible || _Columns.IsDebug)
                        {
                            // Static columns that are neither visible nor debug are ignored
                            // entirely. An existing column counts as the same when both ColumnName
                            // and DisplayedName match; only the first match is removed, and the
                            // configured column object, not the removed one, is flagged static and
                            // collected, which also changes the object held by _StaticColumns.
                            _FoundPosition = -1;
                            // check if already in the list
                            for (int _iCol = 0; _iCol < Count; _iCol++)
                            {
                                if (_Columns.ColumnName == this[_iCol].ColumnName &&
                                    _Columns.DisplayedName == this[_iCol].DisplayedName)
                                {
                                    _FoundPosition = _iCol;
                                    break;
                                }
                            }
                            // Remove column from list since it cannot change
                            if (_FoundPosition > -1)
                                RemoveAt(_FoundPosition);
                            // Flag column as a Static
                            _Columns.IsStaticColumn = true;
                            // Add columns ion the column list
                            _ColumnsToUse.Add(_Columns);
                        }
                    }
                   
                    // All collected columns go in as one block in configuration order, either at
                    // the front or after the remaining columns. Example: list [A, B, C] with
                    // static [B visible, D hidden] gives [A, C, B], or [B, A, C] when
                    // _InsertInFirstPosition is true.
                    if (!_InsertInFirstPosition)
                        _InsertPosition = this.Count;
                   
                    // Insert columns in right place
                    this.InsertRange(_InsertPosition, _ColumnsToUse);
                }
                _ret = ReturnCode.OK;

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return _ret;
        }

        /// <summary>
        /// Call method to clean list columns from static columns
        /// Used to recalculate list of static columns displayed
        /// </summary>
        /// <returns>ok</returns>
        /// 
        public ReturnCode RemoveStaticColumns()
        {
            ReturnCode _ret = ReturnCode.NOT_OK;
            try
            {
                if (this.Count > 0)
                {
                    // Same step-back pattern as RemoveUFColumns, so adjacent static columns are
                    // all removed; the matching columns that InsertStaticColumns took out are not
                    // restored here.
                    for (int _iCount = 0; _iCount < Count; _iCount++)
                    {
                        if (this[_iCount].IsStaticColumn)
                        {
                            RemoveAt(_iCount);
                            _iCount--;
                        }
                    }
                }
                // OK is returned for an empty list too; NOT_OK only follows a caught exception.
                _ret = ReturnCode.OK;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return _ret;
        }

        // return a list column with the only visible column
        public ILogicListColumn GetListColumnVisible()
        {
            ILogicListColumn _IListColumn = null;
            try
            {
                // The result has this list's Level and Type but shares the visible column objects
                // rather than cloning them; IsLastLevel is not set here.
                _IListColumn = LogicFactoryInternal.Instance.CreateFilterILogicListColumnInternal("ListColumn", this.Level, this.Type);
                for (int _index = 0; _index < this.Count; _index++)
                {
                    if (this[_index].IsVisible)
                        _IListColumn.Add(this[_index]);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return _IListColumn;
        }

        #endregion // Manage Columns
    }
}
