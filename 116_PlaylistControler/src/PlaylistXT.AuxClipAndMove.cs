/*
 * Changes the audio-level tag of a playlist element, attaches or detaches an aux clip on the
 * playlist, and moves a range of elements. The aux-clip and move changes go online when the
 * playlist's LsmSerialNum is above zero: the request is sent through
 * m_AVSP.IpClientPlaylistCommand on the chain found by GetNumRoutageSynchroDBManagingThisLsm, and
 * a ticket comes back through the out parameter. Otherwise, and always for audio level, rows in
 * PlaylistTag or PlaylistItem are written through a CIpRemoteDb that is destroyed in a finally
 * block. On success, UpdateCurrentPLaylist refreshes the playlist and the change is broadcast.
 * SetAuxClip, RemoveAuxClip and MoveElems wrap the work in command objects and add them to the
 * undo manager only when Execute returns true. Every method here logs exceptions instead of
 * letting them escape.
 */
using CLog = Log.CLog;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using static RenlaNix.CIPRemoteConstants;
using System.Text;
using System.Xml.XPath;
using System.Data.SqlClient;
using System.Windows.Forms;

using Log.CLog;
using RollControler;
using TorvoLinReturnCode;
using RenlaNix;
using IpdDataObject;
using ScreenManager;
using TORVOLINMessageBox;
using System.Data;
using LicenceMgr;
using static ErrorManager.CErrorManager;
using IpdContextMenu;
using CIpRemoteCom;
using ComponentManager;
using DragDropManager;
using BinManager;
using QuickFilterManager;
using MagicManager;
using StatusPollingII;
using VirtuelPlaylistElemManager;
using CAVSP;
using PlaylistControler;
using IPClipManager;
using MetadataII;
using RemoteManager;
using UndoManager;
using UserManager;
using MacroCommandes;
using KeywordOperations;
using ControlPanel;
using TimeLineObjects;
using JalreDor;
using EdlManager;
using ZaltaRel;
using VideoPanel;


namespace PlaylistControler
{
    public partial class PlaylistXT
    {

        //////////////////////////////// AUDIO LEVEL ///////////////////////////////////////////////////////////

