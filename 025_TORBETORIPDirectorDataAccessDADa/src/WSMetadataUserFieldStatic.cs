/*
 * Loads user-field definitions from UFProfileDefinition and attaches their combo values from
 * UFComboFieldValue. GetUFProfileDetailFromHeader runs the definition query built by
 * GetRequestUFMetadata and maps each row with LoadFromMetadataUserField into a dictionary keyed by
 * definition ID. It then calls LoadComboValuesFromUFList, which runs the GetRequestComboValues
 * query and appends each value to the matching definition. Each query opens its own connection,
 * and the reader and connection are released in finally blocks, with exceptions logged rather than
 * rethrown.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    class WSMetadataUserFieldStatic : IDAWSMetadataUserFieldStatic
    {
        #region Members      
        /// <summary>
        /// Category string used for every log call and connection request in this class.
        /// </summary>
        protected string m_LogType = "DADataObject";
        #endregion
        #region Methods

        /// <summary>
        /// Returns the definitions whose FieldName is in _ListHeader, or all definitions not marked
        /// ToBeDeleted when the list is null or empty. Each comes with its combo values.
        /// </summary>
        public ReturnCodeGeneric<List<IDAWSMetadataUserField>> GetUFProfileDetailFromHeader(List<string> _ListHeader)
        {
            ReturnCodeGeneric<List<IDAWSMetadataUserField>> RC;
            List<IDAWSMetadataUserField> ListMetadataUserFieldAPI = null;
            Dictionary<int, IDAWSMetadataUserField> UFAndIPID = null;
            IInfraRemoteDb wiInfraRemoteDb = null;
            SqlDataReader sqlReader = null;

            RC = new ReturnCodeGeneric<List<IDAWSMetadataUserField>>(null);
            try
            {
                wiInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUFProfileDetailFromHeader", m_LogType);
                // Select's result is compared with ReturnCode.OK here, and the reader is
                // null-checked before use.
                if (wiInfraRemoteDb.Select(ref sqlReader, GetRequestUFMetadata(_ListHeader))  == ReturnCode.OK)
                {
                    if(sqlReader != null)
                    {
                        ListMetadataUserFieldAPI = new List<IDAWSMetadataUserField>();
                        UFAndIPID = new Dictionary<int, IDAWSMetadataUserField>();

                        while (sqlReader.Read())
                        {
                            IDAWSMetadataUserField udpate = DAFactory.Instance.CreateIDAWSMetadataUserField("GetUFProfileDetailFromHeader");
                            // The loader returns the row's ID, which becomes the dictionary key
                            // that combo rows are matched against.
                            int IDProfilDef = LoadFromMetadataUserField(udpate, sqlReader);                  
                            // Dictionary.Add throws on a repeated ID. That exception is caught
                            // below, and the value is left null.
                            UFAndIPID.Add(IDProfilDef, udpate);

                        }

                        ReturnCode comboRC;
                        // With no header filter, combo values are fetched without a UFID list.
                        // Rows for IDs not in the dictionary are dropped by ContainsKey, so the
                        // result is the same as a filtered fetch.
                        if (_ListHeader == null || _ListHeader.Count == 0)
                        {
                            comboRC = LoadComboValuesFromUFList(ref UFAndIPID, true);
                        }
                        else
                        {
                            comboRC = LoadComboValuesFromUFList(ref UFAndIPID, false);
                        }

                        foreach (KeyValuePair<int, IDAWSMetadataUserField> udpate in UFAndIPID)
                        {
                            ListMetadataUserFieldAPI.Add(udpate.Value);
                        }
                        // If the combo load fails, the definitions are discarded and ReturnValue
                        // stays null, so callers never get definitions with missing combo values
                        // marked OK.
                        if (comboRC == ReturnCode.OK)
                        {
                            RC.ReturnValue = ListMetadataUserFieldAPI;
                            RC.ReturnCode = ReturnCode.OK;
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (wiInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(wiInfraRemoteDb);
                        wiInfraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return RC;
        }

        /// <summary>
        /// Appends combo values to the definitions in the dictionary. The dictionary object is
        /// changed in place and never replaced. Returns OK once Select succeeds, even if no rows
        /// match.
        /// </summary>
        public ReturnCode LoadComboValuesFromUFList(ref Dictionary<int, IDAWSMetadataUserField> _UFandIPID, bool _ChargeAll)
        {
            ReturnCode RC = ReturnCode.NOT_OK;
            IInfraRemoteDb wiInfraRemoteDb = null;
            SqlDataReader sqlReader = null;

            try
            {
                // The keys become the UFID filter. An empty dictionary yields an empty list, which
                // adds no WHERE clause and fetches every combo row, all of which are then dropped.
                List<int> ListID = new List<int>();

                foreach (KeyValuePair<int, IDAWSMetadataUserField> udpate in _UFandIPID)
                {
                    ListID.Add(udpate.Key);
                }

                wiInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadComboValuesFromUFList", m_LogType);
                if (wiInfraRemoteDb.Select(ref sqlReader, GetRequestComboValues(ListID, _ChargeAll)) == ReturnCode.OK)
                {
                    if (sqlReader != null)
                    {
                        while (sqlReader.Read())
                        {
                            // Ordinals 0 and 1 match the [UFID],[Value] order of the SELECT built
                            // by GetRequestComboValues.
                            int ID = sqlReader.GetInt32(0);
                            string Value = sqlReader.GetString(1);
                            // Values for IDs that were not loaded, such as fields marked
                            // ToBeDeleted when everything is fetched, are skipped.
                            if (_UFandIPID.ContainsKey(ID))
                            {

                                // Lists are created on the first value, so fields with no combo
                                // values keep a null ComboValues.
                                if (_UFandIPID[ID].ComboValues == null)
                                {
                                    _UFandIPID[ID].ComboValues = new List<string>();
                                }
                                _UFandIPID[ID].ComboValues.Add(Value);
                            }
                        }
                    }
                    RC = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (wiInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(wiInfraRemoteDb);
                        wiInfraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return RC;
        }
        /// <summary>
        /// Copies the known columns onto the definition and returns its ID, or -1 when the ID
        /// column is absent or NULL.
        /// </summary>
        public int LoadFromMetadataUserField(IDAWSMetadataUserField _MetadataUserField, SqlDataReader _Reader)
        {
            int ID = -1;
            try
            {
                // A single try covers the whole loop, so one unreadable column stops the remaining
                // columns, and the ID read so far is still returned.
                for (int i = 0; i < _Reader.FieldCount; i++)
                {
                    if (!_Reader.IsDBNull(i))
                    {
                        switch (_Reader.GetName(i))
                        {
                            case "ID":
                                ID = _Reader.GetInt32(i);
                                break;
                            case "FieldName":
                                _MetadataUserField.Header = _Reader.GetString(i);
                                break;
                            case "Description":
                                _MetadataUserField.Description = _Reader.GetString(i);
                                break;
                            case "FieldType":
                                _MetadataUserField.Type = (CIPRemoteConstants.UFType)_Reader.GetByte(i);
                                break;
                            case "CreationDate":
                                _MetadataUserField.CreationDate = _Reader.GetDateTime(i);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ID;
        }



        /// <summary>
        /// Builds the definition query. For example, ["A","B'C"] gives " WHERE FieldName IN
        /// (N'A',N'B''C')". A null or empty list keeps "WHERE 1=1".
        /// </summary>
        public string GetRequestUFMetadata(List<string> _ListHeaderName)
        {
            string request = string.Empty;
            // "WHERE 1=1" lets "AND ToBeDeleted=0" be appended whether or not a name filter is
            // added.
            string where = "WHERE 1=1";
            try
            {

                if (_ListHeaderName != null && _ListHeaderName.Count > 0)
                {
                    where = " WHERE FieldName IN (";
                    // Each name becomes a quoted Unicode literal with a comma after it, and
                    // TrimEnd then removes the last comma. A null name throws on Replace, and
                    // string.Empty is returned.
                    foreach (string name in _ListHeaderName)
                    {
                        where +=  "N'" + name.Replace("'", "''") + "',";
                    }
                    where = where.TrimEnd(',') + ")";

                }

                request = string.Format("Select ID, FieldName, FieldType, Description, CreationDate FROM UFProfileDefinition {0} AND ToBeDeleted=0 ORDER BY ID ",where);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return request;
        }

        /// <summary>
        /// Builds the combo-value query. For example, IDs [3,7] with _ChargeAll false give " WHERE
        /// UFID IN ('3','7')", with each ID written as a quoted literal.
        /// </summary>
        public string GetRequestComboValues(List<int> _ListComboUFID, bool _ChargeAll)
        {
            string request = string.Empty;
            string where = string.Empty;

            try
            {
                // The filter is dropped when _ChargeAll is set or when the list is null or empty,
                // so every combo row is selected.
                if(_ListComboUFID != null && _ListComboUFID.Count > 0 && !_ChargeAll)
                {
                    where = " WHERE UFID IN (";
                    foreach(int ID in _ListComboUFID)
                    {
                        where += "'" + ID.ToString() + "',";
                    }
                    where = where.TrimEnd(',') + ")";
                }

                // DISTINCT collapses repeated (UFID, Value) pairs, so a value appears once in a
                // field's list.
                request = string.Format("Select Distinct [UFID],[Value] FROM UFComboFieldValue {0} ORDER BY UFID", where);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return request;
        }

        #endregion
    }
}
