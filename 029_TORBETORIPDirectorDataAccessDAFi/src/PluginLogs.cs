/*
 * Builds the SQL filter fragments for the log list grid. The constructor registers the nested Log
 * data class, optionally the Asset data class, and a user-rights clause. CalculateWhere reads
 * "EventType" and "ID" from a Hashtable, sets IDGroup and CurrentType, and rebuilds the Timecode
 * filter group for either one logsheet or a board subtree. GetUFColumns and LoadUF load the
 * logsheet whose ID is IDGroup and expose the user-field columns of its ProfileID and AKProfileID,
 * so CalculateWhere must run first. The filter overrides turn search tokens into subqueries
 * returning Log IDs, and exceptions are logged and swallowed rather than rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// PluginLogs gère les requêtes SQL du Plugin Logs (liste des enregistrements dans l'onglet Logs).<para/>
    ///  <list type="bullet">
    ///     <item>Construction des filtres, des colonnes et des informations de la requête sur les logs</item>
    ///     <item>Filtres généraux de la liste des logs (possibilité de limiter les logs à une seule journée par exemple).</item>
    /// </list>
    /// </summary>
    internal class PluginLogs : PluginGrid, IDAPluginLogs
    {
        /// <summary>
        /// Set only by CalculateWhere, and only when both "EventType" and "ID" are present; until
        /// then it holds the enum's default value. LoadUF reads it to decide whether logsheet user
        /// fields are loaded.
        /// </summary>
        public CIPRemoteConstants.EventType CurrentType { get; protected set; }

        #region Constructors

        public PluginLogs(Hashtable _datas) :
            base(CIPRemoteConstants.PluginGridType.Dynamic, DAElementType.Logs, "Log", "ID", "Log.ID", "ASC", 2, _datas, false)
        {
            // The Log data class is added first at level 0 and the Asset class second at level 1;
            // LoadUF later works on GetFirstLevel(), which it expects to be the Log class. A
            // failure here is logged, and the object is left with whatever was added before it.
            try
            {
                // Nested DataClass !
                this.m_DataClass.Add(FactoryPrivate.Instance.CreateIDADataClassLog(this.m_CurrentPlugin, 0, false, 0, this.m_IsBin));
                // Only the presence of the key is tested; its value is ignored, so any entry under
                // that name suppresses the nested Asset class.
                if (!_datas.Contains("NeverDisplaySubDataClassAsset"))
                    this.m_DataClass.Add(FactoryPrivate.Instance.CreateIDADataClassAsset(this.m_CurrentPlugin, 1, true, 1, this.m_IsBin, false));

                // The user-rights clause goes into the Logsheet origin group, while CalculateWhere
                // in this class clears only the Timecode group, so this clause is not removed by
                // the scope changes below.
                this.m_SQLWhere.Add(DAFiltersOrigin.Logsheet, DAStatic.Instance.UserManager.LogClause);
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so construction still returns an
                // object.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }
        #endregion

        #region IDAPluginLogs members

        #region filtres / colonnes

        /// <summary>
        /// Recomputes the WHERE groups, then replaces the logsheet or board scope held in the
        /// Timecode origin group with one built from the request data.
        /// </summary>
        public override void CalculateWhere(Hashtable _datas)
        {
            try
            {
                // The base filters are computed first; clearing the Timecode group afterwards
                // keeps the scope of an earlier call from piling up with the new one.
                base.CalculateWhere(_datas);

                // on est sur du TC !
                m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.Timecode);

                // Both keys are required. If either is missing, the Timecode group stays empty and
                // IDGroup and CurrentType keep their previous values.
                if (_datas != null && _datas.ContainsKey("EventType") && _datas.ContainsKey("ID"))
                {
                    // The ID goes through ToString and then Convert.ToInt32. A non-numeric value
                    // throws, and the catch below logs it after the Timecode group has already
                    // been cleared.
                    IDGroup = Convert.ToInt32(_datas["ID"].ToString());

                    // The integer is narrowed to a byte in an unchecked cast before becoming the
                    // enum, so for example 257 would give 1.
                    CurrentType = (CIPRemoteConstants.EventType)(byte)Convert.ToInt32(_datas["EventType"]);

                    // Event types other than Logsheet and Board add no scope condition.
                    switch (CurrentType)
                    {
                        case CIPRemoteConstants.EventType.Logsheet:
                            // For ID 42 this adds " (Log.logsheetID = 42) ", which limits the list
                            // to the logs of that one logsheet.
                            m_SQLWhere.Add(DAFiltersOrigin.Timecode, " (Log.logsheetID = " + IDGroup.ToString() + ") ");

                            // LimitIn must hold a TimeCodeGlobalInfo or the cast throws. Its
                            // primary timecode gives an inclusive lower bound on
                            // Log.TimeCodePrimary.
                            if (_datas.ContainsKey("LimitIn"))
                            {
                                // récupération du TCIn !
                                TimeCodeGlobalInfo searchTimeBegin = (TimeCodeGlobalInfo)_datas["LimitIn"];

                                // ajout de la limite du TC In
                                m_SQLWhere.Add(DAFiltersOrigin.Timecode, string.Format(" Log.TimeCodePrimary >= {0} ", searchTimeBegin.PrimaryTc.ToDB()));
                            }
                            // LimitOut works the same way and gives an inclusive upper bound;
                            // either limit can be present without the other.
                            if (_datas.ContainsKey("LimitOut"))
                            {
                                // récupération du TCOut !
                                TimeCodeGlobalInfo searchTimeEnd = (TimeCodeGlobalInfo)_datas["LimitOut"];

                                // ajout de la limite du TC Out
                                m_SQLWhere.Add(DAFiltersOrigin.Timecode, string.Format(" Log.TimeCodePrimary <= {0} ", searchTimeEnd.PrimaryTc.ToDB()));
                            }
                            break;
                        // A board is resolved through the nested-set Left/Right columns of
                        // Logsheet rather than a direct link from the logs.
                        case CIPRemoteConstants.EventType.Board:

                            string requestLogsheetTree = "";
                            // An ID of "0", compared as a string, means no board restriction, so
                            // every log passes the scope.
                            if (_datas["ID"].ToString() != "0")
                            {
                                // Keeps the logsheets whose Left/Right interval lies strictly
                                // inside that of the board row. For example, a board with Left 1
                                // and Right 10 includes a logsheet with Left 2 and Right 3, but
                                // the board row itself is excluded by the strict comparisons.
                                requestLogsheetTree =
                                    "SELECT l1.ID FROM Logsheet l1, Logsheet l2 " +
                                    "WHERE l2.ID = " + IDGroup.ToString() + " AND l1.[Left] > l2.[Left]  AND l1.[Right] < l2.[Right]";

                                // Limit User Right
                                m_SQLWhere.Add(DAFiltersOrigin.Timecode, " (Log.logsheetID IN (" + requestLogsheetTree + ")) ");
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        // Pour collecter la liste des profiles utilisés par les enregistrements et ainsi afficher les UFanalyseurs / UFBasiques dans le filtre 
        // Si on est sur une recherche sur Logsheet : UF du profile du logsheet plus UFAkJournal du profile de clé d'activation du logsheet
        public override List<IDAColumn> GetUFColumns()
        {
            // Stays null only if an exception is thrown before the list is created. A later
            // exception returns whatever columns were already collected.
            List<IDAColumn> columns = null;
            try
            {
                columns = new List<IDAColumn>();
                // Loads the logsheet for the current IDGroup. If it is not found, or its type is
                // not Logsheet, an empty list is returned.
                IDALogsheet logsheet = DAFactory.Instance.CreateIDALogsheet("");
                logsheet.ID.Value = this.IDGroup;
                ReturnCode rc = logsheet.LoadFromDB(false);
                if (rc && (logsheet.Type.Value == CIPRemoteConstants.EventType.Logsheet))
                {
                    /// Il faut créer la liste des colonnes en fonction des logsheets en cours d'affichage
                    // -> par le attribute AKProfileID du logsheet sélectionné
                    // -> par le attribute profileID du logsheet sélectionné
                    if (!logsheet.AKProfileID.IsNull && (logsheet.AKProfileID.Value > 0))
                    {
                        // The activation-key profile's definitions are handled first, so their
                        // columns come before those of the logsheet profile in the returned list.
                        ReturnCodeGeneric<List<IDAUFProfileDefinition>> getUFProfileDefinitionRC = DAStatic.Instance.UFProfileDefinitionStatic.GetUFProfileDefinitionsForProfile(logsheet.AKProfileID.Value);
                        if (getUFProfileDefinitionRC)
                        {

                            foreach (IDAUFProfileDefinition UFProfileDefinition in getUFProfileDefinitionRC.ReturnValue)
                            {
                                // Maps the user-field type to a filter control type; any type not
                                // listed keeps None.
                                DAFilterUCType filterUCType = DAFilterUCType.None;
                                switch (UFProfileDefinition.FieldType.Value)
                                {
                                    case CIPRemoteConstants.UFType.Numeric:
                                        filterUCType = DAFilterUCType.Num;
                                        break;
                                    case CIPRemoteConstants.UFType.Boolean:
                                        filterUCType = DAFilterUCType.Bool; // use comboboxbool
                                        break;
                                    case CIPRemoteConstants.UFType.Options:
                                        filterUCType = DAFilterUCType.Options;
                                        break;
                                    case CIPRemoteConstants.UFType.TextBox:
                                        filterUCType = DAFilterUCType.Text;
                                        break;
                                    default: break;
                                }
                                // Activation-key profile fields are tagged with
                                // DAElementType.Logs.
                                IDAUserfieldColumn column = DAFactory.Instance.CreateFilterIDAUserfieldColumn(m_LogType, UFProfileDefinition, 0, DAElementType.Logs, true, filterUCType);
                                column.UFType = UFProfileDefinition.FieldType;
                                columns.Add(column);
                            }
                        }
                    }
                    // Runs independently of the block above, so a logsheet that has both profiles
                    // contributes both sets of columns.
                    if (!logsheet.ProfileID.IsNull && (logsheet.ProfileID.Value > 0))
                    {
                        ReturnCodeGeneric<List<IDAUFProfileDefinition>> getUFProfileDefinitionRC = DAStatic.Instance.UFProfileDefinitionStatic.GetUFProfileDefinitionsForProfile(logsheet.ProfileID.Value);
                        if (getUFProfileDefinitionRC)
                        {

                            foreach (IDAUFProfileDefinition UFProfileDefinition in getUFProfileDefinitionRC.ReturnValue)
                            {
                                DAFilterUCType filterUCType = DAFilterUCType.None;
                                switch (UFProfileDefinition.FieldType.Value)
                                {
                                    case CIPRemoteConstants.UFType.Numeric:
                                        filterUCType = DAFilterUCType.Num;
                                        break;
                                    case CIPRemoteConstants.UFType.Boolean:
                                        filterUCType = DAFilterUCType.Bool; // use comboboxbool
                                        break;
                                    case CIPRemoteConstants.UFType.Options:
                                        filterUCType = DAFilterUCType.Options;
                                        break;
                                    case CIPRemoteConstants.UFType.TextBox:
                                        filterUCType = DAFilterUCType.Text;
                                        break;
                                    default: break;
                                }
                                // The same mapping as above, but these columns are tagged
                                // DAElementType.UFLogsheet so the filter can tell them apart from
                                // the activation-key columns.
                                IDAUserfieldColumn column = DAFactory.Instance.CreateFilterIDAUserfieldColumn(m_LogType, UFProfileDefinition, 0, DAElementType.UFLogsheet, true, filterUCType);
                                column.UFType = UFProfileDefinition.FieldType;
                                columns.Add(column);
                            }
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, excp);
            }
            // The list is never null after allocation, even when the logsheet is missing or has no
            // profile.
            return columns;
        }

        // Charger les colonnes UF en fonction du logsheet affiché
        protected override void LoadUF()
        {
            // Does nothing if no data class was registered.
            if (m_DataClass != null)
            {
                // Runs only for a single logsheet with a positive ID. For boards or unscoped
                // lists, the available columns are left as they are.
                if ((CurrentType == CIPRemoteConstants.EventType.Logsheet) && IDGroup > 0)
                {
                    // on force à chaque fois le chargement de toutes les colonnes avec le nested
                    m_DataClass.GetFirstLevel().GetListAvailableColumn().RemoveUFColumn();

                    // The logsheet is reloaded on each call rather than cached, so a profile
                    // change on it is picked up the next time this runs.
                    IDALogsheet logsheet = DAFactory.Instance.CreateIDALogsheet("PluginLogs");
                    logsheet.ID.Value = this.IDGroup;
                    if (logsheet.LoadFromDB(false))
                    {
                        // All user-field columns of the first level are removed before adding new
                        // ones, so fields from a previously shown logsheet do not remain.
                        m_DataClass.GetFirstLevel().GetListAvailableColumn().RemoveUFColumn();

                        // la colonne est forcec en UFLogsheet car on veux faire la distinction entre les deux et pouvoir afficher les deux en même temps
                        // dans le filtre du log
                        if (!logsheet.ProfileID.IsNull && (logsheet.ProfileID.Value > 0))
                            m_DataClass.GetFirstLevel().DisplayUF(new[] { logsheet.ProfileID.Value }, this.m_DataClass.GetFirstLevel().GetListAvailableColumn(), true, DAElementType.UFLogsheet);
                        // The activation-key profile is displayed with false and
                        // DAElementType.Logs, while the logsheet profile above uses true and
                        // UFLogsheet, matching the tags used in GetUFColumns.
                        if (!logsheet.AKProfileID.IsNull && (logsheet.AKProfileID.Value > 0))
                            m_DataClass.GetFirstLevel().DisplayUF(new[] { logsheet.AKProfileID.Value }, this.m_DataClass.GetFirstLevel().GetListAvailableColumn(), false, DAElementType.Logs);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Turns the values picked in a combo filter into a subquery of Log IDs. MetaProfile and
        /// profile columns are handled here, and every other column goes to the base class.
        /// </summary>
        public override void FilterComboSearch(IDAColumn _Column, IDAToken _Data)
        {
            string requestString = string.Empty;

            try
            {
                // The stored request is reset before the checks, so a column with no selected
                // values ends up with an empty request.
                _Column.FilterData.SQLRequest = string.Empty;

                // At least one child token is required; otherwise nothing is added to the WHERE
                // groups.
                if (_Column != null && _Data != null && _Data.Sons != null && _Data.Sons.Count > 0)
                {
                    switch (_Column.ColumnName)
                    {
                        // spécifique MetaProfile
                        case (DAColumnName.LogLogsheetMetaProfileName):
                            // MetaProfileName lives on Logsheet, so logs are reached through a
                            // join on LogsheetID.
                            requestString = "(SELECT Log.ID FROM Logsheet INNER JOIN Log ON Logsheet.ID = Log.LogsheetID";
                            {
                                bool bSearchNull = false;

                                List<string> searchStr = new List<string>();
                                foreach (IDAToken currElem in _Data.Sons)
                                {
                                    // SubRequest tokens are skipped and only plain values take
                                    // part in the list.
                                    if (currElem.Type != DADetectFormatType.SubRequest)
                                    {
                                        // The literal value "None" selects logsheets whose
                                        // MetaProfileName is null or blank, instead of matching
                                        // the text "None".
                                        if (currElem.OriginalValue.ToString() == "None")
                                            bSearchNull = true;
                                        else
                                            searchStr.Add(string.Format("'{0}'", currElem.OriginalValue.ToString().Replace("'", "''")));
                                    }
                                }

                                List<string> listWhere = new List<string>();
                                if (bSearchNull)
                                    listWhere.Add("(Logsheet.MetaProfileName IS NULL OR LTRIM(RTRIM(Logsheet.MetaProfileName)) = '')");

                                if (searchStr.Count > 0)
                                    listWhere.Add(string.Format("(Logsheet.MetaProfileName IN ({0}))", string.Join(",", searchStr.ToArray())));

                                // Null and value conditions are joined with OR. For "None" and "A"
                                // the WHERE clause is the null-or-blank test OR MetaProfileName IN
                                // ('A'). If only SubRequest tokens were present, no WHERE is added
                                // and every log that has a logsheet matches.
                                if (listWhere.Count > 0)
                                    requestString += " WHERE " + string.Join(" OR ", listWhere.ToArray());

                                // Closes the parenthesis opened at the start of the subquery.
                                requestString += ")";
                            }
                            break;
                        default:
                            // spécifique Profile
                            if (_Column is ProfileColumn)
                            {
                                // For the logsheet profile column, ProfileID is tested on Logsheet
                                // through a nested IN. Any other profile column tests the
                                // ProfileID of Log itself.
                                if ((int)_Column.ColumnName == (int)DAColumnName.LogLogsheetProfile)
                                    requestString = "(SELECT Log.ID FROM Log WHERE Log.LogsheetID IN (SELECT Logsheet.ID FROM Logsheet ";
                                else
                                    requestString = "(SELECT Log.ID FROM Log";
                                {
                                    bool bSearchNull = false;

                                    List<string> searchStr = new List<string>();
                                    foreach (IDAToken currElem in _Data.Sons)
                                    {
                                        if (currElem.Type != DADetectFormatType.SubRequest)
                                        {
                                            // A value equal to int.MinValue as text marks the
                                            // empty choice and selects a null or zero ProfileID.
                                            if (currElem.Value.ToString() == int.MinValue.ToString())
                                                bSearchNull = true;
                                            else
                                                searchStr.Add(currElem.Value.ToString());
                                        }
                                    }

                                    List<string> listWhere = new List<string>();
                                    if (bSearchNull)
                                        listWhere.Add("(ProfileID IS NULL OR ProfileID = 0)");

                                    if (searchStr.Count > 0)
                                        listWhere.Add(string.Format("(ProfileID IN ({0}))", string.Join(",", searchStr.ToArray())));

                                    if (listWhere.Count > 0)
                                        requestString += " WHERE " + string.Join(" OR ", listWhere.ToArray());

                                    // Closes both the outer and the nested subquery. For IDs 3 and
                                    // 5 on the logsheet profile column the result ends with "WHERE
                                    // (ProfileID IN (3,5))))".
                                    if ((int)_Column.ColumnName == (int)DAColumnName.LogLogsheetProfile)
                                        requestString += "))";
                                    else
                                        requestString += ")";
                                }
                            }
                            else
                                base.FilterComboSearch(_Column, _Data);
                            // After the base call requestString is still empty, so the block below
                            // adds nothing and the base method is left to apply its own filter.
                            break;
                    }

                    if (requestString != string.Empty)
                    {
                        // The subquery goes into the Concatenate group as the main key IN (...),
                        // and the same text is kept on the column's FilterData.
                        m_SQLWhere.Add(DAFiltersOrigin.Concatenate, m_MainTableName + "." + m_MainTablePKName + " IN (" + requestString + ")");
                        _Column.FilterData.SQLRequest = requestString;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        // Filtre TC de la liste des logs : toutes les colonnes du TC en cours d'affichage
        protected override IDASQLTokenDetail FilterQuickTextSearchTimeCode(IDAToken _Elem, IDAColumn _Colonne, List<string> _RequestListOr)
        {
            // Returns a token detail holding a subquery of IDs matching a date or timecode, or
            // null when the token type is not handled or an exception occurs.
            TimeCode _TCMin = null;
            TimeCode _TCMax = null;
            TimeCode _DateMax = null;
            string _Requete = string.Empty;

            IDASQLTokenDetail filterDetail = null;

            try
            {
                // Request-origin columns are user-field columns, so the match is done in their own
                // table and then mapped to Log IDs.
                if (_Colonne.Origin == DAColumnOrigin.Request)
                {
                    switch (_Elem.Type)
                    {
                        case DADetectFormatType.Date:

                            // A date token is turned into a TimeCode at midnight of that day, with
                            // the frame set to zero.
                            _DateMax = new TimeCode();
                            _DateMax.SetDateTime((UInt32)((DateTime)_Elem.Value).Year, (UInt32)((DateTime)_Elem.Value).Month, (UInt32)((DateTime)_Elem.Value).Day, 0, 0, 0, 0, false);

                            // For log user fields, the table's LogID is returned directly.
                            if (_Colonne.Type == DAElementType.Logs)
                            {
                                // le filtre quick search dans les UF se passe dans le UFlogs et pas seulement les logs !
                                // il faudrait aussi y chercher les UF du Logsheet !!!
                                _Requete += "(SELECT LogID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, _DateMax) + ")";
                            }
                            else
                            {
                                // on recherche dans tout les UFLogsheet en ayant filtré avec le r
                                _Requete += "(SELECT ID FROM Log WHERE LogsheetID IN (SELECT LogsheetID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, _DateMax) + "))";
                            }
                            break;
                        case DADetectFormatType.TimeCode:

                            // The timecode token is copied with its frame and parity and then
                            // moved forward one day before GetRequestEqualsTC builds the
                            // condition.
                            _DateMax = new TimeCode();
                            _DateMax.SetDateTime(((TimeCode)_Elem.Value).ToDateTime(), ((TimeCode)_Elem.Value).Frame, ((TimeCode)_Elem.Value).Parity);
                            _DateMax.AddDay(1);

                            if (_Colonne.Type == DAElementType.Logs)
                            {
                                // le filtre quick search dans les UF se passe dans le UFlogs et pas seulement les logs !
                                // il faudrait aussi y chercher les UF du Logsheet !!!                            
                                _Requete += "(SELECT LogID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsTC(_Colonne.Field[0].TableField, _DateMax) + ")";
                            }
                            else
                            {
                                // on recherche dans tout les UFLogsheet en ayant filtré avec le r
                                _Requete += "(SELECT ID FROM Log WHERE LogsheetID IN (SELECT LogsheetID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsTC(_Colonne.Field[0].TableField, _DateMax) + "))";
                            }


                            break;
                    }
                }
                else
                {
                    switch (_Elem.Type)
                    {
                        // For other columns, the column's own table is filtered and its ID is
                        // returned.
                        case DADetectFormatType.Date:

                            _TCMin = new TimeCode();
                            _TCMin.SetDateTime((UInt32)((DateTime)_Elem.Value).Year, (UInt32)((DateTime)_Elem.Value).Month, (UInt32)((DateTime)_Elem.Value).Day, 0, 0, 0, 0, false);
                            _Requete += " (SELECT ID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, _TCMin) + ")";

                            break;
                        case DADetectFormatType.TimeCode:

                            // The search window is RangeForSearch seconds on each side. For
                            // 10:00:00 and a range of 5 it runs from 09:59:55 to 10:00:05.
                            _TCMin = new TimeCode((TimeCode)_Elem.Value);
                            _TCMin.SubSecond((UInt64)(UInt32)DAStatic.Instance.UserManager.RangeForSearch);

                            _TCMax = new TimeCode((TimeCode)_Elem.Value);
                            _TCMax.AddSecond((UInt64)(UInt32)DAStatic.Instance.UserManager.RangeForSearch);

                            // The last argument asks for a date-aware comparison only when the
                            // timecode carries a date.
                            _Requete += " (SELECT ID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestBeween(_Colonne.Field[0].TableField, _TCMin, _TCMax, !_TCMin.IsDateNull()) + ")";
                            break;
                    }
                }

                // Nothing is built for an empty request, so unhandled token types return null.
                if (!string.IsNullOrEmpty(_Requete))
                {
                    filterDetail = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginGrid");
                    filterDetail.Operator = DASQLTokenDetailOperator.And;
                    filterDetail.SQL = _Requete;

                    // The subquery is also appended to the caller's OR list, without checking for
                    // duplicates.
                    if (_RequestListOr != null)
                        _RequestListOr.Add(_Requete);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                // After a logged failure the caller gets null, as if the token had not matched.
                filterDetail = null;
            }
            return filterDetail;
        }

        // Filtre KW de la liste des logs : col KW / KWNELIE
        protected override IDASQLTokenDetail FilterQuickTextSearchKeyword(IDAToken _Elem, IDAColumn _Colonne, List<string> _RequestListOr, bool _Recursive)
        {
            // Handles only the two keyword link columns; any other column returns null.
            string toSearch = string.Empty;
            string searchReq = string.Empty;
            string ftqSearchKey = string.Empty;

            IDASQLTokenDetail filterDetail = null;

            try
            {
                if (_Colonne.ColumnName == DAColumnName.KeywordTreeElemLogID || _Colonne.ColumnName == DAColumnName.KeywordLogID)
                {
                    if (_Elem.Type == DADetectFormatType.String)
                    {
                        // Quotes and apostrophes at both ends are trimmed, and inner apostrophes
                        // are doubled, before the value goes into SQL.
                        toSearch = ((String)_Elem.Value).ToString().Trim(new[] { '\"', '\'' }).Replace("'", "''");

                        switch (_Elem.Prefix)
                        {
                            // A leading quote gives a LIKE with a leading wildcard. The trailing
                            // wildcard is added only when the token also ends with a quote. The
                            // ampersand is the escape character used for the protected value.
                            case DAStringOption.Quote:
                                toSearch = FactoryPrivate.Instance.Token2SQL.FilterProtectValue(toSearch);
                                ftqSearchKey = "Value LIKE N'%" + toSearch + ((_Elem.Suffix == DAStringOption.Quote) ? "%" : "") + "' ESCAPE '&' ";
                                break;
                            case DAStringOption.Bracket:
                                // A bracket prefix asks for an exact match on the keyword value.
                                toSearch = FactoryPrivate.Instance.Token2SQL.FilterProtectValue(toSearch);
                                ftqSearchKey = "Value = '" + toSearch + "'";
                                break;
                            default:
                                // Values with special search characters go to the helper that
                                // builds the full-text criterion. Otherwise the value becomes one
                                // CONTAINS phrase.
                                if (FactoryPrivate.Instance.Token2SQL.ContainsMagicChaf(toSearch))
                                    ftqSearchKey = SQLHelper.GenerateFullTextCriteriaTrick("Value", toSearch, UseThesaurus, (_Elem.Suffix == DAStringOption.Quote));
                                else
                                {
                                    // A trailing quote turns the phrase into a prefix search; for
                                    // example abc becomes abc* before encoding.
                                    if (_Elem.Suffix == DAStringOption.Quote) toSearch += '*';
                                    ftqSearchKey = "contains(Value, '\"" + SQLHelper.EncodeFullText(toSearch) + "\"')";
                                }
                                break;
                        }
                        // The keyword condition is wrapped into a subquery from keyword IDs to
                        // LogIDs through LogKeyWordExtended.
                        if (_Colonne.ColumnName != DAColumnName.KeywordACTrackingID && _Colonne.ColumnName != DAColumnName.KEYWORDComponentGUID)
                            searchReq = "(SELECT LogKeyWordExtended.LogID FROM LogKeyWordExtended Where LogKeyWordExtended.KWID in (SELECT Keyword.ID FROM Keyword WHERE " + ftqSearchKey + "))";
                    }
                    else if (_Elem.Type == DADetectFormatType.TempData)
                    {
                        // A TempData token already holds a keyword ID, which is used as it stands.
                        searchReq = "(SELECT LogKeyWordExtended.LogID FROM LogKeyWordExtended WHERE LogKeyWordExtended.KWID = " + _Elem.Value + ")";
                    }
                    else if (_Elem.Type == DADetectFormatType.Int)
                    {
                        // An integer token is a KeywordTreeElem ID rather than a keyword ID.
                        if (_Recursive)
                        {
                            // The recursive form takes every element of the same tree whose
                            // Left/Right range lies within that node's range, the node itself
                            // included, and matches logs linked to any of their keywords.
                            searchReq = "(SELECT LogKeyWordExtended.LogID FROM LogKeyWordExtended WHERE LogKeyWordExtended.KWID IN (SELECT KWID FROM KeywordTreeElem WHERE [Left] >= (SELECT [Left] FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ") AND [Right] <= (SELECT [Right] FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ") AND KeywordTreeID = (SELECT KeywordTreeID FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ")))";
                        }
                        else
                        {
                            // Without recursion, only the keyword of that one tree element is
                            // matched.
                            searchReq = "(SELECT LogKeyWordExtended.LogID FROM LogKeyWordExtended WHERE LogKeyWordExtended.KWID = (SELECT KWID FROM KeywordTreeElem WHERE ID = " + _Elem.Value + "))";
                        }
                    }

                    if (!string.IsNullOrEmpty(searchReq))
                    {
                        filterDetail = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginGrid");
                        filterDetail.Operator = DASQLTokenDetailOperator.And;
                        filterDetail.SQL = searchReq;

                        // Unlike the timecode search, an identical subquery is not appended to the
                        // OR list twice.
                        if (_RequestListOr != null && !_RequestListOr.Contains(searchReq))
                            _RequestListOr.Add(searchReq);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                // After a logged failure the caller gets null.
                filterDetail = null;
            }
            return filterDetail;
        }

        /// <summary>
        /// Replaces the previous quick timecode search with a window around Log.TimeCodePrimary,
        /// stored in the TimecodeSearch group.
        /// </summary>
        public override void FilterQuickTCSearch(TimeCode _Tc)
        {
            TimeCode _TCMin = null;
            TimeCode _TCMax = null;
            string requestSearch = string.Empty;

            try
            {
                // clean up latest search
                FilterQuickTCSearchClear();

                // A null or empty timecode only clears the earlier search and adds no condition.
                if (_Tc != null && !_Tc.IsTCNull())
                {
                    // Clones are shifted so the caller's timecode is left unchanged.
                    _TCMax = (TimeCode)_Tc.Clone();
                    // The clone named _TCMax is moved back and _TCMin forward, and they are passed
                    // in that order, so the earlier time comes first. For 12:00:10 with a range of
                    // 10 the window is 12:00:00 to 12:00:20.
                    _TCMax.SubSecond((UInt64)(UInt32)DAStatic.Instance.UserManager.RangeForSearch);
                    _TCMin = (TimeCode)_Tc.Clone();
                    _TCMin.AddSecond((UInt64)(UInt32)DAStatic.Instance.UserManager.RangeForSearch);

                    // The date-aware comparison is used only when the searched timecode carries a
                    // date.
                    requestSearch = TimeCode.GetRequestBeween("Log.TimeCodePrimary", _TCMax, _TCMin, !_Tc.IsDateNull());

                    m_SQLWhere.Add(DAFiltersOrigin.TimecodeSearch, requestSearch);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }
        #endregion
    }
}
