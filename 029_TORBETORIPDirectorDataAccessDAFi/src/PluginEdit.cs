/*
 * Builds the SQL filters for a grid plugin over the Edit table. The constructor registers a data
 * class and the user's edit restriction. CalculateWhere adds bin membership filters, the
 * quick-search overrides turn date, timecode and keyword tokens into subqueries that return Edit
 * IDs, FilterQuickTCSearch matches on Edit.InitialTC, and FilterComboSearch chains category
 * subqueries with INTERSECT and UNION. All methods write into the shared m_SQLWhere and m_SQLFrom
 * collections, which are keyed by DAFiltersOrigin so each origin's clauses can be cleared and
 * replaced on their own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using System.Data.Common;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    internal class PluginEdit : PluginGrid, IDAPluginEdit
    {
        /// <summary>
        /// The base receives the Edit grid and element types, the "Edit" and "ID" names and an
        /// "Edit.Name" "ASC" pair, along with the session data and the bin flag.
        /// </summary>
        public PluginEdit(Hashtable _datas, bool _isBin)
            : base(CIPRemoteConstants.PluginGridType.Edit, DAElementType.Edit, "Edit", "ID", "Edit.Name", "ASC", 1, _datas, _isBin)
        {
            // Any exception is logged rather than rethrown, so the object is still built with
            // whatever was added before the failure.
            try
            {
                m_DataClass.Add(FactoryPrivate.Instance.CreateIDADataClassEdit(m_CurrentPlugin, 0, true, 0, m_IsBin));

                // The user restriction is stored under the User origin, so CalculateWhere, which
                // clears only the Filter origin, keeps it on every recalculation.
                m_SQLWhere.Add(DAFiltersOrigin.User, DAStatic.Instance.UserManager.EditClause);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        /***********************************************************
         * Fonction PUBLIQUE CalculateWhere                        *
         ***********************************************************
         *  Description : This function fills the request of the   *
         *                plugin with the bin filters.             *
         ***********************************************************
         *  Entree : datas --> hashtable containing the session filter data                 *
         ***********************************************************
         *  Sortie : Aucune
         ***********************************************************/
        public override void CalculateWhere(Hashtable _datas)
        {
            try
            {
                // The base calculation runs first; this override then replaces only the
                // Filter-origin clauses.
                base.CalculateWhere(_datas);

                // m_SQLFrom is also changed inside this lock, so the join and its WHERE clause are
                // replaced together.
                lock (m_SQLWhere)
                {
                    // Dropping earlier Filter clauses and joins first keeps repeated calls from
                    // piling up bin conditions; when the branch below is skipped, no bin filter
                    // remains.
                    m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.Filter);
                    m_SQLFrom.RemoveFilterAll(DAFiltersOrigin.Filter);
                    // Bin filtering applies only in bin mode and when the session data carries an
                    // "ID" entry.
                    if ((IsBin) && (_datas.ContainsKey("ID")))
                    {
                        // A non-numeric ID makes Convert throw; the exception is logged and the
                        // Filter origin stays cleared.
                        IDGroup = Convert.ToInt32(_datas["ID"]);

                        if (IDGroup > 0)
                        {
                            // The edit-to-binelem join is registered under the Filter origin so
                            // the next call removes it with the clause.
                            FactoryPrivate.Instance.ColumnFactory.SetJointure("edit", "binelem", DAFiltersOrigin.Filter, m_SQLFrom);

                            // BinType is compared as text with the integer value of
                            // BinSearchType.None; a missing "BinType" entry throws here and is
                            // caught below.
                            if (_datas["BinType"].ToString() == ((int)CIPRemoteConstants.BinSearchType.None).ToString())
                            {
                                // Only edits placed directly in the chosen bin match, and that bin
                                // must also pass the user's bin clause.
                                m_SQLWhere.Add(DAFiltersOrigin.Filter, "BinElem.BinID = " + IDGroup.ToString() + " AND BinElem.BinID IN (SELECT ID FROM Bin WHERE " + DAStatic.Instance.UserManager.BinClause + ")");
                            }
                            else
                            {
                                // The chosen bin and every bin nested inside it match, using
                                // Left/Right bounds: with target Left=2, Right=9, a bin with
                                // Left=3, Right=4 matches and one with Left=10 does not.
                                m_SQLWhere.Add(DAFiltersOrigin.Filter, "BinElem.BinID IN (SELECT b1.ID FROM Bin b1 WHERE EXISTS(SELECT 0 FROM Bin b2 WHERE b2.ID = " + IDGroup.ToString() + " AND b1.[Left]>=b2.[Left] AND b1.[Right]<=b2.[Right])) AND BinElem.BinID IN (SELECT ID FROM Bin WHERE " + DAStatic.Instance.UserManager.BinClause + ")");
                            }
                        }
                        else
                        {
                            // With an ID of zero or less, any edit that sits in some bin the user
                            // may see matches; a subquery is used, so no join is needed.
                            m_SQLWhere.Add(DAFiltersOrigin.Filter, "(Edit.ID IN (SELECT BinElem.ElemID FROM BinElem WHERE BinElem.ElemType = " + ((int)CIPRemoteConstants.BinElemType.Edit).ToString() + " AND BinElem.BinID IN (SELECT ID FROM Bin WHERE " + DAStatic.Instance.UserManager.BinClause + ")))");
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        /***********************************************************
       * Fonction PROTEGEE FilterQuickTextSearchTimeCode           *
       ***********************************************************
       *  Description : Complete SQL Token with a date or a        *
       *                timecode search.                           *
       ***********************************************************
       *  Entree : Element (Token), _Colonne (IDAColumn),          *
       *                _RequestListUnion (list of string)         *
       ***********************************************************
       *  Sortie : IDASQLTokenDetail                               *
       ***********************************************************/
        protected override IDASQLTokenDetail FilterQuickTextSearchTimeCode(IDAToken _Elem, IDAColumn _Colonne, List<string> _RequestListUnion)
        {
            TimeCode _TC = null;
            string _Req = string.Empty;
            IDASQLTokenDetail result = null;

            try
            {
                // Bin-origin columns query the column's own table and return its EditID; other
                // columns query Edit itself and return Edit.ID.
                if (_Colonne.Origin == DAColumnOrigin.Bin)
                {
                    switch (_Elem.Type)
                    {
                        case DADetectFormatType.DATE:

                            _TC = new TimeCode();
                            // A date token keeps only year, month and day, so the comparison
                            // starts at midnight with zero frames.
                            _TC.SetDateTime(Convert.ToUInt32(((DateTime)_Elem.Value).Year), Convert.ToUInt32(((DateTime)_Elem.Value).Month), Convert.ToUInt32(((DateTime)_Elem.Value).Day), 0, 0, 0, 0, false);

                            _Req += "(SELECT EditID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, _TC) + ")";

                            break;

                        case DADetectFormatType.TC:
                            _TC = new TimeCode();

                            // The token's timecode is copied, including frame and parity, so
                            // moving it forward a day below leaves the token unchanged.
                            _TC.SetDateTime(((TimeCode)_Elem.Value).ToDateTime(), ((TimeCode)_Elem.Value).Frame, ((TimeCode)_Elem.Value).Parity);
                            _TC.AddDay(1);

                            // The one-day-later copy is what gets compared in this bin branch.
                            _Req += "(SELECT EditID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsTC(_Colonne.Field[0].TableField, _TC) + ")";

                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (_Elem.Type)
                    {
                        case DADetectFormatType.DATE:

                            _Req += "(SELECT Edit.ID FROM Edit WHERE ";

                            _TC = new TimeCode();
                            _TC.SetDateTime(Convert.ToUInt32(((DateTime)_Elem.Value).Year), Convert.ToUInt32(((DateTime)_Elem.Value).Month), Convert.ToUInt32(((DateTime)_Elem.Value).Day), 0, 0, 0, 0, false);
                            _Req += TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, _TC) + ")";

                            break;
                        case DADetectFormatType.TC:

                            // In the non-bin branch the token's timecode is used as given, without
                            // the day shift.
                            _Req += "(SELECT Edit.ID FROM Edit WHERE " + TimeCode.GetRequestEqualsTC(_Colonne.Field[0].TableField, (TimeCode)_Elem.Value) + ")";

                            break;

                        default:
                            break;
                    }
                }

                // Token types other than DATE and TC leave _Req empty, and the method returns
                // null.
                if (!String.IsNullOrEmpty(_Req))
                {
                    result = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginEdit");
                    result.Operator = DASQLTokenDetailOperator.And;
                    result.SQL = _Req;

                    if (_RequestListUnion != null)
                    {
                        // The subquery is appended whenever a list is supplied.
                        _RequestListUnion.Add(_Req);
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // On any exception the caller receives null.
                result = null;
            }

            return result;
        }
        /***********************************************************
         * Fonction PROTEGEE FilterQuickTextSearchKeyword          *
         ***********************************************************
         *  Description : Complete Keyword SQL Token in context    *
         *                with suffixes values onto keywords.      *
         ***********************************************************
         *  Entree : Element (Token), _Colonne (IDAColumn),        *
         *                _RequestListUnion (list of string)       *
         ***********************************************************
         *  Sortie : IDASQLTokenDetail                             *
         ***********************************************************/
        protected override IDASQLTokenDetail FilterQuickTextSearchKeyword(IDAToken _Elem, IDAColumn _Colonne, List<string> _RequestListUnion, bool _Recursive)
        {
            string _Request = string.Empty;
            string _Req = string.Empty;
            IDASQLTokenDetail result = null;
            string _TmpConditionRequest = string.Empty;

            try
            {
                switch (_Elem.Type)
                {
                    case DADetectFormatType.TXT:

                        // Surrounding double and single quotes are trimmed, inner single quotes
                        // are doubled, then FilterProtectValue processes the text: "rock'n"
                        // becomes rock''n.
                        _Request = FactoryPrivate.Instance.Token2SQL.FilterProtectValue(((_Elem.Value).ToString().Trim(new char[] { '"', '\'' })).Replace("'", "''"));

                        // An End prefix matches keywords ending with the text, or containing it
                        // when the suffix is also End; LIKE escapes use '&'.
                        if (_Elem.Prefix == DAStringOption.End)
                        {
                            _TmpConditionRequest = "Value LIKE N'%" + _Request + (_Elem.Suffix == DAStringOption.End ? "%'" : "'") +" ESCAPE '&' ";
                        }
                        else if (_Elem.Prefix == DAStringOption.Start)
                        {
                            // A Start prefix needs the keyword to equal the text exactly.
                            _TmpConditionRequest = "Value = '" + _Request + "'";
                        }
                        else
                        {
                            // When ContainsMagicChaf reports true, full-text search is skipped and
                            // word-level LIKE patterns are used instead.
                            if (FactoryPrivate.Instance.Token2SQL.ContainsMagicChaf(_Request))
                            {
                                // The text matches as the whole value or as the last
                                // space-separated word.
                                _TmpConditionRequest = "Value = '" + _Request + "' OR Value LIKE N'% " + _Request + "' ESCAPE '&' OR ";

                                if (_Elem.Suffix == DAStringOption.End)
                                {
                                    // With an End suffix the text may begin any word: "% x%" or
                                    // "x%".
                                    _TmpConditionRequest += "Value LIKE N'% " + _Request + "%' ESCAPE '&' OR Value LIKE N'" + _Request + "%' ESCAPE '&' ";
                                }
                                else
                                {
                                    // Without an End suffix the text must be a whole word followed
                                    // by a space: "% x %" or "x %".
                                    _TmpConditionRequest += "Value LIKE N'% " + _Request + " %' ESCAPE '&' OR Value LIKE N'" + _Request + " %' ESCAPE '&' ";
                                }
                            }
                            else
                            {
                                if (_Elem.Suffix == DAStringOption.End)
                                {
                                    // An End suffix turns the full-text term into a prefix search:
                                    // rock gives contains(Value, '"rock*"').
                                    _Request += "*";
                                }

                                _TmpConditionRequest = "contains(Value, '" + "\"" + _Request + "\"" + "')";
                            }
                        }

                        // Edits are found through EditKeyword links to every matching Keyword row.
                        _Req = "(SELECT EditKeyword.EditID FROM EditKeyword WHERE EditKeyword.KeywordID IN (SELECT ID FROM Keyword WHERE " + _TmpConditionRequest + ")) ";

                        break;

                    case DADetectFormatType.WORD:
                        // A WORD token holds a keyword ID; a non-numeric value throws and the
                        // method returns null.
                        _Req = "(SELECT EditKeyword.EditID FROM EditKeyword WHERE EditKeyword.KeywordID = " + Convert.ToInt64(_Elem.Value).ToString() + ") ";
                        break;
                    case DADetectFormatType.KEYID:

                        // A KEYID token holds a KeywordTreeElem ID, not a keyword ID.
                        if (_Recursive)
                        {
                            // Recursive mode takes the keyword of that node and of every node
                            // whose Left/Right bounds fall inside it in the same tree.
                            _Req = "(SELECT EditKeyword.EditID FROM EditKeyword WHERE EditKeyword.KeywordID IN (SELECT KWID FROM KeywordTreeElem WHERE [Left] >= (SELECT [Left] FROM KeywordTreeElem WHERE ID = " + Convert.ToInt64(_Elem.Value).ToString() + ") AND [Right] <= (SELECT [Right] FROM KeywordTreeElem WHERE ID = " + Convert.ToInt64(_Elem.Value).ToString() + ") AND KeywordTreeID = (SELECT KeywordTreeID FROM KeywordTreeElem WHERE ID = " + Convert.ToInt64(_Elem.Value).ToString() + ")))";
                        }
                        else
                        {
                            // Without recursion only the keyword the node itself points to is
                            // used.
                            _Req = "(SELECT EditKeyword.EditID FROM EditKeyword WHERE EditKeyword.KeywordID = (SELECT KWID FROM KeywordTreeElem WHERE ID = " + Convert.ToInt64(_Elem.Value).ToString() + ")) ";
                        }

                        break;

                    default:
                        break;
                }

                if (_Req != string.Empty)
                {
                    result = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginEdit");
                    result.Operator = DASQLTokenDetailOperator.And;
                    result.SQL = _Req;

                    if (_RequestListUnion != null)
                    {
                        // Unlike the timecode variant, an identical subquery is added to the union
                        // list only once.
                        if (!_RequestListUnion.Contains(_Req))
                        {
                            _RequestListUnion.Add(_Req);
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                result = null;
            }

            return result;
        }
        /***********************************************************
         * Fonction PUBLIQUE FilterQuickTCSearch                   *
         ***********************************************************
         *  Description : filtre le Plugin en fonction du timecode *
         ***********************************************************
         *  Entree : TimeCode                                      *
         *  Sortie : Aucune                                        *
         ***********************************************************/
        public override void FilterQuickTCSearch(TimeCode _Tc)
        {
            string _Req = string.Empty;

            try
            {
                // Earlier timecode clauses are cleared first, so a null or null-timecode argument
                // simply removes the filter.
                FilterQuickTCSearchClear();

                if ((_Tc != null) && (!_Tc.IsTCNull()))
                {
                    // The timecode is matched against the edit's Edit.InitialTC column.
                    _Req = TimeCode.GetRequestEqualsTC("Edit.InitialTC", _Tc);

                    m_SQLWhere.Add(DAFiltersOrigin.SearchTC, _Req);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        /***********************************************************
         * Fonction PUBLIQUE FilterComboSearch                     *
         ***********************************************************
         *  Description : filtre le plugin avec la requete en      *
         *                parametre                                *
         ***********************************************************
         *  Entree : Column - colonne en cours                     *
         *           Data - Donnees sur lequels baseés la recherche*
         ***********************************************************
         *  Sortie : Aucune                                        *
         ***********************************************************/
        public override void FilterComboSearch(IDAColumn _Column, IDAToken _Data)
        {
            string _SQLRequest = string.Empty;
            List<string> _JointureList = new List<string>();
            List<string> _CurrentTokenReq = new List<string>();
            List<DAColumnType> _CurrentTokenType = new List<DAColumnType>();

            try
            {
                // The request stored on the column is reset so an earlier combo filter does not
                // linger when nothing is built below.
                _Column.FilterData.SQLRequest = string.Empty;

                // Filtering needs at least one child token; otherwise no combo clause is added.
                if ((_Column != null) && (_Data != null) && (_Data.Sons != null) && (_Data.Sons.Count > 0))
                {
                    // Video and audio categories are built here; every other column goes to the
                    // base implementation.
                    if (_Column.ColumnName == DAColumnName.VIDEOCATEGORY || _Column.ColumnName == DAColumnName.AUDIOCATEGORY) // Category spéciaux, on fait l'opération pour chaque enfant.
                    {
                        foreach (Token acTok in _Data.Sons) // Découpe la requete avec les opérateurs OU et ET
                        {
                            _CurrentTokenReq.Clear();
                            _CurrentTokenType.Clear();

                            //Si il y a un opérateur
                            if (acTok.Type == DADetectFormatType.OPERATOR)
                            {
                                // AND tokens become INTERSECT and OR tokens UNION; no parentheses
                                // group them, so SQL's own set-operator precedence decides the
                                // order.
                                switch ((DATokenOperator)acTok.Value)
                                {
                                    case DATokenOperator.AND:
                                        _SQLRequest += " INTERSECT ";
                                        break;
                                    case DATokenOperator.OR:
                                        _SQLRequest += " UNION ";
                                        break;
                                    default:
                                        break;
                                }
                                continue;
                            }

                            // Sinon c'est une valeur
                            FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, _Column.Field[0], _JointureList, false);

                            string _ReqLocalJointure = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

                            // Construction de la requête
                            foreach (string _Join in _JointureList)
                            {
                                _ReqLocalJointure += " " + _Join;
                            }

                            _ReqLocalJointure += " WHERE " + _Column.Field[0].Table + "." + _Column.Field[0].Name;

                            // A value of "0" means no category: the column is null, -1 or 0; any
                            // other value must be numeric, and 12 gives "=12)".
                            if (acTok.Value.ToString() != "0")
                            {
                                _ReqLocalJointure += "=" + Convert.ToInt64(acTok.Value).ToString() + ")";
                            }
                            else
                            {
                                _ReqLocalJointure += " is null OR " + _Column.Field[0].Table + "." + _Column.Field[0].Name + " IN (-1, 0))";
                            }

                            _CurrentTokenReq.Add(_ReqLocalJointure);

                            // _CurrentTokenReq holds exactly one entry at this point, so the loop
                            // just wraps that subquery as " (subquery) ".
                            if (_CurrentTokenReq.Count > 0)
                            {
                                _SQLRequest += " (";
                                for (int i = 0; i < _CurrentTokenReq.Count; i++)
                                {
                                    _SQLRequest += _CurrentTokenReq[i];
                                    if (i < _CurrentTokenReq.Count - 1)
                                    {
                                        _SQLRequest += " UNION ";
                                    }
                                }
                                _SQLRequest += ") ";
                            }
                        }
                    }
                    else
                    {
                        // For other columns _SQLRequest stays empty, so nothing is added below.
                        base.FilterComboSearch(_Column, _Data);
                    }

                    if (!String.IsNullOrEmpty(_SQLRequest))
                    {
                        // The combined subqueries restrict Edit.ID through the FilterCombo origin,
                        // and the same text is kept on the column's filter data.
                        m_SQLWhere.Add(DAFiltersOrigin.FilterCombo, m_MainTableName + "." + m_MainTablePKName + " IN (" + _SQLRequest + ")");
                        _Column.FilterData.SQLRequest = _SQLRequest;
                    }
                }
            }
            catch (Exception _e)
            {
                // Exceptions are logged; clauses added before the failure stay in place.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
    }
}