        public bool Command_AudioLevel(IpdDataObject.PlaylistCtrlPlaylistElem _elemPl, 
            DataObject<IpdDataObject.PlaylistTag> _TagToModify, 
            short _increment, 
            out uint _ticket
            )
        {

            // The database handle and reader are declared outside the try so that the finally
            // block can release whichever of them was created.
            CIpRemoteDb.CIpRemoteDb ipdb = null;
            SqlDataReader rd = null;

            bool ok = false;
            // Only the database path exists for audio level, so no ticket is issued and _ticket
            // stays 0.
            _ticket = 0;
           
            try
            {
                  ipdb = new CIpRemoteDb.CIpRemoteDb("RemoveTagInPLOffline", m_LogType);
                  // Looks up the element's existing AudioLevel tag. Its Param column holds the
                  // level in hundredths, so a stored 1750 is level 17.5.
                  string sSQL = "Select Id, Param from PlaylistTag where PlaylistElemID = @1 and Command = @2";

                  // A failed select or a null reader skips both the update and the insert, leaving
                  // ok false and sending no broadcast.
                  if ((ipdb.Select(ref rd, sSQL, _elemPl.ID.Value, RenlaNix.CIPRemoteConstants.TagCommands.AudioLevel) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                      && (rd != null)
                      )
                  {
                      // Only the first matching row is read and adjusted. When no row exists, the
                      // else branch creates the tag instead.
                      if (rd.Read())
                      {

                              // If either column is DBNull, nothing is written and the method
                              // returns false.
                              if (!rd.IsDBNull(0))
                              {
                                  int dbId = rd.GetInt32(0);
                                  if (!rd.IsDBNull(1))
                                  {
                                      string dbParam = rd.GetString(1);
                                      // Spaces in the stored text are turned into null characters
                                      // before the text is converted to bytes and read back as a
                                      // short from offset 0.
                                      dbParam = dbParam.Replace(' ', '\0');
                                      byte[] dbByte = CPlaylistControler.ParamStrToByteArray(dbParam);
                                      short dbParamShort = CPlaylistControler.ByteParamToShort(dbByte, 0);
                                      // Both sides use C# integer division, which truncates toward
                                      // zero. Example: 1750/100 is 17, so an increment of 1 gives
                                      // 18 and passes. 1850 with +1 gives 18+1=19 and is refused,
                                      // leaving the tag unchanged and the result false.
                                      if ((dbParamShort/100 + _increment <= 18)
                                          && (dbParamShort/100 + _increment >= -100)
                                          )
                                      {
                                          // Each increment step is worth 100 in the stored value.
                                          // Example: -9950 with increment -1 gives -99-1=-100,
                                          // which passes the test, and then -10050, which the
                                          // clamp below raises to -10000.
                                          short curparam = System.Convert.ToInt16(dbParamShort + _increment * 100);
                                          if (curparam > 1800)
                                          {
                                              // The range test above works on truncated whole
                                              // levels. Example: 1750 plus one step gives 1850,
                                              // which is cut back to 1800.
                                              curparam = 1800;
                                          }
                                          // The same truncation applies on the lower side, so
                                          // the result is capped at -10000 (-100 dB).
                                          if (curparam < -10000)
                                          {
                                              curparam = -10000;
                                          }
                                          // The clamped value is encoded back into the same string
                                          // form that was read, so the next call can parse it
                                          // again.
                                          byte[] curByteParam = CPlaylistControler.ShortToByteParam(curparam);
                                          dbParam = CPlaylistControler.ParamByteToString(curByteParam);

                                          // The row is updated by the Id read above, not by
                                          // element and command, so only that first tag changes.
                                          sSQL = "UPDATE PlaylistTag Set Param = @1 WHERE ID = @2";

                                          int i = 0;

                                          // ok becomes true only if the update reports OK. Any
                                          // other return leaves it false, and nothing is refreshed
                                          // or broadcast.
                                          if (ipdb.Update(out i, sSQL, dbParam.ToString(), dbId) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                          {
                                              ok = true;
                                          }

                                      }
                                  }
                              }

                      }
                      else
                      {
                          // A new tag object supplies default values for LinkTo, AdvanceDelay,
                          // AdvanceDelayDuration and Comment in the insert below.
                          DataObject<IpdDataObject.PlaylistTag> AOTag = new DataObject<IpdDataObject.PlaylistTag>();
                          AOTag.Value.Command.Value = (byte)RenlaNix.CIPRemoteConstants.TagCommands.AudioLevel;
                          AOTag.Value.PlaylistElemID.Value = _elemPl.ID.Value;
                          // With no tag yet, the increment itself becomes the stored level, with
                          // no range test or clamp. Example: increment -6 stores -600. If
                          // increment*100 falls outside the short range, Convert.ToInt16 throws,
                          // and the catch logs it and returns false.
                          byte[] incrementByte = CPlaylistControler.ShortToByteParam(System.Convert.ToInt16(_increment*100));
                          AOTag.Value.Param.Value = CPlaylistControler.ParamByteToString(incrementByte);
                          // Each inserted tag gets a fresh GUID.
                          AOTag.Value.TagGuid.Value = Guid.NewGuid();
                          // The tag is placed at the element's AudioBorneIn timecode.
                          AOTag.Value.TcField.Value = _elemPl.AudioBorneIn.Value;

                          sSQL = "INSERT INTO PlaylistTag " +
                              "(PlaylistElemID, LsmTagNum,Command,TcField,Param,SQLStatus,LinkTo,AdvanceDelay,AdvanceDelayDuration,Comment,TagGuid) " +
                              "VALUES (@1,@2,@3,@4,@5,@6,@7,@8,@9,@10,@11)";
                          int i = 0;
                          // LsmTagNum is written as 0 and SQLStatus as 1. The other values come
                          // from the tag object built above.
                          if (ipdb.Insert(out i, sSQL,
                              _elemPl.ID.Value,
                              0,
                              AOTag.Value.Command.Value,
                              AOTag.Value.TcField.Value,
                              AOTag.Value.Param.Value.ToString(),
                              1,
                              AOTag.Value.LinkTo.Value,
                              AOTag.Value.AdvanceDelay.Value,
                              AOTag.Value.AdvanceDelayDuration.Value,
                              AOTag.Value.Comment.Value,
                              AOTag.Value.TagGuid.Value
                              ) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                          {
                              CLog.Log.AddError(m_LogType, "Error while inserting tag offline");
                              ok = false;
                          }
                          else
                          {
                              ok = true;
                          }
                      }
                  }

                  // The refresh runs before the broadcasts, so the local playlist matches the
                  // database before other clients are told about the change.
                  if (ok)
                  {
                      UpdateCurrentPLaylist();
                      m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                      // Two notifications are sent: one marks the whole offline playlist as
                      // updated, the other names the changed element.
                      m_AVSP.IpClientPlaylistNotify.BroadcastPLElemUpdated(_elemPl.ID.Value, new IpdDataObject.IpNumOpDB(), 0U);
                      ok = true;
                  }

            }
            catch (System.Exception ex)
            {
                // An exception anywhere above skips the refresh and broadcasts. ok keeps whatever
                // value it had when the exception was thrown.
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try, so a failure while closing or destroying is logged and
                // does not replace the method's result.
                try
                {
                    // The reader is closed before the database object that produced it is
                    // destroyed.
                    if (rd != null)
                    {
                        rd.Close();
                        rd = null;
                    }
                    if (ipdb != null)
                    {
                        ipdb.Destroy();
                        ipdb = null;
                    }
                }
                catch (System.Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return ok;

        }
        #region  SET AUX TRACK
        /// <summary>
        /// A new GUID is created for each call and passed to the command with the asset id. A
        /// command whose Execute returns false is dropped without reaching the undo manager.
        /// </summary>
        internal void SetAuxClip(Int32 _AssetItemID)
        {

            try
            {
                SetAuxClipCommand cmd = new SetAuxClipCommand(this, _AssetItemID, Guid.NewGuid());
                if (cmd.Execute())
                {
                    AddCommandToUndoManager(cmd);
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }
        /// <summary>
        /// Returns false without any message when the clip cannot be loaded from the database for
        /// the given IPClipID.
        /// </summary>
        public bool Command_SetAuxClip(Int32 _AssetItemID, out uint _ticket)
        {

            bool ok = false;
            _ticket = 0;

            try
            {
                // The loaded clip's camera, LsmID and serial number are copied into an IDLSMEx,
                // which only the online path sends.
                IpdDataObject.IDLSMEx clipinfo = new IpdDataObject.IDLSMEx();
                IpdDataObject.Clip c = new IpdDataObject.Clip();
                c.IPClipID.Value = _AssetItemID;
                if (c.LoadFromDBEx(false))
                {
                    clipinfo.Camera.Value = Convert.ToChar(c.Camera.Value);
                    clipinfo.LsmID.Value = c.LsmID.Value;
                    clipinfo.LsmSerialNum.Value = Convert.ToInt32(c.LsmSerialNum.Value);
                    // The branch depends on the playlist's serial number, not the clip's. An
                    // online playlist sends the request even when the clip's LsmID is 0.
                    if (m_PlaylistItem.LsmSerialNum.Value > 0)
                    {
                        ok = SetAuxClipInPLOnline(clipinfo, out _ticket);
                    }
                    else
                    {
                        // An offline playlist needs a clip with a nonzero LsmID. If the LsmID is
                        // 0, subscribers to ePlaylistNACK get the PLAYLISTERROR message, the error
                        // is recorded, and the method returns false.
                        if (c.LsmID.Value == 0)
                        {
                            if (this.ePlaylistNACK != null)
                            {
                                this.ePlaylistNACK(ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode((int)ErrorTable.PLAYLISTERROR, new object[0]));
                            }
                            ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTERROR", (int)ErrorTable.PLAYLISTERROR);
                        }
                        else
                        {
                            // The offline path stores the clip's ClipLouthID, not the asset id, in
                            // the playlist row.
                            ok = SetAuxClipInPLOffline(c.ClipLouthID.Value);
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return ok;

        }

        /// <summary>
        /// Runs only when the chain managing the playlist's serial number is found. If the lookup
        /// fails, no request is sent and the result is false.
        /// </summary>
        private bool SetAuxClipInPLOnline(IpdDataObject.IDLSMEx _clipinfo, out uint _ticket)
        {

            bool ok = false;
            _ticket = 0;

            try
            {
                uint chainId = uint.MaxValue;
                if (CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistItem.LsmSerialNum.Value, out chainId) && chainId >= 0)
                {
                    // ok is set once the request has been issued, and the ticket out of
                    // ModifyAuxTrackPlaylist is handed back to the caller.
                    m_AVSP.IpClientPlaylistCommand.ModifyAuxTrackPlaylist(chainId, (byte)RenlaNix.CIPRemoteConstants.Fields.Playlist, (uint)m_PlaylistItem.ID.Value, _clipinfo, out _ticket);
                    ok = true;
                }

            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return ok;

        }

        /// <summary>
        /// Writes the clip's ClipLouthID into AuxTrackID on this playlist's PlaylistItem row.
        /// </summary>
        private bool SetAuxClipInPLOffline(string _clipLouthID)
        {

            bool ok = false;

            CIpRemoteDb.CIpRemoteDb ipdb = null;
            try
            {
                ipdb = new CIpRemoteDb.CIpRemoteDb("SetAuxClipInPLOffline", m_LogType);
                string sSQL = "Update PlaylistItem Set AuxTrackID = @1 Where ID=@2";
                int i = 0;
                // On a non-OK return the failure is only logged: the playlist is not refreshed, no
                // broadcast is sent and the result stays false.
                if (ipdb.Update(out i, sSQL, _clipLouthID, m_PlaylistItem.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Error while updating offline Playlist id=" + m_PlaylistItem.ID.Value.ToString());
                }
                else
                {
                    // Unlike the audio-level path, only the playlist-level offline notification is
                    // sent here, since no single element changed.
                    UpdateCurrentPLaylist();
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                    ok = true;
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipdb != null)
                    {
                        ipdb.Destroy();
                        ipdb = null;
                    }
                }
                catch (System.Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return ok;

        }
        #endregion
        #region REMOVE AUX TRACK
        /// <summary>
        /// The asset id of the current aux track is looked up from AuxTrackID before anything is
        /// removed, and passed to the command together with a new GUID.
        /// </summary>
        internal void RemoveAuxClip()
        {

            try
            {
                Int32 _AssetItemID = 0;
                _AssetItemID = CPlaylistControler.GetAssetItemID(m_PlaylistItem.AuxTrackID.Value);

                RemoveAuxClipCommand cmd = new RemoveAuxClipCommand(this, _AssetItemID, Guid.NewGuid());
                // As with SetAuxClip, only a command whose Execute returns true is added to the
                // undo manager.
                if (cmd.Execute())
                {
                    AddCommandToUndoManager(cmd);
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }
        public bool Command_RemoveAuxClip(out uint _ticket)
        {

            bool ok = false;

            _ticket = 0;

            try
            {
                // Uses the same online test as Command_SetAuxClip, but has no LsmID check on the
                // offline side.
                if (m_PlaylistItem.LsmSerialNum.Value > 0)
                {
                    ok = RemoveAuxClipInPLOnline(out _ticket);
                }
                else
                {
                    ok = RemoveAuxClipInPLOffline();
                }

            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return ok;

        }

        /// <summary>
        /// Same chain lookup as SetAuxClipInPLOnline. A failed lookup means no request is sent and
        /// the result is false.
        /// </summary>
        private bool RemoveAuxClipInPLOnline(out uint _ticket)
        {

            bool ok = false;
            _ticket = 0;

            try
            {
                uint chainId = uint.MaxValue;
                if (CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistItem.LsmSerialNum.Value, out chainId) && chainId >= 0)
                {
                    // Only the playlist id is sent, since there is no clip to describe for a
                    // removal.
                    m_AVSP.IpClientPlaylistCommand.RemoveAuxTrackPlaylist(chainId, (byte)RenlaNix.CIPRemoteConstants.Fields.Playlist, (uint)m_PlaylistItem.ID.Value, out _ticket);
                    ok = true;
                }

            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return ok;

        }

        private bool RemoveAuxClipInPLOffline()
        {

            bool ok = false;

            CIpRemoteDb.CIpRemoteDb ipdb = null;
            try
            {
                ipdb = new CIpRemoteDb.CIpRemoteDb("RemoveAuxClipInPLOffline", m_LogType);
                string sSQL = "Update PlaylistItem Set AuxTrackID = @1 Where ID=@2";
                int i = 0;
                // Writes an empty string into AuxTrackID, the column where SetAuxClipInPLOffline
                // stores the clip id.
                if (ipdb.Update(out i, sSQL, "", m_PlaylistItem.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Error while updating offline Playlist id=" + m_PlaylistItem.ID.Value.ToString());
                }
                else
                {
                    // The refresh and notification match SetAuxClipInPLOffline, so clients see
                    // removals the same way as additions.
                    UpdateCurrentPLaylist();
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                    ok = true;
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipdb != null)
                    {
                        ipdb.Destroy();
                        ipdb = null;
                    }
                }
                catch (System.Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return ok;

        }
        #endregion
        #region MOVE ELEMS
        /// <summary>
        /// Builds a move command without running it, filling the remaining constructor arguments
        /// with Guid.Empty, null and 0. If construction throws, the exception is logged and null is
        /// returned.
        /// </summary>
        public MoveElemsCommand BuildMoveElemsCommand(Guid _FirstElemGuid, Guid _LastElemGuid, Guid _ElemGuidDest, bool _AppendToGroup, bool _appendLoop, Guid _OperationGroupGuid, UInt32 _AppendLoopID)
        {

            MoveElemsCommand moveCommand = null;
            try
            {
                moveCommand = new MoveElemsCommand(this, _FirstElemGuid, _LastElemGuid, _ElemGuidDest, _AppendToGroup, _appendLoop, _OperationGroupGuid, Guid.Empty, null, 0, _AppendLoopID);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return moveCommand;

        }
        /// <summary>
        /// Builds the command, executes it, and records it for undo only when Execute returns true,
        /// which is also the only case where this method returns true.
        /// </summary>
        public bool MoveElems(Guid _FirstElemGuid, Guid _LastElemGuid, Guid _ElemGuidDest, bool _AppendToGroup, bool _appendLoop, Guid _OperationGroupGuid, UInt32 _AppendLoopID)
        {

            bool ok = false;

            try
            {

                // If building failed, moveCommand is null and the Execute call below throws. The
                // catch logs that and the method returns false.
                MoveElemsCommand moveCommand = BuildMoveElemsCommand(_FirstElemGuid, _LastElemGuid, _ElemGuidDest, _AppendToGroup, _appendLoop, _OperationGroupGuid, _AppendLoopID);

                if (moveCommand.Execute())
                {
                    AddCommandToUndoManager(moveCommand);
                    ok = true;
                }

            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return ok;

        }

        /// <summary>
        /// Moves the elements from _firstIDSql to _lastIDSql to _IDSqlDest, either online or
        /// through MoveElemsInPLOffline. A destination of -1 triggers the comment-only check first.
        /// </summary>
        public bool Command_MoveElems(Int32 _firstIDSql, Int32 _lastIDSql, Int32 _IDSqlDest, bool m_forceOfflineCommandForMoveCommentOnly, Int32 _AppendGroupID, uint _AppendLoopID, ushort _nbRunLoop, out uint _ticket)
        {

            bool ok = false;

            _ticket = 0;

            try
            {

                // found marks that the scan has reached the first id, finded that a Comment at
                // Position 0 was met from there on, and lastfinded that the last id was passed.
                // ComOnlySelected turns true at the last id and false again if a Comment follows
                // it.
                bool found = false;
                bool finded = false;
                bool lastfinded = false;
                bool ComOnlySelected = false;
                //si destination == '-1' on vérifie si on a pas que des commantaires à déplacer, et si
                //c'est le cas, on execute un export offline a la place de l'appel dataserver.
                if (_IDSqlDest == -1)
                {
                    // Worked example: for elements [clip, C1 (Comment, Position 0), C2 (Comment)]
                    // with first = last = C1, C1 sets found, finded, lastfinded and
                    // ComOnlySelected. C2 then resets ComOnlySelected, so the call falls through
                    // to the usual online/offline choice.
                    foreach (DataObject<IpdDataObject.PlaylistCtrlPlaylistElem> d in m_PlaylistItem.PlaylistElems)
                    {
                        IpdDataObject.PlaylistCtrlPlaylistElem elem = (IpdDataObject.PlaylistCtrlPlaylistElem)d;
                        if (elem.ID.Value == _firstIDSql)
                        {
                            found = true;
                        }
                        if (!finded)
                        {
                            if (found && elem.ElemType.Value == (RenlaNix.CIPRemoteConstants.ElemPlsType.Comment) && elem.Position.Value == 0)
                            {
                                finded = true;
                            }
                        }
                        if (elem.ID.Value == _lastIDSql)
                        {
                            lastfinded = true;
                            ComOnlySelected = true;
                        }
                        else if (found)
                        {
                            if (lastfinded && elem.ElemType.Value == (RenlaNix.CIPRemoteConstants.ElemPlsType.Comment))
                            {
                                ComOnlySelected = false;
                            }
                        }
                    }
                    // The offline shortcut needs both flags. It returns straight from inside the
                    // try, skipping the branch below.
                    if (finded == true)
                    {
                        if (ComOnlySelected == true)
                        {
                            ok = MoveElemsInPLOffline(_firstIDSql, _lastIDSql, _IDSqlDest, _AppendGroupID, _AppendLoopID);
                            return ok;
                        }
                    }
                }

                // A playlist with a serial number goes online unless the caller forces the offline
                // command through m_forceOfflineCommandForMoveCommentOnly.
                if (m_PlaylistItem.LsmSerialNum.Value > 0 && !m_forceOfflineCommandForMoveCommentOnly)
                {
                    ok = MoveElemsInPLOnline(_firstIDSql, _lastIDSql, _IDSqlDest, _AppendGroupID, _AppendLoopID, (ushort)_nbRunLoop, out _ticket);
                }
                else
                {
                    ok = MoveElemsInPLOffline(_firstIDSql, _lastIDSql, _IDSqlDest, _AppendGroupID, _AppendLoopID);
                }

            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return ok;

        }

        /// <summary>
        /// Sends the move through the remote playlist command and registers the ticket as a pending
        /// operation. ok is true only when the call returns OK.
        /// </summary>
        internal bool MoveElemsInPLOnline(Int32 _firstIDSql, Int32 _lastIDSql, Int32 _IDSqlDest, Int32 _AppendGroupID, uint _AppendLoopID, ushort _nbRunLoop, out uint _ticket)
        {

            bool ok = false;
            _ticket = 0;
            try
            {

                uint chainId = UInt32.MaxValue;
                // The lookup always runs. A playlist with LsmSerialNum of 0 or less still passes
                // the test through the second clause.
                if ((CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistItem.LsmSerialNum.Value, out chainId) && chainId >= 0) || m_PlaylistItem.LsmSerialNum.Value <= 0)
                {

                    if (m_PlaylistItem.LsmSerialNum.Value <= 0)
                    {
                        // Without a serial number there is no chain to look up, so the request is
                        // addressed to this machine's own id. Example: with LsmSerialNum 0,
                        // chainId becomes m_AVSP.MyMachineID.
                        chainId = m_AVSP.MyMachineID;
                    }

                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = m_AVSP.IpClientPlaylistCommand.MoveElemPlaylist(chainId, (byte)RenlaNix.CIPRemoteConstants.Fields.Playlist, (UInt32)m_PlaylistItem.ID.Value, (UInt32)_firstIDSql, (UInt32)_lastIDSql, 0, _IDSqlDest, _AppendGroupID, _AppendLoopID, (UInt16)_nbRunLoop, out _ticket);

                    if (ret == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // The ticket is recorded under the label MoveElemsInPLOnline before
                        // returning, so the reply to this request can be matched later.
                        AddTicketOpPending(_ticket, "MoveElemsInPLOnline");
                        ok = true;
                    }

                }

            }
            catch (System.Exception ex)
            {
                // An exception after the request was sent can leave _ticket set while the method
                // returns false.
                CLog.Log.AddException(m_LogType, ex);
            }

            return ok;

        }
        #endregion

    }

}
