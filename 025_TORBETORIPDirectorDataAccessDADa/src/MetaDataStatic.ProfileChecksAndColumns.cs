/*
 * Runs database checks and schema changes for profiles and the user-field (UF) columns of the
 * MetaDataStatic data-access object. Every method follows the same pattern. It asks
 * InfraFactoryDataAccess for its own IInfraRemoteDb and does its work only while that connection
 * reports CONNECTED, otherwise returning NONE_DATABASE_CONNECTED. It then destroys the connection
 * in a finally block. The check methods return a ReturnCodeGeneric<bool>: ReturnCode says whether
 * the query ran and ReturnValue holds the answer. CreateFields and ChangeColumnType build SQL
 * batches by applying one "%%1" template to the seven table names carried by an
 * IDAUFProfileDefinition.
 */
using System;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    partial class MetaDataStatic : IDAMetaDataStaticInternal, IDAMetaDataStatic
    {
        /// <summary>
        /// Function allowing to check if profile name already exists in Database but with a different ID
        /// </summary>
        /// <param name="_name"></param>
        /// <param name="_ID"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<bool> CheckIfLogsheetProfileNameExistsButDifferentID(string _name, int _ID)
        {
            // Declared outside the try so the finally block can destroy the connection even when
            // creation or the query throws.
            IInfraRemoteDb infraRemoteDb = null;
            // Starts as NOT_OK/false; ReturnCode becomes OK only after the scalar query succeeds,
            // and ReturnValue becomes true only on a name clash.
            ReturnCodeGeneric<bool> retValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                // m_LogType is passed to the factory and is also the category for every log entry
                // written by this method.
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfProfileNameExists", m_LogType);

                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // @1 and @2 are bound in order from the trailing arguments of Scalar. "NOT ID
                    // = @2" leaves out the profile being edited, so keeping its own name is not a
                    // clash. Example: profile 5 is named "A", so ("A", 5) counts 0 and gives
                    // false. If profile 7 is also named "A", the count is 1 and the result is
                    // true.
                    String sqlString = "SELECT COUNT(ID) FROM LogsheetMetaProfile WHERE Name = @1 AND NOT ID = @2";

                    Object value = 0;
                    if (infraRemoteDb.Scalar(ref value, sqlString, _name, _ID) == ReturnCode.OK)
                    {
                        // COUNT always yields one row, so value converts to an integer; any count
                        // above zero means another profile already uses the name.
                        if (Convert.ToInt32(value) > 0)
                        {
                            retValue.ReturnValue = true;
                        }
                        // OK records that the query ran, whether or not a clash was found.
                        retValue.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        retValue.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    // No query is attempted; ReturnValue stays false, so callers must look at
                    // ReturnCode before trusting the answer.
                    retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into NOT_OK instead of being rethrown, so
                // callers see failures only through ReturnCode.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The inner try keeps an exception thrown by Destroy from escaping the finally
                // block and replacing the result already chosen.
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Function allowing to save the field ProfileID for the element with ID and the table corresponding to the type of Element
        /// </summary>
        /// <param name="_ElemType"></param>
        /// <param name="_ObjectID"></param>
        /// <param name="_ProfileID"></param>
        public ReturnCode SaveProfileIDForElem(CIPRemoteConstants.ProfileType _ElemType, int _ObjectID, int _ProfileID)
        {
            IInfraRemoteDb infraRemoteDb = null;
            // Stays NOT_OK if an exception is caught, because the only assignments to OK or
            // NONE_DATABASE_CONNECTED come after all database work.
            ReturnCode retValue = ReturnCode.NOT_OK;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SaveValues", m_LogType);

                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    String sqlTable = "";

                    // Maps the profile type to the table whose row receives the ProfileID.
                    // PLAYLIST writes to IpdBasedPlaylist, and DC_PRODUCTION writes to
                    // DC_Production.
                    switch (_ElemType)
                    {
                        case CIPRemoteConstants.ProfileType.ASSET:
                            sqlTable = "Asset";
                            break;
                        case CIPRemoteConstants.ProfileType.LOG:
                            sqlTable = "Log";
                            break;
                        case CIPRemoteConstants.ProfileType.LOGSHEET:
                            sqlTable = "Logsheet";
                            break;
                        case CIPRemoteConstants.ProfileType.PLAYLIST:
                            sqlTable = "IpdBasedPlaylist";
                            break;
                        case CIPRemoteConstants.ProfileType.TIMELINE:
                            sqlTable = "Timeline";
                            break;
                        case CIPRemoteConstants.ProfileType.EDIT:
                            sqlTable = "Edit";
                            break;
                        case CIPRemoteConstants.ProfileType.DC_PRODUCTION:
                            sqlTable = "DC_Production";
                            break;
                        default:
							sqlTable = String.Empty;
                            break;
                    }

                    // save profile ID identifier
					String stProfileID = String.Empty;
                    // A ProfileID of zero or below clears the link: 12 is written as "12", while 0
                    // or -1 is written as the SQL literal NULL.
                    if (_ProfileID > 0)
                    {
                        stProfileID = _ProfileID.ToString();
                    }
                    else
                    {
                        stProfileID = "NULL";
                    }

                    // The table name and profile value are spliced into the text with Replace, and
                    // only the element ID is bound as @1. Example: ASSET with profile 12 and
                    // object 40 gives "UPDATE Asset SET ProfileID = 12 WHERE ID = @1; " with @1 =
                    // 40.
                    String sqlString = "UPDATE @@ SET ProfileID = @# WHERE ID = @1; ";
                    sqlString = sqlString.Replace("@@", sqlTable);
                    sqlString = sqlString.Replace("@#", stProfileID);

                    // On failure it logs the table name and returns NOT_OK at once; the finally
                    // block still destroys the connection.
                    if (infraRemoteDb.Update(sqlString, _ObjectID) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - SaveValues - Error while Updating table =" + sqlTable);
                        return ReturnCode.NOT_OK;
                    }

                    retValue = ReturnCode.OK;
                }
                else
                {
                    retValue = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return retValue;
        }

		/// <summary>
		/// Function allowing to know if UF is used
		/// </summary>
		/// <param name="_UFProfileDefinitionID"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<bool> CheckUFUsed(int _UFProfileDefinitionID, bool _checkAlsoProfileUsed)
        {
            IInfraRemoteDb infraRemoteDb = null;
            // The reader is declared outside the try so the finally block can dispose it before
            // the connection is destroyed.
            SqlDataReader rdProfileUFs = null;
            ReturnCodeGeneric<bool> retValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("checkUFUsed", m_LogType);

                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Get the profiles using the UF profile definition passed in parameter
                    String sqlSelect = "Select ProfileID from ProfileUFs where UFProfileDefinitionID = @1";

                    // Execute Query on Database
                    if (infraRemoteDb.Select(ref rdProfileUFs, sqlSelect, _UFProfileDefinitionID) != ReturnCode.OK)
                    {
                        // Returns with ReturnCode still NOT_OK from the initializer, so a failed
                        // select is not mistaken for "unused".
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - checkUFUsed - error ");
                        retValue.ReturnValue = false;
                        return retValue;
                    }

                    // Stops at the first row that proves use. Without _checkAlsoProfileUsed, any
                    // linking row means the UF is used. With it, the UF counts as used only when
                    // CheckProfileUsed reports one of the linking profiles as used. Example:
                    // profiles 3 and 8 link the UF. With the flag off, the result is true on the
                    // first row. With it on, 3 unused and 8 used gives true on the second row;
                    // both unused gives false.
                    while (rdProfileUFs.Read())
                    {
                        if (_checkAlsoProfileUsed)
                        {
                            if (CheckProfileUsed(rdProfileUFs.GetInt32(0)).ReturnValue)
                            {
                                retValue.ReturnValue = true;
                                break;
                            }
                        }
                        else
                        {
                            retValue.ReturnValue = true;
                            break;
                        }
                    }
                    // OK is set even when no rows came back; ReturnValue is then false, meaning no
                    // profile uses the UF.
                    retValue.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // The reader is disposed first, then the connection it was read from is
                    // destroyed.
                    if (rdProfileUFs != null)
                    {
                        rdProfileUFs.Dispose();
                        rdProfileUFs = null;
                    }
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Functions allowing check if a column name exists in the database
        /// </summary>
        /// <param name="_columnName"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<bool> IsColumnExists(String _columnName)
        {
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCodeGeneric<bool> retValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsColumnExists", m_LogType);

                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Look for the column name in the UF asset tables
                    String sqlSelect = "SELECT DISTINCT 1 FROM syscolumns WHERE id IN (SELECT id FROM sysobjects WHERE xtype = 'U' AND [name] LIKE 'UFAsset_%') AND name = @1;";

                    // Execute Query on Database
                    Object existsResult = null;
                    // A failed query returns NOT_OK with ReturnValue false.
                    if (infraRemoteDb.Scalar(ref existsResult, sqlSelect, _columnName) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - IsColumnExists - error ");
                        retValue.ReturnValue = false;
                        return retValue;
                    }

                    // When no row comes back, existsResult is not DBNull. Convert.ToInt32 turns a null into
                    // 0, so the result is false.
                    if (existsResult != DBNull.Value && Convert.ToInt32(existsResult) == 1)
                    {
                        retValue.ReturnValue = true;
                    }
                    else
                    {
                        retValue.ReturnValue = false;
                    }

                    // OK means the lookup ran; ReturnValue tells whether the column name is
                    // already taken.
                    retValue.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Function allowing to create the column corresponding to the UF profile & UF Profile definition passed as parameter.
        /// </summary>
        /// <param name="_Column"></param>
        /// <returns></returns>
        public ReturnCode CreateFields(IDAUFProfileDefinition _Column, String _columnType)
        {
            String stSqlQuery = String.Empty;
            String sqlTemp = String.Empty;
            // Holds the result of the ALTER TABLE batch. It is returned as-is when that batch
            // fails or when the field type needs no full-text step.
            ReturnCode rt = null;
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCode retValue = ReturnCode.NOT_OK;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CreateFields", m_LogType);

                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The template carries the column name from GetDefaultColumnName and the SQL
                    // type text from the caller; "%%1" is then replaced by each table name.
                    // Example: a column named X with type "int" gives "ALTER TABLE <table> ADD X
                    // int; " repeated for all seven tables in one string.
                    sqlTemp = "ALTER TABLE %%1 ADD " + _Column.GetDefaultColumnName() + " " + _columnType + "; ";

                    stSqlQuery += sqlTemp.Replace("%%1", _Column.AssetTableName.Value);
                    stSqlQuery += sqlTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                    stSqlQuery += sqlTemp.Replace("%%1", _Column.LogTableName.Value);
                    stSqlQuery += sqlTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                    stSqlQuery += sqlTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                    stSqlQuery += sqlTemp.Replace("%%1", _Column.EditTableName.Value);
                    stSqlQuery += sqlTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);

                    // All seven ALTER TABLE statements are sent as a single batch through one
                    // Update call.
                    rt = infraRemoteDb.Update(stSqlQuery);

                    //If creation ok
                    if ((bool)rt)
                    {
                        // Only TEXT columns turn on the SQL Server table option that stores large
                        // value types out of row, again once per table.
                        if (_Column.FieldType.Value == CIPRemoteConstants.UFType.TEXT)
                        {
                            stSqlQuery = String.Empty;
                            sqlTemp = "EXEC sp_tableoption N'%%1', 'large value types out of row', 'ON'; ";

                            stSqlQuery += sqlTemp.Replace("%%1", _Column.AssetTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.LogTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.EditTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);

                            if (!(bool)infraRemoteDb.Update(stSqlQuery))
                            {
                                // A failure here is only logged; the method goes on to the
                                // full-text step and can still report success.
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Fail to activate large value types out of row: " + stSqlQuery);
                                // Failed to edit large value types out of row: 
                                // It doesn't matter in this case so we don't need to break process and return error.
                            }
                        }

                        // TEXT, NUMBER and LONGTEXT columns are added to each table's full-text
                        // index, which must already exist, and change tracking is set to AUTO.
                        // This batch's result becomes the method result, and the columns added by
                        // the first batch stay in place even if it fails.
                        if ((_Column.FieldType.Value == CIPRemoteConstants.UFType.TEXT) ||
                                (_Column.FieldType.Value == CIPRemoteConstants.UFType.NUMBER) ||
                                (_Column.FieldType.Value == CIPRemoteConstants.UFType.LONGTEXT))
                        {
                            stSqlQuery = String.Empty;
                            sqlTemp = " ALTER FULLTEXT INDEX ON %%1 ADD (" + _Column.GetDefaultColumnName() + ");  ALTER FULLTEXT INDEX ON %%1 SET CHANGE_TRACKING AUTO; ";

                            stSqlQuery += sqlTemp.Replace("%%1", _Column.AssetTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.LogTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.EditTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);

                            retValue = infraRemoteDb.Update(stSqlQuery);
                        }
                        else
                        {
                            // Other field types need no full-text work, so the ALTER TABLE result
                            // is returned.
                            retValue = rt;
                        }
                    }
                    else
                    {
                        retValue = rt;
                    }
                }
                else
                {
                    // Nothing is altered when the connection is not established.
                    retValue = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Batches that already ran before the exception are not undone; only the return
                // code reflects the failure.
                retValue = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retValue;
        }

        /// <summary>
        ///  Function allowing to change the type of the column corresponding to the UF profile definition
        /// </summary>
        /// <param name="_Column"></param>
        /// <param name="_SaveColumn"></param>
        /// <param name="_Type"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<bool> ChangeColumnType(IDAUFProfileDefinition _Column, bool _SaveColumn, CIPRemoteConstants.UFType _Type)
        {
            // Once set, every later step is skipped and retValue keeps its initial NOT_OK/false.
            bool inError = false;
            String stSqlQuery = String.Empty;
            String sqlTemp = String.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCodeGeneric<String> rtType = null;
            ReturnCodeGeneric<bool> retValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                // The ReturnValue of GetColumnType supplies the SQL type text placed in ALTER
                // COLUMN.
                rtType = GetColumnType(_Type);

                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ChangeColumnType", m_LogType);

                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // OldFieldType tells whether the column currently sits in the full-text
                    // indexes. It has to be dropped from them first because SQL Server will not
                    // alter a column that belongs to a full-text index.
                    if ((_Column.OldFieldType.Value == CIPRemoteConstants.UFType.TEXT) ||
                        (_Column.OldFieldType.Value == CIPRemoteConstants.UFType.NUMBER) ||
                        (_Column.OldFieldType.Value == CIPRemoteConstants.UFType.LONGTEXT))
                    {
                        stSqlQuery = String.Empty;
                        sqlTemp = "ALTER FULLTEXT INDEX ON %%1 DROP (" + _Column.GetDefaultColumnName() + "); ";

                        stSqlQuery += sqlTemp.Replace("%%1", _Column.AssetTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.LogTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.EditTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);

                        if (infraRemoteDb.Update(stSqlQuery) != ReturnCode.OK)
                        {
                            inError = true;
                        }
                    }

                    if (!inError)
                    {
                        stSqlQuery = String.Empty;
                        // Changes the column to the new type and makes it nullable in all seven
                        // tables. Example: if GetColumnType gives "int", each table receives
                        // "ALTER TABLE <table> ALTER COLUMN X int NULL; ".
                        sqlTemp = "ALTER TABLE %%1 ALTER COLUMN " + _Column.GetDefaultColumnName() + " " + rtType.ReturnValue + " NULL; ";

                        stSqlQuery += sqlTemp.Replace("%%1", _Column.AssetTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.LogTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.EditTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);

                        if (infraRemoteDb.Update(stSqlQuery) != ReturnCode.OK)
                        {
                            inError = true;
                        }
                    }

                    // The out-of-row option follows the requested _Type, as CreateFields does for
                    // new TEXT columns. Unlike in CreateFields, a failure here stops the remaining
                    // steps.
                    if ((_Type == CIPRemoteConstants.UFType.TEXT) &&
                        (!inError))
                    {
                        stSqlQuery = String.Empty;
                        sqlTemp = "EXEC sp_tableoption N'%%1', 'large value types out of row', 'ON'; ";

                        stSqlQuery += sqlTemp.Replace("%%1", _Column.AssetTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.LogTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.EditTableName.Value);
                        stSqlQuery += sqlTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);

                        if (infraRemoteDb.Update(stSqlQuery) != ReturnCode.OK)
                        {
                            inError = true;
                        }
                    }

                    if (!inError)
                    {
                        // Re-adding the column to the full-text indexes is decided by the
                        // definition's FieldType, after the type change has succeeded.
                        if ((_Column.FieldType.Value == CIPRemoteConstants.UFType.TEXT) ||
                            (_Column.FieldType.Value == CIPRemoteConstants.UFType.NUMBER) ||
                            (_Column.FieldType.Value == CIPRemoteConstants.UFType.LONGTEXT))
                        {
                            stSqlQuery = String.Empty;
                            sqlTemp = "ALTER FULLTEXT INDEX ON %%1 ADD (" + _Column.GetDefaultColumnName() + "); ";

                            stSqlQuery += sqlTemp.Replace("%%1", _Column.AssetTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.LogTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.EditTableName.Value);
                            stSqlQuery += sqlTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);

                            if (infraRemoteDb.Update(stSqlQuery) != ReturnCode.OK)
                            {
                                inError = true;
                            }
                        }
                    }

                    // The result is OK/true only if every batch succeeded and, when _SaveColumn is
                    // set, SaveIntoDB(false) also returned OK. If the save fails, the result stays
                    // NOT_OK/false although the tables were already changed.
                    if (!inError)
                    {
                        if (_SaveColumn)
                        {
                            if (_Column.SaveIntoDB(false) == ReturnCode.OK)
                            {
                                retValue = new ReturnCodeGeneric<bool>(ReturnCode.OK, true);
                            }
                        }
                        else
                        {
                            retValue = new ReturnCodeGeneric<bool>(ReturnCode.OK, true);
                        }
                    }
                }
                else
                {
                    // Only ReturnCode is changed here; ReturnValue stays false.
                    retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Function allowing to check if a profile name already exists in Database
        /// </summary>
        /// <param name="_Name"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<bool> CheckIfProfileNameExists(String _Name)
        {
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCodeGeneric<bool> retValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfProfileNameExists", m_LogType);

                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Unlike CheckIfLogsheetProfileNameExistsButDifferentID, there is no ID
                    // exclusion, so a profile being renamed finds its own row. Name is compared
                    // with plain equality, so case handling follows the column's collation.
                    String sqlString = "SELECT COUNT(ID) FROM Profile WHERE Name = @1";

                    Object value = 0;
                    // A failed Scalar call leaves ReturnValue false and sets NOT_OK, so "not
                    // found" and "query failed" differ only by ReturnCode.
                    if (infraRemoteDb.Scalar(ref value, sqlString, _Name) == ReturnCode.OK)
                    {
                        if (Convert.ToInt32(value) > 0)
                        {
                            retValue.ReturnValue = true;
                        }
                        retValue.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        retValue.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Function allowing to check if a Logsheet profile exists in Database
        /// </summary>
        /// <param name="_LsProfile"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<bool> CheckIfLogSheetProfileExist(IDALogsheetMetaProfile _LsProfile)
        {
            // This overload never writes the found ID back into the profile.
            return CheckIfLogSheetProfileExist(_LsProfile, false);
        }

        /// <summary>
        /// Function allowing to check if a Logsheet profile exists in Database
        /// </summary>
        /// <param name="_LsProfile"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<bool> CheckIfLogSheetProfileExist(IDALogsheetMetaProfile _LsProfile, bool _FillProfileWithIDFound)
        {
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCodeGeneric<bool> retValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfLogSheetProfileExist", m_LogType);

                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Both sides are upper-cased, so "news" and "NEWS" match whatever the
                    // collation. "ID <> @2" leaves out the profile's own row, so a profile is not
                    // reported as clashing with itself.
                    String sqlString = "SELECT ID FROM LogsheetMetaProfile WHERE UPPER(Name) = @1 AND ID <> @2";

                    Object value = null;
                    // Name and ID are read from the profile object, so both must be set before the
                    // call.
                    if (infraRemoteDb.Scalar(ref value, sqlString, _LsProfile.Name.Value.ToUpper(), _LsProfile.ID.Value) == ReturnCode.OK)
                    {
                        // Only a positive Int32 counts as a match; a null or DBNull result fails
                        // these tests and leaves ReturnValue false. Example: another profile
                        // "NEWS" with ID 9 and the checked profile "News" with ID 0 give a value
                        // of 9, so the result is true.
                        if ((value != System.DBNull.Value) &&
                            (value is Int32) &&
                            ((int)value > 0))
                        {
                            if (_FillProfileWithIDFound)
                            {
                                // This writes the clashing profile's ID into the caller's object,
                                // so later saves of that object target the existing row. In the
                                // example above, ID becomes 9.
                                _LsProfile.ID.Value = (int)value;
                            }
                            retValue.ReturnValue = true;
                        }
                        // OK only means the lookup ran; a missing match still returns OK with
                        // ReturnValue false.
                        retValue.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        retValue.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return retValue;
        }
    }
}
