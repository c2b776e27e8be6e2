/*
 * Reads, clears and rewrites the values stored for user-defined profile fields, and lists the
 * per-type user-field tables, all through SQL. Most methods follow one pattern: create a
 * connection through InfraFactoryDataAccess, query only while its Status is CONNECTED, and
 * otherwise return NONE_DATABASE_CONNECTED. Their finally block hands the connection to Destroy on
 * every exit, including the early returns. Some reads run their query through SelectFromDB on a
 * combo-value object instead of the connection. The only shared state used is m_LogType, which is
 * passed to every log call and factory.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// DAMetaDataStaticInternal
    /// </summary>
    internal partial class MetaDataStatic : IDAMetaDataStaticInternal, IDAMetaDataStatic
    {
        #region IDAMetaData
        /// <summary>
        /// Returns the distinct Value strings stored for one field definition across all profiles,
        /// sorted alphabetically, because the query has no ProfileID filter. On success ReturnValue
        /// is a new list, which is empty when no rows match.
        /// </summary>
        public ReturnCodeGeneric<List<string>> GetAllPossibleValues(int _UFProfileDefinitionID)
        {
            IInfraRemoteDb databaseConnection = null;
            SqlDataReader reader = null;
            // Starts as NOT_OK with a null list. Only the success branch replaces the list, so
            // every failure path hands back null.
            ReturnCodeGeneric<List<string>> returnCodeGeneric = new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);
            List<string> returnValue = null;
            try
            {
                // The connection is created inside the try, so the finally below destroys it
                // whichever way the method leaves.
                databaseConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllPossibleValues", this.m_LogType);
                if (databaseConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    // The id is an int formatted into the text. For example, 12 gives "... WHERE
                    // UFID = 12 ORDER BY [Value];".
                    string requestSelect = "SELECT DISTINCT [Value] FROM UFComboFieldValue WHERE UFID = " + _UFProfileDefinitionID.ToString() + " ORDER BY [Value];";
                    if (databaseConnection.Select(ref reader, requestSelect) == ReturnCode.OK)
                    {
                        returnValue = new List<string>();
                        while (reader.Read())
                        {
                            // Column 0 is the only column selected.
                            returnValue.Add(reader.GetString(0));
                        }
                        returnCodeGeneric.ReturnValue = returnValue;
                        returnCodeGeneric.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - GetAllPossibleValues - error ");
                        returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK;
                        // This early return still runs the finally block, so the reader and
                        // connection are released.
                        return returnCodeGeneric;
                    }
                }
                else
                {
                    // No query is run, and the list stays null.
                    returnCodeGeneric.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // The reader is disposed before the connection is handed to Destroy, and each
                    // is nulled after release.
                    if (reader != null)
                    {
                        reader.Dispose();
                        reader = null;
                    }
                    if (databaseConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(databaseConnection);
                        databaseConnection = null;
                    }
                }
                catch (Exception exception2)
                {
                    // Cleanup failures are only logged, so they never replace the return code
                    // already set.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception2);
                }
            }
            return returnCodeGeneric;
        }
        /// <summary>
        /// Returns full combo-value rows for one field definition ordered by [Order]. The default
        /// _ProfileID of -1 selects the rows whose ProfileID is NULL.
        /// </summary>
        public ReturnCodeGeneric<List<IDAUFComboFieldValue>> GetUFComboValues(int _UFProfileDefinitionID, int _ProfileID = -1)
        {
            ReturnCodeGeneric<List<IDAUFComboFieldValue>> retVal = new ReturnCodeGeneric<List<IDAUFComboFieldValue>>(null);
            try
            {
                // The cast is needed to reach SelectFromDB. If the factory object lacks that
                // interface, the InvalidCastException is caught and logged below.
                IDAPrivateUFComboFieldValue privateUFEnum = (IDAPrivateUFComboFieldValue)DAFactory.Instance.CreateIDAUFComboFieldValue(this.m_LogType);
                string request = "SELECT * FROM UFComboFieldValue WHERE UFID = " + _UFProfileDefinitionID + " ";
                // Any id from 0 upward filters on that profile, so 0 is queried like any other id.
                // A negative id selects NULL-profile rows; for example, (5) builds "... UFID = 5
                // AND ProfileID IS NULL  ORDER BY [Order]; ".
                if (_ProfileID >= 0)
                    request += " AND ProfileID = " + _ProfileID + " ";
                else
                    request += " AND ProfileID IS NULL ";
                request += " ORDER BY [Order]; ";
                // No connection is opened here, and the result object comes straight from
                // SelectFromDB.
                retVal = privateUFEnum.SelectFromDB(request);
            }
            catch (Exception ex)
            {
                // After an exception, retVal is still the object built at the start, holding a
                // null list.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return retVal;
        }
        /// <summary>
        /// The profile id comes first here, the reverse of GetUFComboValues. Returns the Value of
        /// each matching row in [Order] order, with duplicates kept, and a zero profile id yields
        /// OK with a null list.
        /// </summary>
        public ReturnCodeGeneric<List<string>> GetAllPossibleValues(int _ProfileID, int _UFProfileDefinitionID)
        {
            string request;
            IInfraRemoteDb databaseConnection = null;
            SqlDataReader reader = null;
            ReturnCodeGeneric<List<string>> returnCodeGeneric = new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);
            List<string> returnValue = null;
            try
            {
                databaseConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllPossibleValues", this.m_LogType);
                if (databaseConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    request = "SELECT * FROM UFComboFieldValue WHERE UFID = " + _UFProfileDefinitionID + " ";

                    // There are three cases. An id above 0 filters on that profile, 0 returns at
                    // once without a query, and a negative id selects the rows whose ProfileID is
                    // NULL.
                    if (_ProfileID > 0)
                        request += " AND ProfileID = " + _ProfileID + " ";
                    else if (_ProfileID == 0)
                    {

                        returnCodeGeneric.ReturnCode = ReturnCode.OK;
                        // Callers get OK with a null ReturnValue in this case, not an empty list.
                        // The finally block still destroys the connection.
                        return returnCodeGeneric;
                    }
                    else
                        request += " AND ProfileID IS NULL ";

                    request += " ORDER BY [Order]; ";

                    // FactoryPrivate already returns the private interface, so no cast is needed,
                    // unlike in GetUFComboValues.
                    IDAPrivateUFComboFieldValue privateUFEnum = FactoryPrivate.Instance.CreateUFCombFieldValue();
                    ReturnCodeGeneric<List<IDAUFComboFieldValue>> resUF = privateUFEnum.SelectFromDB(request);
                    // Any status other than OK from SelectFromDB turns into NOT_OK with a null
                    // list.
                    if (resUF != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - GetAllPossibleValues - error ");
                        returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK;
                        return returnCodeGeneric;
                    }
                    returnValue = new List<string>();
                    // A null list from SelectFromDB counts as no rows, giving OK with an empty
                    // list.
                    if (resUF.ReturnValue != null)
                    {
                        for (int i = 0; i < resUF.ReturnValue.Count; i++)
                        {
                            // Takes the inner Value of each row's Value member, in the order
                            // SelectFromDB returned the rows.
                            returnValue.Add(resUF.ReturnValue[i].Value.Value);
                        }
                    }

                    returnCodeGeneric.ReturnValue = returnValue;
                    returnCodeGeneric.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    returnCodeGeneric.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Dispose();
                        reader = null;
                    }
                    if (databaseConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(databaseConnection);
                        databaseConnection = null;
                    }
                }
                catch (Exception exception2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception2);
                }
            }
            return returnCodeGeneric;
        }

        /// <summary>
        /// Uses the same profile filter as the string overload above but returns the row objects
        /// themselves.
        /// </summary>
        public ReturnCodeGeneric<List<IDAUFComboFieldValue>> GetAllPossibleValuesDO(int _ProfileID, int _UFProfileDefinitionID)
        {
            string request;
            IInfraRemoteDb databaseConnection = null;
            ReturnCodeGeneric<List<IDAUFComboFieldValue>> returnCodeGeneric = new ReturnCodeGeneric<List<IDAUFComboFieldValue>>(ReturnCode.NOT_OK, null);
            try
            {
                databaseConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllPossibleValuesDO", this.m_LogType);
                if (databaseConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    request = "SELECT * FROM UFComboFieldValue WHERE UFID = " + _UFProfileDefinitionID + " ";

                    if (_ProfileID > 0)
                        request += " AND ProfileID = " + _ProfileID + " ";
                    else if (_ProfileID == 0)
                    {

                        // A profile id of 0 gives OK with a null list and runs no query.
                        returnCodeGeneric.ReturnCode = ReturnCode.OK;
                        return returnCodeGeneric;
                    }
                    else
                        request += " AND ProfileID IS NULL ";

                    request += " ORDER BY [Order]; ";

                    IDAPrivateUFComboFieldValue privateUFEnum = FactoryPrivate.Instance.CreateUFCombFieldValue();
                    ReturnCodeGeneric<List<IDAUFComboFieldValue>> resUF = privateUFEnum.SelectFromDB(request);
                    if (resUF != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - GetAllPossibleValuesDO - error ");
                        returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK;
                        return returnCodeGeneric;
                    }  

                    // The SelectFromDB result is returned as it is, so its code and list reach the
                    // caller unchanged. The finally block still destroys the connection.
                    return resUF;
                }
                else
                {
                    returnCodeGeneric.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                { 
                    if (databaseConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(databaseConnection);
                        databaseConnection = null;
                    }
                }
                catch (Exception exception2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception2);
                }
            }
            return returnCodeGeneric;
        }


        /// <summary>
        /// Deletes the combo values of one field definition for one profile, or the NULL-profile
        /// values when the id is -1. Returns OK only when Delete reports OK.
        /// </summary>
        public ReturnCode ClearAllPossibleValues(int _ProfileID, int _UFProfileDefinitionID)
        {
            IInfraRemoteDb databaseConnection = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try
            {
                databaseConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ClearAllPossibleValues", this.m_LogType);
                if (databaseConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    string requestDelete = "DELETE FROM UFComboFieldValue WHERE UFID = @1 ";
                    object[] values;
                    // Only exactly -1 selects the NULL-profile rows. Any other id, including 0 or
                    // -2, is matched literally, unlike the reads, where every negative id means
                    // NULL.
                    if (_ProfileID == -1)
                    {
                        requestDelete += "AND ProfileID IS NULL; ";
                        // The array fills @1, then @2, in order. For example,
                        // ClearAllPossibleValues(7, 3) binds {3, 7}, so UFID = 3 and ProfileID =
                        // 7.
                        values = new object[1] { _UFProfileDefinitionID };
                    }
                    else
                    {
                        values = new object[2] { _UFProfileDefinitionID, _ProfileID };
                        requestDelete += "AND ProfileID = @2; ";
                    }
                    if (databaseConnection.Delete(requestDelete, values) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - ClearAllPossibleValues - Error : Delete not OK");
                        // The returned code is still NOT_OK at this point.
                        return returnCode;

                    }
                    returnCode = ReturnCode.OK;
                }
                else
                {
                    returnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exception)
            {
                // After an exception, the code stays NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (databaseConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(databaseConnection);
                        databaseConnection = null;
                    }
                }
                catch (Exception exception2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception2);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Lists the names of user tables (xtype 'U' in sysobjects) whose names begin with the
        /// prefix for the given profile type, sorted by name.
        /// </summary>
        public ReturnCodeGeneric<List<string>> GetListOfTables(CIPRemoteConstants.ProfileType _Type, int _ObjectID)
        {
            IInfraRemoteDb databaseConnection = null;
            SqlDataReader reader = null;
            ReturnCodeGeneric<List<string>> returnCodeGeneric = new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);
            List<string> returnValue = null;
            try
            {
                databaseConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getListOfTables", this.m_LogType);
                if (databaseConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    string requestSelect = "SELECT [name] FROM sysobjects WHERE xtype = 'U' AND name LIKE '";
                    // '$' is declared as the escape character, so "$_" matches a literal
                    // underscore rather than any single character. Thus "UFAsset$_%" matches
                    // "UFAsset_X" but not "UFAssetX". A type with no case adds no pattern, leaving
                    // LIKE '', which matches no table name.
                    switch (_Type)
                    {
                        case CIPRemoteConstants.ProfileType.ASSET:
                            requestSelect += "UFAsset$_%";
                            break;
                        case CIPRemoteConstants.ProfileType.LOG:
                            requestSelect += "UFLog$_%";
                            break;
                        case CIPRemoteConstants.ProfileType.LOGSHEET:
                            requestSelect += "UFLogsheet$_%";
                            break;
                        case CIPRemoteConstants.ProfileType.PLAYLIST:
                            requestSelect += "UFPlaylist$_%";
                            break;
                        case CIPRemoteConstants.ProfileType.TIMELINE:
                            requestSelect += "UFTimeline$_%";
                            break;
                        case CIPRemoteConstants.ProfileType.EDIT:
                            requestSelect += "UFEdit$_%";
                            break;
                        case CIPRemoteConstants.ProfileType.DIR:
                            requestSelect += "UFDC_Production$_%";
                            break;
                    }
                    requestSelect += "' ESCAPE '$' ORDER BY [name];";
                    if (databaseConnection.Select(ref reader, requestSelect) == ReturnCode.OK)
                    {
                        returnValue = new List<string>();
                        while (reader.Read())
                        {
                            returnValue.Add(reader.GetString(0));
                        }
                        returnCodeGeneric.ReturnValue = returnValue;
                        returnCodeGeneric.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - GetAllPossibleValues - error ");
                        returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK;
                        return returnCodeGeneric;
                    }
                }
                else
                {
                    returnCodeGeneric.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exception)
            {
                // The code is not changed here, so an exception leaves NOT_OK with a null list.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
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
                    if (databaseConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(databaseConnection);
                        databaseConnection = null;
                    }
                }
                catch (Exception exception2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception2);
                }
            }
            return returnCodeGeneric;
        }

        /// <summary>
        /// Rewrites one object's user-field values for a profile type. It finds every table the
        /// profile's fields map to, deletes the object's rows from all of them in one batch, then
        /// inserts one row per table in a second batch.
        /// </summary>
        public ReturnCode SaveProfileValue(CIPRemoteConstants.ProfileType _Type, int _ObjectID, IDAProfile _profile)
        {
            IInfraRemoteDb databaseConnection = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;
            List<string> lstValue = null;
            try
            {
                // A null profile or a null field list returns OK at once, without opening a
                // connection.
                if ((_profile != null) && (_profile.ProfileUFs != null))
                {
                    databaseConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("deleteTable", this.m_LogType);
                    if (databaseConnection.Status == InfraEnumStatus.CONNECTED)
                    {
                        lstValue = new List<string>();
                        string tempTableName = "";
                        // Gathers the distinct, non-empty table names in first-seen order. That
                        // order fixes the order of both the delete and the insert statements.
                        foreach (IDAProfileUFs profile in _profile.ProfileUFs)
                        {
                            tempTableName = profile.UFProfileDefinition.GetTableNameForType(_Type);
                            if ((tempTableName != "") && (!lstValue.Contains(tempTableName)))
                                lstValue.Add(tempTableName);
                        }

                        string request = "";
                        // When no field maps to a table, the result is OK and nothing is deleted
                        // or inserted.
                        if (lstValue.Count == 0)
                            returnCode = ReturnCode.OK;
                        if (lstValue != null && lstValue.Count > 0)
                        {
                            request = "";
                            // "@@" is replaced by each table name and the deletes are joined into
                            // one batch that binds _ObjectID as @1. For example, tables T1 and T2
                            // give "DELETE FROM T1 WHERE fk = @1; DELETE FROM T2 WHERE fk = @1; ".
                            string requestDelete = "DELETE FROM @@ WHERE " + GetFKName(_Type) + " = @1; ";

                            for (int i = 0; i < lstValue.Count; i++)
                                request += requestDelete.Replace("@@", lstValue[i]);

                            if (request.Trim() != "")
                            {
                                if (databaseConnection.Delete(request, _ObjectID) != ReturnCode.OK)
                                {
                                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - deleteTable - Error : Update not OK");
                                    // A failed delete returns NOT_OK before any insert is
                                    // attempted.
                                    return returnCode;
                                }
                            }
                        }

                        if (lstValue != null && lstValue.Count > 0)
                        {
                            List<object> lstObject = new List<object>();
                            Dictionary<string, string> dicInsert = new Dictionary<string, string>();
                            // In this template, @@1 stands for the table name, @@2 marks where the
                            // next column goes and @@3 marks where the next parameter goes. @1 is
                            // always the object id, since it is the first entry in lstObject.
                            string insertInstruction = "INSERT INTO @@1 (" + GetFKName(_Type) + ", @@2) Values (@1, @@3); ";
                            lstObject.Add(_ObjectID);
                            for (int i = 0; i < lstValue.Count; i++)
                                dicInsert.Add(lstValue[i].Trim(), insertInstruction.Replace("@@1", lstValue[i].Trim()));

                            for (int i = 0; i < _profile.ProfileUFs.Count; i++)
                            {
                                if (_profile.ProfileUFs[i] != null)
                                {
                                    // A null value leaves the field out of its table's insert.
                                    object currentValue = GetValueForUFDefinition(_profile.ProfileUFs[i]);
                                    if (currentValue != null)
                                    {

                                        if (_profile.ProfileUFs[i].UFProfileDefinition.FieldType.Value == CIPRemoteConstants.UFType.Date && currentValue is DateTime)
                                        {
                                            // A Date field holding 1970-01-01, at any time of day,
                                            // is skipped like a null value.
                                            if (((DateTime)currentValue).Year == 1970 && ((DateTime)currentValue).Month == 1 && ((DateTime)currentValue).Day == 1)
                                                continue;
                                        }


                                        // A field with no table for this type was left out of the
                                        // table list and has no column to write.
                                        if (!dicInsert.ContainsKey(_profile.ProfileUFs[i].UFProfileDefinition.GetTableNameForType(_Type)))
                                            continue;

                                        request = dicInsert[_profile.ProfileUFs[i].UFProfileDefinition.GetTableNameForType(_Type)];
                                        // The column is written in front of the marker, so the
                                        // marker stays last, ready for the next field of the same
                                        // table.
                                        request = request.Replace(", @@2", ", " + _profile.ProfileUFs[i].UFProfileDefinition.ColumnName.Value + ", @@2");

                                        lstObject.Add(currentValue);
                                        // The parameter number is the value's 1-based position in
                                        // lstObject, and the numbering runs across all tables. For
                                        // example, with table T and columns A then B, the
                                        // statement becomes "INSERT INTO T (fk, A, B, @@2) Values
                                        // (@1, @2, @3, @@3); ".
                                        request = request.Replace(", @@3", ", @" + lstObject.Count.ToString() + ", @@3");
                                        dicInsert[_profile.ProfileUFs[i].UFProfileDefinition.GetTableNameForType(_Type)] = request;

                                    }
                                }
                            }

                            request = "";
                            for (int i = 0; i < lstValue.Count; i++)
                                request += dicInsert[lstValue[i]];

                            // The leftover markers are removed. A table with no written field
                            // still gets a row holding only the foreign key.
                            request = request.Replace(", @@2", "").Replace(", @@3", "");

                            // All inserts go in one call, with lstObject bound in order to @1..@n.
                            if (databaseConnection.Insert(request, lstObject.ToArray()) == ReturnCode.OK)
                            {
                                returnCode = ReturnCode.OK;
                            }
                            else
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - Insert - Error : Insert not OK");
                                return returnCode;
                            }
                        }
                    }
                    else
                    {
                        returnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    // The connection is still null here, so the finally block has nothing to
                    // destroy.
                    return ReturnCode.OK;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (databaseConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(databaseConnection);
                        databaseConnection = null;
                    }
                }
                catch (Exception exception2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception2);
                }
            }
            return returnCode;
        }

        #endregion IDAMetaData
    }
}
