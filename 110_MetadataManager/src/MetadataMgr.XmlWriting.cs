/*
 * Builds XML elements that describe metadata profiles, their user fields and automatic keywords,
 * and logsheet profiles, in two layouts. The V1 layout uses lower-case snake_case tags and embeds
 * field definitions. The V2 layout uses PascalCase tags and refers to profiles by GUID. The
 * builders create nodes through the caller's XmlDocument but do not attach the result to it, so
 * the caller must append what comes back. Most builders log an exception and return null or a
 * partly filled element; the file-saving method logs and rethrows. The partial class also holds
 * type-conversion rules, a current-session clone, a notification handler and a lookup of a
 * profile's counterpart of another type.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Data.SqlClient;
using IpdDataObject;
using RenlaNix;
using CIpRemoteDb;
using CLog = Log.CLog;
using UserManager;
using ErrorManager;
using StatusPollingII;

namespace MetadataManager
{
    public partial class MetadataMgr
    {
        public enum ApplyType : int { OnlyToCurrentProfile, ToAll, Unknown };
        /// <summary>
        /// Delete and DeleteUfOnly are aliases with the same value as ApplyNew, so a comparison or
        /// switch cannot tell the three apart.
        /// </summary>
        public enum UFUpdateType : int { ApplyNew, ApplyBoth, NoUpdate, Unknown, Delete = ApplyNew, DeleteUfOnly = ApplyNew }; // ApplyNew drops the stored fields the import lacks
        /// <summary>
        /// Passed together with a Profile or Session to the answering delegates declared below.
        /// </summary>
        public enum UpdateType : int { NotUsed, ChangeWithNoLoss, ChangeWithLoss };
        
        delegate object DelegateVoidString(string val);
        delegate object DelegateVoidUpdateTypeProfile(MetadataMgr.UpdateType _type, Profile _profile);
        /// <summary>
        /// Public answering callback: it receives the kind of update and the profile concerned, and
        /// returns a yes/no decision.
        /// </summary>
        public delegate bool ProfileAnsweringDelegate(MetadataMgr.UpdateType _type, Profile _profile);
        delegate bool SessionAnsweringDelegate(MetadataMgr.UpdateType _type, Session _session);


        #region writeXML
        /// format FIle    VERSION 1.0
        private void SaveProfilesAndSessionsToXmlFileV1(string _fileName, List<Profile> _profiles, List<Session> _sessions)
        {
            // Writes a complete V1 file: an XML declaration, then a metadata_definition root
            // stamped "1.0.0", then an optional profiles list.
            try
            {
                XmlDocument doc = new XmlDocument();
                // BodyName of the UTF-8 encoding gives "utf-8", which becomes the declaration's
                // encoding attribute.
                XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
                // DocumentElement is still null here, so InsertBefore appends the declaration as
                // the first child. The root added below then follows it.
                doc.InsertBefore(dec, doc.DocumentElement);

                XmlNode node = doc.CreateElement("metadata_definition");
                XmlAttribute att = doc.CreateAttribute("Version");
                att.Value = "1.0.0";// Version 1.0.0
                node.Attributes.Append(att);
                doc.AppendChild(node);

                // With a null or empty list, the saved file holds only the empty versioned root.
                if (_profiles != null && _profiles.Count > 0)
                {
                    XmlNode proils = doc.CreateElement("profiles");
                    node.AppendChild(proils);
                    // The profiles element takes the place of node, so each profile is appended
                    // under it and not under the root.
                    node = proils;
                    foreach (Profile profile in _profiles)
                    {
                        node.AppendChild(XmlFromProfileV1(profile, doc));
                    }
                }
                // Save writes the whole document to _fileName and replaces any existing file.
                doc.Save(_fileName);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // Unlike the element builders, this method rethrows after logging, so callers
                // learn that the save failed.
                throw;
            }
        }

        /// format FIle    VERSION 1.0
        public XmlElement XmlFromMetadataDefinitionV1(List<LogsheetMetaProfile> _LogsheetMetaProfiles, List<Profile> _profiles, XmlDocument _doc)
        {
            // A metadata_definition wrapper is requested only when there are no logsheet profiles.
            // Otherwise the overload below returns an unwrapped element.
            bool _addTagMetaDefinition = true;
            if (_LogsheetMetaProfiles != null && _LogsheetMetaProfiles.Count > 0)
            {
                _addTagMetaDefinition = false;
            }
            return XmlFromMetadataDefinitionV1(_LogsheetMetaProfiles, _profiles, _doc, _addTagMetaDefinition);
        }
        /// format FIle    VERSION 1.0
        public XmlElement XmlFromMetadataDefinitionV1(List<LogsheetMetaProfile> _LogsheetMetaProfiles, List<Profile> _profiles, XmlDocument _doc, bool _addTagMetaDefinition)
        {
            XmlElement ret = null;
            try
            {
                // If both lists are null or empty, nothing is built and null is returned.
                if ((_LogsheetMetaProfiles != null && _LogsheetMetaProfiles.Count > 0) || (_profiles != null && _profiles.Count > 0))
                {
                    if (_addTagMetaDefinition)
                    {
                        ret = _doc.CreateElement("metadata_definition");
                        // The in-memory definition is stamped "1.0.1", while the file written by
                        // SaveProfilesAndSessionsToXmlFileV1 is stamped "1.0.0".
                        ret.SetAttribute("Version", "1.0.1");// Version 1.0.1
                    }

                    // Logsheet profiles take precedence. When any are present, the else branch is
                    // skipped and _profiles is not written at all in V1.
                    if (_LogsheetMetaProfiles != null && _LogsheetMetaProfiles.Count > 0)
                    {
                        foreach (LogsheetMetaProfile lp in _LogsheetMetaProfiles)
                        {
                            if (_addTagMetaDefinition)
                            {
                                ret.AppendChild(XmlFromlogsheetMetaProfileV1(lp, _doc));
                            }
                            else
                            {
                                // Without the wrapper there is no container element, so ret is set
                                // directly to a logging_profile element.
                                ret = XmlFromlogsheetMetaProfileV1(lp, _doc);
                            }
                        }
                    }
                    else
                        if (_profiles != null && _profiles.Count > 0)
                        {
                            // Profiles are always grouped under a profiles element. That element
                            // is either nested in the wrapper or returned on its own.
                            XmlElement profiles = _doc.CreateElement("profiles");
                            foreach (Profile profile in _profiles)
                            {
                                profiles.AppendChild(XmlFromProfileV1(profile, _doc));
                            }
                            if (_addTagMetaDefinition)
                            {
                                ret.AppendChild(profiles);
                            }
                            else
                            {
                                ret = profiles;
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged. ret is returned as it stands, which may be null or
                // a partly built element.
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// format FIle    VERSION 1.0
        public XmlElement XmlFromProfileV1(Profile _profile, XmlDocument _doc)
        {
            XmlElement ret = null;
            try
            {
                // Produces profile > header (name, description) and, when the profile has fields,
                // user_fields with one user_field per entry.
                ret = _doc.CreateElement("profile");
                XmlElement header = _doc.CreateElement("header");
                XmlElement h = _doc.CreateElement("name");
                h.InnerText = _profile.Name.Value;
                header.AppendChild(h);
                h = _doc.CreateElement("description");
                h.InnerText = _profile.Description.Value;
                header.AppendChild(h);
                ret.AppendChild(header);

                if (_profile.ProfileUFs != null && _profile.ProfileUFs.Count > 0)
                {
                    header = _doc.CreateElement("user_fields");
                    foreach (ProfileUFs puf in _profile.ProfileUFs)
                    {
                        // The profile's own default is written onto the shared UFProfileDefinition
                        // so that XmlFromUFProfileV1 serialises it. This changes the definition
                        // object itself, not a copy.
                        if (!puf.DefaultValue.IsNull)
                        {
                            puf.UFProfileDefinition.DefaultValue.Value = puf.DefaultValue.Value;
                        }
                        // Blank or whitespace-only FieldValues are ignored, so the definition
                        // keeps its own combo values in that case.
                        if (!puf.FieldValues.IsNull && puf.FieldValues.Value.Trim() != "")
                        {
                            puf.UFProfileDefinition.FieldValues.Value = puf.FieldValues.Value;
                        }
                        // _ak false gives a user_field tag, and _withDefault true lets the default
                        // element appear.
                        header.AppendChild(XmlFromUFProfileV1(puf.UFProfileDefinition, _doc, false, true));
                    }
                    ret.AppendChild(header);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        /// format FIle    VERSION 1.0
        public XmlElement XmlFromlogsheetMetaProfileV1(LogsheetMetaProfile _profile, XmlDocument _doc)
        {
            XmlElement ret = null;
            try
            {
                // The logging_profile holds a header, plus user_fields and automatic_keywords
                // sections built from the profiles referenced by ID.
                ret = _doc.CreateElement("logging_profile");
                XmlElement header = _doc.CreateElement("header");
                ret.AppendChild(header);

                XmlElement h = _doc.CreateElement("name");
                h.InnerText = _profile.Name.Value;
                header.AppendChild(h);
                h = _doc.CreateElement("description");
                h.InnerText = _profile.Description.Value;
                header.AppendChild(h);

                // The referenced profile is loaded from the database. If the load fails, the
                // user_fields section is left out entirely.
                if (!_profile.LogsheetProfileID.IsNull)
                {
                    Profile p = new Profile();
                    p.ID.Value = _profile.LogsheetProfileID.Value;
                    if (p.LoadFromDB(false))
                    {
                        h = _doc.CreateElement("user_fields");
                        ret.AppendChild(h);
                        // Fields are fetched fresh by profile ID rather than taken from the
                        // LogsheetMetaProfile.
                        p.ProfileUFs = Manager.getUserFieldsForProfile(p.ID.Value);
                        if (p.ProfileUFs != null)
                        {
                            foreach (ProfileUFs puf in p.ProfileUFs)
                            {
                                // Fields of a logsheet profile are written without their defaults
                                // (_withDefault false).
                                h.AppendChild(XmlFromUFProfileV1(puf.UFProfileDefinition, _doc, false, false));
                            }
                        }
                    }
                }

                // The automatic-keyword profile is handled the same way, but its fields are tagged
                // automatic_keyword (_ak true).
                if (!_profile.AKProfileID.IsNull)
                {
                    Profile p = new Profile();
                    p.ID.Value = _profile.AKProfileID.Value;
                    if (p.LoadFromDB(false))
                    {
                        h = _doc.CreateElement("automatic_keywords");
                        ret.AppendChild(h);
                        p.ProfileUFs = Manager.getUserFieldsForProfile(p.ID.Value);
                        if (p.ProfileUFs != null)
                        {
                            foreach (ProfileUFs puf in p.ProfileUFs)
                            {
                                h.AppendChild(XmlFromUFProfileV1(puf.UFProfileDefinition, _doc, true, false));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        /// format FIle    VERSION 1.0
        public XmlElement XmlFromUFValuesV1(List<UFProfileDefinition> _ufs, XmlDocument _doc, bool _AutomaticKeyword)
        {
            XmlElement ret = null;
            // These counters cap the output. At most 6 automatic keywords or 10 user fields are
            // written, and later entries are skipped. For example, 12 user fields give only the
            // first 10 elements.
            int auto_Keywords = 0;
            int usr_fields = 0;
            try
            {
                ret = _AutomaticKeyword ? _doc.CreateElement("Auto_Keywords") : _doc.CreateElement("UserFields");
                foreach (UFProfileDefinition uf in _ufs)
                {
                    XmlElement h = _AutomaticKeyword ? _doc.CreateElement("Auto_Keyword") : _doc.CreateElement("UserField");
                    if (_AutomaticKeyword)
                    {
                        // continue comes after the element is created but before it is appended,
                        // so a skipped field leaves nothing in the output.
                        if (auto_Keywords >= 6)
                        {
                            continue;
                        }
                        auto_Keywords++;
                    }
                    else
                    {
                        if (usr_fields >= 10)
                        {
                            continue;
                        }
                        usr_fields++;
                    }
                    string val = "";
                    // A timecode's current value is stored as an unsigned integer string. FromDB
                    // turns it into a TimeCode, and ToString formats it. A null or empty value
                    // gives TimeCode.Empty.
                    if ((byte)uf.FieldType.Value == (byte)UFTYPE.TC)
                    {
                        TimeCode tc = new TimeCode();
                        if (uf.CurrentValue.IsNull || uf.CurrentValue.Value == "")
                        {
                            tc = TimeCode.Empty;
                        }
                        else
                        {
                            // Convert.ToUInt64 throws on non-numeric text. The catch below then
                            // returns the elements appended up to that point.
                            tc.FromDB(Convert.ToUInt64(uf.CurrentValue.Value));
                        }
                        val = tc.ToString();
                    }
                    else
                        if ((byte)uf.FieldType.Value == (byte)UFTYPE.DATE)
                        {
                            // A DATE field with no current value falls back to its default value.
                            // Other types fall back to an empty string.
                            if (!uf.CurrentValue.IsNull)
                            {
                                val = uf.CurrentValue.Value;
                            }
                            else
                            {
                                val = uf.DefaultValue.Value;
                            }
                        }
                        else
                            if (uf.CurrentValue.IsNull)
                            {
                                val = "";
                            }
                            else
                            {
                                val = uf.CurrentValue.Value.Trim();
                            }
                    // V1 values are written as key/value attributes, and the field name is
                    // trimmed.
                    h.SetAttribute("key", uf.FieldName.Value.Trim());
                    h.SetAttribute("value", val);
                    ret.AppendChild(h);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        /// format FIle    VERSION 1.0
        public XmlElement XmlFromUFValuesV1(List<UFProfileDefinition> _ufs, XmlDocument _doc)
        {
            return XmlFromUFValuesV1(_ufs, _doc, false);
        }

        /// format FIle    VERSION 1.0
        public XmlElement XmlFromUFProfileV1(UFProfileDefinition _UF, XmlDocument _doc, bool _ak, bool _withDefault)
        {
            XmlElement ret = null;
            try
            {
                // _ak selects the automatic_keyword tag and otherwise user_field. The inner
                // structure is the same for both.
                if (!_ak)
                {
                    ret = _doc.CreateElement("user_field");
                }
                else
                {
                    ret = _doc.CreateElement("automatic_keyword");
                }

                XmlElement h = _doc.CreateElement("header");
                h.InnerText = _UF.FieldName.Value;
                ret.AppendChild(h);

                h = _doc.CreateElement("type");
                UFTYPE t;
                t = (UFTYPE)_UF.FieldType.Value;

                // V1 has no distinct tags for these five types, so each is written as TEXT. The
                // type element therefore never names any of them.
                if (t == UFTYPE.DATE || t == UFTYPE.MEMO || t == UFTYPE.NUMBER || t == UFTYPE.TC || t == UFTYPE.UNDEFINED)
                {
                    t = UFTYPE.TEXT;
                }
                h.InnerText = t.ToString();
                ret.AppendChild(h);
                // The default is written only when the caller asks for it and the value is not
                // blank.
                if (_withDefault && !_UF.DefaultValue.IsNull && _UF.DefaultValue.Value.Trim() != "")
                {
                    h = _doc.CreateElement("default");
                    h.InnerText = _UF.DefaultValue.Value;
                    ret.AppendChild(h);
                }
                // The combo check uses the stored field type, not the remapped t.
                if ((byte)_UF.FieldType.Value == (byte)UFTYPE.COMBO)
                {
                    XmlElement vals = _doc.CreateElement("values");
                    // Split treats each character of COMBOVALUES_SEPARATOR as a separator. Blank
                    // pieces are dropped, and kept pieces are written untrimmed. For example,
                    // values "A", "", " B" give two value elements, "A" and " B".
                    string[] values = _UF.FieldValues.Value.Split(COMBOVALUES_SEPARATOR.ToCharArray());
                    foreach (string s in values)
                    {
                        if (s != null && s.Trim() != "")
                        {
                            h = _doc.CreateElement("value");
                            h.InnerText = s;
                            vals.AppendChild(h);
                        }
                    }
                    ret.AppendChild(vals);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        /// format FIle    VERSION 2.0
        public XmlElement XmlFromUFValuesV2(List<UFProfileDefinition> _ufs, XmlDocument _doc, bool _AutomaticKeyword)
        {
            // V2 has no cap on the number of entries and writes each value as element text instead
            // of an attribute.
            XmlElement ret = null;
            try
            {
                ret = _AutomaticKeyword ? _doc.CreateElement("AutomaticKeywords") : _doc.CreateElement("UserFields");
                foreach (UFProfileDefinition uf in _ufs)
                {
                    XmlElement h = _AutomaticKeyword ? _doc.CreateElement("AutomaticKeyword") : _doc.CreateElement("UserField");
                    // Timecodes are converted from their stored integer form as in V1. Empty or
                    // null values give TimeCode.Empty.
                    if ((byte)uf.FieldType.Value == (byte)UFTYPE.TC)
                    {
                        TimeCode tc = new TimeCode();
                        if (uf.CurrentValue.IsNull || uf.CurrentValue.Value == "")
                        {
                            tc = TimeCode.Empty;
                        }
                        else
                        {
                            tc.FromDB(Convert.ToUInt64(uf.CurrentValue.Value));
                        }
                        h.InnerText = tc.ToString();
                    }
                    else
                        if ((byte)uf.FieldType.Value == (byte)UFTYPE.DATE)
                        {
                            // Unlike V1, a DATE field with no current value gets no default here,
                            // so its element text stays empty.
                            if (!uf.CurrentValue.IsNull)
                            {
                                h.InnerText = uf.CurrentValue.Value;
                            }
                        }
                        else
                            if (uf.CurrentValue.IsNull)
                            {
                                h.InnerText = "";
                            }
                            else
                            {
                                h.InnerText = uf.CurrentValue.Value.Trim();
                            }
                    // Header holds the trimmed field name. Type holds the real UFTYPE name, with
                    // no collapsing to TEXT as in V1.
                    h.SetAttribute("Header", uf.FieldName.Value.Trim());
                    h.SetAttribute("Type", ((UFTYPE)uf.FieldType.Value).ToString());
                    ret.AppendChild(h);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        /// format FIle    VERSION 2.0
        public XmlElement XmlFromUFValuesV2(List<UFProfileDefinition> _ufs, XmlDocument _doc)
        {
            return XmlFromUFValuesV2(_ufs, _doc, false);
        }

        /// format FIle    VERSION 2.0
        public XmlElement XmlFromMetadataDefinitionV2(List<LogsheetMetaProfile> _LogsheetMetaProfiles, List<Profile> _profiles, XmlDocument _doc)
        {
            XmlElement ret = null;
            try
            {
                // V2 always wraps its output in MetadataDefinition "2.0.1". It returns null only
                // when both lists are null or empty.
                if ((_LogsheetMetaProfiles != null && _LogsheetMetaProfiles.Count > 0) || (_profiles != null && _profiles.Count > 0))
                {
                    XmlElement node = null;
                    ret = _doc.CreateElement("MetadataDefinition");
                    ret.SetAttribute("Version", "2.0.1");// Version 2.0.1
                    // Unlike V1, both lists are written when present: LogsheetProfiles first, then
                    // Profiles.
                    if (_LogsheetMetaProfiles != null && _LogsheetMetaProfiles.Count > 0)
                    {
                        node = _doc.CreateElement("LogsheetProfiles");
                        foreach (LogsheetMetaProfile lp in _LogsheetMetaProfiles)
                        {
                            node.AppendChild(XmlFromlogsheetMetaProfileV2(lp, _doc));
                        }
                        ret.AppendChild(node);
                    }
                    if (_profiles != null && _profiles.Count > 0)
                    {
                        node = _doc.CreateElement("Profiles");
                        foreach (Profile profile in _profiles)
                        {
                            node.AppendChild(XmlFromProfileV2(profile, _doc));
                        }
                        ret.AppendChild(node);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        /// format FIle    VERSION 2.0
        public XmlElement XmlFromUFProfileV2(UFProfileDefinition _UF, XmlDocument _doc)
        {
            XmlElement ret = null;
            try
            {
                // V2 writes one UserField tag for every field, with Header, Type and, when set,
                // Default and Values children.
                ret = _doc.CreateElement("UserField");

                XmlElement h = _doc.CreateElement("Header");
                h.InnerText = _UF.FieldName.Value;
                ret.AppendChild(h);

                h = _doc.CreateElement("Type");
                h.InnerText = ((UFTYPE)_UF.FieldType.Value).ToString();
                ret.AppendChild(h);

                // A default is written only when it is not null and not blank.
                if (!_UF.DefaultValue.IsNull && _UF.DefaultValue.Value.Trim() != "")
                {
                    h = _doc.CreateElement("Default");
                    if (_UF.FieldType == (byte)UFTYPE.TC)
                    {
                        TimeCode tc = new TimeCode();
                        // The video format is chosen from whether the stored default contains ";",
                        // and is set before FromDB so that ToString formats the timecode for that
                        // format.
                        tc.SetVideoFormat(_UF.DefaultValue.Value.Contains(";") ? CIPRemoteConstants.LSM_Video.drop : CIPRemoteConstants.LSM_Video.nonDrop);
                        tc.FromDB(Convert.ToUInt64(_UF.DefaultValue.Value));
                        h.InnerText = tc.ToString();
                    }
                    else
                    {
                        h.InnerText = _UF.DefaultValue.Value;
                    }
                    ret.AppendChild(h);
                }

                if ((byte)_UF.FieldType.Value == (byte)UFTYPE.COMBO)
                {
                    XmlElement vals = _doc.CreateElement("Values");
                    // Combo values are split and filtered the same way as in V1.
                    string[] values = _UF.FieldValues.Value.Split(COMBOVALUES_SEPARATOR.ToCharArray());
                    foreach (string s in values)
                    {
                        if (s != null && s.Trim() != "")
                        {
                            h = _doc.CreateElement("Value");
                            h.InnerText = s;
                            vals.AppendChild(h);
                        }
                    }
                    ret.AppendChild(vals);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// format FIle    VERSION 2.0
        public XmlElement XmlFromlogsheetMetaProfileV2(LogsheetMetaProfile _profile, XmlDocument _doc)
        {
            XmlElement ret = null;
            try
            {
                // Instead of embedding the field definitions, a V2 logsheet profile refers to its
                // two profiles by GUID and name.
                ret = _doc.CreateElement("LogsheetProfile");

                XmlElement h = _doc.CreateElement("Name");
                h.InnerText = _profile.Name.Value;
                ret.AppendChild(h);

                h = _doc.CreateElement("Description");
                h.InnerText = _profile.Description.Value;
                ret.AppendChild(h);

                if (!_profile.LogsheetProfileID.IsNull)
                {
                    Profile p = new Profile();
                    p.ID.Value = _profile.LogsheetProfileID.Value;
                    if (p.LoadFromDB(false))
                    {
                        // This child shares its tag name with the enclosing LogsheetProfile
                        // element, which gives nested LogsheetProfile elements.
                        h = _doc.CreateElement("LogsheetProfile");
                        // The "N" format writes the GUID as 32 hex digits with no hyphens or
                        // braces.
                        h.SetAttribute("GUID", p.Guid.Value.ToString("N"));
                        h.InnerText = p.Name.Value;
                        ret.AppendChild(h);
                    }
                }

                // When the referenced profile cannot be loaded, its reference element is simply
                // left out.
                if (!_profile.AKProfileID.IsNull)
                {
                    Profile p = new Profile();
                    p.ID.Value = _profile.AKProfileID.Value;
                    if (p.LoadFromDB(false))
                    {
                        h = _doc.CreateElement("AutomaticKeywordProfile");
                        h.SetAttribute("GUID", p.Guid.Value.ToString("N"));
                        h.InnerText = p.Name.Value;
                        ret.AppendChild(h);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// format FIle    VERSION 2.0
        public XmlElement XmlFromProfileV2(Profile _profile, XmlDocument _doc)
        {
            XmlElement ret = null;
            try
            {
                // The profile's GUID is written as an attribute of the root, in "N" format.
                ret = _doc.CreateElement("Profile");
                XmlAttribute att = _doc.CreateAttribute("GUID");
                att.Value = _profile.Guid.Value.ToString("N");
                ret.Attributes.Append(att);

                XmlElement header = _doc.CreateElement("Header");
                XmlElement h = _doc.CreateElement("Name");
                h.InnerText = _profile.Name.Value;
                header.AppendChild(h);
                h = _doc.CreateElement("Description");
                h.InnerText = _profile.Description.Value;
                header.AppendChild(h);
                ret.AppendChild(header);

                if (_profile.ProfileUFs != null && _profile.ProfileUFs.Count > 0)
                {
                    header = _doc.CreateElement("UserFields");
                    foreach (ProfileUFs puf in _profile.ProfileUFs)
                    {
                        // As in V1, per-profile defaults and non-blank combo values are copied
                        // onto the shared definition before it is serialised, which changes that
                        // definition object.
                        if (!puf.DefaultValue.IsNull)
                        {
                            puf.UFProfileDefinition.DefaultValue.Value = puf.DefaultValue.Value;
                        }
                        if (!puf.FieldValues.IsNull && puf.FieldValues.Value.Trim() != "")
                        {
                            puf.UFProfileDefinition.FieldValues.Value = puf.FieldValues.Value;
                        }

                        header.AppendChild(XmlFromUFProfileV2(puf.UFProfileDefinition, _doc));
                    }
                    ret.AppendChild(header);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        #endregion

        #region TypeConversion
        /// <summary>
        /// Decides what to do with an index when a field changes type. The text-like types are
        /// COMBO, TEXT and MEMO. The other group is DATE, NUMBER and TC. The four checks cover
        /// separate source types, so their order does not matter.
        /// </summary>
        private INDEXACTION GetIndexAction(UFTYPE _typeFrom, UFTYPE _typeTo)
        {
            INDEXACTION ret = INDEXACTION.Nothing;
            try
            {
                // From UNDEFINED to a text-like type the action is Add. From UNDEFINED to DATE,
                // NUMBER or TC it is Remove.
                if (_typeFrom == UFTYPE.UNDEFINED && (_typeTo == UFTYPE.COMBO || _typeTo == UFTYPE.TEXT || _typeTo == UFTYPE.MEMO))
                {
                    ret = INDEXACTION.Add;
                    return ret;
                }
                if (_typeFrom == UFTYPE.UNDEFINED && (_typeTo == UFTYPE.DATE || _typeTo == UFTYPE.NUMBER || _typeTo == UFTYPE.TC))
                {
                    ret = INDEXACTION.Remove;
                    return ret;

                }
                // From a text-like type to any non-text-like type, UNDEFINED included, the action
                // is Remove. For example, TEXT to NUMBER gives Remove, while TEXT to MEMO falls
                // through to Nothing.
                if ((_typeFrom == UFTYPE.COMBO || _typeFrom == UFTYPE.TEXT || _typeFrom == UFTYPE.MEMO) &&
                   (_typeTo != UFTYPE.MEMO && _typeTo != UFTYPE.TEXT && _typeTo != UFTYPE.COMBO))
                {
                    ret = INDEXACTION.Remove;
                    return ret;
                }
                // From DATE, NUMBER or TC to a text-like type the action is Add. For example, TC
                // to TEXT gives Add, while DATE to NUMBER gives Nothing.
                if ((_typeFrom == UFTYPE.DATE || _typeFrom == UFTYPE.NUMBER || _typeFrom == UFTYPE.TC) &&
                    (_typeTo == UFTYPE.COMBO || _typeTo == UFTYPE.TEXT || _typeTo == UFTYPE.MEMO))
                {
                    ret = INDEXACTION.Add;
                    return ret;

                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Being a struct, each assignment of a UFField copies both names.
        /// </summary>
        private struct UFField
        {
            /// <summary>Constructor: creates a new UFField object
            /// </summary>
            /// <param name="_Table">table name </param>
            /// <param name="_Field">field name </param>
            public UFField(string _Table, string _Field)
            {
                tableName = _Table;
                fieldName = _Field;
            }
            /// <summary>Table name </summary>
            public string tableName;
            /// <summary>Table Field </summary>
            public string fieldName;
        }

        public Session cloneCurrentSession()
        {
            // Builds a new Session from CurrentSession: its ID, name and description, and fresh
            // lists of fresh SessionUFs and SessionProfile entries.
            Session ret = new Session();
            try
            {
                ret.ID.Value = CurrentSession.ID.Value;
                ret.Description.Value = CurrentSession.Description.Value;
                ret.Name.Value = CurrentSession.Name.Value;
                ret.SessionUFs = new List<SessionUFs>();
                SessionUFs suf;
                foreach (SessionUFs puf in CurrentSession.SessionUFs)
                {
                    suf = new SessionUFs();
                    // The Session and UFSessionDefinition members are assigned as they are, not
                    // rebuilt, and only the listed values are carried over.
                    suf.Session = puf.Session;
                    suf.SessionID.Value = puf.SessionID.Value;
                    suf.UFSessionDefinition = puf.UFSessionDefinition;
                    suf.UFSessionDefinitionID.Value = puf.UFSessionDefinitionID.Value;
                    suf.DefaultValue.Value = puf.DefaultValue.Value;
                    suf.DisplayOrder.Value = puf.DisplayOrder.Value;
                    ret.SessionUFs.Add(suf);
                }
                ret.SessionProfiles = new List<SessionProfile>();
                SessionProfile sup;
                foreach (SessionProfile sp in CurrentSession.SessionProfiles)
                {
                    sup = new SessionProfile();
                    // Profile links are carried over by assigning the Session and Profile members
                    // and copying the ID values.
                    sup.Session = sp.Session;
                    sup.SessionID.Value = sp.SessionID.Value;
                    sup.Profile = sp.Profile;
                    sup.ProfileID.Value = sp.ProfileID.Value;

                    ret.SessionProfiles.Add(sup);
                }


            }
            catch (Exception ex)
            {
                // If CurrentSession or one of its lists is null, the error is logged and the
                // partly filled Session is still returned.
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Allowed type changes are: no change, COMBO to MEMO or TEXT, and TEXT to MEMO. Every
        /// other pair returns false. For example, MEMO to TEXT is refused.
        /// </summary>
        public bool IsTypeConversionValid(UFTYPE _typeFrom, UFTYPE _typeTo)
        {
            bool ret = false;
            try
            {
                if (_typeFrom == _typeTo || (_typeFrom == UFTYPE.COMBO && (_typeTo == UFTYPE.MEMO || _typeTo == UFTYPE.TEXT)) || (_typeFrom == UFTYPE.TEXT && _typeTo == UFTYPE.MEMO))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        private void IpClientMetadataNotify_Event_DataReceived(object _sender, EventArgs _event)
        {
            try
            {
                int id;
                // The event arguments must be CEventData, and intCommande selects the action. A
                // failed cast is logged and the event is ignored.
                CEventData ed = (CEventData)_event;
                int message = ed.intCommande;
                switch (message)
                {
                    // For command code 3, objParameters is an object array whose second element is
                    // itself an array holding the int column ID first. That column is then removed
                    // from ColumnSaved.
                    case 3:
                        id = (int)((object[])((object[])ed.objParameters)[1])[0];
                        ColumnSaved.RemoveMetadataColumn(id);
                        break;
                    // Every other command code is ignored.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Finds the profile that shares the old profile's GenericProfileID and has the requested
        /// type, then loads its user fields.
        /// </summary>
        public Profile GetCorrespondingProfileForType(Profile _oldProfile, PROFILETYPE _type, int _elemID)
        {
            CIpRemoteDb.CIpRemoteDb _CIpRemoteDb = null;
            SqlDataReader varSqlDataReader = null;
            List<Profile> profileList = new List<Profile>();
            try
            {
                _CIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetProfileForType", m_LogType);
                // @1 and @2 are bound in order from the object array below: the generic ID first,
                // then the type as a byte.
                string strQuery = @"Select * from Profile where GenericProfileID = @1 and Type = @2";
                Profile p = new Profile();
                p.SelectFromDB<Profile>(_CIpRemoteDb, strQuery, 
                    new object[] {_oldProfile.GenericProfileID.Value, (byte)_type}, false, 
                    out profileList);
                // Only the first matching row is used. If no row matches, the indexing throws, the
                // error is logged, and null is returned by the count check at the end.
                profileList[0].ProfileUFs = Manager.getUserFieldsForProfile(profileList[0].ID.Value);
                foreach(ProfileUFs pUf in profileList[0].ProfileUFs)
                {
                    string fName = pUf.UFProfileDefinition.ColumnName.Value;
                }                
            }
            catch(Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                // Cleanup runs even after an error. The database object is destroyed, and any
                // failure during cleanup is logged separately.
                try
                {
                    if (varSqlDataReader != null)
                    {
                        varSqlDataReader.Close();
                        varSqlDataReader = null;
                    }

                    if (_CIpRemoteDb != null)
                    {
                        _CIpRemoteDb.Destroy();
                        _CIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            // Returns the first match, or null when the query produced no rows.
            return profileList.Count > 0 ? profileList[0] : null;
        }
    }
}
