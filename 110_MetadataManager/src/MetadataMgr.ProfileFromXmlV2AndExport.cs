/*
 * Imports a single profile from an XML element into the database, and writes profiles, sessions
 * and logsheet profiles out as XML. ProfileFromXmlV2 checks the Header, Name, Description, GUID
 * and UserFields parts and gathers XMLReturnCode entries as it goes. It then matches a stored
 * profile by GUID and type, may ask the caller to confirm, and settles which stored user-field
 * links to keep or drop. Finally it saves the definitions, then the profile, then the link
 * deletions. The fields m_currentUpdateType and m_currentApplyType carry the keep-or-drop choice
 * between ProfileFromXmlV2 and ShowConfirmImportProfile. The export methods ask for a file through
 * a SaveFileDialog and choose the V2 or legacy V1 writer from the selected filter.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Collections.Generic;
using IpdDataObject;
using System.Windows.Forms;
using Log.CLog;
using static UserManager.CUserManager;
using RenlaNix;


namespace MetadataManager
{
	public partial class MetadataMgr
	{
		#region private method


        #region Profiles
       
        /// <summary>
        /// Parses one profile element, checks it against the database and saves it as a type-0
        /// profile, either new or updated by GUID. Returns true only when everything was saved, and
        /// _errors then ends with a success entry. A false result with an emptied _errors and
        /// m_cancelImport set means the caller's delegate declined the update. _ProfileResult holds
        /// whatever was parsed, even on failure.
        /// </summary>
        public bool ProfileFromXmlV2(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, XmlElement _ProfileElement, ProfileAnsweringDelegate _AskForProfileUpdate, out List<XMLReturnCode> _errors, out Profile _ProfileResult)
        {
            // bReturnValue is the single pass flag. Each failed check clears it and later steps
            // test it, so one run can report several independent errors, while the save steps are
            // skipped after any failure.
            bool bReturnValue = true;
            _errors = new List<XMLReturnCode>();
            _ProfileResult = new Profile();
            
            bool bUpdateProfile = false;
            // profileFromDB starts as a query object and is replaced by the stored profile when a
            // match is found.
            Profile profileFromDB = new Profile();
            // Each profile starts with ApplyBoth, so a keep-or-drop choice made in the dialog for
            // one profile does not carry into the next.
            m_currentUpdateType = UFUpdateType.ApplyBoth;

            try
            {

                #region .Xml File Structure Checking
                System.Xml.XmlNode header = null;
                XmlElement xmlProfile = _ProfileElement;



                XmlNodeList nodelist_header;
                XmlNodeList nodelist_name;
                XmlNodeList nodelist_description;
                XmlNodeList nodelist_userfields;

                // Only direct children are searched ("./"), so a Header nested deeper is not
                // counted.
                nodelist_header = xmlProfile.SelectNodes("./Header");
                if (nodelist_header.Count == 0)
                {
                    // %2 is filled from _ProfileResult.Name, which the Name step below has not set
                    // yet.
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error,XMLReturnCode.Code.ProfileTagMissing, "", "Header", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_MISSING).Replace("%1", "header").Replace("%2", _ProfileResult.Name.Value)));

                    // An Profile need a Header
                    bReturnValue = false;
                }
                else if (nodelist_header.Count > 1)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error,XMLReturnCode.Code.ProfileDuplicatedTag, "", "Header", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DUPLICATE_TAG).Replace("%1", "header").Replace("%2", _ProfileResult.Name.Value)));
                    // An Profile should not have more than one Header
                    bReturnValue = false;
                }
                else
                {
                    // header stays null in both error branches above, and the Name step relies on
                    // that.
                    header = nodelist_header[0];
                }
                #endregion

                #region Name
                // A missing or duplicated Header leaves header null; the Name is then not checked,
                // as the Header error is already recorded.
                nodelist_name = header != null ? header.SelectNodes("./Name") : null;
                // A null list here means the Header step already failed, so no second message is
                // added.
                if (nodelist_name == null)
                {
                    bReturnValue = false;
                }
                else if (nodelist_name.Count == 0)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileTagMissing, "", "Name", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_MISSING).Replace("%1", "Name").Replace("%2", _ProfileResult.Name.Value)));
                    // An Profile need a Name
                    bReturnValue = false;
                }
                else if (nodelist_name.Count > 1)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileDuplicatedTag, "", "Name", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DUPLICATE_TAG).Replace("%1", "Name").Replace("%2", _ProfileResult.Name.Value)));
                    // An Profile should not have more than one Name
                    bReturnValue = false;
                }
                else
                {
                    // After Trim, a name made only of whitespace counts as empty.
                    string sName = nodelist_name[0].InnerText.Trim();
                    if (sName.Equals(""))
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileEmptyTag, "", "Name", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_EMPTY_TAG).Replace("%1", "Name").Replace("%2", _ProfileResult.Name.Value)));
                        bReturnValue = false;
                    }
                    else
                    {
                        // For example, if MAX_HEADER_LENGTH were 5, the name "Evening" (7
                        // characters) adds a too-long error.
                        if (sName.Length > MAX_HEADER_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileWrongLengthEntry, sName, "Name", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_TOO_LONG).Replace("%1", "Name").Replace("%2", _ProfileResult.Name.Value).Replace("%3",MAX_HEADER_LENGTH.ToString())));
                            bReturnValue = false;
                        }
                        // The name is stored even when it is too long, so later messages can quote
                        // it. bReturnValue is already false, so nothing is saved.
                        _ProfileResult.Name.Value = sName;
                    }
                }
                #endregion

                //Security concern about dangerous operations such as those implemented in ExportCurrentProfiles
                //For now, the ProfileFromXmlV2 will force the Type of the imported profiles to be 0 , meaning a generic profile so that it's restrained to this particular type.
                //Only an admin can then modify the types if so desired.
                _ProfileResult.Type.Value = 0;

                #region Description
                // This is reached only while bReturnValue is true, which means a single Header was
                // found, so header is not null here.
                if (bReturnValue)
                {
                    nodelist_description = header.SelectNodes("./Description");
                    // Description is optional. With no matches the description is left unset and
                    // no error is added.
                    if (nodelist_description.Count > 1)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileDuplicatedTag, "", "Description", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DUPLICATE_TAG).Replace("%1", "Description").Replace("%2", _ProfileResult.Name.Value)));
                        // An Profile should not have more than one Description
                        bReturnValue = false;
                    }
                    else if (nodelist_description.Count == 1)
                    {
                        string sDescription = nodelist_description[0].InnerText.Trim();

                        // Length is measured after Trim, so surrounding whitespace does not count
                        // toward MAX_DESCRIPTION_LENGTH.
                        if (sDescription.Length > MAX_DESCRIPTION_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileWrongLengthEntry, sDescription, "Description", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_TOO_LONG).Replace("%1", "Description").Replace("%2", _ProfileResult.Name.Value).Replace("%3", MAX_DESCRIPTION_LENGTH.ToString())));
                            bReturnValue = false;
                        }
                        else
                        {
                            _ProfileResult.Description.Value = sDescription;
                        }
                    }
                }
                #endregion

                #region GUID
                // The GUID is read even after earlier failures, so a missing GUID is reported
                // alongside them.
                if (_ProfileElement.HasAttribute("GUID"))
                {
                    // The Guid constructor throws on a malformed string. That lands in the outer
                    // catch, which logs it and returns false.
                    _ProfileResult.Guid.Value = new Guid(_ProfileElement.GetAttribute("GUID"));
                }
                else
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileTagMissing, "", "GUID", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_MISSING).Replace("%1", "GUID").Replace("%2", _ProfileResult.Name.Value)));
                    bReturnValue = false;
                }

                // check if profile with same guid and type already exist and save its id
                if (bReturnValue)
                {
                    // Only GUID and Type are filled on the query object. If several rows come
                    // back, the first is taken and its ID is copied to the result.
                    profileFromDB.Guid.Value = _ProfileResult.Guid.Value;
                    profileFromDB.Type.Value = _ProfileResult.Type.Value;
                    List<Profile> pfs = profileFromDB.SelectFromDB<Profile>(_ipRemoteDb, false);
                    if (pfs.Count > 0) 
                    {
                        bUpdateProfile = true; 
                        profileFromDB = pfs[0];
                        _ProfileResult.ID.Value = profileFromDB.ID.Value; 
                    }
                }
                #endregion

                #region Definition

                // Collects each definition parsed successfully. For an update, stored definitions
                // the user chooses to keep are appended later, and the whole list is saved and
                // linked.
                List<UFProfileDefinition> ufprofileDefinitions = new List<UFProfileDefinition>();
                // Holds the links to remove. They are deleted only after the profile itself has
                // been saved.
                List<ProfileUFs> pufsToDelete = new List<ProfileUFs>();
                if (bReturnValue)
                {
                    
                    // UserFields sits directly under the profile element, not under Header.
                    nodelist_userfields = xmlProfile.SelectNodes("./UserFields");
                    if (nodelist_userfields.Count == 0)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileTagMissing, "", "UserFields", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_MISSING).Replace("%1", "UserField").Replace("%2", _ProfileResult.Name.Value)));
                        bReturnValue = false;
                    }
                    else if (nodelist_userfields.Count > 1)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileDuplicatedTag, "", "UserFields", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DUPLICATE_TAG).Replace("%1", "UserField").Replace("%2", _ProfileResult.Name.Value)));
                        bReturnValue = false;
                    }
                    else if (nodelist_userfields[0].ChildNodes.Count == 0)
                    {
                        // An empty UserFields element is an error, so a profile must carry at
                        // least one child there.
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.UserFieldsFound, "", "user_fields", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_EMPTY_TAG).Replace("%1", "UserFields").Replace("%2", _ProfileResult.Name.Value)));
                        bReturnValue = false;

                    }
                    else
                    {
                        foreach (XmlNode userfields in nodelist_userfields[0].ChildNodes)
						{
							// ChildNodes also includes non-element nodes, so an XML comment (named
							// "#comment") inside UserFields is reported as an invalid tag. The
							// loop continues, so every bad child gets its own error.
							if (userfields.Name != "UserField")
							{
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileTagInvalid, "", "UserField", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_INVALID).Replace("%1", "UserField").Replace("%2", _ProfileResult.Name.Value)));
								bReturnValue = false;
								continue;
							}
							UFProfileDefinition ufpDef = new UFProfileDefinition();
                            List<XMLReturnCode> ufpDefInfo = new List<XMLReturnCode>();
                            // Definitions are parsed against the table name for type 0, since Type
                            // was forced above. A failing definition is skipped and its messages
                            // get the profile prefix. bReturnValue is not cleared, so the profile
                            // is still saved without that field.
                            if (!UFProfileDefinitionFromXmlV2(_ipRemoteDb, (XmlElement)userfields, getTableName(_ProfileResult.Type.Value), out ufpDefInfo, out ufpDef))
							{
                                string sProfileName = _ProfileResult.Name.Value;
                                for (int index = 0; index < ufpDefInfo.Count; index++)
                                {
                                    // add Profile info the to XmlReturnCode description
                                    ufpDefInfo[index].Description = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_COULD_NOT_IMPORT).Replace("%1", sProfileName) + ufpDefInfo[index].Description;
                                }
							}
                            else
                            {
                                ufprofileDefinitions.Add(ufpDef);
                            }
                            // Messages from successful definitions are kept too, without the
                            // prefix.
                            _errors.AddRange(ufpDefInfo);
                        }
                    }                 
                }
                #endregion

                // Only new profiles get today's creation date and a cleared deletion flag. An
                // update leaves these fields of the result as constructed.
                if (bUpdateProfile == false) 
                {
                    _ProfileResult.CreationDate.Value = DateTime.Today;
                    _ProfileResult.ToBeDeleted.Value = 0;
                }

                // Stays NotUsed if the stored profile is in use. Becomes ChangeWithNoLoss if every
                // stored link has a matching imported definition, and ChangeWithLoss if any stored
                // link would lose its definition.
                UpdateType bUpdateProfileFields = UpdateType.NotUsed;
                //*UF Update

                #region AskForUpdate
                if (bReturnValue)
                {
                    if (bUpdateProfile)
                    {
                        // Both the loss check and the link step below read
                        // profileFromDB.ProfileUFs after this load.
                        LoadProfileWithDefaultValues(_ipRemoteDb, profileFromDB);
                        if (!checkProfileUsed(_ipRemoteDb, profileFromDB.ID.Value))
                        {
                            bUpdateProfileFields = UpdateType.ChangeWithNoLoss;
                            foreach (ProfileUFs puf in profileFromDB.ProfileUFs)
                            {
                                // Matching is by definition ID. For example, with stored links to
                                // definitions 4 and 7 and an imported list holding only 4,
                                // definition 7 has no match and the result becomes ChangeWithLoss.
                                if (false == ufprofileDefinitions.Exists(ufp => ufp.ID.Value == puf.UFProfileDefinitionID.Value))
                                {
                                    bUpdateProfileFields = UpdateType.ChangeWithLoss;
                                }
                            }
                        }
                        // The caller is asked only when the delegate has a target object (a
                        // delegate to a static method has none) and no loss is expected.
                        // ChangeWithLoss skips this question and leaves the decision to the
                        // per-field dialog below.
                        if (_AskForProfileUpdate != null && _AskForProfileUpdate.Target != null
                            && bUpdateProfileFields != UpdateType.ChangeWithLoss
                            && !_AskForProfileUpdate(bUpdateProfileFields, _ProfileResult))
                        {
                            // Declining cancels the whole import: errors are dropped,
                            // m_cancelImport is set and nothing for this profile is saved.
                            // m_currentApplyType is not reset on this path.
                            _errors.Clear();
                            m_cancelImport = true;
                            return false;
                        }
                    }
                }
                #endregion

                // INT #1438 - Check profile name existence
                if (!bUpdateProfile || (!profileFromDB.Name.IsNull && profileFromDB.Name.Value != _ProfileResult.Name.Value))
                {
                    // Runs for a new profile or a rename. For example, updating stored "News" with
                    // an import named "Sport" looks up type-0 profiles named "Sport". Any hit is
                    // an error, so the import cannot add a second type-0 profile with that name.
                    if ((new Profile() { Name = { Value = _ProfileResult.Name.Value }, Type = { Value = _ProfileResult.Type.Value } }).SelectFromDB<Profile>(_ipRemoteDb, false).Count > 0)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.ProfileNameExist, _ProfileResult.Name.Value, "Name", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_NAME_EXISTS).Replace("%1", _ProfileResult.Name.Value)));
                        bReturnValue = false;
                    }
                }

                //* Profile's UserField Link Update ( ProfileUFs Deletion )
                if (bUpdateProfile) 
                {
                    // A name clash or any earlier failure skips the link changes entirely.
                    if (bReturnValue)
                    {
                        bool bFirst = true;

                        foreach (ProfileUFs puf in profileFromDB.ProfileUFs)
                        {
                            // isUFInList compares by definition ID, like the loss check above.
                            if (!isUFInList(ufprofileDefinitions, puf.UFProfileDefinition))
                            {
                                // The dialog is shown at most once per confirmed answer, for the
                                // first stored field the import drops, unless an apply-to-all
                                // choice is in force. A confirmed answer then applies to every
                                // later dropped field of this profile.
                                if (bFirst && m_currentApplyType != ApplyType.ToAll)
                                {
                                    // With no FormMatrix there is no UI to ask. The default
                                    // applies instead: every dropped field is kept and no more
                                    // questions are asked.
                                    if (StaticMatrixFunction.FormMatrix != null)
                                    {
                                        // If the dialog is cancelled, bFirst stays true, so the
                                        // next missing field asks again, and m_currentUpdateType
                                        // keeps the value set for this profile.
                                        DialogResult res = (DialogResult)StaticMatrixFunction.FormMatrix.Invoke(new DelegateVoidString(ShowConfirmImportProfile), new object[] { profileFromDB.Name.Value });
                                        if (res == DialogResult.OK)
                                        {
                                            bFirst = false;
                                        }
                                    }
                                    else
                                    {
                                        m_currentApplyType = ApplyType.ToAll;
                                        m_currentUpdateType = UFUpdateType.ApplyBoth;
                                    }
                                }

                                // Delete marks the link for removal once the profile is saved.
                                // ApplyBoth adds the existing definition back into the
                                // list, so it is saved and linked again below.
                                switch (m_currentUpdateType)
                                {
                                    case UFUpdateType.Delete:
                                        //IF Local delete UF
                                        pufsToDelete.Add(puf);
                                        break;
                                    case UFUpdateType.ApplyBoth:
                                        //If local val + Global add UF
                                        ufprofileDefinitions.Add(puf.UFProfileDefinition);
                                        break;
                                    // NoUpdate and any other value leave the link alone here. With
                                    // NoUpdate the profile later reuses all its stored links as
                                    // they are.
                                    default://No Update
                                        break;
                                }
                            }
                        }
                    }
            
                }

                #region SaveLinkUfs

                // Runs for new and updated profiles alike.
                if (bReturnValue)
                {
                    // Saving stops at the first definition that fails.
                    if (m_currentUpdateType != UFUpdateType.NoUpdate)
                    {
                        foreach (UFProfileDefinition newufp in ufprofileDefinitions)
                        {
                            // Every definition in the list, imported or added back, is saved with
                            // its own column name and field type under the profile's type. If one
                            // fails, the profile is not saved, but definitions saved before it
                            // stay saved.
                            bReturnValue = SaveUFProfileDefinition(_ipRemoteDb, newufp, (PROFILETYPE)_ProfileResult.Type.Value, newufp.ColumnName.Value, (UFTYPE)newufp.FieldType.Value);
                            if (!bReturnValue)
                            {
                                break;
                            }
                        }
                    }
                }
                #endregion

                #region PrepareUFsData
                if (bReturnValue)
                {
                    // NoUpdate keeps the stored profile's links exactly and ignores the imported
                    // field list.
                    if (m_currentUpdateType == UFUpdateType.NoUpdate)
                    {
                        _ProfileResult.ProfileUFs = profileFromDB.ProfileUFs;
                    }
                    //Set values, Names, GUID, Profile ID, Profile UF IDs to remote objects.
                    else
                    {
                        _ProfileResult.ProfileUFs = new List<ProfileUFs>();

                        foreach (UFProfileDefinition ufp in ufprofileDefinitions)
                        {
                            // ProfileID and the definition ID identify the link. LoadFromDB fills
                            // in any stored row for that pair, and the imported values then
                            // overwrite it.
                            ProfileUFs puf = new ProfileUFs();
                            puf.ProfileID.Value = _ProfileResult.ID.Value;
                            puf.UFProfileDefinitionID.Value = ufp.ID.Value;
                            puf.LoadFromDB(_ipRemoteDb, false);

                            puf.FieldValues.Value = ufp.FieldValues.Value;
                            // The two keys are set again after the load, so the link keeps this
                            // profile and definition whatever the load filled in.
                            puf.ProfileID.Value = _ProfileResult.ID.Value;
                            puf.UFProfileDefinitionID.Value = ufp.ID.Value;
                            puf.DefaultValue.Value = ufp.DefaultValue.Value;
                            puf.UFProfileDefinition = ufp;
							// Every link built here has UseSpecificFieldValues set and carries the
							// imported values and default.
							puf.UseSpecificFieldValues.Value = true;
                            _ProfileResult.ProfileUFs.Add(puf);
                        }
                    }
                }
                #endregion
                #region SaveUpdateProfileAndProfileUFs
                if (bReturnValue)
                {
                    // Links are deleted only after SaveProfile succeeds, so a failed save leaves
                    // the stored links in place.
                    bReturnValue = SaveProfile(_ipRemoteDb, _ProfileResult, _ProfileResult.ProfileUFs);
                    if (bReturnValue)
                    {
                        foreach (ProfileUFs pufToDelete in pufsToDelete)
                        {
                            deleteProfileUFsForAProfileAndUF(pufToDelete.ProfileID.Value, pufToDelete.UFProfileDefinitionID, false);
                        }
                    }
                }
                #endregion

                if (bReturnValue)
                {
                    if (bUpdateProfile)
                    {
                        // Both outcomes use the same code and differ only in message text. The
                        // new-profile text also names the type.
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Success, XMLReturnCode.Code.ProfileSuccesfullyAdded, "", "", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_UPDATE_SUCCESFULL).Replace("%1", _ProfileResult.Name.Value)));
                    }
                    else
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Success, XMLReturnCode.Code.ProfileSuccesfullyAdded, "", "", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_IMPORT_SUCCESFULL).Replace("%1", _ProfileResult.Name.Value).Replace("%2", _ProfileResult.Type.Value.ToString())));
                    }
                }

                // The apply-to-all choice is reset after each profile, but not when an exception
                // is thrown. m_currentUpdateType is set again at the start of each profile.
                m_currentApplyType = ApplyType.Unknown;
            }
            catch (Exception ex)
            {
                // Any exception is only logged. The caller
                // sees false plus whatever errors were collected before it.
                Log.CLog.Log.AddException(MetadataMgr.m_LogType, ex);
                bReturnValue = false;
            }
            
            return bReturnValue;
        }
        #endregion





        /// <summary>
        /// Called through FormMatrix.Invoke, which is why it returns object. It returns OK only
        /// when the dialog is confirmed, and only then copies the dialog's apply and update choices
        /// into m_currentApplyType and m_currentUpdateType. On Cancel or an exception it returns
        /// Cancel and leaves both fields as they were.
        /// </summary>
        private object ShowConfirmImportProfile(string _ProfileExistingName)
        {
            var res = DialogResult.Cancel;
            try
            {
                using (frmConfirmImportProfile dlg = new frmConfirmImportProfile(_ProfileExistingName))
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        res = DialogResult.OK;
                        m_currentApplyType = dlg.UFApplyType;
                        m_currentUpdateType = dlg.UserFieldUpdateType;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return res;
        }

        /// <summary>
        /// If ufpdef is not in the list return false, true if it's in the list
        /// </summary>
		/// <param name="_list"></param>
        /// <param name="_ufProf"></param>
        /// <returns></returns>
        private bool isUFInList(List<UFProfileDefinition> _list, UFProfileDefinition _ufProf)
        {
            // This is a linear scan by ID. An exception is logged and treated as not found, so the
            // caller then handles the field as dropped.
            bool bReturnValue = false;

            try
            {
                foreach (UFProfileDefinition ufp in _list)
                {
                    if (ufp.ID.Value == _ufProf.ID.Value)
                    {
                        bReturnValue = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return bReturnValue;
        }
      
        #endregion
		#region public method

		
		#region Profile Conversion
		/// <summary>
		/// Save profiles to a xml file
		/// </summary>
		/// <param name="_fileName"></param>
		/// <param name="_profiles"></param>
		/// <param name="_sessions"></param>
		private void SaveProfilesAndSessionsToXmlFileV2(string _fileName, List<Profile> _profiles, List<Session> _sessions)
		{
			try
			{
				// The document is built in memory and saved at the end, so a failure while
				// building writes no file.
				XmlDocument doc = new XmlDocument();

				//(1) the xml declaration is recorded as the first node of the document.
				XmlDeclaration xmldecl;
				xmldecl = doc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
				// DocumentElement is still null here, and InsertBefore with a null reference node
				// appends, so the declaration becomes the first node.
				doc.InsertBefore(xmldecl, doc.DocumentElement);

				// Create global node
				System.Xml.XmlNode globalNode = doc.CreateElement("MetadataDefinition");
				XmlAttribute Version = doc.CreateAttribute("Version");
                // The V2 layout is marked by Version "2.0.1" on the root.
                Version.Value = "2.0.1";
				globalNode.Attributes.Append(Version);
				doc.AppendChild(globalNode);

				// With no profiles, the file holds only the declaration and the empty root
				// element.
				if (_profiles != null && _profiles.Count > 0)
				{
					// Create global node
					System.Xml.XmlNode node = doc.CreateElement("Profiles");
					globalNode.AppendChild(node);
					// globalNode now points at Profiles, so each profile is appended inside it.
					globalNode = node;
					foreach (Profile p in _profiles)
					{
                        globalNode.AppendChild(XmlFromProfileV2(p, doc));
					}
				}

                doc.Save(_fileName);
			}
			catch (Exception ex)
			{
                Log.CLog.Log.AddException(MetadataMgr.m_LogType, ex);
				// The exception is rethrown after logging, so ExportProfilesAndSessions returns
				// false instead of reporting success.
				throw;
			}
		}

        /// <summary>
        /// Exports the logged-in user's current session and its linked profiles through the save
        /// dialog. Returns false on cancel or error.
        /// </summary>
        public bool ExportCurrentSessionAndProfiles()
        {
            bool bReturnValue = false;
			try
			{
				// CurrentSession is loaded for the logged-in user before it is read.
				loadCurrentSession(UserManager.CUserManager.UserManager.UserID);
				List<Profile> profilesToExport = new List<Profile>();
				List<Session> sessionToExport = new List<Session>();
				// A session without a positive ID is not added, but its linked profiles are still
				// gathered below.
				if (!CurrentSession.ID.IsNull && CurrentSession.ID.Value > 0)
				{
					sessionToExport.Add(CurrentSession.CloneEx());
				}

				foreach (SessionProfile sp in CurrentSession.SessionProfiles)
				{
					// Only linked profiles with a positive ID are exported, each as the result of
					// CloneEx.
					if (!sp.Profile.ID.IsNull && sp.Profile.ID.Value > 0)
					{
                        profilesToExport.Add(sp.Profile.CloneEx());
					}
				}

                bReturnValue = ExportProfilesAndSessions(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Export.EXPORT_CURRENT),
                    profilesToExport,
                    sessionToExport);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
            return bReturnValue;
        }


        /// <summary>
        /// Returns true once a writer has run without throwing. Returns false when the user cancels
        /// or the writer throws.
        /// </summary>
        public bool ExportProfilesAndSessions(String _DialogTitle, List<Profile> _profiles, List<Session> _sessions)
        {

            bool bReturnValue = false;
                        
			try
			{
                SaveFileDialog browser = new SaveFileDialog();

                // INT# 1125 - Use last import / export directory
                if (m_LastDirectory != "" && System.IO.Directory.Exists(m_LastDirectory))
                {
                    browser.InitialDirectory = m_LastDirectory;
                }

                // The suggested file name comes from the first profile, with the characters
                // Windows forbids in file names removed. For example, "News: 9/10" becomes "News
                // 910".
                if (_profiles != null && _profiles.Count > 0 && !_profiles[0].Name.IsNull)
                {
                    string filename = _profiles[0].Name.Value.Trim();
                    filename = filename.Replace("?", "");
                    filename = filename.Replace("<", "");
                    filename = filename.Replace(">", "");
                    filename = filename.Replace("*", "");
                    filename = filename.Replace("/", "");
                    filename = filename.Replace("\\", "");
                    filename = filename.Replace(":", "");
                    filename = filename.Replace("\"", "");
                    filename = filename.Replace("|", "");
                    browser.FileName = filename;
                }
                
				// Both filters match *.xml, so only the selected index decides the format.
				browser.Filter = "Xml Files |*.xml|Legacy Xml Files (v4.4 and previous)|*.xml";
				browser.AddExtension = true;
                browser.Title = _DialogTitle;
                if (browser.ShowDialog() == DialogResult.OK)
                {
					// The check ignores case, so "A.XML" keeps its name and "A" becomes "A.xml".
					if (!browser.FileName.ToLower().EndsWith(".xml"))
                    {
                        browser.FileName = browser.FileName + ".xml";
                    }

					// FilterIndex is 1-based: 1 is the current XML layout and 2 is the legacy one.
					if (browser.FilterIndex == 1)
					{
						SaveProfilesAndSessionsToXmlFileV2(browser.FileName, _profiles, _sessions);
					}
					else
					{
                        SaveProfilesAndSessionsToXmlFileV1(browser.FileName, _profiles, _sessions);
					}
                    
                    bReturnValue = true;
                }
               
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(MetadataMgr.m_LogType, ex);
            }
    
            return bReturnValue;
        }

        /// <summary>
        /// Follows the same dialog flow as ExportProfilesAndSessions, but builds the document here
        /// from logsheet profiles and profiles. Returns true once saved, and false on cancel or
        /// error.
        /// </summary>
        public bool ExportLogSheetProfiles(String _DialogTitle, List<LogsheetMetaProfile> _Logsheetprofiles, List<Profile> _profiles)
        {

            bool bReturnValue = false;

            try
            {
                SaveFileDialog browser = new SaveFileDialog();
                // INT# 1125 - Use last import / export directory
                if (m_LastDirectory != "" && System.IO.Directory.Exists(m_LastDirectory))
                {
                    browser.InitialDirectory = m_LastDirectory;
                }

                // The default file name comes from the first logsheet profile's name.
                if (_Logsheetprofiles != null && _Logsheetprofiles.Count > 0 && !_Logsheetprofiles[0].Name.IsNull)
                {
                    string filename = _Logsheetprofiles[0].Name.Value.Trim();
                    filename = filename.Replace("?", "");
                    filename = filename.Replace("<", "");
                    filename = filename.Replace(">", "");
                    filename = filename.Replace("*", "");
                    filename = filename.Replace("/", "");
                    filename = filename.Replace("\\", "");
                    filename = filename.Replace(":", "");
                    filename = filename.Replace("\"", "");
                    filename = filename.Replace("|", "");
                    browser.FileName = filename;
                }

                browser.Filter = "Xml Files |*.xml|Legacy Xml Files (v4.4 and previous)|*.xml";
                browser.AddExtension = true;
                browser.Title = _DialogTitle;
                if (browser.ShowDialog() == DialogResult.OK)
                {
                    if (!browser.FileName.ToLower().EndsWith(".xml"))
                    {
                        browser.FileName = browser.FileName + ".xml";
                    }

                    XmlDocument doc = new XmlDocument();

                    //(1) the xml declaration is recorded as the first node of the document.
                    XmlDeclaration xmldecl;
                    xmldecl = doc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
                    doc.InsertBefore(xmldecl, doc.DocumentElement);


                    if (browser.FilterIndex == 1)
                    {
                        // The selected filter decides whether the V2 or the V1 root element is
                        // appended after the declaration.
                        doc.AppendChild(XmlFromMetadataDefinitionV2(_Logsheetprofiles, _profiles, doc));
                    }
                    else
                    {
                        doc.AppendChild(XmlFromMetadataDefinitionV1(_Logsheetprofiles, _profiles, doc));
                    }
                    doc.Save(browser.FileName);
                    bReturnValue = true;
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(MetadataMgr.m_LogType, ex);
            }

            return bReturnValue;
        }

        /// <summary>
        /// Serialises one session user field as a user_field element with a header, a type, an
        /// optional default and, for combos, a values list. An exception is logged and the element
        /// built so far is returned, or null if creating it failed.
        /// </summary>
        public XmlElement XmlFromUFSession(UFSessionDefinition _UF, XmlDocument _doc)
		{
			System.Xml.XmlElement XmlUF = null;
			try
			{
				XmlUF = _doc.CreateElement("user_field");

				// Add a Header element
				XmlElement Header = _doc.CreateElement("header");
				Header.InnerText = _UF.FieldName.Value;

				// Add Header to User Field
				XmlUF.AppendChild(Header);

				// Add a type element
				Header = _doc.CreateElement("type");
                // The type is written as the UFTYPE name, not as its number.
                Header.InnerText = ((UFTYPE)_UF.FieldType.Value).ToString();

				// Add Header to User Field
				XmlUF.AppendChild(Header);

				// A blank or whitespace-only default produces no default element.
				if (!_UF.DefaultValue.IsNull && _UF.DefaultValue.Value.Trim() != "")
				{
					// Add a default element
					Header = _doc.CreateElement("default");
					// Timecode defaults are stored as a number and are written as timecode text
					// through TimeCode.FromDB and ToString.
					if (_UF.FieldType == (byte)UFTYPE.TC)
					{
						TimeCode tc = new TimeCode();
						// A non-numeric stored value throws here, and the default element is then
						// never appended.
						tc.FromDB(Convert.ToUInt64(_UF.DefaultValue.Value));
						Header.InnerText = tc.ToString();
					}
					else
					{
						Header.InnerText = _UF.DefaultValue.Value;
					}


					// Add Header to User Field
					XmlUF.AppendChild(Header);
				}

				if (_UF.FieldType.Value == (int)UFTYPE.COMBO)
				{
					// Add a values element
					XmlElement ValuesNode = _doc.CreateElement("values");

					// Split treats each character of the separator as a split point on its own.
					// For example, "A|B" with a separator of "|" gives two value elements, and
					// empty pieces become empty value elements.
					string[] aValues = _UF.FieldValues.Value.Split(MetadataMgr.COMBOVALUES_SEPARATOR.ToCharArray());
					foreach (string v in aValues)
					{
						Header = _doc.CreateElement("value");
						Header.InnerText = v;
						ValuesNode.AppendChild(Header);
					}

					// Add Header to User Field
					XmlUF.AppendChild(ValuesNode);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(MetadataMgr.m_LogType, ex);
			}
			return XmlUF;
        }


		/// <summary>
		/// Always produces the V2 layout.
		/// </summary>
		public XmlElement XmlFromMetadataDefinition(List<LogsheetMetaProfile> _LogsheetMetaProfiles, List<Profile> _profiles, XmlDocument _doc)
		{
            return XmlFromMetadataDefinitionV2(_LogsheetMetaProfiles, _profiles, _doc);
		}

        /// <summary>
        /// Builds a session element holding a header with name and description, the linked profiles
        /// under a tag chosen by profile type, and the session's user fields. An exception is
        /// logged and the partly built element is returned.
        /// </summary>
        public XmlElement XmlFromSession(Session _session, XmlDocument _doc)
        {
            System.Xml.XmlElement Element = null;
            try
            {
				Element = _doc.CreateElement("session");

				// Add Header Element
				XmlElement Header = _doc.CreateElement("header");

				// Session name
				XmlElement Name = _doc.CreateElement("name");
				Name.InnerText = _session.Name.Value;
				Header.AppendChild(Name);

				// Session Description
				Name = _doc.CreateElement("description");
				Name.InnerText = _session.Description.Value;
				Header.AppendChild(Name);



				Element.AppendChild(Header);

				// Add Linked profile element
				if (_session.SessionProfiles != null && _session.SessionProfiles.Count > 0)
                {
					Header = _doc.CreateElement("linked_profiles");

					string ProfileTag;

					foreach (SessionProfile sp in _session.SessionProfiles)
					{
						// Profiles without a positive ID are skipped.
						if (!sp.Profile.ID.IsNull && sp.Profile.ID.Value > 0)
						{
							ProfileTag = "";
							// The element name follows the profile type. For example, an ASSET
							// profile becomes a clip_profile element holding the profile name.
							switch ((PROFILETYPE)sp.Profile.Type.Value)
							{
								case PROFILETYPE.GENERIC:
                                    ProfileTag = "profile";
									break;
								case PROFILETYPE.ASSET:
                                    ProfileTag = "clip_profile";
									break;
								case PROFILETYPE.BIN:
                                    ProfileTag = "bin_profile";
									break;
								case PROFILETYPE.LOG:
                                    ProfileTag = "log_profile";
									break;
								case PROFILETYPE.LOGSHEET:
                                    ProfileTag = "logsheet_profile";
									break;
								case PROFILETYPE.PLAYLIST:
                                    ProfileTag = "playlist_profile";
									break;
								case PROFILETYPE.TIMELINE:
                                    ProfileTag = "timeline_profile";
									break;
							}
							Name = _doc.CreateElement(ProfileTag);
							Name.InnerText = sp.Profile.Name.Value;
							Header.AppendChild(Name);
						}
					}

					// Add linked profiles to Main Element
					Element.AppendChild(Header);
                }

                // Add UserField list
                if (_session.SessionUFs != null && _session.SessionUFs.Count > 0)
                {
                    // Add a user fields element
					Header = _doc.CreateElement("user_fields");

                    foreach (SessionUFs sUF in _session.SessionUFs)
                    {
                        // Session-level values are written onto the linked UFSessionDefinition
                        // object before it is serialised, so XmlFromUFSession emits them. A null
                        // session default leaves the definition's own default, while FieldValues
                        // is always replaced.
                        if (!sUF.DefaultValue.IsNull)
                        {
                            sUF.UFSessionDefinition.DefaultValue.Value = sUF.DefaultValue.Value;
                        }
						sUF.UFSessionDefinition.FieldValues.Value = sUF.FieldValues.Value;
						

						Header.AppendChild(XmlFromUFSession(sUF.UFSessionDefinition, _doc));
                    }

                    // Add UF list to Main Element
                    Element.AppendChild(Header);
                }
                
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(MetadataMgr.m_LogType, ex);
            }
            return Element;
        }


        #endregion

        #region Utilities

        /// <summary>
        /// Without the flag, the automatic keyword option is off.
        /// </summary>
        public XmlElement XmlFromUFValues(List<UFProfileDefinition> _ufs, XmlDocument _doc)
        {
            return XmlFromUFValuesV2(_ufs, _doc, false);
        }

		public XmlElement XmlFromUFValues(List<UFProfileDefinition> _ufs, XmlDocument _doc, bool _AutomaticKeyword)
		{
			return XmlFromUFValuesV2(_ufs, _doc, _AutomaticKeyword);
		}
        #endregion

		#endregion
	}
}
