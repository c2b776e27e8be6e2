using System;
using System.Collections.Generic;
using IpdDataObject;
using CLog = Log.CLog;

namespace MetadataManager
{
    /// <summary>
    /// The writing side of MetadataMgr: profiles with their field links, field definitions with
    /// their column, and the field values of one element. The values of a profile type live in its
    /// UF table (getTableName), one row per element keyed by the element's ID column (GetFKName).
    /// </summary>
    public partial class MetadataMgr
    {
        /// <summary>Saves the profile and its field links on a connection of its own.</summary>
        public bool SaveProfile(Profile _profile, List<ProfileUFs> _profileUFs)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr.SaveProfile", m_LogType);
                return SaveProfile(ipRemoteDb, _profile, _profileUFs);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
            finally
            {
                if (ipRemoteDb != null)
                    ipRemoteDb.Destroy();
            }
        }

        /// <summary>
        /// Saves the profile (a new one gets a Guid, as InsertProfile does, and its ID from the
        /// insert), then each field link, pointed at the profile's ID. False at the first failure.
        /// </summary>
        public bool SaveProfile(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, Profile _profile, List<ProfileUFs> _profileUFs)
        {
            try
            {
                if (_profile.Guid.IsNull)
                    _profile.Guid.Value = Guid.NewGuid();
                if (!_profile.SaveIntoDB(_ipRemoteDb, true))
                    return false;
                if (_profileUFs != null)
                {
                    foreach (ProfileUFs profileUF in _profileUFs)
                    {
                        profileUF.ProfileID.Value = _profile.ID.Value;
                        if (profileUF.UFProfileDefinition != null && !profileUF.UFProfileDefinition.ID.IsNull)
                            profileUF.UFProfileDefinitionID.Value = profileUF.UFProfileDefinition.ID.Value;
                        if (!profileUF.SaveIntoDB(_ipRemoteDb, true))
                            return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Saves a field definition under _columnName. A new definition also gets its column in the
        /// UF table of the profile type (its own table name when it has one), typed for _fieldType,
        /// unless the column is already there.
        /// </summary>
        public bool SaveUFProfileDefinition(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, UFProfileDefinition _definition, PROFILETYPE _profileType, string _columnName, UFTYPE _fieldType)
        {
            try
            {
                bool isInsert = _definition.ID.IsNull;
                _definition.ColumnName.Value = _columnName;
                if (!_definition.SaveIntoDB(_ipRemoteDb, true))
                    return false;
                if (!isInsert)
                    return true;
                string table = GetProfileFieldTable(_definition);
                if (table == "")
                    table = getTableName((byte)_profileType).Trim();
                if (table == "" || checkIfColumnExist(_ipRemoteDb, _columnName, table) > 0)
                    return true;
                int nbRows;
                return _ipRemoteDb.Update(out nbRows, "ALTER TABLE " + table + " ADD " + quoteColumnName(_columnName) + " " + GetSqlType(_fieldType))
                    == TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the current values of the fields for one element: per UF table, the row of the
        /// element is updated, or inserted when it has none. Profile values are stored typed
        /// (FromStringMetadatValueToObject), session values as text; a null value is stored NULL.
        /// </summary>
        public bool SaveValues(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, List<UFProfileDefinition> _fieldsProfile, List<UFSessionDefinition> _fieldsSession, int _IDElement, PROFILETYPE _type)
        {
            bool ok = true;
            try
            {
                string fk = GetFKName(_type);
                if (_fieldsProfile != null)
                {
                    Dictionary<string, List<UFProfileDefinition>> byTable = GetFieldsByTable(_fieldsProfile);
                    foreach (string table in byTable.Keys)
                    {
                        List<string> columns = new List<string>();
                        List<object> values = new List<object>();
                        foreach (UFProfileDefinition def in byTable[table])
                        {
                            columns.Add(def.ColumnName.Value);
                            object value = def.CurrentValue.IsNull ? null : FromStringMetadatValueToObject(def.CurrentValue.Value, (UFTYPE)(byte)def.FieldType.Value);
                            values.Add(value ?? DBNull.Value);
                        }
                        ok &= SaveRow(_ipRemoteDb, table == "" ? getTableName((byte)_type).Trim() : table, fk, _IDElement, columns, values);
                    }
                }
                if (_fieldsSession != null)
                {
                    Dictionary<string, List<UFSessionDefinition>> byTable = GetFieldsByTable(_fieldsSession, _type);
                    foreach (string table in byTable.Keys)
                    {
                        List<string> columns = new List<string>();
                        List<object> values = new List<object>();
                        foreach (UFSessionDefinition def in byTable[table])
                        {
                            columns.Add(def.ColumnName.Value);
                            values.Add(def.CurrentValue.IsNull ? (object)DBNull.Value : def.CurrentValue.Value);
                        }
                        ok &= SaveRow(_ipRemoteDb, table, fk, _IDElement, columns, values);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                ok = false;
            }
            return ok;
        }

        /// <summary>UPDATE t SET c1 = @1, ... WHERE fk = @n+1; INSERT when no row was updated.</summary>
        private bool SaveRow(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, string _table, string _fk, int _IDElement, List<string> _columns, List<object> _values)
        {
            if (_table == "" || _fk == "" || _columns.Count == 0)
                return false;
            List<object> parameters = new List<object>(_values);
            parameters.Add(_IDElement);
            string set = "";
            for (int i = 0; i < _columns.Count; i++)
                set += (i == 0 ? "" : ", ") + _columns[i] + " = @" + (i + 1);
            int nbRows;
            if (_ipRemoteDb.Update(out nbRows, "UPDATE " + _table + " SET " + set + " WHERE " + _fk + " = @" + parameters.Count, parameters.ToArray())
                != TorvoLinReturnCode.General.Default.OK)
                return false;
            if (nbRows > 0)
                return true;
            string names = _fk, places = "@" + parameters.Count;
            for (int i = 0; i < _columns.Count; i++)
            {
                names += ", " + _columns[i];
                places += ", @" + (i + 1);
            }
            return _ipRemoteDb.Insert(out nbRows, "INSERT INTO " + _table + " (" + names + ") VALUES (" + places + ")", parameters.ToArray())
                == TorvoLinReturnCode.General.Default.OK;
        }

        /// <summary>The column of a UF table that holds the ID of its element, by profile type.</summary>
        public string GetFKName(PROFILETYPE _type)
        {
            switch (_type)
            {
                case PROFILETYPE.ASSET: return "AssetID";
                case PROFILETYPE.PLAYLIST: return "PlaylistID";
                case PROFILETYPE.LOGSHEET: return "LogsheetID";
                case PROFILETYPE.LOG: return "LogID";
                case PROFILETYPE.BIN: return "BinID";
                case PROFILETYPE.TIMELINE: return "TimelineID";
            }
            CLog.Log.AddError(m_LogType, "MetadataMgr - GetFKName - Incorrect profile type");
            return "";
        }

        /// <summary>Profile fields grouped by the table their definition names ("" for none).</summary>
        public Dictionary<string, List<UFProfileDefinition>> GetFieldsByTable(List<UFProfileDefinition> _fields)
        {
            Dictionary<string, List<UFProfileDefinition>> result = new Dictionary<string, List<UFProfileDefinition>>();
            foreach (UFProfileDefinition def in _fields)
            {
                string table = GetProfileFieldTable(def);
                if (!result.ContainsKey(table))
                    result.Add(table, new List<UFProfileDefinition>());
                result[table].Add(def);
            }
            return result;
        }

        /// <summary>Session fields grouped by their table for the profile type; fields without one are left out.</summary>
        public Dictionary<string, List<UFSessionDefinition>> GetFieldsByTable(List<UFSessionDefinition> _fields, PROFILETYPE _type)
        {
            Dictionary<string, List<UFSessionDefinition>> result = new Dictionary<string, List<UFSessionDefinition>>();
            foreach (UFSessionDefinition def in _fields)
            {
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> tableName = null;
                switch (_type)
                {
                    case PROFILETYPE.ASSET: tableName = def.AssetTableName; break;
                    case PROFILETYPE.BIN: tableName = def.BinTableName; break;
                    case PROFILETYPE.LOG: tableName = def.LogTableName; break;
                    case PROFILETYPE.LOGSHEET: tableName = def.LogSheetTableName; break;
                    case PROFILETYPE.PLAYLIST: tableName = def.PlaylistTableName; break;
                    case PROFILETYPE.TIMELINE: tableName = def.TimeLineTableName; break;
                }
                if (tableName == null || tableName.IsNull || tableName.Value.Trim() == "")
                    continue;
                string table = tableName.Value.Trim();
                if (!result.ContainsKey(table))
                    result.Add(table, new List<UFSessionDefinition>());
                result[table].Add(def);
            }
            return result;
        }

        private static string GetProfileFieldTable(UFProfileDefinition _definition)
        {
            return _definition.AssetTableName.IsNull ? "" : _definition.AssetTableName.Value.Trim();
        }

        /// <summary>The SQL type of a field's column, as the values are read back (ObtainStringFromDatareader).</summary>
        private static string GetSqlType(UFTYPE _type)
        {
            switch (_type)
            {
                case UFTYPE.MEMO: return "nvarchar(1024)";
                case UFTYPE.DATE: return "datetime";
                case UFTYPE.NUMBER: return "int";
                case UFTYPE.TC: return "bigint";
                default: return "nvarchar(64)";
            }
        }
    }
}
