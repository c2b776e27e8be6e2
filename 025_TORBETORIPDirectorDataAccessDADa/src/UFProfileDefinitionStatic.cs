/*
 * Reads user-field profile definitions from the database and returns them as lists of definition
 * objects, lists of profile/field pairs, distinct field IDs, or a single field's type or ID. Each
 * method opens its own remote database connection through InfraFactoryDataAccess, runs one query,
 * and destroys the connection in a finally block. Exceptions are logged under m_LogType and not
 * rethrown, so callers see a NOT_OK code, a sentinel value or a null result instead. Two methods
 * pass their SQL to a private definition object's SelectFromDB, which returns the result wrapper
 * itself. The only state shared between methods is the log-type string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	// PATTERN STATIC : Singleton
	internal class UFProfileDefinitionStatic : IDAUFProfileDefinitionStatic
	{
		//Fields
		protected string m_LogType = "DADataObject";

		//Methods		
		#region IDAUFProfileDefinitionStatic Members

		public ReturnCodeGeneric<List<IDAUFProfileDefinition>> GetAllAvailableUFProfileDefinitions()
		{
			IInfraRemoteDb m_infraDb = null;
			ReturnCodeGeneric<List<IDAUFProfileDefinition>> to_return = new ReturnCodeGeneric<List<IDAUFProfileDefinition>>(
				ReturnCode.NOT_OK, null);

			try
			{
				m_infraDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllAvailableUFProfileDefinitions", m_LogType);
				// This connection is only used to test connectivity; the query itself runs through
				// SelectFromDB on the definition object below.
				if (m_infraDb.Status == InfraEnumStatus.CONNECTED)
				{
					String sqlStatement =
						"SELECT DISTINCT * FROM UFProfileDefinition " +
						"WHERE ToBeDeleted = @1 " +
						"ORDER BY FieldName; ";
					// Binds @1 to 0, so rows flagged ToBeDeleted are left out, and the rest come
					// back sorted by FieldName.
					object[] binding = new object[]{ (byte) 0 };
					IDAPrivateUFProfileDefinition o_UFProfilDefinition = FactoryPrivate.Instance.CreateUFProfileDefinition();
					ReturnCodeGeneric<List<IDAUFProfileDefinition>> m_Result = o_UFProfilDefinition.SelectFromDB(sqlStatement, binding, false);
					// Returning from inside try still runs the finally block, so the status-check
					// connection is destroyed before the caller gets the result.
					return m_Result;
				}
				else
					to_return.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception e)
			{
				// An exception leaves the initial NOT_OK code with a null list.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				to_return.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (m_infraDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(m_infraDb);
						m_infraDb = null;
					}
				}
				catch (Exception e)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				}
			}
			// Reached only when the database is not connected or an exception was caught.
			return to_return;
		}

        public CIPRemoteConstants.UFType GetTypeFromName(String _UFName)
        {
            object r_Value = null;
            String sqlStatement = string.Empty;

            IInfraRemoteDb m_infraDb = null;

            // Unknown is what the caller gets when there is no matching row, the query fails, or
            // the stored value cannot be parsed.
            CIPRemoteConstants.UFType to_return = CIPRemoteConstants.UFType.Unknown;

            try
            {

                sqlStatement = "SELECT FieldType "
                              + "FROM UFProfileDefinition "
                              + "WHERE FieldName = @1;";

                     m_infraDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTypeFromName", m_LogType);

                     // ExecScalar writes the first column of the first row into r_Value by ref,
                     // with @1 bound to the field name.
                     if (m_infraDb.ExecScalar(ref r_Value, sqlStatement, false, new object[] { _UFName }) == ReturnCode.OK)
                    {
                        // Enum.Parse accepts either a member name or a numeric string such as "2";
                        // a value matching neither throws, and the catch block logs it and keeps
                        // Unknown.
                        to_return = (CIPRemoteConstants.UFType)Enum.Parse(typeof(CIPRemoteConstants.UFType), r_Value.ToString());
                    }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (m_infraDb != null)
                    {
                       InfraFactoryDataAccess.Instance.Destroy(m_infraDb);
                        m_infraDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return to_return;
        }

        public int GetIDFromName(String _UFName)
        {
            object r_Value = null;
            // Int32.MinValue is returned when the query fails, finds nothing, or throws.
            int to_return = Int32.MinValue;
            String sqlStatement = string.Empty;

            IInfraRemoteDb m_infraDb = null;

            try
            {
                sqlStatement =  "SELECT ID "
                              + "FROM UFProfileDefinition "
                              + "WHERE FieldName = @1;";

                m_infraDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTypeFromName", m_LogType);


                if (m_infraDb.ExecScalar(ref r_Value, sqlStatement, false, new object[] { _UFName }) == ReturnCode.OK
                    && r_Value != null)
                {
                        // int.TryParse sets to_return to 0 when parsing fails, so a non-numeric
                        // value such as "abc" yields 0 rather than Int32.MinValue.
                        int.TryParse(r_Value.ToString(), out to_return);
                }                            
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (m_infraDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_infraDb);
                        m_infraDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return to_return;
        }

		public ReturnCodeGeneric<List<IDAFilterUFProfile>> GetUserFieldList()
		{
			// The list starts empty rather than null, so callers get an empty list on every
			// failure path.
			ReturnCodeGeneric<List<IDAFilterUFProfile>> to_return =
				new ReturnCodeGeneric<List<IDAFilterUFProfile>>(ReturnCode.NOT_OK, new List<IDAFilterUFProfile>());

			string sql = string.Empty;
			IInfraRemoteDb o_InfraBD = null;
			ReturnCode r_returnCode = ReturnCode.NOT_OK;
			SqlDataReader r_oReader = null;
			try
			{
				o_InfraBD = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserFieldList", m_LogType);
				if (o_InfraBD.Status == InfraEnumStatus.CONNECTED)
				{

					// Yields one row per profile/field assignment, so a field used by three
					// profiles produces three entries, ordered by profile name, then profile ID,
					// then display order.
					sql = "SELECT UFProfileDefinition.ID, [Profile].ID As ProfileID, [Profile].[Name], UFProfileDefinition.FieldName " +
							"FROM UFProfileDefinition, ProfileUFs, [Profile] " +
							"WHERE ProfileUFs.UFProfileDefinitionID = UFProfileDefinition.ID " +
							"AND ProfileUFs.ProfileID = [Profile].ID ORDER BY [Profile].[Name], [Profile].ID, ProfileUFs.DisplayOrder";

					// Select fills the reader by ref, and its code becomes the result's code even
					// when no rows follow.
					r_returnCode = o_InfraBD.Select(ref r_oReader, sql);
					to_return.ReturnCode = r_returnCode;
					if (r_returnCode == ReturnCode.OK)
						while (r_oReader.Read())
						{
							// Ordinals 0 to 3 follow the SELECT order: definition ID, profile ID,
							// profile name, field name.
							to_return.ReturnValue.Add(DAFactory.Instance.CreateIDAFilterUFProfile("GetUserFieldList", r_oReader.GetInt32(0), r_oReader.GetInt32(1),
									r_oReader.GetString(2), r_oReader.GetString(3), true));
						}

					// Closing and nulling here means the finally block skips a second Close on the
					// normal path.
					if (r_oReader != null)
					{
						r_oReader.Close();
						r_oReader = null;
					}
				}
				else
					to_return.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					// Closes the reader in finally too, so it is released if an exception
					// interrupted the read loop.
					if (r_oReader != null)
					{
						r_oReader.Close();
						r_oReader = null;
					}
					if (o_InfraBD != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(o_InfraBD);
						o_InfraBD = null;
					}
				}
				catch (Exception e)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				}
			}

			return to_return;
		}

		//likewise but faster
		public ReturnCodeGeneric<List<int>> GetUserFieldListIDs()
		{
			// Runs the same four-column query as GetUserFieldList but keeps only column 0, the
			// definition ID, without creating filter objects.
			ReturnCodeGeneric<List<int>> to_return =
				new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>());

			string sql = string.Empty;
			IInfraRemoteDb o_InfraBD = null;
			ReturnCode r_returnCode = ReturnCode.NOT_OK;
			SqlDataReader r_oReader = null;
			try
			{
				o_InfraBD = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserFieldListIDs", m_LogType);
				if (o_InfraBD.Status == InfraEnumStatus.CONNECTED)
				{

					sql = "SELECT UFProfileDefinition.ID, [Profile].ID As ProfileID, [Profile].[Name], UFProfileDefinition.FieldName " +
							"FROM UFProfileDefinition, ProfileUFs, [Profile] " +
							"WHERE ProfileUFs.UFProfileDefinitionID = UFProfileDefinition.ID " +
							"AND ProfileUFs.ProfileID = [Profile].ID ORDER BY [Profile].[Name], [Profile].ID, ProfileUFs.DisplayOrder";

					r_returnCode = o_InfraBD.Select(ref r_oReader, sql);
					to_return.ReturnCode = r_returnCode;
					if (r_returnCode == ReturnCode.OK)
						while (r_oReader.Read())
						{
							int curr_id = r_oReader.GetInt32(0);
							// Duplicates are dropped so each field appears once, at the position
							// of its first profile; a field in profiles "A" and "B" is listed
							// once, under "A"'s ordering. Contains scans the whole list, so the
							// cost grows with the square of the row count.
							if (!to_return.ReturnValue.Contains(curr_id)) to_return.ReturnValue.Add(curr_id);
						}

					if (r_oReader != null)
					{
						r_oReader.Close();
						r_oReader = null;
					}
				}
				else
					to_return.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (r_oReader != null)
					{
						r_oReader.Close();
						r_oReader = null;
					}
					if (o_InfraBD != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(o_InfraBD);
						o_InfraBD = null;
					}
				}
				catch (Exception e)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				}
			}

			return to_return;
		}

        public ReturnCodeGeneric<List<IDAFilterUFProfile>> GetLogsheetUserFieldList(int _logSheetID)
        {
            ReturnCodeGeneric<List<IDAFilterUFProfile>> to_return =
                new ReturnCodeGeneric<List<IDAFilterUFProfile>>(ReturnCode.NOT_OK, new List<IDAFilterUFProfile>());

            string sql = string.Empty;
            IInfraRemoteDb o_InfraBD = null;
            ReturnCode r_returnCode = ReturnCode.NOT_OK;
            SqlDataReader r_oReader = null;
            try
            {
                // A non-positive logsheet ID returns NOT_OK without opening a connection.
                if (_logSheetID > 0)
                {

                    o_InfraBD = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsheetUserFieldList", m_LogType);
                    if (o_InfraBD.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The UNION joins two branches: 'UF' rows come from each meta profile's
                        // LogsheetProfileID and 'AK' rows from its AKProfileID. The literal
                        // conditions "1=1" and "2=2" are text markers that later Replace calls
                        // swap out to switch each branch on, off or to a filter. UNION also
                        // removes identical rows.
                        sql = "SELECT LogsheetMetaProfile.Name AS MetaProfileName, 'UF' AS Type, Profile.ID AS ProfileID, Profile.Name AS ProfileName, ProfileUFs.UFProfileDefinitionID AS UFID, UFProfileDefinition.FieldName AS UFName, ProfileUFs.DisplayOrder " +
                            "FROM LogsheetMetaProfile, Profile, ProfileUFs, UFProfileDefinition " +
                            "WHERE Profile.ID = LogsheetMetaProfile.LogsheetProfileID " +
                            "AND ProfileUFs.ProfileID = LogsheetMetaProfile.LogsheetProfileID " +
                            "AND UFProfileDefinition.ID = ProfileUFs.UFProfileDefinitionID " +
                            "AND 1=1 " +
                            "UNION " +
                            "SELECT LogsheetMetaProfile.Name AS MetaProfileName, 'AK' AS Type, Profile.ID AS ProfileID, Profile.Name AS ProfileName, ProfileUFs.UFProfileDefinitionID AS UFID, UFProfileDefinition.FieldName AS UFName, ProfileUFs.DisplayOrder " +
                            "FROM LogsheetMetaProfile, Profile, ProfileUFs, UFProfileDefinition " +
                            "WHERE Profile.ID = LogsheetMetaProfile.AKProfileID " +
                            "AND ProfileUFs.ProfileID = LogsheetMetaProfile.AKProfileID " +
                            "AND UFProfileDefinition.ID = ProfileUFs.UFProfileDefinitionID " +
                            "AND 2=2 " +
                            "ORDER BY MetaProfileName, Type ASC, ProfileUFs.DisplayOrder ";

                        IDALogsheet o_Logsheet = DAFactory.Instance.CreateIDALogsheet("");
                        o_Logsheet.ID.Value = _logSheetID;

                        // Both branches start switched off, so an Entry logsheet with neither
                        // profile ID set returns an OK code with an empty list.
                        sql = sql.Replace("1=1", "1=0").Replace("2=2", "2=0");
                        bool bUseWhereClauseInSql = false;
                        // The logsheet is loaded by ID to learn its type, profile IDs and meta
                        // profile name.
                        ReturnCode loadRes = o_Logsheet.LoadFromDB(false);
                        if (loadRes)
                        {
                            if (o_Logsheet.Type.Value == CIPRemoteConstants.EventType.Entry)
                            {
                                // For Entry logsheets each branch is enabled separately, only when
                                // its ID is positive. For example, ProfileID 12 with no
                                // AKProfileID turns the UF condition into "Profile.ID = 12 and
                                // LogsheetMetaProfile.Name = @1" and leaves the AK branch at 2=0.
                                if ((!o_Logsheet.ProfileID.IsNull && o_Logsheet.ProfileID.Value > 0) || (!o_Logsheet.AKProfileID.IsNull && o_Logsheet.AKProfileID.Value > 0))
                                {
                                    if (!o_Logsheet.ProfileID.IsNull && o_Logsheet.ProfileID.Value > 0)
                                    {
                                        sql = sql.Replace("1=0", "Profile.ID = " + o_Logsheet.ProfileID.Value.ToString() + " and LogsheetMetaProfile.Name = @1");
                                        bUseWhereClauseInSql = true;
                                    }
                                    if (!o_Logsheet.AKProfileID.IsNull && o_Logsheet.AKProfileID.Value > 0)
                                    {
                                        sql = sql.Replace("2=0", "Profile.ID = " + o_Logsheet.AKProfileID.Value.ToString() + " and LogsheetMetaProfile.Name = @1");
                                        bUseWhereClauseInSql = true;
                                    }
                                }
                            }
                            else
                            {
                                // Logsheets of other types restore both markers, returning the
                                // fields of every meta profile.
                                sql = sql.Replace("1=0", "1=1").Replace("2=0", "2=2");
                            }

                            object[] objToBind;
                            // Both branches use the same @1, so a single bound value, the meta
                            // profile name, serves both; with no filter there is nothing to bind.
                            if (bUseWhereClauseInSql)
                            {
                                objToBind = new object[] { o_Logsheet.MetaProfileName.Value };
                            }
                            else
                            {
                                objToBind = new object[] { };
                            }

                            r_returnCode = o_InfraBD.Select(ref r_oReader, sql, objToBind);
                            to_return.ReturnCode = r_returnCode;

                            CIPRemoteConstants.UFProfileType ufType = CIPRemoteConstants.UFProfileType.Default;
                            if (r_returnCode == ReturnCode.OK)
                                while (r_oReader.Read())
                                {
                                    // Column 1 is the literal Type marker, so 'UF' rows become
                                    // LogSheetMeta and any other row becomes the AK prefill type.
                                    if (r_oReader.GetString(1) == "UF")
                                        ufType = CIPRemoteConstants.UFProfileType.LogSheetMeta;
                                    else
                                        ufType = CIPRemoteConstants.UFProfileType.LogSheetMetaAKPreFill;

                                    // Maps columns UFID (4), ProfileID (2), MetaProfileName (0),
                                    // ProfileName (3) and UFName (5) to the filter object.
                                    to_return.ReturnValue.Add(DAFactory.Instance.CreateIDAFilterUFProfile("GetLogsheetUserFieldList",
                                                        r_oReader.GetInt32(4), r_oReader.GetInt32(2), r_oReader.GetString(0), r_oReader.GetString(3), r_oReader.GetString(5), true, ufType));
                                }

                            if (r_oReader != null)
                            {
                                r_oReader.Close();
                                r_oReader = null;
                            }
                        }
                        else
                        {
                            // A failed logsheet load passes its own return code through as the
                            // result code.
                            to_return.ReturnCode = loadRes;
                        }
                    }
                    else
                        to_return.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
                else
                    to_return.ReturnCode = ReturnCode.NOT_OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (r_oReader != null)
                    {
                        r_oReader.Close();
                        r_oReader = null;
                    }
                    if (o_InfraBD != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(o_InfraBD);
                        o_InfraBD = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return to_return;
        }

        //For a profile return back list of UFDefinitions
        public ReturnCodeGeneric<List<IDAUFProfileDefinition>> GetUFProfileDefinitionsForProfile(int _profileId)
        {
            // The result starts with a null list; its code at this point is whatever that
            // constructor assigns, and an exception returns it unchanged.
            ReturnCodeGeneric<List<IDAUFProfileDefinition>> r_Result = 
                new ReturnCodeGeneric<List<IDAUFProfileDefinition>>((List<IDAUFProfileDefinition>)null);

            try
            {
                // Returns the profile's definitions in ProfileUFs.DisplayOrder, with the profile
                // ID bound to @1. The interpolated string has no placeholders, so nothing is
                // inserted into the text.
                string SelectSQLStatment = $@"SELECT UFProfileDefinition.* FROM UFProfileDefinition
INNER JOIN ProfileUFs ON UFProfileDefinition.Id = ProfileUFs.UFProfileDefinitionId
INNER JOIN [Profile] ON [Profile].id = ProfileUFs.ProfileId
WHERE Profile.Id = @1
ORDER BY ProfileUFs.DisplayOrder";

                // The cast throws InvalidCastException if the factory object does not implement
                // the private interface; the catch block logs it and the null-list result is
                // returned.
                var m_IDAUFProfileDefinition = (IDAPrivateUFProfileDefinition) DAFactory.Instance.
                    CreateIDAUFProfileDefinition(m_LogType);
                r_Result = m_IDAUFProfileDefinition.SelectFromDB(SelectSQLStatment, new object[] { _profileId }, false);


            }
            catch (Exception r_ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, r_ex);
            }

            return r_Result;
        }

		#endregion
	}
}
