/*
 * Reads user and keyword lists from SQL Server, builds user-field table names, and deletes or
 * rewrites stored user-field values for MetaDataStatic. Most methods get a fresh connection from
 * InfraFactoryDataAccess, check that it is CONNECTED, run one query, stored procedure or delete,
 * and return a ReturnCode, with a list for the readers. Exceptions are caught, logged against
 * m_LogType, and turned into a failure code. Readers and connections are released in finally
 * blocks, so methods share no connection or reader. The SaveValuesAsCurrent overloads work through
 * CurrentUFValues objects instead, calling DeleteFromDB before inserting one row per profile user
 * field.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class MetaDataStatic : IDAMetaDataStaticInternal, IDAMetaDataStatic
    {
        /// <summary>
        /// Returns ID and Name for users that have at least one BinAccess row for bin _ID whose
        /// IsProprio equals _isProprio. The EXISTS subquery makes a user with several matching rows
        /// appear once. A successful query with no match gives an empty list. When Select fails,
        /// the result carries Select's own code and a null list.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIDName>> GetUserIDNameForBinAccess(int _ID, bool _isProprio = false)
        {
            IInfraRemoteDb DB = null;
            SqlDataReader reader = null;
            // Starts as NOT_OK with a null list, so any path that never reaches a later assignment
            // reports failure.
            ReturnCodeGeneric<List<IDAIDName>> outRC = new ReturnCodeGeneric<List<IDAIDName>>(ReturnCode.NOT_OK, null);

            try
            {
                // connect to database
                DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getUserNameForBinAccess", m_LogType);
                // A connection that is not CONNECTED is never queried. The method reports
                // NONE_DATABASE_CONNECTED and still hands DB to Destroy in finally.
                if(DB.Status == InfraEnumStatus.CONNECTED)								
                {
                    string query = "SELECT ID, Name " +
                          "FROM Users " +
						  "WHERE EXISTS " +
                          "(SELECT 1 " +
						   "FROM BinAccess " +
                           "WHERE BinID=@1 " +
                           "AND IsProprio=@2 " +
                           "AND Users.ID=BinAccess.UserID)";
					// @1 and @2 bind by position to _ID and _isProprio. Unlike the keyword readers
					// below, the code from Select is stored directly, so any non-OK code reaches
					// the caller unchanged.
					outRC.ReturnCode = DB.Select(ref reader, query, _ID, _isProprio);
					
                    if (outRC == ReturnCode.OK)
                    {
                        List<IDAIDName> IDNames = new List<IDAIDName>();

                        while (reader.Read())
                        {
                            // Column 0 is read as Int32 and column 1 as a string. A NULL Name
                            // makes GetString throw, which lands in the catch and ends the call as
                            // NOT_OK with no list.
                            IDAIDName IDName = FactoryPrivate.Instance.CreateIDName(reader.GetInt32(0), reader.GetString(1));
                            IDNames.Add(IDName);
                        }

                        // The list is attached only after every row has been read, so a failure
                        // partway through never exposes a partial list.
                        outRC.ReturnValue = IDNames;
                    }
                }
                else
                {
                    outRC.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                // Exceptions are logged, not rethrown, so callers see only the NOT_OK code.
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                outRC.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // close reader !
                    if (reader != null)
                    {
                        // The reader is disposed before the connection goes to Destroy, because
                        // the reader reads over that connection. Errors during cleanup are logged
                        // and never change outRC.
                        reader.Dispose();
                        reader = null;
                    }
                    if (DB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(DB);
                        DB = null;
                    }
                }
                catch (Exception _ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return outRC;
        }

        /// <summary>
        /// Reads (Value, Type) pairs from the table-valued function TorbetorFct_GetAllPlaylistKWs
        /// for playlist _ID. Any non-OK Select becomes NOT_OK. A successful query with no rows
        /// gives OK with an empty list.
        /// </summary>
        public ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>> GetTorbetorFct_GetAllPlaylistKWs(int _ID)
        {
            IInfraRemoteDb DB = null;
            SqlDataReader reader = null;
            ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>> outRC = new ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>>(ReturnCode.NOT_OK, null);
            // The list is created before the try, so it exists even when connecting fails, but it
            // reaches the caller only on the success path.
            List<IDARcTorbetorFct_GetAllPlaylistKWs> ltIDARcTorbetorFct_GetAllPlaylistKWs = new List<IDARcTorbetorFct_GetAllPlaylistKWs>();
            try
            {
                // connect to database
                DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTorbetorFct_GetAllPlaylistKWs", m_LogType);
                if(DB.Status == InfraEnumStatus.CONNECTED)
                {
                    string query = "SELECT Value, Type FROM dbo.TorbetorFct_GetAllPlaylistKWs(@1)";
                    // @1 binds _ID. The function is queried in the FROM clause like a table.
                    if (DB.Select(ref reader, query, _ID) == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            // One record object is made per row, and the factory receives the
                            // string argument each time.
                            IDARcTorbetorFct_GetAllPlaylistKWs oIDARcTorbetorFct_GetAllPlaylistKWs = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDARcTorbetorFct_GetAllPlaylistKWs("getTorbetorFct_GetAllPlaylistKWs");
                            oIDARcTorbetorFct_GetAllPlaylistKWs.Value = reader.GetString(0);
                            // GetByte needs the column to arrive as a SQL tinyint. Any other type
                            // throws InvalidCastException, and the call ends as NOT_OK.
                            oIDARcTorbetorFct_GetAllPlaylistKWs.Type = reader.GetByte(1);
                            ltIDARcTorbetorFct_GetAllPlaylistKWs.Add(oIDARcTorbetorFct_GetAllPlaylistKWs);
                        }

                        outRC.ReturnValue = ltIDARcTorbetorFct_GetAllPlaylistKWs;
                        outRC.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        outRC.ReturnCode = ReturnCode.NOT_OK;
                    }                
                }
                else
                {
                    outRC.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                outRC.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // close reader !
                    if (reader != null)
                    {
                        reader.Dispose();
                        reader = null;
                    }
                    if (DB !=null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(DB);
                        DB = null;
                    }
                }
                catch (Exception _ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return outRC;
        }

        /// <summary>
        /// Follows the same flow as GetTorbetorFct_GetAllPlaylistKWs but reads from
        /// TorbetorFct_GetAllTimelineKWs. The results reuse the playlist keyword record type, so
        /// callers handle both lists the same way.
        /// </summary>
        public ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>> GetTorbetorFct_GetAllTimelineKWs(int _ID)
        {
            IInfraRemoteDb DB = null;
            SqlDataReader reader = null;
            ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>> outRC = new ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>>(ReturnCode.NOT_OK, null);
            List<IDARcTorbetorFct_GetAllPlaylistKWs> ltIDARcTorbetorFct_GetAllPlaylistKWs = new List<IDARcTorbetorFct_GetAllPlaylistKWs>();
            try
            {
                // connect to database
                DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTorbetorFct_GetAllTimelineKWs", m_LogType);
                if(DB.Status == InfraEnumStatus.CONNECTED)
                {
                    string query = "SELECT Value, Type FROM dbo.TorbetorFct_GetAllTimelineKWs(@1)";
                    if (DB.Select(ref reader, query, _ID) == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            IDARcTorbetorFct_GetAllPlaylistKWs oIDARcTorbetorFct_GetAllPlaylistKWs = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDARcTorbetorFct_GetAllPlaylistKWs("getTorbetorFct_GetAllTimelineKWs");
                            oIDARcTorbetorFct_GetAllPlaylistKWs.Value = reader.GetString(0);
                            oIDARcTorbetorFct_GetAllPlaylistKWs.Type = reader.GetByte(1);
                            ltIDARcTorbetorFct_GetAllPlaylistKWs.Add(oIDARcTorbetorFct_GetAllPlaylistKWs);
                        }

                        outRC.ReturnValue = ltIDARcTorbetorFct_GetAllPlaylistKWs;
                        outRC.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        outRC.ReturnCode = ReturnCode.NOT_OK;
                    }                    
                }
                else
                {
                    outRC.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                outRC.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // close reader !
                    if (reader != null)
                    {
                        reader.Dispose();
                        reader = null;
                    }
                    if (DB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(DB);
                        DB = null;
                    }
                }
                catch (Exception _ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return outRC;
        }

        /// <summary>
        /// Reads the keywords linked to edit _ID by joining EditKeyWord to Keyword, instead of
        /// calling a database function. Its failure codes differ from the other keyword readers: a
        /// failed Select leaves outRC at its initial NOT_OK, and the catch only logs. That also
        /// leaves NOT_OK, because OK is set only after the loop finishes.
        /// </summary>
        public ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>> GetTorbetorFct_GetAllEditKWs(int _ID)
        {
            string query = string.Empty;
            IInfraRemoteDb DB = null;
            SqlDataReader reader = null;
            ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>> outRC = new ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>>(ReturnCode.NOT_OK, null);
            List<IDARcTorbetorFct_GetAllPlaylistKWs> ltIDARcTorbetorFct_GetAllPlaylistKWs = new List<IDARcTorbetorFct_GetAllPlaylistKWs>();
            try
            {
                // connect to database
                DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywords", m_LogType);
                if (DB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The inner join gives one result row per EditKeyWord row, so a keyword linked
                    // twice to the same edit appears twice.
                    query =
            @"
            SELECT k.Value, k.Type
            FROM EditKeyWord ek
            INNER JOIN Keyword k ON k.ID = ek.KeywordID
            WHERE EditID = @1
          ";
                    if (DB.Select(ref reader, query, _ID) == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            IDARcTorbetorFct_GetAllPlaylistKWs oIDARcTorbetorFct_GetAllPlaylistKWs = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDARcTorbetorFct_GetAllPlaylistKWs("getTorbetorFct_GetAssetItemKWs");
                            oIDARcTorbetorFct_GetAllPlaylistKWs.Value = reader.GetString(0);
                            oIDARcTorbetorFct_GetAllPlaylistKWs.Type = reader.GetByte(1);
                            ltIDARcTorbetorFct_GetAllPlaylistKWs.Add(oIDARcTorbetorFct_GetAllPlaylistKWs);
                        }

                        outRC.ReturnValue = ltIDARcTorbetorFct_GetAllPlaylistKWs;
                        outRC.ReturnCode = ReturnCode.OK;
                    }
                }
                else
                {
                    outRC.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    // close reader !
                    if (reader != null)
                    {
                        reader.Dispose();
                        reader = null;
                    }
                    if (DB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(DB);
                        DB = null;
                    }
                }
                catch (Exception _ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return outRC;

        }

        /// <summary>
        /// Reads asset item keywords for _ID from TorbetorFct_GetAssetItemKWs, keeping only rows
        /// whose TypeID equals _typeID1 or _typeID2. To filter on a single type, pass the same
        /// value twice: for example (_ID, 3, 3) returns only rows with TypeID 3.
        /// </summary>
        public ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>> GetTorbetorFct_GetAssetItemKWs(int _ID, int _typeID1, int _typeID2)
        {
            IInfraRemoteDb DB = null;
            SqlDataReader reader = null;
            ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>> outRC = new ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>>(ReturnCode.NOT_OK, null);
            List<IDARcTorbetorFct_GetAllPlaylistKWs> ltIDARcTorbetorFct_GetAllPlaylistKWs = new List<IDARcTorbetorFct_GetAllPlaylistKWs>();
            try
            {
                // connect to database
                DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTorbetorFct_GetAssetItemKWs", m_LogType);
                if(DB.Status == InfraEnumStatus.CONNECTED)
                {
                    string query = "SELECT Value, TypeID FROM dbo.TorbetorFct_GetAssetItemKWs(@1) WHERE (TypeID=@2 OR TypeID=@3)";
                    // @1, @2 and @3 bind in order to _ID, _typeID1 and _typeID2.
                    if (DB.Select(ref reader, query, _ID, _typeID1, _typeID2) == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            IDARcTorbetorFct_GetAllPlaylistKWs oIDARcTorbetorFct_GetAllPlaylistKWs = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDARcTorbetorFct_GetAllPlaylistKWs("getTorbetorFct_GetAssetItemKWs");
                            oIDARcTorbetorFct_GetAllPlaylistKWs.Value = reader.GetString(0);
                            // Column 1 here is TypeID rather than Type. It is still stored in the
                            // Type property and still read as a byte.
                            oIDARcTorbetorFct_GetAllPlaylistKWs.Type = reader.GetByte(1);
                            ltIDARcTorbetorFct_GetAllPlaylistKWs.Add(oIDARcTorbetorFct_GetAllPlaylistKWs);
                        }

                        outRC.ReturnValue = ltIDARcTorbetorFct_GetAllPlaylistKWs;
                        outRC.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        outRC.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    outRC.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                outRC.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // close reader !
                    if (reader != null)
                    {
                        reader.Dispose();
                        reader = null;
                    }
                    if (DB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(DB);
                        DB = null;
                    }
                }
                catch (Exception _ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return outRC;
        }

        /// <summary>
        /// Asks the stored procedure TorbetorSp_GetSuffixTableForNewUserField for a table-name
        /// suffix, passing _columnSize, then writes seven table names onto _Column. _Column is
        /// changed in place, and only after the procedure reports OK.
        /// </summary>
        public ReturnCode ExecuteGetSuffixTableForNewUserField(int _columnSize, IDAUFProfileDefinition _Column)
        {
            IInfraRemoteDb DB = null;
            ReturnCode outRC = ReturnCode.NOT_OK;
            try
            {
                // connect to database
                DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ExecuteGetSuffixTableForNewUserField", m_LogType);

                if(DB.Status == InfraEnumStatus.CONNECTED)
                {
                    List<IInfraParameterData> oParams = new List<IInfraParameterData>();
                    // Size is an Int input parameter that carries _columnSize.
                    oParams.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("GetSuffixTableForNewUserField", "Size", _columnSize, System.Data.ParameterDirection.Input, System.Data.SqlDbType.Int, 0));
                    // Declared as the procedure's ReturnValue, a VarChar of length 64. After
                    // ExecuteProcedure its Value holds the suffix used below.
                    IInfraParameterData oReturnValue = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("GetSuffixTableForNewUserField", "return", System.Data.ParameterDirection.ReturnValue, System.Data.SqlDbType.VarChar, 64);
                    oParams.Add(oReturnValue);

                    // The procedure result is cast to ReturnCode. Anything other than OK leaves
                    // _Column untouched and returns NOT_OK.
                    if ((ReturnCode)DB.ExecuteProcedure("TorbetorSp_GetSuffixTableForNewUserField", oParams.ToArray()) == ReturnCode.OK)
                    {
                        // Each name is a fixed prefix plus the suffix. A suffix of 12 gives
                        // UFAsset_12, UFLogsheet_12, UFLog_12, UFPlaylist_12, UFTimeline_12,
                        // UFEdit_12 and UFDC_Production_12. The names are set one at a time, so an
                        // exception partway leaves the earlier names on _Column while outRC stays
                        // NOT_OK.
                        _Column.AssetTableName.Value = "UFAsset_" + oReturnValue.Value.ToString();
                        _Column.LogsheetTableName.Value = "UFLogsheet_" + oReturnValue.Value.ToString();
                        _Column.LogTableName.Value = "UFLog_" + oReturnValue.Value.ToString();
                        _Column.PlaylistTableName.Value = "UFPlaylist_" + oReturnValue.Value.ToString();
                        _Column.TimeLineTableName.Value = "UFTimeline_" + oReturnValue.Value.ToString();
                        _Column.EditTableName.Value = "UFEdit_" + oReturnValue.Value.ToString();
                        _Column.DC_ProductionTableName.Value = "UFDC_Production_" + oReturnValue.Value.ToString();

                        outRC = ReturnCode.OK;
                    }
                    else
                    {
                        outRC = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    outRC = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                // outRC is not reassigned here. An exception before OK was set leaves the initial
                // NOT_OK.
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (DB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(DB);
                        DB = null;
                    }
                }
                catch (Exception _ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return outRC;
        }

        /// <summary>
        /// Reports only whether TorbetorSp_GetNextClipMSListID ran. An exception is logged and gives
        /// NOT_OK.
        /// </summary>
        public ReturnCode ExecuteTorbetorSp_GetNextClipMSListID()
        {
            IInfraRemoteDb DB = null;
            ReturnCode outRC = ReturnCode.NOT_OK;
            try
            {
                // connect to database
                DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ExecuteGetSuffixTableForNewUserField", m_LogType);

                if(DB.Status == InfraEnumStatus.CONNECTED)
                {
                    List<IInfraParameterData> oParams = new List<IInfraParameterData>();
                    // NextValue is the only parameter, and nothing is read back from it after the
                    // call, so no ID reaches the caller.
                    IInfraParameterData oReturnValue = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("ExecuteGetSuffixTableForNewUserField", "NextValue", System.Data.ParameterDirection.Input, System.Data.SqlDbType.Int, 0);
                    oParams.Add(oReturnValue);

                    if ((ReturnCode)DB.ExecuteProcedure("TorbetorSp_GetNextClipMSListID", oParams.ToArray()) == ReturnCode.OK)
                    {
                        outRC = ReturnCode.OK;
                    }
                    else
                    {
                        outRC = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    outRC = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (DB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(DB);
                        DB = null;
                    }
                }
                catch (Exception _ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
            return outRC;
        }

        /// <summary>
        /// Deletes every row tied to _ObjectID from each table that GetListOfTables returns for the
        /// profile type, all in one batched Delete call. The key column name comes from
        /// GetFKName(_Type). With no tables, the method returns OK without touching the database.
        /// </summary>
        public ReturnCode DeleteOldValues(
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.ProfileType _Type,
            int _ObjectID)
        {
            string query = string.Empty;
            IInfraRemoteDb DB = null;
            ReturnCode outRC;
            List<string> TableNames = null;
            try
            {
                // connect to database
                DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteOldValues", m_LogType);
                if(DB.Status == InfraEnumStatus.CONNECTED)						
                {
                    // Only the list is used. The return code of GetListOfTables is not looked at,
                    // and a null list is handled like an empty one.
                    TableNames = GetListOfTables(_Type, _ObjectID).ReturnValue;
                    if (TableNames != null && TableNames.Count > 0)
                    {
                        query = string.Empty;
                        // @@ is a placeholder for the table name and is replaced as text, because
                        // SQL parameters cannot name a table. @1 stays a parameter. For tables T1
                        // and T2 with key column K, the batch is 'DELETE FROM T1 WHERE K = @1;
                        // DELETE FROM T2 WHERE K = @1; ', and every statement binds @1 to the same
                        // _ObjectID.
                        string queryCmd = "DELETE FROM @@ WHERE " + GetFKName(_Type) + " = @1; ";
                        for (int i = 0; i < TableNames.Count; i++)
                        {
                            query += queryCmd.Replace("@@", TableNames[i]);
                        }
                        // The whole batch goes in one Delete call, and that call's single return
                        // code becomes outRC.
                        outRC = DB.Delete(query, _ObjectID);
                    }
                    else
                    {
                        outRC = ReturnCode.OK;
                    }
                }
                else
                {
                    outRC = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                outRC = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (DB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(DB);
                        DB = null;
                    }
                }
                catch (Exception _ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return outRC;
        }

        /// <summary>
        /// Deletes the CurrentUFValues rows for _LogsheetId. If the connection is not CONNECTED, or
        /// an exception occurs before Delete returns, the result is NOT_OK from the initializer,
        /// not NONE_DATABASE_CONNECTED as in the other methods.
        /// </summary>
        public ReturnCode DeleteCurrentUFValuesForLogsheet(int _LogsheetId)
        {
            ReturnCode outCode = ReturnCode.NOT_OK;
            string query = string.Empty;
            IInfraRemoteDb DB = null;
            try
            {
                // connect to database
                DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteCurrentUFValuesForLogsheet", m_LogType);
                if(DB.Status == InfraEnumStatus.CONNECTED)						
                {
                    query = "DELETE FROM CurrentUFValues WHERE LogsheetID = @1";
                    // Delete's return code is passed straight back to the caller.
                    outCode = DB.Delete(query, _LogsheetId);
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (DB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(DB);
                        DB = null;
                    }
                }
                catch (Exception _ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
            return outCode;
        }

        /// <summary>
        /// Saves current values with no logsheet. The value -1 fails the &gt; 0 check in the
        /// four-argument overload, so LogsheetID is never set on the delete key or on the inserted
        /// rows.
        /// </summary>
        public bool SaveValuesAsCurrent(IDAProfile _Profile, CIPRemoteConstants.ProfileType _Type, int _userID)
        {
            bool result = false;
            try
            {
                result = SaveValuesAsCurrent(_Profile, _Type, -1, _userID);
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            return result;
        }

        /// <summary>
        /// Replaces the stored current user-field values for a profile and type, with an optional
        /// logsheet and user. It first calls DeleteFromDB on a CurrentUFValues object that holds
        /// only those key fields. It then builds one row per entry in _Profile.ProfileUFs and
        /// inserts them together. Returns true only when at least one row was built and InsertAll
        /// reports OK, so a profile with an empty ProfileUFs gives false even though the delete
        /// ran.
        /// </summary>
        public bool SaveValuesAsCurrent(IDAProfile _Profile, CIPRemoteConstants.ProfileType _Type, int _LogsheetID, int _userID)
        {
            bool result = false;
            CurrentUFValues CurUFValues = null;
            // The list is created before the try, but rows are added to it only in the profile
            // branch.
            IDAPrivateListDataObjectBase<IDACurrentUFValues, CurrentUFValues> CurUFValuesList = FactoryPrivate.Instance.CreateListDataObjectBase<IDACurrentUFValues, CurrentUFValues>();
            try
            {
                if (_Profile != null && _Profile.ProfileUFs != null)
                {
                    CurUFValues = new CurrentUFValues();
                    CurUFValues.ProfileID.Value = _Profile.ID.Value;
                    CurUFValues.Type.Value = _Type;
                    // A value of zero or less leaves LogsheetID or UserID unset, so that field is
                    // left out of the key.
                    if (_LogsheetID > 0)
                    {
                        CurUFValues.LogsheetID.Value = _LogsheetID;
                    }
                    if (_userID > 0)
                    {
                        CurUFValues.UserID.Value = _userID;
                    }

                    // Its result is not checked, so the inserts go ahead whatever the delete
                    // returned.
                    CurUFValues.DeleteFromDB();

                    // Each row repeats the key fields of the delete object and adds UFID, taken
                    // from the user field's definition ID.
                    foreach (ProfileUFs oProfileUF in _Profile.ProfileUFs)
                    {
                        CurUFValues = new CurrentUFValues();
                        CurUFValues.UFID.Value = oProfileUF.UFProfileDefinitionID.Value;
                        CurUFValues.ProfileID.Value = _Profile.ID.Value;
                        CurUFValues.Type.Value = _Type;
                        if (_LogsheetID > 0)
                        {
                            CurUFValues.LogsheetID.Value = _LogsheetID;
                        }
                        if (_userID > 0)
                        {
                            CurUFValues.UserID.Value = _userID;
                        }
                        // A null user field value is stored as an empty string rather than left
                        // unset.
                        if (!oProfileUF.Value.IsNull)
                        {
                            CurUFValues.CurrentValue.Value = oProfileUF.Value.Value;
                        }
                        else
                        {
                            CurUFValues.CurrentValue.Value = "";
                        }
                        CurUFValuesList.Add(CurUFValues);
                    }

                    // The Count check short-circuits, so InsertAll is never called on an empty
                    // list.
                    if (CurUFValuesList.Count > 0 && CurUFValuesList.InsertAll() == ReturnCode.OK)
                    {
                        result = true;
                    }
                }
                else
                {
                    // With no profile or no user fields, only UserID and Type are set. UserID is
                    // set here even when _userID is zero or less, unlike in the branch above. The
                    // method returns true without looking at what DeleteFromDB returns.
                    CurUFValues = new CurrentUFValues();
                    CurUFValues.UserID.Value = _userID;
                    CurUFValues.Type.Value = _Type;
                    CurUFValues.DeleteFromDB();
                    result = true;
                }
            }
            catch (Exception _ex)
            {
                // An exception is logged and the method returns false.
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            return result;
        }
    }
}
