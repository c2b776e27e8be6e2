/*
 * Imports metadata profile and logsheet profile definitions from an XML file the user picks, and
 * validates user-field values by their declared type. DoImportMetadatas picks the file and passes
 * it to ImportMetadatas. ImportMetadatas looks for one of three XML layouts and hands parsing to
 * the Manager helpers or MetadataDefinitionFromXmlV2, then shows a summary of errors and counts.
 * The overwrite prompts share three YesNoAllMessageInfo fields, so ImportMetadatas must reset them
 * before parsing; that way a "to all" answer covers only one import run. The m_cancelImport flag
 * decides whether errors and the result window are shown, and it is cleared once the run ends.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
#region imports
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IpdConnection;
using CIpRemoteDb;
using System.Reflection;
using System.Data.SqlClient;
using Log.CLog;
using CLog = Log.CLog;
using RenlaNix;
using IpdDataObject;
using System.Xml;
using JallaDex;
using static RenlaNix.CUtilities;
using TORVOLINMessageBox;
using System.Windows.Forms;
using System.IO;
#endregion

namespace MetadataManager
{
    public partial class MetadataMgr
    {
        #region UF,Fields
        /// <summary>
        /// Checks one user-field value against its definition's type and returns the text to store
        /// in returnValue; on failure it returns false, leaves returnValue empty and adds a WARNING
        /// to _errors. In each invalid-value message %1 becomes "Default" and %2 becomes the field
        /// name. Any exception is logged and gives false.
        /// </summary>
        private bool ParseUFValue(UFProfileDefinition _definition, string _ComboSpecificPredefinedValues, string _value, out string returnValue, out List<XMLReturnCode> _errors)
        {
            bool retour = true;
            returnValue = string.Empty;
            _errors = new List<XMLReturnCode>();
            try
            {
                switch ((UFTYPE)_definition.FieldType.Value)
                {
                    case UFTYPE.COMBO:
                        // A combo value passes if it is null, empty, or one of the entries in
                        // either the definition's list or the combo-specific list, after both are
                        // split on the same separator. A null or empty value is passed through as
                        // it is.
                        if (_value != null && _value != "" && !(new List<string>(_definition.FieldValues.Value.Split(COMBOVALUES_SEPARATOR.ToCharArray()))).Contains(_value) && !(new List<string>(_ComboSpecificPredefinedValues.Split(COMBOVALUES_SEPARATOR.ToCharArray()))).Contains(_value))
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.INVALID_UF, _value, "Default", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "Default").Replace("%2", _definition.FieldName.Value)));
                            retour = false;
                        }
                        else
                        {
                            returnValue = _value;
                        }
                        break;
                    case UFTYPE.DATE:
                        if (_value == null || _value == "")
                        {
                            // An empty date takes today's date, formatted by the same helper
                            // family that parses dates on the other branch.
                            returnValue = RenlaNix.CUtilities.CUtil.DateTimeToDateString(DateTime.Now);
                        }
                        else
                        {
                            DateTime tmp;
                            if (!RenlaNix.CUtilities.CUtil.DateStringToDateTime(_value, out tmp))
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.INVALID_UF, _value, "Default", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "Default").Replace("%2", _definition.FieldName.Value)));
                                retour = false;
                            }
                            else
                            {
                                returnValue = _value;
                            }
                        }
                        break;
                    case UFTYPE.NUMBER:
                        // An empty number is stored as "0". Any text that int.TryParse rejects,
                        // such as "12a" or a value beyond the int range, produces a warning.
                        int tmpInt = 0;
                        if (_value == null || _value == "")
                        {
                            returnValue = "0";
                        }
                        else if (!int.TryParse(_value, out tmpInt))
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.INVALID_UF, _value, "Default", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "Default").Replace("%2", _definition.FieldName.Value)));
                            retour = false;
                        }
                        else
                        {
                            returnValue = _value;
                        }
                        break;
                    case UFTYPE.TC:
                        TimeCode tmpTC = new TimeCode();
                        // An empty timecode is stored as the database form of TimeCode.Empty, not
                        // as an empty string.
                        if (_value == null || _value == "")
                        {
                            tmpTC = TimeCode.Empty;
                            returnValue = tmpTC.ToDB().ToString();
                        }
                        else
                        {
                            // A semicolon in the value picks drop-frame format, as in the common
                            // "hh:mm:ss;ff" notation; otherwise non-drop-frame is used. The format
                            // is set before parsing so hhmmssff2tc reads the frames correctly.
                            tmpTC.SetVideoFormat(_value.Contains(";") ? CIPRemoteConstants.LSM_Video.VIDEO_FORMAT_DROP : CIPRemoteConstants.LSM_Video.VIDEO_FORMAT_NDROP);

                            // Any "--" in the value is treated as an empty timecode rather than as
                            // a parse error.
                            if (_value.Contains("--"))
                            {
                                tmpTC = TimeCode.Empty;
                                returnValue = tmpTC.ToDB().ToString();
                            }
                            else if (!tmpTC.hhmmssff2tc(_value))
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.INVALID_UF, _value, "Default", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "Default").Replace("%2", _definition.FieldName.Value)));
                                retour = false;
                            }
                            else
                            {
                                // The stored text is the timecode's database form, not the
                                // original string, so "10:00:00:00" is saved in its converted
                                // form.
                                returnValue = tmpTC.ToDB().ToString();
                            }
                        }
                        break;
                    case UFTYPE.TEXT:
                        // Null text is turned into "" first so the Length check below cannot
                        // throw. Only a value longer than MAX_TEXT_LENGTH is rejected, and the
                        // message fills %3 with that limit.
                        if (_value == null)
                        {
                            _value = "";
                        }
                        if (_value.Length > MAX_TEXT_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.UF_TOO_LONG, _value, "Default", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", "Default").Replace("%2", _definition.FieldName.Value).Replace("%3", MAX_TEXT_LENGTH.ToString())));
                            retour = false;
                        }
                        else
                        {
                            returnValue = _value;
                        }
                        break;
                    case UFTYPE.MEMO:
                        // Same rule as TEXT but limited by MAX_MEMO_LENGTH, which lets memo fields
                        // hold longer text.
                        if (_value == null)
                        {
                            _value = "";
                        }
                        if (_value.Length > MAX_MEMO_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.UF_TOO_LONG, _value, "Default", JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", "Default").Replace("%2", _definition.FieldName.Value).Replace("%3", MAX_MEMO_LENGTH.ToString())));
                            retour = false;
                        }
                        else
                        {
                            returnValue = _value;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                retour = false;
            }
            return retour;
        }

        #endregion

        #region Profile
        #region Profile import
        /// <summary>
        /// Passed to Manager.ProfileFromXmlV1 as the callback that decides whether an imported
        /// profile may overwrite an existing one. With no FormMatrix it answers yes without asking.
        /// If an exception occurs it answers no.
        /// </summary>
        private bool AskForSaveProfile(UpdateType _type, Profile _profile)
        {
            bool retour = false;
            try
            {
                if (StaticMatrixFunction.FormMatrix == null)
                {
                    return true;
                }
                // Control.Invoke runs ShowAskForSaveProfile on the form's UI thread and returns
                // its boxed result, which is cast back to bool here.
                retour = (bool)StaticMatrixFunction.FormMatrix.Invoke(new DelegateVoidUpdateTypeProfile(ShowAskForSaveProfile), _type, _profile);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return retour;
        }

        /// <summary>
        /// Returns Object rather than bool so it fits the delegate passed to Control.Invoke.
        /// </summary>
        private Object ShowAskForSaveProfile(UpdateType _type, Profile _profile)
        {
            bool retour = false;
            try
            {
                if (StaticMatrixFunction.FormMatrix == null)
                {
                    return true;
                }
                YesNoAllMessageInfo msg = null;

                // The update type picks one of the three shared prompts. Each prompt keeps its own
                // DialogResult, so a "to all" answer applies only to later prompts of the same
                // type.
                switch (_type)
                {
                    case UpdateType.ChangeWithLoss:
                        msg = m_AllUpdateWithLoss;
                        break;
                    case UpdateType.ChangeWithNoLoss:
                        msg = m_AllUpdateWithNoLoss;
                        break;
                    case UpdateType.NotUsed:
                        msg = m_AllUpdateUnused;
                        break;
                }

                // Once the user has chosen YesToAll or NoToAll for this prompt, that choice is
                // reused and no dialog appears. The prompts start as None at the beginning of
                // ImportMetadatas.
                if (msg.DialogResult == YesNoAllResult.YesToAll || msg.DialogResult == YesNoAllResult.NoToAll)
                {
                    retour = (msg.DialogResult == YesNoAllResult.YesToAll);
                }
                else
                {
                    // The template is saved and restored after the dialog because %1 is replaced
                    // in place. Without the restore, the next profile name would have no
                    // placeholder to fill.
                    string msgBase = msg.Message;
                    msg.Message = msg.Message.Replace("%1", _profile.Name);
                    MessageBoxYesNoAll frm = new MessageBoxYesNoAll(msg, JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.IMPORT_PROFILE));
                    frm.ShowDialog();
                    frm.Dispose();
                    // Both Yes and YesToAll count as consent; any other result, including closing
                    // the dialog, counts as refusal.
                    retour = (msg.DialogResult == YesNoAllResult.YesToAll || msg.DialogResult == YesNoAllResult.Yes);
                    msg.Message = msgBase;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return retour;
        }
        #endregion
        #endregion
        #region Session

        #region Session import

        /// <summary>
        /// Works the same way as ShowAskForSaveProfile but for sessions: it does not check
        /// FormMatrix or use Invoke, so it runs on the calling thread. Its dialog uses the
        /// metadata-import title.
        /// </summary>
        private bool AskForSaveSession(UpdateType _type, Session _session)
        {
            bool retour = false;
            try
            {
                YesNoAllMessageInfo msg = null;

                switch (_type)
                {
                    case UpdateType.ChangeWithLoss:
                        msg = m_AllUpdateWithLoss;
                        break;
                    case UpdateType.ChangeWithNoLoss:
                        msg = m_AllUpdateWithNoLoss;
                        break;
                    case UpdateType.NotUsed:
                        msg = m_AllUpdateUnused;
                        break;
                }

                if (msg.DialogResult == YesNoAllResult.YesToAll || msg.DialogResult == YesNoAllResult.NoToAll)
                {
                    retour = (msg.DialogResult == YesNoAllResult.YesToAll);
                }
                else
                {
                    string msgBase = msg.Message;
                    msg.Message = msg.Message.Replace("%1", _session.Name);
                    MessageBoxYesNoAll frm = new MessageBoxYesNoAll(msg, JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.IMPORT_METADATA));
                    frm.ShowDialog();
                    frm.Dispose();
                    retour = (msg.DialogResult == YesNoAllResult.YesToAll || msg.DialogResult == YesNoAllResult.Yes);
                    msg.Message = msgBase;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return retour;
        }
        #endregion

        #endregion


        /// <summary>
        /// Returns the id of the logsheet profile corresponding to that specific name
        /// </summary>
        private int GetLogsheetProfileIDByName(string _name)
        {
            // Returns 0 when the name is not found, when the ID is NULL, or when the query fails.
            // Callers can only treat 0 as "not found".
            CIpRemoteDb.CIpRemoteDb dbAccess = null;
            SqlDataReader dataReader = null;
            int retour = 0;

            try
            {
                // The database helper is given this method's full name, built from the reflected
                // type and method name.
                dbAccess = new CIpRemoteDb.CIpRemoteDb(MethodInfo.GetCurrentMethod().ReflectedType + "." +
                MethodInfo.GetCurrentMethod().Name, m_LogType);
                // The name is bound as the @1 parameter rather than joined into the SQL text.
                string requete = "Select ID from LogsheetMetaProfile where Name = @1";
                dbAccess.Select(ref dataReader, requete, _name);


                if (dataReader != null)
                {
                    // All rows are read. If several profiles share the name, the last non-NULL ID
                    // is the one returned.
                    while (dataReader.Read())
                    {
                        if (!dataReader.IsDBNull(0))
                        {
                            retour = dataReader.GetInt32(0);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // The reader is closed before the connection helper is destroyed. Errors
                    // during cleanup are logged on their own so they do not hide the result.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (dbAccess != null)
                    {
                        dbAccess.Destroy();
                        dbAccess = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return retour;
        }

        #region Import
        public void ImportMetadatas(string _FileName)
        {
            try
            {
                // All three prompts are rebuilt with None results before parsing. Without this, a
                // YesToAll or NoToAll from an earlier import would silently answer this one.
                m_AllUpdateWithLoss = new YesNoAllMessageInfo(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.ASK_PROFILE_USED_LOSS));
                m_AllUpdateWithLoss.DialogResult = YesNoAllResult.None;
                m_AllUpdateWithNoLoss = new YesNoAllMessageInfo(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.ASK_PROFILE_USED_NOLOSS));
                m_AllUpdateWithNoLoss.DialogResult = YesNoAllResult.None;
                m_AllUpdateUnused = new YesNoAllMessageInfo(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.ASK_PROFILE_UNUSED));
                m_AllUpdateUnused.DialogResult = YesNoAllResult.None;

                XmlDocument doc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the file
                // refers to.
                doc.XmlResolver = null;
                doc.Load(_FileName);
                List<string> messageResult = new List<string>();

                // The layouts are tried in order. A metadata_definition root means V1 profiles;
                // failing that, a logging_profile element anywhere means one V1 logsheet profile;
                // failing that, a MetadataDefinition root means the V2 format.
                XmlElement elem = (XmlElement)doc.SelectSingleNode("./metadata_definition");

                int nbProfileImported = 0;
                int nbLogProfileImported = 0;
                if (elem != null)
                {
                    XmlNodeList nodeList = elem.SelectNodes(".//profile");
                    Profile profile = null;
                    foreach (XmlNode node in nodeList)
                    {
                        profile = new Profile();
                        List<XMLReturnCode> errors = new List<XMLReturnCode>();
                        // Each profile element is parsed on its own, with AskForSaveProfile as the
                        // overwrite callback. Only a true result adds to the count, and the
                        // pre-built Profile is replaced through the out parameter.
                        if (Manager.ProfileFromXmlV1((XmlElement)node, new ProfileAnsweringDelegate(AskForSaveProfile), out errors, out profile))
                        {
                            nbProfileImported++;
                        }
                        // Errors are collected only while no cancel is pending, so a cancelled run
                        // does not gather messages that will never be shown.
                        if (!m_cancelImport)
                        {
                            messageResult.AddRange(errors.ConvertAll<string>(delegate(XMLReturnCode _e) { return _e.Description; }));
                        }
                    }
                }
                else
                {
                    // Looking for the logsheet profile under the node logging_profile
                    elem = (XmlElement)doc.SelectSingleNode(".//logging_profile");
                    if (elem != null)
                    {
                        LogsheetMetaProfile xmlLogsheetProfile = null;
                        xmlLogsheetProfile = new LogsheetMetaProfile();
                        List<XMLReturnCode> errors = new List<XMLReturnCode>();
                        // V1 logsheet layout: exactly one logsheet profile is read from the
                        // element, using the remote database connection, so its count can only be
                        // 0 or 1.
                        if (Manager.LogsheetMetaProfileFromXmlV1(m_IpdConnection.pIpRemoteDb, elem, out xmlLogsheetProfile, out errors))
                        {
                            nbLogProfileImported++;
                        }
                        if (!m_cancelImport)
                        {
                            messageResult.AddRange(errors.ConvertAll<string>(delegate(XMLReturnCode _e) { return _e.Description; }));
                        }
                    }
                    else
                    {
                        elem = (XmlElement)doc.SelectSingleNode("./MetadataDefinition");
                        if (elem != null)
                        {
                            List<Profile> metadataProfileList = new List<Profile>();
                            List<LogsheetMetaProfile> logsheetMetaProfileList = new List<LogsheetMetaProfile>();
                            List<XMLReturnCode> errorList = new List<XMLReturnCode>();

                            //Look for metadata profiles and logsheet profile under this node
                            MetadataDefinitionFromXmlV2(m_IpdConnection.pIpRemoteDb, elem, out metadataProfileList, out logsheetMetaProfileList, out errorList);

                            messageResult.AddRange(errorList.ConvertAll<string>(delegate(XMLReturnCode _e) { return _e.Description; }));

                            nbProfileImported = metadataProfileList.Count;
                            nbLogProfileImported = logsheetMetaProfileList.Count;
                        }
                        else
                        {
                            // When none of the three layouts matches, the summary holds only this
                            // message plus zero counts.
                            messageResult.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_COULD_NOT_IMPORT));
                        }
                    }
                }

                // After the profile pass the shared prompts are reset to the session texts with
                // None results. This leaves them ready for session prompts that go through
                // AskForSaveSession.
                m_AllUpdateWithLoss = new YesNoAllMessageInfo(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.ASK_SESSION_USED_LOSS));
                m_AllUpdateWithLoss.DialogResult = YesNoAllResult.None;
                m_AllUpdateWithNoLoss = new YesNoAllMessageInfo(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.ASK_SESSION_USED_NOLOSS));
                m_AllUpdateWithNoLoss.DialogResult = YesNoAllResult.None;
                m_AllUpdateUnused = new YesNoAllMessageInfo(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.ASK_SESSION_UNUSED));
                m_AllUpdateUnused.DialogResult = YesNoAllResult.None;


                // This line separates the error messages above from the count summary below.
                messageResult.Add("------------------------------------------");

                // The wording is chosen from the metadata profile count alone. For example, 0 or 1
                // gives the singular text and 3 gives the plural, even for the logsheet line.
                if (nbProfileImported < 2)
                {
                    messageResult.Add(nbProfileImported + " " + JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_IMPORTED));
                    messageResult.Add(nbLogProfileImported + " Logsheet Profile imported");

                }
                else
                {
                    messageResult.Add(nbProfileImported + " " + JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILES_IMPORTED));
                    messageResult.Add(nbLogProfileImported + " Logsheet Profiles imported");
                }

                // When the import was cancelled, no result window is shown and the flag is cleared
                // so the next import starts normally.
                if (!m_cancelImport)
                {
                    MetadataII.frmImportResult frm = new MetadataII.frmImportResult();
                    frm.ShowResult(messageResult.ToArray());
                }
                else
                {
                    m_cancelImport = false;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        /// <summary>
        /// Select the file and import the metadata information
        /// </summary>
        public void DoImportMetadatas()
        {
            try
            {
                // Shows an XML file picker; if the user cancels the dialog, nothing happens.
                OpenFileDialog fileDialog = new OpenFileDialog();
                // The last directory is used only when it is set and still exists; otherwise the
                // dialog opens at its default location.
                if (m_LastDirectory != "" && System.IO.Directory.Exists(m_LastDirectory))
                {
                    fileDialog.InitialDirectory = m_LastDirectory;
                }
                fileDialog.Filter = "Xml files |*.xml";
                fileDialog.AddExtension = true;
                fileDialog.Title = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.IMPORT_PROFILE);
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The check ignores case, so "DATA.XML" is kept as it is, while a name typed
                    // without the extension, such as "data", becomes "data.xml".
                    if (!fileDialog.FileName.ToLower().EndsWith(".xml"))
                    {
                        fileDialog.FileName += ".xml";
                    }
                    ImportMetadatas(fileDialog.FileName);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
