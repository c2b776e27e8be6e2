/*
 * Keeps metadata profiles, their user fields and the per-object field values in step with a SQL
 * database, and moves profiles to and from XML files. Export writes either a V2 layout with
 * MetadataDefinition and Profiles elements or a legacy lower-case layout. The import entry point
 * tells the three known layouts apart by their root element and sends each profile through
 * CheckImportedProfile, which may ask the user, and then through CreateProfile, which writes the
 * profile, its field links and combo values. For a new field, AddColumn adds a storage column to
 * seven per-type datastore tables, and ChangeColumnType retypes an existing one. SaveValues,
 * LoadValues and the CurrentUFValues helpers read and write one object's field values in those
 * tables. Most database helpers open their own CIpRemoteDb, destroy it in a finally block, log
 * exceptions under m_LogType and return false, null or a default value rather than throw.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using RenlaNix;
using CIpRemoteDb;
using IpdDataObject;
using static RenlaNix.CUtilities;
using System.Data;
using System.Data.SqlClient;
using ErrorManager;
using ScreenManager;
using UserManager;
using System.IO;

namespace MetadataII
{
    /// <summary>
    /// This class is used to Add/Remove/Modify UserFields in DataBase
    /// </summary>
    public sealed class MetadataManager
    {
        # region Constants & Fields

        /// <summary>
        /// Separator used between combo values
        /// </summary>
        public static readonly string COMBOVALUES_SEPARATOR = ";";

        /// <summary>
        /// Format of date used to display
        /// </summary>
        public static readonly string DATE_DISPLAYFORMAT = "dd-MMM-yyyy";

        private static object m_LockObject = new object();

        /// <summary>
        /// Used for logs
        /// </summary>
        private static int m_LogType = 101;

        /// <summary>
        /// Stores last directory used for the profile import/export
        /// </summary>
        private static string m_LastDirectory = "";

        /// <summary>
        /// Stores the last type of UserField update : New, Both or  None
        /// </summary>
        private static UFUpdateType m_lastUpdateType = UFUpdateType.Unknown;

        /// <summary>
        /// Stores Last apply type : Apply to all profiles or only in current
        /// </summary>
        private static ApplyType m_lastApplyType = ApplyType.Unknown;

        # endregion

        #region Enums

        /// <summary>
        /// Scope of the choice made when importing a profile that already exists
        /// </summary>
        public enum ApplyType
        {
            /// <summary>
            /// With this value the next profile in the same import run clears the update choice and
            /// may show the confirmation form again.
            /// </summary>
            OnlyToCurrentProfile = 0,
            /// <summary>
            /// With this value the stored update choice applies to all later profiles of the run
            /// without asking again.
            /// </summary>
            ToAll = 1,
            /// <summary>
            /// Reset state set at the end of every ImportProfile run, and the value in force before
            /// any answer was given.
            /// </summary>
            Unknown = 2,
        }

        /// <summary>
        /// How the user fields of an existing profile are updated on import
        /// </summary>
        public enum UFUpdateType
        {
            /// <summary>
            /// CheckImportedProfile calls DeleteAllUFOfProfile on the existing profile, so only the
            /// imported fields end up linked to it.
            /// </summary>
            ApplyNew = 0,
            /// <summary>
            /// Existing fields that are missing from the import are appended to the imported list,
            /// so CreateProfile links both sets.
            /// </summary>
            ApplyBoth = 1,
            /// <summary>
            /// CheckImportedProfile returns false for the profile, so it is neither created nor
            /// changed.
            /// </summary>
            NoUpdate = 2,
            /// <summary>
            /// When this is still the value after the checks, existing fields are neither appended
            /// nor deleted and the imported fields are written on top of what is already there.
            /// </summary>
            Unknown = 3,
        }

        #endregion

        #region Delegate methods

        /// <summary>
        /// Shows the import confirmation form on the UI thread
        /// </summary>
        /// <param name="_ParentForm"></param>
        /// <param name="val"></param>
        private delegate object DelegateVoidString(Control _ParentForm, string val);

        #endregion

        #region Export / Import

        /// <summary>
        /// Displays a FileSave Dialog Box for the user to save profiles.
        /// </summary>
        /// <param name="_DialogTitle">Title of the dialog box</param>
        /// <param name="_metadataCtrl">Controllers of the profiles to export</param>
        /// <returns>True if profile saved, false otherwise</returns>
        public static bool ExportProfile(string _DialogTitle, List<MetadataController> _metadataCtrl)
        {
            // Becomes true once a file name was confirmed and one of the export routines was
            // called; a cancelled dialog or a logged exception leaves it false.
            bool mb_ReturnValue = false;
            try
            {
                // A new dialog is created for every call; only the initial folder, the proposed
                // name, the filter, AddExtension and the title are preset.
                SaveFileDialog prompt = new SaveFileDialog();
                if (MetadataManager.m_LastDirectory != "" && System.IO.Directory.Exists(m_LastDirectory))
                {
                    prompt.InitialDirectory = m_LastDirectory;
                }
                // The first controller's profile name seeds the proposed file name. It is trimmed
                // and the characters ? < > * / \ : " | are removed, e.g. 'News: Day 1/2' becomes
                // 'News Day 12'. A null or empty list or a null name leaves the name box empty.
                if (_metadataCtrl != null && _metadataCtrl.Count > 0
                    && _metadataCtrl[0].CurrentProfile.Name.IsNull == false)
                {
                    string fileName = _metadataCtrl[0].CurrentProfile.Name.Value.Trim();
                    fileName = fileName.Replace("?", "");
                    fileName = fileName.Replace("<", "");
                    fileName = fileName.Replace(">", "");
                    fileName = fileName.Replace("*", "");
                    fileName = fileName.Replace("/", "");
                    fileName = fileName.Replace("\\", "");
                    fileName = fileName.Replace(":", "");
                    fileName = fileName.Replace("\"", "");
                    fileName = fileName.Replace("|", "");
                    prompt.FileName = fileName;
                }
                // Two filter entries, both for *.xml, with localized labels. The 1-based
                // FilterIndex that the user leaves selected chooses the format below: 1 writes the
                // V2 layout, 2 the legacy layout.
                prompt.Filter = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILE_FILE_XML") + " |*.xml" +
                                "|" + JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILE_FILE_LEGACY") + "|*.xml";
                prompt.AddExtension = true;
                prompt.Title = _DialogTitle;
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    // Forces the .xml suffix, compared case-insensitively: 'Profile.XML' is kept
                    // as it is, 'Profile' becomes 'Profile.xml'.
                    if (prompt.FileName.ToLower().EndsWith(".xml") == false)
                    {
                        prompt.FileName = prompt.FileName + ".xml";
                    }
                    if (prompt.FilterIndex == 1)
                    {
                        // Export the metdata in the new format (version 2.0.0)
                        ExportV2(prompt.FileName, _metadataCtrl);
                    }
                    else // 2nd filter selection
                    {
                        // Export the metadata in the legacy format (version 1.0.0)
                        ExportV1(prompt.FileName, _metadataCtrl);
                    }
                    // Set after the chosen export routine returns; those routines catch and log
                    // their own exceptions, so they do not change this value.
                    mb_ReturnValue = true;
                }
            }
            catch (Exception Ex)
            {
                // Exceptions from the dialog or from the name handling are logged and the method
                // reports false.
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return mb_ReturnValue;
        }

        /// <summary>
        /// Export in version 2 format
        /// </summary>
        /// <param name="_fileName"></param>
        /// <param name="_metadataCtrl"></param>
        private static void ExportV2(string _fileName, List<MetadataController> _metadataCtrl)
        {
            try
            {
                // Builds the whole document in memory: an XML declaration carrying the UTF-8
                // encoding name, a MetadataDefinition root with Version 2.0.1, and a Profiles
                // element holding one child per controller.
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
                // The document has no element yet, so DocumentElement is null and InsertBefore
                // with a null reference appends the declaration, which keeps it ahead of the root
                // added next.
                xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);
                XmlNode rootNode;
                rootNode = xmlDoc.CreateElement("MetadataDefinition");
                XmlAttribute xmlVersionAttribute = xmlDoc.CreateAttribute("Version");
                xmlVersionAttribute.Value = "2.0.1"; // Override default
                rootNode.Attributes.Append(xmlVersionAttribute);
                xmlDoc.AppendChild(rootNode);
                // With a null or empty list the file is still written, holding only the root
                // element and no Profiles element.
                if (_metadataCtrl != null && _metadataCtrl.Count > 0)
                {
                    XmlNode profilesNode;
                    profilesNode = xmlDoc.CreateElement("Profiles");
                    rootNode.AppendChild(profilesNode);
                    // rootNode is pointed at the Profiles element so the loop appends every
                    // profile node under it rather than under the root.
                    rootNode = profilesNode;
                    for (int i = 0; i < _metadataCtrl.Count; i++)
                    {
                        // Each profile encodes itself through EncodeXMLV2, given its own
                        // controller and the document so the new node belongs to xmlDoc and can be
                        // appended.
                        rootNode.AppendChild(_metadataCtrl[i].CurrentProfile.EncodeXMLV2(_metadataCtrl[i], xmlDoc));
                    }
                }
                // SaveTorbetor writes the finished document to the chosen path; an exception here
                // is logged in this method and does not reach ExportProfile.
                xmlDoc.SaveTorbetor(_fileName);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Export in version 1 format (old)
        /// </summary>
        /// <param name="_fileName"></param>
        /// <param name="_metadataCtrl"></param>
        private static void ExportV1(string _fileName, List<MetadataController> _metadataCtrl)
        {
            try
            {
                // Same build as ExportV2, but with the lower-case names metadata_definition and
                // profiles, Version 1.0.0 and EncodeXMLV1 for each profile. ImportProfile
                // recognises this layout by its metadata_definition root.
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
                xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);
                XmlNode rootNode;
                rootNode = xmlDoc.CreateElement("metadata_definition");
                XmlAttribute xmlVersionAttribute = xmlDoc.CreateAttribute("Version");
                xmlVersionAttribute.Value = "1.0.0"; // Override default value
                rootNode.Attributes.Append(xmlVersionAttribute);
                xmlDoc.AppendChild(rootNode);
                if (_metadataCtrl != null && _metadataCtrl.Count > 0)
                {
                    XmlNode profilesNode;
                    profilesNode = xmlDoc.CreateElement("profiles");
                    rootNode.AppendChild(profilesNode);
                    rootNode = profilesNode;
                    for (int i = 0; i < _metadataCtrl.Count; i++)
                    {
                        // Each profile node is produced by EncodeXMLV1 from the profile and its
                        // controller; the order follows the controller list.
                        rootNode.AppendChild(_metadataCtrl[i].CurrentProfile.EncodeXMLV1(_metadataCtrl[i], xmlDoc));
                    }
                }
                xmlDoc.SaveTorbetor(_fileName);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Exports the specified log sheet metadata profiles
        /// </summary>
        /// <param name="_DialogTitle"></param>
        /// <param name="_Logsheetprofiles"></param>
        /// <returns></returns>
        public static bool ExportLogSheetProfile(string _DialogTitle, List<LogsheetMetaProfile> _Logsheetprofiles)
        {
            // Becomes true once a file name was confirmed and an export routine was called; cancel
            // or a logged exception keeps it false.
            bool mb_ReturnValue = false;
            try
            {
                SaveFileDialog prompt = new SaveFileDialog();
                if (m_LastDirectory != "" && System.IO.Directory.Exists(m_LastDirectory))
                {
                    prompt.InitialDirectory = MetadataManager.m_LastDirectory;
                }
                // The proposed file name comes from the first logsheet profile's Name, with the
                // same trimming and removal of ? < > * / \ : " | as in ExportProfile.
                if (_Logsheetprofiles != null && _Logsheetprofiles.Count > 0
                    && _Logsheetprofiles[0].Name.IsNull == false)
                {
                    string fileName = _Logsheetprofiles[0].Name.Value.Trim();
                    fileName = fileName.Replace("?", "");
                    fileName = fileName.Replace("<", "");
                    fileName = fileName.Replace(">", "");
                    fileName = fileName.Replace("*", "");
                    fileName = fileName.Replace("/", "");
                    fileName = fileName.Replace("\\", "");
                    fileName = fileName.Replace(":", "");
                    fileName = fileName.Replace("\"", "");
                    fileName = fileName.Replace("|", "");
                    prompt.FileName = fileName;
                }
                prompt.Filter = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILE_FILE_XML") + " |*.xml" +
                                "|" + JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILE_FILE_LEGACY") + "|*.xml";
                prompt.AddExtension = true;
                prompt.Title = _DialogTitle;
                // Only the OK result leads to an export; any other dialog result returns false
                // without writing a file.
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    if (prompt.FileName.ToLower().EndsWith(".xml") == false)
                    {
                        prompt.FileName = prompt.FileName + ".xml";
                    }
                    // FilterIndex 1 writes the V2 MetadataDefinition layout through
                    // ExportLogSheetProfileV2, index 2 the legacy logging_profile layout through
                    // ExportLogSheetProfileV1.
                    if (prompt.FilterIndex == 1)
                    {
                        // Export the logsheet metdata profile in the new format (version 2.0.0)
                        ExportLogSheetProfileV2(prompt.FileName, _Logsheetprofiles);
                    }
                    else // 2nd filter selection
                    {
                        // Export the logsheet metadata profile in the legacy format (version 1.0.0)
                        ExportLogSheetProfileV1(prompt.FileName, _Logsheetprofiles);
                    }
                    // Reached after the routine returns; the routines log their own failures and
                    // do not throw to here.
                    mb_ReturnValue = true;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return mb_ReturnValue;
        }

        /// <summary>
        /// Export a logsheet profile in version 2 format
        /// </summary>
        /// <param name="_fileName"></param>
        /// <param name="_Logsheetprofiles"></param>
        private static void ExportLogSheetProfileV2(string _fileName, List<LogsheetMetaProfile> _Logsheetprofiles)
        {
            try
            {
                // Only the declaration is created here; the whole MetadataDefinition tree comes
                // from ExportLogsheetProfileNodeV2 and is inserted right after the declaration.
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
                xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);
                // ExportLogsheetProfileNodeV2 is public, so other callers can embed the same tree
                // in their own documents; here it becomes the root.
                xmlDoc.InsertAfter(ExportLogsheetProfileNodeV2(xmlDoc, _Logsheetprofiles), xmldecl);
                xmlDoc.SaveTorbetor(_fileName);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Export the node in the V2 format
        /// </summary>
        /// <returns></returns>
        public static XmlNode ExportLogsheetProfileNodeV2(XmlDocument xmlDoc, List<LogsheetMetaProfile> _Logsheetprofiles)
        {
            // The node is returned even after a logged exception, so a caller may receive a partly
            // built tree, or null when the failure came before the root element was created.
            XmlNode retNode = null;
            try
            {
                retNode = xmlDoc.CreateElement("MetadataDefinition");
                XmlAttribute xmlVersionAttribute = xmlDoc.CreateAttribute("Version");
                xmlVersionAttribute.Value = "2.0.1"; // Override default
                retNode.Attributes.Append(xmlVersionAttribute);

                // logprofile gathers the profiles referenced by AKProfileID and logsheetprofile
                // those referenced by LogsheetProfileID. Each list gets only the profiles that
                // LoadFromDB finds, so a reference to a missing profile is left out of the
                // Profiles section instead of failing the export.
                List<Profile> logprofile = new List<Profile>();
                List<Profile> logsheetprofile = new List<Profile>();
                XmlNode XmlNodeLog = null;

                // With a null or empty list the root carries only its Version attribute and has no
                // LogsheetProfiles or Profiles element.
                if (_Logsheetprofiles != null && _Logsheetprofiles.Count > 0)
                {
                    Profile Akprof = new Profile();
                    Profile UfProf = new Profile();
                    XmlNodeLog = xmlDoc.CreateElement("LogsheetProfiles");

                    for (int i = 0; i < _Logsheetprofiles.Count; i++)
                    {
                        // Logsheet profiles are encoded without a controller, which is why null is
                        // passed, and all go under one LogsheetProfiles element.
                        XmlNodeLog.AppendChild(_Logsheetprofiles[i].EncodeXMLV2(null, xmlDoc));
                        Akprof = new Profile();
                        Akprof.ID.Value = _Logsheetprofiles[i].AKProfileID.Value;
                        // Akprof is a fresh object per entry, so a failed load does not leave data
                        // from the previous entry in the list.
                        if (Akprof.LoadFromDB(false))
                            logprofile.Add(Akprof);
                        UfProf = new Profile();
                        UfProf.ID.Value = _Logsheetprofiles[i].LogsheetProfileID.Value;
                        if (UfProf.LoadFromDB(false))
                            logsheetprofile.Add(UfProf);
                    }
                    retNode.AppendChild(XmlNodeLog);
                    // A single Profiles element is built and receives first the user-field
                    // profiles, loaded as LOGSHEET type, then the automatic-keyword profiles,
                    // loaded as LOG type. A profile referenced by several logsheet profiles is
                    // encoded once per reference.
                    XmlNodeLog = xmlDoc.CreateElement("Profiles");
                    if (logsheetprofile.Count > 0)
                    {
                        MetadataController ctrl;
                        foreach (Profile prof in logsheetprofile)
                        {
                            ctrl = new MetadataController();
                            // A new controller per profile loads its full definition by ID, so
                            // EncodeXMLV2 can write all of its user fields.
                            ctrl.LoadProfile(prof.ID.Value, CIPRemoteConstants.ProfileType.LOGSHEET);
                            XmlNodeLog.AppendChild(ctrl.CurrentProfile.EncodeXMLV2(ctrl, xmlDoc));
                        }
                    }
                    retNode.AppendChild(XmlNodeLog);
                    if (logprofile.Count > 0)
                    {
                        MetadataController ctrl;
                        foreach (Profile prof in logprofile)
                        {
                            ctrl = new MetadataController();
                            // Automatic-keyword profiles are loaded with the LOG profile type,
                            // unlike the user-field profiles above, which use LOGSHEET.
                            ctrl.LoadProfile(prof.ID.Value, CIPRemoteConstants.ProfileType.LOG);
                            XmlNodeLog.AppendChild(ctrl.CurrentProfile.EncodeXMLV2(ctrl, xmlDoc));
                        }
                    }
                    retNode.AppendChild(XmlNodeLog);
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retNode;
        }

        /// <summary>
        /// Export a logsheet profile in version 1 format
        /// </summary>
        /// <param name="_fileName"></param>
        /// <param name="_Logsheetprofiles"></param>
        private static void ExportLogSheetProfileV1(string _fileName, List<LogsheetMetaProfile> _Logsheetprofiles)
        {
            try
            {
                // Legacy layout: one logging_profile element per logsheet profile appended
                // directly to the document. Each holds the logsheet profile's own V1 encoding,
                // then a user_fields section and an automatic_keywords section when the linked
                // profiles can be loaded.
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
                xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);
                XmlNode rootNode = null;
                if (_Logsheetprofiles != null && _Logsheetprofiles.Count > 0)
                {
                    for (int i = 0; i < _Logsheetprofiles.Count; i++)
                    {
                        XmlNode XmlNodeLoggingProfile;
                        // The element is appended before it is filled, so the children added below
                        // appear in the saved file in the order they are appended.
                        XmlNodeLoggingProfile = xmlDoc.CreateElement("logging_profile");
                        xmlDoc.AppendChild(XmlNodeLoggingProfile);
                        XmlNodeLoggingProfile.AppendChild(_Logsheetprofiles[i].EncodeXMLV1(null, xmlDoc));
                        // user_fields is written only when LogsheetProfileID is set and that
                        // profile loads from the database; its fields come from a controller
                        // loaded as LOGSHEET type.
                        if (_Logsheetprofiles[i].LogsheetProfileID.IsNull == false)
                        {
                            Profile prof = new Profile();
                            prof.ID.Value = _Logsheetprofiles[i].LogsheetProfileID.Value;
                            if (prof.LoadFromDB(false))
                            {
                                rootNode = xmlDoc.CreateElement("user_fields");
                                XmlNodeLoggingProfile.AppendChild(rootNode);
                                MetadataController ctrl = new MetadataController();
                                ctrl.LoadProfile(prof.ID.Value, CIPRemoteConstants.ProfileType.LOGSHEET);
                                // The controller's field list replaces whatever prof held after
                                // LoadFromDB, so the encoding uses the complete set of user fields
                                // with their definitions.
                                prof.ProfileUFs = ctrl.CurrentProfile.ProfileUFs;
                                if (prof.ProfileUFs != null)
                                {
                                    foreach (ProfileUFs prof_uf in prof.ProfileUFs)
                                    {
                                        rootNode.AppendChild(prof_uf.EncodeXMLV1(ctrl, xmlDoc));
                                    }
                                }
                                XmlNodeLoggingProfile.AppendChild(rootNode);

                            }
                        }
                        // automatic_keywords is written only when AKProfileID is set and that
                        // profile loads; its fields come from a controller loaded as LOG type.
                        if (_Logsheetprofiles[i].AKProfileID.IsNull == false)
                        {
                            Profile prof = new Profile();
                            prof.ID.Value = _Logsheetprofiles[i].AKProfileID.Value;
                            if (prof.LoadFromDB(false))
                            {
                                rootNode = xmlDoc.CreateElement("automatic_keywords");
                                XmlNodeLoggingProfile.AppendChild(rootNode);
                                MetadataController ctrl = new MetadataController();
                                // Each automatic-keyword field object from this controller is
                                // flagged before it is encoded, so the flag is also left set on
                                // those objects.
                                ctrl.LoadProfile(prof.ID.Value, CIPRemoteConstants.ProfileType.LOG);
                                prof.ProfileUFs = ctrl.CurrentProfile.ProfileUFs;
                                if (prof.ProfileUFs != null)
                                {
                                    foreach (ProfileUFs prof_uf in prof.ProfileUFs)
                                    {
                                        // Set before EncodeXMLV1 so that the encoder sees the
                                        // field as an automatic keyword.
                                        prof_uf.IsAutomaticKeyword = true;
                                        rootNode.AppendChild(prof_uf.EncodeXMLV1(ctrl, xmlDoc));
                                    }
                                }
                                XmlNodeLoggingProfile.AppendChild(rootNode);
                            }
                        }
                    }
                }
                // An exception anywhere above skips the save, so no file is written in that case;
                // the exception is logged.
                xmlDoc.SaveTorbetor(_fileName);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Displays a File Open Dialog Box for the user to import a profiles. Opens up to the last
        /// directory a profile was imported/exported.
        /// </summary>
        /// <returns>The selected file name, or an empty string if nothing was selected.</returns>
        public static string PromptForImportProfile()
        {
            // An empty string is returned when the user cancels or an exception occurs;
            // ImportProfile(Form) tests for it with IsNullOrEmpty before importing.
            string ret = string.Empty;
            try
            {
                OpenFileDialog prompt = new OpenFileDialog();

                if (m_LastDirectory != "" && System.IO.Directory.Exists(m_LastDirectory))
                {
                    prompt.InitialDirectory = MetadataManager.m_LastDirectory;
                }

                // A single *.xml filter with no format choice, because ImportProfile detects the
                // layout from the root element of the file.
                prompt.Filter = JallaDex.JallaDex.RsxMgr.GetString("XMLFILE") + " |*.xml";

                prompt.AddExtension = true;
                prompt.Title = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE");

                // Only the OK result yields a path; the .xml suffix is then appended when the
                // chosen name lacks it.
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    if (prompt.FileName.ToLower().EndsWith(".xml") == false)
                    {
                        prompt.FileName = prompt.FileName + ".xml";
                    }
                    ret = prompt.FileName;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return ret;
        }

        /// <summary>
        /// Passes an empty file name to ImportProfile(Form, string), where FileInfo or xmlDoc.Load
        /// throws on it; the exception is logged and no result form is shown.
        /// </summary>
        public static void ImportProfile()
        {
            ImportProfile(null, string.Empty);
        }

        /// <summary>
        /// Imports the given file without a parent form; questions then go to FormMatrix when it
        /// exists or are answered Yes, and the result form uses ScreenManager's default placement.
        /// </summary>
        public static void ImportProfile(string _filename)
        {
            ImportProfile(null, _filename);
        }

        /// <summary>
        /// Asks for a file first and imports only when a path was chosen; cancelling does nothing
        /// but reset the shared answer state.
        /// </summary>
        public static void ImportProfile(Form _ParentForm)
        {
            try
            {
                // The prompt returns an empty string on cancel or failure, which skips the import
                // below.
                string filename = PromptForImportProfile();
                if (!string.IsNullOrEmpty(filename))
                    ImportProfile(_ParentForm, filename);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                // Clears the shared answer even when no import ran, so a later import starts by
                // asking the user.
                m_lastApplyType = ApplyType.Unknown;
                m_lastUpdateType = UFUpdateType.Unknown;
            }
        }

        /// <summary>
        /// Loads the file and detects one of three layouts by its root: metadata_definition for
        /// legacy profiles, logging_profile for a legacy logsheet profile with embedded user fields
        /// and automatic keywords, or MetadataDefinition for V2 with either logsheet profiles or
        /// plain profiles. Progress goes to the wait form when a manager exists, and a result form
        /// lists the counts, errors and warnings at the end.
        /// </summary>
        public static void ImportProfile(Form _ParentForm, string _filename)
        {
            // Turns false on decoding or duplicate failures. In the logging_profile layout it
            // blocks the steps that follow; in the other layouts it only holds back some of the
            // progress updates.
            bool res = true;
            // Collects every XMLReturnCode from decoding and checking; their severities fill the
            // Errors and Warning sections and decide the final operation status.
            List<XMLReturnCode> resErrorList = new List<XMLReturnCode>();
            List<RenlaNix.Operation> ListOperation = null;
            Guid OperationGuid = Guid.Empty;
            // Lines shown in the result form: could-not-import messages gathered while importing,
            // then a separator, the two counts and the grouped error texts.
            List<string> results = new List<string>();
            try
            {
                // Without a wait-form manager the import runs with no progress reporting and
                // OperationGuid stays Guid.Empty.
                if (StaticWaitForm.Manager != null)
                {
                    FileInfo fi = new FileInfo(_filename);
                    ListOperation = new List<Operation>();
                    // %1 in the localized operation text is replaced with the file name without
                    // its folder, e.g. 'C:\exports\News.xml' shows as 'News.xml'.
                    Operation newOp = new Operation(Operation.OperationType.IMPORT_METADATA_PROFILE, JallaDex.JallaDex.RsxMgr.GetString("OPERATION_IMPORTING_METADATA_PROFILE").Replace("%1", fi.Name));
                    OperationGuid = newOp.Guid;
                    ListOperation.Add(newOp);
                    StaticWaitForm.Manager.AddOperation(ListOperation);

                    // Set Operation to Running mode (in case the user had put it in Waiting mode)
                    StaticWaitForm.Manager.SetOperationRunning(OperationGuid);
                }

                XmlDocument xmlDoc = new XmlDocument();
                // A null XmlResolver stops Load from fetching external resources, such as DTDs,
                // that the file refers to.
                xmlDoc.XmlResolver = null;

                xmlDoc.Load(_filename); // This could throw an exception if xml not valid

                // The lower-case metadata_definition root marks the legacy multi-profile layout
                // written by ExportV1. The XPath is relative to the document node, so only a root
                // element of that name matches.
                XmlElement RootNode = (XmlElement)xmlDoc.SelectSingleNode("./metadata_definition");
                int nbProfilesImported = 0;
                int nbLsProfImported = 0;
                int percentage = 0;
                // maxPercentage is the progress divisor and becomes the number of steps of the
                // detected layout; each report sends percentage * 100 / maxPercentage as a byte.
                int maxPercentage = 0;
                if (RootNode != null)
                {
                    // OLD VERSION
                    XmlNodeList nodes = RootNode.SelectNodes(".//profile");
                    // Progress is reported before the counter grows, so 4 profiles report 0, 25,
                    // 50 and 75 percent. With no profile nodes the loop body never runs, so the
                    // division by zero is never reached.
                    maxPercentage = nodes.Count;
                    Profile profile = null;
                    foreach (XmlNode xmlNode in nodes)
                    {
                        profile = new Profile();
                        List<XMLReturnCode> ErrorList = new List<XMLReturnCode>();
                        // Only a profile that decodes is checked and created; a decoding failure
                        // marks res false and keeps its codes, but the loop goes on with the next
                        // profile.
                        if (profile.DecodeXMLV1(xmlNode, out ErrorList))
                        {
                            resErrorList.AddRange(ErrorList);
                            profile.CreationDate.Value = DateTime.Today; // new profile will have the date of import
                            profile.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.NO; // force to no => needed beacause only check on name when checking import
                            ErrorList = new List<XMLReturnCode>();
                            // CheckImportedProfile may ask the user and prepares the profile for
                            // an update or an insert; false leaves it untouched and only its
                            // messages are kept.
                            if (CheckImportedProfile(profile, ErrorList, _ParentForm))
                            {
                                CreateProfile(profile);
                                nbProfilesImported++;
                            }

                            // Messages from the check are kept whether or not the profile was
                            // created, so warnings such as type conflicts reach the result form.
                            resErrorList.AddRange(ErrorList);
                        }
                        else
                        {
                            // Xml invalid
                            res = false;
                            // Decoding codes are kept so the reason for the invalid XML shows in
                            // the result form.
                            resErrorList.AddRange(ErrorList);
                        }

                        // Progress is reported for every node, including failed ones, so the bar
                        // moves on regardless of the outcome.
                        if (StaticWaitForm.Manager != null)
                            StaticWaitForm.Manager.SetOperationRunning(OperationGuid, (byte)(percentage * 100 / maxPercentage));

                        percentage++;
                    }
                }
                else
                {
                    // Second layout: a logging_profile element anywhere in the document, as
                    // written by ExportLogSheetProfileV1. Only the first match is imported.
                    RootNode = (XmlElement)xmlDoc.SelectSingleNode(".//logging_profile");
                    if (RootNode != null)
                    {
                        LogsheetMetaProfile logProf = null;
                        logProf = new LogsheetMetaProfile();
                        List<XMLReturnCode> ErrorList = new List<XMLReturnCode>();
                        // The logsheet profile's own header is decoded first; its name is the base
                        // for the two profile names built below.
                        if (logProf.DecodeXMLV1(RootNode, out ErrorList))
                        {
                            resErrorList.AddRange(ErrorList);
                            // With true, the ID of an existing logsheet profile with the same
                            // name, compared in upper case, is copied into logProf, so the later
                            // SaveIntoDB works on that row. Only when none exists does it get a
                            // new CreationDate from GetSDTIDateTime.
                            if (CheckIfLogSheetProfileExist(logProf, true) == false)
                            {
                                logProf.CreationDate.Value = StatusPollingII.StatusPollingClient.GetSDTIDateTime(); // new profile will have the date of import
                            }
                            // Each present section, user_fields and automatic_keywords, adds one
                            // progress step, so maxPercentage is 0, 1 or 2 here.
                            if (StaticWaitForm.Manager != null)
                            {
                                XmlNodeList userNodelist = RootNode.SelectNodes("./user_fields");
                                if (userNodelist != null && userNodelist.Count > 0)
                                    maxPercentage = maxPercentage + 1;
                                userNodelist = RootNode.SelectNodes("./automatic_keywords");
                                if (userNodelist != null && userNodelist.Count > 0)
                                    maxPercentage = maxPercentage + 1;
                            }
                            // The user_fields section becomes a profile of its own; without the
                            // section no user-field profile is imported or linked.
                            XmlNodeList nodelist = RootNode.SelectNodes("./user_fields");
                            if (nodelist != null && nodelist.Count > 0)
                            {
                                // Create Profile
                                Profile userFieldProf = new Profile();
                                // More than one user_fields element is rejected as a duplicate,
                                // and res turning false stops every later step for this logsheet
                                // profile.
                                if (nodelist.Count > 1)
                                {
                                    resErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_DUPLICATE_ERROR,
                                        "", "LogsheetUFProfile", "Duplicate 'LogsheetUFProfile' tag"));
                                    res = false;
                                }
                                else
                                {
                                    // The user-field profile is named after the logsheet profile
                                    // with the suffix _UF, e.g. 'Match' gives 'Match_UF', and is
                                    // decoded from the same logging_profile node.
                                    userFieldProf.Name.Value = logProf.Name.Value + "_UF";
                                    userFieldProf.IsAutomaticKeyword = false;
                                    userFieldProf.ProfileUFs = new List<ProfileUFs>();
                                    if (userFieldProf.DecodeXMLV1(RootNode, out ErrorList, false) == false)
                                    {
                                        for (int i = 0; i < ErrorList.Count; i++)
                                        {
                                            // Each error description is prefixed with the
                                            // localized could-not-import text naming the profile,
                                            // so the result form shows which part failed.
                                            ErrorList[i].Description = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_COULD_NOT_IMPORT").Replace("%1", userFieldProf.Name.Value) + ErrorList[i].Description;
                                        }
                                        res = false;
                                        resErrorList.AddRange(ErrorList);
                                    }
                                }
                                if (res == true)
                                {
                                    // check whether the profile already exists
                                    ErrorList = new List<XMLReturnCode>();
                                    // The user-field profile is only linked through
                                    // LogsheetProfileID after CheckImportedProfile accepted it and
                                    // CreateProfile ran; if the user declines, the logsheet
                                    // profile keeps whatever link it had.
                                    if (CheckImportedProfile(userFieldProf, ErrorList, _ParentForm))
                                    {
                                        CreateProfile(userFieldProf);
                                        nbProfilesImported++;
                                        logProf.LogsheetProfileID.Value = userFieldProf.ID.Value;
                                    }
                                    resErrorList.AddRange(ErrorList);
                                }
                            }
                            // One progress step per finished section, skipped once res is false.
                            if (res == true && StaticWaitForm.Manager != null && maxPercentage > 0)
                            {
                                percentage++;
                                StaticWaitForm.Manager.SetOperationRunning(OperationGuid, (byte)(percentage * 100 / maxPercentage));
                            }
                            if (res == true)
                            {
                                // Automatic keywords are read only when everything before
                                // succeeded; when an earlier step failed, the else branch records
                                // an AutomaticKeywordProfile not-found error instead of reading
                                // the section.
                                nodelist = RootNode.SelectNodes("./automatic_keywords");
                                if (nodelist != null && nodelist.Count > 0)
                                {
                                    // Create Log Profile
                                    Profile autoKeywProf = new Profile();
                                    if (nodelist.Count > 1)
                                    {
                                        resErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_DUPLICATE_ERROR,
                                         "", "LogsheetUFProfile", "Duplicate 'LogsheetUFProfile' tag"));
                                        res = false;
                                    }
                                    else
                                    {
                                        // Named with the suffix _AK, e.g. 'Match_AK', and flagged
                                        // as automatic keywords before decoding from the same
                                        // node.
                                        autoKeywProf.Name.Value = logProf.Name.Value + "_AK";
                                        autoKeywProf.IsAutomaticKeyword = true;
                                        autoKeywProf.ProfileUFs = new List<ProfileUFs>();
                                        if (autoKeywProf.DecodeXMLV1(RootNode, out ErrorList, false) == false)
                                        {
                                            for (int i = 0; i < ErrorList.Count; i++)
                                            {
                                                ErrorList[i].Description = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_COULD_NOT_IMPORT").Replace("%1", autoKeywProf.Name.Value) + ErrorList[i].Description;
                                            }
                                            res = false;
                                            resErrorList.AddRange(ErrorList);
                                        }
                                    }
                                    if (res == true)
                                    {
                                        // check whether the profile already exists
                                        ErrorList = new List<XMLReturnCode>();
                                        if (CheckImportedProfile(autoKeywProf, ErrorList, _ParentForm))
                                        {
                                            CreateProfile(autoKeywProf);
                                            nbProfilesImported++;
                                            // Links the automatic-keyword profile to the logsheet
                                            // profile through AKProfileID, set only when the
                                            // profile was accepted and created.
                                            logProf.AKProfileID.Value = autoKeywProf.ID.Value;
                                        }
                                        resErrorList.AddRange(ErrorList);
                                    }
                                }
                            }
                            else
                            {
                                // Recorded with the logsheet profile's name so the result form
                                // shows which import stopped.
                                resErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_NODE_NOT_FOUND,
                                    logProf.Name.Value, "AutomaticKeywordProfile", "'AutomaticKeywordProfile' not found"));
                                res = false;
                            }
                            if (res == true && StaticWaitForm.Manager != null && maxPercentage > 0)
                            {
                                percentage++;
                                StaticWaitForm.Manager.SetOperationRunning(OperationGuid, (byte)(percentage * 100 / maxPercentage));
                            }

                            // The logsheet profile is saved last, after both linked profiles have
                            // their IDs, and only if nothing failed; a failed save is not counted
                            // but adds no message.
                            if (res == true && logProf.SaveIntoDB(false))
                            {
                                nbLsProfImported++;
                            }
                        }
                        else
                        {
                            resErrorList.AddRange(ErrorList);
                            res = false;
                        }
                    }
                    else
                    {
                        // Third layout: the V2 MetadataDefinition root written by ExportV2 or
                        // ExportLogsheetProfileNodeV2.
                        RootNode = (XmlElement)xmlDoc.SelectSingleNode("./MetadataDefinition");
                        if (RootNode != null)
                        {
                            if (StaticWaitForm.Manager != null)
                            {
                                // A LogsheetProfiles child adds one step and any Profile element
                                // another, so maxPercentage ends at 0, 1 or 2.
                                XmlNode childNodes = RootNode.SelectSingleNode("./LogsheetProfiles");
                                if (childNodes != null)
                                    maxPercentage = maxPercentage + 1;
                                XmlNodeList nodeList = RootNode.SelectNodes(".//Profile");
                                if (nodeList != null && nodeList.Count > 0)
                                    maxPercentage = maxPercentage + 1;
                            }
                            // When LogsheetProfiles is present, the whole tree, including the
                            // Profiles section, goes to ImportLogSheetProfileNodeV2 with profile
                            // updating turned on.
                            if (RootNode.SelectSingleNode("./LogsheetProfiles") != null)
                            {
                                List<XMLReturnCode> ErrorList = new List<XMLReturnCode>();
                                int newID = 0;
                                int nbLsImported;
                                int nbProfImported = 0;
                                // Its error list only reaches resErrorList when it returns false,
                                // while its could-not-import lines go straight into results.
                                if (ImportLogSheetProfileNodeV2(RootNode, out ErrorList, out nbLsImported, out nbProfImported, results, out newID, _ParentForm))
                                {
                                    nbProfilesImported += nbProfImported;
                                    nbLsProfImported += nbLsImported;
                                }
                                else
                                {
                                    res = false;
                                    resErrorList.AddRange(ErrorList);
                                }
                                if (res == true && StaticWaitForm.Manager != null && maxPercentage > 0)
                                {
                                    percentage++;
                                    StaticWaitForm.Manager.SetOperationRunning(OperationGuid, (byte)(percentage * 100 / maxPercentage));
                                }
                            }
                            else
                            {
                                // Without LogsheetProfiles, every Profile element below the root
                                // is decoded and imported on its own.
                                XmlNodeList nodeList = RootNode.SelectNodes(".//Profile");
                                Profile prof = null;
                                bool hasError = false;
                                foreach (XmlNode xmlNode in nodeList)
                                {
                                    prof = new Profile();
                                    List<XMLReturnCode> ErrorList = new List<XMLReturnCode>();
                                    // A decoding failure makes res false, which also holds back
                                    // the progress report after the loop.
                                    if (prof.DecodeXMLV2(xmlNode, out ErrorList))
                                    {
                                        resErrorList.AddRange(ErrorList);
                                        hasError = false;
                                        // A decoded profile that carries any ERROR-severity code
                                        // is reported in results and skipped; warnings alone do
                                        // not stop it.
                                        foreach (XMLReturnCode err in ErrorList)
                                        {
                                            if (err.Type == XMLReturnCode.Severity.ERROR)
                                            {
                                                results.Add(JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_COULD_NOT_IMPORT"));
                                                results.Add(err.Description);
                                                hasError = true;
                                            }
                                        }
                                        ErrorList = new List<XMLReturnCode>();
                                        if (hasError == false)
                                        {
                                            // As in the legacy branch, the check may ask the user
                                            // and its messages are kept either way.
                                            if (CheckImportedProfile(prof, ErrorList, _ParentForm))
                                            {
                                                CreateProfile(prof);
                                                nbProfilesImported++;
                                            }
                                            resErrorList.AddRange(ErrorList);
                                        }
                                    }
                                    else
                                    {
                                        // profile file invalid
                                        res = false;
                                        resErrorList.AddRange(ErrorList);
                                    }
                                }
                                if (res == true && StaticWaitForm.Manager != null && maxPercentage > 0)
                                {
                                    percentage++;
                                    StaticWaitForm.Manager.SetOperationRunning(OperationGuid, (byte)(percentage * 100 / maxPercentage));
                                }
                            }
                        }
                        else
                        {
                            // No known root: a could-not-import line and a file-not-valid error
                            // are recorded and nothing is imported.
                            results.Add(JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_COULD_NOT_IMPORT"));
                            resErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_FILE_NOT_VALID,
                                                    string.Empty, string.Empty, "File " + _filename + " is not a valid profile file"));
                        }
                    }
                }
                // The separator divides the per-profile messages from the summary lines that
                // follow.
                results.Add("------------------------------------------");// separator
                // Singular or plural texts are chosen from the profile count alone: 0 or 1
                // profiles use the singular keys, 2 or more the plural ones, for both count lines,
                // e.g. 1 profile and 3 logsheet profiles still use the singular logsheet text.
                if (nbProfilesImported < 2)
                {
                    results.Add(nbProfilesImported.ToString() + " " + JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_IMPORTED"));
                    results.Add(nbLsProfImported.ToString() + " " + JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_LOGSHEET_PROFILE_IMPORTED"));
                }
                else
                {
                    results.Add(nbProfilesImported.ToString() + " " + JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILES_IMPORTED"));
                    results.Add(nbLsProfImported.ToString() + " " + JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_LOGSHEET_PROFILES_IMPORTED"));
                }
                List<string> errorList = new List<string>();
                List<string> warnList = new List<string>();
                // ERROR-severity descriptions are gathered in warnList and printed under
                // 'Errors:', WARNING descriptions in errorList under 'Warning:'; codes of any
                // other severity are not listed.
                foreach (XMLReturnCode code in resErrorList)
                {
                    if (code.Type == XMLReturnCode.Severity.ERROR)
                        warnList.Add(code.Description);
                    else if (code.Type == XMLReturnCode.Severity.WARNING)
                        errorList.Add(code.Description);
                }
                // Error lines come before warning lines, each group only when it has entries.
                if (warnList.Count > 0)
                {
                    results.Add("Errors:");
                    results.AddRange(warnList);
                }
                if (errorList.Count > 0)
                {
                    results.Add("Warning:");
                    results.AddRange(errorList);
                }

                // The operation is marked COMPLETED when there is no ERROR-severity code, else
                // RAN_INTO_ERROR with all codes. Clearing OperationGuid tells the finally block
                // that the status was already set.
                if (StaticWaitForm.Manager != null)
                {
                    // Operation Completed
                    if (warnList.Count == 0)
                    {
                        StaticWaitForm.Manager.SetOperationStatus(OperationGuid, Operation.OperationStatus.COMPLETED);
                        OperationGuid = Guid.Empty;
                    }
                    else
                    {
                        StaticWaitForm.Manager.SetOperationStatus(OperationGuid, Operation.OperationStatus.RAN_INTO_ERROR, resErrorList);
                        OperationGuid = Guid.Empty;
                    }
                }
                // Show a result box to the user to resume what was done
                frmImportResult frmResult = new frmImportResult();
                if (_ParentForm != null)
                    ScreenManager.ScreenManager.SetFormLocation(frmResult, _ParentForm);
                else
                    ScreenManager.ScreenManager.SetFormLocation(frmResult);
                frmResult.ShowResult(results.ToArray());
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                // Resets the shared answer so the next import asks the user again.
                m_lastApplyType = ApplyType.Unknown;
                m_lastUpdateType = UFUpdateType.Unknown;
                try
                {
                    // Remove operation from the Wait Form
                    if (StaticWaitForm.Manager != null)
                    {
                        // A non-empty OperationGuid here means the status was not set in the try
                        // block, e.g. because Load threw on an invalid file; the operation is then
                        // marked RAN_INTO_ERROR before it is removed.
                        if (OperationGuid != Guid.Empty)
                        {
                            List<XMLReturnCode> resultCodes = new List<XMLReturnCode>();
                            resultCodes.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_FILE_NOT_VALID,
                                                     string.Empty, string.Empty, "File " + _filename + " is not a valid profile file"));
                            StaticWaitForm.Manager.SetOperationStatus(OperationGuid, Operation.OperationStatus.RAN_INTO_ERROR);
                        }
                        // Whenever a manager exists, the operation list is removed from the wait
                        // form at the end, whatever the outcome; errors during this cleanup are
                        // swallowed.
                        StaticWaitForm.Manager.RemoveOperation(ListOperation);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Convenience overload that discards the error list, profile count and results lines, and
        /// imports with profile updating turned on.
        /// </summary>
        public static bool ImportLogSheetProfileNodeV2(XmlNode RootNode, out int nbLsProfImported, out int newProfileID, System.Windows.Forms.Control _parent)
        {
            List<XMLReturnCode> ErrorList = new List<XMLReturnCode>();
            int nbProfilesImported = 0;
            List<string> results = new List<string>();
            return ImportLogSheetProfileNodeV2(RootNode, out ErrorList, out nbLsProfImported, out nbProfilesImported, results, out newProfileID, _parent, true);
        }

        /// <summary>
        /// Like the overload above, but the caller chooses whether a Profile element that matches
        /// an existing profile is re-imported (true) or the stored profile is reused as it is
        /// (false).
        /// </summary>
        public static bool ImportLogSheetProfileNodeV2(XmlNode RootNode, out int nbLsProfImported, out int newProfileID, System.Windows.Forms.Control _parent, bool _updateProfile)
        {
            List<XMLReturnCode> ErrorList = new List<XMLReturnCode>();
            int nbProfilesImported = 0;
            List<string> results = new List<string>();
            return ImportLogSheetProfileNodeV2(RootNode, out ErrorList, out nbLsProfImported, out nbProfilesImported, results, out newProfileID, _parent, _updateProfile);
        }

        /// <summary>
        /// Full-result overload with profile updating turned on.
        /// </summary>
        public static bool ImportLogSheetProfileNodeV2(XmlNode RootNode, out List<XMLReturnCode> ErrorFinalList, out int nbLsProfImported, out int nbProfilesImported, List<string> results, out int newProfileID, System.Windows.Forms.Control _parent)
        {
            return ImportLogSheetProfileNodeV2(RootNode, out ErrorFinalList, out nbLsProfImported, out nbProfilesImported, results, out newProfileID, _parent, true);
        }

        /// <summary>
        /// Imports a V2 MetadataDefinition node in two passes: first every Profile element, matched
        /// to existing profiles by GUID or name, then every LogsheetProfile under the first child,
        /// linking each to its user-field and automatic-keyword profiles before saving it.
        /// newProfileID ends as the ID of the last logsheet profile saved, and the two counts
        /// report what was created.
        /// </summary>
        public static bool ImportLogSheetProfileNodeV2(XmlNode RootNode, out List<XMLReturnCode> ErrorFinalList, out int nbLsProfImported, out int nbProfilesImported, List<string> results, out int newProfileID, System.Windows.Forms.Control _parent, bool _updateProfile)
        {
            bool retVal = true;
            nbProfilesImported = 0;
            ErrorFinalList = new List<XMLReturnCode>();
            newProfileID = 0;
            nbLsProfImported = 0;
            // One connection serves the profile lookups of the first pass and is destroyed in
            // finally.
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
            try
            {
                Profile prof = new Profile();
                LogsheetMetaProfile logsheetProf = null;
                List<XMLReturnCode> ErrorList = new List<XMLReturnCode>();
                // The first child of RootNode is taken as the LogsheetProfiles container, which
                // matches ExportLogsheetProfileNodeV2, where that element is appended first.
                XmlNode xProfs = RootNode.ChildNodes[0];
                XmlNodeList logsheetNodes = xProfs.SelectNodes("./LogsheetProfile");
                XmlNodeList nodelist;
                mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetProfile", m_LogType);
                // retVal is still true at this point; the Profiles section is optional.
                if (retVal && RootNode.SelectSingleNode("./Profiles") != null)
                {
                    // .//Profile searches all descendants of the root, so Profile elements
                    // anywhere in the tree are imported.
                    nodelist = RootNode.SelectNodes(".//Profile");
                    prof = null;
                    bool hasError = false;
                    foreach (XmlNode xmlNode in nodelist)
                    {
                        prof = new Profile();
                        ErrorList = new List<XMLReturnCode>();
                        // A missing GUID attribute counts as the empty GUID, which sends the
                        // lookup to the Header/Name text instead.
                        string GUIDprofilestr = Guid.Empty.ToString();
                        if (CUtil.HasNodeAttribute((XmlElement)xmlNode, "GUID"))
                            GUIDprofilestr = CUtil.GetAttributeValue((XmlElement)xmlNode, "GUID");

                        List<Profile> resultProfList = new List<Profile>();
                        // With a GUID the lookup searches for a stored profile with that GUID; a
                        // malformed GUID string throws in the Guid constructor and ends the whole
                        // call through the catch with false.
                        if (GUIDprofilestr != "" && GUIDprofilestr != Guid.Empty.ToString())// guid is empty if profile not found
                        {
                            Profile GuidprofileRef = new Profile();
                            GuidprofileRef.Guid.Value = new Guid(GUIDprofilestr);
                            resultProfList = GuidprofileRef.SelectFromDB<Profile>(mb_IpRemoteDb, false);
                        }
                        else // no guid
                        {
                            // Without a GUID the name is used only when there is exactly one
                            // Header with exactly one Name child; otherwise no match is searched
                            // and the profile is treated as new.
                            List<XmlElement> headerNodes = XmlTools.SelectNodes((XmlElement)xmlNode, "Header");
                            XmlElement headerNode = null;
                            if (headerNodes.Count == 1)
                            {
                                headerNode = headerNodes[0];
                                List<XmlElement> nameNodes = XmlTools.SelectNodes(headerNode, "Name");
                                if (nameNodes.Count == 1)
                                {
                                    Profile resultProf = new Profile();
                                    resultProf.Name.Value = nameNodes[0].InnerText.Trim();
                                    resultProfList = resultProf.SelectFromDB<Profile>(mb_IpRemoteDb, false);
                                }
                            }
                        }
                        // A stored match is reused as it is only when _updateProfile is false;
                        // with true, or with no match, the node is decoded and passes through
                        // CheckImportedProfile and CreateProfile.
                        if (resultProfList.Count > 0 && !_updateProfile)
                        {
                            prof = resultProfList[0];
                        }
                        else
                        {
                            // Decoding failures only add to the error list; they do not change
                            // retVal, so the logsheet pass still runs.
                            if (prof.DecodeXMLV2(xmlNode, out ErrorList))
                            {
                                ErrorFinalList.AddRange(ErrorList);
                                hasError = false;
                                foreach (XMLReturnCode err in ErrorList)
                                {
                                    if (err.Type == XMLReturnCode.Severity.ERROR)
                                    {
                                        results.Add(JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_COULD_NOT_IMPORT"));
                                        results.Add(err.Description);
                                        hasError = true;
                                    }
                                }
                                ErrorList = new List<XMLReturnCode>();
                                if (hasError == false)
                                {
                                    if (CheckImportedProfile(prof, ErrorList, _parent))
                                    {
                                        CreateProfile(prof);
                                        nbProfilesImported++;
                                    }
                                    ErrorFinalList.AddRange(ErrorList);
                                }
                            }
                            else
                            {
                                // profile file invalid
                                ErrorFinalList.AddRange(ErrorList);
                            }
                        }
                    }
                }
                if (retVal)
                {
                    // Each LogsheetProfile element is decoded and saved on its own, but once
                    // retVal is false the remaining ones are still decoded without being linked or
                    // saved.
                    foreach (XmlNode xmlNode in logsheetNodes)
                    {
                        logsheetProf = new LogsheetMetaProfile();
                        if (logsheetProf.DecodeXMLV2(xmlNode, out ErrorList))
                        {
                            ErrorFinalList.AddRange(ErrorList);
                            // An existing logsheet profile with the same name lends its ID; only a
                            // new one gets the server date as CreationDate.
                            if (CheckIfLogSheetProfileExist(logsheetProf, true) == false)
                            {
                                logsheetProf.CreationDate.Value = StatusPollingII.StatusPollingClient.GetSDTIDateTime(); // new profile will have the date of import
                            }
                            if (retVal == true)
                            {
                                // The user-field profile reference is a LogsheetProfile child of
                                // the logsheet node: a GUID attribute is matched by GUID,
                                // otherwise the inner text is matched by profile name.
                                nodelist = xmlNode.SelectNodes("./LogsheetProfile");
                                if (nodelist != null && nodelist.Count > 0)
                                {
                                    // Two or more references are a duplicate error, and retVal
                                    // turning false stops the saving of this and every later
                                    // logsheet profile.
                                    if (nodelist.Count > 1)
                                    {
                                        ErrorFinalList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_DUPLICATE_ERROR,
                                            "", "LogsheetUFProfile", "Duplicate 'LogsheetUFProfile' tag"));
                                        retVal = false;
                                    }
                                    else
                                    {
                                        // The first match of the lookup supplies
                                        // LogsheetProfileID; finding none is an error that stops
                                        // the later saves.
                                        XmlElement ufPNode = (XmlElement)nodelist[0];
                                        if (ufPNode.HasAttribute("GUID"))
                                        {
                                            prof = new Profile();
                                            prof.Guid.Value = new Guid(ufPNode.Attributes["GUID"].Value);
                                            List<Profile> profUsers = prof.SelectFromDB<Profile>(false);
                                            if (profUsers == null || profUsers.Count == 0)
                                            {
                                                ErrorFinalList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_NODE_NOT_FOUND,
                                                    prof.Guid.Value.ToString("N"), "GUID", "Profile not found for given GUID"));
                                                retVal = false;
                                            }
                                            else
                                            {
                                                logsheetProf.LogsheetProfileID.Value = profUsers[0].ID.Value; //logsheetProf ID
                                            }
                                        }
                                        else
                                        {
                                            // An empty reference text is an error rather than
                                            // meaning that no profile is linked.
                                            if (ufPNode.InnerText == "")
                                            {
                                                ErrorFinalList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_EMPTY_ERROR,
                                                    "", "LogsheetUFProfile", "'LogsheetUFProfile' tag is empty"));
                                                retVal = false;
                                            }
                                            else
                                            {
                                                prof = new Profile();
                                                prof.Name.Value = ufPNode.InnerText;
                                                List<Profile> profUsers = prof.SelectFromDB<Profile>(false);
                                                if (profUsers == null || profUsers.Count == 0)
                                                {
                                                    ErrorFinalList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_NODE_NOT_FOUND,
                                                        prof.Name.Value, "LogsheetUFProfile", "'LogsheetUFProfile' not found"));
                                                    retVal = false;
                                                }
                                                else
                                                {
                                                    logsheetProf.LogsheetProfileID.Value = profUsers[0].ID.Value;//logsheetProf id
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (retVal == true)
                            {
                                // The automatic-keyword reference is resolved the same way from an
                                // AutomaticKeywordProfile child and fills AKProfileID; a missing
                                // child leaves the link unset without an error.
                                nodelist = xmlNode.SelectNodes("./AutomaticKeywordProfile");
                                if (nodelist != null && nodelist.Count > 0)
                                {
                                    if (nodelist.Count > 1)
                                    {
                                        ErrorFinalList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_DUPLICATE_ERROR,
                                                                             "", "AutomaticKeywordProfile", "Duplicate 'AutomaticKeywordProfile' tag"));
                                        retVal = false;
                                    }
                                    else
                                    {
                                        XmlElement AKNode = (XmlElement)nodelist[0];
                                        if (AKNode.HasAttribute("GUID"))
                                        {
                                            prof = new Profile();
                                            prof.Guid.Value = new Guid(AKNode.Attributes["GUID"].Value);
                                            List<Profile> profUsers = prof.SelectFromDB<Profile>(false);
                                            if (profUsers == null || profUsers.Count == 0)
                                            {
                                                ErrorFinalList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_NODE_NOT_FOUND,
                                                    prof.Guid.Value.ToString("N"), "GUID", "Profile not found for given GUID"));
                                                retVal = false;
                                            }
                                            else
                                            {
                                                logsheetProf.AKProfileID.Value = profUsers[0].ID.Value;
                                            }
                                        }
                                        else
                                        {
                                            if (AKNode.InnerText == "")
                                            {
                                                ErrorFinalList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_EMPTY_ERROR,
                                                    "", "AutomaticKeywordProfile", "'AutomaticKeywordProfile' tag is empty"));
                                                retVal = false;
                                            }
                                            else
                                            {
                                                prof = new Profile();
                                                prof.Name.Value = AKNode.InnerText;
                                                List<Profile> profUsers = prof.SelectFromDB<Profile>(false);
                                                if (profUsers == null || profUsers.Count == 0)
                                                {
                                                    ErrorFinalList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_NODE_NOT_FOUND,
                                                        prof.Name.Value, "AutomaticKeywordProfile", "'AutomaticKeywordProfile' not found"));
                                                    retVal = false;
                                                }
                                                else
                                                {
                                                    logsheetProf.AKProfileID.Value = profUsers[0].ID.Value; //logsheetProf id
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Saved only when both references resolved; a failed SaveIntoDB is not
                            // counted and leaves retVal unchanged.
                            if (retVal == true && logsheetProf.SaveIntoDB(false))
                            {
                                nbLsProfImported++;
                                newProfileID = logsheetProf.ID.Value;
                                retVal = true;
                            }
                        }
                        else
                        {
                            //  Logsheet not valid
                            retVal = false;
                            ErrorFinalList.AddRange(ErrorList);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception, such as a malformed GUID, makes the whole call return false.
                Log.CLog.Log.AddException(m_LogType, Ex);
                retVal = false;
            }
            finally
            {
                try
                {
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Imports one V2 Profile node without a parent control, so a question goes to FormMatrix
        /// or is answered Yes when that form does not exist.
        /// </summary>
        public static bool ImportProfile(XmlNode _ProfileNode, out List<XMLReturnCode> ErrorFinalList,
                                         List<string> results, out int newProfileID)
        {
            return ImportProfile(_ProfileNode, out ErrorFinalList, results, out newProfileID, null);
        }

        /// <summary>
        /// Decodes one V2 Profile node, checks it against the database and creates or updates it,
        /// all on one connection. Returns true only when CreateProfile leaves a positive ID, which
        /// is also handed back in newProfileID; ERROR codes from decoding are written to results
        /// and stop the import.
        /// </summary>
        public static bool ImportProfile(XmlNode _ProfileNode, out List<XMLReturnCode> ErrorFinalList,
                                         List<string> results, out int newProfileID, System.Windows.Forms.Control _parent)
        {
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
            SqlDataReader mob_SqlDataReader = null;
            bool retVal = false;
            Profile profile;
            List<XMLReturnCode> ErrorList = new List<XMLReturnCode>();
            newProfileID = 0;
            bool resError = false;
            ErrorFinalList = new List<XMLReturnCode>();
            try
            {

                mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("ImportProfile", m_LogType);

                profile = new Profile();
                if (profile.DecodeXMLV2(_ProfileNode, out ErrorList))
                {
                    ErrorFinalList.AddRange(ErrorList);
                    resError = false;
                    foreach (XMLReturnCode err in ErrorList)
                    {
                        if (err.Type == XMLReturnCode.Severity.ERROR)
                        {
                            results.Add(JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_COULD_NOT_IMPORT"));
                            results.Add(err.Description);
                            resError = true;
                        }
                    }
                    ErrorList = new List<XMLReturnCode>();
                    if (resError == false)
                    {
                        // The four-argument CheckImportedProfile reuses this connection instead of
                        // opening its own.
                        if (CheckImportedProfile(profile, ErrorList, mb_IpRemoteDb, _parent))
                        {
                            ErrorFinalList.AddRange(ErrorList);
                            CreateProfile(profile, mb_IpRemoteDb);
                            newProfileID = profile.ID.Value;
                            // An ID of 0 after CreateProfile means no ID was produced, so the
                            // result stays false.
                            if (newProfileID > 0)
                                retVal = true;
                        }
                        else
                        {
                            ErrorFinalList.AddRange(ErrorList);
                            retVal = false;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_SqlDataReader != null)
                    {
                        mob_SqlDataReader.Close();
                        mob_SqlDataReader = null;
                    }
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Opens a connection for the check and destroys it afterwards; an exception ends as false.
        /// </summary>
        private static bool CheckImportedProfile(Profile _ProfileResult, List<XMLReturnCode> _errors, System.Windows.Forms.Control _parent)
        {
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
            // xml representation of user field could be found,
            // check if a corresponding profile exist
            SqlDataReader mob_SqlDataReader = null;
            bool retVal = false;
            try
            {
                mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("CheckImportedProfile", m_LogType);
                retVal = CheckImportedProfile(_ProfileResult, _errors, mb_IpRemoteDb, _parent);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_SqlDataReader != null)
                    {
                        mob_SqlDataReader.Close();
                        mob_SqlDataReader = null;
                    }
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Decides whether an imported profile may be written and prepares it. The existing profile
        /// is found by GUID or else by name, the user is asked before it is overwritten, its fields
        /// are merged or dropped according to the shared answer, and each imported field is mapped
        /// onto an active stored definition with the same name. Returns false when there is nothing
        /// to import, the name clashes, the user declines or chooses no update.
        /// </summary>
        private static bool CheckImportedProfile(Profile _ProfileResult, List<XMLReturnCode> _errors, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, System.Windows.Forms.Control _parent)
        {
            Profile profile = new Profile();
            SqlDataReader mob_SqlDataReader = null;
            bool mb_New = false;
            bool mb_ReturnValue = false;
            // A null list is replaced by a local one, so those messages are not seen by the
            // caller.
            if (_errors == null)
                _errors = new List<XMLReturnCode>();
            try
            {

                // A profile without user fields is refused with a no-data error naming it.
                if (_ProfileResult.ProfileUFs.Count == 0)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_NO_IMPORT_DATA,
                                                                                        _ProfileResult.Name.Value,
                                                                                        "Name",
                                                                                        JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_NO_DATA").Replace("%1", _ProfileResult.Name.Value)));
                    mb_ReturnValue = false;
                    return false;
                }
                profile.Guid.Value = _ProfileResult.Guid.Value;
                List<Profile> profUsers = new List<Profile>();
                // A non-empty GUID is the primary key for matching; without one the name is looked
                // up instead.
                if (_ProfileResult.Guid.IsNull == false && _ProfileResult.Guid.Value != Guid.Empty)
                {
                    profUsers = profile.SelectFromDB<Profile>(_IpRemoteDb, false);
                }
                else
                {
                    // Similar matching to gui, eg strict compare of name
                    profile.ResetAllWasChanged();
                    profile.Name.Value = _ProfileResult.Name.Value;
                    profUsers = profile.SelectFromDB<Profile>(_IpRemoteDb, false);
                }
                if (profUsers.Count > 0)
                {
                    // Profile already exist
                    profile = profUsers[0];
                    // The imported profile takes the stored ID, so CreateProfile treats it as an
                    // update and not as an insert.
                    _ProfileResult.ID.Value = profile.ID.Value;
                    if (profile.Name.IsNull == false)
                    {
                        // A GUID match whose stored name differs is a rename, refused when another
                        // profile already has the new name, e.g. the stored 'News' imported as
                        // 'Sport' while 'Sport' exists.
                        if (profile.Name.Value != _ProfileResult.Name.Value)
                        {
                            // name changed, test if useless or not 
                            Profile tmpPrf = new Profile();
                            tmpPrf.Name.Value = _ProfileResult.Name.Value;
                            if (tmpPrf.SelectFromDB<Profile>(_IpRemoteDb, false).Count > 0)
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_METADATA_NODE_ALREADY_EXIST,
                                                _ProfileResult.Name.Value, "Name", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_NAME_EXISTS").Replace("%1", _ProfileResult.Name.Value)));
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    // no corresponding profile
                    mb_New = true;
                    // A new profile gets today's date and is marked not deleted, and no question
                    // is asked.
                    _ProfileResult.CreationDate.Value = DateTime.Today;
                    _ProfileResult.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.NO;
                    mb_ReturnValue = true;
                }
                if (mb_New == false)
                {
                    // corresponding profile found, ask the user whether it can be overwritten
                    string message = "";
                    string caption = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_EXISTING");
                    // The question text depends on checkProfileUsed: a profile referenced by
                    // assets, logs, logsheets and similar rows gets the used-profile wording.
                    if (checkProfileUsed(profile.ID.Value))
                    {
                        // check if one fo the profile UF used
                        message = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_ASK_PROFILE_USED_NOLOSS").Replace("%1", profile.Name.Value);
                    }
                    else
                    {
                        message = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_ASK_PROFILE_UNUSED").Replace("%1", profile.Name.Value);
                    }
                    DialogResult ret;
                    ret = DialogResult.No;
                    // The question goes to the parent, else to FormMatrix; with neither, the
                    // answer is Yes.
                    if (_parent != null)
                    {
                        ret = TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(_parent, _parent, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    else if (RenlaNix.StaticMatrixFunction.FormMatrix != null)
                    {
                        ret = TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(RenlaNix.StaticMatrixFunction.FormMatrix, RenlaNix.StaticMatrixFunction.FormMatrix, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    else
                    {
                        ret = DialogResult.Yes;
                    }
                    // Any answer but Yes leaves the existing profile untouched and returns false.
                    if (ret != DialogResult.Yes)
                        return false;
                }
                // corresponding profile found, store UFs of corresponding profile which are not
                // in import
                List<ProfileUFs> ufsToDelete = new List<ProfileUFs>();
                // Existing fields are read fresh from the database; GetUserFieldsForProfile
                // returns null when the profile has none, which skips the whole merge below.
                profile.ProfileUFs = GetUserFieldsForProfile(profile.ID.Value);

                // Limits the confirmation form to the first existing field that is missing from
                // the import.
                bool firstStore = true;
                // Unless the user chose ToAll earlier in this run, the previous update choice is
                // forgotten for this profile.
                if (m_lastApplyType != ApplyType.ToAll)
                    m_lastUpdateType = UFUpdateType.Unknown;

                if (profile.ProfileUFs != null)
                {
                    foreach (ProfileUFs prof_uf in profile.ProfileUFs)
                    {
                        // isUFInList compares names case-insensitively; fields absent from the
                        // import become candidates to keep or to drop.
                        if (isUFInList(_ProfileResult.ProfileUFs, prof_uf) == false)
                        {
                            ufsToDelete.Add(prof_uf);
                            if (m_lastApplyType != ApplyType.ToAll)
                            {
                                if (firstStore)
                                {
                                    firstStore = false;
                                    // The form is shown through FormMatrix.Invoke so it runs on
                                    // that form's thread. With no FormMatrix the answer becomes
                                    // ToAll with ApplyBoth, which keeps the existing fields.
                                    if (RenlaNix.StaticMatrixFunction.FormMatrix != null)
                                    {
                                        RenlaNix.StaticMatrixFunction.FormMatrix.Invoke(new DelegateVoidString(ShowConfirmImportProfile), _parent, profile.Name.Value);
                                    }
                                    else
                                    {
                                        m_lastApplyType = ApplyType.ToAll;
                                        m_lastUpdateType = UFUpdateType.ApplyBoth;
                                    }
                                }
                            }
                        }
                    }
                    // This decision is reached only when the existing profile has fields; if no
                    // field was missing from the import and no earlier answer applies, the value
                    // is Unknown and no branch runs.
                    if (m_lastUpdateType == UFUpdateType.NoUpdate)
                    {
                        // user don't want to change profile at all
                        return false;
                    }
                    else if (m_lastUpdateType == UFUpdateType.ApplyBoth)
                    {
                        // if needed add existing profile uf that will not be overwritten
                        _ProfileResult.ProfileUFs.AddRange(ufsToDelete);
                    }
                    else if (m_lastUpdateType == UFUpdateType.ApplyNew)
                    {
                        // delete existing uf of profile
                        DeleteAllUFOfProfile(profile.ID.Value);
                    }
                }
                UFProfileDefinition prof;
                // Each imported field is matched by FieldName against active stored definitions; a
                // match replaces the imported definition with a copy of the stored one, keeping
                // the imported description and type, and records the stored type in OldFieldType.
                foreach (ProfileUFs pUF in _ProfileResult.ProfileUFs)
                {
                    prof = new UFProfileDefinition();
                    prof.FieldName.Value = pUF.UFProfileDefinition.FieldName.Value;
                    prof.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.NO;
                    List<UFProfileDefinition> UFFound = prof.SelectFromDB<UFProfileDefinition>(false);
                    if (UFFound.Count > 0)
                    {
                        prof = UFFound[0];
                        // read field info from existing database uf def 
                        CIPRemoteConstants.UFType oldFieldType = pUF.UFProfileDefinition.FieldType.Value;
                        string oldDescriptionEng = pUF.UFProfileDefinition.Description.Value;
                        // The stored definition's clone replaces the imported one, so
                        // CreateProfile works with the stored definition's ID and storage names.
                        pUF.UFProfileDefinition = (UFProfileDefinition)prof.Clone();
                        pUF.UFProfileDefinition.Description.Value = oldDescriptionEng;
                        pUF.UFProfileDefinition.OldFieldType.Value = prof.FieldType.Value;
                        pUF.UFProfileDefinition.FieldType.Value = oldFieldType;

                        // When the field is linked to a profile in use and IsTypeConversionValid
                        // refuses the change, a warning is added and the definition is flagged
                        // ToBeDeleted, which makes CreateProfile skip it. E.g. stored INTEGER
                        // imported as TEXT is refused, so that field is left out if it is in use.
                        if (checkUFUsed((int)prof.ID, true) && IsTypeConversionValid(prof.FieldType.Value, pUF.UFProfileDefinition.FieldType.Value) == false)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.XML_METADATA_TYPE_INCOMPATIBLE,
                                                                                            prof.FieldType.Value + "", "Type",
                                                                                            JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TYPE_INCOMPATIBLE").Replace("%1", pUF.UFProfileDefinition.FieldName.Value)));
                            pUF.UFProfileDefinition.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.YES;
                        }
                    }
                    else
                    {
                        // A new field keeps its imported definition and gets today's creation
                        // date; CreateProfile inserts it when its ID is 0.
                        pUF.UFProfileDefinition.CreationDate.Value = DateTime.Today;
                    }
                }
                mb_ReturnValue = true;
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_SqlDataReader != null)
                    {
                        mob_SqlDataReader.Close();
                        mob_SqlDataReader = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return mb_ReturnValue;
        }

        /// <summary>
        /// Check if user field in the given list
        /// </summary>
        /// <param name="_list"></param>
        /// <param name="_ufProf"></param>
        /// <returns></returns>
        private static bool isUFInList(List<ProfileUFs> _list, ProfileUFs _ufProf)
        {
            // Case-insensitive name match, e.g. 'Reporter' and 'REPORTER' count as the same field;
            // any exception, such as a missing definition, yields false.
            bool ret = false;
            try
            {
                foreach (ProfileUFs prof in _list)
                {
                    if (prof.UFProfileDefinition.FieldName.Value.ToUpper() == _ufProf.UFProfileDefinition.FieldName.Value.ToUpper())
                    {
                        ret = true;
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return ret;
        }

        /// <summary>
        /// Displays the MetadataConfirmImportProfile form.
        /// </summary>
        private static object ShowConfirmImportProfile(System.Windows.Forms.Control _ParentForm, string _ProfileExistingName)
        {
            // Returns DialogResult.OK only when the user confirms; the form's apply scope and
            // update type then become the shared answer for CheckImportedProfile, and cancelling
            // leaves both unchanged.
            object retVal = DialogResult.Cancel;
            try
            {

                frmConfirmImportProfile frm = new frmConfirmImportProfile(_ProfileExistingName);
                ScreenManager.ScreenManager.SetFormLocation(frm, _ParentForm);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    retVal = DialogResult.OK;
                    // Both values come from the form after it closes, before it is disposed.
                    m_lastApplyType = frm.UFApplyType;
                    m_lastUpdateType = frm.UserFieldUpdateType;
                }
                frm.Dispose();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retVal;
        }

        /// <summary>
        /// Wrapper that opens a connection for the two-argument CreateProfile and destroys it in
        /// finally.
        /// </summary>
        private static void CreateProfile(Profile _NewProfile)
        {
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
            try
            {
                mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("CreateProfile", m_LogType);
                CreateProfile(_NewProfile, mb_IpRemoteDb);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
        }

        /// <summary>
        /// Create a profile 
        /// </summary>
        /// <param name="_NewProfile"></param>
        private static void CreateProfile(Profile _NewProfile, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Writes the profile, then each field not flagged ToBeDeleted: definitions with ID 0
            // are inserted and given storage columns through AddColumn, others are updated and
            // retyped when FieldType changed. Each stored field is linked with a display order
            // and, when given, its combo values are replaced. Failures are logged and not
            // returned.
            bool mb_New = false, retValue = false;
            int code = 0;
            try
            {
                // A null ID means a new profile, which gets a new GUID when it has none; an
                // existing profile is forced back to not deleted.
                if (_NewProfile.ID.IsNull == true)
                {
                    mb_New = true;
                }
                if (mb_New == true)
                {

                    if (_NewProfile.Guid.IsNull == true || _NewProfile.Guid.Value == Guid.Empty)// guid is empty if profile not found
                    {
                        _NewProfile.Guid.Value = Guid.NewGuid();
                    }
                }
                else
                {
                    _NewProfile.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.NO;
                }
                // The fields are written only after the profile saved, since the links below need
                // its ID.
                if (_NewProfile.SaveIntoDB(_IpRemoteDb, true))
                {
                    if (_NewProfile.ProfileUFs != null && _NewProfile.ProfileUFs.Count > 0)
                    {
                        // displayOrder starts at 1 and grows for every field, including skipped
                        // ones, so fields A, B flagged ToBeDeleted, and C get orders 1 and 3.
                        byte displayOrder = 1;
                        foreach (ProfileUFs prof_uf in _NewProfile.ProfileUFs)
                        {
                            retValue = false;
                            if (prof_uf.UFProfileDefinition.ToBeDeleted.Value == CIPRemoteConstants.ProfileTOBEDELETED.NO)
                            {
                                if (prof_uf.UFProfileDefinition.ID.Value == 0)
                                {
                                    // Storage names are cleared before the insert; AddColumn fills
                                    // in the new table names and the column name.
                                    prof_uf.UFProfileDefinition.ColumnName.Value = "";
                                    prof_uf.UFProfileDefinition.AssetTableName.Value = "";
                                    prof_uf.UFProfileDefinition.LogsheetTableName.Value = "";
                                    prof_uf.UFProfileDefinition.LogTableName.Value = "";
                                    prof_uf.UFProfileDefinition.PlaylistTableName.Value = "";
                                    prof_uf.UFProfileDefinition.TimeLineTableName.Value = "";
                                    prof_uf.UFProfileDefinition.EditTableName.Value = "";
                                    prof_uf.UFProfileDefinition.DC_ProductionTableName.Value = "";
                                    prof_uf.UFProfileDefinition.CreationDate.Value = DateTime.Now;
                                    // The definition row must exist before AddColumn, which
                                    // requires a definition with an ID.
                                    retValue = prof_uf.UFProfileDefinition.InsertInDB(_IpRemoteDb, false);
                                    if (retValue)
                                    {
                                        // When the columns cannot be created, the definition row
                                        // is removed again and displayOrder goes back one step.
                                        // The field is then not linked below.
                                        if (AddColumn(prof_uf.UFProfileDefinition) == false)
                                        {
                                            retValue = false;
                                            if (prof_uf.UFProfileDefinition.DeleteFromDB(out code))
                                            {
                                                // Stepping back here cancels the increment at the
                                                // end of the loop, so the next field reuses this
                                                // order, e.g. A=1, a failed B, C=2.
                                                displayOrder--;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    retValue = prof_uf.UFProfileDefinition.UpdateInDB(_IpRemoteDb, false);
                                    if (retValue)
                                    {
                                        // Only a changed FieldType triggers the column retyping;
                                        // false skips a second definition save, since UpdateInDB
                                        // already wrote it.
                                        if (prof_uf.UFProfileDefinition.FieldType.WasChanged)
                                        {
                                            retValue = ChangeColumnType(prof_uf.UFProfileDefinition, false);
                                        }
                                    }
                                }
                                if (retValue)
                                {
                                    // store UF in profile
                                    prof_uf.ProfileID.Value = _NewProfile.ID.Value;
                                    prof_uf.UFProfileDefinitionID.Value = prof_uf.UFProfileDefinition.ID.Value;
                                    prof_uf.DisplayOrder.Value = displayOrder;
                                    retValue = prof_uf.SaveIntoDB(_IpRemoteDb, true);
                                    // Combo values are replaced only when the imported list is
                                    // non-empty: the profile's own rows (specific values) or the
                                    // shared rows with NULL ProfileID are deleted, then each value
                                    // is saved with the matching ProfileID.
                                    if (prof_uf.UFComboFieldValueList != null)
                                    {
                                        int nbRows = 0;
                                        // delete and create
                                        if (prof_uf.UFComboFieldValueList.Count > 0)
                                        {
                                            bool ok = true;
                                            if (prof_uf.UseSpecificFieldValues.Value)
                                            {
                                                if (_IpRemoteDb.Delete(out nbRows, "delete from UFComboFieldValue where UFID = @1 and ProfileID = @2", new object[] { prof_uf.UFProfileDefinitionID.Value, prof_uf.ProfileID.Value}) != TorvoLinReturnCode.General.Default.OK)
                                                    ok = false;
                                            }
                                            else
                                            {
                                                if (_IpRemoteDb.Delete(out nbRows, "delete from UFComboFieldValue where UFID = @1 and ProfileID is NULL", new object[] { prof_uf.UFProfileDefinitionID.Value }) != TorvoLinReturnCode.General.Default.OK)
                                                    ok = false;
                                            }
                                            // If the delete fails, the new values are not written
                                            // and the old ones stay in place.
                                            if (ok)
                                            {
                                                foreach (UFComboFieldValue comboVal in prof_uf.UFComboFieldValueList)
                                                {
                                                    if (prof_uf.UseSpecificFieldValues.Value)
                                                        comboVal.ProfileID.Value = prof_uf.ProfileID.Value;
                                                    else
                                                        comboVal.ProfileID.SetToNull();
                                                    comboVal.UFID.Value = prof_uf.UFProfileDefinitionID.Value;
                                                    if (comboVal.SaveIntoDB(_IpRemoteDb, true) == false)
                                                    {
                                                        // A failing value is logged and the remaining values
                                                        // are still saved.
                                                        Log.CLog.Log.AddError(m_LogType, "Error while saving comboValue in DB");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            displayOrder++;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Counts the active userfields with the given name
        /// </summary>
        /// <param name="_columnName">Name of the userfield</param>
        /// <returns>Number of userfields found</returns>
        public static int CheckIfFieldExist(string _columnName)
        {
            // Opens a connection for the two-argument overload; 0 is returned on any failure.
            int retValue = 0;
            CIpRemoteDb.CIpRemoteDb ipdDB = null;
            try
            {
                ipdDB = new CIpRemoteDb.CIpRemoteDb("CheckIfColumnExist", m_LogType);
                retValue = CheckIfFieldExist(ipdDB, _columnName);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (ipdDB != null)
                    {
                        ipdDB.Destroy();
                        ipdDB = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Counts active definitions, those with ToBeDeleted NULL or 0, with the given field name.
        /// Square brackets and outer spaces are stripped first, e.g. '[Reporter] ' is searched as
        /// 'Reporter'. Returns 0 when not connected or when the query fails.
        /// </summary>
        public static int CheckIfFieldExist(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, string _columnName)
        {
            int retValue = 0;
            string sqlStringId;

            sqlStringId = "SELECT COUNT(id) FROM UFProfileDefinition WHERE (ToBeDeleted IS NULL OR ToBeDeleted = 0) AND FieldName = @1";
            try
            {
                if (_ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    object objUF = null;
                    if (_ipRemoteDb.Scalar(ref objUF, sqlStringId, new object[] { _columnName.Replace("[", "").Replace("]", "").Trim()}) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (objUF != null && objUF is DBNull == false)
                        {
                            // COUNT returns an int, so the direct cast holds.
                            retValue = (int)objUF;
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - checkIfColumnExist - Error : Select not OK");
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "MetaData - checkIfColumnExist - Error : DB not Connected");
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retValue;
        }

        /// <summary>
        /// Tells whether any of the seven datastore tables of the definition holds a value in its
        /// column; a null definition or one without a positive ID counts as unused.
        /// </summary>
        public static bool CheckIfUFUsed(UFProfileDefinition _Column)
        {
            object retValue = null;
            bool retVal = false;
            StringBuilder sqlQuery = null;
            CIpRemoteDb.CIpRemoteDb ipdDB = null;
            try
            {
                if (_Column != null && _Column.ID.IsNull == false && _Column.ID.Value > 0)
                {
                    sqlQuery = new StringBuilder();

                    sqlQuery.Append("SELECT 1 WHERE ");
                    // Non-timecode fields count as used when the column is neither NULL nor empty;
                    // timecode fields also need a value above 4095.
                    if (_Column.FieldType.Value != CIPRemoteConstants.UFType.TIMECODE)
                    {
                        // Table and column names come from the definition's stored names and are
                        // joined into the SQL text, since identifiers cannot be passed as
                        // parameters.
                        sqlQuery.Append("   EXISTS (SELECT TOP 1 LogID      FROM " + _Column.LogTableName.Value + "      WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '')");
                        sqlQuery.Append("OR EXISTS (SELECT TOP 1 LogsheetID FROM " + _Column.LogsheetTableName.Value + " WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '')");
                        sqlQuery.Append("OR EXISTS (SELECT TOP 1 TimelineID FROM " + _Column.TimeLineTableName.Value + " WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '')");
                        sqlQuery.Append("OR EXISTS (SELECT TOP 1 PlaylistID FROM " + _Column.PlaylistTableName.Value + " WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '')");
                        sqlQuery.Append("OR EXISTS (SELECT TOP 1 AssetID    FROM " + _Column.AssetTableName.Value + "    WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '')");
                        sqlQuery.Append("OR EXISTS (SELECT TOP 1 EditID    FROM " + _Column.EditTableName.Value + "    WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '')");
                        sqlQuery.Append("OR EXISTS (SELECT TOP 1 DC_ProductionID    FROM " + _Column.DC_ProductionTableName.Value + "    WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '')");
                    }
                    else
                    {
                        sqlQuery.Append("   EXISTS (SELECT TOP 1 LogID      FROM " + _Column.LogTableName.Value + "      WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '' AND " + _Column.ColumnName.Value + " > 4095)");
                        sqlQuery.Append("OR EXISTS (SELECT TOP 1 LogsheetID FROM " + _Column.LogsheetTableName.Value + " WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '' AND " + _Column.ColumnName.Value + " > 4095)");
                        sqlQuery.Append("OR EXISTS (SELECT TOP 1 TimelineID FROM " + _Column.TimeLineTableName.Value + " WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '' AND " + _Column.ColumnName.Value + " > 4095)");
                        sqlQuery.Append("OR EXISTS (SELECT TOP 1 PlaylistID FROM " + _Column.PlaylistTableName.Value + " WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '' AND " + _Column.ColumnName.Value + " > 4095)");
                        sqlQuery.Append("OR EXISTS (SELECT TOP 1 AssetID    FROM " + _Column.AssetTableName.Value + "    WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '' AND " + _Column.ColumnName.Value + " > 4095)");
                        sqlQuery.Append("OR EXISTS (SELECT TOP 1 EditID    FROM " + _Column.EditTableName.Value + "    WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '' AND " + _Column.ColumnName.Value + " > 4095)");
                        sqlQuery.Append("OR EXISTS (SELECT TOP 1 DC_ProductionID    FROM " + _Column.DC_ProductionTableName.Value + "    WHERE " + _Column.ColumnName.Value + " IS NOT NULL AND " + _Column.ColumnName.Value + " <> '' AND " + _Column.ColumnName.Value + " > 4095)");
                    }

                    // The connection is opened only after the query text is built.
                    ipdDB = new CIpRemoteDb.CIpRemoteDb("CheckIfUFUsed", m_LogType);

                    if (ipdDB.ExecScalar(ref retValue, sqlQuery.ToString(), false, new object[0]) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // SELECT 1 WHERE with EXISTS yields one row with 1 when any table matches,
                        // else no row, which leaves retValue null and the result false.
                        if (retValue != null && retValue != DBNull.Value && Convert.ToInt32(retValue) == 1)
                        {
                            retVal = true;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (ipdDB != null)
                    {
                        ipdDB.Destroy();
                        ipdDB = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// True when the definition is linked to any profile, whether that profile is used or not.
        /// </summary>
        public static bool CheckIfUFUsedInProfile(int _UFProfileDefinitionID)
        {
            return checkUFUsed(_UFProfileDefinitionID, false);
        }


        /// <summary>
        /// Walks the ProfileUFs rows of the definition. Without _checkAlsoProfileUsed the first row
        /// is enough; with it a row counts only when checkProfileUsed finds that profile referenced
        /// by data. A non-positive ID returns false without querying.
        /// </summary>
        private static bool checkUFUsed(int _UFProfileDefinitionID, bool _checkAlsoProfileUsed)
        {
            bool retVal = false;
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
            SqlDataReader mob_SqlDataReader = null;
            string strSelect;

            try
            {
                if (_UFProfileDefinitionID > 0)
                {
                    strSelect = "Select ProfileID from ProfileUFs where UFProfileDefinitionID = @1";

                    mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - checkUFUsed", m_LogType);
                    if (mb_IpRemoteDb.Select(ref mob_SqlDataReader, strSelect, new object[] { _UFProfileDefinitionID }) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (mob_SqlDataReader.Read())
                        {
                            if (_checkAlsoProfileUsed)
                            {
                                // Each row triggers a separate checkProfileUsed query on its own
                                // connection while this reader stays open.
                                if (checkProfileUsed(mob_SqlDataReader.GetInt32(0)) == false)
                                {
                                    continue;
                                }
                                else
                                {
                                    retVal = true;
                                    break;
                                }
                            }
                            else
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_SqlDataReader != null)
                    {
                        mob_SqlDataReader.Dispose();
                        mob_SqlDataReader = null;
                    }
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Get the foreign key fieldname
        /// </summary>
        /// <param name="_Type"></param>
        /// <returns></returns>
        public static string GetFKName(CIPRemoteConstants.ProfileType _Type)
        {
            // Maps a profile type to the foreign-key column used in its UF tables; PROFILE, SCRIPT
            // and any other type give an empty string.
            string retValue = "";
            try
            {
                switch (_Type)
                {
                    case CIPRemoteConstants.ProfileType.ASSET: retValue = "AssetID"; break;
                    case CIPRemoteConstants.ProfileType.LOG: retValue = "LogID"; break;
                    case CIPRemoteConstants.ProfileType.LOGSHEET: retValue = "LogsheetID"; break;
                    case CIPRemoteConstants.ProfileType.PLAYLIST: retValue = "PlaylistID"; break;
                    case CIPRemoteConstants.ProfileType.TIMELINE: retValue = "TimelineID"; break;
                    case CIPRemoteConstants.ProfileType.EDIT: retValue = "EditID"; break;
                    case CIPRemoteConstants.ProfileType.DC_PRODUCTION: retValue = "DC_ProductionID"; break;

                    case CIPRemoteConstants.ProfileType.PROFILE:
                    case CIPRemoteConstants.ProfileType.SCRIPT:
                    default:
                        break;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retValue;
        }

        /// <summary>
        /// Get the size (number of characters) allowed for a userfield type
        /// </summary>
        /// <param name="_Type"></param>
        /// <returns></returns>
        public static int GetColumnSize(CIPRemoteConstants.UFType _Type)
        {
            // Size passed to the suffix procedure in AddColumn; UNKNOWN and any unlisted type give
            // -1.
            int retValue = -1;
            try
            {
                switch (_Type)
                {
                    case CIPRemoteConstants.UFType.INTEGER:
                        retValue = 4;
                        break;

                    case CIPRemoteConstants.UFType.TIMECODE:
                    case CIPRemoteConstants.UFType.DATE:
                        retValue = 8;
                        break;
                    case CIPRemoteConstants.UFType.COMBO:
                    case CIPRemoteConstants.UFType.TEXT:
                        retValue = 128;
                        break;
                    case CIPRemoteConstants.UFType.MEMO:
                        retValue = 2048;
                        break;
                    case CIPRemoteConstants.UFType.UNKNOWN:
                        break;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retValue;
        }

        /// <summary>
        /// Get the columntype for add column Sql request
        /// </summary>
        /// <param name="_Type"></param>
        /// <returns></returns>
        public static string GetColumnType(CIPRemoteConstants.UFType _Type)
        {
            // SQL type used in ALTER TABLE: TEXT and COMBO share nvarchar(64), MEMO is
            // NVARCHAR(MAX), and UNKNOWN gives an empty string.
            string retValue = "";
            try
            {
                switch (_Type)
                {
                    case CIPRemoteConstants.UFType.COMBO:
                        retValue = "nvarchar(64)";
                        break;

                    case CIPRemoteConstants.UFType.DATE:
                        retValue = "datetime";
                        break;
                    case CIPRemoteConstants.UFType.MEMO:
                        retValue = "NVARCHAR(MAX)";
                        break;
                    case CIPRemoteConstants.UFType.INTEGER:
                        retValue = "int";
                        break;
                    case CIPRemoteConstants.UFType.TIMECODE:
                        retValue = "Timecode";
                        break;
                    case CIPRemoteConstants.UFType.TEXT:
                        retValue = "nvarchar(64)";
                        break;
                    case CIPRemoteConstants.UFType.UNKNOWN:
                        break;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retValue;
        }

        /// <summary>
        /// add a column to all existing profiles usable profiles and datastores
        /// </summary>
        /// <param name="_Column"></param>
        public static bool AddColumn(UFProfileDefinition _Column)
        {
            // The returned flag ends as the result of the definition save at the end. If the check
            // finds the column already present, creation is skipped and the definition is still
            // saved with the default column name.
            int returnValue = 0;
            bool ret = false;
            bool alreadyExist = false;
            string sqlString = "";
            object objReturn = null;
            CIpRemoteDb.CIpRemoteDb ipdDB = null;
            SqlDataReader dataReader = null;

            try
            {
                // Requires a definition with an ID; otherwise nothing runs and false is returned.
                if (_Column != null && _Column.ID.IsNull == false)
                {
                    ipdDB = new CIpRemoteDb.CIpRemoteDb("AddColumnMetaData", m_LogType);

                    try
                    {
                        // Looks for a column with the default name in any user table whose name
                        // matches UFAsset_% (the underscore is a single-character LIKE wildcard
                        // here), to detect that the column already exists.
                        sqlString =
                           "SELECT DISTINCT 1 " +
                          "FROM syscolumns " +
                          "WHERE id IN " +
                                 "(SELECT id " +
                                  "FROM sysobjects " +
                                  "WHERE xtype = 'U' " +
                                  "AND [name] LIKE 'UFAsset_%') " +
                          "AND name = @1;";

                        // A failing query sets ret, which cancels every later step; no row leaves
                        // objReturn null, which Convert.ToInt32 turns into 0.
                        if (ipdDB.Select(ref dataReader, sqlString, _Column.GetDefaultColumnName()) != TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = true;
                        }
                        else if (dataReader.Read())
                        {
                            objReturn = dataReader.GetValue(0);
                        }

                        // Only a returned 1 counts as existing; null, DBNull or a failed query
                        // leave alreadyExist false.
                        if (ret == false && objReturn != DBNull.Value && Convert.ToInt32(objReturn) == 1)
                        {
                            // User field already exist in database, suppose in bad state
                            alreadyExist = true;
                        }
                    }
                    catch (Exception Ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, Ex);
                    }
                    finally
                    {
                        try
                        {
                            if (dataReader != null)
                            {
                                dataReader.Close();
                                dataReader = null;
                            }
                        }
                        catch (Exception Ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, Ex);
                        }
                    }
                    if (alreadyExist == false && ret == false)
                    {
                        // The procedure receives the column size and returns, through the
                        // return-value parameter, the suffix of the tables to use. All seven table
                        // names are that suffix behind their type prefix, e.g. a returned S gives
                        // UFAsset_S up to UFDC_Production_S.
                        ParameterData paramSize = new ParameterData("Size", GetColumnSize(_Column.FieldType.Value)
                                                                                        , ParameterDirection.Input
                                                                                        , SqlDbType.Int);
                        ParameterData paramReturnValue = new ParameterData("return", ParameterDirection.ReturnValue
                                                                                    , SqlDbType.VarChar, 64);

                        // Create new sufix for the datastore tables and put it into default columnname
                        if (ipdDB.ExecuteProcedure(out returnValue, "TorbetorSp_GetSuffixTableForNewUserField", paramSize, paramReturnValue) == TorvoLinReturnCode.General.Default.OK)
                        {
                            // These names are written into the definition object here and reach
                            // the database through the save at the end.
                            _Column.AssetTableName.Value = "UFAsset_" + paramReturnValue.Value;
                            _Column.LogsheetTableName.Value = "UFLogsheet_" + paramReturnValue.Value;
                            _Column.LogTableName.Value = "UFLog_" + paramReturnValue.Value;
                            _Column.PlaylistTableName.Value = "UFPlaylist_" + paramReturnValue.Value;
                            _Column.TimeLineTableName.Value = "UFTimeline_" + paramReturnValue.Value;
                            _Column.EditTableName.Value = "UFEdit_" + paramReturnValue.Value;
                            _Column.DC_ProductionTableName.Value = "UFDC_Production_" + paramReturnValue.Value;
                        }
                        else
                        {
                            ret = true;
                        }
                    }
                    if (alreadyExist == false && ret == false)
                    {
                        sqlString = "";
                        // One ALTER TABLE ... ADD per table, joined into a single batch; %%1 is
                        // the table placeholder replaced for each table.
                        string strTemp
                            = "ALTER TABLE %%1 ADD " +
                              _Column.GetDefaultColumnName() + " " + GetColumnType(_Column.FieldType.Value) + "; ";

                        sqlString += strTemp.Replace("%%1", _Column.AssetTableName.Value);
                        sqlString += strTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                        sqlString += strTemp.Replace("%%1", _Column.LogTableName.Value);
                        sqlString += strTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                        sqlString += strTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                        sqlString += strTemp.Replace("%%1", _Column.EditTableName.Value);
                        sqlString += strTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);
                        if (ipdDB.Update(out returnValue, sqlString) != TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = true;
                        }
                        // MEMO columns also turn on 'large value types out of row' for every
                        // table; a failure there is only logged.
                        if (ret == false && _Column.FieldType.Value == CIPRemoteConstants.UFType.MEMO)
                        {
                            sqlString = "";
                            strTemp = "EXEC sp_tableoption N'%%1', 'large value types out of row', 'ON'; ";
                            sqlString += strTemp.Replace("%%1", _Column.AssetTableName.Value);
                            sqlString += strTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                            sqlString += strTemp.Replace("%%1", _Column.LogTableName.Value);
                            sqlString += strTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                            sqlString += strTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                            sqlString += strTemp.Replace("%%1", _Column.EditTableName.Value);
                            sqlString += strTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);
                            if (ipdDB.Update(out returnValue, sqlString) != TorvoLinReturnCode.General.Default.OK)
                            {
                                Log.CLog.Log.AddError(m_LogType, "Fail to activate large value types out of row: " + sqlString);
                            }
                        }
                        if (ret == false)
                        {
                            // Text-like types are added to each table's full-text index with
                            // automatic change tracking; a failure cancels the definition save.
                            if (_Column.FieldType.Value == CIPRemoteConstants.UFType.TEXT ||
                                _Column.FieldType.Value == CIPRemoteConstants.UFType.MEMO ||
                                _Column.FieldType.Value == CIPRemoteConstants.UFType.COMBO)
                            {
                                sqlString = "";
                                strTemp = " ALTER FULLTEXT INDEX ON %%1 ADD (" + _Column.GetDefaultColumnName() + ");" +
                                    "  ALTER FULLTEXT INDEX ON %%1 SET CHANGE_TRACKING AUTO; ";
                                sqlString += strTemp.Replace("%%1", _Column.AssetTableName.Value);
                                sqlString += strTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                                sqlString += strTemp.Replace("%%1", _Column.LogTableName.Value);
                                sqlString += strTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                                sqlString += strTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                                sqlString += strTemp.Replace("%%1", _Column.EditTableName.Value);
                                sqlString += strTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);
                                if (ipdDB.Update(out returnValue, sqlString) != TorvoLinReturnCode.General.Default.OK)
                                {
                                    ret = true;
                                }
                            }
                        }
                    }
                    if (ret == false)
                    {
                        // Only after all SQL succeeded is the default column name stored on the
                        // definition and the definition saved.
                        _Column.ColumnName.Value = _Column.GetDefaultColumnName();
                        alreadyExist = _Column.SaveIntoDB(ipdDB, false);
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipdDB != null)
                    {
                        ipdDB.Destroy();
                        ipdDB = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return alreadyExist;
        }

        /// <summary>
        /// Renames a userfield
        /// </summary>
        public static bool RenameColumn(UFProfileDefinition _Column, string _NewName)
        {
            // Changes only FieldName and saves; ColumnName and the table names are not touched, so
            // the stored values stay where they are.
            bool retVal = false;
            try
            {
                _Column.FieldName.Value = _NewName;
                retVal = _Column.SaveIntoDB(false);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retVal;
        }

        /// <summary>
        /// Soft deletes a userfield
        /// </summary>
        public static bool DeleteColumn(UFProfileDefinition _Column)
        {
            // Sets ToBeDeleted and saves; the storage columns stay, and CheckIfFieldExist no
            // longer counts the field.
            bool retVal = false;
            try
            {
                _Column.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.YES;
                retVal = _Column.SaveIntoDB(false);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retVal;
        }

        /// <summary>
        /// Check if a change of type of userfield is valid
        /// </summary>
        /// <param name="_TypeFrom"></param>
        /// <param name="_TypeTo"></param>
        /// <returns></returns>
        public static bool IsTypeConversionValid(CIPRemoteConstants.UFType _TypeFrom, CIPRemoteConstants.UFType _TypeTo)
        {
            // Allowed: the same type, COMBO to TEXT or MEMO, and TEXT to MEMO; any other pair,
            // e.g. TEXT to COMBO or INTEGER to TEXT, is refused.
            bool retVal = false;
            try
            {
                if (_TypeFrom == _TypeTo ||
                    (_TypeFrom == CIPRemoteConstants.UFType.COMBO
                        && (_TypeTo == CIPRemoteConstants.UFType.MEMO || _TypeTo == CIPRemoteConstants.UFType.TEXT))
                    || (_TypeFrom == CIPRemoteConstants.UFType.TEXT && _TypeTo == CIPRemoteConstants.UFType.MEMO))
                {
                    retVal = true;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retVal;
        }

        /// <summary>
        /// Change the type of an UserField
        /// </summary>
        /// <param name="_Column"></param>
        public static bool ChangeColumnType(UFProfileDefinition _Column, bool _SaveColumn)
        {
            // Drops the column from each full-text index, alters it to the new type as nullable,
            // turns on out-of-row storage for MEMO and re-adds text-like types to the index.
            // Returns true only when those steps succeed and, with _SaveColumn, the save as well.
            string sqlString = "";
            int returnValue = 0;
            bool error = false, res = false;
            string strTemp;
            CIpRemoteDb.CIpRemoteDb ipdDB = null;

            try
            {
                ipdDB = new CIpRemoteDb.CIpRemoteDb("ChangeColumnType", m_LogType);
                sqlString = "";
                strTemp = "ALTER FULLTEXT INDEX ON %%1 DROP (" + _Column.GetDefaultColumnName() + "); ";
                sqlString += strTemp.Replace("%%1", _Column.AssetTableName.Value);
                sqlString += strTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                sqlString += strTemp.Replace("%%1", _Column.LogTableName.Value);
                sqlString += strTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                sqlString += strTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                sqlString += strTemp.Replace("%%1", _Column.EditTableName.Value);
                sqlString += strTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);
                // The drop from the index is tried for every type and a failure is only logged, so
                // it does not stop the type change.
                if (ipdDB.Update(out returnValue, sqlString) != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Fail to drop column from full-text index: " + sqlString);
                }
                if (error == false)
                {
                    sqlString = "";
                    // Uses GetDefaultColumnName and the SQL type of the new FieldType, e.g. TEXT
                    // to MEMO runs ALTER COLUMN with NVARCHAR(MAX) NULL on all seven tables.
                    strTemp = "ALTER TABLE %%1 ALTER COLUMN " + _Column.GetDefaultColumnName() + " " +
                              GetColumnType(_Column.FieldType.Value) + " NULL; ";
                    sqlString += strTemp.Replace("%%1", _Column.AssetTableName.Value);
                    sqlString += strTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                    sqlString += strTemp.Replace("%%1", _Column.LogTableName.Value);
                    sqlString += strTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                    sqlString += strTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                    sqlString += strTemp.Replace("%%1", _Column.EditTableName.Value);
                    sqlString += strTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);
                    if (ipdDB.Update(out returnValue, sqlString) != TorvoLinReturnCode.General.Default.OK)
                    {
                        error = true;
                    }
                }
                // Out-of-row storage is set only when the new type is MEMO; a failure stops the
                // later steps and the result stays false.
                if (_Column.FieldType.Value == CIPRemoteConstants.UFType.MEMO && error == false)
                {
                    sqlString = "";
                    strTemp = "EXEC sp_tableoption N'%%1', 'large value types out of row', 'ON'; ";
                    sqlString += strTemp.Replace("%%1", _Column.AssetTableName.Value);
                    sqlString += strTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                    sqlString += strTemp.Replace("%%1", _Column.LogTableName.Value);
                    sqlString += strTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                    sqlString += strTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                    sqlString += strTemp.Replace("%%1", _Column.EditTableName.Value);
                    sqlString += strTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);
                    if (ipdDB.Update(out returnValue, sqlString) != TorvoLinReturnCode.General.Default.OK)
                    {
                        error = true;
                    }
                }
                if (error == false)
                {
                    // Only text-like types go back into the full-text index, so a column changed
                    // to INTEGER or DATE stays out of it.
                    if (_Column.FieldType.Value == CIPRemoteConstants.UFType.TEXT ||
                        _Column.FieldType.Value == CIPRemoteConstants.UFType.MEMO ||
                        _Column.FieldType.Value == CIPRemoteConstants.UFType.COMBO)
                    {
                        sqlString = "";
                        strTemp = "ALTER FULLTEXT INDEX ON %%1 ADD (" + _Column.GetDefaultColumnName() + "); ";
                        sqlString += strTemp.Replace("%%1", _Column.AssetTableName.Value);
                        sqlString += strTemp.Replace("%%1", _Column.LogsheetTableName.Value);
                        sqlString += strTemp.Replace("%%1", _Column.LogTableName.Value);
                        sqlString += strTemp.Replace("%%1", _Column.PlaylistTableName.Value);
                        sqlString += strTemp.Replace("%%1", _Column.TimeLineTableName.Value);
                        sqlString += strTemp.Replace("%%1", _Column.EditTableName.Value);
                        sqlString += strTemp.Replace("%%1", _Column.DC_ProductionTableName.Value);
                        if (ipdDB.Update(out returnValue, sqlString) != TorvoLinReturnCode.General.Default.OK)
                        {
                            error = true;
                        }
                    }
                }
                if (error == false)
                {
                    // With false the caller saves the definition itself, as CreateProfile does
                    // after UpdateInDB.
                    if (_SaveColumn)
                    {
                        res = _Column.SaveIntoDB(false);
                    }
                    else
                    {
                        res = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (ipdDB != null)
                    {
                        ipdDB.Destroy();
                        ipdDB = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return res;
        }


        /// <summary>
        /// Get the description for a specific type
        /// </summary>
        public static string GetDescriptionForType(CIPRemoteConstants.UFType _Type)
        {
            // Localized label per type; UNKNOWN or any unlisted type gives an empty string.
            string retStr = "";
            try
            {
                switch (_Type)
                {
                    case CIPRemoteConstants.UFType.COMBO:
                        retStr = JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_COMBO");
                        break;
                    case CIPRemoteConstants.UFType.DATE:
                        retStr = JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_DATE");
                        break;
                    case CIPRemoteConstants.UFType.MEMO:
                        retStr = JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_MEMO");
                        break;
                    case CIPRemoteConstants.UFType.INTEGER:
                        retStr = JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_NUMBER");
                        break;
                    case CIPRemoteConstants.UFType.TIMECODE:
                        retStr = JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_TC");
                        break;
                    case CIPRemoteConstants.UFType.TEXT:
                        retStr = JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_TEXT");
                        break;
                    case CIPRemoteConstants.UFType.UNKNOWN:
                        break;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retStr;
        }

        /// <summary>
        /// Returns true if given profile name already exists
        /// </summary>
        /// <param name="_Name"></param>
        public static bool CheckIfProfileNameExists(string _Name)
        {
            // Counts profiles with this name, soft-deleted ones included, since no ToBeDeleted
            // filter is applied; not connected or a failed query gives false.
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
            string strSQL = "";
            bool returnValue = false;
            object Result = 0;
            try
            {
                mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataManager - CheckIfProfileNameExistsForType", m_LogType);
                if (mb_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    strSQL = "SELECT COUNT(ID) FROM Profile WHERE Name = @1";
                    if (mb_IpRemoteDb.Scalar(ref Result, strSQL, _Name) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // String comparison: strict match
                        if (Convert.ToInt32(Result) > 0)
                        {
                            returnValue = true;
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetadataManager - CheckIfProfileNameExistsForType - Error : Select not OK");
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "MetadataManager - CheckIfProfileNameExistsForType - Error : DB not Connected");
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Check if the logsheet profile with the specified name exists 
        /// </summary>
        /// <param name="_LsProfile"></param>
        /// <returns></returns>
        public static bool CheckIfLogSheetProfileExist(LogsheetMetaProfile _LsProfile)
        {
            return CheckIfLogSheetProfileExist(_LsProfile, false);
        }

        /// <summary>
        /// Check if the logsheet profile with the specified name exists 
        /// </summary>
        /// <param name="_LsProfile"></param>
        /// <param name="_FillProfileWithIDFound"></param>
        /// <returns></returns>
        public static bool CheckIfLogSheetProfileExist(LogsheetMetaProfile _LsProfile, bool _FillProfileWithIDFound)
        {
            // Looks for another logsheet profile with the same name, compared in upper case,
            // excluding the profile's own ID. With _FillProfileWithIDFound the found ID is written
            // into the profile, which then stands for the stored one.
            object retVal = null;
            bool retValue = false;
            CIpRemoteDb.CIpRemoteDb mob_IpRemoteDb = null;

            try
            {
                mob_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("CheckIfLogSheetProfileExist", m_LogType);

                // Check if another logsheet profile already exists with the same name
                if (mob_IpRemoteDb.Scalar(ref retVal, "SELECT ID FROM LogsheetMetaProfile WHERE UPPER(Name) = @1 AND ID <> @2", _LsProfile.Name.Value.ToUpper(), _LsProfile.ID.Value) == TorvoLinReturnCode.General.Default.OK
                    && retVal != DBNull.Value && retVal is Int32 && ((int)retVal) > 0)
                {
                    // Reached only when the query returned a positive Int32; DBNull or no row
                    // gives false.
                    if (_FillProfileWithIDFound)
                    {
                        _LsProfile.ID.Value = (int)retVal;
                    }
                    retValue = true;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_IpRemoteDb != null)
                    {
                        mob_IpRemoteDb.Destroy();
                        mob_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Check if the logsheet profile with the specified name exists and is linked to a 
        /// Logsheet in the database.
        /// </summary>
        /// <param name="_LsProfile"></param>
        /// <returns></returns>
        public static bool CheckIfLogSheetProfileIsUsedByLogsheet(LogsheetMetaProfile _LsProfile)
        {
            // A logsheet counts as using the profile only when its AKProfileID, ProfileID and
            // MetaProfileName all match; a null profile gives false.
            bool retVal = false;
            object logsheetCount = null;
            string query = string.Empty;
            CIpRemoteDb.CIpRemoteDb mob_IpRemoteDb = null;

            try
            {
                if (_LsProfile != null)
                {
                    // All three values are passed as parameters in the order @1, @2, @3.
                    query = "SELECT Count(0) FROM Logsheet WHERE AKProfileID = @1 and ProfileID = @2 and MetaProfileName= @3";
                    mob_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("CheckIfLogSheetProfileIsUsedByLogsheet", m_LogType);
                    if (mob_IpRemoteDb.Scalar(ref logsheetCount, query, _LsProfile.AKProfileID.Value, _LsProfile.LogsheetProfileID.Value, _LsProfile.Name.Value) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Check if a logsheet already exist with the sam profile of Logsheet and Log
                        if (logsheetCount != null && logsheetCount != DBNull.Value && (int)logsheetCount > 0)
                        {
                            retVal = true;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_IpRemoteDb != null)
                    {
                        mob_IpRemoteDb.Destroy();
                        mob_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Check if a profile is used in database
        /// </summary>
        /// <param name="_ProfileID"></param>
        /// <returns></returns>
        public static bool checkProfileUsed(int _ProfileID)
        {
            // True when the profile ID is referenced by Asset, IpdBasedPlaylist, Logsheet (through
            // ProfileID or AKProfileID), Log, Edit or TimeLine rows; a non-positive ID gives false
            // without querying.
            object retValue = null;
            bool retVal = false;
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;

            string strSQL;
            try
            {

                mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("checkProfileUsed", m_LogType);
                if (_ProfileID > 0)
                {
                    if (mb_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {

                        // COUNT over the single Profile row returns 1 or 0, so the result works as
                        // yes or no.
                        strSQL = "SELECT COUNT(*) FROM Profile WHERE Profile.ID=@1 AND (" +
                        "EXISTS (SELECT TOP 1 0 FROM Asset WHERE ProfileID=Profile.ID) OR " +
                        " EXISTS (SELECT TOP 1 0 FROM IpdBasedPlaylist WHERE ProfileID=Profile.ID) OR " +
                        " EXISTS (SELECT TOP 1 0 FROM Logsheet WHERE ProfileID=Profile.ID) OR " +
                        " EXISTS (SELECT TOP 1 0 FROM [Log] WHERE ProfileID=Profile.ID) OR " +
                        " EXISTS (SELECT TOP 1 0 FROM Logsheet WHERE AKProfileID=Profile.ID) OR " +
                        " EXISTS (SELECT TOP 1 0 FROM Edit WHERE ProfileID=Profile.ID) OR " +
                        " EXISTS (SELECT TOP 1 0 FROM TimeLine WHERE ProfileID=Profile.ID))";

                        if (mb_IpRemoteDb.Scalar(ref retValue, strSQL, _ProfileID) == TorvoLinReturnCode.General.Default.OK)
                        {
                            if ((int)retValue > 0)
                            {
                                retVal = true;
                            }
                        }
                        else if ((int)retValue != 0)
                        {
                            Log.CLog.Log.AddError(m_LogType, "MetaData - checkProfileUsed - Error : Select not OK");
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - checkProfileUsed - Error : DB not Connected");
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Check if the specified profile is used in a logsheet profile.
        /// </summary>
        /// <param name="_ProfileID"></param>
        /// <returns></returns>
        public static bool CheckIfProfileUsedByLogsheetProfile(int _ProfileID)
        {
            // True when any logsheet profile links the profile as its user-field or
            // automatic-keyword profile; ID 0 is still queried, negatives are not.
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
            SqlDataReader mob_SqlDataReader = null;
            object usageCount = null;
            string query = string.Empty;
            bool retVal = false;

            try
            {
                if (_ProfileID >= 0)
                {
                    // @1 appears twice in the query but is bound from one argument.
                    query = "SELECT COUNT(*) FROM LogSheetMetaProfile WHERE LogsheetProfileID = @1 OR AKProfileID = @1";

                    mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("CheckIfProfileUsedByLogsheetProfile", m_LogType);

                    if (mb_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        if (mb_IpRemoteDb.Scalar(ref usageCount, query, _ProfileID) == TorvoLinReturnCode.General.Default.OK)
                        {
                            if (usageCount != DBNull.Value)
                            {
                                retVal = ((int)usageCount > 0);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_SqlDataReader != null)
                    {
                        mob_SqlDataReader.Close();
                        mob_SqlDataReader = null;
                    }
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Saves which metaprofile is the current one
        /// </summary>
        /// <returns></returns>
        public static bool SaveCurrentMetaProfile(int _UserID, int _MetaProfileID)
        {
            // Loads the user's session row, sets its LogsheetMetaProfile to the given ID or to
            // NULL for IDs of 0 or less, and saves; a non-positive user ID does nothing and
            // returns false.
            bool retVal = false;
            UserSessionProfiles userSessionProfiles = null;

            try
            {
                if (_UserID > 0)
                {
                    userSessionProfiles = new UserSessionProfiles();
                    userSessionProfiles.UserID.Value = _UserID;
                    userSessionProfiles.LoadFromDB(false);

                    // IDs of 0 or less clear the current logsheet profile instead of storing them.
                    if (_MetaProfileID > 0)
                    {
                        userSessionProfiles.LogsheetMetaProfile.Value = _MetaProfileID;
                    }
                    else
                    {
                        userSessionProfiles.LogsheetMetaProfile.SetToNull();
                        userSessionProfiles.LogsheetMetaProfile.WasChanged = true;
                    }
                    retVal = userSessionProfiles.SaveIntoDB(false);
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retVal;
        }

        /// <summary>
        /// Get the logsheet profile which is the last one selected (current one)
        /// </summary>
        /// <returns></returns>
        public static LogsheetMetaProfile LoadCurrentMetaProfile(int _UserID)
        {
            // Joins the user's session row to its logsheet profile. Returns the first match, a
            // blank LogsheetMetaProfile when no row matches, or null on a failed query, an
            // exception or a non-positive user ID.
            string sqlQuery = "";
            List<LogsheetMetaProfile> retList = null;
            LogsheetMetaProfile ret = null;
            try
            {
                if (_UserID > 0)
                {
                    sqlQuery = "SELECT LogsheetMetaProfile.* FROM LogsheetMetaProfile, UserSessionProfiles WHERE UserSessionProfiles.UserID = @1 AND LogsheetMetaProfile.ID = UserSessionProfiles.LogsheetMetaProfile;";
                    retList = new List<LogsheetMetaProfile>();
                    ret = new LogsheetMetaProfile();
                    // The blank object created above is also the template for the select, and it
                    // is what is returned when the list comes back empty.
                    if (ret.SelectFromDB<LogsheetMetaProfile>(sqlQuery, new object[] { _UserID }, false, out retList) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (retList != null && retList.Count > 0)
                        {
                            ret = retList[0];
                        }
                    }
                    else
                    {
                        ret = null;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// Duplicate a profile
        /// </summary>
        /// <param name="_Profile"></param>
        /// <param name="_NewName"></param>
        /// <returns></returns>
        public static int DuplicateProfile(Profile _Profile, string _NewName)
        {
            // Copies the profile with a null ID, the new name and a new GUID, saves it, then
            // copies its field links and profile-specific combo values in one batch. Returns the
            // new ID, or -1 when the source is null or has no positive ID.
            int returnValue = 0;
            Profile mob_Profile = null;
            string sqlQuery = string.Empty;
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
            int profId = -1;

            try
            {
                if (_Profile != null && _Profile.ID.IsNull == false && _Profile.ID.Value > 0)
                {
                    // The copy keeps every other value of the source, such as Default and
                    // ToBeDeleted.
                    mob_Profile = (Profile)_Profile.Clone();
                    mob_Profile.ID.Value = -1;
                    mob_Profile.ID.IsNull = true;
                    mob_Profile.Name.Value = _NewName;
                    mob_Profile.Guid.Value = Guid.NewGuid();

                    if (mob_Profile.SaveIntoDB(false))
                    {
                        // Shared combo values with NULL ProfileID are not copied; a copied link
                        // with UseSpecificFieldValues false reads that shared list the same way as
                        // the source.
                        sqlQuery = "INSERT INTO ProfileUFs SELECT @1, UFProfileDefinitionID, DisplayOrder, UseSpecificFieldValues FROM ProfileUFs WHERE ProfileID = @2; " +
                                    "INSERT INTO UFComboFieldValue SELECT UFID, @1, Value, [Order] FROM UFComboFieldValue WHERE ProfileID = @2; ";

                        mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DuplicateProfile", m_LogType);
                        mb_IpRemoteDb.Insert(out returnValue, sqlQuery, mob_Profile.ID.Value, _Profile.ID.Value);
                    }
                    // The ID is read from the copy after the save attempt.
                    profId = mob_Profile.ID.Value;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return profId;
        }

        /// <summary>
        /// Delete a profile (soft delete)
        /// </summary>
        /// <param name="_Profile"></param>
        /// <returns></returns>
        public static bool DeleteProfile(Profile _Profile)
        {
            // A null profile gives false; the row stays in the database with ToBeDeleted set and
            // Default cleared.
            bool retVal = false;
            try
            {
                if (_Profile != null)
                {
                    _Profile.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.YES;
                    _Profile.Default.Value = false; // to be sure default is not take into account
                    retVal = _Profile.SaveIntoDB(false);
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retVal;
        }

        /// <summary>
        /// UnDelete a profile (soft delete)
        /// </summary>
        /// <param name="_Profile"></param>
        /// <returns></returns>
        public static bool UnDeleteProfile(Profile _Profile)
        {
            // Clears ToBeDeleted and saves; Default is not restored.
            bool retVal = false;
            try
            {
                if (_Profile != null)
                {
                    _Profile.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.NO;
                    retVal = _Profile.SaveIntoDB(false);
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retVal;
        }

        /// <summary>
        /// Delete a profile permanently
        /// All profiles uf are deleted
        /// All reference in usersessionProfiles are deleted
        /// If all is ok the profile is deleted permanently
        /// </summary>
        /// <param name="_Profile"></param>
        /// <returns></returns>
        public static bool DeletePermanentProfile(Profile _Profile)
        {
            // Order matters: field links and current values go first, then session references,
            // then the profile row, and each step runs only when the previous one succeeded.
            int returnValue = 0;
            bool retVal = false;
            ProfileUFs mob_ProfileUFs = null;
            CurrentUFValues mob_CurrentUFValues = null;
            try
            {
                if (_Profile != null)
                {
                    mob_ProfileUFs = new ProfileUFs();
                    mob_ProfileUFs.ProfileID.Value = _Profile.ID.Value;
                    // Removes every ProfileUFs link of the profile before the profile row itself.
                    retVal = mob_ProfileUFs.DeleteFromDB(out returnValue);
                    if (retVal)
                    {
                        mob_CurrentUFValues = new CurrentUFValues();
                        mob_CurrentUFValues.ProfileID.Value = _Profile.ID.Value;
                        retVal = mob_CurrentUFValues.DeleteFromDB(out returnValue);
                    }
                    if (retVal)
                    {
                        string sqlQuery = "";
                        CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
                        try
                        {
                            mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DeletePermanentProfile", m_LogType);
                            // Clears the Asset, Playlist, TimeLine and Edit session references;
                            // other session columns are not touched here.
                            sqlQuery = "UPDATE UserSessionProfiles SET AssetProfile = NULL WHERE AssetProfile = @1; " +
                                    "UPDATE UserSessionProfiles SET PlaylistProfile = NULL WHERE PlaylistProfile = @1; " +
                                    "UPDATE UserSessionProfiles SET TimeLineProfile = NULL WHERE TimeLineProfile = @1; " +
                                    "UPDATE UserSessionProfiles SET EditProfile = NULL WHERE EditProfile = @1; ";

                            if (mb_IpRemoteDb.Update(out returnValue, sqlQuery, _Profile.ID.Value) != TorvoLinReturnCode.General.Default.OK)
                            {
                                retVal = false;
                            }
                        }
                        catch (Exception Ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, Ex);
                            retVal = false;
                        }
                        finally
                        {
                            try
                            {
                                if (mb_IpRemoteDb != null)
                                {
                                    mb_IpRemoteDb.Destroy();
                                    mb_IpRemoteDb = null;
                                }
                            }
                            catch (Exception Ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, Ex);
                            }
                        }
                    }
                    // The profile row is deleted last, after nothing in the earlier steps failed.
                    if (retVal)
                    {
                        _Profile.ID.WasChanged = true;
                        // Finally delete profile
                        retVal = _Profile.DeleteFromDB(out returnValue);
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retVal;
        }

        /// <summary>
        /// Get one profile
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_ObjectID"></param>
        /// <returns></returns>
        public static Profile GetProfile(CIPRemoteConstants.ProfileType _Type, int _ObjectID)
        {
            // Finds the profile of one object through the object table's ProfileID; @@ is replaced
            // by the table for the type, e.g. LOG gives 'SELECT Profile.* FROM Profile, Log WHERE
            // Profile.ID = Log.ProfileID AND Log.ID = @1'.
            Profile retVal = null;
            string strSQL = "SELECT Profile.* FROM Profile, @@ WHERE Profile.ID = @@.ProfileID AND @@.ID = @1";
            List<Profile> retList;

            try
            {
                switch (_Type)
                {
                    case CIPRemoteConstants.ProfileType.ASSET: strSQL = strSQL.Replace("@@", "Asset"); break;
                    case CIPRemoteConstants.ProfileType.LOG: strSQL = strSQL.Replace("@@", "Log"); break;
                    case CIPRemoteConstants.ProfileType.LOGSHEET: strSQL = strSQL.Replace("@@", "Logsheet"); break;
                    case CIPRemoteConstants.ProfileType.PLAYLIST: strSQL = strSQL.Replace("@@", "Playlist"); break;
                    case CIPRemoteConstants.ProfileType.TIMELINE: strSQL = strSQL.Replace("@@", "TimeLine"); break;
                    case CIPRemoteConstants.ProfileType.EDIT: strSQL = strSQL.Replace("@@", "Edit"); break;
                    case CIPRemoteConstants.ProfileType.DC_PRODUCTION: strSQL = strSQL.Replace("@@", "DC_Production"); break;

                    case CIPRemoteConstants.ProfileType.PROFILE:
                    case CIPRemoteConstants.ProfileType.SCRIPT:
                    default:
                        strSQL = "";
                        break;
                }
                // PROFILE, SCRIPT and other types return null. A failed query or a result that is
                // not exactly one row returns the empty Profile created below, while a match
                // without fields or an exception returns null.
                if (strSQL != "")
                {
                    retVal = new Profile();
                    retList = new List<Profile>();
                    // The field list is loaded separately, so a returned profile carries its
                    // fields with their definitions and combo values.
                    if (retVal.SelectFromDB<Profile>(strSQL, new object[] { _ObjectID }, false, out retList) == TorvoLinReturnCode.General.Default.OK && retList != null && retList.Count == 1)
                    {
                        retVal = retList[0];
                        retVal.ProfileUFs = GetUserFieldsForProfile(retVal.ID.Value);
                        if (retVal.ProfileUFs == null)
                        {
                            retVal = null;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
                retVal = null;
            }
            return retVal;
        }

        /// <summary>
        /// Get the list of all existing profiles
        /// </summary>
        /// <returns></returns>
        public static List<Profile> GetProfiles()
        {
            // Only profiles not marked for deletion.
            return GetProfiles(true);
        }


        /// <summary>
        /// Get the list of all existing profiles
        /// </summary>
        /// <param name="_OnlyActive"></param>
        /// <returns></returns>
        public static List<Profile> GetProfiles(bool _OnlyActive)
        {
            // Returns profiles ordered by name ascending, filtered on ToBeDeleted NO when
            // _OnlyActive is set; the empty list created first is returned if the query throws.
            Profile mob_Profile = null;
            List<Profile> retValue = null;
            orderBy<Profile> orderByName = null;
            try
            {
                mob_Profile = new Profile();
                retValue = new List<Profile>();
                // Get all  active profiles
                if (_OnlyActive)
                {
                    mob_Profile.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.NO;
                }

                // The order-by refers to the template object's Name field, so sorting happens in
                // the database query.
                orderByName = new orderBy<Profile>();
                orderByName.Add(mob_Profile, mob_Profile.Name, OrderType.ASC);

                retValue = mob_Profile.SelectFromDB<Profile>(false, orderByName);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retValue;
        }

        /// <summary>
        /// Delete all profile UF link to a profile
        /// </summary>
        /// <param name="profileID"></param>
        /// <returns></returns>
        public static bool DeleteAllUFOfProfile(int profileID)
        {
            // Removes every field link of the profile; the definitions, columns and combo values
            // stay. A non-positive ID gives false.
            int returnValue = 0;
            bool retVal = false;
            ProfileUFs mob_ProfileUFs = null;
            try
            {
                if (profileID > 0)
                {
                    mob_ProfileUFs = new ProfileUFs();
                    mob_ProfileUFs.ProfileID.Value = profileID;
                    retVal = mob_ProfileUFs.DeleteFromDB(out returnValue);
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retVal;
        }

        /// <summary>
        /// Get the userFields for the given profile
        /// </summary>
        /// <param name="_ProfileID"></param>
        /// <returns></returns>
        public static List<ProfileUFs> GetUserFieldsForProfile(int _ProfileID)
        {
            // Loads the profile's links ordered by DisplayOrder, attaches each link's definition
            // from a second join query, then fills combo lists and a default date; returns null
            // when the profile has no links or an exception occurs.
            string sqlQuery = "";
            ProfileUFs mob_ProfileUFs = null;
            List<ProfileUFs> retValue = null;
            UFProfileDefinition mob_UFProfileDefinition = null;
            List<UFProfileDefinition> UFDefs = null;
            try
            {
                mob_ProfileUFs = new ProfileUFs();
                mob_ProfileUFs.ProfileID.Value = _ProfileID;

                orderBy<ProfileUFs> orderByName = new orderBy<ProfileUFs>();
                orderByName.Add(mob_ProfileUFs, mob_ProfileUFs.DisplayOrder, OrderType.ASC);
                // The template's ProfileID restricts the select to this profile's links.
                retValue = mob_ProfileUFs.SelectFromDB<ProfileUFs>(false, orderByName);

                if (retValue != null && retValue.Count > 0)
                {
                    mob_UFProfileDefinition = new UFProfileDefinition();

                    UFDefs = new List<UFProfileDefinition>();
                    // Same ORDER BY as the links, but the pairing below searches by ID rather than
                    // relying on the two orders matching.
                    sqlQuery = "SELECT UFProfileDefinition.* FROM UFProfileDefinition, ProfileUFs WHERE UFProfileDefinition.ID = ProfileUFs.UFProfileDefinitionID AND ProfileUFs.ProfileID = @1 ORDER BY ProfileUFs.DisplayOrder;";
                    if (mob_UFProfileDefinition.SelectFromDB<UFProfileDefinition>(sqlQuery, new object[] { _ProfileID }, false, out UFDefs) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Link UFDef to ProfileUFs
                        int j = retValue.Count;
                        // A linear search per link finds the definition with the same ID, e.g.
                        // links to IDs 7 and 3 against definitions 3 and 7 are paired correctly.
                        for (int i = 0; i < j; i++)
                        {
                            int k = 0;
                            for (; k < UFDefs.Count
                                && retValue[i].UFProfileDefinitionID.Value != UFDefs[k].ID.Value; k++) ;
                            if (k < UFDefs.Count && retValue[i].UFProfileDefinitionID.Value == UFDefs[k].ID.Value)
                            {
                                retValue[i].UFProfileDefinition = UFDefs[k];
                            }
                            // Each link is marked as stored in the database, even when no
                            // definition matched.
                            retValue[i].IsInProfileInDB = true;
                        }
                    }
                    // Get values for combos
                    for (int z = 0; z < retValue.Count; z++)
                    {
                        // Only COMBO fields load value lists; DATE fields without a value get the
                        // default date below.
                        if (retValue[z].UFProfileDefinition.FieldType.Value == CIPRemoteConstants.UFType.COMBO)
                        {
                            // Get ComboValues
                            string sqlQuerycomboVal = "SELECT * from UFComboFieldValue where UFID = @1 ";
                            List<object> comboParameters = new List<object>();
                            comboParameters.Add(retValue[z].UFProfileDefinitionID.Value);
                            UFComboFieldValue mob_UFComboFieldValue = new UFComboFieldValue();
                            mob_UFComboFieldValue.UFID.Value = retValue[z].UFProfileDefinitionID.Value;
                            // Profile-specific values are read when UseSpecificFieldValues is
                            // true, else the shared ones with NULL ProfileID, sorted by [Order].
                            if (retValue[z].UseSpecificFieldValues.IsNull == false && retValue[z].UseSpecificFieldValues.Value == true)
                            {
                                mob_UFComboFieldValue.ProfileID.Value = retValue[z].ProfileID.Value;
                                comboParameters.Add(retValue[z].ProfileID.Value);
                                sqlQuerycomboVal += " AND ProfileID = @2 ";
                            }
                            else
                            {
                                sqlQuerycomboVal += " AND ProfileID IS NULL ";
                                mob_UFComboFieldValue.ProfileID.SetToNull();
                                mob_UFComboFieldValue.ProfileID.WasChanged = true;
                            }
                            sqlQuerycomboVal += "ORDER BY [Order];";
                            List<UFComboFieldValue> retComboValues = new List<UFComboFieldValue>();
                            mob_UFComboFieldValue.SelectFromDB<UFComboFieldValue>(sqlQuerycomboVal, comboParameters.ToArray(), false, out retComboValues);
                            retValue[z].UFComboFieldValueList = retComboValues;
                        }
                        // For type date if value is Null or empty need to set a value
                        // because of a bug when madnatory userfield and no value in the data fields
                        // If value in date obj is null then gui is not refresh with nowdate but a message know appear telling that the field is mandatory
                        else if (retValue[z].UFProfileDefinition.FieldType.Value == CIPRemoteConstants.UFType.DATE
                            && retValue[z].Value.IsNull == true)
                        {
                            // 1970-01-01 is the marker for no date: SaveValues skips it and
                            // LoadValues produces it for NULL columns, so it round-trips as no
                            // value.
                            DateTime tempDt = new DateTime(1970, 1, 1);
                            retValue[z].Value.Value = CUtil.DateTimeToDateString(tempDt);
                        }
                    }
                }
                else
                {
                    retValue = null;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retValue;
        }

        /// <summary>
        /// Get all profile linked with a user field
        /// </summary>
        /// <param name="_UFProfileDefinitionID"></param>
        /// <returns></returns>
        public static List<Profile> GetProfilesForUserField(int _UFProfileDefinitionID)
        {
            // All profiles linked to the definition, soft-deleted ones included; null for a
            // non-positive ID, a failed query or an exception.
            string sqlQuery = "";
            Profile mob_Profile = null;
            List<Profile> retValue = null;

            try
            {
                if (_UFProfileDefinitionID > 0)
                {
                    sqlQuery = "SELECT Profile.* FROM Profile, ProfileUFs WHERE Profile.ID = ProfileUFs.ProfileID AND UFProfileDefinitionID = @1; ";

                    mob_Profile = new Profile();
                    retValue = new List<Profile>();
                    if (mob_Profile.SelectFromDB<Profile>(sqlQuery, new object[] { _UFProfileDefinitionID }, false, out retValue) != TorvoLinReturnCode.General.Default.OK)
                        retValue = null;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retValue;
        }

        /// <summary>
        /// Get the number of user fields know for a profile
        /// </summary>
        /// <param name="_ProfileID"></param>
        /// <returns></returns>
        public static int GetNumberOfUserFieldsForProfile(int _ProfileID)
        {
            // Number of link rows of the profile; 0 on failure.
            CIpRemoteDb.CIpRemoteDb mob_IpRemoteDb = null;
            int res = 0;
            object resTemp = null;
            try
            {
                mob_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetNumberOfUserFieldsForProfile", m_LogType);
                if (mob_IpRemoteDb.Scalar(ref resTemp, "SELECT Count(0) FROM ProfileUFs WHERE ProfileID=@1", _ProfileID) == TorvoLinReturnCode.General.Default.OK && resTemp != null && resTemp != DBNull.Value && resTemp is int)
                {
                    res = (int)resTemp;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_IpRemoteDb != null)
                    {
                        mob_IpRemoteDb.Destroy();
                        mob_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return res;
        }


        /// <summary>
        /// Set the default profile
        /// </summary>
        /// <param name="_ProfileID"></param>
        public static void SetDefaultProfile(int _ProfileID)
        {
            // Does nothing for a non-positive ID or without a connection; update errors are
            // logged.
            CIpRemoteDb.CIpRemoteDb mob_IpRemoteDb = null;
            int nbRows = -1;
            string strSQL = "";

            try
            {
                if (_ProfileID > 0)
                {
                    mob_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("SetDefaultProfile", m_LogType);

                    if (mob_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        // Two statements in one batch: every profile's Default becomes false, then
                        // only the given one true, so at most one default remains; @1 is false, @2
                        // true and @3 the ID.
                        strSQL = "UPDATE Profile SET [Default] = @1; UPDATE Profile SET [Default] = @2 WHERE ID = @3; ";
                        if (mob_IpRemoteDb.Update(out nbRows, strSQL, false, true, _ProfileID) != TorvoLinReturnCode.General.Default.OK)
                        {
                            Log.CLog.Log.AddError(m_LogType, "MetaData - SetDefaultProfile - Error : Update not OK");
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_IpRemoteDb != null)
                    {
                        mob_IpRemoteDb.Destroy();
                        mob_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
        }

        /// <summary>
        /// remove all default profiles 
        /// </summary>
        public static void RemoveDefaultProfile()
        {
            // Sets Default to false on all profiles, leaving none as default.
            CIpRemoteDb.CIpRemoteDb mob_IpRemoteDb = null;
            int nbRows = -1;
            string strSQL = "";

            try
            {
                mob_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("SetDefaultProfile", m_LogType);

                if (mob_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    strSQL = "UPDATE Profile SET [Default] = @1;";
                    if (mob_IpRemoteDb.Update(out nbRows, strSQL, false) != TorvoLinReturnCode.General.Default.OK)
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - RemoveDefaultProfile - Error : Update not OK");
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_IpRemoteDb != null)
                    {
                        mob_IpRemoteDb.Destroy();
                        mob_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
        }

        /// <summary>
        /// Get all the possible value for a specific UF
        /// </summary>
        /// <param name="_UFProfileDefinitionID"></param>
        /// <returns></returns>
        public static List<string> GetAllPossibleValues(int _UFProfileDefinitionID)
        {
            // Distinct values across every profile-specific and shared list of the definition,
            // sorted by value rather than by [Order]; null for a non-positive ID or a failed
            // query.
            string mstr_SqlQuery = "";
            List<string> mob_ReturnValue = null;
            CIpRemoteDb.CIpRemoteDb mob_IpRemoteDb = null;
            SqlDataReader mob_SqlDataReader = null;
            try
            {
                if (_UFProfileDefinitionID > 0)
                {
                    // DISTINCT merges equal texts from different lists into one entry.
                    mstr_SqlQuery = "SELECT DISTINCT [Value] FROM UFComboFieldValue WHERE UFID = @1 ORDER BY [Value];";
                    mob_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAllPossibleValues", m_LogType);
                    if (mob_IpRemoteDb.Select(ref mob_SqlDataReader, mstr_SqlQuery, _UFProfileDefinitionID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        mob_ReturnValue = new List<string>();
                        while (mob_SqlDataReader.Read())
                        {
                            mob_ReturnValue.Add(mob_SqlDataReader.GetString(0));
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_SqlDataReader != null)
                    {
                        mob_SqlDataReader.Close();
                        mob_SqlDataReader = null;
                    }
                    if (mob_IpRemoteDb != null)
                    {
                        mob_IpRemoteDb.Destroy();
                        mob_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return mob_ReturnValue;
        }

        /// <summary>
        /// Get all the possible value for a specific UF
        /// </summary>
        /// <param name="_ProfileUFs"></param>
        /// <returns></returns>
        public static List<string> GetAllPossibleValues(ProfileUFs _ProfileUFs)
        {
            // A link without ProfileID asks for the shared list through -1; a ProfileID of 0 makes
            // the called overload return null.
            List<string> mob_ReturnValue = null;
            try
            {
                if (_ProfileUFs != null)
                {
                    if (_ProfileUFs.ProfileID.IsNull == false)
                    {
                        mob_ReturnValue = GetAllPossibleValues(_ProfileUFs.ProfileID.Value, _ProfileUFs.UFProfileDefinitionID.Value);
                    }
                    else
                    {
                        mob_ReturnValue = GetAllPossibleValues(-1, _ProfileUFs.UFProfileDefinitionID.Value);
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return mob_ReturnValue;
        }

        /// <summary>
        /// Get all the possible value for a specific UF
        /// </summary>
        /// <param name="_ProfileID"></param>
        /// <param name="_UFProfileDefinitionID"></param>
        /// <returns></returns>
        public static List<string> GetAllPossibleValues(int _ProfileID, int _UFProfileDefinitionID)
        {
            // ProfileID picks the list: a positive value gives that profile's values, any negative
            // value the shared values with NULL ProfileID, and 0 gives null without querying.
            // Values come back in [Order].
            string mstr_SqlQuery = "";
            List<string> mob_ReturnValue = null;
            List<UFComboFieldValue> mob_UFComboFieldValues = null;
            UFComboFieldValue mob_UFComboFieldValueTemp = null;
            List<object> mob_Parameters = null;
            try
            {
                if (_UFProfileDefinitionID > 0)
                {
                    mob_Parameters = new List<object>();
                    mob_Parameters.Add(_UFProfileDefinitionID);
                    mstr_SqlQuery = "SELECT * FROM UFComboFieldValue WHERE UFID = @1 ";
                    // Parameter @2 is added only for a positive profile, so the list and the query
                    // text stay in step.
                    if (_ProfileID > 0)
                    {
                        mob_Parameters.Add(_ProfileID);
                        mstr_SqlQuery += " AND ProfileID = @2 ";
                    }
                    else if (_ProfileID == 0)
                        return mob_ReturnValue;
                    else
                        mstr_SqlQuery += " AND ProfileID IS NULL ";
                    mstr_SqlQuery += " ORDER BY [Order]; ";
                    mob_UFComboFieldValues = new List<UFComboFieldValue>();
                    mob_UFComboFieldValueTemp = new UFComboFieldValue();
                    if (mob_UFComboFieldValueTemp.SelectFromDB<UFComboFieldValue>(mstr_SqlQuery, mob_Parameters.ToArray(), false, out mob_UFComboFieldValues) == TorvoLinReturnCode.General.Default.OK
                        && mob_UFComboFieldValues != null)
                    {
                        mob_ReturnValue = new List<string>();
                        int j = mob_UFComboFieldValues.Count;
                        for (int i = 0; i < j; i++)
                        {
                            mob_ReturnValue.Add(mob_UFComboFieldValues[i].Value.Value);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return mob_ReturnValue;
        }


        /// <summary>
        /// Get all the possible value for a specific UF
        /// </summary>
        /// <param name="_ProfileID"></param>
        /// <param name="_UFProfileDefinitionID"></param>
        /// <returns></returns>
        public static List<UFComboFieldValue> GetAllPossibleValuesDO(int _ProfileID, int _UFProfileDefinitionID)
        {
            // Same selection rules as GetAllPossibleValues(int, int), returning the data objects;
            // null on failure or for ProfileID 0.
            string mstr_SqlQuery = "";
            List<UFComboFieldValue> mob_ReturnValue = null;
            UFComboFieldValue mob_UFComboFieldValueTemp = null;
            List<object> mob_Parameters = null;
            try
            {
                if (_UFProfileDefinitionID > 0)
                {
                    mob_Parameters = new List<object>();
                    mob_Parameters.Add(_UFProfileDefinitionID);
                    mstr_SqlQuery = "SELECT * FROM UFComboFieldValue WHERE UFID = @1 ";
                    if (_ProfileID > 0)
                    {
                        mob_Parameters.Add(_ProfileID);
                        mstr_SqlQuery += " AND ProfileID = @2 ";
                    }
                    else if (_ProfileID == 0)
                        return mob_ReturnValue;
                    else
                        mstr_SqlQuery += " AND ProfileID IS NULL ";
                    mstr_SqlQuery += " ORDER BY [Order]; ";
                    mob_ReturnValue = new List<UFComboFieldValue>();
                    mob_UFComboFieldValueTemp = new UFComboFieldValue();
                    if (mob_UFComboFieldValueTemp.SelectFromDB<UFComboFieldValue>(mstr_SqlQuery, mob_Parameters.ToArray(), false, out mob_ReturnValue) != TorvoLinReturnCode.General.Default.OK)
                        mob_ReturnValue = null;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return mob_ReturnValue;
        }

        /// <summary>
        /// Clear all possible values of specific uf and profile
        /// </summary>
        /// <param name="_ProfileUFs"></param>
        /// <returns></returns>
        public static bool ClearAllPossibleValues(ProfileUFs _ProfileUFs)
        {
            // A null or non-positive ProfileID clears the shared list through -1.
            bool mb_ReturnValue = false;
            try
            {
                if (_ProfileUFs != null)
                {
                    if (_ProfileUFs.ProfileID.IsNull == true || _ProfileUFs.ProfileID.Value <= 0)
                    {
                        mb_ReturnValue = ClearAllPossibleValues(-1, _ProfileUFs.UFProfileDefinitionID.Value);
                    }
                    else
                    {
                        mb_ReturnValue = ClearAllPossibleValues(_ProfileUFs.ProfileID.Value, _ProfileUFs.UFProfileDefinitionID.Value);
                    }

                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return mb_ReturnValue;
        }



        /// <summary>
        /// Clear all possible values of specific uf and profile
        /// </summary>
        /// <param name="_ProfileID"></param>
        /// <param name="_UFProfileDefinitionID"></param>
        /// <returns></returns>
        public static bool ClearAllPossibleValues(int _ProfileID, int _UFProfileDefinitionID)
        {
            // Deletes the combo values of one list and returns true when the delete ran.
            int rowsAffected = -1;
            bool retValue = false;
            string sqlString = string.Empty;
            List<object> mob_Parameters = null;
            CIpRemoteDb.CIpRemoteDb mob_IpRemoteDb = null;

            try
            {
                mob_Parameters = new List<object>();
                mob_Parameters.Add(_UFProfileDefinitionID);
                sqlString = "DELETE FROM UFComboFieldValue WHERE UFID = @1 ";
                // Only -1 means the shared list; any other value, 0 included, is used as a
                // ProfileID, e.g. -2 deletes rows whose ProfileID is -2.
                if (_ProfileID == -1)
                {
                    sqlString += "AND ProfileID IS NULL; ";
                }
                else
                {
                    mob_Parameters.Add(_ProfileID);
                    sqlString += "AND ProfileID = @2; ";
                }

                mob_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("ClearAllPossibleValues", m_LogType);

                // Delete all exising ComboValues
                if (mob_IpRemoteDb.Delete(out rowsAffected, sqlString, mob_Parameters.ToArray()) == TorvoLinReturnCode.General.Default.OK)
                {
                    retValue = true;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_IpRemoteDb != null)
                    {
                        mob_IpRemoteDb.Destroy();
                        mob_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Get the value of a specific ProfileUF
        /// Convert it correctly regarding the FieldType
        /// </summary>
        /// <param name="_ProfileUF"></param>
        /// <returns></returns>
        private static object GetValueForUFDefinition(ProfileUFs _ProfileUF)
        {
            // Converts the stored text to the value bound as a SQL parameter: INTEGER gives an int
            // or null when blank, DATE a DateTime with 1970-01-01 when blank, TIMECODE a long with
            // 0 when blank or "8", and other types the text or an empty string. A conversion
            // error, e.g. 'abc' for INTEGER, is logged and yields null.
            object ret = null;
            try
            {
                switch (_ProfileUF.UFProfileDefinition.FieldType.Value)
                {
                    case CIPRemoteConstants.UFType.INTEGER:
                        if (_ProfileUF.Value.Value == null || _ProfileUF.Value.Value.Trim() == "")
                        {
                            ret = null;
                        }
                        else
                        {
                            ret = Convert.ToInt32(_ProfileUF.Value.Value);
                        }
                        break;
                    case CIPRemoteConstants.UFType.DATE:
                        DateTime res;
                        if (_ProfileUF.Value.Value.Trim() == "")
                        {
                            // A blank date becomes the 1970-01-01 marker, which SaveValues then
                            // leaves out.
                            res = new DateTime(1970, 1, 1);
                        }
                        else
                        {
                            RenlaNix.CUtilities.CUtil.DateStringToDateTime(_ProfileUF.Value.Value, out res);
                        }
                        ret = res;
                        break;

                    case CIPRemoteConstants.UFType.TIMECODE:
                        // A null, blank or "8" value is stored as 0; any other text must parse as
                        // a long.
                        if (_ProfileUF.Value.Value == null || _ProfileUF.Value.Value.Trim() == "" || _ProfileUF.Value.Value.Trim() == "8")
                        {
                            ret = 0;
                        }
                        else
                        {
                            ret = Convert.ToInt64(_ProfileUF.Value.Value);
                        }
                        break;
                    default:
                        if (_ProfileUF.Value.Value == null)
                        {
                            ret = "";
                        }
                        else
                        {
                            ret = _ProfileUF.Value.Value;
                        }
                        break;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return ret;
        }

        /// <summary>
        /// Delete old values associated to an object
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_ObjectID"></param>
        /// <returns></returns>
        internal static bool DeleteOldValues(CIPRemoteConstants.ProfileType _Type, int _ObjectID)
        {
            // Lists all user tables with the type's UF prefix and deletes the object's rows from
            // each in one batch; false for types without tables, when no table exists or when the
            // delete fails.
            int rowsAffected = -1;
            bool retValue = false;
            string sqlString = "";
            List<string> tables = null;
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
            SqlDataReader mob_SqlDataReader = null;

            try
            {
                mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DeleteOldValues", m_LogType);

                // The $ escape makes the underscore literal, so 'UFLog$_%' matches UFLog_ followed
                // by anything but not UFLogsheet tables.
                switch (_Type)
                {
                    case CIPRemoteConstants.ProfileType.ASSET: sqlString = "SELECT [name] FROM sysobjects WHERE xtype = 'U' AND name LIKE 'UFAsset$_%' ESCAPE '$' ORDER BY [name];"; break;
                    case CIPRemoteConstants.ProfileType.LOG: sqlString = "SELECT [name] FROM sysobjects WHERE xtype = 'U' AND name LIKE 'UFLog$_%' ESCAPE '$' ORDER BY [name];"; break;
                    case CIPRemoteConstants.ProfileType.LOGSHEET: sqlString = "SELECT [name] FROM sysobjects WHERE xtype = 'U' AND name LIKE 'UFLogsheet$_%' ESCAPE '$' ORDER BY [name];"; break;
                    case CIPRemoteConstants.ProfileType.PLAYLIST: sqlString = "SELECT [name] FROM sysobjects WHERE xtype = 'U' AND name LIKE 'UFPlaylist$_%' ESCAPE '$' ORDER BY [name];"; break;
                    case CIPRemoteConstants.ProfileType.TIMELINE: sqlString = "SELECT [name] FROM sysobjects WHERE xtype = 'U' AND name LIKE 'UFTimeline$_%' ESCAPE '$' ORDER BY [name];"; break;
                    case CIPRemoteConstants.ProfileType.EDIT: sqlString = "SELECT [name] FROM sysobjects WHERE xtype = 'U' AND name LIKE 'UFEdit$_%' ESCAPE '$' ORDER BY [name];"; break;
                    case CIPRemoteConstants.ProfileType.DC_PRODUCTION: sqlString = "SELECT [name] FROM sysobjects WHERE xtype = 'U' AND name LIKE 'UFDC_Production$_%' ESCAPE '$' ORDER BY [name];"; break;

                    case CIPRemoteConstants.ProfileType.PROFILE:
                    case CIPRemoteConstants.ProfileType.SCRIPT:
                    default:
                        sqlString = "";
                        break;
                }
                if (sqlString != "" && mb_IpRemoteDb.Select(ref mob_SqlDataReader, sqlString) == TorvoLinReturnCode.General.Default.OK)
                {
                    tables = new List<string>();
                    while (mob_SqlDataReader.Read())
                    {
                        tables.Add(mob_SqlDataReader.GetString(0));
                    }
                    mob_SqlDataReader.Close();
                    mob_SqlDataReader = null;
                    // The same check appears twice; one of them is enough for the empty case.
                    if (tables != null && tables.Count > 0 && tables != null && tables.Count > 0)
                    {
                        sqlString = "";
                        // E.g. LOG with tables UFLog_A and UFLog_B gives 'DELETE FROM UFLog_A
                        // WHERE LogID = @1; DELETE FROM UFLog_B WHERE LogID = @1; '.
                        string strTemp = "DELETE FROM @@ WHERE " + MetadataManager.GetFKName(_Type) + " = @1; ";
                        for (int i = 0; i < tables.Count; i++)
                        {
                            sqlString += strTemp.Replace("@@", tables[i]);
                        }
                        if (sqlString.Trim() != "")
                        {
                            // Delete all existing values
                            if (mb_IpRemoteDb.Delete(out rowsAffected, sqlString, _ObjectID) == TorvoLinReturnCode.General.Default.OK)
                            {
                                retValue = true;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_SqlDataReader != null)
                    {
                        mob_SqlDataReader.Close();
                        mob_SqlDataReader = null;
                    }
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retValue;
        }



        /// <summary>
        /// Save values accordingly to a profile
        /// </summary>
        /// <param name="_Profile"></param>
        /// <param name="_Type"></param>
        /// <param name="_ObjectID"></param>
        internal static bool SaveValues(Profile _Profile, CIPRemoteConstants.ProfileType _Type, int _ObjectID)
        {
            // Opens a connection for the four-argument overload and destroys it; a null profile or
            // field list gives false without connecting.
            bool retVal = false;
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;

            try
            {
                if (_Profile != null && _Profile.ProfileUFs != null)
                {
                    mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("SaveValues", m_LogType);
                    retVal = SaveValues(_Profile, _Type, _ObjectID, mb_IpRemoteDb);
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Save values accordingly to a profile
        /// </summary>
        /// <param name="_Profile"></param>
        /// <param name="_Type"></param>
        /// <param name="_ObjectID"></param>
        internal static bool SaveValues(Profile _Profile, CIPRemoteConstants.ProfileType _Type, int _ObjectID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            int rowsAffected = 0;
            bool retVal = false;
            string sqlString = "";
            List<string> tables = null;
            List<object> mob_Parameters = null;
            Dictionary<string, string> querys = null;
            SqlDataReader mob_SqlDataReader = null;

            try
            {
                // Replaces the object's values: deletes its rows from every table used by the
                // profile's fields, then inserts one row per table with all non-null field values,
                // on the caller's connection. Returns the result of the insert.
                if (_Profile != null && _Profile.ProfileUFs != null)
                {
                    // Get list of tables to update
                    tables = new List<string>();
                    // Distinct table names for this type in first-seen order; fields whose
                    // definition gives no table name are left out.
                    string tableName = "";
                    foreach (ProfileUFs prof in _Profile.ProfileUFs)
                    {
                        tableName = prof.UFProfileDefinition.GetTableNameForType(_Type);
                        if (tableName != "" && tables.Contains(tableName) == false)
                        {
                            tables.Add(tableName);
                        }
                    }
                    // Construct query for deletion
                    if (tables != null && tables.Count > 0)
                    {
                        sqlString = "";
                        // One DELETE per table keyed by the type's foreign-key column, all bound
                        // to the object ID in @1.
                        string strTemp = "DELETE FROM @@ WHERE " + MetadataManager.GetFKName(_Type) + " = @1; ";
                        for (int i = 0; i < tables.Count; i++)
                        {
                            sqlString += strTemp.Replace("@@", tables[i]);
                        }
                        if (sqlString.Trim() != "")
                        {
                            // Delete all existing values
                            _IpRemoteDb.Delete(out rowsAffected, sqlString, _ObjectID);
                        }
                    }
                    // Construct sql query for isertion
                    if (tables != null && tables.Count > 0)
                    {
                        mob_Parameters = new List<object>();
                        querys = new Dictionary<string, string>();
                        // Template per table: INSERT INTO T (FK, @@2) Values (@1, @@3). Each field
                        // puts its column before @@2 and its parameter before @@3, and the markers
                        // are removed at the end. E.g. fields C1 and C2 in table T for a log:
                        // parameters [id, v1, v2] and 'INSERT INTO T (LogID, C1, C2) Values (@1,
                        // @2, @3);'. Numbers go on across tables, since one parameter list serves
                        // the whole batch.
                        string strTemp = "INSERT INTO @@1 (" + MetadataManager.GetFKName(_Type) + ", @@2) Values (@1, @@3); ";

                        mob_Parameters.Add(_ObjectID);
                        for (int i = 0; i < tables.Count; i++)
                        {
                            querys.Add(tables[i].Trim(), strTemp.Replace("@@1", tables[i].Trim()));
                        }

                        int j = _Profile.ProfileUFs.Count;
                        for (int i = 0; i < j; i++)
                        {
                            if (_Profile.ProfileUFs[i] != null)
                            {
                                object value = GetValueForUFDefinition(_Profile.ProfileUFs[i]);
                                // Null values, from a blank INTEGER or a failed conversion, are
                                // left out, so that column is missing from the INSERT and stays
                                // NULL; a table whose fields are all left out still gets a row
                                // holding only the object ID.
                                if (value != null)
                                {
                                    // The 1970-01-01 marker is skipped as well, so a date field
                                    // without a value is stored as NULL.
                                    if (_Profile.ProfileUFs[i].UFProfileDefinition.FieldType.Value == CIPRemoteConstants.UFType.DATE
                                        && value is DateTime
                                        && ((DateTime)value).Year == 1970 && ((DateTime)value).Month == 1 && ((DateTime)value).Day == 1)
                                    {
                                        // skip that because value is default if value was set to 1-1-1970
                                        continue;
                                    }
                                    sqlString = querys[_Profile.ProfileUFs[i].UFProfileDefinition.GetTableNameForType(_Type)];
                                    sqlString = sqlString.Replace(", @@2", ", " + _Profile.ProfileUFs[i].UFProfileDefinition.ColumnName.Value + ", @@2");
                                    mob_Parameters.Add(value);
                                    sqlString = sqlString.Replace(", @@3", ", @" + (mob_Parameters.Count).ToString() + ", @@3");
                                    querys[_Profile.ProfileUFs[i].UFProfileDefinition.GetTableNameForType(_Type)] = sqlString;
                                }
                            }
                        }
                        // Joint all querys and execute
                        j = tables.Count;
                        sqlString = "";
                        for (int i = 0; i < j; i++)
                        {
                            sqlString += querys[tables[i]];
                        }
                        // Removes the leftover markers together with their leading comma, closing
                        // each column list and value list.
                        sqlString = sqlString.Replace(", @@2", "").Replace(", @@3", "");
                        if (_IpRemoteDb.Insert(out rowsAffected, sqlString, mob_Parameters.ToArray()) == TorvoLinReturnCode.General.Default.OK)
                        {
                            retVal = true;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_SqlDataReader != null)
                    {
                        mob_SqlDataReader.Close();
                        mob_SqlDataReader = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Save values accordingly to a profile
        /// </summary>
        /// <param name="_Profile"></param>
        /// <param name="_Type"></param>
        internal static bool SaveValuesAsCurrent(Profile _Profile, CIPRemoteConstants.ProfileType _Type)
        {
            // -1 means no logsheet, so LogsheetID is not set on the rows.
            bool retVal = false;
            try
            {
                retVal = SaveValuesAsCurrent(_Profile, _Type, -1);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retVal;
        }

        /// <summary>
        /// Save values accordingly to a profile
        /// </summary>
        /// <param name="_Profile"></param>
        /// <param name="_Type"></param>
        /// <param name="_LogsheetID"></param>
        internal static bool SaveValuesAsCurrent(Profile _Profile, CIPRemoteConstants.ProfileType _Type, int _LogsheetID)
        {
            // Stores the profile's current field values per user, type and optional logsheet:
            // deletes the matching CurrentUFValues rows, then inserts one row per field with its
            // value or an empty string. Without a profile or fields, only the user's rows of this
            // type are deleted and true is returned.
            bool retVal = false;
            int retDel = 0;
            CurrentUFValues mob_CurrentUFValuesTemp = null;
            ListDataObjectBase mob_CurrentUFValues = new ListDataObjectBase();

            try
            {
                if (_Profile != null && _Profile.ProfileUFs != null)
                {
                    mob_CurrentUFValuesTemp = new CurrentUFValues();
                    mob_CurrentUFValuesTemp.ProfileID.Value = _Profile.ID.Value;
                    mob_CurrentUFValuesTemp.Type.Value = _Type;
                    if (_LogsheetID > 0)
                        mob_CurrentUFValuesTemp.LogsheetID.Value = _LogsheetID;
                    if (UserManager.CUserManager.UserManager.UserID > 0)
                    {
                        mob_CurrentUFValuesTemp.UserID.Value = UserManager.CUserManager.UserManager.UserID;
                    }
                    // The delete runs with the same profile, type, logsheet and user values that
                    // the rows inserted below carry.
                    mob_CurrentUFValuesTemp.DeleteFromDB(out retDel);
                    foreach (ProfileUFs loop_ProfileUFs in _Profile.ProfileUFs)
                    {
                        mob_CurrentUFValuesTemp = new CurrentUFValues();
                        mob_CurrentUFValuesTemp.UFID.Value = loop_ProfileUFs.UFProfileDefinitionID.Value;
                        mob_CurrentUFValuesTemp.ProfileID.Value = _Profile.ID.Value;
                        mob_CurrentUFValuesTemp.Type.Value = _Type;
                        if (_LogsheetID > 0)
                            mob_CurrentUFValuesTemp.LogsheetID.Value = _LogsheetID;
                        if (UserManager.CUserManager.UserManager.UserID > 0)
                        {
                            mob_CurrentUFValuesTemp.UserID.Value = UserManager.CUserManager.UserManager.UserID;
                        }
                        // A null field value is stored as an empty string rather than NULL.
                        if (loop_ProfileUFs.Value.IsNull == false)
                        {
                            mob_CurrentUFValuesTemp.CurrentValue.Value = loop_ProfileUFs.Value.Value;
                        }
                        else
                        {
                            mob_CurrentUFValuesTemp.CurrentValue.Value = "";
                        }
                        mob_CurrentUFValues.Add(mob_CurrentUFValuesTemp);
                    }
                    // An empty field list gives false even though the delete ran.
                    if (mob_CurrentUFValues.Count > 0 && mob_CurrentUFValues.InsertAll() == TorvoLinReturnCode.General.Default.OK)
                    {
                        retVal = true;
                    }
                }
                else
                {
                    // This branch has no profile, so the delete is built from the user and the
                    // type only.
                    mob_CurrentUFValuesTemp = new CurrentUFValues();
                    mob_CurrentUFValuesTemp.UserID.Value = UserManager.CUserManager.UserManager.UserID;
                    mob_CurrentUFValuesTemp.Type.Value = _Type;
                    mob_CurrentUFValuesTemp.DeleteFromDB(out retDel);
                    retVal = true;
                }

            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retVal;
        }

        /// <summary>
        /// Load values accordingly to a profile
        /// </summary>
        /// <param name="_Profile"></param>
        /// <param name="_Type"></param>
        /// <param name="_ObjectID"></param>
        internal static bool LoadValues(Profile _Profile, CIPRemoteConstants.ProfileType _Type, int _ObjectID)
        {
            // Reads one object's stored values: builds a single SELECT across all UF tables of the
            // profile's fields, joined on the object's foreign key, then copies each returned
            // column into the field with the same ColumnName, formatted by type. False when the
            // profile has no fields or the object has no row.
            bool retVal = false;
            string sqlString = "";
            string tmpString = "";
            List<string> tables = null;
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
            SqlDataReader mob_SqlDataReader = null;

            try
            {
                if (_Profile != null && _Profile.ProfileUFs != null && _Profile.ProfileUFs.Count > 0)
                {
                    for (int i = 0; i < _Profile.ProfileUFs.Count; i++)
                    {
                        // Values are cleared first, so fields missing from the result read as
                        // null.
                        _Profile.ProfileUFs[i].Value.Value = "";
                        _Profile.ProfileUFs[i].Value.IsNull = true;
                    }
                    // Get tables into use
                    tables = new List<string>();
                    // E.g. fields C1 in T1 and C2 in T2 for a log give 'SELECT T1.C1, T2.C2 FROM
                    // T1, T2 WHERE 1=1 AND T1.LogID = @1 AND T2.LogID = @1'. Since the tables are
                    // joined on the same ID, a row comes back only when the object has a row in
                    // every table, which SaveValues provides.
                    sqlString = "SELECT @@1 FROM @@2 WHERE 1=1 ";
                    foreach (ProfileUFs prof in _Profile.ProfileUFs)
                    {
                        tmpString = prof.UFProfileDefinition.GetTableNameForType(_Type);
                        if (tables.Contains(tmpString) == false)
                        {
                            tables.Add(tmpString);
                            sqlString = sqlString.Replace("@@2", tmpString + ", @@2");
                            sqlString += " AND " + tmpString + "." + MetadataManager.GetFKName(_Type) + " = @1 ";
                        }
                        // The column list grows by one entry per field while the table list and
                        // join conditions grow only once per new table.
                        sqlString = sqlString.Replace("@@1", tmpString + "." + prof.UFProfileDefinition.ColumnName.Value + ", @@1");
                    }
                    sqlString = sqlString.Replace(", @@1", "").Replace(", @@2", "");


                    mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("LoadValues", m_LogType);

                    // The same object ID is bound to every @1 condition.
                    if (mb_IpRemoteDb.Select(ref mob_SqlDataReader, sqlString, _ObjectID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (mob_SqlDataReader.Read())
                        {
                            string columnName = "";
                            for (int i = 0; i < mob_SqlDataReader.FieldCount; i++)
                            {
                                columnName = mob_SqlDataReader.GetName(i);
                                for (int j = 0; j < _Profile.ProfileUFs.Count; j++)
                                {
                                    // Columns are matched by name to the field's ColumnName, and
                                    // the first matching field takes the value.
                                    if (_Profile.ProfileUFs[j].UFProfileDefinition.ColumnName.Value == columnName)
                                    {
                                        switch (_Profile.ProfileUFs[j].UFProfileDefinition.FieldType.Value)
                                        {
                                            case CIPRemoteConstants.UFType.TEXT:
                                            case CIPRemoteConstants.UFType.COMBO:
                                            case CIPRemoteConstants.UFType.MEMO:
                                                if (mob_SqlDataReader.IsDBNull(i))
                                                {
                                                    _Profile.ProfileUFs[j].Value.Value = string.Empty;
                                                    break;
                                                }
                                                _Profile.ProfileUFs[j].Value.Value = mob_SqlDataReader.GetString(i);
                                                break;

                                            case CIPRemoteConstants.UFType.DATE:
                                                if (mob_SqlDataReader.IsDBNull(i))
                                                {
                                                    // A NULL date becomes the 1970-01-01 marker string,
                                                    // the same as GetUserFieldsForProfile uses.
                                                    _Profile.ProfileUFs[j].Value.Value = CUtil.DateTimeToDateString(new DateTime(1970, 1, 1));
                                                    break;
                                                }
                                                _Profile.ProfileUFs[j].Value.Value = CUtil.DateTimeToDateString(mob_SqlDataReader.GetDateTime(i));
                                                break;
                                            case CIPRemoteConstants.UFType.INTEGER:
                                                if (mob_SqlDataReader.IsDBNull(i))
                                                {
                                                    _Profile.ProfileUFs[j].Value.Value = string.Empty;
                                                    break;
                                                }
                                                _Profile.ProfileUFs[j].Value.Value = mob_SqlDataReader.GetInt32(i).ToString();
                                                break;
                                            case CIPRemoteConstants.UFType.TIMECODE:
                                                if (mob_SqlDataReader.IsDBNull(i))
                                                {
                                                    _Profile.ProfileUFs[j].Value.Value = string.Empty;
                                                    break;
                                                }
                                                _Profile.ProfileUFs[j].Value.Value = mob_SqlDataReader.GetInt64(i).ToString();
                                                break;

                                            case CIPRemoteConstants.UFType.UNKNOWN:
                                            default:
                                                break;
                                        }
                                        break;
                                    }
                                }
                            }
                            // Only the first row is read; true means the object had values.
                            retVal = true;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mob_SqlDataReader != null)
                    {
                        mob_SqlDataReader.Close();
                        mob_SqlDataReader = null;
                    }
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Load current values of a type
        /// </summary>
        /// <param name="_Profile"></param>
        /// <param name="_Type"></param>
        /// <returns></returns>
        internal static bool LoadCurrentValues(Profile _Profile, CIPRemoteConstants.ProfileType _Type)
        {
            bool retVal = false;
            try
            {
                // -1 means no logsheet, so LogsheetID is not used as a filter.
                retVal = LoadCurrentValues(_Profile, _Type, -1);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return retVal;
        }

        /// <summary>
        /// Load current values of a type
        /// </summary>
        /// <param name="_Profile"></param>
        /// <param name="_Type"></param>
        /// <param name="_LogsheetID"></param>
        /// <returns></returns>
        internal static bool LoadCurrentValues(Profile _Profile, CIPRemoteConstants.ProfileType _Type, int _LogsheetID)
        {
            // Clears all values, then fills those that have a CurrentUFValues row for this
            // profile, type, logsheet when positive, and current user, matched on definition ID.
            // True when the query returned a list, even an empty one.
            bool retVal = false;
            CurrentUFValues mob_CurrentUFValues = null;
            List<CurrentUFValues> mob_List = null;
            try
            {
                if (_Profile != null && _Profile.ProfileUFs != null)
                {
                    for (int i = 0; i < _Profile.ProfileUFs.Count; i++)
                    {
                        _Profile.ProfileUFs[i].Value.Value = "";
                        _Profile.ProfileUFs[i].Value.IsNull = true;
                    }
                    mob_CurrentUFValues = new CurrentUFValues();
                    mob_CurrentUFValues.Type.Value = _Type;
                    mob_CurrentUFValues.ProfileID.Value = _Profile.ID.Value;
                    if (_LogsheetID > 0)
                        mob_CurrentUFValues.LogsheetID.Value = _LogsheetID;
                    if (UserManager.CUserManager.UserManager.UserID > 0)
                    {
                        mob_CurrentUFValues.UserID.Value = UserManager.CUserManager.UserManager.UserID;
                    }
                    // The template's set values act as the filter of the select.
                    mob_List = mob_CurrentUFValues.SelectFromDB<CurrentUFValues>(false);
                    if (mob_List != null)
                    {
                        for (int i = 0; i < mob_List.Count; i++)
                        {
                            for (int j = 0; j < _Profile.ProfileUFs.Count; j++)
                            {
                                // Matched on the definition's ID against UFID; a field without a
                                // stored row keeps the null value set above.
                                if (_Profile.ProfileUFs[j].UFProfileDefinition.ID.Value == mob_List[i].UFID.Value)
                                {
                                    if (mob_List[i].CurrentValue.IsNull == true)
                                    {
                                        _Profile.ProfileUFs[j].Value.IsNull = true;
                                    }
                                    else
                                    {
                                        _Profile.ProfileUFs[j].Value.Value = mob_List[i].CurrentValue.Value;
                                    }
                                }
                            }
                        }
                        retVal = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Delete the user session references to a profile for the given type
        /// </summary>
        /// <param name="_ProfileID"></param>
        /// <param name="_type"></param>
        /// <returns></returns>
        public static bool DeleteUserSessionProfiles(int _ProfileID, CIPRemoteConstants.ProfileType _type)
        {
            // Deletes whole session rows whose column for the type references the profile; LOG and
            // any other unlisted type return false without querying.
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
            int nbRows = -1;
            bool retVal = false;
            string sqlQuery;

            try
            {
                mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DeleteUserSessionProfiles", m_LogType);
                sqlQuery = "Delete from UserSessionProfiles where ";
                // Each type maps to its own session column; LOGSHEET uses the LogsheetMetaProfile
                // column.
                switch (_type)
                {
                    case CIPRemoteConstants.ProfileType.ASSET: sqlQuery += "AssetProfile = @1"; break;
                    case CIPRemoteConstants.ProfileType.LOGSHEET: sqlQuery += "LogsheetMetaProfile = @1"; break;
                    case CIPRemoteConstants.ProfileType.PLAYLIST: sqlQuery += "PlaylistProfile = @1"; break;
                    case CIPRemoteConstants.ProfileType.TIMELINE: sqlQuery += "TimeLineProfile = @1"; break;
                    case CIPRemoteConstants.ProfileType.EDIT: sqlQuery += "EditProfile = @1"; break;
                    case CIPRemoteConstants.ProfileType.DC_PRODUCTION: sqlQuery += "DC_ProductionProfile = @1"; break;
                    default:
                        return false;
                }
                if (mb_IpRemoteDb.Delete(out nbRows, sqlQuery, _ProfileID) == TorvoLinReturnCode.General.Default.OK)
                {
                    retVal = true;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Add a value to the combo list of a userfield and notify the clients
        /// </summary>
        /// <param name="_ProfileUFs"></param>
        /// <param name="_Value"></param>
        /// <returns>The saved combo value, null on failure</returns>
        public static UFComboFieldValue AddComboFieldValue(ProfileUFs _ProfileUFs, string _Value)
        {
            // Appends a value to the shared or profile-specific list after the current highest
            // [Order], saves it and broadcasts the change to clients, with -1 for the shared list.
            // Returns null on failure.
            UFComboFieldValue comboValue = null;
            string sqlQuery = "";
            CAVSP.CAVSP avsp = null;
            CIpRemoteDb.CIpRemoteDb mb_IpRemoteDb = null;
            object maxOrder = null;
            List<object> mob_Parameters = null;

            try
            {
                comboValue = new UFComboFieldValue();
                comboValue.Value.Value = _Value;
                comboValue.UFID.Value = _ProfileUFs.UFProfileDefinitionID.Value;
                mob_Parameters = new List<object>();
                mob_Parameters.Add(_ProfileUFs.UFProfileDefinitionID.Value);
                sqlQuery = "SELECT MAX([Order]) FROM UFComboFieldValue WHERE UFID = @1 AND ";
                // UseSpecificFieldValues picks the list: set gives the profile's own list,
                // otherwise the shared one with NULL ProfileID.
                if (_ProfileUFs.UseSpecificFieldValues.IsNull == false && _ProfileUFs.UseSpecificFieldValues.Value)
                {
                    comboValue.ProfileID.Value = _ProfileUFs.ProfileID.Value;
                    mob_Parameters.Add(_ProfileUFs.ProfileID.Value);
                    sqlQuery += "ProfileID = @2;";
                }
                else
                {
                    sqlQuery += "ProfileID IS NULL;";
                }
                mb_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("btnOK_Click", m_LogType);
                if (mb_IpRemoteDb.Scalar(ref maxOrder, sqlQuery, mob_Parameters.ToArray()) == TorvoLinReturnCode.General.Default.OK)
                {
                    // The first value of a list gets order 0. A later value gets the order after
                    // the current highest one.
                    if (maxOrder == null || maxOrder == DBNull.Value)
                    {
                        comboValue.Order.Value = 0;
                    }
                    else
                    {
                        // E.g. orders 0, 1 and 4 present give the new value order 5; gaps are not
                        // filled.
                        comboValue.Order.Value = Convert.ToInt32(maxOrder.ToString()) + 1;
                    }
                    if (comboValue.SaveIntoDB(mb_IpRemoteDb, false))
                    {
                        // Clients are notified only after a successful save, and the CAVSP
                        // instance is disposed in finally.
                        avsp = new CAVSP.CAVSP();
                        if (comboValue.ProfileID.IsNull)
                        {
                            avsp.IpClientMetadataNotify.BroadCastComboUpdated(comboValue.UFID.Value, -1);
                        }
                        else
                        {
                            avsp.IpClientMetadataNotify.BroadCastComboUpdated(comboValue.UFID.Value, comboValue.ProfileID.Value);
                        }
                    }
                    else
                    {
                        comboValue = null;
                    }
                }
                else
                {
                    comboValue = null;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
                comboValue = null;
            }
            finally
            {
                try
                {
                    if (avsp != null)
                    {
                        avsp.Dispose();
                        avsp = null;
                    }
                    if (mb_IpRemoteDb != null)
                    {
                        mb_IpRemoteDb.Destroy();
                        mb_IpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return comboValue;
        }

        /// <summary>
        /// A plain get and set of one static field, so the last value assigned is what every caller
        /// in the process sees.
        /// </summary>
        public static IpdDataObject.IMetadataController CurrentController 
        { 
            get
            { return m_currentController; }
            set
            { m_currentController = value; }
        }

        private static IpdDataObject.IMetadataController m_currentController;
        #endregion
    }
}
