/*
 * Maintains metadata in the remote database: it deletes logsheet meta profiles, clears and retires
 * user-field (UF) definitions, checks whether a UF definition or a name is in use, and lists,
 * creates and removes profiles. Most methods open their own connection from InfraFactoryDataAccess
 * and continue only when its Status is CONNECTED. They then run SQL directly or call the
 * Load/Save/Delete methods of data objects. Exceptions are logged under m_LogType and not
 * rethrown, and any connection that was opened is released in a finally block. Results come back
 * as ReturnCode or ReturnCodeGeneric values, so callers must read the code and never see an
 * exception. The only state the methods share is m_LogType, and nothing requires them to be called
 * in a particular order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// MetaDataStatic Class (MetaData)
    /// </summary> 
    internal partial class MetaDataStatic : IDAMetaDataStaticInternal, IDAMetaDataStatic
    {
        #region Methodes

        #region Logsheet Meta Profile

        /// <summary>
        /// Delete the LogsheetProfiles provided.
        /// </summary>
        /// <param name="_logsheetProfilesToDelete"></param>
        /// <returns></returns>
        public ReturnCode DeleteLogsheetProfiles(List<IDALogsheetMetaProfile> _logsheetProfilesToDelete)
        {
            const string C_FunctionName = "functionName";
            ReturnCode l_ReturnCode = ReturnCode.NOT_OK;
            IInfraRemoteDb l_IDb = null;
            string l_SQLPath = string.Empty;

            try
            {
                // One connection serves the whole call. If it is not CONNECTED, both loops are
                // skipped and the method returns NOT_OK without changing anything.
                l_IDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(C_FunctionName, m_LogType);
                if (l_IDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Verify that at least one Logsheet is using one of the profile.
                    // No need to check that the Logsheet UsedInPump is true,
                    // because no logsheet should be recorded if a profile is used by 
                    // 2 capture channels at the same time.
                    bool l_IsThereAtList1AssetUsingProfile = false;
                    // First pass, all or nothing: if any profile in the list is found on a
                    // Logsheet row, none of the profiles is deleted and NOT_ALLOWED is returned.
                    // An empty list skips both loops and returns OK.
                    string l_LogsheetProfileName = String.Empty;
                    foreach (IDALogsheetMetaProfile l_LogsheetMetaProfile in _logsheetProfilesToDelete)
                    {
                        // if the profile is in cache, get the metaprofile name from it. 
                        LogsheetMetaProfile l_LogsheetMetaProfileInCache = new LogsheetMetaProfile();
                        l_LogsheetMetaProfileInCache.ID.Value = l_LogsheetMetaProfile.ID.Value;
                        // LoadFromDB(false) is used here as a cache lookup. When the profile is
                        // found, the cached name is used in the query instead of the Name carried
                        // by the passed object.
                        bool l_IsProfilePresentInCache = l_LogsheetMetaProfileInCache.LoadFromDB(false); //load from cache
                        if (l_IsProfilePresentInCache == true)
                        {
                            l_LogsheetProfileName = l_LogsheetMetaProfileInCache.Name.Value;
                        }
                        else
                        {
                            l_LogsheetProfileName = l_LogsheetMetaProfile.Name;
                        }
                        object l_result = null;
                        // A logsheet matches only when AKProfileID, ProfileID and the meta profile
                        // name all agree. For example, a profile referenced by two logsheets gives
                        // Count 2, which sets the flag and stops the scan.
                        if (l_IDb.Scalar(ref l_result, "SELECT Count(0) FROM Logsheet WHERE AKProfileID = @1 and ProfileID = @2 and MetaProfileName= @3", l_LogsheetMetaProfile.AKProfileID.Value, l_LogsheetMetaProfile.LogsheetProfileID.Value, l_LogsheetProfileName))
                        {
                            // A null or DBNull scalar counts as unused, the same as a count of 0.
                            if (l_result != null && l_result != DBNull.Value && (int)l_result > 0)
                            {
                                l_IsThereAtList1AssetUsingProfile = true;
                                break;
                            }
                        }
                        else
                        {
                            // The usage could not be verified: do not allow the delete.
                            l_IsThereAtList1AssetUsingProfile = true;
                            break;
                        }
                    }

                    if (l_IsThereAtList1AssetUsingProfile == false)
                    {
                        // The code starts at OK and can only drop to NOT_OK. A failing step does
                        // not stop the loop, so the remaining steps and profiles are still
                        // attempted. The call can therefore end with some profiles deleted and
                        // NOT_OK returned.
                        l_ReturnCode = ReturnCode.OK;

                        // For each selected profile.
                        foreach (IDALogsheetMetaProfile l_LogsheetMetaProfile in _logsheetProfilesToDelete)
                        {
                            // Rows in UserSessionProfiles that point at this profile are removed
                            // before the profile row itself is deleted.
                            int l_ID = l_LogsheetMetaProfile.ID.Value;
                            string l_SQLUserSessionProfiles = "Delete from UserSessionProfiles where LogsheetMetaProfile = @1";
                            // Remove reference in UserSessionProfiles.
                            if (!l_IDb.Delete(l_SQLUserSessionProfiles, l_ID))
                            {
                                l_ReturnCode = ReturnCode.NOT_OK;
                            }

                            // Delete LogsheetMetaProfile in database.
                            l_LogsheetMetaProfile.ID.WasChanged = true; // necessary to force delete
                            if (!l_LogsheetMetaProfile.DeleteFromDB())
                            {
                                l_ReturnCode = ReturnCode.NOT_OK;
                            }

                            // Set references to null. Those will be onced deleted, but needed for Cache updates.
                            string l_SQLUpdateUserSessionProfiles = "UPDATE UserSessionProfiles SET LogsheetMetaProfile = NULL WHERE LogsheetMetaProfile = @1;";
                            // This runs after DeleteFromDB whatever that call returned, and sets
                            // to NULL any UserSessionProfiles row that still holds this profile
                            // ID.
                            if (!l_IDb.Update(l_SQLUpdateUserSessionProfiles, l_ID))
                            {
                                l_ReturnCode = ReturnCode.NOT_OK;
                            }
                        }


                        // OK survives only if no delete or update in the loop reported a failure.
                        if (l_ReturnCode != ReturnCode.NOT_OK)
                        {
                            l_ReturnCode = ReturnCode.OK;
                        }
                    }
                    else
                    {
                        // NOT_ALLOWED covers both a profile found in use and a usage query that
                        // could not be run.
                        l_ReturnCode = ReturnCode.NOT_ALLOWED;
                    }
                }
            }
            catch (Exception _e)
            {
                // The exception is logged and swallowed, so the caller sees only the return code
                // as it stood when the exception was thrown.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (l_IDb != null)
                    {
                        // The connection is released on every path. An exception raised while
                        // releasing it is logged, so it cannot replace the value being returned.
                        InfraFactoryDataAccess.Instance.Destroy(l_IDb);
                        l_IDb = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return l_ReturnCode;
        }

        #endregion

        #region UFDefinition

        /// <summary>
        /// EmptyUFDefColumns function.
        /// </summary>
        /// <param name="_ufDef">IDAUFDefinition</param>
        /// <returns>TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode ReturnCode.OK on success, otherwise TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode ReturnCode.NOT_OK</returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode EmptyUFDefColumns(IDAUFProfileDefinition _ufDef)
        {
            const string C_FunctionName = "EmptyUFDefColumns";

            TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode l_ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
            string l_SQLUpdate = string.Empty;
            string l_SQL = string.Empty;
            TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb l_IDb = null;

            try
            {
                // This method wipes one UF column by setting it to NULL on every row of the seven
                // tables named by the definition. The columns themselves remain.
                l_IDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(C_FunctionName, m_LogType);
                if (l_IDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // The template already contains the column name, and each Replace swaps the
                    // @@1 marker for one table. For example, column C and asset table T give
                    // "UPDATE T SET C = NULL; ". The seven statements are concatenated into one
                    // batch.
                    l_SQLUpdate = "UPDATE @@1 SET " + _ufDef.ColumnName.Value + " = NULL; ";
                    l_SQL = l_SQLUpdate.Replace("@@1", _ufDef.AssetTableName.Value);
                    l_SQL += l_SQLUpdate.Replace("@@1", _ufDef.LogsheetTableName.Value);
                    l_SQL += l_SQLUpdate.Replace("@@1", _ufDef.LogTableName.Value);
                    l_SQL += l_SQLUpdate.Replace("@@1", _ufDef.PlaylistTableName.Value);
                    l_SQL += l_SQLUpdate.Replace("@@1", _ufDef.TimeLineTableName.Value);
                    l_SQL += l_SQLUpdate.Replace("@@1", _ufDef.EditTableName.Value);
                    l_SQL += l_SQLUpdate.Replace("@@1", _ufDef.DC_ProductionTableName.Value);

                    // The whole batch is sent in a single Delete call. OK is returned only if that
                    // call succeeds; a lost connection or a failure leaves NOT_OK.
                    if (l_IDb.Delete(l_SQL))
                    {
                        l_ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
                    }
                }
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (l_IDb != null)
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_IDb);
                        l_IDb = null;
                    }

                }
                catch (Exception _e)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Delete the UFs associated with the provided Definition, then delete the UF definition.
        /// </summary>
        /// <param name="_ufDef">IDAUFDefinition definition to be delete in DB</param>
        /// <returns>ReturnCode, ReturnCode.OK = No problems.</returns>
        /// <returns>ReturnCode, ReturnCode.NOT_OK = someothing wrong.</returns>
        public ReturnCode DeleteUfDefinition(IDAUFProfileDefinition _ufDef)
        {
            const string C_FunctionName = "MetaDataStatic.DeleteUfDefinition";
            //return value.
            ReturnCode l_RC = ReturnCode.NOT_OK;
            //create a transaction.
            IDADBTransaction l_IDADBTransaction = null;

            try
            {
                // All three steps share one transaction opened with ReadUncommitted isolation.
                // They are either committed together or rolled back by the finally block.
                l_IDADBTransaction = DAFactory.Instance.CreateIDADBTransaction(C_FunctionName);
                l_IDADBTransaction.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
                IDAProfileUFs l_IDAProfileUFs = DAFactory.Instance.CreateIDAProfileUFs(C_FunctionName);
                // Only the definition ID is set on this ProfileUFs object before DeleteFromDB runs
                // inside the transaction.
                l_IDAProfileUFs.UFProfileDefinitionID.Value = _ufDef.ID.Value;
                l_RC = l_IDAProfileUFs.DeleteFromDB(l_IDADBTransaction);

                // Each later step runs only when the previous one reported success, because l_RC
                // serves both as the result and as the guard.
                if (l_RC)
                {
                    // Delete all dependencies in ColumnsSaved
                    IDAColumnSaved l_IDAColumnSaved = DAFactory.Instance.CreateIDAColumnSaved(C_FunctionName);
                    // ColumnSaved entries are identified by the UFDefinition type together with
                    // this definition's ID.
                    l_IDAColumnSaved.Type.Value = CIPRemoteConstants.ColumnSavedType.UFDefinition;
                    l_IDAColumnSaved.TypeID.Value = _ufDef.ID.Value;
                    l_RC = l_IDAColumnSaved.DeleteFromDB(l_IDADBTransaction);
                }
                if (l_RC)
                {
                    // Flag the Profile to be deleted.  The data becomes invisible to other applications.
                    _ufDef.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.TO_BE_DELETED;
                    // The definition row is not physically removed here. It is updated with the
                    // TO_BE_DELETED flag inside the same transaction.
                    l_RC = _ufDef.UpdateInDB(l_IDADBTransaction, false);
                    if (l_RC)
                    {
                        // After the commit, the transaction is destroyed and set to null. The
                        // finally block rolls back any transaction that is still set, so this
                        // keeps it from touching the committed work.
                        l_IDADBTransaction.CommitTransaction();
                        DAFactory.Instance.Destroy(l_IDADBTransaction);
                        l_IDADBTransaction = null;
                    }
                }

            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // This forces NOT_OK even when the exception came after a step had already set
                // l_RC to success.
                l_RC = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_IDADBTransaction != null)
                {
                    // This is reached after any failed step or exception, and undoes every step
                    // done so far in the transaction.
                    l_IDADBTransaction.RollBackTransaction();
                    DAFactory.Instance.Destroy(l_IDADBTransaction);
                    l_IDADBTransaction = null;
                }
            }
            return l_RC;
        }

        /// <summary>
        /// Return the generic result cdoe if the profile UF is used in Asset, Log, Logsheet, Timeline or playlist.
        /// </summary>
        /// <param name="_UFProfileDefinitionID">Profile UF definition id to find</param>
        /// <returns>ReturnCodeGeneric ,ReturnCode.OK and true if used, false if not, ReturnCode.NOT_OK if an error occured</returns>
        public ReturnCodeGeneric<bool> CheckIfUFUsedInProfile(int _UFProfileDefinitionID)
        {
            // This delegates to CheckUFUsed with false as the second argument, and its result is
            // returned unchanged.
            return CheckUFUsed(_UFProfileDefinitionID, false);
        }

        /// <summary>
        /// Get the result code if the profile UF is used in Asset, Log, Logsheet, Timeline or playlist
        /// </summary>
        /// <param name="_ufDef">IDAUFDefinition</param>
        /// <returns>ReturnCodeGeneric ,ReturnCode.OK and true if used, false if not, ReturnCode.NOT_OK if an error occured</returns>
        public ReturnCodeGeneric<bool> CheckIfUFUsed(IDAUFProfileDefinition _ufDef)
        {
            object l_result = null;
            // A null definition, a connection that is not CONNECTED, or a failed ExecScalar all
            // leave this initial value, built from false, as the result.
            ReturnCodeGeneric<bool> l_ReturnCode = new ReturnCodeGeneric<bool>(false);
            System.Text.StringBuilder l_sb = null;
            ReturnCode l_DBReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
            IInfraRemoteDb l_IDb = null;

            try
            {
                if (_ufDef != null)
                {
                    // A definition without a positive ID is reported as OK and unused, without
                    // opening a connection.
                    if (!_ufDef.ID.IsNull && _ufDef.ID.Value > 0)
                    {
                        l_IDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfUFUsed", m_LogType);
                        if (l_IDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                        {

                            l_sb = new System.Text.StringBuilder();
                            // One query covers all seven tables of the definition. Each EXISTS
                            // looks for a row whose UF column holds a value, and the scalar read
                            // back is 1 when the outer SELECT returns a row.
                            l_sb.Append("SELECT TOP 1 1 FROM Asset WHERE ");

                            // For types other than CUE, a value counts as used when it is neither
                            // NULL nor an empty string.
                            if (_ufDef.FieldType.Value != CIPRemoteConstants.UFType.CUE)
                            {
                                // check in all Tables regardless of the Type
                                l_sb.Append("   EXISTS (SELECT TOP 1 LogID      FROM " + _ufDef.LogTableName.Value + "      WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '')");
                                l_sb.Append("OR EXISTS (SELECT TOP 1 LogsheetID FROM " + _ufDef.LogsheetTableName.Value + " WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '')");
                                l_sb.Append("OR EXISTS (SELECT TOP 1 TimelineID FROM " + _ufDef.TimeLineTableName.Value + " WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '')");
                                l_sb.Append("OR EXISTS (SELECT TOP 1 IpdBasedPlaylistID FROM " + _ufDef.PlaylistTableName.Value + " WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '')");
                                l_sb.Append("OR EXISTS (SELECT TOP 1 AssetID    FROM " + _ufDef.AssetTableName.Value + "    WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '')");
                                l_sb.Append("OR EXISTS (SELECT TOP 1 EditID    FROM " + _ufDef.EditTableName.Value + "    WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '')");
                                l_sb.Append("OR EXISTS (SELECT TOP 1 DC_ProductionID    FROM " + _ufDef.DC_ProductionTableName.Value + "    WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '')");

                            }
                            else
                            {
                                // check also in UF Type CUE, where UF value should be > 4095
                                l_sb.Append("   EXISTS (SELECT TOP 1 LogID      FROM " + _ufDef.LogTableName.Value + "      WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '' AND " + _ufDef.ColumnName.Value + " > 4095)");
                                l_sb.Append("OR EXISTS (SELECT TOP 1 LogsheetID FROM " + _ufDef.LogsheetTableName.Value + " WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '' AND " + _ufDef.ColumnName.Value + " > 4095)");
                                l_sb.Append("OR EXISTS (SELECT TOP 1 TimelineID FROM " + _ufDef.TimeLineTableName.Value + " WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '' AND " + _ufDef.ColumnName.Value + " > 4095)");
                                l_sb.Append("OR EXISTS (SELECT TOP 1 IpdBasedPlaylistID FROM " + _ufDef.PlaylistTableName.Value + " WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '' AND " + _ufDef.ColumnName.Value + " > 4095)");
                                l_sb.Append("OR EXISTS (SELECT TOP 1 AssetID    FROM " + _ufDef.AssetTableName.Value + "    WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '' AND " + _ufDef.ColumnName.Value + " > 4095)");
                                l_sb.Append("OR EXISTS (SELECT TOP 1 EditID    FROM " + _ufDef.EditTableName.Value + "    WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '' AND " + _ufDef.ColumnName.Value + " > 4095)");
                                l_sb.Append("OR EXISTS (SELECT TOP 1 DC_ProductionID    FROM " + _ufDef.DC_ProductionTableName.Value + "    WHERE " + _ufDef.ColumnName.Value + " IS NOT NULL AND " + _ufDef.ColumnName.Value + " <> '' AND " + _ufDef.ColumnName.Value + " > 4095)");

                            }

                            // If ExecScalar fails, l_ReturnCode keeps its initial value instead of
                            // becoming OK.
                            if (l_IDb.ExecScalar(ref l_result, l_sb.ToString(), false))
                            {
                                // Any scalar other than 1, including null when no row comes back,
                                // means unused. For example, a column that is NULL in all seven
                                // tables yields OK with false.
                                if (l_result != null && l_result != DBNull.Value && Convert.ToInt32(l_result) == 1)
                                {
                                    //used
                                    l_ReturnCode = new ReturnCodeGeneric<bool>(TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK, true);
                                }
                                else
                                {
                                    l_ReturnCode = new ReturnCodeGeneric<bool>(TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        l_ReturnCode = new ReturnCodeGeneric<bool>(TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK, false);
                    }
                }
            }
            catch (Exception _e)
            {

                // The exception is logged only, and the result keeps the last value assigned
                // before the throw.
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (l_IDb != null)
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_IDb);
                        l_IDb = null;
                    }
                }
                catch (Exception _e)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return l_ReturnCode;
        }

        #endregion

        #region Profile

        /// <summary>
        /// Get the profiles ordered by name, only the active ones or also those flagged to be deleted.
        /// </summary>
        /// <returns>Generic ReturnCode, ReturnCode.OK no problems or ReturnCode.NOT_OK something wrong and a list of the profiles</returns>
        public ReturnCodeGeneric<List<IDAProfile>> GetProfiles(bool _onlyActive)
        {
            // This value, NOT_OK with a null list, is what an exception leaves as the result.
            ReturnCodeGeneric<List<IDAProfile>> l_ReturnCode = new ReturnCodeGeneric<List<IDAProfile>>(ReturnCode.NOT_OK, null);
            IDAProfile l_Profile = null;
            IDAOrderBy<IDAProfile> l_orderBy = null;

            try
            {
                l_Profile = DAFactory.Instance.CreateIDAProfile(m_LogType);
                // The active branch works through a filter object: ToBeDeleted is set to NONE, the
                // rows are ordered by Name ascending, and SelectFromDB builds the query from
                // these.
                if (_onlyActive)
                {
                    // Search for active Profiles
                    l_Profile.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.NONE;

                    l_orderBy = DAFactory.Instance.CreateIDAOrderBy<IDAProfile>(m_LogType);
                    l_orderBy.Add(l_Profile, l_Profile.Name, DAOrderType.inc);

                    l_ReturnCode = l_Profile.SelectFromDB(false, l_orderBy);
                }
                else
                {
                    // The other branch runs raw SQL that matches only the NONE and TO_BE_DELETED
                    // flags, so rows carrying any other ToBeDeleted value are not returned.
                    string l_SQLPath = "SELECT * FROM Profile WHERE Profile.ToBeDeleted = @1 OR Profile.ToBeDeleted = @2 ORDER BY Profile.Name ASC";

                    l_ReturnCode = ((IDAPrivateProfile)l_Profile).SelectFromDB(l_SQLPath, new object[] { (byte)CIPRemoteConstants.ProfileTOBEDELETED.NONE, (byte)CIPRemoteConstants.ProfileTOBEDELETED.TO_BE_DELETED }, false);
                }
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return l_ReturnCode;
        }

        /// <summary>
        /// Creates a new temporary Profile.
        /// </summary>
        /// <param name="_newProfile">IDAProfile, new profile to create in database (not in cache)</param>
        /// <returns>ReturnCode, ReturnCode.OK no problems, ReturnCode.NOT_OK error or the code returned by the save</returns>
        public ReturnCode CreateTemporaryProfile(IDAProfile _newProfile)
        {
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode l_ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;

            try
            {
                // The caller's object is changed in place: a new Guid, the local creation time and
                // the TEMPORARY_PROFILE flag. These values stay on the object even if SaveIntoDB
                // fails, and SaveIntoDB's code is what gets returned.
                _newProfile.Guid.Value = Guid.NewGuid();
                _newProfile.CreationDate.Value = DateTime.Now;
                _newProfile.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.TEMPORARY_PROFILE;
                l_ReturnCode = _newProfile.SaveIntoDB(false);
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return l_ReturnCode;
        }

        /// <summary>
        /// Delete the temporary profile _profile (not in cache)
        /// </summary>
        /// <param name="_profile">IDAProfile profile to delete</param>
        /// <returns>ReturnCode, see TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode</returns>
        public ReturnCode DeleteTemporaryProfile(IDAProfile _profile)
        {
            const string C_FunctionName = "DeleteTemporaryProfile";
            string l_SQLPath = string.Empty;
            IInfraRemoteDb l_IDb = null;
            ReturnCode l_ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
            bool l_IsEverythingOk = true;
            try
            {
                // A null profile, a null ID or an ID of 0 or less returns NOT_OK without opening a
                // connection.
                if (_profile != null && !_profile.ID.IsNull && _profile.ID.Value > 0)
                {

                    l_IDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(C_FunctionName, m_LogType);
                    if (l_IDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        // The UFComboFieldValue rows for the profile are deleted before the
                        // profile row itself.
                        l_SQLPath = "DELETE FROM UFComboFieldValue WHERE ProfileID=@1";
                        if (!l_IDb.Delete(l_SQLPath, _profile.ID.Value))
                        {
                            l_IsEverythingOk = false;
                        }

                        // Let the ON DELETE CASCADE do the clean for the associated data.
                        if (!_profile.DeleteFromDB())
                        {
                            l_IsEverythingOk = false;
                        }

                        // Both deletes are attempted even if the first one fails. OK is returned
                        // only when both succeed, so NOT_OK can still mean the profile row is
                        // gone.
                        if (l_IsEverythingOk == true)
                        {
                            l_ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (l_IDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_IDb);
                        l_IDb = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return l_ReturnCode;
        }

        #endregion

        #region CheckIfUFDefinitionNameExists

        /// <summary>
        /// Check if the UF definition Name provided exist in DB
        /// </summary>
        /// <returns>ReturnCode, ReturnCode.OK no problem or ReturnCode.NOT_OK something wrong,the other parameter is a bool, true if UF definition name exist, false otherwize</returns>
        public ReturnCodeGeneric<bool> CheckIfUFDefinitionNameExist(string _name)
        {
            // This starts from the value built from false. Each path below overwrites its code
            // with OK, NOT_OK or NONE_DATABASE_CONNECTED.
            ReturnCodeGeneric<bool> l_name = new ReturnCodeGeneric<bool>(false);
            IInfraRemoteDb l_IDb = null;
            try
            {
                l_IDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfUFDefinitionNameExist", m_LogType);

                if (l_IDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Definitions whose ToBeDeleted is neither NULL nor 0 are not counted. A name
                    // held only by such a definition therefore reports false.
                    string l_SQLPath = "SELECT COUNT(id) FROM UFProfileDefinition WHERE (ToBeDeleted IS NULL OR ToBeDeleted = 0) AND FieldName = @1";
                    object l_result = 0;

                    if (l_IDb.Scalar(ref l_result, l_SQLPath, _name) == ReturnCode.OK)
                    {
                        // For example, a count of 0 gives OK with false, and a count of 2 gives OK
                        // with true.
                        if (Convert.ToInt32(l_result) > 0)
                        {
                            l_name.ReturnValue = true;
                        }
                        l_name.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        l_name.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    // A missing connection is reported with its own code, separate from a query
                    // failure.
                    l_name.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                l_name.ReturnCode = ReturnCode.NOT_OK;
            }

            finally
            {
                try
                {
                    if (l_IDb != null)
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_IDb);
                        l_IDb = null;
                    }
                }
                catch (Exception _e)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return l_name;
        }


        /// <summary>
        /// Get LightProfileUFlist for all the profiles.
        /// </summary>
        /// <param name="_onlyActive">Bool should we get only a profile that are not deleted</param>
        /// <returns>Generic ReturnCode, ReturnCode.OK no problems or ReturnCode.NOT_OK and a list of LightProfileUFList where the key=profile id</returns>
        public ReturnCodeGeneric<Dictionary<int, List<IDAProfileUFs>>> GetProfileUFLightForAllProfile(bool _onlyActive)
        {
            const string C_FunctionName = "GetProfileUFLightForAllProfile";
            // This starts from the value built from null. A connection that is not CONNECTED, or
            // an exception, returns it without a dictionary.
            ReturnCodeGeneric<Dictionary<int, List<IDAProfileUFs>>> l_ListProfUFLight = new ReturnCodeGeneric<Dictionary<int, List<IDAProfileUFs>>>(null);
            string l_SQLPath = string.Empty;
            IInfraRemoteDb l_IDb = null;
            SqlDataReader l_DataReader = null;

            try
            {
                l_IDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetProfileUFLightForAllProfile", m_LogType);

                if (l_IDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Profiles flagged 0 are always included, and those flagged 1 are added when
                    // _onlyActive is false. The inner join leaves out profiles with no ProfileUFs
                    // rows. Ordering by profile ID and then DisplayOrder keeps each list in
                    // display order.
                    l_SQLPath = "SELECT Profile.ID,UFProfileDefinition.ID,UFProfileDefinition.FieldName FROM [Profile] " +
                        ",ProfileUFs,UFProfileDefinition " +
                        "WHERE (Profile.ToBeDeleted = 0 " + (_onlyActive ? string.Empty : "OR Profile.ToBeDeleted = 1") + ") " +
                        "AND Profile.ID = ProfileUFs.ProfileID " +
                        "AND ProfileUFs.UFProfileDefinitionID = UFProfileDefinition.ID " +
                        "ORDER BY Profile.ID, ProfileUFs.DisplayOrder";

                    ReturnCode l_ReturnCode = l_IDb.Select(ref l_DataReader, l_SQLPath);
                    if (l_ReturnCode == ReturnCode.OK)
                    {
                        l_ListProfUFLight.ReturnValue = new Dictionary<int, List<IDAProfileUFs>>();
                        // For example, rows (5,12,A), (5,9,B) and (7,12,A) produce {5: [12 A, 9
                        // B], 7: [12 A]}. A key is created on the first row seen for a profile.
                        while (l_DataReader.Read())
                        {
                            //Profile is never null
                            int Id = -1;
                            if (!l_DataReader.IsDBNull(0))
                            {
                                Id = l_DataReader.GetInt32(0);
                            }
                            // Rows with a null or non-positive profile ID are skipped and never
                            // become keys.
                            if (Id > 0)
                            {
                                if (l_ListProfUFLight.ReturnValue.ContainsKey(Id) == false)
                                {
                                    l_ListProfUFLight.ReturnValue.Add(Id, new List<IDAProfileUFs>());
                                }

                                // A null definition ID becomes -1 and a null field name becomes an
                                // empty string. The row is still added.
                                int idProfileUFDef = -1;
                                if (!l_DataReader.IsDBNull(1))
                                {
                                    idProfileUFDef = l_DataReader.GetInt32(1);
                                }

                                string profileUFDefField = string.Empty;
                                if (!l_DataReader.IsDBNull(2))
                                {
                                    profileUFDefField = l_DataReader.GetString(2);
                                }

                                // These light objects carry only the profile ID, the definition ID
                                // and the field name; nothing else is loaded.
                                IDAProfileUFs l_ProfileUF = DAFactory.Instance.CreateIDAProfileUFs(C_FunctionName);
                                l_ProfileUF.UFProfileDefinitionID.Value = idProfileUFDef;
                                l_ProfileUF.ProfileID.Value = Id;
                                l_ProfileUF.UFProfileDefinition = DAFactory.Instance.CreateIDAUFProfileDefinition(C_FunctionName);
                                l_ProfileUF.UFProfileDefinition.ID.Value = idProfileUFDef;
                                l_ProfileUF.UFProfileDefinition.FieldName.Value = profileUFDefField;

                                l_ListProfUFLight.ReturnValue[Id].Add(l_ProfileUF);
                            }
                        }
                    }
                    // The reader is closed here on the normal path. The finally block closes it
                    // only if an exception skipped this step.
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }
                    // When the database is connected, the return code is the one of the Select.
                    // If the Select failed, ReturnValue stays null.
                    l_ListProfUFLight.ReturnCode = l_ReturnCode;
                }
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }

                    if (l_IDb != null)
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_IDb);
                        l_IDb = null;
                    }
                }
                catch (Exception _e)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return l_ListProfUFLight;
        }

        #endregion

        #region Profile Actions

        /// <summary>
        /// Check if the logsheet Profile Name provided exist in DB
        /// </summary>
        /// <returns>ReturnCode, ReturnCode.OK no problem or ReturnCode.NOT_OK something wrong,the other parameter is a bool, true if the logsheet profile name exist, false otherwize</returns>
        public ReturnCodeGeneric<bool> CheckIfLogsheetProfileNameExists(string _name)
        {
            IInfraRemoteDb l_IDb = null;
            // The result starts as NOT_OK with false, and each path below sets its own code.
            ReturnCodeGeneric<bool> l_name = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            try
            {
                l_IDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfProfileNameExists", m_LogType);

                if (l_IDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Every LogsheetMetaProfile row with this exact name is counted, with no
                    // deletion flag filter, unlike the UF definition name check above.
                    string l_SQLPath = "SELECT COUNT(ID) FROM LogsheetMetaProfile WHERE Name = @1";
                    object l_result = 0;

                    if (l_IDb.Scalar(ref l_result, l_SQLPath, _name) == ReturnCode.OK)
                    {
                        // For example, a count of 1 gives OK with true, and a count of 0 gives OK
                        // with false.
                        if (Convert.ToInt32(l_result) > 0)
                        {
                            l_name.ReturnValue = true;
                        }

                        l_name.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        l_name.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    // A missing connection is reported with its own code rather than NOT_OK.
                    l_name.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                l_name.ReturnCode = ReturnCode.NOT_OK;
            }

            finally
            {
                try
                {
                    if (l_IDb != null)
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_IDb);
                        l_IDb = null;
                    }
                }
                catch (Exception _e)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return l_name;
        }

        #endregion

        #endregion
    }
}
