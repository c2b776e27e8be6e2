/*
 * Reads and writes profiles, the user fields attached to them and those fields' combo values,
 * through a remote database handle. The methods get a handle from InfraFactoryDataAccess, check
 * that it is CONNECTED, and run SQL either directly on the handle or through a data object's
 * SelectFromDB. They log exceptions instead of rethrowing them, and release the handle in a
 * finally block. CreateProfile writes a profile, its ProfileUFs rows and their UFComboFieldValue
 * rows. GetUserProfileDefinitionForProfile and GetComboFieldsForProfile read that structure back,
 * where a combo value either belongs to one profile or is shared by having a NULL ProfileID.
 * SetDefaultProfile and RemoveDefaultProfile manage the Default flag on the Profile table.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Implement some sotred query and database access 
    /// that do not need to simulate a meta data object
    /// For instance, all RuleDef related things should go in here
    /// </summary>
    internal partial class MetaDataStatic : IDAMetaDataStaticInternal, IDAMetaDataStatic
    {
        #region Function

        #region Profile

        /// <summary>
        /// this function returns a profile corresponding to a Type and an Id
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_ObjectID"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<IDAProfile> GetProfile(CIPRemoteConstants.ProfileType _Type, int _ObjectID)
        {
            IInfraRemoteDb infraDB = null;
            SqlDataReader dataReader = null;
            // Starts as NOT_OK with no value. Only the single-row branch below fills ReturnValue,
            // so every other path returns with a null value.
            ReturnCodeGeneric<IDAProfile> returnCode = new ReturnCodeGeneric<IDAProfile>(ReturnCode.NOT_OK, null);
            try
            {
                // The handle from the factory must be handed back through Destroy, which the
                // finally block does whether or not the query succeeds.
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetProfile", m_LogType);

                if (infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // @@ stands for the owning table and @1 is bound to _ObjectID. For Asset the
                    // text becomes SELECT Profile.* FROM Profile, Asset WHERE Profile.ID =
                    // Asset.ProfileID AND Asset.ID = @1.
                    string sqlText = "SELECT Profile.* FROM Profile, @@ WHERE Profile.ID = @@.ProfileID AND @@.ID = @1";

                    switch (_Type)
                    {
                        case CIPRemoteConstants.ProfileType.Asset:
                            sqlText = sqlText.Replace("@@", "Asset");
                            break;
                        case CIPRemoteConstants.ProfileType.Logsheet:
                            sqlText = sqlText.Replace("@@", "Logsheet");
                            break;
                        case CIPRemoteConstants.ProfileType.Playlist:
                            // Playlist profiles are read through the IpdBasedPlaylist table, not a
                            // table named after the enum value.
                            sqlText = sqlText.Replace("@@", "IpdBasedPlaylist");
                            break;
                        case CIPRemoteConstants.ProfileType.TimeLine:
                            sqlText = sqlText.Replace("@@", "TimeLine");
                            break;
                        case CIPRemoteConstants.ProfileType.Log:
                            // Log is handled apart from the template. It walks from the log to its
                            // logsheet and uses Logsheet.AKProfileID rather than a ProfileID
                            // column. Log is bracketed in the SQL.
                            sqlText = "Select Profile.* from Profile, [Log], Logsheet where (Log.ID = @1 and Logsheet.ID = Log.LogsheetID and Profile.ID = Logsheet.AKProfileID)";
                            break;
                        case CIPRemoteConstants.ProfileType.Edit:
                            sqlText = sqlText.Replace("@@", "Edit");
                            break;
                        case CIPRemoteConstants.ProfileType.DC_Production:
                            sqlText = sqlText.Replace("@@", "DC_Production");
                            break;
                        default:
                            // Any type not listed clears the text. The check below then returns
                            // NOT_OK without querying.
                            sqlText = string.Empty;
                            break;
                    }

                    if (sqlText.IPD_IsNullOrEmpty())
                    {
                        returnCode.ReturnCode = ReturnCode.NOT_OK;
                    }
                    else
                    {
                        // This profile object serves only to run the select. It is destroyed in
                        // the inner finally even if SelectFromDB throws.
                        IDAPrivateProfile profile = DAFactory.Instance.CreateIDAProfile("GetProfile") as IDAPrivateProfile;

                        try
                        {
                            ReturnCodeGeneric<List<IDAProfile>> codeProfile = profile.SelectFromDB(sqlText, new object[] { _ObjectID }, false);
                            // Only exactly one row counts as success. With zero or several rows
                            // the else branch copies the query's own code, which can still be OK,
                            // so callers should also check ReturnValue for null.
                            if (codeProfile == ReturnCode.OK && codeProfile.ReturnValue != null && codeProfile.ReturnValue.Count == 1)
                            {
                                returnCode.ReturnValue = codeProfile.ReturnValue[0];
                                returnCode.ReturnCode = ReturnCode.OK;
                            }
                            else
                            {
                                returnCode.ReturnCode = codeProfile;
                            }
                        }
                        finally
                        {
                            DAFactory.Instance.Destroy(profile);
                        }
                    }
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and turned into NOT_OK; nothing is rethrown to the caller.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Release runs in its own try so that a failure while disposing is only logged and
                // does not replace the result already chosen.
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }

                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// This function is used to create a new profile, its ProfileUFs and their UFComboFieldValues
        /// It can also be used to edit a profile
        /// </summary>
        /// <param name="_newProfile"></param>
        /// <returns></returns>
        public ReturnCode CreateProfile(IDAProfile _newProfile)
        {
            // A null ID marks a profile not yet stored. The flag only steers the Guid and
            // ToBeDeleted handling below; the same SaveIntoDB call is used for both cases.
            bool isNew = false;
            // Reset to NOT_OK at the start of each ProfileUFs entry, so the value returned is the
            // outcome of the last entry handled. A failed connection or profile save leaves it
            // NOT_OK.
            ReturnCode result = ReturnCode.NOT_OK;
            string sqlText = string.Empty;
            IInfraRemoteDb infraDB = null;
            ReturnCode res = ReturnCode.NOT_OK;
            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CreateProfile", m_LogType);

                if (infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    if (_newProfile.ID.IsNull)
                    {
                        isNew = true;
                    }

                    // A new profile gets a fresh Guid when it has none or Guid.Empty. An existing
                    // profile keeps the Guid it has.
                    if (isNew && (_newProfile.Guid.IsNull || _newProfile.Guid.Value == Guid.Empty))
                    {
                        _newProfile.Guid.Value = Guid.NewGuid();
                    }

                    if (!isNew)
                    {
                        // Editing a stored profile clears any pending deletion mark before it is
                        // saved.
                        _newProfile.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.NO;
                    }

                    // save/update the profile data
                    if (_newProfile.SaveIntoDB(true) == true)
                    {
                        // check that there is at least one UserField impacted to the profile
                        if (_newProfile.ProfileUFs != null && _newProfile.ProfileUFs.Count > 0)
                        {
                            // DisplayOrder counter starting at 1. It goes up after every entry,
                            // skipped ones included, so with three entries where the second is
                            // marked for deletion the saved orders are 1 and 3.
                            // GetUserProfileDefinitionForProfile sorts on this column.
                            byte newOrder = 1;

                            foreach (ProfileUFs profileUFs in _newProfile.ProfileUFs)
                            {
                                // Each entry starts from NOT_OK. Entries whose definition is
                                // marked for deletion keep that value and are not saved.
                                result = ReturnCode.NOT_OK;
                                // Check if the UserField definition should be deleted or not before saving/Updating it
                                if (profileUFs.UFProfileDefinition.ToBeDeleted.Value == CIPRemoteConstants.ProfileTOBEDELETED.NO)
                                {
                                    // A definition ID of 0 means the definition is not stored yet.
                                    // It is inserted with empty column and table names and the
                                    // current time as creation date; otherwise the existing row is
                                    // updated.
                                    if (profileUFs.UFProfileDefinition.ID.Value == 0)
                                    {
                                        profileUFs.UFProfileDefinition.ColumnName.Value = "";
                                        profileUFs.UFProfileDefinition.AssetTableName.Value = "";
                                        profileUFs.UFProfileDefinition.LogsheetTableName.Value = "";
                                        profileUFs.UFProfileDefinition.LogTableName.Value = "";
                                        profileUFs.UFProfileDefinition.PlaylistTableName.Value = "";
                                        profileUFs.UFProfileDefinition.TimeLineTableName.Value = "";
                                        profileUFs.UFProfileDefinition.EditTableName.Value = "";
                                        profileUFs.UFProfileDefinition.DC_ProductionTableName.Value = "";
                                        profileUFs.UFProfileDefinition.CreationDate.Value = System.DateTime.Now;
                                        result = profileUFs.UFProfileDefinition.InsertInDB(false);
                                    }
                                    else
                                    {
                                        result = profileUFs.UFProfileDefinition.UpdateInDB(false);
                                    }

                                    // save/update the ProfileUFs data
                                    if (result)
                                    {
                                        // The profile ID is read after the earlier SaveIntoDB, and
                                        // the definition ID after InsertInDB or UpdateInDB. Both
                                        // must therefore be filled by those calls for a new
                                        // profile or definition.
                                        profileUFs.ProfileID.Value = _newProfile.ID.Value;
                                        profileUFs.UFProfileDefinitionID.Value = profileUFs.UFProfileDefinition.ID.Value;
                                        profileUFs.DisplayOrder.Value = newOrder;
                                        // The outcome of this save becomes the outcome reported
                                        // for the entry.
                                        result = profileUFs.SaveIntoDB(true);

                                        // Combo values are rewritten only when the list has items.
                                        // A null or empty list leaves the stored values as they
                                        // are.
                                        if (profileUFs.UFComboFieldValueList != null && profileUFs.UFComboFieldValueList.Count > 0)
                                        {
                                            bool updateOK = true;

                                            if (profileUFs.UseSpecificFieldValues.Value)
                                            {
                                                // Remove any existing UFComboFieldValue for that UserField impacted to the current profile
                                                sqlText = "delete from UFComboFieldValue where UFID = @1 and ProfileID = @2";
                                                // Specific values belong to this profile alone, so
                                                // only this profile's rows for this user field are
                                                // removed before the list is written again.
                                                res = infraDB.Delete(sqlText, new object[] { profileUFs.UFProfileDefinitionID.Value, profileUFs.ProfileID.Value });
                                                if (res != ReturnCode.OK)
                                                {
                                                    updateOK = false;
                                                }
                                            }
                                            else
                                            {
                                                // Generic values have a NULL ProfileID and are read
                                                // by every profile that does not use specific values
                                                // (see GetComboFieldsForProfile). Replacing them
                                                // here changes the list for all of those profiles.
                                                sqlText = "delete from UFComboFieldValue where UFID = @1 and ProfileID is NULL";
                                                res = infraDB.Delete(sqlText, new object[] { profileUFs.UFProfileDefinitionID.Value });
                                                if (res != ReturnCode.OK)
                                                {
                                                    updateOK = false;
                                                }
                                            }

                                            // If the delete failed, nothing is written, so the
                                            // stored values remain as they were before the call.
                                            if (updateOK)
                                            {
                                                // Save/update all the needed UFComboFieldValue for that UserField
                                                foreach (UFComboFieldValue ufComboFieldValue in profileUFs.UFComboFieldValueList)
                                                {
                                                    // Each value is stamped with the owning profile or
                                                    // with NULL, matching the delete above, so a value
                                                    // written now is removed by the next save of the
                                                    // same kind.
                                                    if (profileUFs.UseSpecificFieldValues.Value)
                                                    {
                                                        ufComboFieldValue.ProfileID.Value = profileUFs.ProfileID.Value;
                                                    }
                                                    else
                                                    {
                                                        ufComboFieldValue.ProfileID.SetToNull();
                                                    }
                                                    ufComboFieldValue.UFID.Value = profileUFs.UFProfileDefinitionID.Value;
                                                    if (!ufComboFieldValue.SaveIntoDB(true))
                                                    {
                                                        // A failed combo value is only logged. The loop
                                                        // carries on and the entry's result is not changed.
                                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error while saving comboValue in DB");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Incremented even for entries skipped as to-be-deleted, which
                                // leaves gaps in DisplayOrder.
                                newOrder++;
                            }
                        }
                    }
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
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return result;
        }
       
        /// <summary>
        /// Return all User Fields definition which are currently used for a ProfileID
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAUFProfileDefinition>> GetUserProfileDefinitionForProfile(int _ProfileID)
        {
            IInfraRemoteDb infraDB = null;
            // Returned only when the connection is not CONNECTED or an exception is caught. A
            // successful query returns the list from SelectFromDB instead.
            ReturnCodeGeneric<List<IDAUFProfileDefinition>> result = new ReturnCodeGeneric<List<IDAUFProfileDefinition>>(ReturnCode.NOT_OK, null);

            try
            {

                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserProfileDefinitionForProfile", m_LogType);

                if (infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The join goes through ProfileUFs, and rows come back in the DisplayOrder
                    // that CreateProfile wrote, starting at 1.
                    string sqlText = "SELECT UFProfileDefinition.* FROM UFProfileDefinition, ProfileUFs WHERE UFProfileDefinition.ID = ProfileUFs.UFProfileDefinitionID AND ProfileUFs.ProfileID = @1 ORDER BY ProfileUFs.DisplayOrder;";

                    IDAPrivateUFProfileDefinition privateUFProfileDefinition = FactoryPrivate.Instance.CreateUFProfileDefinition() as IDAPrivateUFProfileDefinition;

                    ReturnCodeGeneric<List<IDAUFProfileDefinition>> resultGetProfiles = privateUFProfileDefinition.SelectFromDB(sqlText, new object[] { _ProfileID }, false);

                    // Returning from inside the try still runs the finally, so the connection is
                    // released before the caller receives the list and code from SelectFromDB.
                    return resultGetProfiles;
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }

        /// <summary>
        /// This method MUST be called after using GetUserProfileDefinitionForProfile (which fill the list)
        /// </summary>
        /// <param name="_ProfileID"></param>
        /// <param name="_listProfileUFs"></param>
        /// <returns></returns>
        public ReturnCode GetComboFieldsForProfile(int _ProfileID, List<IDAProfileUFs> _listProfileUFs)
        {
            // Stays NOT_OK unless the lists are assigned or there is no combo field to fill.
            ReturnCode returnCode = ReturnCode.NOT_OK;

            try
            {
                string sqlText = string.Empty;
                // Declared here so that a connection is only opened once there is a query to run.
                IInfraRemoteDb infraDB = null;

                try
                {
                    // Let's split them first (special and generic ones) and get the ids
                    List<int> listUFIds_spe = new List<int>();
                    List<int> listUFIds_gen = new List<int>();
                    List<IDAProfileUFs> listProUFs_spe = new List<IDAProfileUFs>();
                    List<IDAProfileUFs> listProUFs_gen = new List<IDAProfileUFs>();

                    bool bContinue = true;
                    // Only Combo-type fields take part; the UFComboFieldValueList of other fields
                    // is left untouched. A null UseSpecificFieldValues counts as generic. A null
                    // _listProfileUFs throws here, is logged by the inner catch, and the method
                    // returns NOT_OK.
                    foreach (IDAProfileUFs proUFs in _listProfileUFs)
                    {
                        if (proUFs.UFProfileDefinition.FieldType.Value == CIPRemoteConstants.UFType.Combo)
                        {
                            if (!proUFs.UseSpecificFieldValues.IsNull && proUFs.UseSpecificFieldValues.Value)
                            {
                                listProUFs_spe.Add(proUFs);
                                listUFIds_spe.Add(proUFs.UFProfileDefinitionID.Value);
                            }
                            else
                            {
                                listProUFs_gen.Add(proUFs);
                                listUFIds_gen.Add(proUFs.UFProfileDefinitionID.Value);
                            }
                        }
                    }

                    if (bContinue)
                    {
                        bool haveSpe = listUFIds_spe != null && listUFIds_spe.Count > 0;
                        bool haveGen = listUFIds_gen != null && listUFIds_gen.Count > 0;

                        if (haveSpe || haveGen)
                        {
                            // With specific ids 3 and 7 and generic id 5, the text becomes SELECT
                            // * FROM UFComboFieldValue WHERE (UFID IN (3, 7) AND ProfileID = @1)
                            // OR (UFID IN (5) AND ProfileID IS NULL) ORDER BY UFID, [Order];
                            sqlText = "SELECT * FROM UFComboFieldValue WHERE ";

                            if (haveSpe)
                            {
                                // The ids are ints taken from the definitions and are written into
                                // the text as literals. Only the profile ID is bound as a
                                // parameter.
                                sqlText += string.Format("(UFID IN ({0}) AND ProfileID = @1)", string.Join(", ", listUFIds_spe));
                                if (haveGen)
                                {
                                    sqlText += " OR ";
                                }
                            }

                            if (haveGen)
                            {
                                sqlText += string.Format("(UFID IN ({0}) AND ProfileID IS NULL)", string.Join(", ", listUFIds_gen));
                            }

                            // Sorting by UFID and then Order means each list built below holds its
                            // values in their Order sequence.
                            sqlText += " ORDER BY UFID, [Order];";

                            // Opened only when at least one combo field exists. Without any, the
                            // else branch below returns OK with no database access.
                            infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetComboFieldsForProfile", m_LogType);

                            if (infraDB.Status == InfraEnumStatus.CONNECTED)
                            {
                                IDAPrivateUFComboFieldValue privateUFComboFieldValue = FactoryPrivate.Instance.CreateUFCombFieldValue() as IDAPrivateUFComboFieldValue;

                                // _ProfileID is bound as @1 even when only the generic clause is
                                // present, where the text does not use it.
                                ReturnCodeGeneric<List<IDAUFComboFieldValue>> result = privateUFComboFieldValue.SelectFromDB(sqlText, new object[] { _ProfileID }, false);

                                // Relies on the result converting to a boolean success test. On
                                // failure returnCode stays NOT_OK and no list is changed.
                                if (result)
                                {
                                    Dictionary<int /*ufID*/, List<IDAUFComboFieldValue>> dic_spe = new Dictionary<int, List<IDAUFComboFieldValue>>();
                                    Dictionary<int /*ufID*/, List<IDAUFComboFieldValue>> dic_gen = new Dictionary<int, List<IDAUFComboFieldValue>>();

                                    {   // Get all ufCFVs
                                        foreach (IDAUFComboFieldValue iUFCFV in result.ReturnValue)
                                        {
                                            List<IDAUFComboFieldValue> listUFCFV = null;

                                            // The WHERE clause only admits a non-null ProfileID
                                            // equal to _ProfileID. A non-null value therefore
                                            // marks a value specific to this profile, and a null
                                            // one a shared value.
                                            if (!iUFCFV.ProfileID.IsNull)
                                            {
                                                if (!dic_spe.TryGetValue(iUFCFV.UFID.Value, out listUFCFV))
                                                {
                                                    listUFCFV = new List<IDAUFComboFieldValue>();
                                                    dic_spe[iUFCFV.UFID.Value] = listUFCFV;
                                                }
                                                listUFCFV.Add(iUFCFV);
                                            }
                                            else
                                            {
                                                if (!dic_gen.TryGetValue(iUFCFV.UFID.Value, out listUFCFV))
                                                {
                                                    listUFCFV = new List<IDAUFComboFieldValue>();
                                                    dic_gen[iUFCFV.UFID.Value] = listUFCFV;
                                                }
                                                listUFCFV.Add(iUFCFV);
                                            }
                                        }
                                    }

                                    {   // Fill the specific ones
                                        foreach (IDAProfileUFs iProUFs in listProUFs_spe)
                                        {
                                            List<IDAUFComboFieldValue> listUFCFV = null;

                                            // Entries with the same user field ID get the same
                                            // list instance. A field with no stored values gets a
                                            // new empty list, so a filled entry never has a null
                                            // list.
                                            if (dic_spe.TryGetValue(iProUFs.UFProfileDefinitionID.Value, out listUFCFV))
                                            {
                                                iProUFs.UFComboFieldValueList = listUFCFV;
                                            }
                                            else
                                            {
                                                iProUFs.UFComboFieldValueList = new List<IDAUFComboFieldValue>();
                                            }
                                        }
                                    }

                                    {   // Fill the generic ones
                                        foreach (IDAProfileUFs iProUFs in listProUFs_gen)
                                        {
                                            List<IDAUFComboFieldValue> listUFCFV = null;

                                            if (dic_gen.TryGetValue(iProUFs.UFProfileDefinitionID.Value, out listUFCFV))
                                            {
                                                iProUFs.UFComboFieldValueList = listUFCFV;
                                            }
                                            else
                                            {
                                                iProUFs.UFComboFieldValueList = new List<IDAUFComboFieldValue>();
                                            }
                                        }
                                    }

                                    // OK is set only after every combo entry in both groups has
                                    // been given a list.
                                    returnCode = ReturnCode.OK;
                                }
                            }
                        }
                        else
                        {
                            // No combo fields among the entries: nothing needs to be read, and the
                            // call counts as successful.
                            returnCode = ReturnCode.OK;
                        }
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
                        if (infraDB != null)
                        {
                            InfraFactoryDataAccess.Instance.Destroy(infraDB);
                            infraDB = null;
                        }
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                    }
                }
            }
            catch (Exception e)
            {
                // Outer catch for anything thrown outside the inner try; it leaves returnCode as
                // it stood.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnCode;
        }


        /// <summary>
        /// Get the user list of profiles that are using a specific user field (useful not to break the profile sequence of the panel)
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAProfile>> GetProfilesForUserField(int _UFProfileDefinitionID)
        {
            IInfraRemoteDb infraDB = null;
            ReturnCodeGeneric<List<IDAProfile>> returnCode = new ReturnCodeGeneric<List<IDAProfile>>(ReturnCode.NOT_OK, null);

            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetProfilesForUserField", m_LogType);

                if (infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The query has no DISTINCT, so a profile linked to the definition by several
                    // ProfileUFs rows appears once per link.
                    string sqlText = "SELECT Profile.* FROM Profile, ProfileUFs WHERE Profile.ID = ProfileUFs.ProfileID AND UFProfileDefinitionID = @1; ";

                    IDAPrivateProfile privateProfile = FactoryPrivate.Instance.CreateProfile() as IDAPrivateProfile;

                    ReturnCodeGeneric<List<IDAProfile>> resultGetProfile = privateProfile.SelectFromDB(sqlText, new object[] { _UFProfileDefinitionID }, false);

                    // Returning from inside the try still runs the finally, so the connection is
                    // destroyed before the caller receives the list.
                    return resultGetProfile;
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Return the number of UserFields defined for a profile
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<int> GetNumberOfUserFieldsForProfile(int _ProfileID)
        {
            IInfraRemoteDb infraDB = null;
            // The count defaults to 0 and is kept on every path where no integer is read.
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNumberOfUserFieldsForProfile", m_LogType);

                if (infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Counts the ProfileUFs links of the profile, whatever the ToBeDeleted state
                    // of their definitions.
                    string sqlText = "SELECT Count(0) FROM ProfileUFs WHERE ProfileID=@1";

                    object nbrUserFieldForProfile = null;

                    // Scalar fills the object through the ref argument. On failure the method logs
                    // and returns NOT_OK early, and the finally still releases the connection.
                    if (infraDB.Scalar(ref nbrUserFieldForProfile, sqlText, new object[] { _ProfileID }) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - GetNumberOfUserFieldsForProfile - error ");
                        result.ReturnCode = ReturnCode.NOT_OK;
                        return result;
                    }

                    // The count is kept only when it comes back as a boxed int. A null, DBNull or
                    // other type leaves 0 while the code is still OK.
                    if (nbrUserFieldForProfile != null && nbrUserFieldForProfile != DBNull.Value && nbrUserFieldForProfile is int)
                    {
                        result.ReturnValue = (int)nbrUserFieldForProfile;
                    }

                    result.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Set in a profile as the default profile
        /// </summary>
        /// <param name="_ProfileID"></param>
        /// <returns></returns>
        public ReturnCode SetDefaultProfile(int _ProfileID)
        {
            IInfraRemoteDb infraDB = null;
            ReturnCode result = ReturnCode.NOT_OK;
            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetDefaultProfile", m_LogType);

                if (infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The first statement clears Default on every profile and the second sets it
                    // on one. Together they leave at most one profile flagged.
                    string sqlText = "UPDATE Profile SET [Default] = @1";


                    if (infraDB.Update(sqlText, new object[] { false }) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - SetDefaultProfile - Error while Updating table Profile");
                        // Returns NOT_OK with the second update not run.
                        return result;
                    }


                    sqlText = "UPDATE Profile SET [Default] = @1 WHERE ID = @2";

                    result = ReturnCode.NOT_OK;
                    // Binds true to @1 and the chosen ID to @2.
                    if (infraDB.Update(sqlText, new object[] { true, _ProfileID }) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - SetDefaultProfile - Error while Updating table Profile");
                        return result;
                    }

                    result = ReturnCode.OK;

                }
                else
                {
                    // No connection: neither update runs and the flags stay as they were.
                    result = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }


        /// <summary>
        /// Remove te current default profile
        /// </summary>
        /// <returns></returns>
        public ReturnCode RemoveDefaultProfile()
        {
            IInfraRemoteDb infraDB = null;
            ReturnCode result = ReturnCode.NOT_OK;
            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("RemoveDefaultProfile", m_LogType);

                if (infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The same clear as the first step of SetDefaultProfile, without the second
                    // step, so after success no profile has Default set.
                    string sqlText = "UPDATE Profile SET [Default] = @1;";

                    if (infraDB.Update(sqlText, new object[] { false }) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - RemoveDefaultProfile - Error : Update not OK");
                        return result;
                    }
                    // OK only once the update has succeeded. A failed update returns the initial
                    // NOT_OK after logging.
                    result = ReturnCode.OK;
                }
                else
                {
                    // No connection: the table is not touched.
                    result = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }

        #endregion Profile

        #endregion Function
    }
}
