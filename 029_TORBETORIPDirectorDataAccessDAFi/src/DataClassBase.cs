/*
 * Builds and runs SQL SELECT queries that fill grid rows for one data element type, and turns the
 * raw values of user fields into display text. GetDatas starts from the main table and primary key
 * and adds one select item per column field. Subclasses then get a turn through AddSpecialColumn,
 * the shared join lookup adds the joins, and m_WhereClause plus UserClause supply the conditions.
 * Each reader record goes to the abstract CreateRowByReader with a name-to-ordinal map, which
 * GetIndexColumnName and DecodeUserfield resolve against. DisplayUF adds user-field columns for a
 * set of profile IDs, which GetCurrentProfile derives from the current user according to Type.
 * Failures are logged rather than thrown, so callers get empty or partial results.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;

    using TORBETOR.IPDirector;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
    using TORBETOR.IPDirector.DataAccess;

    /// <summary>
    /// Shared query machinery for filter data classes; subclasses supply the child type, the column
    /// sets, the child lookup and the conversion from a reader record into a row.
    /// </summary>
    internal abstract class DataClassBase : IDADataClass, IDAListTypeElem, IDisposable
    {
        /// <summary>
        /// Created in the constructor and started at the beginning of every GetDatas call.
        /// </summary>
        protected IPCounter m_Counter;
        /// <summary>
        /// Key column of the main table; GetDatas selects it as the first column and filters it
        /// with the IN list of requested IDs.
        /// </summary>
        protected string m_MainPKName;
        protected bool m_IsBin;
        protected string   m_MainTableName;

        /// <summary>
        /// Stripped from both ends of a value by GetKeywordString before it splits keywords.
        /// </summary>
        protected static char RECORD_SEPARATOR = '³';
        /// <summary>
        /// Placed between keywords in GetKeywordString output, followed by a space.
        /// </summary>
        static protected string KeywordSeparator = ";";
        protected static String m_LogType = "DAFilter";

        #region Public Properties
        public int Level { get; set; }
        public bool IsLastLevel { get; set; }
        public int DisplayOrder { get; protected set; }
        public DAElementType Type { get; protected set; }
        public CIPRemoteConstants.PluginGridType CurrentPlugin { get; protected set; }

        /// <summary>
        /// Appended as the last AND condition of every GetDatas query; the default is always true,
        /// so only overrides restrict the rows.
        /// </summary>
        protected virtual string UserClause
        {
            get
            {
                return " 1=1 ";
            }
        }

        #endregion

        #region Attributes
        /// <summary>
        /// Conditions copied into each GetDatas query and joined with AND; GetDatas works on a
        /// copy, so additions made by AddSpecialColumn do not stay here.
        /// </summary>
        protected List<string> m_WhereClause = new List<string>();
        #endregion

        /// <summary>
        /// Any exception is logged and not rethrown, so members assigned after the failing
        /// statement keep their default values.
        /// </summary>
        protected DataClassBase(DAElementType _type, CIPRemoteConstants.PluginGridType _currentPlugin,  string _mainTable, string _mainPKName, int _level, bool _isLastLevel, int _displayOrder, bool _isBin)
        {
            try
            {
                Type = _type;
                CurrentPlugin = _currentPlugin;
                m_MainTableName = _mainTable;
                m_MainPKName = _mainPKName;
                Level = _level;
                IsLastLevel = _isLastLevel;
                DisplayOrder = _displayOrder;
                m_IsBin = _isBin;
                m_Counter = new IPCounter();
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #region IDisposable Membres
        public virtual void Dispose() { }
        #endregion

        public abstract DAElementType GetTypeSon();

        /// <summary>
        /// Returns one row per requested ID that passes the filters, in reader order; if
        /// _listColumn is null no query runs and the list is empty. _idBin only matters when the
        /// bin element text column is present and the ID is positive.
        /// </summary>
        public virtual List<IDAGridManagedData> GetDatas(IDAListColumn _listColumn, List<IDAManagedDataIndexGridElement> _indexElement, bool _showOffline, int _idBin = -1)
        {
            // Set when the bin element text column is requested; together with a positive _idBin
            // it adds the bin subtree filter.
            bool isSlectiveBinDisplay = false;
            IInfraRemoteDb cnx = null;

            List<string> listFrom = new List<string>();
            List<string> listWhere = new List<string>();
            SqlDataReader reader = null;
            List<IDAGridManagedData> list_row = new List<IDAGridManagedData>();
            Dictionary<string, int> columnPosition = new Dictionary<string, int>();

            System.Text.StringBuilder request = new StringBuilder();

            try
            {
                cnx = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDatas",m_LogType);

                m_Counter.StartCounter();
                // The main table is seeded so that the join lookup and AddSpecialColumn can see
                // it; it is skipped later when extra FROM entries are written.
                listFrom.Add(m_MainTableName.Trim());
                listWhere.AddRange(m_WhereClause);

                // The primary key is always the first selected column, ahead of every field added
                // below.
                request.Append("SELECT ").Append(m_MainTableName).Append(".");
                request.Append(m_MainPKName).Append(" ");

                if (_listColumn != null)
                {
                    List<IDAColumnField> listField;
                    foreach (Column col in _listColumn)
                    {
                        if (col.ColumnName == DAColumnName.PRIVATE_BINELEMENT_TEXT)
                        {
                            isSlectiveBinDisplay = true;
                        }

                        listField = col.Field;
                        // When offline display is asked for and the column has an offline variant,
                        // its offline fields replace the normal ones.
                        if (_showOffline && col.IsFieldOffline)
                        {
                            listField = col.FieldOffline;
                        }
                        foreach (IDAColumnField field in listField)
                        {
                            // Computed fields need an alias; user-field columns are aliased as UF
                            // followed by the column name, a prefix that DecodeUserfield also uses
                            // when it looks up its value.
                            if (field.Function != string.Empty)
                            {
                                if (col.Origin == DAColumnOrigin.USERFIELD)
                                {
                                    request.Append(", ").Append(field.Function).Append(" AS UF").Append(col.ColumnName);
                                }
                                else
                                {
                                    request.Append(", ").Append(field.Function).Append(" AS ").Append(field.Name);
                                }
                            }
                            else if (field.Table != string.Empty && field.Name != string.Empty)
                            {
                                request.Append(", ").Append(field.Table).Append(".").Append(field.Name);
                            }
                            else if (field.Name != string.Empty)
                            {
                                request.Append(", ").Append(field.Name);
                            }
                            else
                            {
                                // A field with neither function nor name is logged and left out of
                                // the select list, so the query still runs without it.
                                InfraStaticPublic.Instance.Log.AddCritical(m_LogType, string.Format("Column without field name - Name: {0} - Displayed name: {1}", col.Name, col.DisplayedName));
                            }
                        }
                    }
                    string requestDataColumnInformation = request.ToString();
                    // Subclasses receive the select text built so far, may append columns and add
                    // tables or conditions to the two lists, and the returned text replaces the
                    // request.
                    string specialRequest = AddSpecialColumn(requestDataColumnInformation, listFrom, listWhere);
                    request = new StringBuilder();
                    request.Append(specialRequest);


                    // Join entries are written after the main table separated only by spaces, not
                    // commas, so each entry must carry its own join syntax.
                    FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnsVisible(m_MainTableName, _listColumn, listFrom);

                    request.Append(" FROM ").Append(m_MainTableName);
                    foreach (string table in listFrom)
                    {
                        // Names are compared trimmed, so the main table is not written twice even
                        // if its stored name has padding.
                        if(table.Trim() != m_MainTableName.Trim())
                        {
                            if(!string.IsNullOrWhiteSpace(table))
                            { request.Append(" ").Append(table).Append(" "); }
                        }
                    }


                    // The always-true opening lets every later condition start with AND, including
                    // when listWhere is empty.
                    request.Append(" WHERE (1=1) ");
                    foreach (string where in listWhere)
                    {
                        request.Append(" AND ").Append(where).Append(" ");
                    }



                    // Restricts results to the requested IDs; for IDs 4, 7 and 9 the loop writes
                    // IN (4, 7, 9), with commas only between items.
                    request.Append(" AND ").Append(m_MainTableName).Append(".").Append(m_MainPKName).Append(" IN (");

                    for (int i = 0; i < _indexElement.Count; i++)
                    {
                        request.Append(_indexElement[i].ID);
                        if (i + 1 < _indexElement.Count)
                        {
                            request.Append(", ");
                        }
                    }
                    request.Append(")");


                    if (isSlectiveBinDisplay && _idBin > 0)
                    {
                        // Bins form a nested set: b1 lies inside b2 when its Left and Right fall
                        // within b2's, so this keeps elements of bin _idBin and of every bin
                        // beneath it. The condition refers to BinElem, so that name must already
                        // appear among the FROM entries.
                        request.Append(" AND BinElem.BinID IN (SELECT b1.ID FROM Bin b1 WHERE EXISTS(SELECT 0 FROM Bin b2 WHERE b2.ID = ").Append(_idBin).Append(" AND b1.[Left]>=b2.[Left] AND b1.[Right]<=b2.[Right]))");
                    }


                    request.Append(" AND ").Append(UserClause);

                    if (cnx.Select(ref reader, request.ToString(), new object[] { }) == ReturnCode.OK)
                    {
                        if (reader != null && reader.HasRows)
                        {
                            // Maps each result column name to its first ordinal; a repeated name
                            // keeps the position of its first occurrence.
                            for (int index = 0; index < reader.FieldCount; index++)
                            {
                                if (!columnPosition.ContainsKey(reader.GetName(index)))
                                {
                                    columnPosition.Add(reader.GetName(index), index);
                                }
                            }
                            while (reader.Read())
                            {
                                // Each record becomes a row through the subclass, which receives
                                // the same column set and offline flag used to build the select
                                // list.
                                list_row.Add(CreateRowByReader(reader, _listColumn, columnPosition, _showOffline));
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The failing query text is logged; rows already read are still returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex, "This query failed: " + request.ToString());
            }
            finally
            {
                // The reader is closed before the connection is handed back to the factory,
                // whether the query worked or not.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (cnx != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(cnx);
                        cnx = null;
                    }
                }
                catch (System.Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }
            return list_row;
        }

        /// <summary>
        /// Normalises a separated keyword list, e.g. "³a ;b³" with ';' gives "a; b": outer
        /// separators are stripped, each piece loses trailing spaces only, and pieces are joined
        /// with "; ". A null value is returned as null.
        /// </summary>
        public string GetKeywordString(string _Value, char _sep)
        {
            string strmodel = _Value;
            try
            {
                if (_Value != null)
                {
                    string trimStart = _Value.TrimStart(RECORD_SEPARATOR);
                    _Value = trimStart.TrimEnd(RECORD_SEPARATOR);

                    strmodel = "";
                    string prefix = _Value;
                    string kw;

                    int idx = prefix.IndexOf(_sep);
                    while (idx >= 0)
                    {
                        kw = prefix.Substring(0, idx);
                        kw = kw.TrimEnd(' ');
                        // Keeps everything after the separator for the next pass; a separator at
                        // the very end leaves an empty last piece.
                        prefix = prefix.Substring(idx + 1, prefix.Length - (idx + 1));
                        strmodel += kw + KeywordSeparator + " ";
                        idx = prefix.IndexOf(_sep);
                    }
                    kw = prefix;
                    kw = kw.TrimEnd(' ');
                    strmodel += kw;
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On error the value is returned with the outer separators already stripped, if
                // that step had run.
                strmodel = _Value;
            }
            return strmodel;
        }

        public abstract IDAListColumn GetListAvailableColumn();

        public abstract IDAListColumn GetListDefaultColumn();

        public abstract System.Collections.Generic.List<IDAManagedDataIndexGridElement> GetListSon(int _Id, IDAListColumn _SonListColumn, bool _showOffline, bool _ForceRetrieveResult);

        /// <summary>
        /// Hook for subclasses to extend the select list, tables and conditions; the default leaves
        /// the request unchanged.
        /// </summary>
        protected virtual string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            return _Request;
        }

        /// <summary>
        /// Returns an empty string when the UF-prefixed column is not in the result. DATETIME
        /// values are reformatted, TIMECODE values are rebuilt from their stored integer, and every
        /// other type is returned as its raw text.
        /// </summary>
        protected virtual object DecodeUserfield(SqlDataReader _Reader, UserfieldColumn _UFColumn, Dictionary<string, int> _ColumnPosition)
        {
            string Result = "";
            try
            {
                int index = GetIndexColumnName("UF" + _UFColumn.Name.ToString(), _ColumnPosition);
                if (index >= 0)
                {
                    // A database null converts to an empty string, so the empty checks below also
                    // cover null values.
                    Result = _Reader.GetValue(index).ToString();
                    switch (_UFColumn.UFDefinition.FieldType.Value)
                    {
                        case CIPRemoteConstants.UFType.DATETIME:
                            try
                            {
                                if (Result != "")
                                {
                                    Result = System.Convert.ToDateTime(Result).IPD_ToTORBETORDateString();
                                }
                            }
                            catch
                            {
                                // An unparsable date is shown as empty text.
                                Result = "";
                            }
                            break;

                        case CIPRemoteConstants.UFType.TIMECODE:
                            try
                            {
                                TimeCode tc = null;
                                if (Result != "")
                                {
                                    tc = new TimeCode();
                                    if (Result != null)
                                    {
                                        tc.FromDB(System.Convert.ToUInt64(Result));
                                    }
                                    Result = tc.ToString();
                                }
                            }
                            catch
                            {
                                // A timecode that cannot be converted is shown as the localised
                                // not-available string.
                                Result = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                            }
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return Result;
        }

        /// <summary>
        /// Replaces any existing user-field columns with those of the given profiles, using this
        /// instance's own Type.
        /// </summary>
        public virtual void DisplayUF(int[] _ListProfilIDs, IDAListColumn _ListColumn)
        {
            DisplayUF(_ListProfilIDs, _ListColumn, true, this.Type);
        }
        /// <summary>
        /// Adds one column per user-field definition linked to the given profiles, in the profiles'
        /// display order. Non-positive profile IDs are left out, and nothing happens when the array
        /// is null or empty.
        /// </summary>
        public virtual void DisplayUF(int[] _ListProfilIDs, IDAListColumn _ListColumn, bool _ClearUF, DAElementType _Type)
        {
            string request = string.Empty;
            IInfraRemoteDb cnx = null;
            SqlDataReader reader = null;

            try
            {
                if ((_ListProfilIDs != null) && (_ListProfilIDs.Length > 0))
                {
                    request = "SELECT ProfileUFs.UFProfileDefinitionID ";
                    request += "FROM [Profile], ProfileUFs, UFProfileDefinition ";
                    request += "WHERE Profile.ID IN (";

                    for (int i = 0; i < _ListProfilIDs.Length; i++)
                    {
                        if (_ListProfilIDs[i] > 0)
                        {
                            request += _ListProfilIDs[i].ToString() + ",";
                        }
                    }
                    // Drops the comma left after the last ID written by the loop.
                    request = request.TrimEnd(',');

                    request += ") AND  Profile.ID = ProfileUFs.ProfileId ";
                    request += "AND ProfileUFs.UFProfileDefinitionID = UFProfileDefinition.ID ";
                    request += "ORDER BY ProfileUFs.DisplayOrder;";

                    cnx = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DisplayUF",m_LogType);

                    if (cnx.Select(ref reader, request) == ReturnCode.OK)
                    {
                        // Existing user-field columns are removed only after the query succeeds,
                        // so a failed query leaves the column set untouched.
                        if (_ClearUF)
                        {
                            _ListColumn.RemoveUFColumn();
                        }

                        while (reader.Read())
                        {
                            // Update list columnb
                            _ListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(reader.GetInt32(0), 0, _Type));
                        }
                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (cnx != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(cnx);
                        cnx = null;
                    }
                }
                catch (System.Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }
        }

        /// <summary>
        /// Collects the profile IDs active for the current user and this Type: AK and logsheet
        /// profiles for logsheets, the asset profile for buckets and assets, the playlist profile
        /// for playlists and the timeline profile for clips. Other types, unset or non-positive IDs
        /// and failed loads add nothing, which leaves the list empty.
        /// </summary>
        protected List<int> GetCurrentProfile()
        {
            IDAUserSessionProfiles userSession = null;
            List<int> CurrentProfileIDs = null;

            try
            {
                CurrentProfileIDs = new List<int>();
                if (Type == DAElementType.LOGSHEET)
                {
                    ReturnCodeGeneric<IDALogsheetMetaProfile> result = DAStatic.Instance.MetadataStatic.LoadCurrentMetaProfile(DAStatic.Instance.UserManager.UserID);

                    if (result != null && result.ReturnCode == ReturnCode.OK && result.ReturnValue != null)
                    {
                        if (!result.ReturnValue.AKProfileID.IsNull && result.ReturnValue.AKProfileID.Value > 0)
                        {
                            CurrentProfileIDs.Add(result.ReturnValue.AKProfileID.Value);
                        }
                        if (!result.ReturnValue.LogsheetProfileID.IsNull && result.ReturnValue.LogsheetProfileID.Value > 0)
                        {
                            CurrentProfileIDs.Add(result.ReturnValue.LogsheetProfileID.Value);
                        }
                    }
                }
                else
                {
                    userSession = DAFactory.Instance.CreateIDAUserSessionProfiles("DataClassBase");
                    // The user ID has to be set before LoadFromDB, which loads that user's session
                    // profiles.
                    userSession.UserID.Value = DAStatic.Instance.UserManager.UserID;
                    if (userSession.LoadFromDB(false))
                    {
                        switch (Type)
                        {
                            case DAElementType.BUCKET:
                            case DAElementType.ASSET:
                                if (!userSession.AssetProfile.IsNull && userSession.AssetProfile.Value > 0)
                                {
                                    CurrentProfileIDs.Add(userSession.AssetProfile.Value);
                                }
                                break;
                            case DAElementType.PLAYLIST:
                                if (!userSession.PlaylistProfile.IsNull && userSession.PlaylistProfile.Value > 0)
                                {
                                    CurrentProfileIDs.Add(userSession.PlaylistProfile.Value);
                                }
                                break;
                            case DAElementType.CLIP:
                                if (!userSession.TimeLineProfile.IsNull && userSession.TimeLineProfile.Value > 0)
                                {
                                    CurrentProfileIDs.Add(userSession.TimeLineProfile.Value);
                                }
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return CurrentProfileIDs;
        }

        /// <summary>
        /// Returns a column list built for this instance's Level and Type.
        /// </summary>
        public virtual IDAListColumn GetStaticColumns()
        {
            return DAFactory.Instance.CreateFilterIDAListColumn("DataClassBase", Level, Type);

        }

        public abstract IDAGridManagedData CreateRowByReader(SqlDataReader _Reader, IDAListColumn _SonListColumn, Dictionary<string, int> _ColumnPosition, bool _showOffline);

        /// <summary>
        /// Resolves a column name to its reader ordinal, ignoring square brackets, so "[UFTitle]"
        /// matches "UFTitle". It returns -1 when the name is missing, and also when a null name or
        /// map makes the lookup throw, since the exception is logged.
        /// </summary>
        public static int GetIndexColumnName(string _Name, Dictionary<string, int> _ColumnPosition)
        {
            int result = -1;
            string temp = "";
            try
            {
                temp = _Name.Replace("[", "").Replace("]", "");
                if (!_ColumnPosition.TryGetValue(temp, out result))
                {
                    result = -1;
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return result;
        }
    }
}
