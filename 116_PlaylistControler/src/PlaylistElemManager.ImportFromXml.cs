/*
 * Exports a stored playlist as an EDL XmlDocument, and imports playlists from XML or EDL files,
 * either picked by the user in a file dialog or given by path. The export opens a database
 * connection and loads the playlist through PlaylistsXT. CreateEdlNode builds the document root,
 * and the loaded playlists and the connection are then released. For import, the ImportPlaylist
 * overloads show a multi-select dialog and pass each chosen file to ImportPlaylistFromXML. Its
 * overloads all lead to the seven-argument version, which picks Import_Playlist or
 * Import_PlaylistV2 from the name of the file's last top-level node. The fields m_LastIEDirectory
 * and m_DoCheckPlaylistLicence carry state across calls.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using static RenlaNix.CIPRemoteConstants;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using PlaylistPanel;
using PlaylistControler;
using System.Windows.Forms;
using IpdDataObject;
using JallaDex;
using ErrorManager;
using Log;
using QuickFilterManager;
using CIpRemoteCom;
using MetadataUI;
using CIpRemoteDb;
using System.Data.SqlClient;
using TimeLineObjects;
using MagicManager;
using TORVOLINMessageBox;
using IPClipManager;
using LicenceMgr;
using UndoManager;
using VirtuelPlaylistElemManager;
using JalreDor;
using MacroCommandes;
using MetadataII;
using IpdUtilities;
using RollControler;

namespace PlaylistControler
{
    public partial class PlaylistElemManager
    {
        #region Export To EDL

        /// <summary>
        /// Returns null when the key is not positive, the database is not connected, the playlist
        /// is not found or an exception occurs; errors are logged, never thrown to the caller.
        /// </summary>
        public XmlDocument ExportPlaylistToEdl(int _playlistPK, TimeCode _relativeTC)
        {
            CIpRemoteDb.CIpRemoteDb cDb = null;
            SqlDataReader dr = null;

            XmlDocument xmlPLDocument = null;
            IpdDataObject.PlaylistItem tmpPlaylistItem = new IpdDataObject.PlaylistItem();

            try
            {
                // The connection is created before the key is checked, so the outer finally
                // destroys it on every path.
                cDb = new CIpRemoteDb.CIpRemoteDb("MEDL Export PlayList: " + _playlistPK, m_LogType);

                if (_playlistPK > 0)
                {
                    // When the connection is not established, nothing is logged and the method
                    // returns null.
                    if (cDb.Status == (int)DatabaseStatus.DB_CONNECTED)
                    {
                        PlaylistsXT newPlayLists = new PlaylistsXT(null);
                        // The empty list is passed as the third argument; MainPlaylist is checked
                        // next because this call can leave it null.
                        newPlayLists.LinkToPlaylist(false, _playlistPK, new List<int>());

                        try
                        {
                        if (newPlayLists.MainPlaylist != null)
                        {
                            tmpPlaylistItem = newPlayLists.MainPlaylist.PlaylistItem;
                            xmlPLDocument = new XmlDocument();
                            // The node is created with xmlPLDocument as owner and becomes the
                            // document's single root, built relative to _relativeTC.
                            xmlPLDocument.AppendChild(CreateEdlNode(_playlistPK, _relativeTC, xmlPLDocument, tmpPlaylistItem));
                        }
                        else
                        {
                            Log.CLog.Log.AddError(m_LogType, "Playlist " + _playlistPK + " not found");
                        }
                        }
                        finally
                        {
                        // The playlists are unlinked and destroyed whether or not the main
                        // playlist was found, even when an exception is thrown above.
                        newPlayLists.Unlink();
                        newPlayLists.Destroy();
                        }
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "Bad Parameters");
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing or destroying is logged,
                // and the document built so far is still returned.
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (cDb != null)
                    {
                        cDb.Destroy();
                        cDb = null;
                    }
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }
            }
            return xmlPLDocument;
        }
        #endregion

        #region Import From EDL

        /// <summary>
        /// Import Playlist from XML file.
        /// </summary>
        /// <param name="_ParentForm">Parent Form</param>
        /// <param name="_importCtxt">Import context</param>
        public int ImportPlaylist(Form _ParentForm, ImportContext _importCtxt)
        {
            // Uses -1 for the serial number and no controller; both values are passed unchanged
            // down to ImportPlaylistFromXML.
            return ImportPlaylist(_ParentForm, _importCtxt, -1);
        }

        public int ImportPlaylist(Form _ParentForm, ImportContext _importCtxt, int _lsmSerialNum)
        {
            return ImportPlaylist(_ParentForm, _importCtxt, _lsmSerialNum, null);
        }

        public int ImportPlaylist(Form _ParentForm, ImportContext _importCtxt, int _lsmSerialNum, CPlaylistControler _playListControler)
        {
            // Each imported file overwrites this value, so the id from the last file in the
            // selection is returned; it stays 0 if the context is null or the dialog is cancelled.
            int newPlaylistId = 0;
            try
            {
                if (_importCtxt != null)
                {
                    OpenFileDialog cDlg = new OpenFileDialog();

                    // The remembered folder is reused only while it still exists on disk.
                    if (m_LastIEDirectory != "" && System.IO.Directory.Exists(m_LastIEDirectory))
                    {
                        cDlg.InitialDirectory = m_LastIEDirectory;
                    }

                    // Both extensions share one filter entry, so the extension does not select the
                    // format; the file's top-level element does.
                    cDlg.Filter = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_CLIPLISTFILE") + " (*.xml, *.edl)|*.xml;*.edl";
                    cDlg.FilterIndex = 0;
                    cDlg.AddExtension = true;
                    cDlg.Multiselect = true;
                    cDlg.Title = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_IMPORT_PLAYLIST");

                    if (cDlg.ShowDialog(_ParentForm) == DialogResult.OK)
                    {
                        // With several files selected, FileName is the first one. For example,
                        // "C:\Lists\a.xml" gives index 8 and stores "C:\Lists". A name with no
                        // backslash, or with one only at position 0, leaves the folder unchanged.
                        int searchIdx = cDlg.FileName.LastIndexOf("\\");
                        if (searchIdx > 0 && searchIdx < (cDlg.FileName.Length)) m_LastIEDirectory = cDlg.FileName.Substring(0, searchIdx);

                        if (cDlg.FileNames != null && cDlg.FileNames.Length > 0)
                        {
                            for (int i = 0; i < cDlg.FileNames.Length; i++)
                            {
                                // Files are imported one after another. The called method catches
                                // its own exceptions and returns false, so a bad file does not
                                // stop the remaining ones.
                                ImportPlaylistFromXML(cDlg.FileNames[i], _importCtxt, _ParentForm, _lsmSerialNum, (_importCtxt == null) || (_importCtxt.WithXtListForm), out newPlaylistId, _playListControler);
                            }
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return newPlaylistId;
        }

        /// <summary>
        /// Import Playlist from XML file.
        /// </summary>
        /// <param name="_ParentForm">Parent Form</param>
        /// <param name="_fromIpdSheduler">From IpdSheduler or not</param>
        /// <returns>false if any error</returns>
        public bool ImportPlaylistFromXML(string _FileName, ImportContext _importCtxt, Form _ParentForm, bool _fromIpdSheduler, out int newplaylistId)
        {
            // Stays -1 only if an exception occurs before the inner call assigns the id.
            newplaylistId = -1;
            try
            {
                //#6565
                if (_fromIpdSheduler)
                {
                    // The licence flag is a field, so it keeps this value after the call returns;
                    // the other overloads in this file leave it unchanged.
                    m_DoCheckPlaylistLicence = false;
                }
                else
                {
                    m_DoCheckPlaylistLicence = true;
                }
                // Scheduler-driven and plain imports both use serial number -1 and no XtList form.
                return ImportPlaylistFromXML(_FileName, _importCtxt, _ParentForm, -1, false, out newplaylistId);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return false;
        }

        /// <summary>
        /// Import Playlist from XML file.
        /// </summary>
        /// <param name="_FileName">Filename to import</param>
        /// <param name="_ParentForm">Parent form</param>
        /// <returns>false if any errors</returns>
        public bool ImportPlaylistFromXML(string _FileName, ImportContext _importCtxt, Form _ParentForm, out int newplaylistId)
        {
            return ImportPlaylistFromXML(_FileName, _importCtxt, _ParentForm, -1, false, out newplaylistId);
        }

        public bool ImportPlaylistFromXML(string _FileName, ImportContext _importCtxt, Form _ParentForm, int _lsmSerialNum, bool _withXtListForm, out int newplaylistId)
        {
            return ImportPlaylistFromXML(_FileName, _importCtxt, _ParentForm, _lsmSerialNum, _withXtListForm, out newplaylistId, null);
        }

        /// <summary>
        /// Returns false when loading or parsing throws, or when a called Import_Playlist or
        /// Import_PlaylistV2 fails. Unknown attributes and unexpected tags are reported but do not
        /// change the result.
        /// </summary>
        public bool ImportPlaylistFromXML(string _FileName, ImportContext _importCtxt, Form _ParentForm, int _lsmSerialNum, bool _withXtListForm, out int newplaylistId, CPlaylistControler _playListControler)
        {
            newplaylistId = 0;
            bool thisRetVal = false;
            try
            {
                // Every call is bracketed by an entering message here and a leaving message at the
                // end, whatever the outcome.
                ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_ENTERING");
                ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_STARTIMPORT", _FileName);

                bool branch_playlistFound = false;
                PlaylistDocument thisDocument;
                PlaylistItemElement newDoc;

                thisDocument = new PlaylistDocument();
                newDoc = null;
                int attribIndex = 0;

                // With no resolver, external resources such as DTDs or external entities are not
                // fetched while the file loads.
                thisDocument.XmlResolver = null;
                // Malformed XML raises XmlException here; the handler below reports it as a bad
                // file format.
                thisDocument.Load(_FileName);

                thisRetVal = true;

                // The format is chosen from the local name of the document's last child. "EVSEDL"
                // is handled element by element and "edl" is passed whole to Import_PlaylistV2.
                if (thisDocument.LastChild != null && thisDocument.LastChild.LocalName == "EVSEDL")
                {
                    // Version 1 = Premiere version du format d'echange XML TORBETOR
                    for (attribIndex = 0; attribIndex < thisDocument.LastChild.Attributes.Count; attribIndex++)
                    {
                        // Only Version and Provider are expected on the root; any other attribute
                        // is reported with format number "1", and processing continues.
                        if (thisDocument.LastChild.Attributes[attribIndex] != null && thisDocument.LastChild.Attributes[attribIndex].Name != "Version" && thisDocument.LastChild.Attributes[attribIndex].Name != "Provider")
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_UNKNOWNATTRIBUTE", "1", thisDocument.LastChild.Attributes[attribIndex].Name.ToString());
                        }
                    }

                    foreach (XmlNode thisNode in thisDocument.LastChild)
                    {
                        // Child nodes that are not PlaylistItemElement instances are skipped
                        // without any message.
                        if (thisNode != null && thisNode is PlaylistItemElement)
                        {
                            newDoc = (PlaylistItemElement)thisNode;

                            // The tag name is compared case-insensitively, so "PLAYLIST" and
                            // "playlist" both match.
                            if (newDoc != null && newDoc.LocalName.ToLower() == "Playlist".ToLower())
                            {
                                // A second Playlist element is reported and stops the loop. The
                                // first one has already been imported, and its result is kept.
                                if (branch_playlistFound)
                                {
                                    ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_ONLYONEPLAYLIST");
                                    break;
                                }
                                else
                                {
                                    branch_playlistFound = true;
                                }
                                // Import_Playlist sets the new playlist id; a failure marks the
                                // whole file as failed but does not end the loop.
                                if (!Import_Playlist(newDoc, _FileName, _importCtxt, _ParentForm, _lsmSerialNum, out newplaylistId, _playListControler)) thisRetVal = false;
                            }
                            else
                            {
                                // Other elements are reported with their line number and name, and
                                // the loop moves on to the next child.
                                ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADXMLTAG", newDoc.LineNumber.ToString(), newDoc.Name);
                            }
                        }
                    }
                }
                else if (thisDocument.LastChild != null && thisDocument.LastChild.LocalName == "edl")
                {
                    // A failed Import_PlaylistV2 marks the whole file as failed.
                    if (!Import_PlaylistV2(thisDocument, _importCtxt, _ParentForm, _lsmSerialNum, _withXtListForm, out newplaylistId, _playListControler)) thisRetVal = false;
                }
                else
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADXMLFILEFORMAT", _FileName, "");
                }
            }
            catch (System.Xml.XmlException exc)
            {
                ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADXMLFILEFORMAT", _FileName, exc.Message);
                thisRetVal = false;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
                thisRetVal = false;
            }
            // The success or failure message is always followed by the leaving message, which
            // matches the entering message sent at the start.
            if (thisRetVal)
            {
                ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_IMPORTSUCCEEDED");
                ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_LEAVING");
            }
            else
            {
                ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_IMPORTFAILED");
                ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_LEAVING");
            }
            return thisRetVal;
        }
        #endregion
        }
}
