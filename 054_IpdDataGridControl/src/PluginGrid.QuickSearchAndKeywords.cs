/*
 * Builds the grid's quick-search and keyword filters and exposes its drag-and-drop values.
 * FilterQuickTextSearch turns a parsed token list into one SQL set expression. It registers that
 * expression in m_SQLWhere under the SEARCH origin, and the timecode methods manage a separate
 * SEARCH_TC origin. Keyword and participant filters live as tokens under the KEYWORD and PARTIC
 * columns. Each change is pushed through the component manager's reset, set and editable calls. A
 * timer, restarted through the view's BeginInvoke, collapses bursts of refresh requests into one
 * push onto the user event queue. GetUserFieldListLog separately queries the user field IDs that
 * apply to a logsheet.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using RenlaNix;
using TorvoLinReturnCode;
using CIpRemoteDb;
using IpdInterfaces;
using IpdDataObject;
using TorvoLinReturnCode.General;
using LanlaVo;
using KeywordOperations;
using IpdDataGridControl;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;


namespace IpdDataGridControl
{
    /// <summary>
    /// Description résumée de PluginGrid.
    /// </summary>
    public abstract partial class PluginGrid : DataManagementBase, IpdInterfaces.IKeywordListener, RenlaNix.IDragDropProvider
    {
        /// <summary>
        /// Récupère les userField du log en paramètre
        /// </summary>
        /// <param name="_LogsheetID"></param>
        /// <returns></returns>
        private List<int> GetUserFieldListLog(int _LogsheetID)
        {
            // Stays null when the select does not return OK or an exception is thrown first. A
            // successful query with no rows gives an empty list.
            List<int> ret = null;
            string sqlRequest = "";
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader = null;

            try
            {
                // The first branch lists the user fields of each meta profile's logsheet profile,
                // tagged 'UF'. "1=1" is a placeholder predicate that later string replacements
                // switch off or turn into a profile filter.
                sqlRequest = "SELECT LogsheetMetaProfile.Name AS MetaProfileName, 'UF' AS Type, Profile.ID AS ProfileID, Profile.Name AS ProfileName, ProfileUFs.UFProfileDefinitionID AS UFID, UFProfileDefinition.FieldName AS UFName, ProfileUFs.DisplayOrder ";
                sqlRequest += "FROM LogsheetMetaProfile, Profile, ProfileUFs, UFProfileDefinition ";
                sqlRequest += "WHERE Profile.ID = LogsheetMetaProfile.LogsheetProfileID ";
                sqlRequest += "AND ProfileUFs.ProfileID = LogsheetMetaProfile.LogsheetProfileID ";
                sqlRequest += "AND UFProfileDefinition.ID = ProfileUFs.UFProfileDefinitionID ";
                sqlRequest += "AND 1=1 ";
                // Type is part of each row, so a field present in both the logsheet and AK
                // profiles comes back twice, once as 'UF' and once as 'AK'. UNION only removes
                // rows that are identical in every column.
                sqlRequest += "UNION ";
                sqlRequest += "SELECT LogsheetMetaProfile.Name AS MetaProfileName, 'AK' AS Type, Profile.ID AS ProfileID, Profile.Name AS ProfileName, ProfileUFs.UFProfileDefinitionID AS UFID, UFProfileDefinition.FieldName AS UFName, ProfileUFs.DisplayOrder ";
                sqlRequest += "FROM LogsheetMetaProfile, Profile, ProfileUFs, UFProfileDefinition ";
                sqlRequest += "WHERE Profile.ID = LogsheetMetaProfile.AKProfileID ";
                sqlRequest += "AND ProfileUFs.ProfileID = LogsheetMetaProfile.AKProfileID ";
                sqlRequest += "AND UFProfileDefinition.ID = ProfileUFs.UFProfileDefinitionID ";
                // "2=2" is the AK branch's own placeholder. It is kept distinct from "1=1" so that
                // each branch can be replaced independently.
                sqlRequest += "AND 2=2 ";
                // Rows, and so the returned IDs, are ordered by meta profile name, then 'AK'
                // before 'UF', then display order within the profile.
                sqlRequest += "ORDER BY MetaProfileName, Type ASC, ProfileUFs.DisplayOrder ";

                // With an ID of zero or less both placeholders stay true, so the IDs of every meta
                // profile's fields are returned.
                if (_LogsheetID > 0)
                {
                    Logsheet log = new Logsheet();
                    log.ID.Value = _LogsheetID;
                    // Both branches are disabled first, so they return nothing unless the steps
                    // below re-enable them. If LoadFromDB fails, the result is an empty list. For
                    // example, a BIN log with ProfileID 12 and no AK profile ends with "Profile.ID
                    // = 12" in the first branch and "2=0" in the second.
                    sqlRequest = sqlRequest.Replace("1=1", "1=0").Replace("2=2", "2=0");

                    // On charge le type de log
                    if (log.LoadFromDB(false))
                    {
                        // Et on récupérer les tableau
                        if (log.Type.Value == CIPRemoteConstants.EventType.BIN)
                        {
                            // A BIN log with neither profile ID set to a positive value keeps both
                            // branches false and yields no rows.
                            if ((!(log.ProfileID.IsNull) && log.ProfileID.Value > 0) || (!(log.AKProfileID.IsNull) && log.AKProfileID.Value > 0))
                            {
                                if (!(log.ProfileID.IsNull) && log.ProfileID.Value > 0)
                                {
                                    // The integer ID is concatenated straight into the SQL text,
                                    // replacing the disabled placeholder of the first branch.
                                    sqlRequest = sqlRequest.Replace("1=0", "Profile.ID = " + log.ProfileID.Value);
                                }
                                if (!(log.AKProfileID.IsNull) && log.AKProfileID.Value > 0)
                                {
                                    // Same substitution for the AK branch, using the AK profile ID
                                    // against Profile.ID.
                                    sqlRequest = sqlRequest.Replace("2=0", "Profile.ID = " + log.AKProfileID.Value);
                                }
                            }
                        }
                        else
                        {
                            // Logsheets of any type other than BIN get the unrestricted query
                            // back, the same result as passing no ID.
                            sqlRequest = sqlRequest.Replace("1=0", "1=1").Replace("2=0", "2=2");
                        }
                    }
                }

                db = new CIpRemoteDb.CIpRemoteDb("InitUserFieldList", m_LogType);
                // Rows are only read when Select reports the OK code. Any other code leaves ret
                // null.
                if (db.Select(ref reader, sqlRequest) == (TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                {
                    ret = new List<int>();
                    while (reader.Read())
                    {
                        // Column 4 of the select list is UFID, the user field definition ID.
                        ret.Add(reader.GetInt32(4));
                    }

                    reader.Close();
                    // Nulling after closing keeps the finally block from closing the reader a
                    // second time.
                    reader = null;
                }
            }
            catch (Exception _e)
            {
                // The exception is logged, not rethrown. If it happens while reading rows, the
                // partly filled list is still returned.
                Log.CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // The nested try logs cleanup failures so that they cannot escape from the finally
                // block.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        // Destroy runs whenever the connection object was created, whether or not
                        // the query succeeded.
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }

            return ret;
        }

        #region Filters quick search

        /// <summary>
        /// Ajoute un filtre de recherche rapide texte
        /// </summary>
        /// <param name="_Data">Token contenant les filtres</param>
        public virtual void FilterQuickTextSearch(Token _Data)
        {
            // Holds the current token's text, which is passed as the filter value to
            // GetFilterRequestListForOneColumn.
            string ListColums = "";
            // Accumulates the whole set expression: one parenthesized group per matched value
            // token, joined by INTERSECT or UNION taken from operator tokens.
            string Request = "";
            ListColumn ColumnsKeyword;
            SQLTokenDetail ret;
            List<ColumnType> KeywordList = new List<ColumnType>();
            // Filter details produced by every matching column for the current token. The list is
            // rebuilt for each token.
            List<SQLTokenDetail> AndList = new List<SQLTokenDetail>();
            bool SearchAll = false;

            try
            {
                // Hydratation des colonnes?
                ColumnsKeyword = (ListColumn)m_DataClass.GetFirstLevel().ColumnsList.Clone();
                // When true, hidden columns are matched too, not only visible ones.
                SearchAll = m_View.SearchOnAllColumns;

                // Adds the user field columns missing from the working list so that searching on
                // all columns also covers them.
                if (m_View.SearchOnAllColumns)
                {
                    // Récupération des colonnes Userfield non utilisées dans la recherche
                    ListColumn ColsUF = GetAllUserFieldColumns();
                    if (ColsUF != null && ColsUF.Count > 0)
                    {
                        foreach (Column c in ColsUF)
                        {
                            // Matching on the user field definition ID keeps a field that is
                            // already a grid column from being added twice.
                            if (c is UserfieldColumn && !ColumnsKeyword.ContainsUFColumn(((UserfieldColumn)c).UFDefinition.ID.Value))
                            {
                                ColumnsKeyword.Add(c);
                            }
                        }
                    }
                }

                // Hook for derived grids; it does nothing in this class. This method only adds a
                // SEARCH filter, while FilterQuickTextSearchClear is what removes earlier ones.
                FilterQuickTextSearchInternalClear();

                // Without columns or without tokens, no filter is registered.
                if (ColumnsKeyword != null && ColumnsKeyword.Count > 0 && _Data != null && _Data.Sons != null && _Data.Sons.Count > 0)
                {
                    // Pour tous les élements du filtre
                    foreach (Token Elem in _Data.Sons)
                    {
                        // Reset for each token, because the token's detected format decides which
                        // column types it may match.
                        KeywordList.Clear();
                        switch (Elem.Type)
                        {
                            case DetectFormatType.DETECT_OPERATOR:
                                // Operator tokens only append a set operator and skip to the next
                                // token. For example, "a", AND, "b" becomes "(…a…) INTERSECT
                                // (…b…)".
                                switch ((TokenOperator)Elem.Value)
                                {
                                    case TokenOperator.TOKEN_OPERATOR_AND:
                                        Request += " INTERSECT ";
                                        continue;
                                    case TokenOperator.TOKEN_OPERATOR_OR:
                                        Request += " UNION ";
                                        continue;
                                    default:
                                        // Operators other than AND and OR contribute nothing.
                                        continue;
                                }
                            // Numeric tokens are matched against NUMBER columns only.
                            case DetectFormatType.DETECT_NUMBER:
                                KeywordList.Add(ColumnType.NUMBER);
                                break;
                            case DetectFormatType.DETECT_PLAYLIST:
                                // A playlist-formatted token targets the playlist ID column if the
                                // grid accepts it, otherwise the timeline ID column. If neither is
                                // accepted, it falls back to the generic text column types.
                                if (m_AcceptPlaylistIDLSM)
                                    KeywordList.Add(ColumnType.PLAYLISTID);
                                else if (m_AcceptTimeLineIDLSM)
                                    KeywordList.Add(ColumnType.TIMELINEID);
                                else
                                {
                                    KeywordList.Add(ColumnType.ALL);
                                    KeywordList.Add(ColumnType.KEYWORD);
                                    KeywordList.Add(ColumnType.PARTIC);
                                    KeywordList.Add(ColumnType.CLIPID);
                                }
                                break;
                            // A clip-ID token targets only the clip ID column when accepted,
                            // otherwise the same generic text types.
                            case DetectFormatType.DETECT_CLIPID:
                                if (m_AcceptClipIDLSM)
                                    KeywordList.Add(ColumnType.CLIPID);
                                else
                                {
                                    KeywordList.Add(ColumnType.ALL);
                                    KeywordList.Add(ColumnType.KEYWORD);
                                    KeywordList.Add(ColumnType.PARTIC);
                                    KeywordList.Add(ColumnType.CLIPID);
                                }
                                break;
                            // A timecode token is searched in the same broad set of column types
                            // as the default case.
                            case DetectFormatType.DETECT_TIMECODE:
                                KeywordList.Add(ColumnType.ALL);
                                KeywordList.Add(ColumnType.KEYWORD);
                                KeywordList.Add(ColumnType.PARTIC);
                                KeywordList.Add(ColumnType.CLIPID);
                                KeywordList.Add(ColumnType.PLAYLISTID);
                                KeywordList.Add(ColumnType.SOMChain);
                                KeywordList.Add(ColumnType.TIMELINEID);
                                break;
                            // A lot-number token is matched against the bin number, number and lot
                            // number columns.
                            case DetectFormatType.DETECT_NUMEROLOT:
                                KeywordList.Add(ColumnType.BINNUMBER);
                                KeywordList.Add(ColumnType.NUMBER);
                                KeywordList.Add(ColumnType.LOTNUMBER);
                                break;
                            // Any other detected format is searched in every text-like column
                            // type.
                            default:
                                KeywordList.Add(ColumnType.ALL);
                                KeywordList.Add(ColumnType.KEYWORD);
                                KeywordList.Add(ColumnType.PARTIC);
                                KeywordList.Add(ColumnType.CLIPID);
                                KeywordList.Add(ColumnType.PLAYLISTID);
                                KeywordList.Add(ColumnType.SOMChain);
                                KeywordList.Add(ColumnType.TIMELINEID);
                                break;
                        }

                        // On sauvegarde tout les fitres utilisés
                        AndList.Clear();
                        for (int i = 0; i < ColumnsKeyword.Count; i++)
                        {
                            // A hidden column takes part only when searching on all columns.
                            if (SearchAll || ColumnsKeyword[i].Visible)
                            {
                                // && binds tighter than ||, so a UserfieldColumn of type USERFIELD
                                // matches every value token whatever its format. Other columns
                                // must have a type in KeywordList.
                                if (KeywordList.Contains(ColumnsKeyword[i].ColumnType) || ColumnsKeyword[i].ColumnType == ColumnType.USERFIELD && ColumnsKeyword[i] is UserfieldColumn)
                                {
                                    ListColums = Elem.Value.ToString();
                                    // A null result means this column produces no filter for the
                                    // value, and the column is skipped.
                                    ret = GetFilterRequestListForOneColumn(ColumnsKeyword[i], ListColums, null, Elem, false);
                                    if (ret != null)
                                    {
                                        AndList.Add(ret);
                                    }
                                }
                            }
                        }

                        // Exisitnce de filtres correspondants
                        if (AndList.Count > 0)
                        {
                            // Each value token that matched at least one column opens one group. A
                            // token that matched nothing adds no group.
                            Request += " (";

                            String Colonne = String.Empty;
                            SQLTokenDetail elem = null;
                            // Maps "Table_Contains" and "Table_None" keys to one subquery each.
                            // Details that target the same table and operator are merged into a
                            // single SELECT of the main table's primary key.
                            Dictionary<String, String> listOperator = new Dictionary<string, string>();
                            for (int i = 0; i < AndList.Count; i++)
                            {
                                ListColums = i.ToString();
                                elem = AndList[i];

                                // Full-text details are merged so that one CONTAINS call covers
                                // all of a table's matching columns.
                                if (elem.Operator == eSQLTokenDetailOperator.eSQLTokenDetailOperator_Contains)
                                {
                                    if (listOperator.ContainsKey(elem.Table + "_Contains"))
                                    {
                                        Colonne = listOperator[elem.Table + "_Contains"];
                                    }
                                    else
                                    {
                                        List<string> jointures = new List<string>();
                                        // Fills the join clauses needed to reach elem.Table from
                                        // the main table. Those clauses are appended after FROM.
                                        ColumnFactory.GetJointureColumnField(m_MainTableName, elem.Table, jointures, false);
                                        Colonne = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName + " ";

                                        // Jointure
                                        foreach (string join in jointures)
                                        {
                                            Colonne += join + " ";
                                        }

                                        // "@#%@1" marks where column names accumulate. The search
                                        // value is fixed by the first detail that creates the
                                        // entry, and later details for the same table reuse it.
                                        Colonne = Colonne.TrimEnd(',') + " WHERE (contains((@#%@1), " + elem.Value + ")))";
                                        listOperator[elem.Table + "_Contains"] = Colonne;
                                    }

                                    // Each detail inserts "Table.Column," ahead of the marker, so
                                    // the marker stays last. For example, columns T.A then T.B
                                    // give "contains((T.A,T.B,@#%@1), value)".
                                    listOperator[elem.Table + "_Contains"] = listOperator[elem.Table + "_Contains"].Replace("@#%@1", elem.Table + "." + elem.Colonne + ",@#%@1");
                                }
                                else if (elem.Operator == eSQLTokenDetailOperator.eSQLTokenDetailOperator_Union)
                                {
                                    // Details already carrying a complete subquery are appended as
                                    // they are, each followed by UNION.
                                    Request += elem.SQL + " UNION ";
                                }
                                else
                                {
                                    // All other details for a table become conditions OR-ed inside
                                    // a single WHERE clause.
                                    if (listOperator.ContainsKey(elem.Table + "_None"))
                                    {
                                        Colonne = listOperator[elem.Table + "_None"];
                                    }
                                    else
                                    {
                                        List<string> jointures = new List<string>();
                                        ColumnFactory.GetJointureColumnField(m_MainTableName, elem.Table, jointures, false);
                                        Colonne = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName + " ";

                                        // Jointure
                                        foreach (string join in jointures)
                                        {
                                            Colonne += join + " ";
                                        }

                                        Colonne = Colonne.TrimEnd(',') + " WHERE @#%@1 )";
                                        listOperator[elem.Table + "_None"] = Colonne;
                                    }

                                    // Each condition inserts "SQL OR" ahead of the marker. For
                                    // example, c1 then c2 give "WHERE c1 OR c2 OR @#%@1 )".
                                    listOperator[elem.Table + "_None"] = listOperator[elem.Table + "_None"].Replace("@#%@1", elem.SQL + " OR @#%@1");
                                }
                            }

                            foreach(KeyValuePair<string, string> s in listOperator)
                            {
                                // Removing the markers completes each subquery.
                                // "contains((T.A,T.B,@#%@1), v)" becomes "contains((T.A,T.B), v)",
                                // and the trailing "OR @#%@1" disappears. Each subquery is then
                                // joined to the group with UNION.
                                Request += s.Value.Replace(",@#%@1", "").Replace("OR @#%@1", "") + " UNION ";
                            }

                            // On retire le dernier UNION (si il existe une quelquonque fin de chaine ' UNION ')
                            if (Request.Trim().LastIndexOf("UNION") == Request.Trim().Length - 5)
                            {
                                Request = Request.Trim().Substring(0, Request.Trim().Length - 5);
                            }

                            // Closes the group opened for this token.
                            Request += ")";
                        }
                    }

                    // Aucuns éléments à chercher? on ne va pas plus loin
                    if (Request != "")
                    {
                        // Registers the combined filter as "MainTable.PK IN ( … )" under the
                        // SEARCH origin. Because this is the last step, an exception earlier
                        // leaves no partial filter behind.
                        m_SQLWhere.Add(enumFiltersOrigin.SEARCH, m_MainTableName + "." + m_MainTablePKName + " IN (" + Request + ")");
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Supprime les filtres de recherche rapide texte
        /// </summary>
        public virtual void FilterQuickTextSearchClear()
        {
            try
            {
                // Search filters may be registered in both the FROM and WHERE collections, so both
                // are cleared under the SEARCH origin.
                m_SQLFrom.RemoveFilterAll(enumFiltersOrigin.SEARCH);
                m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.SEARCH);

                // Lets a derived grid drop its own search state after the shared filters are gone.
                FilterQuickTextSearchInternalClear();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Supprime les filtres de recherche rapide texte interne
        /// </summary>
        protected virtual void FilterQuickTextSearchInternalClear()
        {
        }

        /// <summary>
        /// Ajoute un filtre de recherche rapide texte mot clé
        /// </summary>
        /// <param name="_Elem"></param>
        /// <param name="_Colonne"></param>
        /// <param name="_RequestListUnion"></param>
        /// <returns></returns>
        protected virtual SQLTokenDetail FilterQuickTextSearchTimeCode(Token _Elem, Column _Colonne, List<string> _RequestListUnion)
        {
            // In this class, timecode tokens produce no filter detail. Derived grids can override
            // this.
            return null;
        }

        /// <summary>
        /// Ajoute un filtre de recherche rapide texte mot clé
        /// </summary>
        /// <param name="_Elem"></param>
        /// <param name="_Colonne"></param>
        /// <param name="_RequestListUnion"></param>
        /// <param name="_Recursive"></param>
        /// <returns></returns>
        protected virtual SQLTokenDetail FilterQuickTextSearchKeyword(Token _Elem, Column _Colonne, List<string> _RequestListUnion, bool _Recursive)
        {
            // In this class, keyword tokens produce no filter detail. Derived grids can override
            // this.
            return null;
        }

        /// <summary>
        /// Ajoute un filtre de recherche par timecode
        /// </summary>
        /// <param name="_TC"></param>
        public virtual void FilterQuickTCSearch(TimeCode _TC)
        {
        }

        /// <summary>
        /// Supprime un filtre de recherche par timecode
        /// </summary>
        public virtual void FilterQuickTCSearchClear()
        {
            try
            {
                // Timecode filters use their own SEARCH_TC origin, so they are cleared without
                // touching the text search filters.
                m_SQLFrom.RemoveFilterAll(enumFiltersOrigin.SEARCH_TC);
                m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.SEARCH_TC);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region Quick search

        /// <summary>
        /// Evenement de début de l'action par l'utilisateur sur les filtres rapides
        /// </summary>
        public virtual void IPEditFiltersStart()
        {
            try
            {
                // Disables the timecode box while the user edits the quick filters.
                // IPEditFiltersReset enables it again.
                m_View.tcQuickTCSearch.Enabled = false;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Evenement de reset des filtres rapides
        /// </summary>
        public virtual void IPEditFiltersReset()
        {
            try
            {
                // Reset re-enables the box, blanks its value and drops the timecode filters.
                // Unlike apply, it does not call RefreshIndex.
                m_View.tcQuickTCSearch.Enabled = true;
                m_View.tcQuickTCSearch.Value.TOD.Value = TimeCode.Empty;
                m_View.tcQuickTCSearch.Refresh();

                FilterQuickTCSearchClear();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Evenement de changement des filtres rapides
        /// </summary>
        /// <param name="_Tc">TC des nouveaux filtres</param>
        public virtual void IPEditFiltersApply(TimeCode _Tc)
        {
            try
            {
                // Clearing first leaves only the new timecode's filter under SEARCH_TC.
                FilterQuickTCSearchClear();

                FilterQuickTCSearch(_Tc);

                // Mirrors the applied timecode in the box so that the control shows the active
                // filter.
                m_View.tcQuickTCSearch.Value.TOD.Value = _Tc;
                m_View.tcQuickTCSearch.Refresh();

                // Reloads the grid so that the new filter takes effect.
                RefreshIndex(false);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region Keywords

        /// <summary>
        /// Ajout d'un mot-clé à la liste des filtres
        /// </summary>
        /// <param name="_Keyword"></param>
        public void AddKeyword(CDictionaryItem _Keyword)
        {
            try
            {
                // A dictionary item is filed as a DETECT_DICO token keyed by its node ID, with the
                // participant flag taken from its keyword data.
                AddKeywordToFilters(DetectFormatType.DETECT_DICO, _Keyword.NodeID, _Keyword.KeywordData.IsParticipant, _Keyword.KeywordData.Value);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Ajout d'un mot-clé à la liste des filtres
        /// </summary>
        /// <param name="_Keyword"></param>
        public void AddKeyword(String _Keyword)
        {
            Keyword Data = null;
            try
            {
                // Looks the keyword up by its text. A keyword typed KEYWORD_PARTIC goes to
                // participant columns, and any other type goes to keyword columns.
                Data = GetKeywordFromValue(_Keyword);

                AddKeywordToFilters(DetectFormatType.DETECT_KEYWORD, Data.ID.Value, Data.Type.Value == CIPRemoteConstants.KeywordType.KEYWORD_PARTIC, Data.Value.Value);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Ajout d'un mot-clé à la liste des filtres
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_ID"></param>
        /// <param name="_IsParticipant"></param>
        /// <param name="_Value"></param>
        private void AddKeywordToFilters(DetectFormatType _Type, int _ID, bool _IsParticipant, string _Value)
        {
            // Set when at least one column received a new token. Only then are the other
            // components notified.
            bool dataReceived = false;
            ListColumn columns;
            List<Column> TempWork;
        
            try
            {
                columns = Columns.GetFirstLevel();
                TempWork = new List<Column>();

                for (int i = 0; i < columns.Count; i++)
                {
                    // Participant keywords go only to PARTIC columns, and all other keywords only
                    // to KEYWORD columns.
                    if ((columns[i].ColumnType == ColumnType.KEYWORD && _IsParticipant == false) || (columns[i].ColumnType == ColumnType.PARTIC && _IsParticipant == true))
                    {
                        // On vérifie ensuite que ce mot clé n'est pas déjà présent
                        if (!columns[i].FilterData.FilterToken.Sons.Contains(new Token(_Type, _Value, _ID, columns[i].FilterData.FilterToken)))
                        {
                            // When the column already has tokens, an AND operator token goes
                            // first, so the sons read "k1 AND k2".
                            if (columns[i].FilterData.FilterToken.Sons.Count != 0)
                            {
                                columns[i].FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.DETECT_OPERATOR, " AND ", TokenOperator.TOKEN_OPERATOR_AND, columns[i].FilterData.FilterToken));
                            }

                            columns[i].FilterData.FilterToken.Sons.Add(new Token(_Type, _Value, _ID, columns[i].FilterData.FilterToken));

                            if (!columns[i].Visible)
                            {
                                // On reaffiche en premier pour que cela aparaisse en haut de la chaine
                                columns[i].Visible = true;
                                // Columns that had to be made visible are collected so that they
                                // can be moved below.
                                TempWork.Add(columns[i]);
                            }

                            dataReceived = true;
                        }
                    }
                }

                // Removing each collected column and appending it again moves the newly shown
                // columns to the end of the list. Repeating the pair leaves that same order.
                TempWork.ForEach(delegate(Column c) { columns.Remove(c); });
                columns.AddRange(TempWork);
                TempWork.ForEach(delegate(Column c) { columns.Remove(c); });
                columns.AddRange(TempWork);

                // Without a new token, nothing is broadcast.
                if (dataReceived)
                {
                    SendKeywordToOthers();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Resets the receivers first, so that they end up holding exactly the current keyword
        /// tokens and dictionary nodes. It then marks them editable and refreshes the view's
        /// keyword filter display.
        /// </summary>
        internal void SendKeywordToOthers()
        {
            try
            {
                ComponentManager.CComponentManager.componentManager.SendResetKeywords();
                ComponentManager.CComponentManager.componentManager.SendSetKeywords(GetAllKeywordFromFilters());
                ComponentManager.CComponentManager.componentManager.SendSetKeywords(GetAllDictionnaryNodeFromFilters());
                ComponentManager.CComponentManager.componentManager.SendSetEditable(true);
                m_View.RefreshKeywordFilter();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Récupère la liste de keywords dans la liste des filtres
        /// </summary>
        /// <returns></returns>
        private Keyword[] GetAllKeywordFromFilters()
        {
            // An empty array means no keyword tokens. After an exception, the keywords collected
            // so far are still returned.
            List<Keyword> ret = new List<Keyword>();
            Keyword AddedKeyword = null;

            try
            {
                ListColumn columns = this.Columns.GetFirstLevel();

                // Pour tous les keywords
                for (int i = 0; i < columns.Count; i++)
                {
                    if (columns[i].ColumnType == ColumnType.KEYWORD || columns[i].ColumnType == ColumnType.PARTIC)
                    {
                        // Columns without filter data or a token list are skipped.
                        if (columns[i].FilterData != null && columns[i].FilterData.FilterToken != null && columns[i].FilterData.FilterToken.Sons != null)
                        {
                            foreach (Token token in columns[i].FilterData.FilterToken.Sons)
                            {
                                // Only DETECT_KEYWORD tokens are read. Dictionary and operator
                                // tokens are ignored here. The token's Value is read as the
                                // keyword ID and OriginalValue as its text.
                                if (token.Type == DetectFormatType.DETECT_KEYWORD)
                                {
                                    AddedKeyword = new Keyword();
                                    AddedKeyword.ID.Value = (int)token.Value;
                                    AddedKeyword.Value.Value = token.OriginalValue;

                                    // The keyword type comes from the column holding the token:
                                    // FULL for KEYWORD columns and PARTIC for participant columns.
                                    if (columns[i].ColumnType == ColumnType.KEYWORD)
                                    {
                                        AddedKeyword.Type.Value = CIPRemoteConstants.KeywordType.KEYWORD_FULL;
                                    }
                                    else // if partic
                                    {
                                        AddedKeyword.Type.Value = CIPRemoteConstants.KeywordType.KEYWORD_PARTIC;
                                    }

                                    ret.Add(AddedKeyword);
                                }
                            }
                        }
                    }
                }

                // Et on retourne le tableau
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Récupère la liste de Dictionnary Node dans la liste des filtres
        /// </summary>
        /// <returns></returns>
        private CDictionaryItem[] GetAllDictionnaryNodeFromFilters()
        {
            // Only NodeID is filled in on each returned item, taken from the token's Value.
            List<CDictionaryItem> ret = new List<CDictionaryItem>();
            CDictionaryItem AddedKeyword = null;

            try
            {
                ListColumn columns = this.Columns.GetFirstLevel();

                // Pour tous les keywords
                for (int i = 0; i < columns.Count; i++)
                {
                    if (columns[i].ColumnType == ColumnType.KEYWORD || columns[i].ColumnType == ColumnType.PARTIC)
                    {
                        if (columns[i].FilterData != null && columns[i].FilterData.FilterToken != null && columns[i].FilterData.FilterToken.Sons != null)
                        {
                            foreach (Token token in columns[i].FilterData.FilterToken.Sons)
                            {
                                if (token.Type == DetectFormatType.DETECT_DICO)
                                {
                                    // Only DETECT_DICO tokens produce an item here.
                                    AddedKeyword = new CDictionaryItem();
                                    AddedKeyword.NodeID = (int)token.Value;

                                    ret.Add(AddedKeyword);
                                }
                            }
                        }
                    }
                }

                // Et on retourne le tableau
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Applique les filtres Keywords actifs sur le composant
        /// </summary>
        public void ApplyKeywords()
        {
            try
            {
                // Reloads the grid with the current filters, then pushes them to the other
                // components.
                RefreshIndex(true);
                SendKeywordToOthers();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Change de channel
        /// </summary>
        public void ChangeChannel()
        {
        }

        /// <summary>
        /// Recupère la liste des keywords actifs
        /// </summary>
        /// <param name="_Sender"></param>
        public void GiveMeKeywords(IKeywordControler _Sender)
        {
            try
            {
                // Only plain keyword tokens go back to the requester. Dictionary nodes are not
                // included, unlike in SendKeywordToOthers.
                _Sender.SetKeywords(GetAllKeywordFromFilters());
                _Sender.SetEditable(true);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retir un mot clé de la liste des filtres
        /// </summary>
        /// <param name="_Keyword"></param>
        public void RemoveKeyword(CDictionaryItem _Keyword)
        {
            try
            {
                // The participant flag from the item's keyword data decides whether KEYWORD or
                // PARTIC columns are searched.
                RemoveKeywordFromFilter(_Keyword, _Keyword.KeywordData.IsParticipant);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retir un mot clé de la liste des filtres
        /// </summary>
        /// <param name="_Keyword"></param>
        public void RemoveKeyword(string _Keyword)
        {
            Keyword Data = null;
            try
            {
                Data = GetKeywordFromValue(_Keyword);

                // The keyword is looked up by text, and its type decides whether the participant
                // columns are targeted.
                RemoveKeywordFromFilter(Data, Data.Type.Value == CIPRemoteConstants.KeywordType.KEYWORD_PARTIC);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retir un mot clé de la liste des filtres en fonction de son ID et de son type (KEYWORD ou PARTIC)
        /// </summary>
        /// <param name="_kw"></param>
        /// <param name="_IsParticipant"></param>
        private void RemoveKeywordFromFilter(Keyword _kw, bool _IsParticipant)
        {
            try
            {
                ListColumn columns = this.Columns.GetFirstLevel();

                // Pour toutes les colonnes, on retire les éléments
                for (int i = 0; i < columns.Count; i++)
                {
                    if ((columns[i].ColumnType == ColumnType.KEYWORD && _IsParticipant == false) || (columns[i].ColumnType == ColumnType.PARTIC && _IsParticipant == true))
                    {
                        // Removes the column's direct child token whose ID matches the keyword ID.
                        columns[i].FilterData.FilterToken.RemoveDirectSon(_kw.ID.Value);
                    }
                }

                // Broadcasts even when no token was found to remove.
                SendKeywordToOthers();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retir un mot clé de la liste des filtres en fonction de son ID et de son type (KEYWORD ou PARTIC)
        /// </summary>
        /// <param name="_Node"></param>
        /// <param name="_IsParticipant"></param>
        private void RemoveKeywordFromFilter(CDictionaryItem _Node, bool _IsParticipant)
        {
            try
            {
                ListColumn columns = this.Columns.GetFirstLevel();

                // Pour toutes les colonnes, on retire les éléments
                for (int i = 0; i < columns.Count; i++)
                {
                    if ((columns[i].ColumnType == ColumnType.KEYWORD && _IsParticipant == false) || (columns[i].ColumnType == ColumnType.PARTIC && _IsParticipant == true))
                    {
                        // Removes the direct child token whose ID matches the dictionary node ID.
                        columns[i].FilterData.FilterToken.RemoveDirectSon(_Node.NodeID);
                    }
                }

                SendKeywordToOthers();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Renvoi le Keyword
        /// </summary>
        /// <param name="_Value"></param>
        /// <returns></returns>
        private Keyword GetKeywordFromValue(string _Value)
        {
            // Null only when constructing the Keyword throws. Once built, the object is returned
            // whatever LoadFromDB reports.
            Keyword ret = null;

            try
            {
                ret = new Keyword();

                ret.Value.Value = _Value;
                // The load result is not checked, so the caller receives the object as loaded or
                // with only its text set.
                ret.LoadFromDB(true);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return ret;
        }

        /// <summary>
        /// Reset de l'ensemble des filtres coté keywords
        /// </summary>
        public void ResetKeywords()
        {
            try
            {
                ListColumn CurrentColumns = this.Columns.GetFirstLevel();

                // Only the other components are reset and made editable. The column filter tokens
                // of this grid stay as they are.
                ComponentManager.CComponentManager.componentManager.SendResetKeywords();
                ComponentManager.CComponentManager.componentManager.SendSetEditable(true);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Définit le composants comme activ de la liste des keywords
        /// </summary>
        public void SetAsActiveKeywordListener()
        {
            try
            {
                // Registers this grid as the component manager's active keyword listener, then
                // pushes its current keywords so the other components match it.
                ComponentManager.CComponentManager.componentManager.ActiveIKeywordListener = this;
                SendKeywordToOthers();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Définit le composants comme non activ de la liste des keywords
        /// </summary>
        public void SetAsNonActiveKeywordListener()
        {
            try
            {
                // Going inactive clears the other components' keyword lists without touching this
                // grid's filters.
                ResetKeywords();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Rafraichi l'index
        /// </summary>
        private void LaunchAsynchRefresh()
        {
            try
            {
                // BeginInvoke queues the restart on the view's UI thread and returns at once, so
                // any thread may call this.
                m_View.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(I_LaunchAsynchRefresh));
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Rafraichi l'index effectivement
        /// </summary>
        private void I_LaunchAsynchRefresh()
        {
            try
            {
                // Stopping before starting restarts the countdown. A burst of requests within one
                // interval then results in a single tick.
                if (m_TimerRefresh.Enabled)
                {
                    m_TimerRefresh.Stop();
                }

                m_TimerRefresh.Start();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        private void m_TimerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first makes each burst of requests produce one tick.
                m_TimerRefresh.Stop();

                // Rather than refreshing here, it hands the work to m_eventUserQueue as an element
                // carrying no event data.
                m_eventUserQueue.Push(new PriorityQueueElement<RenlaNix.CEventData>(1, 0, null));
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }
        #endregion

        #region IDragDropProvider Members
        /// <summary>
        /// récupération du IPClipManager dans le cadre du DragNDrop IPClip
        /// </summary>
        /// <returns></returns>
        public virtual Object GetIPClipManager()
        {
            // This class provides no IPClip manager. Derived grids can override this to take part
            // in that drag-and-drop.
            return null;
        }
        /// <summary>
        /// récupération du IpdGridTreeController dans le cadre du DragNDrop IPG_Tree
        /// </summary>
        /// <returns></returns>
        public virtual Object GetIpdGridTreeController()
        {
            // Returns null unless a derived grid overrides it.
            return null;
        }
        /// <summary>
        /// récupération du IpdGridTreeView dans le cadre du DragNDrop IPG_Tree
        /// </summary>
        /// <returns></returns>
        public virtual Object GetIpdGridTreeView()
        {
            // Returns null unless a derived grid overrides it.
            return null;
        }
        /// <summary>
        /// récupération du PlayerControler dans le cadre du DragNDrop Player
        /// </summary>
        /// <returns></returns>
        public virtual Object GetPlayerControler()
        {
            // Returns null unless a derived grid overrides it.
            return null;
        }
        /// <summary>
        /// récupération du PlaylistControler dans le cadre du DragNDrop Playlist
        /// </summary>
        /// <returns></returns>
        public virtual Object GetPlaylistControler()
        {
            // Returns null unless a derived grid overrides it.
            return null;
        }
        /// <summary>
        /// récupération du RecorderControler dans le cadre du DragNDrop Recorder
        /// </summary>
        /// <returns></returns>
        public virtual Object GetRecorderControler()
        {
            // Returns null unless a derived grid overrides it.
            return null;
        }
        /// <summary>
        /// récupération du RecorderPanel dans le cadre du DragNDrop Recorder
        /// </summary>
        /// <returns></returns>
        public virtual Object GetRecorderPanel()
        {
            // Returns null unless a derived grid overrides it.
            return null;
        }
        /// <summary>
        /// récupération du TimelineController dans le cadre du DragNDrop Player
        /// </summary>
        /// <returns></returns>
        public virtual Object GetTimelineController()
        {
            // Returns null unless a derived grid overrides it.
            return null;
        }
        /// <summary>
        /// récupération du VtrControler dans le cadre du DragNDrop Vtr
        /// </summary>
        /// <returns></returns>
        public virtual Object GetVtrControler()
        {
            // Returns null unless a derived grid overrides it.
            return null;
        }
        /// <summary>
        /// récupération du XFileManager dans le cadre du DragNDrop XFile
        /// </summary>
        /// <returns></returns>
        public virtual Object GetXFileManager()
        {
            // Returns null unless a derived grid overrides it.
            return null;
        }
        /// <summary>
        /// récupération du XTNetwork
        /// </summary>
        /// <returns></returns>
        public int GetXTNetwork()
        {
            // This and the getters below return the m_DDProvider fields as they currently stand,
            // without computing anything.
            return m_DDProvider_XTNetwork;
        }
        /// <summary>
        /// récupération du XTID
        /// </summary>
        /// <returns></returns>
        public int GetXTID()
        {
            return m_DDProvider_XTID;
        }
        /// <summary>
        /// récupération du XTPage
        /// </summary>
        /// <returns></returns>
        public int GetXTPage()
        {
            return m_DDProvider_XTPage;
        }
        /// <summary>
        /// récupération du XTBank
        /// </summary>
        /// <returns></returns>
        public int GetXTBank()
        {
            return m_DDProvider_XTBank;
        }
        /// <summary>
        /// récupération du BinID
        /// </summary>
        /// <returns></returns>
        public int GetBinID()
        {
            return m_DDProvider_BinID;
        }
        /// <summary>
        /// récupération du BinDirectoryID
        /// </summary>
        /// <returns></returns>
        public int GetBinDirectoryID()
        {
            return m_DDProvider_BinDirectoryID;
        }
        /// <summary>
        /// récupération du EventID 
        /// </summary>
        /// <returns></returns>
        public int GetEventID()
        {
            // Returns the m_DDProvider_LogDirectoryID field.
            return m_DDProvider_LogDirectoryID;
        }
        /// <summary>
        /// récupération du LogsheetID
        /// </summary>
        /// <returns></returns>
        public int GetLogsheetID()
        {
            // Returns the m_DDProvider_LogID field.
            return m_DDProvider_LogID;
        }
        /// <summary>
        /// récupération du MediaDirectoryID
        /// </summary>
        /// <returns></returns>
        public int GetMediaDirectoryID()
        {
            return m_DDProvider_MediaDirectoryID;
        }
        /// <summary>
        /// récupération du NearlineDirectoryID
        /// </summary>
        /// <returns></returns>
        public int GetNearlineDirectoryID()
        {
            return m_DDProvider_NearlineDirectoryID;
        }
        /// <summary>
        /// récupération du type des éléments
        /// </summary>
        /// <returns></returns>
        public CIPRemoteConstants.GridElementType GetCurrentElemType()
        {
            // Returns the stored element type of the grid's current elements.
            return m_DDProvider_ElemType;
        }
        /// <summary>
        /// récupération du type des éléments
        /// </summary>
        /// <returns></returns>
        public int GetCurrentElemID()
        {
            // Returns the stored ID of the current element.
            return m_DDProvider_ElemID;
        }
        #endregion
    }
}
