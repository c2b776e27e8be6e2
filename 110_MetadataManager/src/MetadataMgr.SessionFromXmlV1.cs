/*
 * Imports version-1 XML metadata into the database. One method builds a profile from a list of
 * automatic_keyword elements. The other builds a session from its header, optional linked profiles
 * and user fields. Both validate the XML while collecting localized messages in an out list, then
 * look up an existing record by name to choose between creating and updating. All writes then run
 * inside one ReadCommitted transaction on a CIpRemoteDb, which is committed only when every step
 * reports success and is destroyed in a finally block. The message list carries success entries as
 * well as errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using CLog = Log.CLog;
using RenlaNix;
using IpdDataObject;
using UserManager;
using System.Linq.Expressions;

namespace MetadataManager
{
    public partial class MetadataMgr
    {
        /// <summary>
        /// Create an Profile from its XmlElement
        /// </summary>
        /// <param name="_ProfileElement">the xmlElement</param>
        /// <param name="_profileName">the name of the profile</param>
        /// <param name="_errors">returns 0 if no error else an explanation</param>
        /// <param name="_ProfileResult">the created Einstance</param>
        /// <returns></returns>
        public bool LogsheetProfileAKFromXmlV1(XmlElement _ProfileElement, string _profileName, out List<RenlaNix.XMLReturnCode> _errors, out Profile _ProfileResult)
        {
            // ret starts true and each failed check sets it false. Later stages test it, so one
            // bad child node skips the whole database write. Validation of the remaining child
            // nodes still runs and adds its own messages, so one call can report several problems.
            bool ret = true;

            // The list also receives a Severity.Success entry at the end of a successful import,
            // so a caller must look at severities rather than treat a non-empty list as failure.
            _errors = new List<RenlaNix.XMLReturnCode>();
            // The result object is created before the try block, so the caller always receives a
            // Profile instance, even when an exception is logged and false is returned.
            _ProfileResult = new Profile();

            try
            {
                // LocalEq first serves as the lookup filter; when a matching row exists it is
                // replaced by that stored profile, whose links are examined later.
                Profile LocalEq = new Profile();
                bool Updated = false;

                // The name comes from the caller, not from the XML. The type is always
                // default(PROFILETYPE) cast to byte, so the lookup, the table name passed to the
                // keyword parser and the saved profile all use that single type.
                _ProfileResult.Name.Value = _profileName;
                _ProfileResult.Type.Value = (byte)default(PROFILETYPE);
                _ProfileResult.Description.Value = "";

                if (ret == true)
                {
                    //is this eq pre-existent ?
                    LocalEq.Name.Value = _ProfileResult.Name.Value;
                    LocalEq.Type.Value = _ProfileResult.Type.Value;
                    // The lookup matches on name plus type. When rows match, only the first is
                    // used, and its ID is copied into the result so SaveProfile later receives the
                    // existing ID instead of an empty one.
                    List<Profile> found = LocalEq.SelectFromDB<Profile>(false);
                    if (found.Count > 0)
                    {
                        Updated = true;
                        LocalEq = found[0];
                        _ProfileResult.ID.Value = LocalEq.ID.Value;
                    }

                }
                List<UFProfileDefinition> createdUFProfileDefinitions = new List<UFProfileDefinition>();
                if (ret == true)
                {
                    // An element without any child node is rejected with an error naming the
                    // profile. ChildNodes counts every kind of node, so an element holding only a
                    // comment passes this test and then fails the tag test below.
                    if (_ProfileElement.ChildNodes.Count == 0)
                    {
                        _errors.Add(new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.Error, RenlaNix.XMLReturnCode.Code._81_AFTER_LONGNAME_IMPORT, "", "user_fields",
                                                                    JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_NO_DATA).Replace("%1", _ProfileResult.Name.Value)));
                        ret = false;
                    }
                    else
                    {
                        foreach (XmlNode _node in _ProfileElement.ChildNodes)
                        {
                            // The name is upper-cased before comparing, so automatic_keyword
                            // matches in any letter case. A non-matching child records an error
                            // but does not stop the loop, so one pass reports every bad tag.
                            if (_node.Name.ToUpper() != "AUTOMATIC_KEYWORD")
                            {
                                _errors.Add(new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.Error, RenlaNix.XMLReturnCode.Code._52_INVALID_XML_TAG, "", _node.Name,
                                                                            JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_INVALID).Replace("%1", "user_field").Replace("%2", _ProfileResult.Name.Value)));
                                ret = false;
                            }
                            else
                            {
                                //create ManualKeyword
                                UFProfileDefinition _UFProfileDefinition = new UFProfileDefinition();
                                List<XMLReturnCode> _UFProfileDefinitionFromXmlErrors = new List<XMLReturnCode>();

                                // Each keyword element is parsed against the table name derived
                                // from the profile type. Its messages are appended whether parsing
                                // succeeded or not. Only successful definitions reach
                                // createdUFProfileDefinitions, and their order there fixes the
                                // order of the links built later.
                                if (!this.UFProfileDefinitionFromXmlV1((XmlElement)_node, this.getTableName(_ProfileResult.Type.Value),
                                                                        out _UFProfileDefinitionFromXmlErrors, out _UFProfileDefinition))
                                {
                                    ret = false;
                                }
                                else
                                {
                                    createdUFProfileDefinitions.Add(_UFProfileDefinition);
                                }
                                _errors.AddRange(_UFProfileDefinitionFromXmlErrors);
                            }
                        }
                    }
                }
                // Creation date and deletion flag are set only for a new profile. For an existing
                // one these fields stay unset on the result instead of being copied from the
                // stored row.
                if (!Updated)
                {
                    _ProfileResult.CreationDate.Value = DateTime.Today;
                    _ProfileResult.ToBeDeleted.Value = (byte)0;
                }
                if (ret == true)
                {
                    if (Updated)
                    {
                        // For an existing profile, its default values and current links are loaded
                        // and its use is checked before any write. Nothing in this stage changes
                        // ret, so it cannot stop the import.
                        LoadProfileWithDefaultValues(LocalEq);
                        if (!checkProfileUsed(LocalEq))
                        {
                            foreach (ProfileUFs puf in LocalEq.ProfileUFs)
                            {
                                bool isPresent = createdUFProfileDefinitions.Exists(ufp => ufp.ID.Value == puf.UFProfileDefinitionID.Value);
                            }
                        }
                    }//if (Updated)-----------------------------------------


                    //update BD
                    if (ret == true)
                    {
                        CIpRemoteDb.CIpRemoteDb MyDb = null;
                        byte elemOrder;

                        try
                        {
                            // Every write below goes through this one connection and transaction.
                            // Definitions, link deletion and the profile save therefore commit
                            // together or are rolled back together.
                            MyDb = new CIpRemoteDb.CIpRemoteDb("ProfileFromXmlElement", m_LogType);
                            MyDb.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);

                            if (ret == true)
                            {
                                //insert into DB
                                foreach (UFProfileDefinition concertedAK in createdUFProfileDefinitions)
                                {
                                    bool isInsert = concertedAK.ID.IsNull;

                                    // Once ret is false, the && skips the remaining saves.
                                    ret = ret && SaveUFProfileDefinition(MyDb, concertedAK, (PROFILETYPE)_ProfileResult.Type.Value, concertedAK.ColumnName.Value, (UFTYPE)concertedAK.FieldType.Value);
                                }
                            }

                            // Old links are deleted only for an existing profile and only after
                            // all definitions were saved. The set is then rebuilt from the parsed
                            // list, so previous links are replaced, not merged.
                            if (Updated)
                            {
                                //delete all profileDefinition associated with the our Profile
                                if (ret == true)
                                {
                                    ret = deleteProfileUFsForAProfile(MyDb, _ProfileResult);
                                }
                            }//if (Updated)
                            if (ret == true)
                            {
                                // Add EqManualKeywords
                                elemOrder = 1;
                                // Links are rebuilt from scratch in the order the keyword elements
                                // appeared. Each copies field values and default value from its
                                // definition and keeps a reference to it. Definition IDs are read
                                // here, after the saves above, so they reflect the state left by
                                // SaveUFProfileDefinition.
                                _ProfileResult.ProfileUFs = new List<ProfileUFs>();

                                foreach (UFProfileDefinition manualDef in createdUFProfileDefinitions)
                                {
                                    ProfileUFs profileUFs = new ProfileUFs();
                                    profileUFs.FieldValues.Value = manualDef.FieldValues.Value;
                                    // Only an existing profile has had an ID copied in at this
                                    // point. For a new profile the link takes the ID value of the
                                    // freshly created result, and the list is handed to
                                    // SaveProfile together with the profile.
                                    profileUFs.ProfileID.Value = _ProfileResult.ID.Value;
                                    profileUFs.UFProfileDefinitionID.Value = manualDef.ID.Value;
                                    profileUFs.DefaultValue.Value = manualDef.DefaultValue.Value;
                                    profileUFs.UFProfileDefinition = manualDef;

                                    _ProfileResult.ProfileUFs.Add(profileUFs);

                                    elemOrder++;
                                }

                            }//if (ret == true) create EqManualKeywords
                            if (ret == true)
                            {
                                // SaveProfile receives the profile and its rebuilt link list in
                                // one call on the same transaction, and runs only if all earlier
                                // steps succeeded.
                                ret = SaveProfile(MyDb, _ProfileResult, _ProfileResult.ProfileUFs);
                            }

                            // If any step left ret false, a database error naming the profile is
                            // added and the transaction is rolled back instead of committed.
                            if (ret == true)
                            {
                                MyDb.CommitTransaction();
                            }
                            else
                            {
                                _errors.Add(new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.Error, RenlaNix.XMLReturnCode.Code._24_OPERATION_FAILED, "", "",
                                                                            JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DATABASE_ERROR).Replace("%1", _ProfileResult.Name.Value)));
                                MyDb.RollBackTransaction();
                            }
                        }//try
                        catch (Exception ex)
                        {
                            // An exception inside the transaction is logged and rolled back when a
                            // connection exists. In this path no database-error message is added;
                            // the caller sees only the false return.
                            CLog.Log.AddException(m_LogType, ex);
                            if (MyDb != null) MyDb.RollBackTransaction();
                            ret = false;
                        }//catch
                        finally
                        {
                            // Releasing the connection has its own try block, so a failure in
                            // Destroy is only logged and cannot change the result already decided.
                            try
                            {
                                if (MyDb != null)
                                {
                                    MyDb.Destroy();
                                    MyDb = null;
                                }
                            }
                            catch (Exception ex2)
                            {
                                CLog.Log.AddException(m_LogType, ex2);
                            }
                        }//finally
                    }//if(generateProfile)
                    // On success the message distinguishes an update from a first import. The
                    // import text also substitutes the numeric profile type as %2.
                    if (ret == true)
                    {
                        if (Updated)
                        {
                            _errors.Add(new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.Success, RenlaNix.XMLReturnCode.Code._53_SUCCESFULL_OPERATION, "", "",
                                                                        JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_UPDATE_SUCCESFULL).Replace("%1", _ProfileResult.Name.Value)));
                        }
                        else
                        {
                            _errors.Add(new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.Success, RenlaNix.XMLReturnCode.Code._53_SUCCESFULL_OPERATION, "", "",
                                                                        JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_IMPORT_SUCCESFULL).Replace("%1", _ProfileResult.Name.Value).Replace("%2", _ProfileResult.Type.Value.ToString())));
                        }
                    }
                }//if(ret==true)return msg success

            }//try
            catch (Exception ex)
            {
                // Exceptions outside the transaction, such as from the lookup or the keyword
                // parser, are logged and become a false return with no message added.
                CLog.Log.AddException(m_LogType, ex);
                ret = false;
            }//catch

            return ret;
        }//LogsheetProfileAKFromXmlV1

        /// <summary>
        /// Create an Session from its XmlElement
        /// </summary>
        /// <param name="_SessionElement">the xmlElement</param>
        /// <param name="_AskForSessionUpdate">A delegate to be asked</param>
        /// <param name="_errors">returns 0 if no error else an exlpanation</param>
        /// <param name="_SessionResult">the created Session</param>
        /// <returns></returns>
        private bool SessionFromXmlV1(XmlElement _SessionElement, SessionAnsweringDelegate _AskForSessionUpdate, out List<string> _errors, out Session _SessionResult)
        {
            // The header and name checks always run. Each later section runs only while ret is
            // still true, so usually only the first failing section is reported, unlike the
            // profile import.
            bool ret = true;

            _errors = new List<string>();
            // Messages name the session through _SessionResult.Name.Value, which is filled only
            // once a valid name is read. Errors raised before that show the name field's initial
            // value.
            _SessionResult = new Session();

            try
            {
                Session LocalSession = new Session();
                bool Updated = false;
                XmlNode HeaderElement = null;

                //check if only one header
                XmlNodeList headerElements = _SessionElement.SelectNodes("./header");
                // header must appear exactly once as a direct child of the session element. The
                // relative XPath ./header ignores header elements nested deeper.
                if (headerElements.Count == 0)
                {
                    _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_TAG_MISSING).Replace("%1", "header").Replace("%2", _SessionResult.Name.Value));
                    ret = false;
                }
                else if (headerElements.Count > 1)
                {
                    _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_DUPLICATE_TAG).Replace("%1", "header").Replace("%2", _SessionResult.Name.Value));
                    ret = false;
                }
                else
                {
                    HeaderElement = headerElements[0];
                }

                //check name
                XmlNodeList nameElements = HeaderElement.SelectNodes("./name");
                if (nameElements.Count == 0)
                {
                    _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_TAG_MISSING).Replace("%1", "name").Replace("%2", _SessionResult.Name.Value));
                    ret = false;
                }
                else if (nameElements.Count > 1)
                {
                    _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_DUPLICATE_TAG).Replace("%1", "name").Replace("%2", _SessionResult.Name.Value));
                    ret = false;
                }
                else
                {
                    string Name = nameElements[0].InnerText.Trim();

                    if (Name == "")
                    {
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_EMPTY_TAG).Replace("%1", "name").Replace("%2", _SessionResult.Name.Value));
                        ret = false;
                    }
                    else
                    {
                        // A name longer than MAX_HEADER_LENGTH is still stored on the result, but
                        // it marks the import as failed, so no lookup or write follows.
                        if (Name.Length > MAX_HEADER_LENGTH)
                        {
                            _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_TAG_TOO_LONG).Replace("%1", "name").Replace("%2", _SessionResult.Name.Value).Replace("%3", MAX_HEADER_LENGTH.ToString()));
                            ret = false;
                        }

                        _SessionResult.Name.Value = Name;
                    }
                }

                if (ret == true)
                {
                    //is this Session already in existance?
                    LocalSession.Name.Value = _SessionResult.Name.Value;
                    // An existing session is found by name alone. The first match is used, and its
                    // ID is copied into the result so SaveIntoDB receives that ID rather than an
                    // empty one.
                    List<Session> localSessions = LocalSession.SelectFromDB<Session>(false);
                    if (localSessions.Count > 0)
                    {
                        Updated = true;
                        LocalSession = localSessions[0];
                        _SessionResult.ID.Value = LocalSession.ID.Value;
                    }
                }

                if (ret == true)
                {
                    //check if only one description
                    XmlNodeList descriptionElements = HeaderElement.SelectNodes("./description");
                    // description is optional. With no element, the result's description stays
                    // unset; one element must be non-empty after trimming and within
                    // MAX_DESCRIPTION_LENGTH; more than one element is an error.
                    if (descriptionElements.Count > 1)
                    {
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_DUPLICATE_TAG).Replace("%1", "description").Replace("%2", _SessionResult.Name.Value));
                        ret = false;
                    }
                    else if (descriptionElements.Count == 1)
                    {
                        //check description
                        string Description = descriptionElements[0].InnerText.Trim();

                        if (Description == "")
                        {
                            _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_EMPTY_TAG).Replace("%1", "description").Replace("%2", _SessionResult.Name.Value));
                            ret = false;
                        }
                        else if (Description.Length > MAX_DESCRIPTION_LENGTH)
                        {
                            _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_TAG_TOO_LONG).Replace("%1", "description").Replace("%2", _SessionResult.Name.Value));
                            ret = false;
                        }
                        else
                        {
                            _SessionResult.Description.Value = Description;
                        }
                    }
                }

                XmlNodeList profileElements;
                if (ret == true)
                {
                    //check if only one  linked profiles
                    profileElements = _SessionElement.SelectNodes("./linked_profiles");
                    if (profileElements.Count > 1)
                    {
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_DUPLICATE_TAG).Replace("%1", "linked_profiles").Replace("%2", _SessionResult.Name.Value));
                        ret = false;
                    }
                    else if (profileElements.Count == 1)
                    {
                        // linkedProfiles starts with the six allowed types, and each type is
                        // removed when first seen, so the list holds the types that may still
                        // appear. Example: clip_profile then playlist_profile leave four types; a
                        // further clip_profile finds ASSET gone and is reported as a duplicate.
                        List<PROFILETYPE> linkedProfiles = new List<PROFILETYPE> { PROFILETYPE.ASSET, PROFILETYPE.BIN, PROFILETYPE.LOG, PROFILETYPE.LOGSHEET, PROFILETYPE.PLAYLIST, PROFILETYPE.TIMELINE };

                        _SessionResult.SessionProfiles = new List<SessionProfile>();

                        foreach (XmlNode node in profileElements[0].ChildNodes)
                        {
                            PROFILETYPE profileType = PROFILETYPE.ASSET;

                            // Tag names are compared case-sensitively here, unlike the user_field
                            // test. Any other child, including a comment node, reaches default and
                            // records an invalid-tag error. The default error is added even after
                            // ret is false, while duplicate and lookup checks are skipped once it
                            // is.
                            switch (node.Name)
                            {
                                case "clip_profile":
                                    profileType = PROFILETYPE.ASSET;
                                    break;
                                case "playlist_profile":
                                    profileType = PROFILETYPE.PLAYLIST;
                                    break;
                                case "logsheet_profile":
                                    profileType = PROFILETYPE.LOGSHEET;
                                    break;
                                case "log_profile":
                                    profileType = PROFILETYPE.LOG;
                                    break;
                                case "timeline_profile":
                                    profileType = PROFILETYPE.TIMELINE;
                                    break;
                                case "bin_profile":
                                    profileType = PROFILETYPE.BIN;
                                    break;
                                default:
                                    ret = false;
                                    _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_TAG_INVALID).Replace("%1", node.Name).Replace("%2", _SessionResult.Name.Value));
                                    break;
                            }

                            if (ret == true)
                            {
                                if (!linkedProfiles.Contains(profileType))
                                {
                                    ret = false;
                                    _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_DUPLICATE_TAG).Replace("%1", node.Name).Replace("%2", _SessionResult.Name.Value));
                                }
                                else
                                {
                                    linkedProfiles.Remove(profileType);

                                    // An element that is empty or whitespace-only still uses up
                                    // its type, but it links no profile.
                                    if (node.InnerText.Trim() != "")
                                    {
                                        // The linked profile is looked up by the mapped type and
                                        // the trimmed text. The first match supplies the ID stored
                                        // in a new SessionProfile, whose SessionID is filled only
                                        // at save time.
                                        List<Profile> profiles = new Profile() { Type = { Value = (byte)profileType }, Name = { Value = node.InnerText.Trim() } }.SelectFromDB<Profile>(false);
                                        if (profiles.Count == 0)
                                        {
                                            ret = false;
                                            _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_PROFILE_MISSING).Replace("%1", node.InnerText).Replace("%2", _SessionResult.Name.Value));
                                        }
                                        else
                                        {
                                            SessionProfile sessionProfile = new SessionProfile();
                                            sessionProfile.ProfileID.Value = profiles[0].ID.Value;
                                            _SessionResult.SessionProfiles.Add(sessionProfile);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //-----------------------------------------------------------------

                List<UFSessionDefinition> sessionUFDefinitions = new List<UFSessionDefinition>();
                if (ret == true)
                {
                    //check if only one zone manual_keywords otherwise ERROR
                    XmlNodeList _xmlNodeUserFields = _SessionElement.SelectNodes("./user_fields");
                    // Exactly one user_fields element is required, unlike linked_profiles and
                    // description.
                    if (_xmlNodeUserFields.Count == 0)
                    {
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_TAG_MISSING).Replace("%1", "user_fields").Replace("%2", _SessionResult.Name.Value));
                        ret = false;
                    }
                    else if (_xmlNodeUserFields.Count > 1)
                    {
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_DUPLICATE_TAG).Replace("%1", "user_fields").Replace("%2", _SessionResult.Name.Value));
                        ret = false;
                    }
                    else
                    {
                        foreach (XmlNode _node in _xmlNodeUserFields[0].ChildNodes)
                        {
                            // The user_field test upper-cases the name, and an invalid child
                            // records an error without stopping the loop.
                            if (_node.Name.ToUpper() != "USER_FIELD")
                            {
                                _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_TAG_INVALID).Replace("%1", "user_field").Replace("%2", _SessionResult.Name.Value));
                                ret = false;
                            }
                            else
                            {
                                //create ManualKeyword
                                UFSessionDefinition _UFSessionDefinition = new UFSessionDefinition();
                                List<string> _UFSessionDefinitionErrors = new List<string>();
                                // When a user field fails to parse, each of its messages gets a
                                // localized prefix naming the session. For example, two parser
                                // messages A and B become prefix+A and prefix+B. They are
                                // appended, and break stops parsing any remaining user fields. On
                                // success, any messages the parser returned are appended without a
                                // prefix.
                                if (!this.UFSessionDefinitionFromXmlV1((XmlElement)_node, out _UFSessionDefinitionErrors, out _UFSessionDefinition))
                                {
                                    var msg = _SessionResult.Name.Value;
                                    for (int i = 0; i < _UFSessionDefinitionErrors.Count; i++)
                                    {
                                        _UFSessionDefinitionErrors[i] = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_COULD_NOT_IMPORT).Replace("%1", msg) + _UFSessionDefinitionErrors[i];
                                    }
                                    ret = false;
                                    _errors.AddRange(_UFSessionDefinitionErrors);
                                    break;
                                }
                                sessionUFDefinitions.Add(_UFSessionDefinition);
                                _errors.AddRange(_UFSessionDefinitionErrors);
                            }
                        }
                    }
                }
                //give a default value in normal case
                if (!Updated)
                {
                    _SessionResult.CreationDate.Value = DateTime.Today;
                    _SessionResult.IsDefault.Value = false;
                    _SessionResult.ToBeDeleted.Value = (byte)0;
                }
                // updateType is passed to the caller's delegate only for an existing session.
                // There it stays NotUsed when checkSessionUsed returns true, and it is refined
                // only for an existing session that is not in use.
                UpdateType updateType = UpdateType.NotUsed;
                if (ret == true)
                {
                    // we don't check for using when the profile is new (Updated==false)
                    if (Updated)
                    {
                        LoadSessionWithDefaultValues(LocalSession);
                        if (!checkSessionUsed(LocalSession))
                        {
                            // Starting from ChangeWithNoLoss, any stored link whose definition ID
                            // is absent from the parsed list switches the type to ChangeWithLoss.
                            // Example: stored links to definitions 5 and 7 with parsed IDs 5 and 9
                            // give ChangeWithLoss because 7 is missing; parsed IDs 5, 7 and 9 keep
                            // ChangeWithNoLoss.
                            updateType = UpdateType.ChangeWithNoLoss;
                            foreach (SessionUFs puf in LocalSession.SessionUFs)
                            {
                                bool isPresent = sessionUFDefinitions.Exists(ufp => ufp.ID.Value == puf.UFSessionDefinitionID.Value);
                                if (!isPresent)
                                {
                                    updateType = UpdateType.ChangeWithLoss;
                                }
                            }
                        }
                        // The delegate is asked for every update of an existing session before any
                        // transaction is opened. Returning false ends the import with a refusal
                        // message and no write from this method.
                        if (!_AskForSessionUpdate(updateType, _SessionResult))
                        {
                            ret = false;
                            _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_UPDATE_REFUSED).Replace("%1", _SessionResult.Name.Value));
                        }
                    }//if (Updated)
                }

                if (ret == true)
                {
                    CIpRemoteDb.CIpRemoteDb MyDb = null;
                    int deletedRows2 = 0;

                    try
                    {

                        MyDb = new CIpRemoteDb.CIpRemoteDb("ProfileFromXmlElement", m_LogType);
                        MyDb.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                        // The session row is saved first. The link rows written afterwards read
                        // their SessionID from the result at that later point.
                        ret = _SessionResult.SaveIntoDB(MyDb, true);

                        if (Updated)
                        {
                            if (ret == true)
                            {
                                // For an existing session, DeleteFromDB is called on a
                                // SessionProfile carrying only that session's ID, before the
                                // parsed links are inserted.
                                SessionProfile filter = new SessionProfile() { SessionID = { Value = LocalSession.ID.Value } };
                                ret = filter.DeleteFromDB(MyDb, out deletedRows2);
                            }
                        }//if (Updated)
                        if (_SessionResult.SessionProfiles != null)
                        {
                            if (ret == true)
                            {
                                foreach (SessionProfile sessionProfile in _SessionResult.SessionProfiles)
                                {
                                    sessionProfile.SessionID.Value = _SessionResult.ID.Value;
                                    // SessionID is set just before each insert. Once one insert
                                    // fails, the && skips the rest.
                                    ret = ret && sessionProfile.InsertInDB(MyDb, false);
                                }
                            }
                        }//if (_SessionResult.SessionProfiles != null)

                        if (ret == true)
                        {
                            //insert into DB
                            foreach (UFSessionDefinition concertedAK in sessionUFDefinitions)
                            {
                                // isInsert is captured before SaveIntoDB, so the branch below
                                // follows whether the definition had an ID after parsing, not
                                // after the save.
                                bool isInsert = concertedAK.ID.IsNull;
                                ret = ret && concertedAK.SaveIntoDB(MyDb, true);
                                // A definition that had no ID gets its column added to each of the
                                // six per-type tables named on it. An existing one has the column
                                // type changed in the same six tables, with the index action
                                // GetIndexAction computes from UNDEFINED to the definition's field
                                // type.
                                if (isInsert)
                                {
                                    ret = ret && addColumn(concertedAK.ColumnName.Value, (int)PROFILETYPE.ASSET, concertedAK.AssetTableName.Value);
                                    ret = ret && addColumn(concertedAK.ColumnName.Value, (int)PROFILETYPE.BIN, concertedAK.BinTableName.Value);
                                    ret = ret && addColumn(concertedAK.ColumnName.Value, (int)PROFILETYPE.LOG, concertedAK.LogTableName.Value);
                                    ret = ret && addColumn(concertedAK.ColumnName.Value, (int)PROFILETYPE.LOGSHEET, concertedAK.LogSheetTableName.Value);
                                    ret = ret && addColumn(concertedAK.ColumnName.Value, (int)PROFILETYPE.PLAYLIST, concertedAK.PlaylistTableName.Value);
                                    ret = ret && addColumn(concertedAK.ColumnName.Value, (int)PROFILETYPE.TIMELINE, concertedAK.TimeLineTableName.Value);
                                }
                                else
                                {
                                    ret = ret && changeColumnType(concertedAK.ColumnName.Value, concertedAK.AssetTableName.Value, concertedAK.FieldType.Value, GetIndexAction(UFTYPE.UNDEFINED, (UFTYPE)concertedAK.FieldType.Value));
                                    ret = ret && changeColumnType(concertedAK.ColumnName.Value, concertedAK.BinTableName.Value, concertedAK.FieldType.Value, GetIndexAction(UFTYPE.UNDEFINED, (UFTYPE)concertedAK.FieldType.Value));
                                    ret = ret && changeColumnType(concertedAK.ColumnName.Value, concertedAK.LogTableName.Value, concertedAK.FieldType.Value, GetIndexAction(UFTYPE.UNDEFINED, (UFTYPE)concertedAK.FieldType.Value));
                                    ret = ret && changeColumnType(concertedAK.ColumnName.Value, concertedAK.LogSheetTableName.Value, concertedAK.FieldType.Value, GetIndexAction(UFTYPE.UNDEFINED, (UFTYPE)concertedAK.FieldType.Value));
                                    ret = ret && changeColumnType(concertedAK.ColumnName.Value, concertedAK.PlaylistTableName.Value, concertedAK.FieldType.Value, GetIndexAction(UFTYPE.UNDEFINED, (UFTYPE)concertedAK.FieldType.Value));
                                    ret = ret && changeColumnType(concertedAK.ColumnName.Value, concertedAK.TimeLineTableName.Value, concertedAK.FieldType.Value, GetIndexAction(UFTYPE.UNDEFINED, (UFTYPE)concertedAK.FieldType.Value));
                                }
                            }
                        }

                        if (Updated)
                        {
                            // Stored user-field links of an existing session are deleted only
                            // after all definitions were saved, then rebuilt below from the parsed
                            // list.
                            if (ret == true)
                            {
                                //delete all profileDefinition associated with the our Session
                                SessionUFs filter = new SessionUFs();
                                filter.SessionID.Value = LocalSession.ID.Value;
                                int deletedRows = 0;
                                ret = filter.DeleteFromDB(MyDb, out deletedRows);
                            }

                        }//if (Updated)

                        if (ret == true)
                        {
                            //order is now kept
                            byte Order = 1;

                            // Links are written in XML order with DisplayOrder 1, 2, 3 and so on.
                            // Order is a byte, so under C#'s default unchecked arithmetic a 256th
                            // field would get 0.
                            foreach (UFSessionDefinition concertedAK in sessionUFDefinitions)
                            {
                                SessionUFs sessionUFS = new SessionUFs();
                                sessionUFS.DisplayOrder.Value = Order;
                                sessionUFS.FieldValues.Value = concertedAK.FieldValues.Value;
                                sessionUFS.SessionID.Value = _SessionResult.ID.Value;
                                sessionUFS.UFSessionDefinitionID.Value = concertedAK.ID.Value;
                                ret = ret && sessionUFS.SaveIntoDB(MyDb, false);
                                Order++;
                            }

                        }//if (ret == true)

                        // If any step left ret false, a database error naming the session is added
                        // and the transaction is rolled back instead of committed.
                        if (ret == true)
                        {
                            MyDb.CommitTransaction();
                        }
                        else
                        {
                            _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_DATABASE_ERROR).Replace("%1", _SessionResult.Name.Value));
                            MyDb.RollBackTransaction();
                        }
                    }//try
                    catch (Exception ex)
                    {
                        // An exception inside the transaction is logged and rolled back when a
                        // connection exists. No database-error message is added in this path.
                        CLog.Log.AddException(m_LogType, ex);
                        if (MyDb != null) MyDb.RollBackTransaction();
                        ret = false;
                    }//catch
                    finally
                    {
                        // Releasing the connection has its own try block, so a failure in Destroy
                        // is only logged and cannot change the result.
                        try
                        {
                            if (MyDb != null)
                            {
                                MyDb.Destroy();
                                MyDb = null;
                            }
                        }//try
                        catch (Exception ex2)
                        {
                            CLog.Log.AddException(m_LogType, ex2);
                        }//catch
                    }//finally
                }//if(updatedb)

                // The success message goes into the same list as the errors and distinguishes an
                // update from a first import.
                if (ret == true)
                {
                    if (Updated)
                    {
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_UPDATE_SUCCESFULL).Replace("%1", _SessionResult.Name.Value));
                    }
                    else
                    {
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.SESSION_IMPORT_SUCCESFULL).Replace("%1", _SessionResult.Name.Value));
                    }
                }

            }//try
            catch (Exception ex)
            {
                // Exceptions raised during validation, lookup or the delegate call end here: they
                // are logged and turn into a false return with no added message.
                CLog.Log.AddException(m_LogType, ex);
                ret = false;
            }//catch

            return ret;

        }//SessionFromXmlV1
    }
}
