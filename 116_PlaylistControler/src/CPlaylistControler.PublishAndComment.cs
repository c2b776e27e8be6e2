/*
 * Loads a playlist into this controller, either by an LSM playlist number and user number or by
 * its database ID, after checking that the user may view it, and hands the loading itself to
 * LinkToPlaylist. When the player is linked to PGM, loading also sets one of two recue flags,
 * chosen by comparing the playlist's LSM serial number with the current channel's.
 * BuildLoadPlaylistQuery assembles the lookup SQL text from the first key that is given. The
 * remaining methods pass user actions on to m_PlaylistsXT, and the comment methods build or clone
 * a comment element and hand it to m_PlaylistsXT, with inserts wrapped in a pending-operation
 * ticket that is released in a finally block. Exceptions are logged through CLog and end in a
 * false result or no result rather than being rethrown.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using CLog = Log.CLog;
using IpdDataObject;
using PlayerControler;
using MonitoringManager;

using RenlaNix;
using TorvoLinReturnCode;

using Settings;

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        #region LoadPlaylist
        /// <summary>
        /// Load a playlist from its LSM paylist number and its numUser
        /// </summary>
        /// <param name="_plLsmID">the LSM paylist number</param>
        /// <param name="_numUser">the numUser</param>
        /// <param name="_IDPlaylist">if _loadPlaylist is false, the function will set this parameter to the id of the found playlist</param>
        /// <param name="_loadPlaylist">true to load the found playlist</param>
        /// <returns>true if a playlist has been found, false otherwise</returns>
        public bool LoadPlaylistBasedOnPlLsmID(int _plLsmID, int _numUser, ref int _IDPlaylist, bool _loadPlaylist)
        {
            // success starts true and is cleared only when the view right is refused, no row
            // matches, or the select throws. A Status other than 1, a non-OK select result or a
            // timeline row all leave it true.
            bool success = true;
            // dB and dr are declared outside the try so the finally block can close the reader and
            // Destroy the connection on every exit, including the early return below.
            CIpRemoteDb.CIpRemoteDb dB = null;
            SqlDataReader dr = null;
            try
            {
                dB = new CIpRemoteDb.CIpRemoteDb("LoadPlaylistBasedOnPlLsmID", m_LogType);
                TorvoLinReturnDefinition.TorvoLinCode err;

                //Query with all necessary parameters
                string strInternalQuery = BuildLoadPlaylistQuery(_plLsmID, _numUser, null, true, 0, null, CIPRemoteConstants.FillAndKeyType.Normal);

                // The query comes from the LSM-number branch of BuildLoadPlaylistQuery, so column
                // 0 is ID and column 1 is IsTimeLine. With _plLsmID of zero or less, no name or
                // VarID is given, so the query text is empty. Nothing is queried unless the
                // connection reports Status 1.
                if (dB.Status == 1)
                {
                    try
                    {
                        err = dB.Select(ref dr, strInternalQuery);
                        if (err == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            // Only the first row is read, even if several rows match the LSM
                            // number.
                            if (dr.Read())
                            {
                                // View permission is checked against the found playlist's ID
                                // before anything is loaded. A refusal reports an error with no
                                // parent form and returns false.
                                if (UserManager.CanI(global::UserManager.PLAYLIST.CAN_VIEW, dr.GetInt32(0))) //ID
                                {
                                    // Timeline playlists are rejected with an error, but success
                                    // stays true.
                                    if (!dr.GetBoolean(1)) //IsTimeLine
                                    {
                                        PlaylistItem plItem = new PlaylistItem();
                                        plItem.ID.Value = dr.GetInt32(0);
                                        // plItem is loaded here so that its LsmSerialNum can be
                                        // compared with the current channel below.
                                        plItem.LoadFromDB(false);

                                        if (_loadPlaylist)
                                        {
                                            // When linked to PGM, LinkToPlaylist gets the recue
                                            // delegate, and then exactly one flag is set.
                                            // m_MustRecuePlAfterMakeOnline is set when a player
                                            // that is not lo-res has a playlist with no LSM serial
                                            // number, or with one that differs from the current
                                            // channel's; otherwise m_MustRecuePlAfterPlUpdated is
                                            // set. Example: serial 0 sets the MakeOnline flag, and
                                            // serial 7 on a channel whose serial is 7 sets the
                                            // PlUpdated flag. A lo-res player always gets the
                                            // PlUpdated flag.
                                            if (m_PlayerControler.IsLinkedToPGM)
                                            {
                                                LinkToPlaylist(dr.GetInt32(0), true, new DelegateRecue(recue));

                                                if (m_PlayerControler.IsLoResPlayer == false)
                                                {
                                                    if (plItem.LsmSerialNum.Value <= 0 || plItem.LsmSerialNum.Value != m_PlayerControler.CurrentChannelInfo.LsmSerialNumber)
                                                    {
                                                        // must recue
                                                        m_MustRecuePlAfterMakeOnline = true;
                                                        // Returning here skips the PlUpdated flag; the
                                                        // finally block still closes the reader and the
                                                        // connection.
                                                        return success;
                                                    }
                                                }
                                                m_MustRecuePlAfterPlUpdated = true;
                                            }
                                            else
                                            {
                                                LinkToPlaylist(dr.GetInt32(0), true);
                                            }
                                        }
                                        else
                                        {
                                            // _IDPlaylist is written only on this path, so a
                                            // caller that passes _loadPlaylist true keeps its own
                                            // value.
                                            _IDPlaylist = dr.GetInt32(0);
                                        }
                                    }
                                    else
                                    {
                                        ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_CANTLOADTIMELINE");
                                    }
                                }
                                else
                                {
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANTLOADPLBECAUSECANTVIEWPB");
                                    success = false;
                                }
                            } //if no result
                            else
                            {
                                // The message carries the searched key as lsmID/numUser, for
                                // example 12/3 for LSM number 12 and user 3.
                                ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm
                                               , "PLAYLIST_ERROR_CANTFINDPLAYLISTWITHLSMID"
                                               , JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_CANTFINDPLAYLISTWITHLSMID_CAPTION")
                                               , true
                                               , _plLsmID + "/" + _numUser);
                                success = false;
                            }
                        } //if select was OK
                    }
                    catch (Exception exSql)
                    {
                        // A select or read that throws is logged and makes the method return
                        // false.
                        CLog.Log.AddException(m_LogType, exSql);
                        success = false;
                    }
                } //if DB is Opened
            }
            catch (Exception ex)

            {
                // Failures outside the inner try, such as creating the connection, are logged
                // without changing success.
                CLog.Log.AddException(m_LogType, ex);
            }
            finally //Close the datareader
            {
                // Cleanup has its own try, so a Close or Destroy that fails is logged instead of
                // escaping the finally block.
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (dB != null)
                    {
                        dB.Destroy();
                        dB = null;
                    }
                }
                catch (Exception exSql)
                {
                    CLog.Log.AddException(m_LogType, exSql);
                }
            }
            return success;
        }


        /// <summary>
        /// Loads a playlist by its database ID after checking view permission, and keeps a clone of
        /// the linked main playlist item in m_PlaylistItem. The recue delegate and the recue flags
        /// apply only when the player is linked to PGM and _forceLoadPLForImportPl is true. Returns
        /// false only when the view right is refused; a missing row or a failed query still returns
        /// true.
        /// </summary>
        public bool LoadPlaylistBasedOnPlIPID(int _plID, bool _forceLoadPLForImportPl)
        {
            CIpRemoteDb.CIpRemoteDb dB = null;
            SqlDataReader dr = null;
            bool success = true;
            try
            {
                dB = new CIpRemoteDb.CIpRemoteDb("LoadPlaylistBasedOnPlIPID", m_LogType);

                // Here permission is checked on the requested ID before the database is queried,
                // whereas the LSM lookup checks it after finding the row.
                if (UserManager.CanI(global::UserManager.PLAYLIST.CAN_VIEW, _plID))
                {
                    //Query with all necessary parameters
                    String strInternalQuery = "Select count(*) from PlaylistItem where ID = @1 and SQLStatus = @2";
                    object returnValue = null;
                    // The count must be exactly 1, meaning the ID exists with SQLStatus 1, which
                    // is passed as text for @2. A count of 0, a null or DBNull result, or a return
                    // code other than OK all skip loading.
                    if (dB.Scalar(ref returnValue, strInternalQuery, _plID, (1).ToString()) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (returnValue != DBNull.Value && returnValue != null && Convert.ToInt32(returnValue) == 1)
                        {
                            PlaylistItem plItem = new PlaylistItem();
                            plItem.ID.Value = _plID;
                            plItem.LoadFromDB(false);

                            bool resOfLoadPl = false;
                            // Comparing with false is the same as testing the flag for true, so
                            // the recue delegate is passed only to linked players loading with
                            // _forceLoadPLForImportPl set.
                            if (m_PlayerControler.IsLinkedToPGM && _forceLoadPLForImportPl != false)
                            {
                                resOfLoadPl = LinkToPlaylist(_plID, true, new DelegateRecue(recue));
                            }
                            else
                            {
                                resOfLoadPl = LinkToPlaylist(_plID, true);
                            }

                            //keep the playlistItem
                            if (resOfLoadPl)
                            {
                                // m_PlaylistItem is refreshed only when LinkToPlaylist reports
                                // success. The comment insert methods read element positions and
                                // group IDs from it.
                                m_PlaylistItem = (PlaylistItem)m_PlaylistsXT.MainPlaylist.PlaylistItem.Clone();
                            }

                            // The flag choice is the same as in LoadPlaylistBasedOnPlLsmID, but it
                            // is also gated by _forceLoadPLForImportPl. When that flag is false,
                            // no recue flag is set, even for a linked player.
                            if (m_PlayerControler.IsLinkedToPGM)
                            {
                                if (_forceLoadPLForImportPl)
                                {
                                    if (m_PlayerControler.IsLoResPlayer == false)
                                    {
                                        if (plItem.LsmSerialNum.Value <= 0
                                                || plItem.LsmSerialNum.Value != m_PlayerControler.CurrentChannelInfo.LsmSerialNumber)
                                        {
                                            // must recue
                                            m_MustRecuePlAfterMakeOnline = true;
                                            // This early return leaves m_MustRecuePlAfterPlUpdated
                                            // untouched; cleanup still runs in the finally block.
                                            return success;
                                        }
                                    }
                                    m_MustRecuePlAfterPlUpdated = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This error is raised without a parent form, as in the LSM lookup.
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANTLOADPLBECAUSECANTVIEWPB");
                    success = false;

                }
            }
            catch (Exception ex)
            {
                // An exception is logged, and success is returned as it stood.
                CLog.Log.AddException(m_LogType, ex);
            }
            finally //Close the datareader
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (dB != null)
                    {
                        dB.Destroy();
                        dB = null;
                    }
                }
                catch (Exception exSql)
                {
                    CLog.Log.AddException(m_LogType, exSql);
                }
            }
            return success;
        }
        #endregion

        #region Build Query
        /// <summary>
        /// Build an SQL query for loading a playlist by searching for parameters containing in the function Parameters.
        /// Parameters in order of importance:
        /// 1) _plLsmID
        /// 2) _VarID
        /// 3) _plName
        /// </summary>
        /// <param name="_plLsmID">The Lsm PlaylistNumber</param>
        /// <param name="_numUser">The Lsm NumUser</param>
        /// <param name="_plName">the playlist Name</param>
        /// <param name="_CaseSensitive">The name search is case sensitive or not</param>
        /// <param name="_lsmSN">The serial number of the playback server if defined</param>
        /// <returns>a string for the sql query</returns>
        private string BuildLoadPlaylistQuery(int _plLsmID,
                                               int _numUser,
                                               string _plName,
                                               bool _CaseSensitive,
                                               int _lsmSN,
                                               string _VarID,
                                               CIPRemoteConstants.FillAndKeyType _fillKeyType)
        {
            // Builds the SQL text by concatenation from the first usable key: _plLsmID above zero,
            // else a non-null _VarID, else a non-null _plName. If none of these applies, the empty
            // string is returned. _numUser is used only with _plLsmID, and _fillKeyType only with
            // _plName.
            string query = "";
            try
            {
                //LSM playlist number+user number key
                if (_plLsmID > 0)
                {
                    // Example: _plLsmID 12 and _numUser 3 give where SQLStatus=<NOTHING> and
                    // (LsmPlaylistNum = 12) and LsmSerialNum = (select Storage.SerialNumber from
                    // Storage where (Storage.State!=<Down> and Mode = <pb> and NumUser = 3)). The
                    // enum values are written out as numbers, and the NumUser test ends up inside
                    // the parenthesised WHERE of the subquery.
                    query = "select distinct ID, IsTimeLine";
                    query += " from PlaylistItem";
                    query += " where SQLStatus=" + (int)CIPRemoteConstants.Operation.NOTHING;
                    query += " and (LsmPlaylistNum = " + _plLsmID + ")";
                    query += " and LsmSerialNum = "
                        + "(select Storage.SerialNumber from Storage where (Storage.State!="
                        + Convert.ToByte(CIPRemoteConstants.StorageState.Down) + " and Mode = " + (byte)CIPRemoteConstants.StorageMode.pb;
                    query += " and NumUser = " + _numUser + "))";
                }
                else if (_VarID != null)
                {
                    // TOP 1 with ORDER BY LastUseDate DESC keeps only the most recently used
                    // playlist when several match. PlayListClause adds UserManager's own
                    // restriction on rows.
                    query = " SELECT TOP 1 ID, IsTimeLine, LsmSerialNum";
                    query += " FROM PlaylistItem ";
                    query += " where SQLStatus=" + (int)CIPRemoteConstants.Operation.NOTHING;

                    if (_CaseSensitive)
                    {
                        // The value is trimmed and each single quote is doubled so it stays inside
                        // the SQL literal. For example, the input " ab'c " becomes ab''c.
                        query += " and VarID = '" + _VarID.Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        // Case-insensitive matching upper-cases both the column and the value, so
                        // the input " ab'c " is compared as AB''C.
                        query += " and UPPER(VarID) = '" + _VarID.Trim().Replace("'", "''").ToUpper() + "'";
                    }
                    query += " AND " + UserManager.PlayListClause;
                    query += " ORDER BY LastUseDate DESC";

                }
                //for playlist name
                else if (_plName != null)
                {
                    // Trimming and quote doubling happen once here and serve both name
                    // comparisons.
                    string modifiedPlName = _plName.Trim().Replace("'", "''");

                    query = " SELECT PlaylistItem.ID, PlaylistItem.IsTimeLine, PlaylistItem.LsmSerialNum";
                    query += " FROM PlaylistItem,Playlist ";
                    query += " where SQLStatus=" + (int)CIPRemoteConstants.Operation.NOTHING;
                    if (_CaseSensitive)
                    {
                        // The N prefix makes the literal Unicode, so non-ASCII names are compared
                        // as written.
                        query += " and PlaylistItem.Name = N'" + modifiedPlName + "'";
                    }
                    else
                    {
                        query += " and UPPER(PlaylistItem.Name) = N'" + modifiedPlName.ToUpper() + "'";
                    }

                    // Playlist is always in the FROM list. The join on PlaylistID and the
                    // FillKeyType filter are added only for a fill/key type other than Normal.
                    if (_fillKeyType != CIPRemoteConstants.FillAndKeyType.Normal)
                    {
                        query += " and PlaylistItem.PlaylistID = Playlist.ID and Playlist.FillKeyType = " + (byte)_fillKeyType;
                    }

                    query += " AND " + UserManager.PlayListClause;
                    query += " ORDER BY LastUseDate DESC";
                }
            }
            catch (Exception ex)
            {
                // On an exception, the text built so far is returned after logging.
                CLog.Log.AddException(m_LogType, ex);
            }
            return query;
        }
        #endregion

        /// <summary>
        /// User clicked on publish button
        /// </summary>
        public void Publish()
        {
            try
            {
                // m_View is cast to Control for the call, so the view has to derive from Control;
                // otherwise the cast throws and the exception is logged.
                m_PlaylistsXT.Publish((Control)m_View);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// User clicked on publish button
        /// </summary>
        /// <param name="_control">the source control which publish the file</param>
        public void Publish(Control _control)
        {
            try
            {
                // This is the same relay as Publish(), but the caller chooses the control.
                m_PlaylistsXT.Publish(_control);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #region Copy

        /// <summary>
        /// User clicked on copy long playlist button
        /// </summary>
        public void CopyLong(int _pk)
        {
            try
            {
                // Only m_PlaylistsXT acts here; any exception is logged and not rethrown, so the
                // caller gets no signal of failure.
                m_PlaylistsXT.CopyLong();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// User clicked on copy short playlist button
        /// </summary>
        public void CopyShort(int _pk)
        {
            try
            {
                m_PlaylistsXT.CopyShort();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Copy

        /// <summary>
        /// User clicked on send to default bin button
        /// </summary>
        public void SendToDefaultBin()
        {
            try
            {
                m_PlaylistsXT.SendToDefaultBin();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// User clicked on set as default PL button
        /// </summary>
        public void SetAsDefaultPL()
        {
            try
            {
                m_PlaylistsXT.SetAsDefaultPL();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// User clicked on show properties menu
        /// </summary>
        public void ShowProperties()
        {
            try
            {
                // This uses the same Control cast of m_View as Publish().
                m_PlaylistsXT.ShowProperties((Control)m_View);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Insert a comment in the clip list
        /// </summary>
        internal void InsertComment()
        {
            // Opens the comment dialog for the selected clip-list row. If that row is a comment,
            // the dialog is prefilled with its text, colours and the edit caption, and the result
            // updates that row. Otherwise the colours from the user settings are the defaults, and
            // the result is inserted at the row using the user's insert mode. form is declared
            // outside the try so the finally block can dispose it.
            InsertComment form = null;
            try
            {
                string comment = "";
                // -1 means no row is selected; the InsertComment overload then appends the comment
                // at the end.
                int currentRow = m_View.getClipListSelectedRow();


                Color foreColor = new Color();
                Color backColor = new Color();

                // The default colours come from the user settings and are overwritten below when
                // an existing comment is being edited.
                UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.PlayListInsertCommentForeGroundColor
                    , ref foreColor);
                UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.PlayListInsertCommentBackGroundColor
                    , ref backColor);

                string formCaption = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERTCOMMENTLINE");

                // currentRow is tested against -1 first, so PlaylistElem is never indexed with -1.
                if (currentRow != -1
                    && PlaylistElem[currentRow].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.Comment)
                {
                    // Stored colours are RGB only, so the prefilled colours are fully opaque.
                    foreColor = Color.FromArgb(PlaylistElem[currentRow].Value.ForeColor_R.Value
                        , PlaylistElem[currentRow].Value.ForeColor_G.Value
                        , PlaylistElem[currentRow].Value.ForeColor_B.Value);

                    backColor = Color.FromArgb(PlaylistElem[currentRow].Value.BackColor_R.Value
                        , PlaylistElem[currentRow].Value.BackColor_G.Value
                        , PlaylistElem[currentRow].Value.BackColor_B.Value);

                    comment = PlaylistElem[currentRow].Value.Comment;

                    formCaption = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_EDITCOMMENTLINE");

                }

                form = new InsertComment(formCaption, comment, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COMMENT"), foreColor, backColor);
                form.StartPosition = FormStartPosition.Manual;
                // With StartPosition set to Manual, the location ScreenManager sets relative to
                // the view is used instead of the default placement.
                ScreenManager.ScreenManager.SetFormLocation(form, (Control)m_View);
                DialogResult result = form.ShowDialog((Control)m_View);
                if (result == DialogResult.OK)
                {
                    // The same comment-row test decides between editing the row in place and
                    // inserting a new line.
                    if (currentRow != -1
                        && PlaylistElem[currentRow].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.Comment)
                    {
                        UpdateComment(PlaylistElem[currentRow].Value, form.Comment, form.SelectedForeColor, form.SelectedBckColor);
                    }
                    else
                    {
                        //Request insert mode to Users Settings
                        CSettingList.PlayListInsertMode mode = CSettingList.PlayListInsertMode.INSERT;

                        // mode holds INSERT before the setting is read into it by reference.
                        UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.PlayListUserPlaylistInsertMode, ref mode);

                        // currentRow is passed as the position: -1 appends, and otherwise mode
                        // decides whether the comment goes before or after the selected row.
                        InsertComment(form.Comment, form.SelectedForeColor, form.SelectedBckColor, mode, currentRow);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The dialog is disposed and the view reactivated on every exit, including
                    // cancel and errors.
                    if (form != null)
                    {
                        form.Dispose();
                        form = null;
                    }
                    ActivateView();
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }


        /// <summary>
        /// Inserts a comment with an empty third-party ID and empty custom fields.
        /// </summary>
        public bool InsertComment(string _Comment, Color _ForegroundColor, Color _BackgroundColor, CSettingList.PlayListInsertMode _InsertMode, int _Position)
        {
            return InsertComment(_Comment, _ForegroundColor, _BackgroundColor, _InsertMode, _Position,
                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,string.Empty);
        }


        /// <summary>
        /// Builds a new comment element with a fresh ElemGuid and RGB colours (alpha is not stored)
        /// and picks the anchor element for the requested position. It then passes the element,
        /// with the GUIDs from GangManager.GetCorrespondingGUIDForAllPlaylist, to
        /// m_PlaylistsXT.InsertComment. Returns true only if that call completes without an
        /// exception.
        /// </summary>
        public bool InsertComment(string _Comment, Color _ForegroundColor, Color _BackgroundColor, CSettingList.PlayListInsertMode _InsertMode, int _Position,
            string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            bool isInGroup = false;
            bool success = false;
            PlaylistCtrlPlaylistElem newPlaylistElem = null;
            Dictionary<int, Guid> correspondingId = null;
            try
            {
               
                // Opens a pending-operation ticket under uint.MaxValue. The finally block closes
                // it with TreatOperationSucceed using the same key, even when the insert throws.
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "InsertComment");
                newPlaylistElem = new PlaylistCtrlPlaylistElem();
                newPlaylistElem.Comment.Value = _Comment;
                newPlaylistElem.ElemGuid.Value = System.Guid.NewGuid();
                newPlaylistElem.ForeColor_R.Value = _ForegroundColor.R;
                newPlaylistElem.ForeColor_G.Value = _ForegroundColor.G;
                newPlaylistElem.ForeColor_B.Value = _ForegroundColor.B;
                newPlaylistElem.BackColor_R.Value = _BackgroundColor.R;
                newPlaylistElem.BackColor_G.Value = _BackgroundColor.G;
                newPlaylistElem.BackColor_B.Value = _BackgroundColor.B;
                newPlaylistElem.ElemType.Value = RenlaNix.CIPRemoteConstants.ElemPlsType.Comment;
                newPlaylistElem.ThirdPartyID.Value = _ThirdPartyID;
                newPlaylistElem.CustomField1.Value = _CustomField1;
                newPlaylistElem.CustomField2.Value = _CustomField2;
                newPlaylistElem.CustomField3.Value = _CustomField3;
                newPlaylistElem.CustomField4.Value = _CustomField4;
                newPlaylistElem.CustomField5.Value = _CustomField5;
                newPlaylistElem.CustomField6.Value = _CustomField6;

                correspondingId = new Dictionary<int, Guid>();


                // Position -1 appends at the end, with no anchor element and Guid.Empty.
                if (_Position == -1)
                {
                    correspondingId = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, Guid.Empty);
                    isInGroup = false;
                }
                else
                {
                    // In INSERT mode with a position inside the list, the comment goes before the
                    // element at _Position, which becomes the anchor. Example: with 5 elements,
                    // _Position 2 anchors on element 2.
                    if (_InsertMode == CSettingList.PlayListInsertMode.INSERT && _Position < m_PlaylistItem.PlaylistElems.Count)
                    {
                        //Check if the position is part of a group
                        if (m_PlaylistItem.PlaylistElems.Count > _Position && _Position >= 0)
                        {
                            // isInGroup becomes true only when the anchor element has a positive
                            // IsInGroupID. A group element that has no IsInGroupID of its own
                            // leaves it false.
                            if (m_PlaylistItem.PlaylistElems[_Position].Value.IsInGroupID > 0 ||
                              m_PlaylistItem.PlaylistElems[_Position].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.Group)
                            {
                                isInGroup = PlaylistItem.PlaylistElems[_Position].Value.IsInGroupID > 0;
                            }
                        }

                        correspondingId = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, _Position, m_PlaylistItem.PlaylistElems[_Position].Value.ElemGuid.Value);
                    } //Insert after the element
                    else if (_Position + 1 < m_PlaylistItem.PlaylistElems.Count)
                    {
                        //Check if the position is part of a group
                        if (m_PlaylistItem.PlaylistElems.Count > _Position + 1 && _Position + 1 >= 0)
                        {
                            // Group membership is read from the element after _Position, using the
                            // same rule as the INSERT branch.
                            if (m_PlaylistItem.PlaylistElems[_Position + 1].Value.IsInGroupID > 0 ||
                              m_PlaylistItem.PlaylistElems[_Position + 1].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.Group)
                            {
                                isInGroup = PlaylistItem.PlaylistElems[_Position + 1].Value.IsInGroupID > 0;
                            }
                        }

                        // This branch inserts after _Position by anchoring on the next element.
                        // With 5 elements, _Position 2 anchors on element 3, while _Position 4 has
                        // no next element and goes to the end case below. An INSERT-mode position
                        // past the end of the list also lands here.
                        correspondingId = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, _Position + 1, m_PlaylistItem.PlaylistElems[_Position + 1].Value.ElemGuid.Value);
                    }
                    else //insert at the end
                    {
                        // Appending uses the same arguments as _Position -1, and isInGroup keeps
                        // its initial false.
                        correspondingId = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, Guid.Empty);
                    }
                }
                
                // A new event ID is generated for each insert and passed along with the element.
                Guid insertOpEventId = System.Guid.NewGuid();

                m_PlaylistsXT.InsertComment(newPlaylistElem, correspondingId, isInGroup, false, insertOpEventId);

                success = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The ticket is released only while a main playlist exists.
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return success;
        }


        /// <summary>
        /// Updates the text and colours while carrying over the element's current third-party ID
        /// and all six custom fields.
        /// </summary>
        public bool UpdateComment(PlaylistCtrlPlaylistElem _OldPlaylistCtrlPlaylistElem, string _Comment, Color _ForegroundColor, Color _BackgroundColor)
        {
            return UpdateComment(_OldPlaylistCtrlPlaylistElem, _Comment, _ForegroundColor, _BackgroundColor,
                 _OldPlaylistCtrlPlaylistElem.ThirdPartyID.Value, _OldPlaylistCtrlPlaylistElem.CustomField1.Value, _OldPlaylistCtrlPlaylistElem.CustomField2.Value,
                 _OldPlaylistCtrlPlaylistElem.CustomField3.Value, _OldPlaylistCtrlPlaylistElem.CustomField4.Value, _OldPlaylistCtrlPlaylistElem.CustomField5.Value,
                 _OldPlaylistCtrlPlaylistElem.CustomField6.Value);
        }

        /// <summary>
        /// The edits are made on a clone of the old element, and m_PlaylistsXT.UpdateComment
        /// receives both the new and the old element. Element type, GUID and all other fields not
        /// set below come from the clone as they are. Returns that call's result, or false after
        /// logging an exception.
        /// </summary>
        public bool UpdateComment(PlaylistCtrlPlaylistElem _OldPlaylistCtrlPlaylistElem, string _Comment, Color _ForegroundColor, Color _BackgroundColor,
            string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {


            bool success = false;
            PlaylistCtrlPlaylistElem newPlaylistCtrlPlaylistElem = null;
            try
            {

                newPlaylistCtrlPlaylistElem = (PlaylistCtrlPlaylistElem)_OldPlaylistCtrlPlaylistElem.Clone();
                // Change flags on the clone are cleared before the new values are set. ID gets no
                // new value, so its flag is set by hand.
                newPlaylistCtrlPlaylistElem.ResetAllWasChanged();

                newPlaylistCtrlPlaylistElem.ID.WasChanged = true;
                newPlaylistCtrlPlaylistElem.Comment.Value = _Comment;

                newPlaylistCtrlPlaylistElem.ForeColor_R.Value = _ForegroundColor.R;
                newPlaylistCtrlPlaylistElem.ForeColor_G.Value = _ForegroundColor.G;
                newPlaylistCtrlPlaylistElem.ForeColor_B.Value = _ForegroundColor.B;
                newPlaylistCtrlPlaylistElem.BackColor_R.Value = _BackgroundColor.R;
                newPlaylistCtrlPlaylistElem.BackColor_G.Value = _BackgroundColor.G;
                newPlaylistCtrlPlaylistElem.BackColor_B.Value = _BackgroundColor.B;
                newPlaylistCtrlPlaylistElem.ThirdPartyID.Value = _ThirdPartyID;
                newPlaylistCtrlPlaylistElem.CustomField1.Value = _CustomField1;
                newPlaylistCtrlPlaylistElem.CustomField2.Value = _CustomField2;
                newPlaylistCtrlPlaylistElem.CustomField3.Value = _CustomField3;
                newPlaylistCtrlPlaylistElem.CustomField4.Value = _CustomField4;
                newPlaylistCtrlPlaylistElem.CustomField5.Value = _CustomField5;
                newPlaylistCtrlPlaylistElem.CustomField6.Value = _CustomField6;

                success = m_PlaylistsXT.UpdateComment(newPlaylistCtrlPlaylistElem, _OldPlaylistCtrlPlaylistElem, System.Guid.NewGuid());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return success;
        }
    }
}
