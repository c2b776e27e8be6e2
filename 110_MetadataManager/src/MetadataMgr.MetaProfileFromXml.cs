/*
 * Imports logsheet metadata profiles and user-field values from XML elements into database-backed
 * profile objects. Problems are gathered as XMLReturnCode entries in an out list rather than
 * thrown. The V1 logsheet path reads a lowercase logging_profile element, imports its user-field
 * and automatic-keyword sub-profiles through separate parsers, and then looks them up again by
 * name. The V2 path takes a MetadataDefinition root, sorts its children into profile and
 * logsheet-profile nodes, converts each one, and links sub-profiles by a GUID attribute or by
 * name. Both logsheet importers validate in stages guarded by one success flag, reuse an ID found
 * by name, and save only when every stage passed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;


using JallaDex;

using RenlaNix;

using UserManager;

using IpdDataObject;

using CIpRemoteDb;

using Log.CLog;

using StatusPollingII;







namespace MetadataManager
{
	public partial class MetadataMgr
	{
        #region import XML profiles

        // for logsheet profiles
        public bool LogsheetMetaProfileFromXmlV1(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, XmlElement _node, out LogsheetMetaProfile _profile, out List<XMLReturnCode> _errors)
        {
            // Both out values are assigned before the try, so a caller gets a non-null profile and
            // error list even when an exception is caught. Messages built before the name is
            // parsed put the new profile's initial Name value in place of %2.
            _profile = new LogsheetMetaProfile();
            _errors = new List<XMLReturnCode>();
            bool success = true;
            try
            {
                // A wrong root tag is recorded but does not stop parsing. The success flag only
                // gates the description, user-field and keyword stages, so header and name
                // problems are still collected after this error.
                if (_node.Name != "logging_profile")
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.INCORRECT_SUBTAG, "", _node.Name, "Tag is invalid"));
                    success = false;
                }
                // retrieve profile name
                XmlNode child = null;
                // "./header" matches only direct children of the node. Exactly one header is
                // expected: zero and more than one are each reported with a localized message in
                // which %1 becomes the tag name and %2 the current profile name.
                XmlNodeList xl = _node.SelectNodes("./header");
                if (xl.Count == 0)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.TAG_MISSING, "", "header", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_MISSING).Replace("%1", "header").Replace("%2",_profile.Name.Value)));
                    success = false;
                }
                else if (xl.Count > 1)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DUPLICATE_TAG, "", "header", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DUPLICATE_TAG).Replace("%1", "header").Replace("%2", _profile.Name.Value)));
                    success = false;
                }
                else
                {
                    child = xl[0];
                }
                // The name is looked up inside the header element, not directly under
                // logging_profile.
                xl = child.SelectNodes("./name");
                if (xl.Count == 0)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.TAG_MISSING, "", "name", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_MISSING).Replace("%1","name").Replace("%2", _profile.Name.Value)));
                    success = false;
                }
                else if (xl.Count > 1)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DUPLICATE_TAG, "", "name", 
                        JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DUPLICATE_TAG).Replace("%1", "name").Replace("%2", _profile.Name.Value)));
                    success = false;
                }
                else
                {
                    // The text is trimmed before the empty and length checks. So a name of only
                    // spaces counts as empty, and surrounding spaces do not count toward
                    // MAX_HEADER_LENGTH.
                    string profileName = xl[0].InnerText.Trim();
                    if (profileName == "")
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.EMTPY_TAG, "", "name",
                            JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_EMPTY_TAG).Replace("%1", "name").Replace("%2", _profile.Name.Value)));
                        success = false;
                    }
                    else
                    {
                        // An over-long name is reported but is still assigned on the next line, so
                        // later messages use it. Because success is now false, the later stages
                        // and the save are skipped.
                        if (profileName.Length > MAX_HEADER_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.TAG_TOO_LONG, profileName, "name",
                                JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_TOO_LONG).Replace("%1", "name").Replace("%2", _profile.Name.Value).Replace("%3", MAX_HEADER_LENGTH.ToString())));
                            success = false;
                        }
                        _profile.Name.Value = profileName;
                    }
                }

                // parse description
                if (success)
                {
                    // if 'description' tag is not found, will have empty description
                    xl = child.SelectNodes("./description");
                    // The description is also read from inside the header. It is optional: no
                    // match keeps the new profile's description, one match is trimmed and
                    // length-checked, and more than one is an error.
                    if (xl.Count > 1)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DUPLICATE_TAG, "", "description",
                            JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DUPLICATE_TAG).Replace("%1", "description").Replace("%2", _profile.Name.Value)));
                        success = false;
                    }
                    else if (xl.Count == 1)
                    {
                        string profileDesc = xl[0].InnerText.Trim();
                        if (profileDesc.Length > MAX_DESCRIPTION_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.TAG_TOO_LONG, profileDesc, "description",
                                JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_TAG_TOO_LONG).Replace("%1", "description").Replace("%2", _profile.Name.Value).Replace("%3", MAX_DESCRIPTION_LENGTH.ToString())));
                            success = false;
                        }
                        else
                        {
                            _profile.Description.Value = profileDesc;
                        }
                    }
                }

                // retrieve user fields
                if (success)
                {
                    // Unlike name and description, user_fields is looked up directly under the
                    // logging_profile node, not under header.
                    xl = _node.SelectNodes("./user_fields");
                    if (xl != null && xl.Count > 0)
                    {
                        if (xl.Count > 1)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DUPLICATE_TAG, "", "LogsheetUFProfile", "Duplicate 'LogsheetUFProfile' tag"));
                            success = false;
                        }
                        else
                        {
                            // These first values are replaced by the parser's out parameters. The
                            // sub-profile name comes from the logsheet name, so a profile named
                            // "Shift" gets a user-field profile named "Shift_UF".
                            Profile ufProfile = new Profile();
                            string ufProfileName = _profile.Name.Value + "_UF";
                            List<XMLReturnCode> ufErrors = new List<XMLReturnCode>();
                            // On failure, every error from the sub-parser gets the localized
                            // "could not import" text as a prefix, with %1 replaced by the
                            // sub-profile name. Success is cleared, so the keyword stage and the
                            // save are skipped.
                            if (!LogsheetProfileUFFromXmlV1((XmlElement)xl[0], ufProfileName, out ufErrors, out ufProfile))
                            {
                                for (int i = 0; i < ufErrors.Count; i++)
                                {
                                    ufErrors[i].Description = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_COULD_NOT_IMPORT).Replace("%1",ufProfileName) +""+ ufErrors[i].Description;
                                }
                                success = false;
                            }
                            else
                            {
                                // After a successful import, a query object with only the name and
                                // the LOGSHEETUF type set is used to read the sub-profile back
                                // from the database. This gives its ID for linking.
                                Profile logsheetUFProfile = new Profile();
                                logsheetUFProfile.Name.Value = ufProfile.Name.Value;
                                logsheetUFProfile.Type.Value = (byte)PROFILETYPE.LOGSHEETUF;
                                List<Profile> profiles = logsheetUFProfile.SelectFromDB<Profile>(false);
                                // A null or empty result means the imported sub-profile could not
                                // be found again. This is reported as a database error.
                                if (profiles == null || profiles.Count == 0)
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DATABASE_ERROR, logsheetUFProfile.Name.Value, "LogsheetUFProfile", "'LogsheetUFProfile' not found"));
                                    success = false;
                                }
                                else
                                {
                                    // When several rows match, the ID of the first row is linked
                                    // to the logsheet profile.
                                    _profile.LogsheetProfileID.Value = profiles[0].ID.Value;
                                }
                            }
                            // The sub-parser's errors are appended in both branches, so entries
                            // from a successful sub-import also reach the caller.
                            _errors.AddRange(ufErrors);
                        }
                    }
                }


                // retrieve automatik keywords
                if (success)
                {
                    // This follows the user-field stage step by step. The element is
                    // automatic_keywords directly under logging_profile, the derived name has the
                    // suffix "_AK", the lookup uses the LOGSHEETAK type, and the found ID goes to
                    // AKProfileID.
                    xl = _node.SelectNodes("./automatic_keywords");
                    if (xl != null && xl.Count > 0)
                    {
                        if (xl.Count > 1)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DUPLICATE_TAG, "", "LogsheetUFProfile", "Duplicate 'LogsheetUFProfile' tag"));
                            success = false;
                        }
                        else
                        {
                            Profile akProfile = new Profile();
                            string akProfileName = _profile.Name.Value + "_AK";
                            List<XMLReturnCode> akErrors = new List<XMLReturnCode>();
                            // A failed keyword import prefixes each of its errors with the
                            // localized "could not import" text naming the "_AK" profile, and
                            // clears success so the save is skipped.
                            if (!LogsheetProfileAKFromXmlV1((XmlElement)xl[0], akProfileName, out akErrors, out akProfile))
                            {
                                for (int i = 0; i < akErrors.Count; i++)
                                {
                                    akErrors[i].Description = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_COULD_NOT_IMPORT).Replace("%1",akProfileName) + "" + akErrors[i].Description;
                                }
                                success = false;
                            }
                            else
                            {
                                Profile logsheetAKProfile = new Profile();
                                logsheetAKProfile.Name.Value = akProfile.Name.Value;
                                logsheetAKProfile.Type.Value = (byte)PROFILETYPE.LOGSHEETAK;
                                // The query object carries only the imported name and the
                                // LOGSHEETAK type. When rows are found, the first one supplies the
                                // linked ID.
                                List<Profile> profiles = logsheetAKProfile.SelectFromDB<Profile>(false);
                                if (profiles == null || profiles.Count == 0)
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DATABASE_ERROR, logsheetAKProfile.Name.Value, "LogsheetUFProfile", "'LogsheetUFProfile' not found"));
                                    success = false;
                                }
                                else
                                {
                                    _profile.AKProfileID.Value = profiles[0].ID.Value;
                                }
                            }
                            // As with user fields, the keyword parser's errors are appended
                            // whether or not its import succeeded.
                            _errors.AddRange(akErrors);
                        }
                    }
                }

                // These lines run even when earlier stages failed. The returned profile therefore
                // always has a creation timestamp and, when one exists, the ID of a stored
                // logsheet profile with the same name.
                _profile.CreationDate.Value = StatusPollingClient.GetSDTIDateTime();
                // A result of 0 is taken to mean no stored profile has this name, and the ID is
                // left as it was. Any other value is copied onto the profile before the save.
                int profileId = GetLogsheetProfileIDByName(_profile.Name.Value);
                if (profileId != 0) _profile.ID.Value = profileId;

                if (success)
                {
                    // The save result becomes the return value. This call passes no remote
                    // database, unlike the V2 importer.
                    success = _profile.SaveIntoDB(false);
                }
            }
            catch (Exception exception)
            {
                // Any exception is logged and swallowed. The method then returns false.
                Log.CLog.Log.AddException(m_LogType, exception);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Reads key/value pairs from a userfields or auto_keywords element and matches each key
        /// against the user-field definitions linked to _inProfile. A matched definition's
        /// CurrentValue is set to the parsed value, and the definition is returned in _values.
        /// Element and attribute names are compared in lowercase, so their casing does not matter.
        /// </summary>
        public bool UFValuesFromXmlV1(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, XmlElement _UFElement, Profile _inProfile, out List<XMLReturnCode> _errors, out List<UFProfileDefinition> _values)
        {
            _values = new List<UFProfileDefinition>();
            _errors = new List<XMLReturnCode>();
            bool success = true;

            // Any other root name skips all parsing. The method then returns true with both lists
            // empty.
            if (_UFElement.Name.ToLower() == "userfields" || _UFElement.Name.ToLower() == "auto_keywords")
            {
                foreach (XmlNode node in _UFElement.ChildNodes)
                {
                    // Only element children are handled. Text, whitespace and comment nodes are
                    // passed over without error.
                    if (node is XmlElement)
                    {
                        XmlElement child = (XmlElement)node;
                        // Name and value default to empty. If the key attribute is missing, the
                        // name stays empty and is matched against definitions whose FieldName is
                        // empty; a missing value attribute passes an empty string to the parser.
                        string fieldName = String.Empty;
                        string fieldValue = String.Empty;
                        if (child.Name.ToLower() == "userfield" || child.Name.ToLower() == "auto_keyword")
                        {
                            foreach (XmlAttribute attribute in child.Attributes)
                            {
                                // An empty key is an error but does not stop the element. The
                                // value is still read, and the definition search runs with an
                                // empty name.
                                if (attribute.Name.ToLower() == "key")
                                {
                                    if (attribute.Value.Length > 0)
                                    {
                                        fieldName = attribute.Value;
                                    }
                                    else
                                    {
                                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.MISSING_ATTRIBUTE, "", "Header", "Could not import Userfield, attribute 'Header' empty"));
                                        success = false;
                                    }
                                }
                                else if (attribute.Name.ToLower() == "value")
                                {
                                    fieldValue = attribute.Value;
                                }
                                else
                                {
                                    // An unrecognized attribute is an error. The other attributes
                                    // of the same element are still read.
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.INCORRECT_ATTRIBUTE, "", attribute.Name, String.Format("{0} is not a recognized Userfield attribute", attribute.Name)));
                                    success = false;
                                }
                            }
                            UFProfileDefinition ufProfileDef = null;

                            // The first ProfileUFs whose definition FieldName equals the key,
                            // compared with case, is used, and the break ends the search.
                            // ParseUFValue gets the stored FieldValues cast to string and the raw
                            // XML value, and returns the converted value in v.
                            foreach (ProfileUFs profileUF in _inProfile.ProfileUFs)
                            {
                                if (profileUF.UFProfileDefinition.FieldName.Value == fieldName)
                                {
                                    ufProfileDef = profileUF.UFProfileDefinition;
                                    string v;
                                    List<XMLReturnCode> errors;
                                    // A failed parse sets success to false. A later valid field
                                    // does not reset a failure from an earlier field.
                                    bool parsed = ParseUFValue(ufProfileDef, (string)profileUF.FieldValues, fieldValue, out v, out errors);
                                    if (parsed)
                                    {
                                        ufProfileDef.CurrentValue.Value = v;
                                    }
                                    else
                                    {
                                        _errors.AddRange(errors);
                                        success = false;
                                    }
                                    break;
                                }
                            }
                            // An unmatched key only adds a warning and leaves success unchanged. A
                            // matched definition is added to _values even when its value failed to
                            // parse, in which case its CurrentValue is not changed here.
                            if (ufProfileDef == null)
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.NO_RELATED_DEFINITION,
                                    fieldName, "Key", String.Format("No corresponding definition for userfield '{0}'", fieldName)));
                            }
                            else
                            {
                                _values.Add(ufProfileDef);
                            }
                        }
                        else
                        {
                            // A child element with any other name makes the method return false,
                            // but no XMLReturnCode is added for it.
                            success = false;
                        }
                    }
                }
            }
            return success;
        }
        #endregion import profiles

        /* XML Version 2 */
        #region version 2
       public bool MetadataDefinitionFromXmlV2(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, XmlElement _node, out List<Profile> _profiles, out List<LogsheetMetaProfile> _logsheetProfiles, out List<XMLReturnCode> _errors)
        {
            // Converts a V2 MetadataDefinition element in two passes. The first pass sorts the
            // children of profiles and logsheetprofiles containers into node lists; the second
            // converts all plain profiles before any logsheet profile. A failed node adds its
            // errors and clears success, but the loop goes on with the next node, so the out lists
            // hold every profile that did convert.
            bool success = true;
            _profiles = new List<Profile>();
            _logsheetProfiles = new List<LogsheetMetaProfile>();
            _errors = new List<XMLReturnCode>();

            try
            {
                // A wrong root name is recorded, but its children are still examined and
                // converted.
                if (_node.Name != "MetadataDefinition")
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.INCORRECT_SUBTAG, "", _node.Name, "Tag '" + _node.Name + "' is invalid"));
                    success = false;
                }

                List<XmlNode> profileNodes = new List<XmlNode>();
                List<XmlNode> logsheetProfileNodes = new List<XmlNode>();

                // Names are compared in lowercase. XmlNode.Name is "#text", "#whitespace" or
                // "#comment" for non-element nodes, so any such node that is a direct child of the
                // root or of a container falls into an error branch.
                foreach (XmlNode node in _node.ChildNodes)
                {
                    switch (node.Name.ToLower())
                    {
                        case "profiles":

                            foreach (XmlNode pNode in node.ChildNodes)
                            {
                                if (pNode.Name.ToLower() == "profile")
                                {
                                    profileNodes.Add(pNode);
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.INCORRECT_SUBTAG, "", pNode.Name, "Tag '" + pNode.Name + "' is invalid"));
                                    success = false;
                                }
                            }
                            break;
                        case "logsheetprofiles":
                            foreach (XmlNode pNode in node.ChildNodes)
                            {
                                if (pNode.Name.ToLower() == "logsheetprofile")
                                {
                                    logsheetProfileNodes.Add(pNode);
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.INCORRECT_SUBTAG, "", pNode.Name, "Tag '" + pNode.Name + "' is invalid"));
                                    success = false;
                                }
                            }
                            break;
                        default:
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.INCORRECT_SUBTAG, "", node.Name, "Tag '" + node.Name + "' is invalid"));
                            success = false;
                            break;
                    }
                }

                // Each profile element goes to ProfileFromXmlV2 with the remote database and
                // AskForSaveProfile wrapped as a ProfileAnsweringDelegate. Only successful results
                // are added to _profiles.
                for (int i = 0; i < profileNodes.Count; i++)
                {
                    Profile profile;
                    List<XMLReturnCode> errors;
                    if (!ProfileFromXmlV2(_ipRemoteDb, (XmlElement)profileNodes[i], new ProfileAnsweringDelegate(AskForSaveProfile), out errors, out profile))
                    {
                        _errors.AddRange(errors);
                        success = false;
                    }
                    else
                    {
                        _profiles.Add(profile);
                    }
                }

                // Logsheet profiles are converted only after all plain profiles. Their errors are
                // gathered the same way and failures do not stop the loop.
                for (int i = 0; i < logsheetProfileNodes.Count; i++)
                {
                    LogsheetMetaProfile logsheetProfile;
                    List<XMLReturnCode> errors;
                    // This callee takes the profile before the error list, the reverse of
                    // ProfileFromXmlV2's parameter order.
                    if (!LogsheetMetaProfileFromXmlV2(_ipRemoteDb, (XmlElement)logsheetProfileNodes[i], new ProfileAnsweringDelegate(AskForSaveProfile), out logsheetProfile, out errors))
                    {
                        _errors.AddRange(errors);
                        success = false;
                    }
                    else
                    {
                        _logsheetProfiles.Add(logsheetProfile);
                    }
                }

                
            }
            catch (Exception exception)
            {
                // The exception is logged but success is not changed here. The return value
                // reflects only what was recorded before the throw, and the out lists keep
                // whatever was gathered.
                Log.CLog.Log.AddException(m_LogType, exception);
            }

            return success;
        }

        /// <summary>
        /// V2 form of the logsheet importer, reading capitalized tags directly under the
        /// LogsheetProfile node. Unlike V1, a wrong root tag stops every later stage, and the name
        /// is not trimmed. Linked sub-profiles are not imported here; they must already be stored
        /// and are found by GUID attribute or by name. Exceptions are logged and false is returned.
        /// </summary>
        public bool LogsheetMetaProfileFromXmlV2(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, XmlElement _node, ProfileAnsweringDelegate _AskForProfileUpdate, out LogsheetMetaProfile _profile, out List<XMLReturnCode> _errors)
        {
            _profile = new LogsheetMetaProfile();
            _errors = new List<XMLReturnCode>();
            bool success = true;
            try
            {
                // The comparison here keeps case. The caller accepts "logsheetprofile" in any
                // casing, but only the exact name "LogsheetProfile" passes here.
                if (_node.Name != "LogsheetProfile")
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.INCORRECT_SUBTAG, "", _node.Name, "Tag is invalid"));
                    success = false;
                }
                // retrieve profile name
                if (success)
                {
                    // The name is not trimmed. So " " is not empty, and leading or trailing spaces
                    // count toward MAX_HEADER_LENGTH.
                    XmlNodeList l = _node.SelectNodes("./Name");
                    if (l == null || l.Count == 0)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.TAG_MISSING, "", "Name", "'Name' Tag Missing for Logsheet profile "));
                        success = false;
                    }
                    else if (l.Count > 1)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DUPLICATE_TAG, "", "Name", "Duplicate 'Name' tag"));
                        success = false;
                    }
                    else if (l[0].InnerText == "")
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.EMTPY_TAG, "", "Name", "'Name' is empty"));
                        success = false;
                    }
                    else if (l[0].InnerText.Length > MAX_HEADER_LENGTH)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.TAG_TOO_LONG, l[0].InnerText, "Name", "'Name' is too long (max " + MAX_HEADER_LENGTH + " char.)"));
                        success = false;
                    }
                    else
                    {
                        _profile.Name.Value = l[0].InnerText;
                    }
                }

                // parse description
                if (success)
                {
                    // if 'description' tag is not found, will have empty description
                    XmlNodeList l = _node.SelectNodes("./Description");
                    // The description is optional. With no match, the new profile's description is
                    // kept. One match is checked against MAX_DESCRIPTION_LENGTH without trimming,
                    // and more than one is an error.
                    if (l != null && l.Count > 0)
                    {
                        if (l.Count > 1)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DUPLICATE_TAG, "", "Description", "Duplicate 'Description' tag"));
                            success = false;
                        }
                        else if (l[0].InnerText.Length > MAX_DESCRIPTION_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.TAG_TOO_LONG, l[0].InnerText, "Description", "'Description' is too long (max " + MAX_DESCRIPTION_LENGTH + " char.)"));
                            success = false;
                        }
                        else
                        {
                            _profile.Description.Value = l[0].InnerText;
                        }
                    }
                }

                // retrieve user fields
                if (success)
                {
                    // The user-field link is a nested LogsheetProfile element. A GUID attribute
                    // takes priority over the element's text; otherwise the text must name a
                    // stored profile of type LOGSHEETUF.
                    XmlNodeList l = _node.SelectNodes("./LogsheetProfile");
                    if (l != null && l.Count > 0)
                    {
                        if (l.Count > 1)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DUPLICATE_TAG, "", "LogsheetUFProfile", "Duplicate 'LogsheetUFProfile' tag"));
                            success = false;
                        }
                        else
                        {
                            XmlElement element = (XmlElement)l[0];
                            if (element.HasAttribute("GUID"))
                            {
                                Profile profile = new Profile();
                                // new Guid throws a FormatException for text that is not a valid
                                // GUID. The catch below logs it, and the whole import returns
                                // false.
                                profile.Guid.Value = new Guid(element.Attributes["GUID"].Value);
                                profile.Type.Value = (byte)PROFILETYPE.LOGSHEETUF;
                                // The GUID query goes through _ipRemoteDb, together with the
                                // LOGSHEETUF type. The first matching row's ID is linked.
                                List<Profile> profiles = profile.SelectFromDB<Profile>(_ipRemoteDb, false);
                                if (profiles == null || profiles.Count == 0)
                                {
                                    // ToString("N") writes the GUID as 32 hex digits with no
                                    // hyphens. That form is what goes into the error entry.
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DATABASE_ERROR, profile.Guid.Value.ToString("N"), "GUID", "Profile not found for given GUID"));
                                    success = false;
                                }
                                else
                                {
                                    _profile.LogsheetProfileID.Value = profiles[0].ID.Value;
                                }
                            }
                            else if (element.InnerText == "")
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.EMTPY_TAG, "", "LogsheetUFProfile", "'LogsheetUFProfile' tag is empty"));
                                success = false;
                            }
                            else
                            {
                                // Lookup by name. This SelectFromDB call passes no remote
                                // database, unlike the GUID branch.
                                Profile logsheetUFProfile = new Profile();
                                logsheetUFProfile.Name.Value = element.InnerText;
                                logsheetUFProfile.Type.Value = (byte)PROFILETYPE.LOGSHEETUF;
                                List<Profile> profiles = logsheetUFProfile.SelectFromDB<Profile>(false);
                                if (profiles == null || profiles.Count == 0)
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DATABASE_ERROR, logsheetUFProfile.Name.Value, "LogsheetUFProfile", "'LogsheetUFProfile' not found"));
                                    success = false;
                                }
                                else
                                {
                                    _profile.LogsheetProfileID.Value = profiles[0].ID.Value;
                                }
                            }
                        }
                    }
                }


                // retrieve automatik keywords
                if (success)
                {
                    // Same rules as the user-field link. The element is AutomaticKeywordProfile,
                    // the type is LOGSHEETAK, and the ID found is stored in AKProfileID.
                    XmlNodeList l = _node.SelectNodes("./AutomaticKeywordProfile");
                    if (l != null && l.Count > 0)
                    {
                        if (l.Count > 1)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DUPLICATE_TAG, "", "AutomaticKeywordProfile", "Duplicate 'AutomaticKeywordProfile' tag"));
                            success = false;
                        }
                        else
                        {
                            XmlElement element = (XmlElement)l[0];
                            if (element.HasAttribute("GUID"))
                            {
                                Profile profile = new Profile();
                                // As above, a malformed GUID attribute throws. It ends in the
                                // catch, which returns false.
                                profile.Guid.Value = new Guid(element.Attributes["GUID"].Value);
                                profile.Type.Value = (byte)PROFILETYPE.LOGSHEETAK;
                                List<Profile> profiles = profile.SelectFromDB<Profile>(_ipRemoteDb, false);
                                if (profiles == null || profiles.Count == 0)
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DATABASE_ERROR, profile.Guid.Value.ToString("N"), "GUID", "Profile not found for given GUID"));
                                    success = false;
                                }
                                else
                                {
                                    _profile.AKProfileID.Value = profiles[0].ID.Value;
                                }
                            }
                            else if (element.InnerText == "")
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.EMTPY_TAG, "", "AutomaticKeywordProfile", "'AutomaticKeywordProfile' tag is empty"));
                                success = false;
                            }
                            else
                            {
                                Profile akProfile = new Profile();
                                akProfile.Type.Value = (byte)PROFILETYPE.LOGSHEETAK;
                                akProfile.Name.Value = element.InnerText;
                                List<Profile> profiles = akProfile.SelectFromDB<Profile>(false);
                                if (profiles == null || profiles.Count == 0)
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DATABASE_ERROR, akProfile.Name.Value, "AutomaticKeywordProfile", "'AutomaticKeywordProfile' not found"));
                                    success = false;
                                }
                                else
                                {
                                    _profile.AKProfileID.Value = profiles[0].ID.Value;
                                }
                            }
                        }
                    }
                }

                // As in V1, the timestamp and any ID found by name are set even after a failed
                // stage. Only the save below depends on success.
                _profile.CreationDate.Value = StatusPollingClient.GetSDTIDateTime();
                int profileId = GetLogsheetProfileIDByName(_profile.Name.Value);
                if (profileId != 0) _profile.ID.Value = profileId;

                if (success)
                {
                    // The save goes through _ipRemoteDb, and its result becomes the return value.
                    success = _profile.SaveIntoDB(_ipRemoteDb, false);
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged, and false is returned.
                Log.CLog.Log.AddException(m_LogType, exception);
                success = false;
            }
            return success;
        }

        #endregion version 2
     }
}
