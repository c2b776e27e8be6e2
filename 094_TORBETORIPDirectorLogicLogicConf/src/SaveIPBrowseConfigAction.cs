/*
 * Saves the IP browse settings by replacing the stored ones outright. CreateParams packs the clip
 * and log column configurations and four scalar settings into a params object. Execute turns each
 * column configuration into selected-column rows through ToListDa and builds four key/value config
 * rows. It then, in one serializable transaction, truncates the selected-column table and the
 * config table and inserts clip rows, log rows and config rows in that order, committing only if
 * every step returns OK. ToListDa relies on ColumnComparerByName both to sort the search columns
 * and to binary-search them, so the two must agree.
 */
using System;
using System.Collections.Generic;
using System.Data;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration
{

    /// <summary>
    /// Implements action SaveIPBrowseConfig
    /// </summary>
    class SaveIPBrowseConfigAction : ActionBase<ILogicSaveIPBrowseConfigParams, ILogicSaveIPBrowseConfigCheck, ILogicSaveIPBrowseConfigExecute, IEmpty, ILogicIPBrowseConfigurationPrivate>, ILogicSaveIPBrowseConfigAction
    {
        #region internal methods

        /// <summary>
        /// Create a valid parameter for the action
        /// </summary>
        /// <param name="_clipFilter">Clip filter config</param>
        /// <param name="_logFilter">Log filter config</param>
        /// <param name="_AutoLogoutTimeout">Auto logout timeout</param>
        /// <param name="_LimitResultCount">Limit result count</param>
        /// <param name="_ShowThumbnails">If true, thumbnails are shown</param>
        /// <param name="_DefaultSearchIsClip">If true, the default search is the clip search</param>
        /// <returns></returns>
        public ReturnCodeGeneric<ILogicSaveIPBrowseConfigParams> CreateParams(ILogicIPBrowseColumnConfig _clipFilter, ILogicIPBrowseColumnConfig _logFilter, int _AutoLogoutTimeout, int _LimitResultCount, bool _ShowThumbnails, bool _DefaultSearchIsClip)
        {
            // The fields are filled and the code set to OK only when a params object came back.
            // Otherwise the result is returned with whatever code CreateReturnParams gave it.
            ReturnCodeGeneric<ILogicSaveIPBrowseConfigParams> l_ReturnParams = CreateReturnParams("SaveIPBrowseConfigAction - CreateParams");

            try
            {
                if (l_ReturnParams.ReturnValue != null)
                {
                    l_ReturnParams.ReturnValue.ClipFilter = _clipFilter;
                    l_ReturnParams.ReturnValue.LogFilter = _logFilter;
                    l_ReturnParams.ReturnValue.AutoLogoutTimeout = _AutoLogoutTimeout;
                    l_ReturnParams.ReturnValue.LimitResultCount = _LimitResultCount;
                    l_ReturnParams.ReturnValue.ShowThumbnails = _ShowThumbnails;
                    l_ReturnParams.ReturnValue.DefaultSearchIsClip = _DefaultSearchIsClip;
                    l_ReturnParams.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, and ReturnCode is not touched here, so
                // the caller gets the result as it stood before the failure.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return l_ReturnParams;
        }

        /// <summary>
        /// Execute function call
        /// Call database and return the result
        /// </summary>
        /// <param name="_manager">Logic manager</param>
        /// <param name="_checkParams">Valid param</param>
        /// <returns>Formatted data</returns>
        public override ReturnCodeGeneric<ILogicSaveIPBrowseConfigExecute> Execute(ILogicIPBrowseConfigurationPrivate _manager, ILogicSaveIPBrowseConfigCheck _checkParams)
        {
            // Starts as the execute result for these checked params. Every path below sets its
            // ReturnCode to OK or NOT_OK.
            ReturnCodeGeneric<ILogicSaveIPBrowseConfigExecute> l_ReturnExecute = CreateReturnExecute("SaveIPBrowseConfigAction - Execute", _checkParams);

            try
            {
                // Clip browser rows are built before the transaction opens. The three MAD lines
                // are passed in this order, so their list positions 0, 1 and 2 become the MadIndex
                // values. Null entries are allowed because ToListDa skips them.
                IDAListDataObjectBase<IDAIPBrowseSelectedColumn> l_ClipFilterColumns = DAFactory.Instance.CreateIDAListDataObjectBase<IDAIPBrowseSelectedColumn>("SaveIPBrowseConfigAction - Execute");
                ToListDa(
                    l_ClipFilterColumns,
                    _checkParams.Params.ClipFilter.Columns,
                    _checkParams.Params.ClipFilter.SearchFields,
                    DADataGridDisplayMode.CLIP_BROWSER,
                    new List<ILogicColumn>() { _checkParams.Params.ClipFilter.MadLine1, _checkParams.Params.ClipFilter.MadLine2, _checkParams.Params.ClipFilter.MadLine3 });


                // Log browser rows are built the same way with LOG_BROWSER mode. Each ToListDa
                // call reads the current revision separately, and both reads happen before this
                // method writes anything.
                IDAListDataObjectBase<IDAIPBrowseSelectedColumn> l_LogFilterColumns = DAFactory.Instance.CreateIDAListDataObjectBase<IDAIPBrowseSelectedColumn>("SaveIPBrowseConfigAction - Execute");
                ToListDa(
                    l_LogFilterColumns,
                    _checkParams.Params.LogFilter.Columns,
                    _checkParams.Params.LogFilter.SearchFields,
                    DADataGridDisplayMode.LOG_BROWSER,
                    new List<ILogicColumn>() { _checkParams.Params.LogFilter.MadLine1, _checkParams.Params.LogFilter.MadLine2, _checkParams.Params.LogFilter.MadLine3 });

                // Each setting becomes one key/value row keyed by a name the manager supplies,
                // with the value stored as text. For example, a timeout of 30 is stored as "30",
                // and bool.ToString gives "True" or "False".
                IDAListDataObjectBase<IDAIPBrowseConfig> l_IPBrowseConfigList = DAFactory.Instance.CreateIDAListDataObjectBase<IDAIPBrowseConfig>("SaveIPBrowseConfigAction - Execute");

                IDAIPBrowseConfig l_AUTO_LOGOUT_TIMEOUT = DAFactory.Instance.CreateIDAIPBrowseConfig("SaveIPBrowseConfigAction - Execute");
                l_AUTO_LOGOUT_TIMEOUT.Key.Value = _manager.AUTO_LOGOUT_TIMEOUT;
                l_AUTO_LOGOUT_TIMEOUT.Value.Value = _checkParams.Params.AutoLogoutTimeout.ToString();

                l_IPBrowseConfigList.Add(l_AUTO_LOGOUT_TIMEOUT);

                IDAIPBrowseConfig l_LIMIT_RESULT_COUNT = DAFactory.Instance.CreateIDAIPBrowseConfig("SaveIPBrowseConfigAction - Execute");
                l_LIMIT_RESULT_COUNT.Key.Value = _manager.LIMIT_RESULT_COUNT;
                l_LIMIT_RESULT_COUNT.Value.Value = _checkParams.Params.LimitResultCount.ToString();

                l_IPBrowseConfigList.Add(l_LIMIT_RESULT_COUNT);

                IDAIPBrowseConfig l_SHOW_THUMBNAILS = DAFactory.Instance.CreateIDAIPBrowseConfig("SaveIPBrowseConfigAction - Execute");
                l_SHOW_THUMBNAILS.Key.Value = _manager.SHOW_THUMBNAILS;
                l_SHOW_THUMBNAILS.Value.Value = _checkParams.Params.ShowThumbnails.ToString();

                l_IPBrowseConfigList.Add(l_SHOW_THUMBNAILS);

                IDAIPBrowseConfig l_DEFAULT_SEARCH_CLIP = DAFactory.Instance.CreateIDAIPBrowseConfig("SaveIPBrowseConfigAction - Execute");
                l_DEFAULT_SEARCH_CLIP.Key.Value = _manager.DEFAULT_SEARCH_IS_CLIP;
                l_DEFAULT_SEARCH_CLIP.Value.Value = _checkParams.Params.DefaultSearchIsClip.ToString();

                l_IPBrowseConfigList.Add(l_DEFAULT_SEARCH_CLIP);

                // The transaction object is released in the finally block on every path, including
                // when an exception is rethrown.
                IDADBTransaction l_Transaction = DAFactory.Instance.CreateIDADBTransaction("SaveIPBrowseConfigAction - Execute");
                try
                {
                    // The two truncations and three inserts must stand or fall together. Otherwise
                    // a failure partway through could leave the tables emptied or only half
                    // refilled.
                    l_Transaction.BeginTransaction(IsolationLevel.Serializable);

                    IDAIPBrowseSelectedColumn l_DAObj = DAFactory.Instance.CreateIDAIPBrowseSelectedColumn("SaveIPBrowseConfigAction - Execute");
                    // Saving is a full replace, not a merge. All stored selected columns are
                    // removed first, then all config rows, before anything new is inserted.
                    if (l_DAObj.TruncateTable(l_Transaction) == ReturnCode.OK)
                    {
                        IDAIPBrowseConfig l_DAObj2 = DAFactory.Instance.CreateIDAIPBrowseConfig("SaveIPBrowseConfigAction - Execute");
                        if (l_DAObj2.TruncateTable(l_Transaction) == ReturnCode.OK)
                        {
                            // Inserts follow a fixed order: clip columns, then log columns, then
                            // config rows. The first one that does not return OK triggers a
                            // rollback and NOT_OK.
                            if (l_ClipFilterColumns.InsertAll(l_Transaction) == ReturnCode.OK)
                            {
                                if (l_LogFilterColumns.InsertAll(l_Transaction) == ReturnCode.OK)
                                {
                                    if (l_IPBrowseConfigList.InsertAll(l_Transaction) == ReturnCode.OK)
                                    {
                                        // Commit is reached only after both truncations and all
                                        // three inserts returned OK.
                                        l_Transaction.CommitTransaction();
                                        l_ReturnExecute.ReturnCode = ReturnCode.OK;
                                    }
                                    else
                                    {
                                        l_Transaction.RollBackTransaction();
                                        l_ReturnExecute.ReturnCode = ReturnCode.NOT_OK;
                                    }
                                }
                                else
                                {
                                    l_Transaction.RollBackTransaction();
                                    l_ReturnExecute.ReturnCode = ReturnCode.NOT_OK;
                                }
                            }
                            else
                            {
                                l_Transaction.RollBackTransaction();
                                l_ReturnExecute.ReturnCode = ReturnCode.NOT_OK;
                            }
                        }
                        else
                        {
                            l_Transaction.RollBackTransaction();
                            l_ReturnExecute.ReturnCode = ReturnCode.NOT_OK;
                        }
                    }
                    else
                    {
                        l_Transaction.RollBackTransaction();
                        l_ReturnExecute.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                catch (Exception e)
                {
                    // An exception inside the transaction first rolls it back. It is then
                    // rethrown, so the outer handler logs it and reports NOT_OK.
                    l_Transaction.RollBackTransaction();
                    throw e;
                }
                finally
                {
                    DAFactory.Instance.Destroy(l_Transaction);
                }
            }
            catch (Exception e)
            {
                // Catches failures from anywhere in Execute, including row building and
                // transaction creation, so the method reports NOT_OK instead of throwing.
                l_ReturnExecute.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return l_ReturnExecute;
        }
        #endregion

        #region internal static methods

        /// <summary>
        /// Convert a list of logic columns into a list of DA columns
        /// </summary>
        /// <param name="_listToFill">Dacolumns list filled</param>
        /// <param name="_columns">Logic columns list from which it obtains informations</param>
        /// <param name="_searchColumns">Logic search columns</param>
        /// <param name="displayMode">Column display mode</param>
        /// <param name="_madColumn">Mad information columns</param>
        static void ToListDa(IDAListDataObjectBase<IDAIPBrowseSelectedColumn> _listToFill, List<ILogicColumn> _columns, List<ILogicColumn> _searchColumns, DADataGridDisplayMode displayMode, List<ILogicColumn> _madColumn)
        {
            // Order search columns by unicity key
            List<ILogicColumn> l_OrderedSearchColumns = new List<ILogicColumn>(_searchColumns);
            // Sorting a copy leaves the caller's search list in its own order. The same comparer
            // instance is passed to BinarySearch later, because a binary search is only valid
            // under the ordering used to sort.
            ColumnComparerByName l_Comparer = new ColumnComparerByName();
            l_OrderedSearchColumns.Sort(l_Comparer);

            // Get next revision
            int l_Revision = DAStatic.Instance.IPBrowseSelectedColumnStatic.GetCurrentRevision().ReturnValue + 1;

            // Fill list
            for (int i = 0; i < _columns.Count; i++)
            {
                // The loop index i is used below to place columns that are not default search
                // columns at the end, keeping their original relative order.
                ILogicColumn l_Col = _columns[i];

                // do not save static columns in the list
                if (l_Col.IsStaticColumn == false)
                {

                    // One row is created per non-static column. Static columns never reach the
                    // table.
                    IDAIPBrowseSelectedColumn l_DaCol = DAFactory.Instance.CreateIDAIPBrowseSelectedColumn("SaveIPBrowseConfigAction - Execute");
                    // The column name, element type and origin are converted to their data-access
                    // forms here, so the stored values are the converted enums rather than the
                    // logic ones.
                    l_DaCol.ColumnName.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAColumnName(l_Col.ColumnName);
                    l_DaCol.ColumnSize.Value = (int)l_Col.Width;
                    l_DaCol.DataGridDisplayMode.Value = displayMode;
                    l_DaCol.ElementType.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAElementType(l_Col.Type);
                    l_DaCol.Visible.Value = l_Col.IsVisible;
                    l_DaCol.ColumnIndex.Value = l_Col.Position;
                    l_DaCol.Type.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertSaveColumnTypeToLogic(l_Col.Origin);
                    l_DaCol.TypeID.Value = l_Col.UFID;
                    // Every row built in one call gets the same revision, one above the revision
                    // current when the call started.
                    l_DaCol.Revision.Value = l_Revision;

                    // search columns are sorted, so binary search will work
                    int index = l_OrderedSearchColumns.BinarySearch(l_Col, l_Comparer);
                    // A negative index means the column is absent from the search list. A column
                    // in the search list but not visible counts as absent too. Either way it is
                    // not a default search column.
                    if (index < 0 || !l_OrderedSearchColumns[index].IsVisible)
                    {
                        l_DaCol.DefaultSearch.Value = false;
                        // This pushes the column past any real search position while keeping it
                        // distinct. For example, with 10 columns, column i = 3 gets int.MaxValue -
                        // 7 and column i = 4 gets int.MaxValue - 6, so these columns keep their
                        // original order.
                        l_DaCol.DefaultSearchColumnIndex.Value = (int.MaxValue - _columns.Count + i); // to be sure it is in end of order
                    }
                    else
                    {
                        l_DaCol.DefaultSearch.Value = true;
                        // The default search order comes from the matching search-list entry's
                        // Position, not from the column's own Position.
                        l_DaCol.DefaultSearchColumnIndex.Value = l_OrderedSearchColumns[index].Position;
                    }

                    // find mad information
                    if (l_Col.IsVisible)
                    {
                        // Only visible columns can receive a MAD index. If no MAD entry matches,
                        // MadIndex is left unset.
                        for (int madIndex = 0; madIndex < _madColumn.Count; madIndex++)
                        {
                            // A MAD entry must first have the same displayed name as the column.
                            if (_madColumn[madIndex] != null && _madColumn[madIndex].DisplayedName == l_Col.DisplayedName)
                            {
                                // When both sides have a UFID greater than zero, the UFIDs must be
                                // equal. Otherwise the column names must match. For example, UFIDs
                                // 5 and 5 match, while a UFID of 0 on either side falls back to
                                // comparing ColumnName.
                                if ((_madColumn[madIndex].UFID > 0 && l_Col.UFID > 0) ? _madColumn[madIndex].UFID == l_Col.UFID : _madColumn[madIndex].ColumnName == l_Col.ColumnName)
                                {
                                    // The first matching MAD slot wins because of the break. A
                                    // column that matches two slots gets the lower index.
                                    l_DaCol.MadIndex.Value = madIndex;
                                    break;
                                }
                            }
                        }
                    }
                    // we need to call IsNull to set the Value.HasValue flag to false because !(Value.HasValue) equals IsNull
                    l_DaCol.UserID.IsNull = true;

                    // Rows are only collected here. They are written later by InsertAll inside the
                    // caller's transaction.
                    _listToFill.Add(l_DaCol);
                }
            }
        }
        #endregion
        #region attributes

        /// <summary>
        /// Compare 2 column using name
        /// </summary>
        private class ColumnComparerByName : IComparer<ILogicColumn>
        {
            /// <summary>
            /// Orders columns by the integer value of ColumnName, then Origin, then UFID. The
            /// result is zero only when all three are equal, so BinarySearch finds a column only
            /// when the search entry has the same name, origin and UFID.
            /// </summary>
            public int Compare(ILogicColumn x, ILogicColumn y)
            {
                // The enums are compared through their integer values, so the order follows the
                // enum numbering rather than text.
                int l_Diff = (int)x.ColumnName - (int)y.ColumnName;
                if (l_Diff == 0)
                {
                    l_Diff = (int)x.Origin - (int)y.Origin;
                }
                if (l_Diff == 0)
                {
                    l_Diff = x.UFID - y.UFID;
                }
                return l_Diff;
            }
        }
        /// <summary>
        /// Id for log traces
        /// </summary>
        protected string m_LogType = "SaveIPBrowseConfigAction";
        #endregion
    }

    /// <summary>
    /// Params class for SaveIPBrowseConfig
    /// </summary>
    class SaveIPBrowseConfigParams : ActionParamsBase, ILogicSaveIPBrowseConfigParams
    {
        /// <summary>
        /// Current clip filter configuration
        /// </summary>
        public ILogicIPBrowseColumnConfig ClipFilter { get; set; }
        /// <summary>
        /// Mad information columns for clips
        /// </summary>
        public ILogicColumn[] MadClip { get; set; }

        /// <summary>
        /// Current log filter configuration
        /// </summary>
        public ILogicIPBrowseColumnConfig LogFilter { get; set; }
        /// <summary>
        /// Mad information columns for logs
        /// </summary>
        public ILogicColumn[] MadLog { get; set; }

        /// <summary>
        /// Current auto logout timeout
        /// </summary>
        public int AutoLogoutTimeout { get; set; }

        /// <summary>
        /// Current limit result count
        /// </summary>
        public int LimitResultCount { get; set; }

        /// <summary>
        /// If true, thumbnails are shown in clip browser
        /// </summary>
        public bool ShowThumbnails { get; set; }

        /// <summary>
        /// if true at next ip director launch the dialog "clip" will be shown.
        /// else the dialog "log" will be shown.
        /// </summary>
        public bool DefaultSearchIsClip { get; set; }
    }
    /// <summary>
    /// Execution class for SaveIPBrowseConfig
    /// </summary>
    class SaveIPBrowseConfigExecute : ActionExecuteBase<ILogicSaveIPBrowseConfigParams, ILogicSaveIPBrowseConfigCheck, IEmpty>, ILogicSaveIPBrowseConfigExecute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_checkParams">Params checked before</param>
        public SaveIPBrowseConfigExecute(ILogicSaveIPBrowseConfigCheck _checkParams)
            : base(_checkParams)
        {
        }
    }
    /// <summary>
    /// Checked params class for SaveIPBrowseConfig
    /// </summary>
    class SaveIPBrowseConfigCheck : ActionCheckBase<ILogicSaveIPBrowseConfigParams, IEmpty>, ILogicSaveIPBrowseConfigCheck
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_Params">Params checked</param>
        public SaveIPBrowseConfigCheck(ILogicSaveIPBrowseConfigParams _Params)
            : base(_Params)
        {
        }
    }
}
