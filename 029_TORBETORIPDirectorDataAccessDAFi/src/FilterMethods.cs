/*
 * Builds SQL Server SELECT statements for log, clip (AssetItem) and edit searches, runs them and
 * maps each row through a converter the caller supplies. Each request builder fills three string
 * lists: select columns, FROM joins and WHERE fragments. BuildRequestWhere turns token tuples into
 * WHERE fragments, BuildRequestOrder adds ORDER BY items along with the columns and joins they
 * need, GenerateNodeQuery_TE adds tree-node restrictions, and BuildRequestFinal joins everything
 * into one statement. With a limit, the statement fills a #tmp table with row numbers, and a
 * stored procedure returns one page plus the total row count. Many methods log exceptions and
 * return empty or null-based results instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAExpression;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Holds no search state between calls. The only instance data are the log category and a
    /// marker string that is created once per instance and used while SQL text is being built.
    /// </summary>
    internal class FilterMethods : IDAFilterMethods
    {
        #region Private Delegate

        /// <summary>
        /// Callback that turns one token tuple into a WHERE fragment. BuildRequestWhere takes one
        /// for Boolean filters and one for the accepted enum types. The clip and edit builders pass
        /// their own methods, while the log builder passes lambdas that return an empty string, and
        /// BuildRequestFinal later drops those fragments as blank.
        /// </summary>
        private delegate string DelegateBuildRequest(Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>> _tokenTupleItem);

        #endregion

        #region Private Fields

        #region Search Log

        /// <summary>
        /// the filter logs
        /// </summary>
        protected string m_LogType = "DAFilter";

        #endregion

        #region Search Clip

        /// <summary>
        /// Marker text inserted into SQL templates in BuildRequestWhere at the point where more
        /// items will be appended. It is replaced by "item + marker" each time a column is merged
        /// in, and any leftover marker is stripped at the end. Being a GUID string, it does not
        /// collide with table or column names or SQL keywords.
        /// </summary>
        private readonly string REPLACEMENTSTRING = Guid.NewGuid().ToString();

        #endregion

        #endregion

        #region Search Log

        /// <summary>
        /// The order of steps matters. The WHERE list is built first, then ORDER BY, which can add
        /// select columns and joins. Quick-text joins come next, then the node query, which can add
        /// joins through the ref list, and final assembly comes last. The WHERE list starts with
        /// the user manager's Log and Logsheet clauses, so the results are always limited by them.
        /// The accepted-type list is empty, so enum-typed tuples add nothing here, and Boolean
        /// tuples add only an empty fragment.
        /// </summary>
        protected string BuildFilterRequestSearchOnLog_TE(List<Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>>> _myRootTokenTuple, List<IDAWSFilterOrder> _filtersOrder, IDAUserManager _userManager, bool _useThesaurus, IDALimit _limit, Tuple<string, List<IDAColumn>> _quickTextSearchInfo, List<INodeExpression> _nodes)
        {
            string requestSQLFinal = string.Empty;

            string orderRequest = string.Empty;
            List<string> requestSelectColumn = new List<string>();

            // LogSheet.Guid is aliased LogsheetGuid. CleanOrderByClause_TE uses entries of the
            // form "expr AS alias" to map an ordering alias back to its expression.
            requestSelectColumn.AddRange(new[]{"Log.Guid", "LogSheet.Guid as LogsheetGuid", "Log.ThirdParty_ID", "Log.TimeCodePrimary", "Log.PrimaryType"});

            List<string> requestFromColumn = new List<string>();
            // Joins LogSheet so that LogSheet.Guid and the user manager's logsheet clause can be
            // resolved.
            FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("Log", "LogSheet", requestFromColumn);

            List<string> requestWhereColumn = new List<string>() { _userManager.LogClause, _userManager.LogsheetClause };
            // BuildRequestWhere appends one fragment per matched token tuple to
            // requestWhereColumn. It logs and rethrows on error, so the failure reaches
            // SearchOnLog's catch block.
            this.BuildRequestWhere("Log", _myRootTokenTuple, _useThesaurus, new List<DAFilterColumnTypeEnum>(), x => string.Empty, x => string.Empty, ref requestWhereColumn);

            if (_filtersOrder != null)
            {
                var buildRequestOrderResult = this.BuildRequestOrder("Log", requestSelectColumn, requestFromColumn, _filtersOrder);
                // Item2 is empty only when every order column was recognised. Otherwise no
                // ordering is applied, and in paged mode row_number falls back to ordering by
                // Log.id.
                if (buildRequestOrderResult.Item2 == string.Empty)
                {
                    // Rewrites aliases in the ORDER BY list back to their source expressions,
                    // because the same clause is also placed inside row_number() over (...), where
                    // select-list aliases are not resolved.
                    orderRequest = CleanOrderByClause_TE(_filtersOrder, buildRequestOrderResult.Item1, requestSelectColumn, requestFromColumn);
                }
            }

            // freetext search
            if (_quickTextSearchInfo != null)
            {
                foreach (var column in _quickTextSearchInfo.Item2)
                {
                    // Adds a join from Log for each quick-search column, passing the column's Name
                    // as the target, so that the plugin's conditions can refer to those tables.
                    FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("Log", column.Name, requestFromColumn);
                }

                // Parses the free text into a token tree. The result is null when the text fails
                // the syntax check.
                var token = this.ExtractQuickTextSearchToken(_quickTextSearchInfo.Item1);
                // The plugin is used here only to produce SQL. Only its SQLWhere entries whose
                // origin is QUICKTEXTSEARCH are copied into the WHERE list.
                var logPlugin = new PluginLogs(null);

                var columnList = new ListColumn(0, DAElementType.LOG);
                columnList.AddRange(_quickTextSearchInfo.Item2);

                logPlugin.FilterQuickTextSearch(token, columnList);

                requestWhereColumn.AddRange(logPlugin.SQLWhere.Where(x => x.Origin == DAFiltersOrigin.QUICKTEXTSEARCH).Select(x => x.String));
            }

            // Adds node restrictions such as logsheet or bin. The result is an empty string when
            // _nodes is empty, and _nodes must not be null because its Count is read.
            requestWhereColumn.Add(GenerateNodeQuery_TE(_nodes, ref requestFromColumn));

            // When _limit is set, the statement selects into #tmp with a rowNum column for the
            // paging procedure. Otherwise it is a plain SELECT.
            requestSQLFinal = BuildRequestFinal("Log", requestSelectColumn, requestFromColumn, requestWhereColumn, orderRequest, _limit);
            return requestSQLFinal;
        }

        /// <summary>
        /// Builds the log request and runs it. If building fails and gives a blank string, or if
        /// anything throws, the caller gets the result constructed from null, and the exception is
        /// logged.
        /// </summary>
        public ReturnCodeGeneric<Tuple<int,List<T>>> SearchOnLog<T>(List<Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>>> _myRootTokenTuple, List<IDAWSFilterOrder> _filtersOrder, IDAUserManager _userManager, bool _useThesaurus, IDALimit _limit, Func<IDataRecord, T> _daToWsObjectconverter, Tuple<string, List<IDAColumn>> _quickTextSearchInfo, List<INodeExpression> _nodes)
        {
            var returnValue = new ReturnCodeGeneric<Tuple<int,List<T>>>(null);
            try
            {
                var filterRequest = this.BuildFilterRequestSearchOnLog_TE(_myRootTokenTuple, _filtersOrder, _userManager, _useThesaurus, _limit, _quickTextSearchInfo, _nodes);
                if (!string.IsNullOrWhiteSpace(filterRequest))
                {
                    // The Tuple holds the total row count, taken from the procedure in paged mode
                    // or from the list size otherwise, together with the converted rows.
                    return this.ExecuteFilterRequestWithLimit(filterRequest, _daToWsObjectconverter, _limit);
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return returnValue;
        }
        #endregion

        #region Search Clip

        /// <summary>
        /// Builds the clip search on AssetItem joined to Asset. Any exception is logged, and the
        /// method returns whatever final SQL had been assigned, which is an empty string if failure
        /// came before assembly.
        /// </summary>
        public string BuildFilterRequestSearchOnClip(List<Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>>> _myRootTokenTuple, List<IDAWSFilterOrder> _filtersOrder, IDAUserManager _userManager, bool _useThesaurus, IDALimit _limit, Tuple<string, List<IDAColumn>> _quickTextSearchInfo, List<INodeExpression> _nodes)
        {
            string requestSQLFinal = string.Empty;
            string orderRequest = string.Empty;

            List<string> requestSelectColumn = null;
            List<string> requestFromColumn = new List<string>();
            List<string> requestWhereColumn = new List<string>();
            List<DAFilterColumnTypeEnum> filterColumnType = null;

            try
            {
                // Several columns are aliased (LsmID, UmID, MaterialID, AssetGuid), so an ORDER BY
                // on those names is later mapped back to the AssetItem or Asset expressions by
                // CleanOrderByClause_TE.
                requestSelectColumn = new List<string>(new[]
                                                           {
                                                               "AssetItem.Guid",
                                                               "AssetItem.Name",
                                                               "AssetItem.LsmSerialNum",
                                                               "AssetItem.DisplayLsmKey AS LsmID",
                                                               "AssetItem.ClipLouthID AS UmID",
                                                               "AssetItem.VarID",
                                                               "AssetItem.ClipMaterialID AS MaterialID",
                                                               "AssetItem.Type",
                                                               "Asset.Guid AS AssetGuid",
                });

                // Filter types listed here are sent to BuildRequestClipEnum by BuildRequestWhere.
                // Types missing from this list fall through to the Equal and KWOrMetadata checks,
                // or add nothing.
                filterColumnType = new List<DAFilterColumnTypeEnum>(new[]{
                                                DAFilterColumnTypeEnum.ClipPlayoutProtectedStatus,
                                                DAFilterColumnTypeEnum.ClipType,
                                                DAFilterColumnTypeEnum.ClipPlayoutMode,
                                                DAFilterColumnTypeEnum.ClipNbChannelAV,
                                                DAFilterColumnTypeEnum.ClipAspectRatio,
                                                DAFilterColumnTypeEnum.ClipPlayoutV20VideoFormat,
                                                DAFilterColumnTypeEnum.ClipVideoCodec,
                                                DAFilterColumnTypeEnum.ClipAudioType,
                                                DAFilterColumnTypeEnum.ClipFillAndKeyType,
                                                DAFilterColumnTypeEnum.ClipPrimaryType,
                                            });

                // The Asset join is always present because the select list and some enum
                // conditions refer to Asset columns.
                FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("AssetItem", "Asset", requestFromColumn);

                // Base visibility rule: the item is online, or it is of type 2 with a Status below
                // 128.
                requestWhereColumn.Add("(AssetItem.Online = " + (byte)1 + " OR (AssetItem.Type = 2 AND AssetItem.Status < 128))");
                // The user clause is skipped when, after trimming, it is exactly the tautology
                // 1=1, which keeps the WHERE text shorter.
                if (_userManager.AssetItemClause.Trim() != "1=1")
                    requestWhereColumn.Add(_userManager.AssetItemClause);

                // Boolean tuples go to BuildRequestClipBoolean, and the enum types listed above go
                // to BuildRequestClipEnum.
                this.BuildRequestWhere("AssetItem", _myRootTokenTuple, _useThesaurus, filterColumnType, BuildRequestClipBoolean, BuildRequestClipEnum, ref requestWhereColumn);

                if (_filtersOrder != null)
                {
                    var buildRequestOrderResult = this.BuildRequestOrder("AssetItem", requestSelectColumn, requestFromColumn, _filtersOrder);
                    if (buildRequestOrderResult.Item2 == string.Empty)
                        orderRequest = this.CleanOrderByClause_TE(_filtersOrder, buildRequestOrderResult.Item1, requestSelectColumn, requestFromColumn);
                }

                // freetext search
                if (_quickTextSearchInfo != null)
                {
                    foreach (var column in _quickTextSearchInfo.Item2)
                    {
                        // Adds a join from AssetItem for each quick-search column's Name, so that
                        // the plugin's conditions can be resolved.
                        FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("AssetItem", column.Name, requestFromColumn);
                    }

                    var token = this.ExtractQuickTextSearchToken(_quickTextSearchInfo.Item1);
                    // A clip-item plugin is created only to generate quick-search WHERE text for
                    // the CLIPITEM column list.
                    var pluginClipItem = new PluginAssetItem(null);

                    var columnList = new ListColumn(0, DAElementType.CLIPITEM);
                    columnList.AddRange(_quickTextSearchInfo.Item2);

                    pluginClipItem.FilterQuickTextSearch(token, columnList);

                    // Plugin fragments can end with a dangling UNION, either at the very end or
                    // just before a closing parenthesis. Each pair maps an ending to the text that
                    // replaces it. For example, "... x UNION )" becomes "... x )", and "... x
                    // UNION" becomes "... x ".
                    var invalidEndAndReplacement = new List<Tuple<string, string>>
                                                       {
                                                           Tuple.Create("UNION", string.Empty),
                                                           Tuple.Create("UNION)", ")"),
                                                           Tuple.Create("UNION )", ")")
                                                       };

                    // Only QUICKTEXTSEARCH-origin fragments are taken, and each one has its first
                    // matching bad ending rewritten before it is added to the WHERE list.
                    requestWhereColumn.AddRange(pluginClipItem.SQLWhere.Where(x => x.Origin == DAFiltersOrigin.QUICKTEXTSEARCH).Select(x =>
                                                                                                                                           {
                                                                                                                                               foreach (var valueTuple in invalidEndAndReplacement)
                                                                                                                                               {
                                                                                                                                                   // Matching is done on the trimmed, upper-cased text.
                                                                                                                                                   // The substring is taken from the trimmed original,
                                                                                                                                                   // so the original case is kept.
                                                                                                                                                   if (x.String.Trim().ToUpper().EndsWith(valueTuple.Item1))
                                                                                                                                                   {
                                                                                                                                                       return string.Format("{0}{1}", x.String.Trim().Substring(0, x.String.Trim().Length - valueTuple.Item1.Length),
                                                                                                                                                                            valueTuple.Item2);
                                                                                                                                                   }
                                                                                                                                               }

                                                                                                                                               // Fragments without a bad ending are returned as
                                                                                                                                               // they are, untrimmed.
                                                                                                                                               return x.String;
                                                                                                                                           }));
                }

                // Bin, nearline, logsheet or XT restrictions are added last, because they may add
                // joins to requestFromColumn.
                requestWhereColumn.Add(this.GenerateNodeQuery_TE(_nodes, ref requestFromColumn));

                requestSQLFinal = this.BuildRequestFinal("AssetItem", requestSelectColumn, requestFromColumn, requestWhereColumn, orderRequest, _limit);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return requestSQLFinal;
        }

        /// <summary>
        /// Builds a boolean filter. Each son token is either an operator, which becomes AND or OR,
        /// or a value. A value token gives one condition per column, picked by the column's name,
        /// and the conditions are OR-ed inside parentheses. A value counts as true only when
        /// OriginalValue equals true.ToString() ("True"); anything else is treated as false. If no
        /// column name matches, Aggregate throws on the empty list, the exception is logged, and
        /// the partial output is returned.
        /// </summary>
        private string BuildRequestClipBoolean(Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>> _tokenTupleItem)
        {
            var output = new System.Text.StringBuilder();
            var listTemp = new List<string>();

            List<IDAColumn> columns = new List<IDAColumn>();
            try
            {
                columns = _tokenTupleItem.Item3;

                int index;
                foreach (var sonToken in _tokenTupleItem.Item1.Sons)
                {
                    if (sonToken.Type == DADetectFormatType.OPERATOR)
                        output.Append(this.BuildRequestForAOperator((DATokenOperator)sonToken.Value, true));
                    else
                    {
                        // listTemp is reused for each value token, so it is cleared before the
                        // columns are walked again.
                        listTemp.Clear();
                        for (index = 0; index < columns.Count; index++)
                        {
                          var columnNameType = columns[index].ColumnName;
                            switch (columnNameType)
                            {
                                case DAColumnName.CLIP_COMPULSORY_FILE_DIFFUSION:
                                    // Compares the VBI flag with 1 or 0.
                                    listTemp.Add("(AssetItem.VBI = " + (sonToken.OriginalValue == true.ToString() ? "1)" : "0)"));
                                    break;
                                case DAColumnName.CLIP_CREATE_FOR_TIMELINE:
                                    // A correlated subquery takes the highest CreatedForTimeLine
                                    // among the asset items of the same Asset and compares it with
                                    // 1 or 0. It relies on Asset being in the outer FROM list.
                                    listTemp.Add("(SELECT TOP 1 AssetItem.CreatedForTimeLine FROM AssetItem WHERE AssetItem.AssetID = Asset.ID ORDER BY AssetItem.CreatedForTimeLine DESC) = " + (sonToken.OriginalValue == true.ToString() ? "1" : "0"));
                                    break;
                                case DAColumnName.CLIP_TIMELINE_PREVIEW:
                                    // True matches IsMaster 2, and false matches IsMaster 0 or 1.
                                    if (sonToken.OriginalValue == true.ToString())
                                        listTemp.Add("(AssetItem.IsMaster = 2)");
                                    else
                                        listTemp.Add("(AssetItem.IsMaster = 0 OR AssetItem.IsMaster = 1)");
                                    break;
                            }
                        }

                        // For example, with columns CLIP_COMPULSORY_FILE_DIFFUSION and
                        // CLIP_TIMELINE_PREVIEW and the value "True", this appends
                        // "((AssetItem.VBI = 1) OR (AssetItem.IsMaster = 2))".
                        output.Append("(" + listTemp.Aggregate((current, next) => current + " OR " + next) + ")");
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return output.ToString();
        }
        /// <summary>
        /// Builds an enum filter wrapped in one pair of outer parentheses. Operator tokens become
        /// AND or OR. For value tokens, the condition is picked by the filter type in Item2, and
        /// the token's Value is unboxed to the matching enum before its integer value is written.
        /// An unboxing or parse failure is caught, logged, and the partial text is returned.
        /// </summary>
        private string BuildRequestClipEnum(Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>> _tokenTupleItem)
        {
            var output = new System.Text.StringBuilder();

            List<IDAColumn> columns = new List<IDAColumn>();
            try
            {
                output.Append("(");

                columns = _tokenTupleItem.Item3;
                int index;

                foreach (var sonToken in _tokenTupleItem.Item1.Sons)
                {
                    if (sonToken.Type == DADetectFormatType.OPERATOR)
                        output.Append(this.BuildRequestForAOperator((DATokenOperator)sonToken.Value, true));
                    else
                    {
                        for (index = 0; index < columns.Count; index++)
                        {
                            switch (_tokenTupleItem.Item2)
                            {
                                    
                                case DAFilterColumnTypeEnum.ClipAspectRatio:
                                    output.Append("(AssetItem.AspectRatio = " + (int)(DACodecManager.DAIpDirectorAspectRatio)sonToken.Value + ")");
                                    break;
                                case DAFilterColumnTypeEnum.ClipAudioType:
                                    output.Append("(AssetItem.AudioType = " + (int)(DACodecManager.DAIpDirectorAudioType)sonToken.Value + ")");
                                    break;
                                case DAFilterColumnTypeEnum.ClipPlayoutMode:
                                    output.Append("(AssetItem.Mode = " + (int)(CIPRemoteConstants.Mode)sonToken.Value + ")");
                                    break;
                                case DAFilterColumnTypeEnum.ClipPlayoutProtectedStatus:
                                    // The protected status comes from the token's OriginalValue
                                    // text rather than its Value. Enum.Parse throws
                                    // ArgumentException if the text is neither a member name nor a
                                    // number.
                                    var lsmClipProtectedStatus = (CIPRemoteConstants.LsmClipProtectedStatus)Enum.Parse(typeof(CIPRemoteConstants.LsmClipProtectedStatus), sonToken.OriginalValue);

                                    switch (lsmClipProtectedStatus)
                                    {
                                        case CIPRemoteConstants.LsmClipProtectedStatus.UNPROTECTED:
                                            // The unprotected state also matches rows whose
                                            // ProtectedStatus is NULL.
                                            output.Append(" (AssetItem.ProtectedStatus = 0 OR AssetItem.ProtectedStatus IS NULL)");
                                            break;
                                        default:
                                            // Other statuses are tested as bit flags. For example,
                                            // a status of 4 gives "(AssetItem.ProtectedStatus & 4
                                            // = 4)", which holds when that bit is set. In T-SQL, &
                                            // binds tighter than =.
                                            output.Append(" (AssetItem.ProtectedStatus & " + (int)lsmClipProtectedStatus + " = " + (int)lsmClipProtectedStatus + ")");
                                            break;
                                    }
                                    break;
                                case DAFilterColumnTypeEnum.ClipNbChannelAV:
                                    output.Append("(AssetItem.NbChannelAV = " + (int)(CIPRemoteConstants.AssetItemSLSMType)sonToken.Value + ")");
                                    break;
                                case DAFilterColumnTypeEnum.ClipType:
                                    output.Append(" (AssetItem.Type = " + (int)(CIPRemoteConstants.AssetItemType)sonToken.Value + ")");
                                    break;
                                case DAFilterColumnTypeEnum.ClipVideoCodec:
                                    output.Append("(AssetItem.VideoCompressionType = " + (int)(DACodecManager.DAIpDirectorVideoCodec)sonToken.Value + ")");
                                    break;
                                case DAFilterColumnTypeEnum.ClipPlayoutV20VideoFormat:
                                    output.Append("(AssetItem.IpdVideoFormat = " + (int)(DACodecManager.DAIpDirectorVideoFormat)sonToken.Value + ")");
                                    break;
                                case DAFilterColumnTypeEnum.ClipFillAndKeyType:
                                    // Fill-and-key type and primary type are read from Asset,
                                    // which the clip request always joins.
                                    output.Append("(Asset.FillAndKeyType = " + (int)(CIPRemoteConstants.FillAndKeyType)sonToken.Value + ")");
                                    break;
                                case DAFilterColumnTypeEnum.ClipPrimaryType:
                                    output.Append("(Asset.PrimaryType = " + (int)(CIPRemoteConstants.TC_PRIMARY)sonToken.Value + ")");
                                    break;
                            }
                        }
                    }
                }
                output.Append(")");
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return output.ToString();
        }

        /// <summary>
        /// Builds the clip request and runs it with paging if a limit is set. A blank request or an
        /// exception gives the null-based result, and the exception is logged.
        /// </summary>
        public ReturnCodeGeneric<Tuple<int, List<T>>> SearchOnClip<T>(List<Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>>> _myRootTokenTuple, List<IDAWSFilterOrder> _filtersOrder, IDAUserManager _userManager, bool _useThesaurus, IDALimit _limit, Func<IDataRecord, T> _daToWsObjectconverter, Tuple<string, List<IDAColumn>> _quickTextSearchInfo, List<INodeExpression> _nodes)
        {
            var returnValue = new ReturnCodeGeneric<Tuple<int, List<T>>>(null);
            
            try
            {
                string dataAccessRequest = this.BuildFilterRequestSearchOnClip(_myRootTokenTuple, _filtersOrder, _userManager, _useThesaurus, _limit, _quickTextSearchInfo, _nodes);

                if (!string.IsNullOrWhiteSpace(dataAccessRequest))
                {
                    return ExecuteFilterRequestWithLimit(dataAccessRequest, _daToWsObjectconverter, _limit);
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return returnValue;
        }

        #endregion

        #region Search Edit

        /// <summary>
        /// Builds the edit search. It has no paging, quick-text or node filters. The SQL is
        /// produced only when _filtersOrder is not null and every order column is known. In any
        /// other case the method returns an empty string.
        /// </summary>
        public string BuildFilterRequestSearchOnEdit(List<Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>>> _myRootTokenTuple, List<IDAWSFilterOrder> _filtersOrder, IDAUserManager _userManager, bool _useThesaurus)
        {
            string requestSQLFinal = string.Empty;
            string orderRequest = string.Empty;

            List<string> requestSelectColumn = null;
            List<string> requestFromColumn = new List<string>();
            List<string> requestWhereColumn = new List<string>();
            List<DAFilterColumnTypeEnum> filterColumnType = null;

            try
            {
                requestSelectColumn = new List<string>(new string[]{"Edit.ID",
                                                                                 "Edit.Guid",
                                                                                 "Edit.Name",
                                                                                 "Edit.VarID"});

                // EditVarID is also matched earlier by the Orphan/Text/Number branch of
                // BuildRequestWhere, which is checked first, so only the other three types reach
                // BuildRequestEditEnum.
                filterColumnType = new List<DAFilterColumnTypeEnum>(new DAFilterColumnTypeEnum[]{DAFilterColumnTypeEnum.EditAspectRatio,
                                                                                    DAFilterColumnTypeEnum.EditGlobalStatus,
                                                                                    DAFilterColumnTypeEnum.EditID,
                                                                                    DAFilterColumnTypeEnum.EditVarID});

                // The edit clause is always added, even when it is the tautology 1=1.
                requestWhereColumn.Add(_userManager.EditClause);

                BuildRequestWhere("Edit", _myRootTokenTuple, _useThesaurus, filterColumnType, BuildRequestEditBoolean, BuildRequestEditEnum, ref requestWhereColumn);

                if (_filtersOrder != null)
                {
                    var buildRequestOrderResult = BuildRequestOrder("Edit", requestSelectColumn, requestFromColumn, _filtersOrder);

                    if (buildRequestOrderResult.Item2 == string.Empty)
                    {
                        orderRequest = buildRequestOrderResult.Item1;
                        // Passing a null limit gives a plain SELECT ... FROM Edit. No
                        // CleanOrderByClause_TE step is applied here.
                        requestSQLFinal = BuildRequestFinal("Edit", requestSelectColumn, requestFromColumn, requestWhereColumn, orderRequest, null);
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return requestSQLFinal;
        }

        /// <summary>
        /// Boolean filters on edits become the tautology (1=1), so they never narrow the result.
        /// </summary>
        private string BuildRequestEditBoolean(Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>> _tokenTupleItem)
        {
            return "(1=1)";
        }
        /// <summary>
        /// Builds an enum filter for edits inside one outer pair of parentheses. Aspect ratio is
        /// unboxed to its enum and written as an integer. Any other accepted type compares the
        /// column's first field with the token's value, converted by Convert.ToInt64. For example,
        /// a field with Table "Edit" and Name "ID" and a value of 42 gives "(Edit.ID = 42)".
        /// </summary>
        private string BuildRequestEditEnum(Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>> _tokenTupleItem)
        {
            var output = new System.Text.StringBuilder();

            List<IDAColumn> columns = new List<IDAColumn>();

            try
            {
                columns = _tokenTupleItem.Item3;

                output.Append("(");

                foreach (var sonToken in _tokenTupleItem.Item1.Sons)
                {
                    if (sonToken.Type == DADetectFormatType.OPERATOR)
                        output.Append(BuildRequestForAOperator((DATokenOperator)sonToken.Value, true));
                    else
                    {
                        for (int index = 0; index < columns.Count; index++)
                        {
                            switch (_tokenTupleItem.Item2)
                            {
                                case DAFilterColumnTypeEnum.EditAspectRatio:
                                    output.Append("(Edit.AspectRatio = " + (int)(DACodecManager.DAIpDirectorAspectRatio)sonToken.Value + ")");
                                    break;
                                default:
                                    // Other accepted types compare the column's own field with the token's value.
                                    var field = columns[index].Field[0];
                                    // A non-empty Function is used in place of Table.Name. A value
                                    // that Convert.ToInt64 cannot convert throws, and the
                                    // exception is logged by the catch below.
                                    output.Append("(" + (field.Function != "" ? field.Function : field.Table + "." + field.Name) + " = " + Convert.ToInt64(sonToken.Value) + ")");
                                    break;
                            }
                        }
                    }
                }
                output.Append(")");
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return output.ToString();
        }

        /// <summary>
        /// Gets the olperator corresponding to the specified dadetect format type.
        /// </summary>
        /// <param name="_operator">The dadetect format type.</param>
        /// <param name="_andOR">A value indicating whether we should output and/or or intersect/union.</param>
        /// <returns>The corresponding operator.</returns>
        private string BuildRequestForAOperator(DATokenOperator _operator, bool _andOR)
        {
            string aOperator = string.Empty;

            try
            {
                // Any operator other than AND or OR gives an empty string.
                switch (_operator)
                {
                    case DATokenOperator.AND:
                        // AND and OR join WHERE conditions. INTERSECT and UNION join the ID
                        // subqueries built in the SearchEverywhere branch.
                        aOperator = _andOR ? " AND " : " INTERSECT ";
                        break;
                    case DATokenOperator.OR:
                        aOperator = _andOR ? " OR " : " UNION ";
                        break;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return aOperator;
        }
        /// <summary>
        /// Turns each token tuple into at most one WHERE fragment, chosen by filter type in this
        /// order: SearchEverywhere, then Orphan/Text/Number/EditVarID, then Boolean, then the
        /// accepted enum types, then Equal, then KWOrMetadata. Tuples of any other type add
        /// nothing. Unlike the other builders, it logs exceptions and then rethrows them.
        /// </summary>
        private void BuildRequestWhere(string _mainTable, List<Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>>> _myRootTokenTuple, bool _useThesaurus, List<DAFilterColumnTypeEnum> _acceptDAFilterColumnTypeEnum, DelegateBuildRequest _buildBoolean, DelegateBuildRequest _buildEnum, ref List<string> _listRequestWhere)
        {
            List<IDAColumn> columns = new List<IDAColumn>();
            DAFilterColumnTypeEnum filterColumnType = 0;

            List<IDASQLTokenDetail> columnFilterValue = new List<IDASQLTokenDetail>();
            try
            {
                foreach (Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>> tokenTupleItem in _myRootTokenTuple)
                {
                    columns = tokenTupleItem.Item3;
                    filterColumnType = tokenTupleItem.Item2;

                    #region Search Everywhere Log
                    // SearchEverywhere restricts the main table's ID to a set expression. Each
                    // value token becomes an ID subquery, or a UNION of subqueries, built from
                    // every column, and operator tokens join these sets.
                    if (filterColumnType == DAFilterColumnTypeEnum.SearchEverywhere)
                    {
                        string filterRequest = string.Empty;
                        foreach (var sonToken in tokenTupleItem.Item1.Sons)
                        {
                            if (sonToken.Type == DADetectFormatType.OPERATOR)
                                filterRequest += this.BuildRequestForAOperator((DATokenOperator)sonToken.Value, false);
                            else
                            {
                                // The per-column detail list is reused for each value token.
                                columnFilterValue.Clear();
                                for (int localIndex = 0; localIndex < columns.Count; localIndex++)
                                {
                                    string currentToken = sonToken.Value.ToString();
                                    List<string> columnsFromSQLRequest = new List<string>();
                                    // Token2SQL.FilterText describes how this column matches the
                                    // token. Its Operator, Table, Colonne, Value and SQL
                                    // properties drive the merging below.
                                    columnFilterValue.Add(FactoryPrivate.Instance.Token2SQL.FilterText(_mainTable, "ID", columns[localIndex], currentToken, columnsFromSQLRequest, sonToken, _useThesaurus));
                                }
                                if (columnFilterValue.Count > 0)
                                {
                                    filterRequest += " (";

                                    string currentValue = string.Empty;
                                    IDASQLTokenDetail filter = null;

                                    // Keys are the table name plus "_Contains" or "_None". Columns
                                    // from the same table therefore share one subquery of each
                                    // kind, instead of each column getting its own.
                                    Dictionary<string, string> dicoCurrentValues = new Dictionary<string, string>();

                                    #region We want to combine all columns that have the "contains" operator. In the following loop we prepare this
                                    for (int index = 0; index < columnFilterValue.Count; ++index)
                                    {
                                        filter = columnFilterValue[index];

                                        // CONTAINS columns of one table are merged into a single
                                        // full-text predicate over a growing column list. For
                                        // example, with Log.Title and then Log.Comment, the text
                                        // becomes "contains((Log.Title,Log.Comment,marker), v)",
                                        // and later "contains((Log.Title,Log.Comment), v)". The
                                        // search value v comes from the first column seen for that
                                        // table.
                                        if (filter.Operator == DASQLTokenDetailOperator.CONTAINS)
                                        {
                                            if (dicoCurrentValues.ContainsKey(filter.Table + "_Contains"))
                                                currentValue = dicoCurrentValues[filter.Table + "_Contains"];
                                            else
                                            {
                                                var fromColumns = new List<string>();
                                                FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField(_mainTable, filter.Table, fromColumns);
                                                currentValue = "(SELECT " + _mainTable + ".ID FROM " + _mainTable + " ";
                                                foreach (var str in fromColumns)
                                                {
                                                    currentValue += str + " ";
                                                }

                                                currentValue = currentValue.TrimEnd(',');

                                                // Opens the full-text predicate with the marker
                                                // where the column list will grow, followed by this
                                                // filter's value.
                                                currentValue += string.Format(" WHERE (contains(({0}), " , REPLACEMENTSTRING) + filter.Value + ")))";
                                                dicoCurrentValues[filter.Table + "_Contains"] = currentValue;
                                            }

                                            // Puts this column in place of the marker and appends
                                            // a new marker, so the next column of the same table
                                            // can be added.
                                            dicoCurrentValues[filter.Table + "_Contains"] = dicoCurrentValues[filter.Table + "_Contains"].Replace(REPLACEMENTSTRING,
                                                                                                                                                  filter.Table + "." + filter.Colonne + string.Format(",{0}",REPLACEMENTSTRING));
                                        }
                                        else if (filter.Operator == DASQLTokenDetailOperator.LOGIC_OR)
                                            filterRequest += filter.SQL + " UNION ";
                                        else
                                        {
                                            // Non-CONTAINS columns of one table are OR-ed inside a
                                            // single subquery. For example, with filter SQL A and
                                            // then B, the text becomes "WHERE A OR B OR marker )",
                                            // and the marker step below reduces it to "WHERE A OR
                                            // B  )".
                                            if (dicoCurrentValues.ContainsKey(filter.Table + "_None"))
                                                currentValue = dicoCurrentValues[filter.Table + "_None"];
                                            else
                                            {
                                                var fromColumns = new List<string>();
                                                FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField(_mainTable, filter.Table, fromColumns);
                                                currentValue = "(SELECT " + _mainTable + ".ID FROM " + _mainTable + " ";
                                                foreach (var str in fromColumns)
                                                {
                                                    currentValue += str + " ";
                                                }

                                                currentValue = currentValue.TrimEnd(',');

                                                currentValue += string.Format(" WHERE {0} )", REPLACEMENTSTRING);
                                                dicoCurrentValues[filter.Table + "_None"] = currentValue;
                                            }

                                            // Appends this filter's SQL before the marker, leaving
                                            // " OR marker" in place for the next filter.
                                            dicoCurrentValues[filter.Table + "_None"] = dicoCurrentValues[filter.Table + "_None"].Replace(REPLACEMENTSTRING, filter.SQL + string.Format(" OR {0}", REPLACEMENTSTRING));
                                        }
                                    }

                                    #endregion

                                    // Strips the leftover ",marker" and "OR marker" pieces and
                                    // appends UNION after each merged subquery.
                                    foreach (var kvp in dicoCurrentValues)
                                    {
                                        filterRequest += kvp.Value.Replace(string.Format(",{0}", REPLACEMENTSTRING), string.Empty)
                                                                  .Replace(string.Format("OR {0}", REPLACEMENTSTRING), string.Empty) + " UNION ";
                                    }

                                    // Removes one trailing UNION, left by either the merge loop or
                                    // a LOGIC_OR entry. "Union".Length has the same value as
                                    // "UNION".Length.
                                    if (filterRequest.Trim().LastIndexOf("UNION") == filterRequest.Trim().Length - "Union".Length)
                                    {
                                        filterRequest = filterRequest.Trim().Substring(0, filterRequest.Trim().Length - "Union".Length);
                                    }
                                    filterRequest += ")";
                                }
                            }
                        }

                        // For example, with the main table Log and value tokens a OR b, the
                        // fragment is " Log.ID IN ( (Sa) UNION  (Sb))", where Sa and Sb are the
                        // merged subqueries.
                        _listRequestWhere.Add(" " + _mainTable + ".ID IN (" + filterRequest + ")");
                        continue;
                    }
                    #endregion

                    #region Orphan or with thesaurus
                    else if (filterColumnType == DAFilterColumnTypeEnum.Orphan ||
                             filterColumnType == DAFilterColumnTypeEnum.Text ||
                             filterColumnType == DAFilterColumnTypeEnum.Number ||
                             filterColumnType == DAFilterColumnTypeEnum.EditVarID)
                    {
                        // Each column gets the tuple's whole token tree and generates its own SQL,
                        // and the per-column results are OR-ed. The column objects are changed in
                        // place: their type and FilterToken stay set after the call. An empty
                        // column list makes Aggregate throw, and that exception is rethrown.
                        List<string> buildedFilterTextForColumns = new List<string>();
                        for (int index = 0; index < columns.Count; index++)
                        {
                            // Detect if token orphelan searching can correspond to a Provider column
                            if (columns[index].ColumnType == DAColumnType.ORPHAN)
                                columns[index].ColumnType = DAColumnType.TOKEN_DETECT;

                            // Set token
                            columns[index].FilterData.FilterToken = tokenTupleItem.Item1;
                            // GenerateRequestFromColumn writes its SQL into the column's
                            // FilterData.SQLRequest, which is read on the next line.
                            FactoryPrivate.Instance.Token2SQL.GenerateRequestFromColumn(columns[index]);
                            buildedFilterTextForColumns.Add(columns[index].FilterData.SQLRequest);
                        }

                        _listRequestWhere.Add(" (" + buildedFilterTextForColumns.Aggregate((current, next) => current + " OR " + next) + ") ");
                        continue;
                    }
                    #endregion

                    #region Boolean
                    else if (filterColumnType == DAFilterColumnTypeEnum.Boolean)
                    {
                        // The Boolean callback provided by the caller decides the SQL. The log
                        // search's callback returns an empty string.
                        _listRequestWhere.Add(_buildBoolean(tokenTupleItem));
                        continue;
                    }
                    #endregion

                    #region Accepted DAFilterColumnType
                    else if (_acceptDAFilterColumnTypeEnum.Contains(filterColumnType))
                    {
                        // Only types named in the caller's accepted list reach the enum callback.
                        _listRequestWhere.Add(_buildEnum(tokenTupleItem));
                        continue;
                    }
                    #endregion

                    #region Equal
                    else if (filterColumnType == DAFilterColumnTypeEnum.Equal)
                    {
                        // Equality filter. For each column, value tokens become "(field = 'text')"
                        // and operator tokens become AND or OR. For example, for column Log.Name
                        // and the tokens "a", OR, "b", the result is "( (Log.Name = 'a')  OR
                        // (Log.Name = 'b') )".
                        string tempQuery = "(";
                        for (int index = 0; index < columns.Count; index++)
                        {
                            for (var sonTokenIndex = 0; sonTokenIndex < tokenTupleItem.Item1.Sons.Count; sonTokenIndex++)
                            {
                                if (tokenTupleItem.Item1.Sons[sonTokenIndex].Type == DADetectFormatType.OPERATOR)
                                    tempQuery += this.BuildRequestForAOperator((DATokenOperator)tokenTupleItem.Item1.Sons[sonTokenIndex].Value, true);
                                else
                                {
                                    // A non-empty field Function takes the place of Table.Name on
                                    // the left side of the comparison.
                                    if (columns[index].Field[0].Function != "")
                                        tempQuery = tempQuery + " (" + columns[index].Field[0].Function;
                                    else
                                        tempQuery = tempQuery + " (" + columns[index].Field[0].Table + "." + columns[index].Field[0].Name;
                                    // A null OriginalValue is compared as an empty string. Single
                                    // quotes are doubled so the value stays inside the SQL
                                    // literal.
                                    tempQuery = tempQuery + " = '" + (tokenTupleItem.Item1.Sons[sonTokenIndex].OriginalValue ?? string.Empty).Replace("'", "''") + "') ";
                                }
                            }
                        }
                        tempQuery += ")";
                        _listRequestWhere.Add(tempQuery);
                    }
                    #endregion

                    #region KWOrMetadata
                    else if (filterColumnType == DAFilterColumnTypeEnum.KWOrMetadata)
                    {
                        // Keyword filter, applied only for the four keyword column names. Each
                        // STRING, KEYWORD or KEYWORD_TREE_ELEM token gives its own "Log.ID IN
                        // (...)" fragment. BuildRequestFinal joins these with AND, so a log has to
                        // match every token.
                        for (int index = 0; index < columns.Count; index++)
                        {
                            // Construct SQL request
                            string globalQuery = string.Empty;

                            var daColumnName = columns[index].ColumnName;

                            if (daColumnName == DAColumnName.LOG_KW ||
                                daColumnName == DAColumnName.NEARLINE_KW ||
                                daColumnName == DAColumnName.LOGSHEET_KW ||
                                daColumnName == DAColumnName.LOG_ALLKW)
                            {
                                foreach (IDAToken token in tokenTupleItem.Item1.Sons)
                                {
                                    if (token.Type == DADetectFormatType.STRING)
                                    {
                                        // Surrounding double or single quotes are trimmed, and
                                        // inner single quotes are doubled before
                                        // FilterProtectValue processes the text.
                                        string protectedString = FactoryPrivate.Instance.Token2SQL.FilterProtectValue(token.Value.ToString().Trim('"', '\'').Replace("'", "''"));
                                        if (token.Prefix == DAStringOption.MANDATORY)
                                        {
                                            // With a MANDATORY prefix, the value may come after
                                            // any text. A trailing % is added only when the suffix
                                            // is also MANDATORY. The LIKE uses & as its escape
                                            // character.
                                            globalQuery = "Value LIKE N'%" + protectedString + (token.Suffix == DAStringOption.MANDATORY ? "%" : "") + "' ESCAPE '&' ";
                                        }
                                        else if (token.Prefix == DAStringOption.FORBIDDEN)
                                        {
                                            // A FORBIDDEN prefix means an exact equality match on
                                            // the keyword value.
                                            globalQuery = "Value = '" + protectedString + "'";
                                        }
                                        else if (FactoryPrivate.Instance.Token2SQL.ContainsMagicChaf(protectedString))
                                        {
                                            // When ContainsMagicChaf is true, the match is either
                                            // exact or at a word boundary. For example, "abc" with
                                            // a MANDATORY suffix matches values equal to 'abc',
                                            // ending in ' abc', containing ' abc' or starting with
                                            // 'abc'. Without a MANDATORY suffix, the last two
                                            // patterns require a space after abc.
                                            globalQuery = "Value = '" + protectedString + "' OR Value LIKE N'% " + protectedString + "' ESCAPE '&' OR ";
                                            if (token.Suffix == DAStringOption.MANDATORY)
                                                globalQuery += "Value LIKE N'% " + protectedString + "%' ESCAPE '&' OR Value LIKE N'" + protectedString + "%' ESCAPE '&' ";
                                            else
                                                globalQuery += "Value LIKE N'% " + protectedString + " %' ESCAPE '&' OR Value LIKE N'" + protectedString + " %' ESCAPE '&' ";
                                        }
                                        else
                                        {
                                            // Otherwise the match uses the full-text contains
                                            // function on a quoted phrase. A MANDATORY suffix
                                            // turns it into a prefix term, for example
                                            // contains(Value, '"abc*"').
                                            if (token.Suffix == DAStringOption.MANDATORY)
                                                protectedString += '*';
                                            globalQuery = "contains(Value, '\"" + protectedString + "\"')";
                                        }

                                        // Logsheet and all-keyword columns match logs whose
                                        // logsheet carries the keyword. Other columns match
                                        // through LogKeyword.
                                        if (daColumnName == DAColumnName.LOGSHEET_KW || daColumnName == DAColumnName.LOG_ALLKW)
                                            globalQuery = "(SELECT Log.ID FROM Log WHERE Log.LogsheetID IN (SELECT LogsheetKeyword.LogsheetID FROM LogsheetKeyword WHERE LogsheetKeyword.KWID IN (SELECT Keyword.ID FROM Keyword WHERE " + globalQuery + ")))";
                                        else
                                            globalQuery = "(SELECT LogKeyword.LogID FROM LogKeyword WHERE LogKeyword.KWID IN (SELECT Keyword.ID FROM Keyword WHERE " + globalQuery + "))";
                                    }
                                    else if (token.Type == DADetectFormatType.KEYWORD)
                                    {
                                        // A KEYWORD token's Value is a keyword ID, which is
                                        // compared directly in LogKeyWordExtended.
                                        globalQuery = "(SELECT LogKeyWordExtended.LogID FROM LogKeyWordExtended WHERE LogKeyWordExtended.KWID = " + token.Value + ")";
                                    }
                                    else if (token.Type == DADetectFormatType.KEYWORD_TREE_ELEM)
                                    {
                                        // A tree-element token's Value is a KeywordTreeElem ID,
                                        // and it is turned into that element's KWID first.
                                        globalQuery = "(SELECT LogKeyWordExtended.LogID FROM LogKeyWordExtended WHERE LogKeyWordExtended.KWID = (SELECT KWID FROM KeywordTreeElem WHERE ID = " + token.Value + "))";
                                    }

                                    // Each token's subquery becomes its own fragment on Log.ID.
                                    globalQuery = string.Format("Log.ID IN {0}", globalQuery);
                                    _listRequestWhere.Add(globalQuery);
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                // The exception is rethrown after logging, so the calling search method's catch
                // sees it.
                throw;
            }
        }

        /// <summary>
        /// Returns the ORDER BY text and, as Item2, the first unknown web-service column name, or
        /// an empty string if all names are known. Names are resolved per main table. The clip and
        /// edit lookups report unknown names, while the log lookup returns columns only. As a side
        /// effect, every ordered field is added to the select list if it is not already there, and
        /// missing joins are added to the FROM list.
        /// </summary>
        private Tuple<string, string> BuildRequestOrder(string _mainTable, List<string> _listRequestSelect, List<string> _listRequestFrom, List<IDAWSFilterOrder> _filtersOrder)
        {
            var foundOneOrderFilterUnknow = false;
            var addSeparator = false;
            var orderUnknowName = string.Empty;

            var orderRequest = new System.Text.StringBuilder();
            var colFiltersForWSTemp = new List<IDAColumn>();

            var filterList = new FilterStringList();

            try
            {
                // The loop stops at the first unknown column, and the caller then ignores the
                // ordering.
                for (int orderIndex = 0; orderIndex < _filtersOrder.Count && !foundOneOrderFilterUnknow; orderIndex++)
                {
                    // " ORDER BY " is added once, before the first item. An empty order list
                    // therefore gives an empty string.
                    if (orderIndex == 0)
                        orderRequest.Append(" ORDER BY ");

                    colFiltersForWSTemp.Clear();
                    if (_mainTable == "AssetItem")
                        orderUnknowName = DAStatic.Instance.FilterColumnsList.GetIPDColumnForWSClipColumn(_filtersOrder[orderIndex].ColumnName, colFiltersForWSTemp);
                    else if (_mainTable == "Edit")
                        orderUnknowName = DAStatic.Instance.FilterColumnsList.GetIPDColumnForWSEditColumn(_filtersOrder[orderIndex].ColumnName, colFiltersForWSTemp);
                    else if (_mainTable == "Log")
                    {
                        // The log lookup returns its column list directly and never sets
                        // orderUnknowName.
                        colFiltersForWSTemp = DAStatic.Instance.FilterColumnsList.GetIPDColumnForWSLogColumn_TE(new List<string> { _filtersOrder[orderIndex].ColumnName });
                    }

                    if (orderUnknowName != string.Empty)
                        foundOneOrderFilterUnknow = true;
                    else
                    {
                        // Flattens every field of every mapped column, so a single web-service
                        // column can add several ORDER BY items.
                        foreach (ColumnField field in from orderColumn in colFiltersForWSTemp
                                                      from IDAColumnField field in orderColumn.Field
                                                      select field)
                        {
                            if (addSeparator)
                                orderRequest.Append(",");

                            var field1 = field;

                            // Only the part of the name before the first space is used. For
                            // example, Name "Start X" on table Log orders by, and selects,
                            // "Log.Start".
                            if (field.Name.IndexOf(" ") > 0)
                            {
                                if (!_listRequestSelect.Contains(field.Table + "." + field.Name.Substring(0, field.Name.IndexOf(" "))))
                                    _listRequestSelect.Add(field.Table + "." + field.Name.Substring(0, field.Name.IndexOf(" ")));
                                orderRequest.Append(field.Table + "." + field.Name.Substring(0, field.Name.IndexOf(" ")));
                            }
                            else if (!string.IsNullOrEmpty(field.Function))
                            {
                                if (!_listRequestSelect.Contains(field.Function + " AS " + field.Name))
                                    _listRequestSelect.Add(field.Function + " AS " + field.Name);
                                orderRequest.Append(field.Name);
                            }
                            else
                            {
                                // A plain field is not added again if it is already selected,
                                // either as it stands or with an alias. For example,
                                // "AssetItem.DisplayLsmKey AS LsmID" blocks a second
                                // AssetItem.DisplayLsmKey.
                                if (!_listRequestSelect.Contains(field.Table + "." + field.Name))
                                {
                                    var countRes = _listRequestSelect
                                        .Where(item => item.StartsWith(field1.Table + "." + field1.Name + " AS "))
                                        .Select(item => item.Count());

                                    // countRes is never null. A count of 0 means no aliased entry
                                    // for this field exists.
                                    if (countRes == null || countRes.Count() == 0)
                                        _listRequestSelect.Add(field.Table + "." + field.Name);
                                }
                                orderRequest.Append(field.Table + "." + field.Name);
                            }

                            // Any order type other than DESC is written as ASC.
                            if (_filtersOrder[orderIndex].OrderType == DAOrderType.DESC)
                                orderRequest.Append(" DESC");
                            else
                                orderRequest.Append(" ASC");
                            addSeparator = true;
                            // _mainTable is compared with the trimmed, lower-cased table of the
                            // field. SetJointure fills filterList with join strings, and only
                            // those not already in the FROM list are added.
                            if (_mainTable != field.Table.Trim().ToLower() && (!filterList.Contains(field.Table)))
                            {
                                FactoryPrivate.Instance.ColumnFactory.SetJointure(_mainTable, field.Table, DAFiltersOrigin.ORDER, filterList);
                                for (int i = 0; i < filterList.Count; i++)
                                {
                                    if (!_listRequestFrom.Contains(filterList[i].String))
                                        _listRequestFrom.Add(filterList[i].String);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return new Tuple<string, string>(orderRequest.ToString(), foundOneOrderFilterUnknow ? orderUnknowName : string.Empty);
        }

        /// <summary>
        /// Assembles the statement. Without a limit it is "SELECT cols FROM main joins WHERE conds
        /// order". With a limit it is "SELECT row_number() over (order) as rowNum,cols into #tmp
        /// FROM main ...". Duplicate joins and WHERE fragments are removed, blank fragments are
        /// dropped, and the rest are joined with AND. The method returns an empty string if the
        /// table name is empty or any list is null, and callers treat that as no request.
        /// </summary>
        private string BuildRequestFinal(string _mainTable, List<string> _listRequestSelect, List<string> _listRequestFrom, List<string> _listRequestWhere, string _orderRequest, IDALimit _limit)
        {
            var buildRequest = new System.Text.StringBuilder();

            try
            {
                if (!string.IsNullOrEmpty(_mainTable) && _listRequestSelect != null && _listRequestFrom != null && _listRequestWhere != null)
                {
                    if (_limit == null)
                    {
                        buildRequest.Append("SELECT ");
                    }
                    else
                    {
                        // The OVER clause needs an ordering, so the main table's id is used when
                        // none was given. For example, for main table "AssetItem" with no order,
                        // it writes "row_number() over (ORDER BY AssetItem.id) as rowNum,".
                        buildRequest.AppendFormat("SELECT row_number() over ({0}) as rowNum,", string.IsNullOrEmpty(_orderRequest) ? String.Format("ORDER BY {0}.id", _mainTable) : _orderRequest);
                    }

                    buildRequest.Append(string.Join(",", _listRequestSelect.ToArray()));

                    if (_limit == null)
                    {
                        buildRequest.Append(" FROM " + _mainTable + " ");
                    }
                    else
                    {
                        // With paging, rows go into a #tmp table that the
                        // TorbetorSP_SelectWithLimit procedure is expected to read.
                        buildRequest.Append(" into #tmp FROM " + _mainTable + " ");
                    }
                    // Joins are written in the order they were added, separated by spaces.
                    buildRequest.Append(string.Join(" ", _listRequestFrom.Distinct().ToArray()));

                    buildRequest.Append(" WHERE ");
                    // With no fragments at all, the WHERE clause becomes " 1=1 " so the statement
                    // stays valid.
                    if (_listRequestWhere.Count > 0)
                        buildRequest.Append(string.Join(" AND ", _listRequestWhere.Distinct().Where(x => !string.IsNullOrWhiteSpace(x)).ToArray()));
                    else
                        buildRequest.Append(" 1=1 ");
                    if (!string.IsNullOrEmpty(_orderRequest))
                        buildRequest.Append(_orderRequest);
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return buildRequest.ToString();
        }
        #endregion

        /// <summary>
        /// Turns tree-node expressions into one condition. An all-bin node, or a bin node with an
        /// empty GUID, only adds the asset, bin-element and bin joins and gives no condition. Bin,
        /// logsheet, nearline and XT nodes each give a condition. With more than one node, the
        /// generators use EXISTS subqueries instead of adding joins, so each condition can be OR-ed
        /// on its own. An unknown node type throws.
        /// </summary>
        protected string GenerateNodeQuery_TE(List<INodeExpression> _nodes, ref List<string> _from)
        {
            if (_nodes.Count == 0)
            {
                return string.Empty;
            }

            List<string> nodeRequests = new List<string>();

            foreach (INodeExpression node in _nodes)
            {
                var allNode = node as IAllBinNodeExpression;
                if (allNode != null)
                {
                    FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("assetitem", "asset", _from);
                    FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("assetitem", "binelem", _from);
                    FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("binelem", "bin", _from);
                    continue;
                }

                var binNode = node as IBinNodeExpression;
                if (binNode != null)
                {
                    if (binNode.NodeId == Guid.Empty)
                    {
                        FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("assetitem", "asset", _from);
                        FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("assetitem", "binelem", _from);
                        FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("binelem", "bin", _from);
                        continue;
                    }

                    // The multi-part flag depends on the total node count, including nodes that
                    // added only joins.
                    nodeRequests.Add(GenerateBinNodeQuery_TE(binNode, ref _from, _nodes.Count > 1));
                    continue;
                }

                var logsheetNode = node as ILogsheetNodeExpression;
                if (logsheetNode != null)
                {
                    nodeRequests.Add(GenerateLogsheetNodeQuery_TE(logsheetNode, ref _from, _nodes.Count > 1));
                    continue;
                }

                var nearlineNode = node as INearlineNodeExpression;
                if (nearlineNode != null)
                {
                    nodeRequests.Add(GenerateNearlineNodeQuery_TE(nearlineNode, ref _from, _nodes.Count > 1));
                    continue;
                }

                var xtNode = node as IXTNodeExpression;
                if (xtNode != null)
                {
                    nodeRequests.Add(GenerateXTNodeQuery_TE(xtNode, ref _from));
                    continue;
                }

                // This exception is not caught here. It reaches the calling search method's catch.
                throw new InvalidOperationException(string.Format("Unknown type of node:{0}", node.GetType()));
            }

            if (nodeRequests.Count > 0)
            {
                // For example, conditions A and B give "((A) OR (B))".
                return string.Format("({0})", string.Join(" OR ", nodeRequests.Select(x => string.Format("({0})", x))));
            }

            return string.Empty;

        }

        /// <summary>
        /// Builds an XT node condition on AssetItem. A serial number limits results to the storage
        /// found with that number; if no storage is found, no storage condition is added. Page and
        /// bank limit the lsmId through LIKE patterns. The parts are joined with AND, and the
        /// result is an empty string when none apply. uint.Parse throws on text that is not numeric
        /// or is out of range.
        /// </summary>
        private string GenerateXTNodeQuery_TE(IXTNodeExpression _xtNode, ref List<string> _from)
        {
            if (_xtNode == null)
            {
                throw new ArgumentNullException("_xtNode");
            }

            var xtStringList = new List<string>();

            if (_xtNode.SerialNum != null)
            {
                // Looks up the storage record whose serial number matches the node's.
                var listStorage = DAFactory.Instance.CreateIDAStorage("GenerateXTNodeQuery");
                listStorage.SerialNumber.Value = uint.Parse(_xtNode.SerialNum);

                var returnCode = listStorage.SelectFromDB(false);
                if (returnCode && returnCode.ReturnValue != null)
                {
                    var storage = returnCode.ReturnValue.FirstOrDefault();
                    if (storage != null)
                    {
                        xtStringList.Add(string.Format("AssetItem.StorageId = {0}", storage.ID));
                    }
                }
            }

            if (_xtNode.Page != null && _xtNode.Bank != null)
            {
                // The trailing "_" matches exactly one character. For example, Page "1" and Bank
                // "2" give "AssetItem.lsmId like N'12_'".
                xtStringList.Add(string.Format(@"AssetItem.lsmId like N'{0}{1}_'", EscapeLikeLiteral(_xtNode.Page), EscapeLikeLiteral(_xtNode.Bank)));
            }
            else if(_xtNode.Page != null)
            {
                // Page only: the page, followed by exactly two characters.
                xtStringList.Add(string.Format(@"AssetItem.lsmId like N'{0}__'", EscapeLikeLiteral(_xtNode.Page)));
            }
            else if (_xtNode.Bank != null)
            {
                // Bank only: one character, the bank, then one more character.
                xtStringList.Add(string.Format(@"AssetItem.lsmId like N'_{0}_'", EscapeLikeLiteral(_xtNode.Bank)));
            }

            return string.Join(" AND ", xtStringList);
        }

        /// <summary>
        /// Makes a value literal inside a LIKE pattern. Quotes are doubled, and "[", "%" and "_"
        /// are wrapped in brackets. "[" is replaced first so the brackets added later are not
        /// escaped again. For example, "a_b" becomes "a[_]b". A null value gives an empty string.
        /// </summary>
        private static string EscapeLikeLiteral(object _value)
        {
            var text = Convert.ToString(_value) ?? string.Empty;
            return text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
        }

        /// <summary>
        /// Builds a nearline node condition. The directory is found by GUID, and its nested-set
        /// range is used: every row with [Left] &gt;= Left and [Right] &lt;= Right belongs to that
        /// subtree. For example, a directory with Left 10 and Right 20 matches rows with Left &gt;=
        /// 10 and Right &lt;= 20. If no directory is found, it throws.
        /// </summary>
        private string GenerateNearlineNodeQuery_TE(INearlineNodeExpression _nearlineNode, ref List<string> _from, bool _multiPartQuery)
        {
            if (_nearlineNode == null)
            {
                throw new ArgumentNullException("NearlineNode");
            }

            if (!_multiPartQuery)
            {
                // For a single node, the nested-set view is joined into the outer query, and the
                // condition refers to it directly.
                FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("assetitem", "storageDirectoryNestedView", _from);
            }

            var dalDirectory = DAFactory.Instance.CreateIDAStorageDirectory("GenerateNearlineNodeQuery");

            dalDirectory.Guid.Value = _nearlineNode.NodeId;
            var returnCode = dalDirectory.SelectFromDB(false);

            if (returnCode && returnCode.ReturnValue != null)
            {
                var directory = returnCode.ReturnValue.FirstOrDefault();
                if (directory != null)
                {
                    if (_multiPartQuery)
                    {
                        // For several nodes, an EXISTS subquery matches the view row either by
                        // directory (rowType 2) or by storage (rowType 1) for the same asset item.
                        return string.Format(@"exists (select * from assetItem ai inner join storageDirectoryNestedView sdnv "
                                             + @"on (sdnv.id = ai.directoryId and sdnv.rowType=2) or (sdnv.id = ai.storageid and sdnv.rowType=1) {0})",
                                             string.Format("where ai.id = assetItem.id and sdnv.[Left] >={0} AND sdnv.[Right] <= {1}", directory.Left, directory.Right));
                    }

                    return string.Format(string.Format("storageDirectoryNestedView.[Left] >={0} AND storageDirectoryNestedView.[Right] <= {1}", directory.Left, directory.Right));
                }
            }

            throw new InvalidOperationException(string.Format("Unable to find a logsheet node with id:{0}", _nearlineNode.NodeId));
        }

        /// <summary>
        /// Builds a logsheet node condition from the logsheet's nested-set Left and Right range. It
        /// uses the outer log-to-logsheet join for a single node and an EXISTS subquery on the same
        /// log for several nodes. If no logsheet has the GUID, it throws.
        /// </summary>
        private string GenerateLogsheetNodeQuery_TE(ILogsheetNodeExpression _logNode, ref List<string> _from, bool _multiPartQuery)
        {
            if (_logNode == null)
            {
                throw new ArgumentNullException("_logNode");
            }

            if (!_multiPartQuery)
            {
                FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("log", "logsheet", _from);
            }

            var dalLogsheet = DAFactory.Instance.CreateIDALogsheet("GenerateLogsheetNodeQuery");
            dalLogsheet.Guid.Value = _logNode.NodeId;

            var returnCode = dalLogsheet.SelectFromDB(false);
            if (returnCode && returnCode.ReturnValue != null)
            {
                var logsheet = returnCode.ReturnValue.FirstOrDefault();
                if (logsheet != null)
                {
                    if (_multiPartQuery)
                    {
                        // The correlated subquery ties l.id to the outer log.id, so each log row
                        // is checked against the subtree separately.
                        return string.Format("exists (select * from logsheet ls inner join log l on ls.id = l.LogsheetId and l.id = log.id {0})",
                                             string.Format("where ls.[Left] >={0} AND ls.[Right] <= {1}", logsheet.Left, logsheet.Right));
                    }

                    return string.Format(string.Format("logsheet.[Left] >={0} AND logsheet.[Right] <= {1}", logsheet.Left, logsheet.Right));
                }
            }

            throw new InvalidOperationException(string.Format("Unable to find a logsheet node with id:{0}", _logNode.NodeId));
        }

        /// <summary>
        /// Builds a bin node condition from the bin's nested-set Left and Right range. It uses the
        /// outer joins for a single node. For several nodes, it uses an EXISTS subquery over asset,
        /// BinElem with ElemType 0, and bin for the same asset item. If no bin has the GUID, it
        /// throws.
        /// </summary>
        private string GenerateBinNodeQuery_TE(IBinNodeExpression _binNode, ref List<string> _from, bool _multiPartQuery)
        {
            if (_binNode == null)
            {
                throw new ArgumentNullException("_binNode");
            }

            if (!_multiPartQuery)
            {
                FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("assetitem", "asset", _from);
                FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("assetitem", "binelem", _from);
                FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField("binelem", "bin", _from);
            }

            var dalBin = DAFactory.Instance.CreateIDABin("GenerateBinNodeQuery");
            dalBin.Guid.Value = _binNode.NodeId;

            var returnCode = dalBin.SelectFromDB(false);
            if (returnCode && returnCode.ReturnValue != null)
            {
                var bin = returnCode.ReturnValue.FirstOrDefault();
                if (bin != null)
                {
                    if (_multiPartQuery)
                    {
                        return string.Format(@"exists ( select * from assetItem ai inner join asset a on ai.assetId = a.id and ai.id = assetitem.id inner join " +
                                             @"BinElem be on be.ElemId = a.id and be.ElemType = 0 inner join bin b on b.id = be.binid {0})",
                                             string.Format("where b.[Left] >={0} AND b.[Right] <= {1}", bin.Left, bin.Right));
                    }

                    return string.Format(string.Format("bin.[Left] >={0} AND bin.[Right] <= {1}", bin.Left, bin.Right));
                }
            }

            throw new InvalidOperationException(string.Format("Unable to find a bin node with id:{0}", _binNode.NodeId));
        }

        #region ExecuteFilterRequest

        /// <summary>
        /// Runs SQL and hands the open reader to the clip loader, then turns the clips into an
        /// object list. The result is NOT_OK with an empty list when there is no connection, when
        /// the select fails, when the loader fails, or when something throws. The connection and
        /// the reader are both released in finally.
        /// </summary>
        public ReturnCodeGeneric<List<object>> ExecuteFilterRequest(string _requestSQL, LoadIDAWSClipFromDataReader _loadFromDataReader)
        {
            IInfraRemoteDb pData = null;
            SqlDataReader reader = null;
            ReturnCodeGeneric<List<object>> returnValue = new ReturnCodeGeneric<List<object>>(ReturnCode.NOT_OK, new List<object>());

            try
            {
                pData = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ExecuteFilterRequest", m_LogType);
                if (pData.Status == InfraEnumStatus.CONNECTED)
                {
                    if (pData.Select(out reader, _requestSQL))
                    {
                        ReturnCodeGeneric<List<IDAWSClip>> loadFromDataReaderreturnValue = _loadFromDataReader(reader);
                        if (loadFromDataReaderreturnValue)
                        {
                            List<object> genericList = loadFromDataReaderreturnValue.ReturnValue.ConvertAll(item => (object)item);
                            returnValue = new ReturnCodeGeneric<List<object>>(ReturnCode.OK, genericList);
                        }
                        else
                        {
                            returnValue.ReturnCode = ReturnCode.NOT_OK;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                if (pData != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(pData);
                    pData = null;
                }

                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }

            }

            return returnValue;
        }

        /// <summary>
        /// Same flow as the clip overload, but the reader goes to the edit loader.
        /// </summary>
        public ReturnCodeGeneric<List<object>> ExecuteFilterRequest(string _requestSQL, LoadIDAEditFromDataReader _loadFromDataReader)
        {
            IInfraRemoteDb pData = null;
            SqlDataReader reader = null;
            ReturnCodeGeneric<List<object>> returnValue = new ReturnCodeGeneric<List<object>>(ReturnCode.NOT_OK, new List<object>());

            try
            {
                pData = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ExecuteFilterRequest", m_LogType);
                if (pData.Status == InfraEnumStatus.CONNECTED)
                {
                    if (pData.Select(out reader, _requestSQL))
                    {
                        ReturnCodeGeneric<List<IDAEdit>> loadFromDataReaderreturnValue = _loadFromDataReader(reader);
                        if (loadFromDataReaderreturnValue)
                        {
                            List<object> genericList = loadFromDataReaderreturnValue.ReturnValue.ConvertAll(item => (object)item);
                            returnValue = new ReturnCodeGeneric<List<object>>(ReturnCode.OK, genericList);
                        }
                        else
                        {
                            returnValue.ReturnCode = ReturnCode.NOT_OK;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                if (pData != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(pData);
                    pData = null;
                }

                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }

            }

            return returnValue;
        }

        /// <summary>
        /// Runs SQL and converts each row with the converter. The reader is closed in finally, so a
        /// converter result must not rely on the reader after the call. The result is the
        /// null-based value unless the select succeeds. An empty result set gives OK with an empty
        /// list.
        /// </summary>
        public ReturnCodeGeneric<List<T>> ExecuteFilterRequest<T>(string _sqlReq, Func<IDataRecord, T> _daToWsObjectconverter)
        {
            IInfraRemoteDb db = null;
            SqlDataReader reader = null;
            var output = new ReturnCodeGeneric<List<T>>(null);

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ExecuteFilterRequest", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    if (db.Select(out reader, _sqlReq))
                    {
                        var returnValue = new List<T>();

                        while (reader.Read())
                        {
                            returnValue.Add(_daToWsObjectconverter((IDataRecord)reader));
                        }

                        output = new ReturnCodeGeneric<List<T>>(ReturnCode.OK, returnValue);
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                if (db != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }

                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }

            return output;
        }


        /// <summary>
        /// Without a limit, the SQL runs directly, and the count is the number of rows returned.
        /// With a limit, the stored procedure receives the #tmp-filling SQL together with From and
        /// To. It returns one page, and each row carries totalRow. On failure the null-based result
        /// is returned and the error is logged.
        /// </summary>
        protected ReturnCodeGeneric<Tuple<int, List<T>>> ExecuteFilterRequestWithLimit<T>(string _sqlReq, Func<IDataRecord, T> _daToWsObjectconverter, IDALimit _limit)
        {
            IInfraRemoteDb db = null;
            SqlDataReader reader = null;
            var output = new ReturnCodeGeneric<Tuple<int, List<T>>>(null);
            var totalCount = 0;

            try
            {
                if (_limit == null)
                {
                    var tmp = ExecuteFilterRequest(_sqlReq, _daToWsObjectconverter);
                    if (tmp)
                    {
                        output = new ReturnCodeGeneric<Tuple<int, List<T>>>(ReturnCode.OK, Tuple.Create(tmp.ReturnValue.Count, tmp.ReturnValue));
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Inavlid generated request:{0}", _sqlReq));
                    }
                }
                else
                {
                    db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ExecuteFilterRequest", m_LogType);
                    if (db.Status == InfraEnumStatus.CONNECTED)
                    {


                        // The request is passed as NVarChar, and the bounds are passed as Int
                        // parameters.
                        if (db.OpenProcedure(out reader, "TorbetorSP_SelectWithLimit", InfraFactoryDataAccess.Instance.CreateIInfraParameterData("ExecuteFilterRequest", "@SqlRequest", _sqlReq, System.Data.ParameterDirection.Input, System.Data.SqlDbType.NVarChar, 0),
                                          InfraFactoryDataAccess.Instance.CreateIInfraParameterData("ExecuteFilterRequest", "@LimitFrom", _limit.From, System.Data.ParameterDirection.Input, System.Data.SqlDbType.Int, 0),
                                          InfraFactoryDataAccess.Instance.CreateIInfraParameterData("ExecuteFilterRequest", "@LimitTo", _limit.To, System.Data.ParameterDirection.Input, System.Data.SqlDbType.Int, 0)))
                        {
                            var returnValue = new List<T>();

                            while (reader.Read())
                            {
                                // Reads the total once from the first row. If the read fails,
                                // totalCount stays 0, so the read is tried again on the next row.
                                // An empty page leaves the total at 0.
                                if (totalCount == 0)
                                {
                                    try
                                    {
                                        // The cast needs totalRow to come back as an int column.
                                        // Any other type throws, and that is logged in the inner
                                        // catch.
                                        totalCount = (int)reader["totalRow"];
                                    }
                                    catch (Exception exception)
                                    {
                                        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                                    }
                                }

                                returnValue.Add(_daToWsObjectconverter((IDataRecord)reader));
                            }

                            output = new ReturnCodeGeneric<Tuple<int, List<T>>>(ReturnCode.OK, Tuple.Create(totalCount, returnValue));
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, string.Format("Error calling SP: TorbetorSP_SelectWithLimit with params from:{0} to:{1} SqlRequest:{2}", _limit.From, _limit.To, _sqlReq));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                if (db != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }

                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }

            return output;
        }
        /// <summary>
        /// Checks the quick-search syntax, cleans up the text, and parses it into a token tree. The
        /// parser looks for timecodes, 32-bit integers, dates and strings, with an undetermined
        /// default operator. The method returns null when the syntax check fails.
        /// </summary>
        public IDAToken ExtractQuickTextSearchToken(string _freeTextSearch)
        {
            var detection = DAFactory.Instance.CreateFilterIDADetectFormat("FilterMethods", DADetectFormatMode.QTS);

            if (detection.VerifQuickTextSearchSyntaxe(_freeTextSearch))
            {
                //serve to escape ' and " special character.
                string sanitizedSearchString = detection.SanitizeQuickTextSearchSyntaxe(_freeTextSearch);

                return detection.Parse(sanitizedSearchString, DADetectFormatType.TIMECODE | DADetectFormatType.INT32 | DADetectFormatType.DATE |
                                                              DADetectFormatType.STRING, DATokenOperator.UNDETERMINED, true);
            }

            return null;
        }

        /// <summary>
        /// Builds a map from select aliases to their expressions and rewrites ORDER BY items that
        /// use an alias. This is needed because the clause is reused inside row_number() over
        /// (...), where aliases are not resolved. For example, with "AssetItem.DisplayLsmKey AS
        /// LsmID", " ORDER BY LsmID ASC" becomes "ORDER BY assetitem.displaylsmkey ASC". The
        /// expression is lower-cased, and items that are not aliases are kept unchanged. Duplicate
        /// aliases make Dictionary.Add throw ArgumentException, which is not wrapped.
        /// </summary>
        protected string CleanOrderByClause_TE(List<IDAWSFilterOrder> _filtersOrder, string _orderRequest, List<string> _select, List<string> _from)
        {
            var finalOrderRequest = string.Empty;
            if (_filtersOrder != null && _filtersOrder.Count > 0)
            {
                try
                {
                    var mapping = new Dictionary<string, string>();
                    foreach (var selectColumn in _select)
                    {
                        // Only entries with exactly one " as " become mappings. Both sides are
                        // lower-cased.
                        var columnComponent = selectColumn.ToLower().Trim().Split(new List<string> { " as " }.ToArray(), StringSplitOptions.None);
                        if (columnComponent.Length == 2)
                        {
                            mapping.Add(columnComponent[1].Trim(), columnComponent[0].Trim());
                        }
                    }

                    var validOrderColumn = new List<string>();

                    // The order text must start with "ORDER BY" once trimmed. Items are split on
                    // commas and duplicates are removed.
                    foreach (var oclause in _orderRequest.Trim().Substring("ORDER BY".Length).Split(',').Select(x => x.Trim()).Distinct())
                    {
                        var orderClause = oclause.Trim();

                        var orderDirection = string.Empty;
                        var potentialColumn = orderClause.Trim();

                        // Takes off a trailing ASC or DESC, ignoring case, so that only the column
                        // part is looked up.
                        if (orderClause.EndsWith("ASC", StringComparison.OrdinalIgnoreCase))
                        {
                            potentialColumn = potentialColumn.Substring(0, potentialColumn.Length - "ASC".Length);
                            orderDirection = "ASC";
                        }
                        else if (orderClause.EndsWith("DESC", StringComparison.OrdinalIgnoreCase))
                        {
                            potentialColumn = potentialColumn.Substring(0, potentialColumn.Length - "DESC".Length);
                            orderDirection = "DESC";
                        }

                        potentialColumn = potentialColumn.Trim().ToLower();

                        if (mapping.ContainsKey(potentialColumn))
                        {
                            validOrderColumn.Add(string.Format("{0} {1}", mapping[potentialColumn], orderDirection));
                        }
                        else
                        {
                            // This is a function or pattern for cleaning. We can't verify it easily
                            validOrderColumn.Add(orderClause);
                        }
                    }

                    finalOrderRequest = string.Format("ORDER BY {0}", string.Join(",", validOrderColumn));
                }
                catch (ArgumentOutOfRangeException _ex)
                {
                    // A Substring out of range, for example from a clause shorter than "ORDER BY",
                    // is reported as an InvalidOperationException that includes the clause text.
                    throw new InvalidOperationException(string.Format("Bad cleaning order by clause:{0}", _orderRequest), _ex);
                }
            }
            else
            {
                // With no order filters, the order text is returned unchanged.
                return _orderRequest;
            }

            return finalOrderRequest;
        }

        /// <summary>
        /// Picks the expression parser from T's type name, ignoring case and checking "log", then
        /// "clip", then "edit". For example, a type named WSClip gets the clip parser, and a name
        /// containing both "log" and "clip" gets the log parser. It throws when no name matches.
        /// The parser's SQL then runs through the same paged or unpaged execution as the other
        /// searches.
        /// </summary>
        public ReturnCodeGeneric<Tuple<int, List<T>>> Search_TE<T>(IExpression _expression, IDALimit _limit, IDAUserManager _userManager, bool _useThesaurus, Func<IDataRecord, T> _daToWsObjectconverter, List<IDAWSFilterOrder> _orders)
        {
            ExpressionParser parser = null;
            var typeName = typeof(T).Name;
            if (typeName.ToLower().Contains("log"))
            {
                parser = new DAExpression.LogExpressionParser();
            }
            else if (typeName.ToLower().Contains("clip"))
            {
                parser = new DAExpression.ClipExpressionParser();
            }
            else if (typeName.ToLower().Contains("edit"))
            {
                parser = new DAExpression.EditExpressionParser();
            }

            if (parser == null)
            {
                throw new InvalidOperationException(string.Format("No search configured for type:{0}", typeName));
            }

            // The parser builds the whole statement, including limit, user clauses and ordering,
            // so none of this file's builders are used on this path.
            var sqlRequest = parser.GetSQLStatement(_expression, _limit, _userManager, _useThesaurus, _orders);

            return ExecuteFilterRequestWithLimit(sqlRequest, _daToWsObjectconverter, _limit);
        }

        #endregion
    }
}
