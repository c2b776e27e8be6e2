/*
 * Edits the boundaries of single playlist elements, brings playlists online on LSM serial numbers,
 * and creates, renames, copies, preloads and deletes playlists. Almost every operation follows one
 * pattern: build a PlaylistsXT, attach it with LinkToPlaylist or LinkToNewPlaylist, run the
 * operation, then release it with Unlink and Destroy. Exceptions are logged through CLog with
 * m_LogType and never rethrown, so callers get no failure signal beyond an error code where one is
 * returned. Shared instance state includes m_LicencedPlaylistActivated, m_lastSelectedBin and the
 * two pending make-online maps used by preloading. Deletion runs on its own thread, so DeletePl
 * returns before any playlist is removed.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

using Log;
using UserManager;


using CIpRemoteDb;
using PlayerControler;
using TimeLineObjects;
using MagicManager;

using MetadataII;

using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using ZaltaRel;
using RenlaNix;
using IpdDataObject;

namespace PlaylistControler
{
    public partial class PlaylistElemManager
    {
        /// <summary>
        /// Reloads one element by ID and rewrites its in and out borders from _fieldIn and
        /// _fieldOut. For both values, 0 and UInt32.MaxValue mean "no explicit border". If the
        /// licence flag is off, the element fails to load or the user lacks EDIT_PLAYLIST on the
        /// owning playlist, the method returns without doing anything.
        /// </summary>
        public void UpdateElemPl(int ElemPlID, UInt32 _fieldIn, UInt32 _fieldOut, Boolean _forceCheckBorneOut)
        {
            // One operation ID per call, handed to UpdateElem so its detail records share it.
            Guid IDForOpsDetail = Guid.NewGuid();
            try
            {
                if (m_LicencedPlaylistActivated == true)
                {
                    PlaylistCtrlPlaylistElem newPlElem = new PlaylistCtrlPlaylistElem();
                    newPlElem.ID.Value = ElemPlID;
                    if (newPlElem.LoadFromDBEx() == true)
                    {
                        // The right is checked against the playlist that owns the element, not
                        // against the element itself.
                        if (UserManager.CUserManager.UserManager.CanI(UserManager.PLAYLIST.EDIT_PLAYLIST, newPlElem.PlaylistItemID.Value) == true)
                        {
                            PlaylistsXT playlistsXT = new PlaylistsXT(null);
                            // The playlist must be linked before UpdateElem and released with
                            // Unlink and Destroy afterwards. Those two calls run even if
                            // UpdateElem throws.
                            playlistsXT.LinkToPlaylist(false, newPlElem.PlaylistItemID.Value, new List<int>());

                            // Works on a clone so that UpdateElem receives both the untouched
                            // original and the edited copy. Clearing the change flags means only
                            // the fields assigned below are flagged.
                            PlaylistCtrlPlaylistElem newPlElemUpd = (PlaylistCtrlPlaylistElem)newPlElem.Clone();
                            newPlElemUpd.ResetAllWasChanged();

                            // An explicit in, or any non-train element, gets a video+audio in
                            // border and loses its train delay. A non-train element with _fieldIn
                            // 0 therefore ends up with an in of 0. A train element with no
                            // explicit in keeps its in values and takes its in from the
                            // protect-in.
                            if ((_fieldIn > 0 && _fieldIn != UInt32.MaxValue) || newPlElemUpd.isTrain.Value == false)
                            {
                                newPlElemUpd.VideoBorneIn.Value = _fieldIn;
                                newPlElemUpd.AudioBorneIn.Value = _fieldIn;
                                newPlElemUpd.TypeBorneIn.Value = (CIPRemoteConstants.ElemPlsTypeBorneIn)((byte)CIPRemoteConstants.ElemPlsTypeBorneIn.ELEM_PLS_VIDEO_AUDIO_BORNE_IN);
                                newPlElemUpd.TrainDelay.Value = 0;
                            }
                            else
                            {
                                newPlElemUpd.TypeBorneIn.Value = (CIPRemoteConstants.ElemPlsTypeBorneIn)((byte)CIPRemoteConstants.ElemPlsTypeBorneIn.ELEM_PLS_TC_FROM_PROTECT_IN);
                            }

                            // An explicit out clears any positive train delay duration and sets
                            // the video and audio out to _fieldOut.
                            if (_fieldOut > 0 && _fieldOut != UInt32.MaxValue)
                            {
                                if (newPlElemUpd.TrainDelayDuration.Value > 0)
                                {
                                    newPlElemUpd.TrainDelayDuration.SetToNull();
                                }

                                newPlElemUpd.VideoBorneOut.Value = _fieldOut;
                                newPlElemUpd.AudioBorneOut.Value = _fieldOut;
                                newPlElemUpd.TypeBorneOut.Value = (CIPRemoteConstants.ElemPlsTypeBorneOut)((byte)CIPRemoteConstants.ElemPlsTypeBorneOut.ELEM_PLS_VIDEO_AUDIO_BORNE_OUT);
                                // Widens ProtectOut so it never ends before the new out. For
                                // example, ProtectOut 1000 and _fieldOut 1200 give ProtectOut
                                // 1200. AudioBorneOut here already holds _fieldOut.
                                if (newPlElemUpd.ProtectOut.Value < newPlElemUpd.AudioBorneOut.Value)
                                {
                                    newPlElemUpd.ProtectOut.Value = _fieldOut;
                                }
                            }
                            else
                            {
                                // With no explicit out, a non-train element gets UInt32.MaxValue
                                // (an open end) and keeps its out type. A train element gets 0 and
                                // takes its out from the buffer clip transfer.
                                if (newPlElemUpd.isTrain.Value == false)
                                {
                                    newPlElemUpd.VideoBorneOut.Value = UInt32.MaxValue;
                                    newPlElemUpd.AudioBorneOut.Value = UInt32.MaxValue;
                                }
                                else
                                {
                                    newPlElemUpd.VideoBorneOut.Value = 0;
                                    newPlElemUpd.AudioBorneOut.Value = 0;
                                    newPlElemUpd.TypeBorneOut.Value = (CIPRemoteConstants.ElemPlsTypeBorneOut)((byte)CIPRemoteConstants.ElemPlsTypeBorneOut.ELEM_PLS_TC_FROM_BUFFER_CLIP_TRANSFER);
                                }
                            }
                            // The clone's change flags were reset, so the ID is flagged again here
                            // to count among the changed fields.
                            newPlElemUpd.ID.WasChanged = true;
                            // Virtual in = primary in limit + in border − protect-in. For example,
                            // borders 500 and 100 put it 400 past LimitInPrimary. The Int64 casts
                            // keep the two border terms signed.
                            newPlElemUpd.INVirtual.Value = newPlElemUpd.LimitInPrimary.Value + (Int64)newPlElemUpd.VideoBorneIn.Value - (Int64)newPlElemUpd.ProtectIn.Value;

                            // The virtual out is only computed when a primary out limit exists.
                            // Its VideoBorneOut may be the MaxValue or 0 set above.
                            if (newPlElemUpd.LimitOutPrimary.Value != TimeCode.Empty)
                            {
                                newPlElemUpd.OUTVirtual.Value = newPlElemUpd.LimitInPrimary.Value + (Int64)newPlElemUpd.VideoBorneOut.Value - (Int64)newPlElemUpd.ProtectIn.Value;
                            }

                            // REMEMBER_BORDERS keeps the mode but clears the date part of both
                            // virtual values. Every other mode is forced to RESET_BORDERS.
                            if (newPlElemUpd.BoundariesMode.Value == CIPRemoteConstants.BoundariesMode.REMEMBER_BORDERS)
                            {
                                newPlElemUpd.INVirtual.Value.SetDateToNull();
                                newPlElemUpd.OUTVirtual.Value.SetDateToNull();
                            }
                            else
                            {
                                newPlElemUpd.BoundariesMode.Value = CIPRemoteConstants.BoundariesMode.RESET_BORDERS;
                            }

                            try
                            {
                                playlistsXT.UpdateElem(newPlElemUpd, newPlElem, IDForOpsDetail, _forceCheckBorneOut);
                            }
                            finally
                            {
                                playlistsXT.Unlink();
                                playlistsXT.Destroy();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including one from UpdateElem, ends here and the element stays as
                // loaded.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Moves the out border of every element of an asset to _fieldOut when the element's
        /// current out is at or past _fieldOut or unset (null or -1). For example, with _fieldOut
        /// 1000, elements with out 900, 1500 and null: only the last two are updated.
        /// </summary>
        public void UpdateBornesElemPlWithThisAssetItemID(int _AssetItemID, UInt32 _fieldOut)
        {
            CIpRemoteDb.CIpRemoteDb ciprdber = null;
            SqlDataReader sdrer = null;

            try
            {

                ciprdber = new CIpRemoteDb.CIpRemoteDb("UpdateBornesElemPlWithThisAssetItemID", m_LogType);

                // @1 and @2 bind positionally to _AssetItemID and _fieldOut. Rows are read only
                // when Select returns OK.
                if (ciprdber.Select(ref sdrer, "Select ID, VideoBorneIn from PlaylistElem where AssetItemID = @1 and (PlaylistElem.VideoBorneOut >= @2 OR PlaylistElem.VideoBorneOut is null OR PlaylistElem.VideoBorneOut = -1)", _AssetItemID, _fieldOut) ==
                    (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (sdrer.Read() == true)
                    {
                        // The stored VideoBorneIn is passed back as the in, so the in border is
                        // rewritten with its own value. The forced out check is on. UpdateElemPl
                        // catches its own exceptions, so one failing element does not stop the
                        // loop. A null VideoBorneIn makes GetInt32 throw and ends the loop through
                        // the catch below.
                        UpdateElemPl(sdrer.GetInt32(0), (UInt32)sdrer.GetInt32(1), _fieldOut, true);
                    }
                    // Nulled after closing so the finally block does not close it a second time.
                    sdrer.Close();
                    sdrer = null;
                }               
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing or destroying is logged
                // instead of escaping the finally.
                try
                {                    
                    if (sdrer != null)
                    {
                        sdrer.Close();
                        sdrer = null;
                    }
                    if (ciprdber != null)
                    {
                        ciprdber.Destroy();
                        ciprdber = null;
                    }
                }
                catch (Exception ee)
                {
                    Log.CLog.Log.AddException(m_LogType, ee);
                }
            }
        }
        /// <summary>
        /// Defaults: no search on VarID and DISPLAY_WINDOWS. Through the overload it calls, the
        /// original playlist is deleted (true).
        /// </summary>
        public void MakePlaylistOnline(Int32 _playlistID, Int32 _lsmSerialNum)
        {
            MakePlaylistOnline(_playlistID, _lsmSerialNum, false, CIPRemoteConstants.ActionRestoreForElemPlaylist.DISPLAY_WINDOWS);
        }
        public void MakePlaylistOnline(Int32 _playlistID, Int32 _lsmSerialNum, CIPRemoteConstants.ActionRestoreForElemPlaylist actionRestoreForElem)
        {
            MakePlaylistOnline(_playlistID, _lsmSerialNum, false, actionRestoreForElem);
        }
        /// <summary>
        /// Same defaults as above, but the delete flag is given by the caller.
        /// </summary>
        public void MakePlaylistOnline(Int32 _playlistID, Int32 _lsmSerialNum, CIPRemoteConstants.ActionRestoreForElemPlaylist actionRestoreForElem, bool _mustDeleteOriginalPl)
        {
            MakePlaylistOnline(_playlistID, _lsmSerialNum, false, actionRestoreForElem, _mustDeleteOriginalPl);
        }
        /// <summary>
        /// Caller chooses the VarID search, with DISPLAY_WINDOWS and deletion of the original
        /// playlist.
        /// </summary>
        public void MakePlaylistOnline(Int32 _playlistID, Int32 _lsmSerialNum, bool _SearchClipOnVarID)
        {
            MakePlaylistOnline(_playlistID, _lsmSerialNum, _SearchClipOnVarID, CIPRemoteConstants.ActionRestoreForElemPlaylist.DISPLAY_WINDOWS, true);
        }
        public void MakePlaylistOnline(Int32 _playlistID, Int32 _lsmSerialNum, bool _SearchClipOnVarID, CIPRemoteConstants.ActionRestoreForElemPlaylist actionRestoreForElem)
        {
            MakePlaylistOnline(_playlistID, _lsmSerialNum, _SearchClipOnVarID, actionRestoreForElem, true);
        }
        /// <summary>
        /// Links the playlist and brings it online on _lsmSerialNum, then always unlinks and
        /// destroys it. actionRestoreForElem is passed by ref into MakeOnline, but as a plain value
        /// parameter here, so any change it makes never reaches this method's caller.
        /// </summary>
        public void MakePlaylistOnline(Int32 _playlistID, Int32 _lsmSerialNum, bool _SearchClipOnVarID, CIPRemoteConstants.ActionRestoreForElemPlaylist actionRestoreForElem, bool _mustDeleteOriginalPl)
        {
            try
            {
                PlaylistsXT playlistsXT = new PlaylistsXT(null);
                playlistsXT.LinkToPlaylist(false, _playlistID, new List<Int32>());

                try
                {
                    // Searching on VarID uses HEAD_OF_PL; otherwise only this playlist is made
                    // online (JUST_ME).
                    if (_SearchClipOnVarID == true)
                    {
                        playlistsXT.MainPlaylist.MakeOnline(_lsmSerialNum, -1, 0, CIPRemoteConstants.MakeOnline.HEAD_OF_PL, false, ref actionRestoreForElem, _mustDeleteOriginalPl);
                    }
                    else
                    {
                        playlistsXT.MainPlaylist.MakeOnline(_lsmSerialNum, -1, 0, CIPRemoteConstants.MakeOnline.JUST_ME, false, ref actionRestoreForElem, _mustDeleteOriginalPl);
                    }
                }
                finally
                {
                    // In a finally so the link is released even when MakeOnline throws. The
                    // exception is then logged by the outer catch.
                    playlistsXT.Unlink();
                    playlistsXT.Destroy();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Import variant: always JUST_ME, through the MakeOnline overload without restore action
        /// or delete flag.
        /// </summary>
        internal void MakePlaylistOnlineFromImport(Int32 _playlistID, Int32 _lsmSerialNum)
        {
            try
            {
                PlaylistsXT plsxt = new PlaylistsXT(null);
                plsxt.LinkToPlaylist(false, _playlistID, new List<Int32>());
                plsxt.MainPlaylist.MakeOnline(_lsmSerialNum, -1, 0, CIPRemoteConstants.MakeOnline.JUST_ME, false);
                plsxt.Unlink();
                plsxt.Destroy();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Adds the bin to m_lastSelectedBin only for the span of opening the window. The inner
        /// CreateNewPlaylist catches everything, so the removal line is reached. Show does not
        /// block, so the entry is removed once the window is shown, not when it closes.
        /// </summary>
        public void CreateNewPlaylist(int _binID, Control _parentForm)
        {
            try
            {
                m_lastSelectedBin.Add(_binID);
                CreateNewPlaylist(_parentForm);
                m_lastSelectedBin.RemoveAt(m_lastSelectedBin.IndexOf(_binID));
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Open the Window for creating a new Playlist
        /// </summary>
        /// <param name="_parentForm">Parent control of the window</param>
        public void CreateNewPlaylist(Control _parentForm)
        {
            try
            {
                // -1 serial, -1 page and no make-online give a plain creation window.
                CreateNewPlaylist(-1, -1, false, _parentForm);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Opens the new-playlist window without blocking. The fill/key type is passed as -1.
        /// </summary>
        public void CreateNewPlaylist(Int32 SerialNum, Int32 _Page, bool makeOnline, Control _parentForm)
        {
            try
            {
                int iSelectedFillKeyType = -1;


                // disable matrix shortcut.
                StaticMatrixFunction.matrix.DeactivateShortcut();

                NewPlaylist f = new NewPlaylist(_parentForm, iSelectedFillKeyType, _Page, SerialNum, null, true, "");
                // makeOnline only takes effect with a positive serial. Otherwise the form is not
                // told which serial to use.
                if (SerialNum > 0)
                {
                    if (makeOnline == true)
                    {
                        f.LsmSerialNumForMakeOnline = SerialNum;
                    }
                }
                f.Show();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Creates a playlist named after _newpl in the given bins, using the metadata profile of
        /// the playlist that _newpl.PlaylistID points to. It has no fill/key, zero keywords and is
        /// not set as default. Returns the error code from LinkToNewPlaylist, or 0 when an
        /// exception occurs before it is set.
        /// </summary>
        public Int32 CreateNewPlaylist(PlaylistItem _newpl, Int32[] _binIds)
        {
            int error = 0;
            try
            {
                Profile prl = new Profile();

                Playlist pl = new Playlist();
                pl.ID.Value = _newpl.PlaylistID.Value;
                ((IpdDataObject.DataObjectBase)pl).LoadFromDB(false);
                prl.ID.Value = pl.ProfileID.Value;

                PlaylistsXT playlistsXT = new PlaylistsXT(null);
                MetadataController mc = new MetadataController();
                // Loads the MEDIA profile of the source playlist and its current values, which go
                // into the new playlist's metadata.
                mc.LoadProfile(pl.ProfileID.Value, CIPRemoteConstants.ProfileType.MEDIA);
                mc.LoadCurrentValues();

                playlistsXT.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, (String)_newpl.Name, CIPRemoteConstants.FillAndKeyType.NONFILLANDKEY, 
                    new List<Int32>(), _binIds, 0, 0, 0, 0, 0,
                    mc, false, 0, "", new Int32[] { }, "",
                    out error);
                playlistsXT.Unlink();
                playlistsXT.Destroy();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return error;
        }

        /// <summary>
        /// Creates a playlist from _newpl with its profile metadata, default flag, LSM playlist
        /// number and groups. Copies the aux track, description, creation date and owner onto the
        /// new item, inserts its elements, and makes it online when the item names a serial.
        /// </summary>
        public int CreatePlaylistInDB(PlaylistItem _newpl, Int32[] _binIds, bool _setAsDefault, Int32[] _groupIds)
        {
            int error = 0;
            // A single operation ID is shared by every element insert of this call.
            Guid idfordetailop = Guid.NewGuid();
            try
            {
                Int32 lsmSerialNum = _newpl.LsmSerialNum.Value;
                Int16 plNum = _newpl.LsmPlaylistNum.Value;
                Profile prl = new Profile();

                Playlist pl = new Playlist();
                pl.ID.Value = _newpl.PlaylistID.Value;
                ((IpdDataObject.DataObjectBase)pl).LoadFromDB(false);

                PlaylistsXT playlistsXT = new PlaylistsXT(null);
                MetadataController mc = new MetadataController();
                mc.LoadProfile(pl.ProfileID.Value, CIPRemoteConstants.ProfileType.MEDIA);
                mc.LoadCurrentValues();

                playlistsXT.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, (String)_newpl.Name, CIPRemoteConstants.FillAndKeyType.NONFILLANDKEY,
                    new List<Int32>(), _binIds, 0, 0, 0, 0, 0, 
                    mc, _setAsDefault, _newpl.LsmPlaylistNum.Value, "", _groupIds, "",
                    out error);

                // These fields are written after creation and saved by the UpdateInDB call that
                // follows.
                playlistsXT.MainPlaylist.PlaylistItem.AuxTrackID.Value = _newpl.AuxTrackID.Value;
                playlistsXT.MainPlaylist.PlaylistItem.Description.Value = _newpl.Description.Value;

                playlistsXT.MainPlaylist.PlaylistItem.creationDate.Value = _newpl.creationDate.Value;
                playlistsXT.MainPlaylist.PlaylistItem.Owner.Value = _newpl.Owner.Value;
                playlistsXT.MainPlaylist.PlaylistItem.UpdateInDB(false);

                foreach (PlaylistCtrlPlaylistElem newPlEl in _newpl.PlaylistElems)
                {
                    // Only ELEM_PLS elements are inserted. Elements of any other type in _newpl
                    // are skipped.
                    if (newPlEl.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_PLS)
                    {                        
                        playlistsXT.MainPlaylist.InsertElemPlaylist(newPlEl, Guid.Empty, m_LicencedPlaylistActivated, 0, 0, true, idfordetailop, CIPRemoteConstants.ActionRestoreForElemPlaylist.DISPLAY_WINDOWS);
                    }
                }
                // Only a positive serial triggers make-online. The LSM playlist number captured at
                // the start is put on the item first, and the serial list holds just that one
                // serial.
                if (lsmSerialNum > 0)
                {
                    List<Int32> serialNums = new List<Int32>();
                    serialNums.Add(lsmSerialNum);
                    playlistsXT.MainPlaylist.PlaylistItem.LsmPlaylistNum.Value = plNum;
                    playlistsXT.MakeOnline(serialNums, -1, 0, CIPRemoteConstants.MakeOnline.JUST_ME, true, false);
                }
                playlistsXT.Unlink();
                playlistsXT.Destroy();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            // Only LinkToNewPlaylist sets error. Failures in the later steps are logged but not
            // reflected in the returned value.
            return error;
        }
        /// <summary>
        /// Links the playlist only long enough to run CopyShort on it.
        /// </summary>
        public void CopyClipShort(Int32 _playlistID)
        {
            try
            {
                PlaylistsXT playlistsXT = new PlaylistsXT(null);
                playlistsXT.LinkToPlaylist(false, _playlistID, new List<Int32>());

                playlistsXT.CopyShort();
                playlistsXT.Unlink();
                playlistsXT.Destroy();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same as CopyClipShort but runs CopyLong.
        /// </summary>
        public void CopyClipLong(Int32 _playlistID)
        {
            try
            {
                PlaylistsXT playlistsXT = new PlaylistsXT(null);
                playlistsXT.LinkToPlaylist(false, _playlistID, new List<Int32>());

                playlistsXT.CopyLong();

                playlistsXT.Unlink();
                playlistsXT.Destroy();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Loads the playlist item and opens the same window in edit mode with it. If the item does
        /// not load, no window opens.
        /// </summary>
        public void EditRenamePl(Int32 _playlistID, Control _parentForm)
        {
            try
            {
                Int32 iSelectedFillKeyType = -1;
                Int32 plPage = -1;

                PlaylistItem newplItem = new PlaylistItem();
                newplItem.ID.Value = _playlistID;
                if (newplItem.LoadFromDBEx() == true)
                {
                    // disable matrix shortcut.
                    StaticMatrixFunction.matrix.DeactivateShortcut();

                    NewPlaylist f = new NewPlaylist(_parentForm, iSelectedFillKeyType, -1, plPage, null, newplItem, true);
                    f.Show();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Select a Playlist and make it current on the Player
        /// </summary>
        /// <param name="_playlistID">ID of the Playlist</param>
        public void PreloadPlaylistOnThisPlayer(CPlayerControler _playerCtrl, Int32 _playlistID)
        {
            // Default preload shows the restore windows and uses DISPLAY_WINDOWS.
            PreloadPlaylistOnThisPlayer(_playerCtrl, _playlistID, true, CIPRemoteConstants.ActionRestoreForElemPlaylist.DISPLAY_WINDOWS);
        }
        /// <summary>
        /// Makes a playlist current on a player. Recue is enough when the player is lo-res, or when
        /// the playlist is already on this channel's serial and is neither gang nor fill/key.
        /// Otherwise the playlist, or its whole gang, is brought online first and recorded as
        /// pending. A playlist already in m_PendingMakeOnlineFromPreloadPl is skipped entirely.
        /// </summary>
        public void PreloadPlaylistOnThisPlayer(CPlayerControler _playerCtrl, Int32 _playlistID, bool _displayRestoreWindows, CIPRemoteConstants.ActionRestoreForElemPlaylist _actionforrestore)
        {
            Dictionary<Int32, Int32> lsmSerialNumsAndPlIDLinked = new Dictionary<Int32, Int32>();

            Guid idfordetailop = Guid.NewGuid();

            try
            {
                Int32 plislsmserialnum = CPlaylistControler.GetPlaylistLsmSerialNum(_playlistID);
                bool isGANGorFKPl = false;
                isGANGorFKPl = CPlaylistControler.isGangOrFKPl(_playlistID);
                if (_playerCtrl.IsLoResPlayer == true || (plislsmserialnum == _playerCtrl.CurrentChannelInfo.LsmSerialNumber && isGANGorFKPl == false))
                {
                    RecueThisPl(_playerCtrl, _playlistID);
                }
                else if (m_PendingMakeOnlineFromPreloadPl.ContainsKey(_playlistID) == false)
                {
                    // A playlist that already has a serial is moved (SINGLE). One with no serial
                    // yet uses JUST_ME.
                    CIPRemoteConstants.MakeOnline makeOnlineWanted = plislsmserialnum > 0 ? CIPRemoteConstants.MakeOnline.SINGLE : CIPRemoteConstants.MakeOnline.JUST_ME;

                    PlaylistsXT playlistsXT = new PlaylistsXT(null);
                    playlistsXT.LinkToPlaylist(false, _playlistID, new List<Int32>());
                    try
                    {
                        // Gang branch: with more than one linked playlist, every member must be
                        // brought online on a matching serial together.
                        if (!_playerCtrl.IsLoResPlayer && playlistsXT.GangManager.GetAllLinkedPlaylistss().Count > 1)
                        {
                            // Fills the map of linked playlist item ID to target serial, based on
                            // the player's linked players.
                            FillLsmSerialNumList(_playerCtrl, lsmSerialNumsAndPlIDLinked, (CIPRemoteConstants.FillAndKeyType)playlistsXT.MainPlaylist.PlaylistItem.Playlist.FillKeyType.Value, _playerCtrl.CurrentChannelInfo.LsmSerialNumber, playlistsXT.MainPlaylist.PlaylistItem.ID.Value);

                            Dictionary<Int32, Int32>.Enumerator enumerator = lsmSerialNumsAndPlIDLinked.GetEnumerator();
                            List<Int32> _lsmserialnums = new List<Int32>();
                            while (enumerator.MoveNext() == true)
                            {
                                _lsmserialnums.Add(enumerator.Current.Value);
                                // idfordetailop is new for this call, so the first pass creates
                                // the pending record and later passes extend it. A linked playlist
                                // whose current serial differs from its target is queued. On the
                                // first pass only, a match records the main playlist as m_NewPlID
                                // instead.
                                if (m_PendingMakeOnlineFromPreloadPlLinked.ContainsKey(idfordetailop) == false)
                                {
                                    PendingMakeOnlineFromPreloadPlLinked mol = new PendingMakeOnlineFromPreloadPlLinked();
                                    mol.m_player = _playerCtrl;
                                    mol.m_PlaylistIDLinked = new List<int>();
                                    if (CPlaylistControler.GetPlaylistLsmSerialNum(enumerator.Current.Key) != enumerator.Current.Value)
                                    {
                                        mol.m_PlaylistIDLinked.Add(enumerator.Current.Key);
                                    }
                                    else
                                    {
                                        mol.m_NewPlID = _playlistID;
                                    }
                                    mol.m_mainPlID = _playlistID;
                                    m_PendingMakeOnlineFromPreloadPlLinked.Add(idfordetailop, mol);
                                }
                                else
                                {
                                    if (!m_PendingMakeOnlineFromPreloadPlLinked[idfordetailop].m_PlaylistIDLinked.Contains(enumerator.Current.Key))
                                    {
                                        if (CPlaylistControler.GetPlaylistLsmSerialNum(enumerator.Current.Key) != enumerator.Current.Value)
                                        {
                                            m_PendingMakeOnlineFromPreloadPlLinked[idfordetailop].m_PlaylistIDLinked.Add(enumerator.Current.Key);
                                        }
                                    }
                                }
                            }
                            // Some members need moving: all target serials are made online as
                            // MULTIPLE, and the pending record is dropped if MakeOnline returns
                            // false. If every member is already in place, a recue suffices and the
                            // record is discarded.
                            if (m_PendingMakeOnlineFromPreloadPlLinked[idfordetailop].m_PlaylistIDLinked.Count > 0)
                            {
                                if (_lsmserialnums.Count > 0)
                                {
                                    makeOnlineWanted = CIPRemoteConstants.MakeOnline.MULTIPLE;
                                }
                                if (_lsmserialnums.Count > 0 && playlistsXT.MakeOnline(_lsmserialnums, -1, 0, makeOnlineWanted, true, _displayRestoreWindows, _playerCtrl.ChannelView as Control, true) == false)
                                {
                                    m_PendingMakeOnlineFromPreloadPlLinked.Remove(idfordetailop);
                                }
                            }
                            else
                            {
                                RecueThisPl(_playerCtrl, _playlistID);
                                m_PendingMakeOnlineFromPreloadPlLinked.Remove(idfordetailop);
                            }
                        }
                        else if (playlistsXT.MainPlaylist.MakeOnline(_playerCtrl.CurrentChannelInfo.LsmSerialNumber, -1, (String)null, 0, makeOnlineWanted, _displayRestoreWindows, ref _actionforrestore, (_playerCtrl.ChannelView as Control)) == true)
                        {
                            // Recorded only after a successful single make-online. A later preload
                            // of the same ID is ignored while this entry stays.
                            m_PendingMakeOnlineFromPreloadPl.Add(_playlistID, _playerCtrl);
                        }
                    }
                    catch (Exception e)
                    {
                        // Logged here, so the Unlink and Destroy below still run after a failure
                        // in make-online.
                        Log.CLog.Log.AddException(m_LogType, e);
                    }
                    playlistsXT.Unlink();
                    playlistsXT.Destroy();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Fill the dictionary with all linked playlists and their lsm serial numbers
        /// </summary>
        void  FillLsmSerialNumList(CPlayerControler _currentplayerCtrl, Dictionary<int, int> _LsmSerialNumsAndPlIDLinked, CIPRemoteConstants.FillAndKeyType _plFillKeyType, Int32 _lsmSerialNum, Int32 _PlaylistItemId)
        {
            // count is the index of the next unpaired gang entry in lsplayIdLinked. It is shared
            // by all three pairing passes, so entries are consumed in list order.
            int count = 0;
            try
            {
                List<PlaylistItem> lsplayIdLinked = new List<PlaylistItem>();
                // Expected number of linked playlists: the gang size when an item ID is given,
                // otherwise 2 for fill/key and 1 for a plain playlist.
                int Nb_linked_pl = 1;
                if (_PlaylistItemId > 0)
                {
                    GangedPlaylistManager gangPlManager = new GangedPlaylistManager(_PlaylistItemId);
                    lsplayIdLinked = gangPlManager.GetAllLinkedPlaylistss();
                    Nb_linked_pl = lsplayIdLinked.Count;
                }
                else if (_plFillKeyType != CIPRemoteConstants.FillAndKeyType.NONFILLANDKEY)
                {
                    Nb_linked_pl = 2;
                }
                // -1 stands for "use the current player's serial".
                if (_lsmSerialNum == -1)
                {// In case of selection desing
                    _lsmSerialNum = _currentplayerCtrl.CurrentChannelInfo.LsmSerialNumber;
                }
                // Linked players are paired only when this player is tied to PGM and its channel
                // is fill/key or has an MS list.
                if ( _currentplayerCtrl.IsLinkedToPGM)
                {
                    if (_currentplayerCtrl.CurrentChannelInfo.FillKeyType != 0 || _currentplayerCtrl.CurrentChannelInfo.MSListID > 0)
                    {
                        List<Int32> ls_lsmSerialNum_without_playlist_linked = new List<int>();
                        for (int i = 0; i < _currentplayerCtrl.GetAllLinkedPlayerItems.Count; i++)
                        {
                            // Each linked player's row is loaded to read its fill/key type and MS
                            // list.
                            Player player_item = new Player();
                            player_item.ID.Value = _currentplayerCtrl.GetAllLinkedPlayerItems[i].PlayerID.Value;
                            player_item.LoadFromDB(false);
                            if (_plFillKeyType != CIPRemoteConstants.FillAndKeyType.NONFILLANDKEY && player_item.FillKeyType.Value != 0)
                            {
                                // A fill/key partner is paired straight away when its serial or
                                // fill/key type matches the next unpaired gang entry.
                                // Unmatched fill/key partners are collected and assigned after the
                                // loop.
                                if (lsplayIdLinked.Count > 0 && lsplayIdLinked.Count > count)
                                {
                                    if (lsplayIdLinked[count].LsmSerialNum.Value == _currentplayerCtrl.GetAllLinkedPlayerItems[i].LsmSerialNum.Value || lsplayIdLinked[count].Playlist.FillKeyType.Value == player_item.FillKeyType.Value)
                                    {
                                        _LsmSerialNumsAndPlIDLinked.Add(lsplayIdLinked[count].ID.Value, _currentplayerCtrl.GetAllLinkedPlayerItems[i].LsmSerialNum.Value);
                                        count += 1;
                                        continue;
                                    }
                                }
                                ls_lsmSerialNum_without_playlist_linked.Add(_currentplayerCtrl.GetAllLinkedPlayerItems[i].LsmSerialNum.Value);
                            }
                            else if (_plFillKeyType == CIPRemoteConstants.FillAndKeyType.NONFILLANDKEY && player_item.MSListID.Value > 0)
                            {
                                if (lsplayIdLinked.Count > 0 && lsplayIdLinked.Count > count)
                                {
                                    _LsmSerialNumsAndPlIDLinked.Add(lsplayIdLinked[count].ID.Value, _currentplayerCtrl.GetAllLinkedPlayerItems[i].LsmSerialNum.Value);
                                    count += 1;
                                }
                            }
                        }
                        // Fill/key players that matched nothing take the following gang entries in
                        // order.
                        for (int c = 0; c < ls_lsmSerialNum_without_playlist_linked.Count; c++)
                        {
                            _LsmSerialNumsAndPlIDLinked.Add(lsplayIdLinked[count].ID.Value, ls_lsmSerialNum_without_playlist_linked[c]);
                            count += 1;
                        }
                    }
                }
                // Gang members other than the main item whose playlist has an MS list are left out
                // of the expected total.
                int count_pl_from_new_sm = 0;
                if (lsplayIdLinked != null)
                {
                    foreach (PlaylistItem plItem in lsplayIdLinked)
                    {
                        if (plItem.Playlist.MSListID.Value > 0 && plItem.ID.Value != _PlaylistItemId)
                        {
                            count_pl_from_new_sm += 1;
                        }
                    }
                }

                // Remaining entries all go to _lsmSerialNum. For example, gang of 3, one MS-list
                // member and 1 pair so far: nb_pl_left = (3 − 1) − 1 = 1, so the next entry is
                // mapped. Nothing is added when _lsmSerialNum is not positive.
                if (Nb_linked_pl - count_pl_from_new_sm > _LsmSerialNumsAndPlIDLinked.Count)
                {
                    if (_lsmSerialNum > 0)
                    {
                        int nb_pl_left = (Nb_linked_pl - count_pl_from_new_sm) - _LsmSerialNumsAndPlIDLinked.Count;
                        for (int p = 0; p < nb_pl_left; p++)
                        {
                            _LsmSerialNumsAndPlIDLinked.Add(lsplayIdLinked[count].ID.Value, _lsmSerialNum);
                            count += 1;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Dictionary.Add throws on a duplicate playlist ID. The map then stays partly
                // filled and the caller continues with it.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Writes every value from the edit window (name, keywords, metadata, fill/key type,
        /// default flag, tape, publish IDs, VarID, bins) onto the existing playlist.
        /// </summary>
        public void UpdatePlaylistApply(Int32 _PlaylistID, NewPlaylist _PlForm)
        {
            try
            {
                PlaylistsXT playlistsXT = new PlaylistsXT(null);
                playlistsXT.LinkToPlaylist(false, _PlaylistID, new List<Int32>());

                playlistsXT.UpdatePlaylist(_PlForm.GetFillKeyNameType(), _PlForm.GetPlName(),
                                _PlForm.KW1, _PlForm.KW2, _PlForm.KW3, _PlForm.KW4, _PlForm.KW5,
                                _PlForm.MyMetadataController, _PlForm.GetFillKeyType(), _PlForm.SetAsDef,
                                _PlForm.TapeID, _PlForm.PublishIDs, _PlForm.VarID, 
                                _PlForm.GetBinIds());
                playlistsXT.Unlink();
                playlistsXT.Destroy();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Creates a playlist from the creation window's values and releases the link at once.
        /// Nothing here brings it online.
        /// </summary>
        public void CreatePlaylistApply(NewPlaylist _PlForm)
        {
            try
            {
                PlaylistsXT playlistsXT = new PlaylistsXT(null);
                int error = 0;
                List<Int32> LsmSerialNums = new List<Int32>();
                LsmSerialNums.Add(_PlForm.LsmSerialNum);
                // For FILLANDKEY the form's serial is listed twice, once per created playlist.
                if (_PlForm.GetFillKeyType() == CIPRemoteConstants.FillAndKeyType.FILLANDKEY)
                {
                    LsmSerialNums.Add(_PlForm.LsmSerialNum);
                }

                playlistsXT.LinkToNewPlaylist(_PlForm.GetFillKeyNameType(), _PlForm.GetPlName(), _PlForm.GetFillKeyType(), LsmSerialNums,
                        _PlForm.GetBinIds(), _PlForm.KW1, _PlForm.KW2, _PlForm.KW3, _PlForm.KW4, _PlForm.KW5, 
                        _PlForm.MyMetadataController, _PlForm.SetAsDef, _PlForm.GetLsmPlaylistNum(),
                        _PlForm.TapeID, _PlForm.PublishIDs, _PlForm.VarID, _PlForm.EditRec, 
                        out error);
                Int32 lsmSerialNumForMakeOnline = _PlForm.LsmSerialNumForMakeOnline;
                playlistsXT.Unlink();
                playlistsXT.Destroy();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Single-ID delete that discards the offline copy.
        /// </summary>
        public void DeletePl(Int32 _playlistItemID)
        {
            try
            {
                List<Int32> ls = new List<int>();
                ls.Add(_playlistItemID);
                DeletePl(ls, false);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Single-ID delete with the offline-copy choice passed through.
        /// </summary>
        public void DeletePl(Int32 _playlistItemID,bool _keepOfflineCopy)
        {
            try
            {
                List<Int32> ls = new List<int>();
                ls.Add(_playlistItemID);
                DeletePl(ls, _keepOfflineCopy);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Deletion runs on a new thread and this method returns at once. Failures are only logged
        /// on that thread. A new Thread is a foreground thread by default, so the process does not
        /// end before it finishes.
        /// </summary>
        public void DeletePl(List<Int32> _playlistItemIDs, bool _keepOfflineCopy)
        {
            try
            {
                ThreadDeletePlObject param = new ThreadDeletePlObject(_playlistItemIDs, _keepOfflineCopy);
                System.Threading.Thread theThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(thDeletePl));
                theThread.Start(param);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Deletes the listed playlists one after another through a single database connection,
        /// which DeletePlaylist receives. An exception on one playlist skips the rest of the list.
        /// </summary>
        private void thDeletePl(object parameters)
        {
            CIpRemoteDb.CIpRemoteDb ciprdber = null;
            SqlDataReader sdrer = null;

            try
            {
                ciprdber = new CIpRemoteDb.CIpRemoteDb("thDeletePl", m_LogType);

                // Any other parameter type deletes nothing, though the connection is still opened
                // and destroyed.
                if (parameters is ThreadDeletePlObject)
                {
                    List<int> _playlistItemIDs = (parameters as ThreadDeletePlObject).m_playlistItemIDs;
                    bool _keepOfflineCopy = (parameters as ThreadDeletePlObject).m_keepOfflineCopy;

                    for (int i = 0; i < _playlistItemIDs.Count; i++)
                    {
                        PlaylistsXT playlistsXT = new PlaylistsXT(null);
                        playlistsXT.LinkToPlaylist(false, _playlistItemIDs[i], new List<Int32>());
                        playlistsXT.DeletePlaylist(_keepOfflineCopy, ciprdber);
                        playlistsXT.Unlink();
                        playlistsXT.Destroy();
                    }
                }                
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sdrer != null)
                    {
                        sdrer.Close();
                        sdrer = null;
                    }
                    if (ciprdber != null)
                    {
                        ciprdber.Destroy();
                        ciprdber = null;
                    }
                }
                catch (Exception ee)
                {
                    Log.CLog.Log.AddException(m_LogType, ee);
                }
            }
        }
    }
}
