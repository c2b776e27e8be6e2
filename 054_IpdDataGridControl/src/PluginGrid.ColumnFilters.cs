/*
 * Turns a column's parsed filter tokens into SQL subqueries that select primary-key values of the
 * main table, and keeps the filter state of the grid columns in step. FilterTextSearch maps each
 * value token to the column types it may match and calls GetFilterRequestListForOneColumn, which
 * fills a list of per-field SELECT fragments. It then joins the groups with UNION or INTERSECT as
 * the operator tokens direct, and adds the result to the caller's filter list as "Table.PK IN
 * (...)". FilterComboSearch builds a single subquery for user, group, profile, predefined and
 * user-field columns and writes it straight into m_SQLWhere. Both methods store the composed text
 * in the column's FilterData.SQLRequest. FilterChanged, ClearFilterColumn and the user-field
 * loaders keep columns and other listeners in step, and ToSqlLiteral formats the values placed
 * into the SQL.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using CLog = Log.CLog;
using LanlaVo;
using CIpRemoteDb;
using IpdDataObject;
using RenlaNix;
using ErrorManager;
using MetadataII;
using CIpDbParamManager;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using IpdContextMenu;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms.VisualStyles;
using ComponentManager;
using DragDropManager;
using QueryPrint;
using QuickFilterManager;
using ScreenManager;

namespace IpdDataGridControl
{
    /// <summary>
    /// Implement a data grid
    /// </summary>
    public abstract partial class PluginGrid : DataManagementBase, IpdInterfaces.IKeywordListener, IDragDropProvider
    {
        /// <summary>
        /// Detect event quick text search change on items
        /// </summary>
        /// <param name="_Column"></param>
        /// <param name="_Data"></param>
        /// <param name="_Recursive"></param>
        public virtual void FilterTextSearch(Column _Column, Token _Data, bool _Recursive, FilterStringList _FilterString)
        {
            // value holds the string form of the current token. s_Union builds up the whole
            // composed subquery across all tokens.
            string value = "";
            string s_Union = "";
            // rqKW receives the SELECT fragments produced for a single token, and listType holds
            // the column types that token's detected format may apply to. Both are cleared at the
            // start of each token.
            List<string> rqKW = new List<string>();
            List<ColumnType> listType = new List<ColumnType>();

            try
            {
                // Nothing happens when the column or token tree is missing or empty, or when the
                // column is Group or LS_LogDeviceTape_IsFTPSource. In that case neither FilterData
                // nor _FilterString is touched.
                if ((_Column != null) && (_Data != null) && (_Data.Sons != null) && (_Data.Sons.Count > 0) && (_Column.ColumnName != ColumnName.Group) && (_Column.ColumnName != ColumnName.LS_LogDeviceTape_IsFTPSource))
                {
                    int i;

                    // Each son is either an operator token or a value token. Operators write a set
                    // keyword between the parenthesised groups that the value tokens produce.
                    foreach (Token elem in _Data.Sons)
                    {
                        rqKW.Clear();
                        listType.Clear();

                        // AND becomes INTERSECT and OR becomes UNION. Other operators add nothing.
                        // Each case uses continue, so an operator token never reaches the type
                        // mapping. For example, the tokens "A", AND, "B" give " (qA)  INTERSECT
                        // (qB) ".
                        if (elem.Type == DetectFormatType.Operator)
                        {
                            switch ((TokenOperator)elem.Value)
                            {
                                case TokenOperator.AND:
                                    s_Union += " INTERSECT ";
                                    continue;
                                case TokenOperator.OR:
                                    s_Union += " UNION ";
                                    continue;
                                default:
                                    continue;
                            }
                        }

                        // Maps the token's detected format to the column types it can filter. If
                        // the current column's type is not in the resulting list, the token
                        // produces no fragment for this column.
                        switch (elem.Type)
                        {
                            case DetectFormatType.TimeCode:
                                listType.Add(ColumnType.Time);
                                break;
                            case DetectFormatType.IDKey:
                                // With m_AcceptClipIDLSM set, an ID-shaped token only applies to
                                // ClipID columns. Otherwise it can also match text and keyword
                                // columns.
                                if (m_AcceptClipIDLSM)
                                { 
                                    listType.Add(ColumnType.ClipID);
                                }
                                else
                                {
                                    listType.Add(ColumnType.Text);
                                    listType.Add(ColumnType.Keyword);
                                    listType.Add(ColumnType.KeywordExtended);
                                    listType.Add(ColumnType.ClipID);
                                }
                                break;
                            case DetectFormatType.Time:
                                // For time-shaped tokens, the playlist ID flag is checked before
                                // the timeline ID flag. With neither flag set, the token is
                                // handled like text.
                                if (m_AcceptPlaylistIDLSM)
                                {
                                    listType.Add(ColumnType.PlaylistIDLSM);
                                }
                                else if (m_AcceptTimeLineIDLSM)
                                {
                                    listType.Add(ColumnType.TimelineIDLSM);
                                }
                                else
                                {
                                    listType.Add(ColumnType.Text);
                                    listType.Add(ColumnType.Keyword);
                                    listType.Add(ColumnType.KeywordExtended);
                                    listType.Add(ColumnType.ClipID);
                                }
                                break;
                            // Date tokens apply to date, time and millisecond date columns.
                            case DetectFormatType.Date:
                                listType.Add(ColumnType.DateTime);
                                listType.Add(ColumnType.Time);
                                listType.Add(ColumnType.DateTimeMilliSecond);
                                break;
                            // Any other format, such as plain text, applies to text, keyword and
                            // the three ID column types, but not to date or time columns.
                            default:
                                listType.Add(ColumnType.Text);
                                listType.Add(ColumnType.Keyword);
                                listType.Add(ColumnType.KeywordExtended);
                                listType.Add(ColumnType.ClipID);
                                listType.Add(ColumnType.PlaylistIDLSM);
                                listType.Add(ColumnType.TimelineIDLSM);
                                break;
                        }

                        // The token's string form goes to the per-column builder, which appends
                        // zero or more PK-selecting fragments to rqKW.
                        if (listType.Contains(_Column.ColumnType))
                        {
                            value = elem.Value.ToString();
                            GetFilterRequestListForOneColumn(_Column, value, rqKW, elem, _Recursive);
                        }

                        // A token can yield several fragments, one per matching field. They are
                        // wrapped in parentheses and joined with UNION, so a row matching any one
                        // of them qualifies. For example, q1 and q2 become " (q1 UNION q2) ".
                        if (rqKW.Count > 0)
                        {
                            s_Union += " (";
                            for (i = 0; i < rqKW.Count; i++)
                            {
                                s_Union += rqKW[i];
                                if (i < rqKW.Count - 1)
                                {
                                    s_Union += " UNION ";
                                }
                            }
                            s_Union += ") ";
                        }
                    }

                    if (s_Union != "")
                    {
                        // The raw composed text is stored on the column. The filter list receives
                        // it wrapped as "MainTable.PK IN (...)", so every fragment must select
                        // primary-key values.
                        _Column.FilterData.SQLRequest = s_Union;
                        _FilterString.Add(enumFiltersOrigin.SQLMaster, m_MainTableName + "." + m_MainTablePKName + " IN (" + s_Union + ")");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. If one is thrown before the filter is
                // added, the column simply contributes no condition.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Detect event combo search change on items
        /// </summary>
        /// <param name="_Column"></param>
        /// <param name="_DataList"></param>
        public virtual void FilterComboSearch(Column _Column, Token _Data)
        {
            // value builds up the column's complete subquery. MyArray receives join clauses from
            // ColumnFactory.GetJointuresColumnField. ValidUserID collects IDs whose descendants in
            // UserTree must also match.
            string value = "";
            List<string> MyArray = new List<string>();
            List<string> ValidUserID = new List<string>();
            try
            {
                // There is no column-name exclusion here, unlike the text search. Any column with
                // at least one token is processed.
                if ((_Column != null) && (_Data != null) && (_Data.Sons != null) && (_Data.Sons.Count > 0))
                {
                    // User columns select main-table rows whose owner access row (IsProprio = 1)
                    // belongs to one of the chosen users. Operator tokens are skipped, so all
                    // chosen users are combined as alternatives.
                    if (_Column is UserColumn)
                    {
                        // This opens the outer parenthesis, which is closed at the very end of
                        // this branch, after any public UNION.
                        value = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                        // The access table to join depends on the user column. A user column with
                        // any other name gets no join.
                        if (_Column.ColumnName == ColumnName.AssetItemUser)
                        {
                            ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("", "AssetItemAccess", ""), MyArray, false);
                        }
                        else if (_Column.ColumnName == ColumnName.AssetUser)
                        {
                            // Jointure on IsProprio for filtering the right icon...
                            ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("", "AssetItemAccess", ""), MyArray, false);
                        }
                        else if (_Column.ColumnName == ColumnName.LogUser)
                        {
                            ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("", "LogAccess", ""), MyArray, false);
                        }
                        else if (_Column.ColumnName == ColumnName.PlaylistUser)
                        {
                            ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("", "PlaylistAccess", ""), MyArray, false);
                        }
                        else if (_Column.ColumnName == ColumnName.TimelineUser)
                        {
                            ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("", "TimelineAccess", ""), MyArray, false);
                        }

                        foreach (string item in MyArray)
                        {
                            value += " " + item;
                        }

                        // The ID list starts with 0 and the trailing comma is trimmed later. When
                        // no direct IDs are given the list reads "(0)"; with direct IDs 5 and 8 it
                        // reads "(0,5,8)".
                        value += " WHERE (IsProprio = 1 AND (UserID IN (0,";
                      
                        bool PublicSelected = false;
                        foreach (Token elem in _Data.Sons)
                        {
                            if (elem.Type != DetectFormatType.Operator)
                            {
                                if (elem.Value.ToString() == "XT Generic User" || elem.OriginalValue.ToString() == "XT Generic User")
                                {
                                    PublicSelected = true; // indicates that public was selected , so don't filter anything , but show ALL assets / logs / playlists etc
                                }
                                else if (elem.Param == 0)
                                {
                                    ValidUserID.Add(ToSqlLiteral(elem.Value.ToString()));
                                }
                                else
                                {
                                    value += ToSqlLiteral(elem.Value.ToString()) + ",";
                                }
                            }
                        }

                        // Closes the direct ID list. For direct ID 5 and parent ID 7, the finished
                        // clause reads "(IsProprio = 1 AND (UserID IN (0,5) OR (UserID IN (SELECT
                        // ChildID FROM UserTree WHERE ParentID IN (7)))))".
                        value = value.TrimEnd(',') + ")";
                        if (ValidUserID.Count > 0)
                        {
                            value += " OR (UserID IN (SELECT ChildID FROM UserTree WHERE ParentID IN (";
                            for (int i = 0; i < ValidUserID.Count; i++)
                            {
                                value += ValidUserID[i] + ",";
                            }

                            value = value.TrimEnd(',') + ")))";
                        }

                        // Closes the group of UserID alternatives. The online test below is
                        // therefore ANDed inside the same WHERE group as IsProprio.
                        value += ")";

                        // Only online items when offline ones are hidden in the view
                        if ((_Column.ColumnName == ColumnName.AssetUser) && (m_View.ShowOffline == false))
                        {
                            value += " AND AssetItem.OnLine = 1 ";
                        }
                        // Closes the WHERE group that starts with "(IsProprio". The outer SELECT
                        // parenthesis stays open so that a public UNION can still be appended
                        // inside it.
                        value += ")";

                        if (PublicSelected) // the user selected Public as well , so ADD the assets / Log / playlist etc we can't find it earlier above where we make no filtering for public.
                        {
                            // Public means rows with no owner access row at all. Each case names
                            // the access table and key linking that table to its element.
                            value = value + " UNION SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName + " WHERE NOT EXISTS (SELECT 0 FROM ";

                            switch (_Column.ColumnName)
                            {
                                case ColumnName.AssetUser:
                                    // AssetUser rows are public when no AssetItemAccess row with
                                    // IsProprio = 1 points at the asset item.
                                    value = value + "AssetItemAccess WHERE AssetItem.ID = AssetItemAccess.AssetItemID AND AssetItemAccess.IsProprio = 1)";
                                    break;
                                case ColumnName.PlaylistUser:
                                    value = value + "PlaylistAccess WHERE PlaylistItem.ID = PlaylistAccess.PlayListItemID AND PlaylistAccess.IsProprio = 1)";
                                    break;
                                case ColumnName.LogUser:
                                    value = value + "LogAccess WHERE Log.ID = LogAccess.LogID AND LogAccess.IsProprio = 1)";
                                    break;
                                case ColumnName.TimelineUser:
                                    value = value + "TimeLineAccess WHERE TimeLine.ID = TimeLineAccess.TimeLineID AND TimeLineAccess.IsProprio = 1)";
                                    break;
                                case ColumnName.AssetItemUser:
                                    // For AssetItemUser, public is tested through AssetItem, so an
                                    // Asset counts as public when none of its items has an owner
                                    // access row.
                                    value = value + "AssetItemAccess JOIN AssetItem ON AssetItemAccess.AssetItemID = AssetItem.ID WHERE AssetItem.AssetID = Asset.ID AND AssetItemAccess.IsProprio = 1)";
                                    break;
                            }
                        }
                        // Closes the parenthesis opened at the start of the user branch.
                        value += ")";
                    }
                    else if (_Column is GroupColumn)
                    {
                        // tableName and fieldName name the group access table and its link to the
                        // element. They feed both the join and the public NOT EXISTS template.
                        string tableName = null, fieldName = null;

                        if (_Column.ColumnName == ColumnName.AssetItemGroup)
                        {
                            tableName = "AssetItemAccess";
                            fieldName = "AssetItemID";
                        }
                        else if (_Column.ColumnName == ColumnName.MagasinGroup)
                        {
                            // MagasinGroup uses the same access table and key as AssetItemGroup.
                            tableName = "AssetItemAccess";
                            fieldName = "AssetItemID";
                        }
                        else if (_Column.ColumnName == ColumnName.LogGroup)
                        {
                            tableName = "LogsheetAccess";
                            fieldName = "LogsheetID";
                        }
                        else if (_Column.ColumnName == ColumnName.PlaylistGroup)
                        {
                            tableName = "PlaylistAccess";
                            fieldName = "PlayListItemID";
                        }
                        else if (_Column.ColumnName == ColumnName.TimelineGroup)
                        {
                            tableName = "TimelineAccess";
                            fieldName = "TimeLineID";
                        }

                        if (tableName != null)
                        {
                            ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("", tableName, ""), MyArray, false);
                        }

                        value = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                        foreach (string item in MyArray)
                        {
                            value += " " + item;
                        }

                        // A token with a null Value stands for the public choice. Operator tokens
                        // are again ignored, so all choices are ORed.
                        bool publicSelected = false; // indicates if we must look for rows in the database that have no idgroup set
                        List<string> groupIDs = new List<string>();

                        foreach (Token elem in _Data.Sons)
                        {
                            if (elem.Type != DetectFormatType.Operator)
                            {
                                if (elem.Value == null)
                                {
                                    publicSelected = true;
                                }
                                else
                                {
                                    groupIDs.Add(ToSqlLiteral(elem.Value.ToString()));
                                }
                            }
                        }

                        List<string> filters = new List<string>();
                        // Public rows are those with no non-owner access row (IsProprio = 0). {0}
                        // is the access table, {1} its link field, and {2}.{3} the main-table key
                        // it is compared with.
                        if (publicSelected)
                        {
                            string sFieldName = m_MainTablePKName;
                            string sString = null;

                            if (_Column.ColumnName == ColumnName.AssetItemGroup)
                            {
                                // The AssetItemGroup variant goes through AssetItem and compares
                                // AssetID with the main table's key, so an asset is public only
                                // when none of its items has a group access row.
                                sString = "(NOT EXISTS (SELECT * FROM {0} INNER JOIN AssetItem ON {0}.{1} = AssetItem.ID WHERE IsProprio = 0 AND AssetID = {2}.{3}))";
                            }
                            else
                            {
                                sString = "(NOT EXISTS (SELECT * FROM {0} WHERE IsProprio = 0 AND {1} = {2}.{3}))";
                            }

                            // For LogGroup, the main-table side of the comparison is LogsheetID
                            // rather than the primary key.
                            if (_Column.ColumnName == ColumnName.LogGroup)
                            {
                                sFieldName = "LogsheetID";
                            }

                            filters.Add(string.Format(sString, tableName, fieldName, m_MainTableName, sFieldName));
                        }
                        if (groupIDs.Count > 0)
                        {
                            // Groups are stored as UserID on non-owner access rows. For example,
                            // group IDs 3 and 4 give "(IsProprio = 0 AND UserID IN (3,4))".
                            filters.Add(string.Format("(IsProprio = 0 AND UserID IN ({0}))", string.Join(",", groupIDs.ToArray())));
                        }
                        // The public and group conditions are ORed. With no value tokens at all,
                        // no WHERE is added and the subquery selects every row.
                        if (filters.Count > 0)
                        {
                            value += " WHERE " + string.Join(" OR ", filters.ToArray());
                        }
                        value += ")";
                    }
                    else if (_Column is ProfileColumn)
                    {
                        // No join is added for profile columns. ProfileID is referenced
                        // unqualified and must therefore resolve against the main table.
                        value = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

                        bool publicSelected = false; // indicates if we must look for rows in the database that have no profile ID set
                        List<string> profileIDs = new List<string>();

                        foreach (Token elem in _Data.Sons)
                        {
                            if (elem.Type != DetectFormatType.Operator)
                            {
                                if (elem.Value == null)
                                {
                                    publicSelected = true;
                                }
                                else
                                {
                                    profileIDs.Add(ToSqlLiteral(elem.Value.ToString()));
                                }
                            }
                        }

                        List<string> filters = new List<string>();
                        if (publicSelected)
                        {
                            // A profile ID of 0 is treated the same as a missing one.
                            filters.Add("(ProfileID IS NULL OR ProfileID = 0)");
                        }
                        if (profileIDs.Count > 0)
                        {
                            filters.Add(string.Format("(ProfileID IN ({0}))", string.Join(",", profileIDs.ToArray())));
                        }
                        if (filters.Count > 0)
                        {
                            value += " WHERE " + string.Join(" OR ", filters.ToArray());
                        }
                        value += ")";
                    }
                    else
                    {
                        // Predefined and user-field columns are composed per token, like the quick
                        // text search, with AND and OR mapping to INTERSECT and UNION.
                        List<string> rqKeyword = new List<string>();
                        List<ColumnType> listSpecificColumnType = new List<ColumnType>();

                        foreach (Token elem in _Data.Sons)
                        {
                            rqKeyword.Clear();
                            listSpecificColumnType.Clear();

                            if (elem.Type == DetectFormatType.Operator)
                            {
                                switch ((TokenOperator)elem.Value)
                                {
                                    case TokenOperator.AND:
                                        value += " INTERSECT ";
                                        continue;
                                    case TokenOperator.OR:
                                        value += " UNION ";
                                        continue;
                                    default:
                                        continue;
                                }
                            }

                            if (_Column is PredefinedColumn)
                            {
                                string myContent = null;
                                // A null value leaves the content empty and is matched with
                                // IS NULL in the request.
                                if (elem != null && elem.Value != null)
                                {
                                    myContent = ToSqlLiteral(elem.Value.ToString());
                                }
                                else
                                {
                                    myContent = string.Empty;
                                }

                                // The joins needed to reach the column's first field are added to
                                // MyArray before the fragment is built.
                                ColumnFactory.GetJointuresColumnField(m_MainTableName, _Column.Field[0], MyArray, false);

                                string sTmpRequest = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                                foreach (string s in MyArray)
                                {
                                    sTmpRequest += " " + s;
                                }

                                // When the field defines a Function expression, it is compared
                                // instead of Table.Name. ToSqlLiteral leaves numbers unquoted and
                                // quotes anything else.
                                if (_Column.Field[0].Function != "")
                                {
                                    sTmpRequest += " WHERE " + _Column.Field[0].Function + (myContent != string.Empty ? "=" + myContent : " IS NULL") + ")";
                                }
                                else
                                {
                                    sTmpRequest += " WHERE " + _Column.Field[0].Table + "." + _Column.Field[0].Name + (myContent != string.Empty ? "=" + myContent : " IS NULL") + ")";
                                }
                                
                                rqKeyword.Add(sTmpRequest);
                            }
                            else if (_Column is UserfieldColumn)
                            {
                                string userFieldValue = null;

                                if (elem != null && elem.Value != null)
                                {
                                    // Surrounding double and single quotes are trimmed and inner
                                    // single quotes doubled. The value is always compared as a
                                    // quoted string, even when it is numeric.
                                    userFieldValue = elem.Value.ToString().Trim(new char[] { '"', '\'' }).Replace("'", "''");
                                }

                                string tableName = null;
                                CIPRemoteConstants.ProfileType type = CIPRemoteConstants.ProfileType.Unknown;
                                string destTableName = null;
                                string destFieldName = null;

                                // Picks the user-field table and profile type for the grid
                                // element. Clip and Asset share the asset user-field table. Any
                                // other element type leaves tableName null, so no fragment is
                                // produced.
                                switch (_Column.Type)
                                {
                                    case CIPRemoteConstants.GridElementType.Clip:
                                    case CIPRemoteConstants.GridElementType.Asset:
                                    {
                                        tableName = ((UserfieldColumn)_Column).UFDefinition.AssetTableName.Value;
                                        type = CIPRemoteConstants.ProfileType.PROFILE_TYPE_ASSET;
                                        destTableName = "Asset";
                                        destFieldName = "ID";
                                        break;
                                    }
                                    case CIPRemoteConstants.GridElementType.Log:
                                    {
                                        tableName = ((UserfieldColumn)_Column).UFDefinition.LogTableName.Value;
                                        type = CIPRemoteConstants.ProfileType.PROFILE_TYPE_LOG;
                                        destTableName = "Log";
                                        destFieldName = "ID";
                                        break;
                                    }
                                    case CIPRemoteConstants.GridElementType.Playlist:
                                    {
                                        tableName = ((UserfieldColumn)_Column).UFDefinition.PlaylistTableName.Value;
                                        type = CIPRemoteConstants.ProfileType.PROFILE_TYPE_PLAYLIST;
                                        destTableName = "Playlist";
                                        destFieldName = "ID";
                                        break;
                                    }
                                    case CIPRemoteConstants.GridElementType.TimeLine:
                                    {
                                        tableName = ((UserfieldColumn)_Column).UFDefinition.TimeLineTableName.Value;
                                        type = CIPRemoteConstants.ProfileType.PROFILE_TYPE_TIMELINE;
                                        destTableName = "TimeLine";
                                        destFieldName = "ID";
                                        break;
                                    }
                                    case CIPRemoteConstants.GridElementType.Logsheet:
                                    {
                                        tableName = ((UserfieldColumn)_Column).UFDefinition.LogsheetTableName.Value;
                                        type = CIPRemoteConstants.ProfileType.PROFILE_TYPE_LOGSHEET;
                                        destTableName = "Logsheet";
                                        destFieldName = "ID";
                                        break;
                                    }
                                }

                                if ((tableName != null) && (type != CIPRemoteConstants.ProfileType.Unknown))
                                {
                                    // The subquery selects the foreign key of the user-field
                                    // table, whose name MetadataManager gives for the profile
                                    // type. It returns element IDs rather than user-field row IDs.
                                    string fkName = MetadataII.MetadataManager.GetFKName(type);
                                    string ufName = ((UserfieldColumn)_Column).UFDefinition.ColumnName.Value;

                                    string sTmpRequest = "(SELECT " + tableName + "." + fkName + " FROM " + tableName + " WHERE " + ufName;
                                    if (userFieldValue != null)
                                    {
                                        sTmpRequest += "='" + userFieldValue + "')";
                                    }
                                    else
                                    {
                                        // A null value matches both NULL and blank entries, where
                                        // blank means spaces only once trimmed.
                                        sTmpRequest += " is null OR ltrim(rtrim(" + ufName + ")) = '')";
                                    }

                                    rqKeyword.Add(sTmpRequest);
                                    
                                    // For an empty-value search, elements with no user-field row
                                    // at all are added as well. This second fragment is unioned
                                    // with the first at the wrapping step below.
                                    if ((userFieldValue == null) && (destTableName != null) && (destFieldName != null))
                                    {
                                        rqKeyword.Add(string.Format("(SELECT {2}.{3} FROM {2} WHERE NOT EXISTS (SELECT * FROM {0} WHERE {0}.{1} = {2}.{3}))",
                                            tableName, fkName, destTableName, destFieldName));
                                    }
                                }
                            }

                            // The token's fragments are wrapped as " (f1 UNION f2) ", the same way
                            // the quick text search wraps them.
                            if (rqKeyword.Count > 0)
                            {
                                value += " (";
                                for (int i = 0; i < rqKeyword.Count; i++)
                                {
                                    value += rqKeyword[i];
                                    if (i < rqKeyword.Count - 1)
                                    {
                                        value += " UNION ";
                                    }
                                }

                                value += ") ";
                            }
                        }
                    }

                    // The composed subquery goes straight into m_SQLWhere, not into a
                    // caller-supplied list as in FilterTextSearch.
                    if (value != "")
                    {
                        // logsheets are stored in lsm databases as log
                        if ((_Column is UserfieldColumn) && (this is PluginLogs) && (_Column.Type == CIPRemoteConstants.GridElementType.Logsheet))
                        {
                            // The user-field subquery here returns logsheet IDs, so it is compared
                            // with the main table's LogsheetID rather than its primary key.
                            m_SQLWhere.Add(enumFiltersOrigin.SQLMaster, m_MainTableName + ".LogsheetID" + " IN (" + value + ")");
                        }
                        // playlists are stored in lsm databases as playlists
                        else if ((_Column is UserfieldColumn) && (this is PluginPlayLists) && (_Column.Type == CIPRemoteConstants.GridElementType.Playlist))
                        {
                            // As with logsheets, playlist user-field IDs are compared with the
                            // PlaylistID column of the main table.
                            m_SQLWhere.Add(enumFiltersOrigin.SQLMaster, m_MainTableName + ".PlaylistID" + " IN (" + value + ")");
                        }
                        else
                        {
                            m_SQLWhere.Add(enumFiltersOrigin.SQLMaster, m_MainTableName + "." + m_MainTablePKName + " IN (" + value + ")");
                        }
                    }

                    // Update Filter Data Sql Request  
                    _Column.FilterData.SQLRequest = value;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. The grid keeps whatever conditions were added
                // before the failure.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Get Request SQL from specific Column for specific user value
        /// Run _RequestListUnion.Add(mySQLTokenDetail); (if _RequestListUnion not null)
        /// </summary>
        /// <param name="_Column"></param>
        /// <param name="_Value"></param>
        /// <param name="_RequestListUnion"></param>
        /// <param name="_Recursive"></param>
        /// <returns></returns>
        private SQLTokenDetail GetFilterRequestListForOneColumn(Column _Column, string _Value, List<string> _RequestListUnion, Token _Elem, bool _Recursive)
        {
            // value receives the parsed integer for Number columns, and Result records whether
            // parsing succeeded.
            int value = -1;
            bool Result = false;
            SQLTokenDetail mySQLTokenDetail = null;
            try
            {
                // Each case builds the condition for the column's type. Where it makes one, it
                // appends a PK-selecting subquery to _RequestListUnion when that list is not null.
                // The returned detail describes the condition.
                switch (_Column.ColumnType)
                {
                    case ColumnType.DateTime:
                        // Date columns only react to Date tokens. Any other token returns null and
                        // appends nothing.
                        if (_Elem.Type == DetectFormatType.Date)
                        {
                            mySQLTokenDetail = new SQLTokenDetail();
                            mySQLTokenDetail.Value = _Value;
                            mySQLTokenDetail.Operator = eSQLTokenDetailOperator.NA;

                            // Token2SQL builds the date condition on the column, and
                            // FilterQuickTextSearchColumn wraps it in a SELECT of the main table's
                            // primary key.
                            mySQLTokenDetail.SQL = Token2SQL.FilterQuickTextSearchColumn(m_MainTableName, m_MainTablePKName, _Column, Token2SQL.GenerateRequestFromDateColumn(_Column, _Elem.Value, TokenOperator.OR, TokenOperator.NA));

                            if (_RequestListUnion != null)
                            {
                                _RequestListUnion.Add(mySQLTokenDetail.SQL);
                            }      
                        }
                        break;

                    case ColumnType.DateTimeMilliSecond:
                        if (_Elem.Type == DetectFormatType.Date)
                        {
                            mySQLTokenDetail = new SQLTokenDetail();
                            mySQLTokenDetail.Value = _Value;
                            mySQLTokenDetail.Operator = eSQLTokenDetailOperator.NA;

                            mySQLTokenDetail.SQL = Token2SQL.FilterQuickTextSearchColumn(m_MainTableName, m_MainTablePKName, _Column, Token2SQL.GenerateRequestFromTimeCodeDateColumn(_Column, _Elem.Value, TokenOperator.OR, TokenOperator.NA));

                            if (_RequestListUnion != null)
                            {
                                _RequestListUnion.Add(mySQLTokenDetail.SQL);
                            }      
                        }
                        break;

                    case ColumnType.Time:
                        // Time-code columns are handled in FilterQuickTextSearchTimeCode. It
                        // receives the list and decides itself what to append.
                        mySQLTokenDetail = FilterQuickTextSearchTimeCode(_Elem, _Column, _RequestListUnion);                        
                        break;

                    case ColumnType.Keyword:
                    case ColumnType.KeywordExtended:
                        // _Recursive is passed on only for keyword columns.
                        mySQLTokenDetail = FilterQuickTextSearchKeyword(_Elem, _Column, _RequestListUnion, _Recursive);
                        break;

                    case ColumnType.Text:
                    case ColumnType.File_TF:
                    case ColumnType.ClipID:
                    case ColumnType.PlaylistIDLSM:
                    case ColumnType.TimelineIDLSM:
                        mySQLTokenDetail = new SQLTokenDetail();
                        // ID- and time-shaped tokens are matched against the first field of the
                        // column. Other tokens go through Token2SQL.FilterText below, which
                        // replaces the detail created just above.
                        if (_Elem.Type == DetectFormatType.IDKey || _Elem.Type == DetectFormatType.Time)
                        {
                            string myValue = _Elem.Value.ToString();

                            mySQLTokenDetail.Table = _Column.Field[0].Table;
                            mySQLTokenDetail.Colonne = _Column.Field[0].Name;
                            mySQLTokenDetail.Operator = eSQLTokenDetailOperator.LIKE;

                            //40462- Dans liste d'IDs si on remplie que 4digits n'affiche rien,  nous voulons que ca affiche les clips quel contiennet event 4d char
                            if (_Elem.Type == DetectFormatType.IDKey && (myValue.Length == 4))
                            {
                                // A four-character ID becomes an upper-case prefix pattern, so
                                // "ab12" matches any ID starting with AB12. FilterProtectValue
                                // prepares the text for LIKE, with '&' as the escape character.
                                mySQLTokenDetail.Value = "'" + Token2SQL.FilterProtectValue(_Elem.Value.ToString().ToUpper()) + "%' ESCAPE '&'";// The % allows the wildcard and the '&' character is the escape character

                                if (_Column.Field[0].Function != "")
                                {
                                    mySQLTokenDetail.SQL = "(" + _Column.Field[0].Function + " LIKE " + mySQLTokenDetail.Value + " )";
                                }
                                else
                                {
                                    mySQLTokenDetail.SQL = "(" + _Column.Field[0].Table + "." + _Column.Field[0].Name + " LIKE " + mySQLTokenDetail.Value + " )";
                                }
                            }
                            else
                            {
                                // Longer or shorter IDs must match exactly. With a Function
                                // expression, LIKE without wildcards is used; otherwise '=' is
                                // used. In both cases single quotes are doubled.
                                mySQLTokenDetail.Value = _Elem.Value.ToString();

                                if (_Column.Field[0].Function != "")
                                {
                                    mySQLTokenDetail.SQL = "(" + _Column.Field[0].Function + " LIKE '" + mySQLTokenDetail.Value.Replace("'", "''") + "' )";
                                }
                                else
                                {
                                    mySQLTokenDetail.SQL = "(" + _Column.Field[0].Table + "." + _Column.Field[0].Name + " = '" + _Elem.Value.ToString().Replace("'", "''") + "')";
                                }
                            }

                            if (_RequestListUnion != null)
                            {
                                // The raw condition is wrapped in a SELECT of main-table primary
                                // keys before it joins the union list.
                                _RequestListUnion.Add(Token2SQL.FilterQuickTextSearchColumn(m_MainTableName, m_MainTablePKName, _Column, mySQLTokenDetail.SQL));
                            }
                        }
                        else
                        {
                            // FilterText receives the list itself and appends its own fragment.
                            mySQLTokenDetail = Token2SQL.FilterText(m_MainTableName, m_MainTablePKName, _Column, _Value, _RequestListUnion, _Elem);

                        }
                        break;

                    case ColumnType.Number:
                        Result = false;
                        try
                        {
                            // Values that are not integers, such as "12.5", or that fall outside
                            // the int range make int.Parse throw. The catch leaves Result false,
                            // so nothing is appended and null is returned.
                            value = int.Parse(_Value);
                            Result = true;
                        }
                        catch
                        {
                        }

                        if (Result == true)
                        {
                            mySQLTokenDetail = new SQLTokenDetail();
                            mySQLTokenDetail.Value = _Value;
                            mySQLTokenDetail.Operator = eSQLTokenDetailOperator.NA;
                            mySQLTokenDetail.SQL = Token2SQL.FilterQuickTextSearchColumn(m_MainTableName, m_MainTablePKName, _Column, Token2SQL.GenerateRequestFromNumberColumn(_Column, value, TokenOperator.NA, TokenOperator.NA));

                            if (_RequestListUnion != null)
                            {
                                _RequestListUnion.Add(mySQLTokenDetail.SQL);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // Returns null when no case applies or an exception occurs. FilterTextSearch ignores
            // this value and relies only on what was appended to the list.
            return mySQLTokenDetail;
        }

        /// <summary>
        /// Called when the filter of a column changes
        /// </summary>
        /// <param name="_Column"></param>
        public void FilterChanged(Column _Column)
        {
            try
            {
                // Keyword filters are sent to other listeners before the grid index is refreshed.
                if (_Column.ColumnType == ColumnType.Keyword || _Column.ColumnType == ColumnType.KeywordExtended)
                {
                    SendKeywordToOthers();
                }
                // The refresh runs for every column type, after any keyword broadcast.
                RefreshIndex(false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears the filter of every first-level column. For each one it then raises the grid's
        /// FilterChanged, but only when a view with a grid exists; without a view the filters are
        /// cleared silently.
        /// </summary>
        private void ClearFilterColumn()
        {
            LanlaVo.ListColumn _ListColumn = null;
            try
            {
                // Only the columns of the first data level are cleared.
                _ListColumn = m_DataClass.GetFirstLevel().ColumnsList;

                if (_ListColumn != null)
                {
                    foreach (Column itClumn in _ListColumn)
                    {
                        itClumn.FilterData.Clear();
                        if (m_View != null && m_View.IpdGrid != null)
                        {
                            m_View.IpdGrid.RaiseFilterChanged(itClumn);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds a column list from the IDs of the user-field definitions. Logs use the list for
        /// m_IDGroup. Clips, PlayLists and Unknown keep the initial empty list and so get an empty
        /// ListColumn. The method returns null only if loading fails or throws.
        /// </summary>
        private ListColumn GetAllUserFieldColumns()
        {
            ListColumn _ListColumn = null;
            List<int> userfieldList = null;
            try
            {
                userfieldList = new List<int>();
                if (m_CurrentPlugin == CIPRemoteConstants.PluginGridType.Logs)
                {
                    userfieldList = GetUserFieldListLog(m_IDGroup);
                }
                else if (m_CurrentPlugin != CIPRemoteConstants.PluginGridType.Clips
                    && m_CurrentPlugin != CIPRemoteConstants.PluginGridType.PlayLists
                    && m_CurrentPlugin != CIPRemoteConstants.PluginGridType.Unknown)
                {
                    userfieldList = GetUserFieldList();
                }

                if (userfieldList != null)
                {
                    // The final true is passed to both the list and each column created by
                    // ColumnFactory.GetColumn.
                    _ListColumn = new ListColumn(m_NbLevel, m_PrincipalElementType, true);
                    foreach (int userFieldDefinitionId in userfieldList)
                    {
                        _ListColumn.Add(ColumnFactory.GetColumn(userFieldDefinitionId, m_NbLevel, m_PrincipalElementType, true));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _ListColumn;
        }

        /// <summary>
        /// Reads every user-field definition linked to a profile. It returns null when the Select
        /// does not report OK or an exception occurs, and an empty list when there are no rows.
        /// </summary>
        private List<int> GetUserFieldList()
        {
            List<int> rvList = null;
            String qq = "";
            CIpRemoteDb.CIpRemoteDb DB = null;
            SqlDataReader dr = null;
            try
            {
                // Rows are ordered by profile name, profile ID and display order, so the IDs come
                // out grouped by profile in display order.
                qq = @"SELECT UFProfileDefinition.ID, [Profile].ID As ProfileID, [Profile].[Name], UFProfileDefinition.FieldName " +
                        "FROM UFProfileDefinition, ProfileUFs, [Profile] " +
                        "WHERE ProfileUFs.UFProfileDefinitionID = UFProfileDefinition.ID AND ProfileUFs.ProfileID = [Profile].ID " +
                        "ORDER BY [Profile].[Name], [Profile].ID, ProfileUFs.DisplayOrder";
                DB = new CIpRemoteDb.CIpRemoteDb("InitUserFieldList", m_LogType);
                if (DB.Select(ref dr, qq, new object[] { }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    rvList = new List<int>();
                    while (dr.Read())
                    {
                        int fieldid = dr.GetInt32(0);
                        // A field used by several profiles keeps only its first position in this
                        // ordering.
                        if (!rvList.Contains(fieldid))
                        {
                            rvList.Add(dr.GetInt32(0));
                        }
                    }
                    // The reader is closed once all rows have been read. Setting it to null stops
                    // the finally block from closing it again.
                    dr.Close();
                    dr = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader and the DB object are released whether the query succeeded or
                    // failed. A failure during cleanup is only logged.
                    if (dr != null) { dr.Close(); dr = null; }
                    if (DB != null) { DB.Destroy(); DB = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return rvList;
        }

        /// <summary>
        /// Returns a numeric value as is, any other value as a quoted SQL string literal
        /// </summary>
        /// <param name="_Value"></param>
        /// <returns></returns>
        private static string ToSqlLiteral(string _Value)
        {
            // Only an optional sign and a decimal point are allowed, with the invariant culture. "
            // 5", "1,000" and "1e3" therefore count as text.
            decimal number;
            if (decimal.TryParse(_Value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                // A numeric value is returned unchanged, so "-12.5" goes into the SQL as -12.5.
                return _Value;
            }
            // Outer double and single quotes are trimmed and inner single quotes doubled.
            // "\"abc\"" becomes 'abc' and O'Brien becomes 'O''Brien'.
            return "'" + _Value.Trim(new char[] { '"', '\'' }).Replace("'", "''") + "'";
        }
    }
}
