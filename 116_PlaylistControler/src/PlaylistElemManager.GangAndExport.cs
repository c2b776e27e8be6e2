/*
 * Groups playlists into gangs, undoes gang and fill-key links, keeps the playlist licence flag in
 * step with licence events, and exports a playlist to XML or CSV. Each method that queries the
 * database opens its own CIpRemoteDb connection and fills the @1, @2… placeholders from its
 * arguments in order. It closes readers and destroys the connection in finally, and it logs
 * exceptions instead of rethrowing them. Gang changes are announced through CAVSP broadcasts and
 * the ePlaylistGangFillKeyStatusChanged event. ExportPlaylist validates the playlist, may call
 * GetTcTrack, asks for a file and dispatches by format; both EDL formats are written on new
 * threads.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using System.Text;
using static ComponentManager.CComponentManager;
using StatusPollingII;
using ErrorManager;
using KeywordOperations;
using RenlaNix;
using static ErrorManager.CErrorManager;
using System.Windows.Forms;
using LicenceMgr;
using ControlPanel;
using CAVSP;
using VideoPanel;
using Configuration;
using Settings;
using QuickFilterManager;
using DragDropManager;
using PlaylistControler.GUI;
using System.Xml;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using TorvoLinReturnCode.General;
using IpdDataObject;
using CLog = Log.CLog;

namespace PlaylistControler
{
    public partial class PlaylistElemManager
    {
        #region Gang & UnGang Playlist
        /// <summary>
        /// Puts the playlists that own the given PlaylistItem IDs into one gang, so that they share
        /// an MSListID, a GangGuid and consecutive MSListPos values. If one of them already belongs
        /// to a gang, the others join that gang after its highest position. Otherwise a new
        /// MSListID and Guid are used and positions follow list order. The ID found in an existing
        /// gang is removed from the caller's list. Broadcasts are sent only if every update returns
        /// OK.
        /// </summary>
        public void SetGangPlaylist(List<int> playlistItemID)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDB = null;
            System.Data.SqlClient.SqlDataReader dr = null;
            // @1 is MSListType, @2 the gang ID, @3 the position, @4 the playlist item ID and @5
            // the gang Guid; the subquery maps the item to its owning playlist.
            string sQuery = "Update Playlist set MSListType = @1, MSListID = @2,MSListPos = @3, GangGuid = @5 where ID in(Select PlaylistID from PlaylistItem where ID = @4)";
            int iAffectedRow = -1;
            object ObjResult = null;
            IpdDataObject.Version version = new IpdDataObject.Version(1, 1, 1);
            // Created before the try so that the finally block can dispose it; here it is used
            // only for the broadcasts after the updates.
            CAVSP.CAVSP m_CAVSP = new CAVSP.CAVSP(version, false, CAVSP.CAVSP.CallingMode.IP_CLIENT, new int[] { 1, 4, 6 });
            // Set to true when an existing gang is found; it switches the update loop from
            // decrementing positions to incrementing them.
            bool bUpdatePredPl = false;
            try
            {

                IpRemoteDB = new CIpRemoteDb.CIpRemoteDb("SetGangPlaylist", m_LogType);
                // A fresh gang ID, replaced below when one of the items already belongs to a gang.
                int iID = CPlaylistControler.GetNextMSListID();
                // Starting position for a new gang. The update loop walks the list backwards and
                // decrements, so with three items the last gets 2, the middle one 1 and the first
                // 0.
                int iPos = playlistItemID.Count - 1;
                // New GangGuid, replaced by the existing gang's Guid when that gang has one.
                Guid guid = Guid.NewGuid();
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code;

                string playlistGangSelect = "Select MSListID, GangGuid from Playlist, PlaylistItem where Playlist.ID = PlaylistItem.PlaylistID and PlaylistItem.ID = @1";
                string sQueryMAxPos = "Select MAX(MSListPos) from Playlist where MSListID= @1";

                // Searches for the first item whose playlist already has an MSListID. Only that
                // one gang is joined; any other item that belonged to a different gang is
                // rewritten with this gang's values.
                for (int i = 0; i < playlistItemID.Count; i++)
                {
                    if ((code = IpRemoteDB.Select(ref dr, playlistGangSelect, playlistItemID[i])) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // A null MSListID means the playlist is not ganged; the reader is then
                        // closed below and the search goes on.
                        if (dr != null && dr.Read() && !dr.IsDBNull(0))
                        {
                            iID = dr.GetInt32(0);
                            if (!dr.IsDBNull(1))
                            {
                                // A gang without a GangGuid keeps the Guid generated above.
                                guid = dr.GetGuid(1);
                            }

                            // Highest position used in the found gang, so that new members are
                            // appended after it.
                            if ((code = IpRemoteDB.Scalar(ref ObjResult, sQueryMAxPos, iID)) == TorvoLinReturnCode.General.Default.OK)
                            {
                                // The cast happens only when the result is a byte; any other
                                // result leaves iPos at its starting value.
                                if (ObjResult != DBNull.Value && ObjResult is byte)
                                {
                                    iPos = (byte)ObjResult + 1;
                                }

                                bUpdatePredPl = true;
                                // The found item is already in the gang, so it is dropped and is
                                // not rewritten, broadcast or raised. List.Remove deletes the
                                // first occurrence of that value, and the break ends the search
                                // before the shifted list could disturb the index.
                                playlistItemID.Remove(playlistItemID[i]);
                                break;
                            }
                        }
                        // Reached when the item is not ganged or the MAX query failed; the reader
                        // is closed before the next Select reuses dr.
                        if (dr != null)
                        {
                            dr.Close();
                            dr = null;
                        }
                    }
                }


                // After the break, the reader from the matching row is still open here.
                if (dr != null)
                {
                    dr.Close();
                    dr = null;
                }


                // Stays true only if every Update in the loop below returns OK.
                bool tryToGang = true;

                // The backward walk lets a new gang give each item its own list index while iPos
                // counts down.
                for (int i = playlistItemID.Count - 1; i >= 0; i--)
                {
                    // @1 receives default(SyncType), the enum's zero value, as MSListType; the
                    // other four arguments fill @2 to @5.
                    code = IpRemoteDB.Update(out iAffectedRow, sQuery, default(RenlaNix.CIPRemoteConstants.SyncType), iID, iPos, playlistItemID[i], guid);
                    if (code != TorvoLinReturnCode.General.Default.OK)
                    {
                        // Rows already updated stay updated; only the broadcasts are skipped.
                        tryToGang = false;
                        break;
                    }
                    else if (!bUpdatePredPl)
                    {
                        iPos--;
                    }
                    else
                    {
                        // Joining an existing gang whose highest position is 3: the last remaining
                        // list item gets 4, the one before it gets 5, and so on.
                        iPos++;
                    }


                }
                if (tryToGang == true)
                {
                    for (int i = playlistItemID.Count - 1; i >= 0; i--)
                    {
                        // Each newly ganged item is broadcast to IP clients and reported through
                        // the event.
                        m_CAVSP.IpClientPlaylistNotify.BroadcastPLUpdated(playlistItemID[i], new IpNumOpDB());
                        if (ePlaylistGangFillKeyStatusChanged != null)
                            ePlaylistGangFillKeyStatusChanged(playlistItemID[i]);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including one in the broadcast loop, is only logged, and the caller
                // gets no result.
                CLog.Log.AddException(m_LogType, e);
            }

            finally
            {
                // The nested try makes sure that an exception during cleanup is logged and does
                // not propagate out of finally.
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (IpRemoteDB != null)
                    {
                        IpRemoteDB.Destroy();
                        IpRemoteDB = null;
                    }
                    m_CAVSP.Dispose();
                    m_CAVSP = null;
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

        }
        /// <summary>
        /// Takes the playlists that own the given PlaylistItem IDs out of their groups, one item at
        /// a time. Each playlist's gang and fill-key columns are cleared, and then the group it
        /// left is repaired: its gang if it had one, otherwise its fill-key group. Repair shifts
        /// higher positions down by one, or dissolves a group left with a single member. Processing
        /// stops at the first failed clearing update.
        /// </summary>
        public void UngangPlaylist(List<int> playlistItemID)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDB = null;
            System.Data.SqlClient.SqlDataReader dr = null;
            int iAffectedRow = -1;
            try
            {
                IpRemoteDB = new CIpRemoteDb.CIpRemoteDb("UngangPlaylist", m_LogType);
                IpdDataObject.Version version = new IpdDataObject.Version(1, 1, 1);
                CAVSP.CAVSP m_CAVSP = new CAVSP.CAVSP(version, false, CAVSP.CAVSP.CallingMode.IP_CLIENT, new int[] { 1, 4, 6 });

                // Read before clearing, so that the old position and group IDs are still known
                // afterwards.
                string queryPos = "Select MSListPos, MSListID, FillKeyPos, FillKeyID, FillKeyType from Playlist where ID in(Select PlaylistID from PlaylistItem where ID = @1)";
                string sQuery = "Update Playlist set MSListType =0, MSListID = NULL,MSListPos = NULL, GangGuid = NULL, FillKeyPos = NULL, FillKeyID=NULL, FillKeyGuid = NULL where ID in(Select PlaylistID from PlaylistItem where ID = @1)";

                int iPos = -1;
                int playlistGangID = -1;
                int iPosFillKey = -1;
                int FillKeyID = -1;
                byte FillKeyType = 0;

                for (int i = 0; i < playlistItemID.Count; i++)
                {
                    // Reset for each item, so that values from the previous item cannot carry over
                    // when this item's Select fails or returns no row.
                    iPos = -1;
                    playlistGangID = -1;
                    iPosFillKey = -1;
                    FillKeyID = -1;
                    FillKeyType = 0;

                    if (IpRemoteDB.Select(ref dr, queryPos, playlistItemID[i]) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (dr != null && dr.Read())
                        {
                            if (!dr.IsDBNull(0))
                            {
                                // The columns are read as bytes, so positions range from 0 to 255.
                                iPos = (byte)dr.GetByte(0);
                            }
                            if (!dr.IsDBNull(1))
                            {
                                playlistGangID = dr.GetInt32(1);
                            }
                            if (!dr.IsDBNull(2))
                            {
                                iPosFillKey = (byte)dr.GetByte(2);
                            }
                            if (!dr.IsDBNull(3))
                            {
                                FillKeyID = dr.GetInt32(3);
                            }
                            if (!dr.IsDBNull(4))
                            {
                                FillKeyType = (byte)(dr.GetByte(4));
                            }
                        }
                        // Closed before the Update and the group queries below reuse the
                        // connection and dr.
                        dr.Close();
                        dr = null;
                    }
                    // Ends the whole loop; items after a failed one are left untouched.
                    if (IpRemoteDB.Update(out iAffectedRow, sQuery, playlistItemID[i]) != TorvoLinReturnCode.General.Default.OK)
                    {
                        break;
                    }

                    // The gang branch wins when the playlist had both a gang and a fill key, and
                    // in that case the fill-key group is not repaired.
                    if (iPos != -1 && playlistGangID != -1)//3 elements are updated for each playlist (MSListType, MSListID and MSListPos) so only testing if one is not set to null is enough
                    {
                        m_CAVSP.IpClientPlaylistNotify.BroadcastPLUpdated(playlistItemID[i], new IpNumOpDB());
                        if (ePlaylistGangFillKeyStatusChanged != null)
                            ePlaylistGangFillKeyStatusChanged(playlistItemID[i]);

                        #region recover playlists ganged
                        // Runs after the clearing update, so the removed playlist no longer
                        // matches and only the other members are returned.
                        string queryAllPlaylistsGanged = "Select PlaylistItem.ID, Playlist.ID from Playlist,PlaylistItem where PlaylistItem.PlaylistID = Playlist.ID and MSListID = @1";
                        List<PlaylistStruct> AllPlaylistsGangedStruct = new List<PlaylistStruct>();
                        List<int> AllPlaylistsGanged = new List<int>();

                        // Members are collected both as (item, playlist) pairs for the broadcasts
                        // and as playlist IDs for the position updates.
                        if (IpRemoteDB.Select(ref dr, queryAllPlaylistsGanged, playlistGangID) == TorvoLinReturnCode.General.Default.OK)
                        {
                            PlaylistStruct playlist;
                            while (dr.Read())
                            {
                                playlist = new PlaylistStruct();
                                playlist.PlaylistID = dr.GetInt32(1);
                                playlist.PlaylistItemID = dr.GetInt32(0);
                                AllPlaylistsGangedStruct.Add(playlist);
                                AllPlaylistsGanged.Add(playlist.PlaylistID);
                            }

                            if (AllPlaylistsGanged.Count == 1)//case where uiPos = 0; by testing if we have only 1 element in the table
                            {
                                // The one member left cannot form a gang on its own, so its gang
                                // columns are cleared through the shared MSListID and it is
                                // broadcast.
                                if (IpRemoteDB.Update(out iAffectedRow, "Update Playlist set MSListType = 0, MSListID = NULL,MSListPos = NULL, GangGuid = NULL where MSListID = @1", playlistGangID) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    foreach (PlaylistStruct plItem in AllPlaylistsGangedStruct)
                                    {
                                        m_CAVSP.IpClientPlaylistNotify.BroadcastPLUpdated(plItem.PlaylistItemID, new IpNumOpDB());
                                        if (ePlaylistGangFillKeyStatusChanged != null)
                                            ePlaylistGangFillKeyStatusChanged(plItem.PlaylistItemID);
                                    }
                                }
                            }
                            else
                            {
                                // Otherwise each remaining member above the removed position moves
                                // down one. With members at 0, 2 and 3 after position 1 is
                                // removed, they become 0, 1 and 2.
                                for (int j = 0; j < AllPlaylistsGanged.Count; j++)
                                {
                                    // Members at or below iPos are not changed by the WHERE
                                    // clause; every member whose call returns OK is broadcast.
                                    if (IpRemoteDB.Update(out iAffectedRow, "Update Playlist set MSListPos = MSListPos - 1 where ID = @1 and MSListPos > @2", AllPlaylistsGanged[j], iPos) == TorvoLinReturnCode.General.Default.OK)
                                    {
                                        // Every PlaylistItem row returned for the updated playlist
                                        // is broadcast and raised.
                                        foreach (PlaylistStruct plItem in AllPlaylistsGangedStruct)
                                        {
                                            if (plItem.PlaylistID == AllPlaylistsGanged[j])
                                            {
                                                m_CAVSP.IpClientPlaylistNotify.BroadcastPLUpdated(plItem.PlaylistItemID, new IpNumOpDB());
                                                if (ePlaylistGangFillKeyStatusChanged != null)
                                                    ePlaylistGangFillKeyStatusChanged(plItem.PlaylistItemID);
                                            }
                                        }
                                    }
                                }
                            }
                            if (dr != null)
                            {
                                dr.Close();
                                dr = null;
                            }
                        }
                        #endregion
                    }

                    else if (iPosFillKey != -1 && FillKeyID != -1)//3 elements are updated for each playlist (FillKeyType, FillKeyID and FillKeyPos) so only testing if one is not set to null is enough
                    {
                        // Reached only when the playlist had no gang but did have a fill key; the
                        // item itself is broadcast first.
                        m_CAVSP.IpClientPlaylistNotify.BroadcastPLUpdated(playlistItemID[i], new IpNumOpDB());

                        #region recover playlsits filled by the playlist ungang
                        // Only items whose SQLStatus equals SyncType.ToSend are gathered. As with
                        // gangs, the removed playlist no longer matches after the clearing update.
                        string queryAllPlaylistsFilled = "Select PlaylistItem.ID, Playlist.ID from Playlist,PlaylistItem where PlaylistItem.PlaylistID = Playlist.ID and FillKeyID = @1 and PlaylistItem.SQLStatus = @2";
                        List<PlaylistStruct> AllPlaylistsFilledStruct = new List<PlaylistStruct>();
                        List<int> AllPlaylistsFilled = new List<int>();

                        // @1 is the old FillKeyID and @2 the ToSend status as a byte.
                        if (IpRemoteDB.Select(ref dr, queryAllPlaylistsFilled, FillKeyID, (byte)RenlaNix.CIPRemoteConstants.SyncType.ToSend) == TorvoLinReturnCode.General.Default.OK)
                        {
                            PlaylistStruct playlist;
                            while (dr.Read())
                            {
                                playlist = new PlaylistStruct();
                                playlist.PlaylistID = dr.GetInt32(1);
                                playlist.PlaylistItemID = dr.GetInt32(0);
                                AllPlaylistsFilledStruct.Add(playlist);
                                AllPlaylistsFilled.Add(playlist.PlaylistID);
                            }

                            if (AllPlaylistsFilled.Count == 1 || FillKeyType == (byte)RenlaNix.CIPRemoteConstants.KType.SrcTC)//case where iPosFillKey = 0 || selecte item is the source, we bring back the playlist Fill to Type Normal; by testing if we have only 1 element in the table
                            {
                                // Dissolving clears FillKeyID, FillKeyPos and FillKeyGuid on every
                                // row that shares the FillKeyID, not only on the rows gathered
                                // above, and then broadcasts the gathered items.
                                if (IpRemoteDB.Update(out iAffectedRow, "Update Playlist set FillKeyID = NULL,FillKeyPos = NULL, FillKeyGuid = NULL where FillKeyID = @1", FillKeyID) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    foreach (PlaylistStruct plItem in AllPlaylistsFilledStruct)
                                    {
                                        m_CAVSP.IpClientPlaylistNotify.BroadcastPLUpdated(plItem.PlaylistItemID, new IpNumOpDB());
                                        if (ePlaylistGangFillKeyStatusChanged != null)
                                            ePlaylistGangFillKeyStatusChanged(plItem.PlaylistItemID);
                                    }
                                }
                            }
                            else
                            {
                                // Same compaction as for gangs, applied to FillKeyPos and keyed on
                                // the removed playlist's fill-key position.
                                for (int j = 0; j < AllPlaylistsFilled.Count; j++)
                                {
                                    if (IpRemoteDB.Update(out iAffectedRow, "Update Playlist set FillKeyPos = FillKeyPos - 1 where ID = @1 and FillKeyPos > @2", AllPlaylistsFilled[j], iPosFillKey) == TorvoLinReturnCode.General.Default.OK)
                                    {
                                        foreach (PlaylistStruct plItem in AllPlaylistsFilledStruct)
                                        {
                                            if (plItem.PlaylistID == AllPlaylistsFilled[j])
                                            {
                                                m_CAVSP.IpClientPlaylistNotify.BroadcastPLUpdated(plItem.PlaylistItemID, new IpNumOpDB());
                                                if (ePlaylistGangFillKeyStatusChanged != null)
                                                    ePlaylistGangFillKeyStatusChanged(plItem.PlaylistItemID);
                                            }

                                        }
                                    }
                                }
                            }
                            if (dr != null)
                            {
                                dr.Close();
                                dr = null;
                            }
                        }
                        #endregion
                    }


                }
            }
            catch (Exception e)
            {
                // A failure stops the remaining items; rows already updated stay changed.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (IpRemoteDB != null)
                    {
                        IpRemoteDB.Destroy();
                        IpRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        #endregion
        #region Licence management
        /// <summary>
        /// Keeps m_LicencedPlaylistActivated in step with the Production Playlist licence (048's PRODUCTION_PLAYLIST). A null e
        /// means the current options are read from the licence manager instead of the event data.
        /// </summary>
        private void Event_LicenceStatusChange(object sender, EventArgs e)
        {
            try
            {
                LicenceMgr.CLicenceOption[] m_LicOption = null;
                if (e != null)
                {
                    // A non-null e must be a CEventData whose objParameters is an object[] of
                    // CLicenceOption. Any other shape throws InvalidCastException, which is logged
                    // and leaves the flag unchanged.
                    RenlaNix.CEventData evData = (RenlaNix.CEventData)e;
                    m_LicOption = new CLicenceOption[((object[])evData.objParameters).Length];
                    for (int i = 0; i < ((object[])evData.objParameters).Length; i++)
                    {
                        m_LicOption[i] = (CLicenceOption)((object[])evData.objParameters)[i];
                    }
                }
                else
                {
                    m_LicOption = m_LicenceMgr.GetLicenceOption();
                }
                if (m_LicOption != null)
                {
                    // All options are scanned. When several carry the playlist code, each one acts
                    // on the flag left by the one before, so the last one decides.
                    for (int i = 0; i < m_LicOption.Length; i++)
                    {
                        if (m_LicOption[i].Code == (int)global::LicenceMgr.CLicenceStructures.LicenceCode.LicencePlaylist)
                        {
                            switch (m_LicOption[i].Status)
                            {
                                case CIPRemoteConstants.LicenceStatus.NotExist:
                                case CIPRemoteConstants.LicenceStatus.Expired:
                                    m_LicencedPlaylistActivated = false;
                                    break;
                                case CIPRemoteConstants.LicenceStatus.Enabled:
                                    // Enabled clears the flag as well, but a change from true is
                                    // the only case in this switch that raises
                                    // eLicencePlaylistStatusChanged; if the flag is already false,
                                    // nothing happens.
                                    if (m_LicencedPlaylistActivated == false)
                                        break;
                                    m_LicencedPlaylistActivated = false;
                                    if (eLicencePlaylistStatusChanged != null)
                                        eLicencePlaylistStatusChanged();
                                    break;
                                // Notset marks a module that did not change in 048's pass: the flag stays.
                                case CIPRemoteConstants.LicenceStatus.Notset:
                                    break;
                                // Trial and unlimited statuses, and any value not listed, turn the
                                // flag on without raising the event.
                                case CIPRemoteConstants.LicenceStatus.TrialActivated:
                                case CIPRemoteConstants.LicenceStatus.TrialAllowed:
                                case CIPRemoteConstants.LicenceStatus.Illimited:
                                    m_LicencedPlaylistActivated = true;
                                    break;
                                default:
                                    m_LicencedPlaylistActivated = true;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        /// <summary>
        /// Returns the timecode track for exporting playlist item _PK, in the video format of its
        /// first clip. An external regenerate timecode stored on the item takes precedence.
        /// Otherwise the user is asked through frmSetTCTrack when the TCTrackRequested setting is
        /// on, or the stored PlaylistTCTrackValue is used. The result is TimeCode.Empty when ExtTC
        /// is set without a positive value, when the dialog is cancelled, or when an exception
        /// occurs before a value is set.
        /// </summary>
        public TimeCode GetTcTrack(Control _ParentForm, int _PK)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDB = null;
            System.Data.SqlClient.SqlDataReader dr = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code;
            TimeCode tcResult = TimeCode.Empty;
            string sQuery = "";
            object ObjResult = null;

            try
            {
                IpRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetTcTrack", m_LogType);
                // Ordering by Position with TOP 1 picks the first clip element of the item.
                sQuery = "SELECT TOP 1 VideoFormat FROM AssetItem,PlaylistElem WHERE AssetItem.ClipLouthID = PlaylistElem.ClipLouthID  AND PlaylistElem.ElemType=@1 AND PlaylistElem.PlaylistItemID=@2 ORDER BY Position";
                byte videoFormatByte = (byte)CIPRemoteConstants.VFormat.Video_Undefined;
                if (IpRemoteDB.Scalar(ref ObjResult, sQuery, (byte)RenlaNix.CIPRemoteConstants.PlaylistElemType.Clip, _PK) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (ObjResult != null && ObjResult != DBNull.Value && ObjResult is byte)
                    {
                        videoFormatByte = (byte)ObjResult;
                        // Masking keeps only the VideoMask bits of the stored format.
                        videoFormatByte = (byte)(videoFormatByte & (byte)CIPRemoteConstants.VFormat.VideoMask);
                    }
                    else
                    {
                        // No clip, a null format or a non-byte result falls back to the format
                        // reported by the status polling client, and so does a failed query.
                        videoFormatByte = (byte)StatusPollingClient.GetSDTIDate().VideoFormat;
                    }
                }
                else
                {
                    videoFormatByte = (byte)StatusPollingClient.GetSDTIDate().VideoFormat;
                }

                byte RegenMode = 0;
                int RegenTC = 0;
                sQuery = "SELECT RegenMode, RegenTC FROM PlaylistItem WHERE ID=@1";
                code = IpRemoteDB.Select(ref dr, sQuery, _PK);

                if (code == TorvoLinReturnCode.General.Default.OK)
                {
                    if (dr.Read())
                    {
                        if (!dr.IsDBNull(0))
                        {
                            RegenMode = dr.GetByte(0);
                        }
                        // The ExtTC bit in RegenMode means the item carries its own start timecode
                        // in RegenTC.
                        if ((RegenMode & (byte)RenlaNix.CIPRemoteConstants.ERegenMode.ExtTC) != 0  &&
                            !dr.IsDBNull(1))
                        {
                            RegenTC = dr.GetInt32(1);
                            // A zero or negative RegenTC leaves tcResult empty, and because the
                            // ExtTC bit is still set, the user-setting path below is skipped as
                            // well.
                            if (RegenTC >0)
                            {
                                tcResult = new TimeCode(videoFormatByte);
                                // RegenTC is handed to SetIRQ as an unsigned value on a TimeCode
                                // built for the clip's format.
                                tcResult.SetIRQ((uint)RegenTC);
                            }
                        }
                    }
                    dr.Close();
                    dr = null;
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "Error while retreiving the playlist 'Regenerate configuration'");
                }

                // Also reached when the RegenMode query failed, because RegenMode then stays 0.
                if ((RegenMode & (byte)RenlaNix.CIPRemoteConstants.ERegenMode.ExtTC) == 0)
                {
                    bool bValueReturn = false;
                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.TCTrackRequested,
                                                                        ref bValueReturn);
                    if (bValueReturn)
                    {
                        // The dialog receives the format both in its constructor and through
                        // VideoFormat, is placed relative to _ParentForm and is shown modally.
                        frmSetTCTrack frmGetTcTrack = new PlaylistControler.GUI.frmSetTCTrack(videoFormatByte);
                        frmGetTcTrack.VideoFormat = videoFormatByte;
                        PlaylistControler.GUI.frmSetTCTrack frm = frmGetTcTrack;
                        ScreenManager.ScreenManager.SetFormLocation(frm, _ParentForm);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            tcResult = frm.TcTrack;
                            tcResult.SetVideoFormat(videoFormatByte);
                            // Turns TCTrackRequested off for this user in the database, then
                            // reloads the user settings so that the next call takes the
                            // stored-value branch.
                            if (frm.DontAskAnymore)
                            {
                                UserSetting ust = new UserSetting(IpRemoteDB, UserManager.CUserManager.UserManager.UserID);
                                Settings.CSettingInfo.SettingsID st =
                                    Settings.CSettingInfo.SettingsID.TCTrackRequested;
                                Setting parameters = ust.GetUserSettingNoDB(st);
                                parameters.Value = false;
                                ust.UpdateUserSettingInDB(parameters);
                                UserManager.CUserManager.UserManager.UpdateUserSettingsFromDB();
                            }
                        }
                    }
                    else
                    {
                        // The TimeCode is built with the format first and then passed by ref, to
                        // be filled from the PlaylistTCTrackValue setting.
                        tcResult = new TimeCode(videoFormatByte);
                        UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.PlaylistTCTrackValue,
                                                                            ref tcResult);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                    dr = null;
                }
                if (IpRemoteDB != null)
                {
                    IpRemoteDB.Destroy();
                    IpRemoteDB = null;
                }
            }
            return tcResult;
        }
        /// <summary>
        /// Exports playlist item _PK after checks and a file prompt. It refuses a playlist with an
        /// empty name and warns when the playlist contains a train or unavailable clips. It
        /// optionally fetches a timecode track through GetTcTrack, then shows a save dialog whose
        /// chosen filter selects the format.
        /// </summary>
        public void ExportPlaylist(System.Windows.Forms.Form _ParentForm, int _PK, bool _tcTrack, CIPRemoteConstants.EdlExportMode _exportMode)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDB = null;
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                IpRemoteDB = new CIpRemoteDb.CIpRemoteDb("Export PlayList : " + _PK, m_LogType);
                // Status 1 is treated as connected; any other value only logs the connection
                // error.
                if (IpRemoteDB.Status == 1)
                {
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code;
                    //recupere le nom de la playlist
                    string sPlaylistName = "";
                    string sQuery = "SELECT Name FROM PlaylistItem WHERE ID=@1";
                    // A failed query leaves the name empty, so the export then stops with the
                    // no-name error.
                    if ((code = IpRemoteDB.Select(ref dr, sQuery, _PK)) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (dr.Read())
                        {
                            sPlaylistName = dr.GetString(0).Trim();
                        }
                        dr.Close();
                        dr = null;
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType, "Error while retreiving the logsheet name");
                    }

                    //verifie qu'il y a pas au moins un train et/ou un clip unavailable
                    if (sPlaylistName.Length == 0)
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(_ParentForm, "PLAYLIST_ERROR_CANNOTEXPORTPLWITHNONAME");

                        // The finally block still closes the reader and destroys the connection
                        // after this early return.
                        return;
                    }
                    object sQueryResult = null;
                    int trainCount = 0;
                    int ClipCount = 0;

                    // Counts played elements whose asset is not online or has LsmID 0, joined
                    // through Storage; @1 is the item, @2 the online status and @4 SyncType.Play.
                    sQuery = "SELECT Distinct COUNT(*) AS EXPR1 FROM PlaylistElem, AssetItem, Storage  ";
                    sQuery+="where PlaylistElem.AssetItemID = AssetItem.ID and ";
                    sQuery+="Storage.SerialNumber = AssetItem.LsmSerialNum and ";
                    sQuery+="(PlaylistElem.PlaylistItemID = @1) AND (PlaylistElem.SQLStatus = @4)";
                    sQuery+=" AND AssetItem.ID > 0 AND (AssetItem.Online <> @2 OR AssetItem.LsmID = 0)";

                    if ((code = IpRemoteDB.Scalar(ref sQueryResult, sQuery, _PK, (int)CIPRemoteConstants.ClipStatus.Online, 0, (byte)CIPRemoteConstants.SyncType.Play)) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (sQueryResult != DBNull.Value) // pb de nuls....
                        {
                            trainCount = System.Convert.ToInt32(sQueryResult);
                        }
                        if (trainCount > 0)
                        {
                            sQueryResult = null;
                            sQuery = "SELECT COUNT(*) AS EXPR1 FROM PlaylistElem where PlaylistItemID = @1 and ClipLouthID = @2";
                            sQuery += " AND PlaylistElem.ClipLouthID != @3";
                            // Counts the elements of the whole item whose ClipLouthID is the value
                            // mapped to Color.Black in s_BlackClipColorDico and is not the value
                            // mapped to Color.White.
                            if ((code = IpRemoteDB.Scalar(ref sQueryResult, sQuery, _PK, RenlaNix.CUtilities.s_BlackClipColorDico[System.Drawing.Color.Black], RenlaNix.CUtilities.s_BlackClipColorDico[System.Drawing.Color.White])) == TorvoLinReturnCode.General.Default.OK && sQueryResult != DBNull.Value)
                            {
                                ClipCount = System.Convert.ToInt32(sQueryResult);
                            }

                            // Only what remains after that subtraction triggers the warning: 3
                            // flagged elements minus 1 such clip leaves 2, so the user is asked.
                            if (trainCount - ClipCount > 0)
                            {
                                //il y a un train dans la playlist on affiche alors un warning.
                                DialogResult m_DialogResult = DialogResult.No;
                                m_DialogResult = TORVOLINMessageBox.ZensaRo.MessageBox.Show(_ParentForm, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_PL_WITH_TRAIN_UNAVCLIPS"), JallaDex.JallaDex.RsxMgr.GetString("WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                // No or Cancel aborts the export; Yes continues.
                                if (m_DialogResult == DialogResult.No || m_DialogResult == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType, "Error while searching for trains and/or unavailable clips");
                    }

                    //recup du TCTrack	
                    TimeCode tcTrack = TimeCode.Empty;
                    // Requested only when the caller asks for a timecode track; otherwise
                    // TimeCode.Empty is passed on.
                    if (_tcTrack == true)
                    {
                        tcTrack = GetTcTrack(_ParentForm, _PK);
                    }

                    //recup du chemin ou exporter la playlist
                    SaveFileDialog sfd = new SaveFileDialog();
                    // Reuses the folder of the last export when it still exists.
                    if (m_LastIEDirectory != "" && System.IO.Directory.Exists(m_LastIEDirectory))
                        sfd.InitialDirectory = m_LastIEDirectory;
                    sfd.Title = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_CLIPLIST_SAVEFILE");
                    sfd.Filter = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_CLIPLISTFILE") + " (*.xml)|*.xml|"
                        + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_EXPORT_LEGACY") + " (*.xml)|*.xml|"
                        + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_CSVFILE") + " (*.csv)|*.csv";
                    // Removes the characters that Windows does not allow in file names before the
                    // name is proposed.
                    sPlaylistName = sPlaylistName.Replace("?", "");
                    sPlaylistName = sPlaylistName.Replace("<", "");
                    sPlaylistName = sPlaylistName.Replace(">", "");
                    sPlaylistName = sPlaylistName.Replace("*", "");
                    sPlaylistName = sPlaylistName.Replace("/", "");
                    sPlaylistName = sPlaylistName.Replace("\\", "");
                    sPlaylistName = sPlaylistName.Replace(":", "");
                    sPlaylistName = sPlaylistName.Replace("\"", "");
                    sPlaylistName = sPlaylistName.Replace("|", "");
                    // FilterIndex is 1-based and matches the three filters above and the switch
                    // below; the last chosen format is preselected.
                    sfd.FilterIndex = m_LastExportType;
                    sfd.AddExtension = true;
                    sfd.FileName = sPlaylistName;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // Remember the directory
                        int idx = sfd.FileName.LastIndexOf("\\");
                        // Keeps the folder part of the chosen path for the next export; a path
                        // without a backslash leaves the stored folder unchanged.
                        if (idx > 0 && idx < sfd.FileName.Length)
                            m_LastIEDirectory = sfd.FileName.Substring(0, idx);

                        // Create the parameter to launch the thread
                        ExportThreadParameters export = new ExportThreadParameters(_PK, sfd.FileName,
                                                                                   tcTrack, _exportMode);
                        m_LastExportType = sfd.FilterIndex;

                        // Filters 1 and 2 hand off to EDL exports that start their own threads and
                        // return at once. Filter 3 passes the prepared parameters and the parent
                        // form to the CSV export, which is the only case that uses them.
                        switch (sfd.FilterIndex)
                        {
                            case 1: // Export in EDL V2
                                ExportPlaylistToEdlV2(_PK, sfd.FileName, tcTrack, _exportMode);
                                break;
                            case 2: // Export in legacy EDL
                                ExportPlaylistToEdl(_PK, sfd.FileName, tcTrack);
                                break;
                            case 3: // Export in csv format
                                DoExportPlaylistToCsv(_ParentForm, export);
                                break;
                        }
                    }
                }
                else CLog.Log.AddError(m_LogType, "Not connected to db");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                    dr = null;
                }
                if (IpRemoteDB != null)
                {
                    IpRemoteDB.Destroy();
                    IpRemoteDB = null;
                }
            }
        }
        #region Export Edl V2
        /// <summary>
        /// Starts the EDL V2 export on a new thread and returns at once, so results and errors
        /// appear only in the file and the log. A new Thread is a foreground thread by default, so
        /// it keeps the process alive until it finishes.
        /// </summary>
        public void ExportPlaylistToEdlV2(int _PK, string _FileName, TimeCode _RelativeTC, CIPRemoteConstants.EdlExportMode _exportMode)
        {
            try
            {
                // Create the parameter to launch the thread
                ExportThreadParameters export = new ExportThreadParameters(_PK, _FileName, _RelativeTC, _exportMode);

                // Launch the thread with the parameter
                System.Threading.Thread t = new System.Threading.Thread(DoExportPlaylistToEdlV2);
                t.Start(export);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Thread entry point: it unpacks ExportThreadParameters, builds the document with the
        /// XmlDocument overload and saves it to DestinationFile.
        /// </summary>
        private void DoExportPlaylistToEdlV2(object _oExportThreadParameters)
        {
            try
            {
                if (_oExportThreadParameters != null
                    && _oExportThreadParameters is ExportThreadParameters)
                {
                    ExportThreadParameters export = (ExportThreadParameters)_oExportThreadParameters;
                    XmlDocument doc = ExportPlaylistToEdlV2(export.PK, export.RelativeTC, export.ExportMode);
                    doc.SaveTorbetor(export.DestinationFile);
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "Bad Parameters");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Builds the EDL V2 XML for playlist _playlistPK and returns it. It returns null when the
        /// key is not positive, the database is not connected, the playlist is not found, or an
        /// exception is caught.
        /// </summary>
        public XmlDocument ExportPlaylistToEdlV2(int _playlistPK, TimeCode _relativeTC, CIPRemoteConstants.EdlExportMode _exportMode)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDB = null;
            System.Data.SqlClient.SqlDataReader dr = null;
            XmlDocument doc = null;
            PlaylistsXT playlists;
            PlaylistItem playlist = new PlaylistItem();
            List<int> linkedPlaylists = new List<int>();

            try
            {
                // In this method the connection is used only for the Status check; the playlist
                // itself is loaded through PlaylistsXT.
                IpRemoteDB = new CIpRemoteDb.CIpRemoteDb("MEDL Export PlayList: " + _playlistPK.ToString(), m_LogType);
                if (_playlistPK > 0)
                {
                    if (IpRemoteDB.Status == 1)
                    {
                        playlists = new PlaylistsXT(null);
                        playlists.LinkToPlaylist(false, _playlistPK, linkedPlaylists);
                        // MainPlaylist is null when the playlist could not be loaded, which is
                        // logged below as not found.
                        if (playlists.MainPlaylist != null)
                        {
                            playlist = playlists.MainPlaylist.PlaylistItem;
                            DateTime dtStart = DateTime.Now;
                            {
                                // EdlManager builds the whole document from the loaded
                                // PlaylistItem, the relative timecode and the export mode.
                                doc = EdlManager.EdlManager.ExportPlaylist(playlist, _relativeTC, _exportMode);
                            }
                        }
                        else
                        {
                            CLog.Log.AddError(m_LogType, "Playlist " + _playlistPK + " not found");
                        }
                        // Releases the container's links and resources whether or not the playlist
                        // was found.
                        playlists.Unlink();
                        playlists.Destroy();
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "Bad Parameters");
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
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (IpRemoteDB != null)
                    {
                        IpRemoteDB.Destroy();
                        IpRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return doc;
        }
        #endregion
        #region Export EDL
        /// <summary>
        /// Legacy EDL counterpart of the V2 export: it starts DoExportPlaylistToEdl on a new thread
        /// with export mode 0 and returns at once.
        /// </summary>
        public void ExportPlaylistToEdl(int _PK, string _FileName, TimeCode _RelativeTC)
        {
            try
            {
                // Create the parameter to launch the thread
                ExportThreadParameters export = new ExportThreadParameters(_PK, _FileName, _RelativeTC, 0);

                // Launch the thread with the parameter
                System.Threading.Thread t = new System.Threading.Thread(DoExportPlaylistToEdl);
                t.Start(export);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
