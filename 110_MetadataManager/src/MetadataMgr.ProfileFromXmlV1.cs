/*
 * Imports field-definition profiles from XML into the database in two shapes. ProfileFromXmlV1
 * validates a full profile element: one header holding one name and an optional description, plus
 * one user_fields list. It matches the profile to a stored one of the same name and type 0, and
 * lets a callback and a confirmation dialog decide what happens to stored fields the XML no longer
 * lists. It then saves the field definitions, the field links and the profile in one transaction.
 * LogsheetProfileUFFromXmlV1 takes the name from its caller, reads user_field children directly,
 * and replaces the stored links with no prompting. Both report problems and the final success
 * notice through one XMLReturnCode list, and the dialog choice kept in m_currentApplyType and
 * m_currentUpdateType lives on the instance, so it carries over to later calls.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;

using IpdDataObject;
using CIpRemoteDb;
using CAVSP;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using StatusPollingII;
using JallaDex;
using RenlaNix;
using ErrorManager;
using Log.CLog;
using UserManager;

namespace MetadataManager
{
    public partial class MetadataMgr
    {
        #region "Import Functions"
        /// <summary>
        /// Returns true only when every validation stage and the database save succeed, and _errors
        /// then ends with one Info entry. Each stage after the name check runs only while fReturn
        /// is still true, so the first failing stage stops the rest, while errors already gathered
        /// stay in the list. If the update callback declines, m_cancelImport is set and the method
        /// returns false with an empty error list.
        /// </summary>
        public bool ProfileFromXmlV1(XmlElement _ProfileElement, ProfileAnsweringDelegate _AskForProfileUpdate, out List<XMLReturnCode> _errors, out Profile _ProfileResult)
        {
            bool fReturn = true;
            _errors = new List<XMLReturnCode>();
            _ProfileResult = new Profile();

            try
            {
                // Starts as a query template holding name and type; if a stored match is found it
                // is replaced by that stored profile, and later steps compare the XML against it.
                Profile _ProfileCondition = new Profile();

                bool profileExists = false;

                //Get Header Information
                //-----------------------
                XmlNode _ElementHeader=null;
                // Only direct header children of the profile element are searched, and exactly one
                // is required.
                XmlNodeList _ProfileTags = _ProfileElement.SelectNodes("./header");

                if (_ProfileTags.Count == 0)
                {
                    // The name has not been read yet, so %2 in this message carries the initial
                    // Name value of the new Profile, not the name from the XML; the same holds for
                    // the name errors below.
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileTagMissing, "", "header", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_MISSING).Replace("%1", "header").Replace("%2", _ProfileResult.Name.Value)));
                    fReturn = false;
                }
                else if (_ProfileTags.Count > 1)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileDuplicateTag, "", "header", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DUPLICATE_TAG).Replace("%1", "header").Replace("%2", _ProfileResult.Name.Value)));
                    fReturn = false;
                }
                else
                {
                    _ElementHeader = _ProfileTags[0];
                }

                //Get Profile name
                //----------------
                XmlNodeList _ProfileChildrenTags = (_ElementHeader != null) ? _ElementHeader.SelectNodes("./name") : null;

                // A null list means the header itself was missing or duplicated and was already
                // reported, so no second error is added here.
                if (_ProfileChildrenTags == null)
                {
                    fReturn = false;
                }
                else if (_ProfileChildrenTags.Count == 0)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileTagMissing, "", "name", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_MISSING).Replace("%1", "name").Replace("%2", _ProfileResult.Name.Value)));
                    fReturn = false;
                }
                else if (_ProfileChildrenTags.Count > 1)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileDuplicateTag, "", "name", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DUPLICATE_TAG).Replace("%1", "name").Replace("%2", _ProfileResult.Name.Value)));
                    fReturn = false;
                }
                else
                {
                    // Whitespace is trimmed before the empty and length checks, so a name made
                    // only of spaces counts as empty.
                    string xmlProfileName = _ProfileChildrenTags[0].InnerText.Trim();

                    if (xmlProfileName == "")
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileEmptyTag, "", "name", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_EMPTY_TAG).Replace("%1", "name").Replace("%2", _ProfileResult.Name.Value)));
                        fReturn = false;
                    }
                    else
                    {
                        if (xmlProfileName.Length > MAX_HEADER_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileTagTooLong, xmlProfileName, "name", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_TOO_LONG).Replace("%1", "name").Replace("%2", _ProfileResult.Name.Value).Replace("%3", MAX_HEADER_LENGTH.ToString())));
                            fReturn = false;
                        }
                        // The name is stored even when it is too long, so later messages can name
                        // the profile; fReturn is already false in that case, so no lookup or save
                        // follows.
                        _ProfileResult.Name.Value = xmlProfileName;
                    }
                }

                //Get Profile Type
                //----------------
                _ProfileResult.Type.Value = (byte)0;

                // Type was fixed to 0 just above, and both this lookup and getTableName below use
                // that value.
                if (fReturn)
                {
                    _ProfileCondition.Name.Value = _ProfileResult.Name.Value;
                    _ProfileCondition.Type.Value = _ProfileResult.Type.Value;

                    List<Profile> profiles = _ProfileCondition.SelectFromDB<Profile>();

                    // The lookup matches on name and type only; if several rows come back, the
                    // first is used and its ID is copied into the result.
                    if (profiles.Count > 0)
                    {
                        profileExists = true;
						_ProfileCondition = profiles[0];
						_ProfileResult.ID.Value = _ProfileCondition.ID.Value;
                    }
                }

                //Get Profile description
                //-----------------------
                if (fReturn)
                {
                    XmlNodeList _ProfileDescription = _ElementHeader.SelectNodes("./description");

                    // The description is optional: no tag leaves it unset, one tag is read, and
                    // more than one fails the import.
                    if (_ProfileDescription.Count > 1)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileDuplicateTag, "", "description", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DUPLICATE_TAG).Replace("%1", "description").Replace("%2", _ProfileResult.Name.Value)));
                        fReturn = false;
                    }
                    else if (_ProfileDescription.Count == 1)
                    {
                        //Assuming no more than one description tag we'll get the first one
                        string xmlDescription = _ProfileDescription[0].InnerText.Trim();

                        // A description that is too long fails the import and, unlike the name, is
                        // not stored in the result.
                        if (xmlDescription.Length > MAX_DESCRIPTION_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileTagTooLong, xmlDescription, "description", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_TOO_LONG).Replace("%1", "description").Replace("%2", _ProfileResult.Name.Value).Replace("%3", MAX_DESCRIPTION_LENGTH.ToString())));
                            fReturn = false;
                        }
                        else
                        {
                            _ProfileResult.Description.Value = xmlDescription;
                        }
                    }
                }

                List<UFProfileDefinition> _ListUFProfile = new List<UFProfileDefinition>();
                //Get user_field (UFProfileDefinition) information
                //------------------------------------------------
                if (fReturn)
                {
                    XmlNodeList _ProfileUFs = _ProfileElement.SelectNodes("./user_fields");

                    // user_fields must appear exactly once and have at least one child node.
                    if (_ProfileUFs.Count == 0)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileTagMissing, "", "user_fields", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_MISSING).Replace("%1", "user_fields").Replace("%2", _ProfileResult.Name.Value)));
                        fReturn = false;
                    }
                    else if (_ProfileUFs.Count > 1)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileDuplicateTag, "", "user_fields", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DUPLICATE_TAG).Replace("%1", "user_fields").Replace("%2", _ProfileResult.Name.Value)));
                        fReturn = false;
                    }
                    else if (_ProfileUFs[0].ChildNodes.Count == 0)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.NoDataAvailable, "", "user_fields", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_NO_DATA).Replace("%1", _ProfileResult.Name.Value)));
                        fReturn = false;
                    }
                    else
                    {
                        // ChildNodes holds every node kind, not only elements, so an XML comment
                        // or text node inside user_fields fails the name test below and is
                        // reported as an invalid tag. The loop keeps going after a bad entry so
                        // that every problem is collected.
                        foreach (XmlNode _UFNode in _ProfileUFs[0].ChildNodes)
                        {
                            // The test is done in upper case, so user_field, User_Field and
                            // USER_FIELD all pass; the cast to XmlElement below relies on this
                            // test, since only elements carry such a name.
                            if (_UFNode.Name.ToUpper() != "USER_FIELD")
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileTagInvalid, "", _UFNode.Name, JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_INVALID).Replace("%1", "user_field").Replace("%2", _ProfileResult.Name.Value)));
                                fReturn = false;
                            }
                            else
                            {
                                UFProfileDefinition _TempUFProfile = new UFProfileDefinition();
                                List<XMLReturnCode> _tempErrors = new List<XMLReturnCode>();
                                // Each field is parsed against the table name derived from the
                                // profile type. A field that fails is left out of the list, and
                                // each of its errors gets a prefix naming this profile.
                                if (!this.UFProfileDefinitionFromXmlV1((XmlElement)_UFNode, this.getTableName(_ProfileResult.Type.Value), out _tempErrors, out _TempUFProfile))
                                {
                                    string profileName = _ProfileResult.Name.Value;
                                    for (int i = 0; i < _tempErrors.Count; ++i)
                                    {
                                        _tempErrors[i].Description = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_COULD_NOT_IMPORT).Replace("%1", profileName) + _tempErrors[i].Description;
                                    }
                                }
                                else
                                {
                                    _ListUFProfile.Add(_TempUFProfile);
                                }
                                // Errors are merged even when parsing succeeds, so any entries the
                                // field parser returns with a true result reach the caller without
                                // the prefix.
                                _errors.AddRange(_tempErrors);
                            }
                        }

                    }
                }
                // Creation date and deletion flag are set only when no stored profile matched; for
                // an update the result leaves them unset.
                if (!profileExists)
                {
                    _ProfileResult.CreationDate.Value = DateTime.Today;
                    _ProfileResult.ToBeDeleted.Value = (byte)0;
                }

                // When the stored profile is in use, the loss check below is skipped, so NotUsed
                // stays as the update type and is the value the callback receives.
                UpdateType _updateType = UpdateType.NotUsed;
                bool askUser = false;

                if (fReturn)
                {
                    if (profileExists)
                    {
                        // Called before the field comparison below, which reads
                        // _ProfileCondition.ProfileUFs.
                        LoadProfileWithDefaultValues(_ProfileCondition);

                        if (!checkProfileUsed(_ProfileCondition))
                        {
                            _updateType = UpdateType.ChangeWithNoLoss;

                            // Matching is by ID: a stored link whose definition ID matches none of
                            // the parsed fields means that field would be dropped. Example: stored
                            // IDs 4 and 7, XML yields only 4, so 7 is missing and the type becomes
                            // ChangeWithLoss.
                            foreach (ProfileUFs _puf in _ProfileCondition.ProfileUFs)
                            {
                                if (!_ListUFProfile.Exists(ufp => ufp.ID.Value == _puf.UFProfileDefinitionID.Value))
                                {
                                    _updateType = UpdateType.ChangeWithLoss;
                                    askUser = true;
                                }
                            }
                        }

                        // The callback runs only when it has a Target, which is null for a
                        // delegate to a static method, and only when no loss was found; a lossy
                        // update goes straight to the dialog block below instead.
                        if (_AskForProfileUpdate.Target != null && !askUser)
                        {
                            if (!_AskForProfileUpdate(_updateType, _ProfileResult))
                            {
                                // The flag is set on the instance and the errors are cleared, so a
                                // declined update returns false with nothing reported.
                                this.m_cancelImport = true;
                                _errors.Clear();
                                return false;
                            }
                        }
                        // askUser stays set when a stored field is missing from the XML, so the
                        // later dialog block then runs even if the field counts match.
                    }
                }

                if (profileExists)
                {
                    if (fReturn)
                    {
                        // Runs when the stored profile has a different number of fields than the
                        // XML or a stored field is missing from it, even if the callback already
                        // accepted the update.
                        if (_ProfileCondition.ProfileUFs.Count != _ListUFProfile.Count || askUser)
                        {

                            // Limits the dialog to one answered prompt per profile; if the dialog
                            // is cancelled the flag stays true, and the next missing field asks
                            // again.
                            bool isShowDialog = true;
                            foreach (ProfileUFs puf in _ProfileCondition.ProfileUFs)
                            {
                                // Contains compares definition objects with the list's default
                                // equality comparer, unlike the ID test used for the loss check
                                // above.
                                if (!_ListUFProfile.Contains(puf.UFProfileDefinition))
                                {
                                    // Once ToAll has been chosen it stays in the instance field,
                                    // so later missing fields and later profiles reuse the stored
                                    // update choice without a prompt.
                                    if (isShowDialog && m_currentApplyType != ApplyType.ToAll)
                                    {
                                        // With no main form available, no dialog is shown, and the
                                        // choice defaults to ToAll with ApplyBoth, which keeps the
                                        // missing fields.
                                        if (RenlaNix.StaticMatrixFunction.FormMatrix != null)
                                        {
                                            frmConfirmImportProfile confirmDialog = new frmConfirmImportProfile(_ProfileCondition.Name.Value);
                                            if (confirmDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                            {
                                                m_currentApplyType = confirmDialog.UFApplyType;
                                                m_currentUpdateType = confirmDialog.UserFieldUpdateType;
                                                isShowDialog = false;
                                            }
                                            confirmDialog.Dispose();
                                        }
                                        else
                                        {
                                            m_currentApplyType = ApplyType.ToAll;
                                            m_currentUpdateType = UFUpdateType.ApplyBoth;
                                        }
                                    }

                                    // DeleteUfOnly removes the stored link for this field at once;
                                    // the call takes no connection and runs before the transaction
                                    // below is opened. ApplyBoth keeps the field by appending its
                                    // stored definition to the parsed list, so it is saved and
                                    // linked again. With NoUpdate the stored links are reused
                                    // unchanged further down.
                                    if (m_currentUpdateType == UFUpdateType.DeleteUfOnly)
                                    {
                                        this.deleteProfileUFsForAProfileAndUF(puf.ProfileID.Value, (int)puf.UFProfileDefinitionID, false);
                                    }
                                    else if (m_currentUpdateType == UFUpdateType.ApplyBoth)
                                    {
                                        _ListUFProfile.Add(puf.UFProfileDefinition);
                                    }

                                }
                            }
                        }
                    }
                }

                if (fReturn)
                {
                    CIpRemoteDb.CIpRemoteDb dbConnection = null;
                    try
                    {
                        try
                        {
                            // One connection and one ReadCommitted transaction cover every
                            // definition save and the profile save, so a failure in any of them
                            // rolls them all back.
                            dbConnection = new CIpRemoteDb.CIpRemoteDb("ProfileFromXmlElement", m_LogType);
                            dbConnection.BeginTransaction(IsolationLevel.ReadCommitted);

                            if (fReturn)
                            {
                                // Definitions are written for a new profile, or for an existing
                                // one unless the update type is NoUpdate. That type may come from
                                // an earlier profile's dialog, since it is set above only when a
                                // field is missing. The && stops further saves after the first
                                // failure.
                                if (!profileExists || m_currentUpdateType != UFUpdateType.NoUpdate)
                                {
                                    foreach (UFProfileDefinition _tempUD in _ListUFProfile)
                                    {
                                        bool nuevo = _tempUD.ID.IsNull;
                                        fReturn = fReturn && SaveUFProfileDefinition(dbConnection, _tempUD, (PROFILETYPE)_ProfileResult.Type.Value, _tempUD.ColumnName.Value, (UFTYPE)_tempUD.FieldType.Value);
                                    }
                                }
                            }

                            if (fReturn)
                            {

                                // _i is a byte counting from 1, so display orders run 1, 2, 3 in
                                // parsed order, with kept stored fields last since they were
                                // appended. Past 255 it wraps unless overflow checking is on.
                                byte _i = 1;

                                if (profileExists && m_currentUpdateType == UFUpdateType.NoUpdate)
                                {
                                    // NoUpdate on an existing profile keeps the stored links as
                                    // they are, so fields that are new in the XML are not linked.
                                    _ProfileResult.ProfileUFs = _ProfileCondition.ProfileUFs;
                                }
                                else
                                {
                                    _ProfileResult.ProfileUFs = new List<IpdDataObject.ProfileUFs>();

                                    foreach (UFProfileDefinition _UFProf in _ListUFProfile)
                                    {
                                        ProfileUFs _ProfUF = new ProfileUFs();

                                        _ProfUF.DefaultValue.Value = _UFProf.DefaultValue.Value;
                                        _ProfUF.DisplayOrder.Value = _i;
                                        _ProfUF.FieldValues.Value = _UFProf.FieldValues.Value;
                                        // For a new profile the result ID has not been set at this
                                        // point.
                                        _ProfUF.ProfileID.Value = _ProfileResult.ID.Value;
                                        _ProfUF.UFProfileDefinitionID.Value = _UFProf.ID.Value;
                                        _ProfUF.UFProfileDefinition = _UFProf;

                                        _ProfileResult.ProfileUFs.Add(_ProfUF);
                                        _i++;
                                    }
                                }
                            }

                            if (fReturn)
                            {
                                // The profile is saved together with the links built above, on the
                                // same connection.
                                fReturn = SaveProfile(dbConnection, _ProfileResult, _ProfileResult.ProfileUFs);
                            }

                            if (fReturn)
                            {
                                dbConnection.CommitTransaction();
                            }
                            else
                            {
                                // Any false result from a save adds one generic database error
                                // naming the profile, and then the transaction is rolled back.
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLDBError, "", "", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DATABASE_ERROR).Replace("%1", _ProfileResult.Name.Value)));
                                dbConnection.RollBackTransaction();
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception also rolls back; it is logged but not added to _errors.
                            Log.CLog.Log.AddException(m_LogType, ex);
                            if (dbConnection != null) dbConnection.RollBackTransaction();
                            fReturn = false;
                        }
                    }
                    finally
                    {
                        // Destroy is attempted even after a failure, and its own exceptions are
                        // logged and swallowed so they cannot change the result.
                        try
                        {
                            if (dbConnection != null)
                            {
                                dbConnection.Destroy();
                                dbConnection = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, ex);
                        }
                    }
                }

                // On success an Info entry is appended to _errors, so a non-empty list does not by
                // itself mean failure; the message for a new profile also shows the type number.
                if (fReturn)
                {
                    if (profileExists)
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.ProfileSuccess, "", "", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_UPDATE_SUCCESFULL).Replace("%1", _ProfileResult.Name.Value)));
                    else
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.ProfileSuccess, "", "", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_IMPORT_SUCCESFULL).Replace("%1", _ProfileResult.Name.Value).Replace("%2", _ProfileResult.Type.Value.ToString())));
                }

            }
            catch (Exception ex)
            {
                // Exceptions outside the transaction block, such as from the lookup or parsing,
                // are logged and turn the result false.
                Log.CLog.Log.AddException(m_LogType, ex);
                fReturn = false;
            }

            return fReturn;
        }


        /// <summary>
        /// Imports only the user fields of a profile whose name the caller supplies; type is 0 and
        /// the description is empty. There is no header, no callback and no dialog, and the stored
        /// field links of an existing profile are always deleted and rebuilt from the XML. A
        /// user_field that fails to parse is dropped with its errors kept but does not fail the
        /// import; only a child that is not a user_field does.
        /// </summary>
        public  bool LogsheetProfileUFFromXmlV1(XmlElement _ProfileElement, string _profileName, out List<XMLReturnCode> _errors, out Profile _ProfileResult)
        {
            bool fReturn = true;
            _errors = new List<XMLReturnCode>();
            _ProfileResult = new Profile();

            try
            {
                Profile _ProfileCondition = new Profile();
                bool profileExists = false;
                                

                //Get Profile Type
                //----------------

                _ProfileResult.Name.Value = _profileName;
                _ProfileResult.Type.Value = (byte)0;
                _ProfileResult.Description.Value = "";


                if (fReturn)
                {
                    _ProfileCondition.Name.Value = _ProfileResult.Name.Value;
                    _ProfileCondition.Type.Value = _ProfileResult.Type.Value;

                    // Same name-and-type lookup as in ProfileFromXmlV1; the first match supplies
                    // the ID.
                    List<Profile> profiles = _ProfileCondition.SelectFromDB<Profile>();

                    if (profiles.Count > 0)
                    {
                        profileExists = true;
                        _ProfileCondition = profiles[0];
                        _ProfileResult.ID.Value = _ProfileCondition.ID.Value;
                    }

                }
                

                List<UFProfileDefinition> _ListUFProfile = new List<UFProfileDefinition>();
                //Get user_field (UFProfileDefinition) information
                //------------------------------------------------
                if (fReturn)
                {
                    
                        // The element's own children are the field entries, so no wrapper tag is
                        // expected. With no children the list stays empty, and an existing profile
                        // ends up with no field links.
                        foreach (XmlNode _UFNode in _ProfileElement.ChildNodes)
                        {
                            if (_UFNode.Name.ToUpper() != "USER_FIELD")
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileTagInvalid, "", _UFNode.Name, JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_INVALID).Replace("%1", "user_field").Replace("%2", _ProfileResult.Name.Value)));
                                fReturn = false;
                            }
                            else
                            {
                                UFProfileDefinition _TempUFProfile = new UFProfileDefinition();
                                List<XMLReturnCode> _tempErrors = new List<XMLReturnCode>();
                                // A failed field is skipped without failing the import, and its
                                // errors are added without a profile prefix.
                                if (this.UFProfileDefinitionFromXmlV1((XmlElement)_UFNode, this.getTableName(_ProfileResult.Type.Value), out _tempErrors, out _TempUFProfile))
                                {
                                    _ListUFProfile.Add(_TempUFProfile);
                                }
                                _errors.AddRange(_tempErrors);
                            }
                        }

                }


                if (!profileExists)
                {
                    _ProfileResult.CreationDate.Value = DateTime.Today;
                    _ProfileResult.ToBeDeleted.Value = (byte)0;
                }

          



                if (fReturn)
                {
                    if (profileExists)
                    {
                        LoadProfileWithDefaultValues(_ProfileCondition);

                        // The in-use result is ignored, so a profile in use is still replaced.
                        checkProfileUsed(_ProfileCondition);
                    }
                }



                if (fReturn)
                {
                    CIpRemoteDb.CIpRemoteDb dbConnection = null;
                    try
                    {
                        try
                        {
                            dbConnection = new CIpRemoteDb.CIpRemoteDb("ProfileFromXmlElement", m_LogType);
                            dbConnection.BeginTransaction(IsolationLevel.ReadCommitted);

                            if (fReturn)
                            {
                                    // Every parsed definition is saved, whatever update type the
                                    // instance holds.
                                    foreach (UFProfileDefinition _tempUD in _ListUFProfile)
                                    {
                                        bool nuevo = _tempUD.ID.IsNull;
                                        fReturn = fReturn && SaveUFProfileDefinition(dbConnection, _tempUD, (PROFILETYPE)_ProfileResult.Type.Value, _tempUD.ColumnName.Value, (UFTYPE)_tempUD.FieldType.Value);
                                    }
                                
                            }

                            if (profileExists)
                            { 
                                if (fReturn)
                                {
                                    // Existing links are deleted on the open transaction before
                                    // new ones are built, so a later failure rolls the deletion
                                    // back.
                                    fReturn = deleteProfileUFsForAProfile(dbConnection, _ProfileResult);
                                }
                            }

                            if (fReturn)
                            {

                                // Display orders again run from 1 in parsed order, with the byte
                                // counter wrapping past 255 unless overflow checking is on.
                                byte _i = 1;

                                    _ProfileResult.ProfileUFs = new List<IpdDataObject.ProfileUFs>();

                                    foreach (UFProfileDefinition _UFProf in _ListUFProfile)
                                    {
                                        ProfileUFs _ProfUF = new ProfileUFs();

                                        _ProfUF.DisplayOrder.Value = _i;
                                        _ProfUF.FieldValues.Value = _UFProf.FieldValues.Value;                                    
                                        _ProfUF.ProfileID.Value = _ProfileResult.ID.Value;
                                        _ProfUF.UFProfileDefinitionID.Value = _UFProf.ID.Value;
                                        _ProfUF.DefaultValue.Value = _UFProf.DefaultValue.Value; 
                                        _ProfUF.UFProfileDefinition = _UFProf;

                                        _ProfileResult.ProfileUFs.Add(_ProfUF);
                                        _i++;
                                    }
                                
                            }

                            if (fReturn)
                            {
                                fReturn = SaveProfile(dbConnection, _ProfileResult, _ProfileResult.ProfileUFs);
                            }

                            if (fReturn)
                            {
                                dbConnection.CommitTransaction();
                            }
                            else
                            {
                                // Any false result adds one generic database error and rolls back,
                                // including a failed link deletion.
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLDBError, "", "", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DATABASE_ERROR).Replace("%1", _ProfileResult.Name.Value)));
                                dbConnection.RollBackTransaction();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions are logged and roll back without adding an entry to
                            // _errors.
                            Log.CLog.Log.AddException(m_LogType, ex);
                            if (dbConnection != null) dbConnection.RollBackTransaction();
                            fReturn = false;
                        }
                    }
                    finally
                    {
                        // Destroy runs even after failure, and its exceptions are logged and
                        // swallowed.
                        try
                        {
                            if (dbConnection != null)
                            {
                                dbConnection.Destroy();
                                dbConnection = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, ex);
                        }
                    }
                }

                // An Info entry marks success, so callers must check the return value rather than
                // the list length.
                if (fReturn)
                {
                    if (profileExists)
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.ProfileSuccess, "", "", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_UPDATE_SUCCESFULL).Replace("%1", _ProfileResult.Name.Value)));
                    else
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.ProfileSuccess, "", "", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_IMPORT_SUCCESFULL).Replace("%1", _ProfileResult.Name.Value).Replace("%2", _ProfileResult.Type.Value.ToString())));
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the lookup or parsing are logged and make the result false.
                Log.CLog.Log.AddException(m_LogType, ex);
                fReturn = false;
            }

            return fReturn;
        }
        #endregion        
    }
}
