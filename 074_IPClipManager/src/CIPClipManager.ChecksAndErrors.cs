/*
 * Private helpers of the clip manager that look up clip data in the database and turn failed clip
 * operations into user-facing error messages. AddSynchroErrorMsg gets a message key and detail
 * text from GetSynchroErrorCode. For return code 826 it first runs CheckClipInPlaylist, then
 * CheckClipInTimeline, then CheckClipInPlaylistAuxClip, and stops at the first one that finds the
 * clip in use; each check posts its own specific error when it finds a row. AddXTErrorMsg does the
 * same with GetXTErrorCode. The check and owner methods each open and destroy their own
 * CIpRemoteDb, while the limit lookup uses the shared m_Connection. Exceptions are logged and
 * turned into default results (empty list, -1, false or null).
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;

using CLog = Log.CLog;
using System.Data;
using IpdDataObject;
using MonitoringManager;
using System.Data.SqlClient;
using ErrorManager;
using UserManager;
using RenlaNix;

using RetCode = TorvoLinReturnCode.General.Default;
using ReturnCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

using XFileManager;
using IpdConnection;

namespace IPClipManager
{
    /// <summary>
    /// CIpClipManager class is using data base and files to build clip table objects
    /// It provides functions to do operations on clip : Add, Update, Move and Delete
    /// It's also used to acces Clip's informations : Clip's ID, LSM Serial Number, LSM ID, LSM Record and clip informations 
    /// 
    /// </summary>
    public partial class CIPClipManager:IMonitorable
    {
        #region private method

        /// <summary>
        /// Returns the Asset rows whose FillAndKeyGuid matches the argument. The EXISTS subquery
        /// drops any asset that has no AssetItem row, so assets with no items are never returned.
        /// </summary>
        private List<Asset> GetAssetFromFillAnKeyGuid(Guid _FillKeyGuid)
        {
            // The list starts out empty. If the select throws before it replaces the list, the
            // caller still gets an empty list rather than null.
            List<Asset> list = new List<Asset>();
            //try to execute, if an exception comes: write in Log file
            try
            {
                // The guid is the single element of the parameter array passed below, and it fills
                // the @1 placeholder.
                String strSQL = "Select * from Asset where FillAndKeyGuid = @1 AND EXISTS (SELECT 0 FROM AssetItem WHERE AssetItem.AssetID = Asset.ID)";
                // This Asset instance only serves as the receiver for the generic SelectFromDB
                // call through its DataObjectBase type. The rows come back through the out list,
                // not through this object's fields.
                Asset asset = new Asset();
                ((DataObjectBase)asset).SelectFromDB<Asset>(strSQL, new object[] { _FillKeyGuid }, false, out list);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so control falls through to return the
                // list as it stands.
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
            }

            return list;
        }
        
        //get clip proprietary
        private int GetClipProprioUserID(int _IPClipID)
        {
            // -1 is the result when no owner row exists, when the value is NULL or not an int,
            // when the query does not return OK, or when anything throws.
            int UserID = -1;

            // Declared outside the try so the finally block can still destroy the connection after
            // an exception.
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;

            try
            {
                object oRC = null;

                // create remote db
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetClipProprioUserID", CIPClipManager.m_LogType);
                
                // select UserID from AssetItemAccess table
                string strSql = "SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@1 AND IsProprio=1";

                // Scalar fills oRC by reference. For example, a row with AssetItemID 42, IsProprio
                // 1 and UserID 7 gives a call with 42 the result 7, provided the value arrives as
                // an int.
                ReturnCode nRes = pIpRemoteDb.Scalar(ref oRC, strSql, _IPClipID);
                
                // test result
                if (nRes == (ReturnCode)RetCode.OK && oRC != null && oRC != DBNull.Value && oRC is int)
                {
                    //get the result
                    UserID = (int)oRC;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
            }
            finally
            {
                // destroy SQL objects
                try
                {
                    // The cleanup has its own try so that a failing Destroy is logged instead of
                    // escaping from the finally block and hiding the result.
                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        // Setting the reference to null after Destroy keeps any later cleanup from
                        // destroying the same connection twice.
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    // Cleanup failures are only logged, and the UserID found before the failure is
                    // still returned.
                    CLog.Log.AddException(CIPClipManager.m_LogType, ex);
                }
            }

            // Returns the owner's user id, or -1 on any of the failure paths described above.
            return UserID;
        }
        #region add manager error messages

        /// <summary>
        /// Add error synchro error message
        /// </summary>
        /// <param name="_operation"></param>
        /// <param name="_synchroDBRC"></param>
        private void AddSynchroErrorMsg(COperationClipLsm _operation, UInt16 _synchroDBRC)
        {
            // The whole body is guarded, so an exception from the code lookup or from any of the
            // usage checks is logged and no error message is posted.
            try
            {
                // lErrorCode may stay null if GetSynchroErrorCode receives a null operation or
                // throws. It is then passed to the error manager as is.
                string lErrorCode = null;
                // file params
                string lErrInfo = "";

                // clip operation DB access synchro
                // get error code
                lErrorCode = GetSynchroErrorCode(_operation, out lErrInfo);

                // special case (farm) clip locked : may be found in playlist : file in playlist
                if (_synchroDBRC == 826)
                {
                    // The checks run left to right with short-circuit &&. If the clip is found in
                    // a playlist on storage, the timeline and aux-track checks are not run. The
                    // operation's display keys are passed so the playlist message shows the same
                    // key as the synchro message would.
                    if (this.CheckClipInPlaylist(((AssetItem)_operation.SourceAssetItem).ID.Value, false,_operation.SourceDisplayLsmKey,_operation.SourceVirtualDisplayLsmKey,CIPRemoteConstants.AssetItemType.CLIP) == false &&
                        this.CheckClipInTimeline(((AssetItem)_operation.SourceAssetItem).ID.Value) == false &&
                        !this.CheckClipInPlaylistAuxClip(((AssetItem)_operation.SourceAssetItem).ID.Value,false))
                    {
                        // The generic synchro error is posted only when none of the three checks
                        // found the clip. Each positive check has already posted its own more
                        // specific message.
                        CErrorManager.ErrorManager.AddError((System.Windows.Forms.Form)null, lErrorCode, _synchroDBRC, lErrInfo);
                    }
                }

                // other cases
                else
                {
                     // Every return code other than 826 posts the synchro error straight away,
                     // with no usage check.
                     CErrorManager.ErrorManager.AddError((System.Windows.Forms.Form)null, lErrorCode, _synchroDBRC, lErrInfo);
                }
            }
            catch (Exception ex)
            {
                // Logging here covers failures in code lookup, in any usage check and in AddError
                // itself.
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
            }
        }

        //check if an Clip (ie in Playlist ) is used in another playlist, offline
        private bool CheckClipInPlaylistAuxClip(int _AssetItemID, bool _CheckInPlaylistOffline)
        {
            // The connection and reader are declared outside the try so the finally block can
            // release whichever of them is still open.
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            SqlDataReader DBReader = null;
            // Stays false unless one of the two playlist queries returns a row. Query failures and
            // exceptions therefore read as "not used".
            bool result = false;

            try
            {
                // create remote db
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("checkClipInPlaylist", CIPClipManager.m_LogType);

                // Defaults used in the messages when a column is not read. PlaylistNum keeps 0
                // when LsmPlaylistNum is NULL.
                String PlaylistName = "";
                byte UserNum = 0;
                Int16 PlaylistNum = 0;
                string clipLouthID = "";
                string clipName = "";
                string clipDisplayLsmKey = "";

                //get Clip informations
                DBReader = null;
                // Fetches the clip's ClipLouthID, name and display key. The parameters below
                // require the item to be of type CLIP with Status 1.
                String SqlSelect = "select ClipLouthID, Name, DisplayLsmKey from AssetItem where AssetItem.ID = @1 AND AssetItem.Type=@2 AND AssetItem.Status=@3";
                // Parameters bind in order: @1 is the asset item id, @2 the CLIP type as a byte,
                // @3 the status value 1.
                if (pIpRemoteDb.Select(ref DBReader, SqlSelect, _AssetItemID, (Byte)CIPRemoteConstants.AssetItemType.CLIP, 1) == (ReturnCode)RetCode.OK)
                {
                    // Only the first row is read. If there is none, clipLouthID stays empty and
                    // both playlist queries below are skipped.
                    if (DBReader.Read())
                    {
                        clipLouthID = DBReader.GetString(0);
                        clipName = DBReader.GetString(1);
                        clipDisplayLsmKey = DBReader.GetString(2);
                    }
                    // The reader is closed before DBReader is reused for the next Select. It is
                    // then nulled so the finally block does not close it again.
                    DBReader.Close();
                    DBReader = null;
                }

                // no error for 'PlaylistItem not found' or 'no record found'
                if (clipLouthID != "")
                {
                    //test Clip in Playlist
                    DBReader = null;
                    // Looks for playlist items whose AuxTrackID holds this clip's ClipLouthID and
                    // whose LsmSerialNum is NULL or 0, meaning the playlist is tied to no storage.
                    // @2 requires SQLStatus 1.
                    SqlSelect = "SELECT PlaylistItem.ID, PlaylistItem.Name, LsmPlaylistNum FROM PlaylistItem where (PlaylistItem.LsmSerialNum IS NULL OR PlaylistItem.LsmSerialNum =0) and PlaylistItem.AuxTrackID = @1 and PlaylistItem.SQLStatus = @2";
                    if (pIpRemoteDb.Select(ref DBReader, SqlSelect, clipLouthID,1) == (ReturnCode)RetCode.OK)
                    {
                        if (DBReader.Read())
                        {
                            // The first matching row is enough: result becomes true and exactly
                            // one message is posted, even if several playlists match.
                            result = true;

                            Int32 lClipID = DBReader.GetInt32(0);
                            PlaylistName = DBReader.GetString(1);
                            if (!DBReader.IsDBNull(2)) PlaylistNum = DBReader.GetInt16(2);
                            // The offline message names the playlist by its name, because a
                            // playlist not tied to storage has no user number to show.
                            CErrorManager.ErrorManager.AddError((System.Windows.Forms.Form)null, "IPCLIPMANAGER_ERROR_CLIPINSERTEDINPLOFFLINE", clipName.Trim(), clipDisplayLsmKey, PlaylistName);
                        }
                        DBReader.Close();
                        DBReader = null;
                    }
                    // The storage-bound query runs only when the offline query found nothing, so
                    // at most one message is posted per call.
                    if (result == false)
                    {
                        //test Clip in Playlist
                        DBReader = null;
                        // Same aux-track match, but the playlist item is joined to the Storage row
                        // with the same serial number, which supplies the user number for the
                        // message.
                        SqlSelect = "SELECT PlaylistItem.ID, PlaylistItem.Name, LsmPlaylistNum, Storage.NumUser FROM PlaylistItem, Storage where Storage.SerialNumber = PlaylistItem.LsmSerialNum AND PlaylistItem.AuxTrackID = @1 and PlaylistItem.SQLStatus = @2";
                        if (pIpRemoteDb.Select(ref DBReader, SqlSelect, clipLouthID,1) == (ReturnCode)RetCode.OK)
                        {
                            if (DBReader.Read())
                            {
                                result = true;

                                Int32 lClipID = DBReader.GetInt32(0);
                                PlaylistName = DBReader.GetString(1);
                                if (!DBReader.IsDBNull(2)) PlaylistNum = DBReader.GetInt16(2);
                                // NumUser is read without a NULL check, unlike LsmPlaylistNum.
                                UserNum = DBReader.GetByte(3);
                                // The location is formatted as playlist number, slash, two-digit
                                // user number. For example, PlaylistNum 5 and UserNum 3 give
                                // "5/03".
                                CErrorManager.ErrorManager.AddError((System.Windows.Forms.Form)null, "IPCLIPMANAGER_ERROR_CLIPINSERTEDINPL", clipName.Trim(), clipDisplayLsmKey, String.Format("{0}/{1:D2}", PlaylistNum, UserNum));
                            }
                            DBReader.Close();
                            DBReader = null;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // On an exception the method returns whatever result held when it was thrown.
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
            }
            finally
            {
                // destroy SQL objects
                try
                {
                    // Reached with a live reader only when an exception interrupted a query. On
                    // normal paths DBReader has already been closed and nulled.
                    if (DBReader != null)
                    {
                        DBReader.Close();
                        DBReader = null;
                    }
                    // The connection is destroyed after the reader is closed, so the reader is
                    // never left open against a destroyed connection.
                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    // Cleanup errors are logged and do not change the returned result.
                    CLog.Log.AddException(CIPClipManager.m_LogType, ex);
                }
            }

            // return results
            return result;
        }
        /// <summary>
        /// Check if an Clip (ie in Playlist ) is used in another playlist
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <param name="_checkInPlaylistOffline">check play list Offline</param>
        /// <param name="_CheckXTType"></param>
        /// <returns></returns>
        private bool CheckClipInPlaylist(Int32 _AssetItemID, Boolean _checkInPlaylistOffline,CIPRemoteConstants.AssetItemType _CheckXTType)
        {
            // Passes null display keys, so the full overload reads the key shown in the message
            // from the query row itself.
            return CheckClipInPlaylist( _AssetItemID,  _checkInPlaylistOffline, null, null, _CheckXTType);
        }

        /// <summary>
        /// Check if an Clip (ie in Playlist ) is used in another playlist
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <param name="_checkInPlaylistOffline">check play list Offline</param>
        /// <param name="_displayLsmKey">name of clip to check in playlist</param>
        /// <param name="_virtualDisplayLsmKey"></param>
        /// <param name="_CheckXTType"></param>
        /// <returns></returns>
        private bool CheckClipInPlaylist(Int32 _AssetItemID, Boolean _CheckInPlaylistOffline, String _displayLsmKey, String _virtualDisplayLsmKey, CIPRemoteConstants.AssetItemType _CheckXTType)
        {
            // Used by the synchro error path and by other callers. Returns true when the asset
            // item appears in at least one playlist of the requested kind, and posts one message
            // for the first match.
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            SqlDataReader DBReader = null;
            bool result = false;

            try
            {
                // create remote db
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("checkClipInPlaylist", CIPClipManager.m_LogType);

                Int32 lClipID;
                String PlaylistName = "";
                Int16 PlaylistNum = 0;
                string serialnum = "";
                string nameStorage = String.Empty;
                string nameClip = String.Empty;
                Byte userNum = 0;

                // Both queries return the same eight columns in the same order, so the row-reading
                // code below serves either branch.
                String SqlSelect = "";
                // Offline mode matches playlist items whose LsmSerialNum is NULL or 0. Online mode
                // instead requires a Storage row whose SerialNumber equals the item's
                // LsmSerialNum.
                if (_CheckInPlaylistOffline)
                {
                    SqlSelect = "SELECT PlaylistItem.ID, PlaylistItem.Name, LsmPlaylistNum, Storage.Name, AssetItem.DisplayLsmKey, Asset.VirtualDisplayLsmKey, AssetItem.Name, Storage.NumUser " +
                                 "FROM AssetItem, PlaylistElem, PlaylistItem, Storage, Asset " +
                                 "WHERE AssetItem.ID = PlaylistElem.AssetItemID AND PlaylistElem.PlaylistItemID = PlaylistItem.ID AND PlaylistItem.SQLStatus != @4 " +
                                 "AND(PlaylistItem.LsmSerialNum IS NULL OR PlaylistItem.LsmSerialNum=0) AND AssetItem.ID=@1 AND AssetItem.Type= @2  " +
                                 "AND AssetItem.Status=@3 AND AssetItem.AssetID=Asset.ID GROUP BY PlaylistItem.ID, PlaylistItem.Name, LsmPlaylistNum, Storage.Name, AssetItem.DisplayLsmKey, " +
                                 "Asset.VirtualDisplayLsmKey, AssetItem.Name, Storage.NumUser";
                }
                else
                {
                    // The GROUP BY collapses rows that repeat when the same clip appears in
                    // several PlaylistElem entries of one playlist item.
                    SqlSelect = "SELECT PlaylistItem.ID, PlaylistItem.Name, LsmPlaylistNum, Storage.Name, AssetItem.DisplayLsmKey, Asset.VirtualDisplayLsmKey, AssetItem.Name, Storage.NumUser " +
                                 "FROM AssetItem, PlaylistElem, PlaylistItem, Storage, Asset " +
                                 "WHERE AssetItem.ID = PlaylistElem.AssetItemID AND PlaylistElem.PlaylistItemID = PlaylistItem.ID AND PlaylistItem.SQLStatus != @4 " +
                                 "AND Storage.SerialNumber = PlaylistItem.LsmSerialNum AND AssetItem.ID=@1 AND AssetItem.Type= @2 " +
                                 "AND AssetItem.Status=@3 AND AssetItem.AssetID=Asset.ID GROUP BY PlaylistItem.ID, PlaylistItem.Name, LsmPlaylistNum,Storage.Name, AssetItem.DisplayLsmKey, " +
                                 "Asset.VirtualDisplayLsmKey, AssetItem.Name, Storage.NumUser";
                }

                // Parameters bind in order: @1 is the asset item id, @2 the requested item type as
                // a byte, @3 the status 1, @4 the SQLStatus value 128 that excludes an item.
                if (pIpRemoteDb.Select(ref DBReader, SqlSelect, _AssetItemID, (Byte)_CheckXTType, 1, 128) == (ReturnCode)RetCode.OK)
                {
                    // Only the first grouped row is used, so a clip in several playlists yields a
                    // single message naming one of them.
                    if (DBReader.Read())
                    {
                        result = true;

                        lClipID = DBReader.GetInt32(0);
                        PlaylistName = DBReader.GetString(1);
                        // LsmPlaylistNum may be NULL, in which case PlaylistNum keeps 0 and the
                        // message shows "0/..".
                        if (!DBReader.IsDBNull(2)) PlaylistNum = DBReader.GetInt16(2);
                        nameStorage = DBReader.GetString(3);


                        // In case of CM_Video_Mutli_Multi feature exist we use DisplayLsmKey
                        if (String.IsNullOrEmpty(_displayLsmKey) || String.IsNullOrEmpty(_virtualDisplayLsmKey))
                        {
                            // If either caller key is missing, both come from the row: column 5
                            // (Asset.VirtualDisplayLsmKey) in Virtual LSM id mode, otherwise
                            // column 4 (AssetItem.DisplayLsmKey). A NULL column leaves serialnum
                            // empty.
                            if (CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.ERevussGate) == CUserManager.LsmIDMode.Virtual)
                            {
                                if (!DBReader.IsDBNull(5)) serialnum = DBReader.GetString(5);
                            }
                            else
                            {
                                if (!DBReader.IsDBNull(4)) serialnum = DBReader.GetString(4);
                            }
                        }
                        else
                        {
                            // Only when the caller supplied both keys is one of them used instead
                            // of the row. The mode picks the virtual key or the plain display key.
                            if (CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.ERevussGate) == CUserManager.LsmIDMode.Virtual)
                            {
                                serialnum = _virtualDisplayLsmKey;
                            }
                            else
                            {
                                serialnum = _displayLsmKey;
                            }
                        }
                        if (!DBReader.IsDBNull(6)) nameClip = DBReader.GetString(6);
                        // NumUser defaults to 0 when NULL, which shows up as "00" in the formatted
                        // location.
                        if (!DBReader.IsDBNull(7)) userNum = DBReader.GetByte(7);

                        // Online hits get a message that depends on the item type. Offline hits
                        // always use the offline clip message with the playlist name.
                        if (_CheckInPlaylistOffline == false)
                        {
                            // get error message depending on type
                            if ( _CheckXTType == CIPRemoteConstants.AssetItemType.CLIP)
                            {
                                // For example, PlaylistNum 12 with userNum 4 produces the location
                                // text "12/04".
                                CErrorManager.ErrorManager.AddError((System.Windows.Forms.Form)null, "IPCLIPMANAGER_ERROR_CLIPINSERTEDINPL", nameClip.Trim(), serialnum, String.Format("{0}/{1:D2}", PlaylistNum, userNum));
                            }
                            else
                            {
                                // Any type other than CLIP gets the file variant of the message,
                                // with the same arguments.
                                CErrorManager.ErrorManager.AddError((System.Windows.Forms.Form)null, "IPCLIPMANAGER_ERROR_FILEINSERTEDINPL", nameClip.Trim(), serialnum, String.Format("{0}/{1:D2}", PlaylistNum, userNum));
                            }
                        }
                        else
                        {
                            CErrorManager.ErrorManager.AddError((System.Windows.Forms.Form)null, "IPCLIPMANAGER_ERROR_CLIPINSERTEDINPLOFFLINE", nameClip.Trim(), serialnum, PlaylistName);
                        }
                    }
                    // Closed and nulled on the normal path so the finally block only handles
                    // readers left open by an exception.
                    DBReader.Close();
                    DBReader = null;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
            }
            finally
            {
                // destroy SQL objects
                try
                {
                    if (DBReader != null)
                    {
                        DBReader.Close();
                        DBReader = null;
                    }
                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    // A failure while closing or destroying is logged and the computed result is
                    // still returned.
                    CLog.Log.AddException(CIPClipManager.m_LogType, ex);
                }
            }

            // return results
            return result;
        }

        /// <summary>
        /// Check if an Clip (ie in TimeLine ) is used in another TimeLine
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <returns></returns>
        private bool CheckClipInTimeline(Int32 _AssetItemID)
        {
            // Null keys make the full overload take the display key from the timeline query row.
            return CheckClipInTimeline(_AssetItemID, null, null);
        }

        /// <summary>
        /// Check if an Clip (ie in TimeLine ) is used in another TimeLine
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <param name="_displayLsmKey">name of clip to check in timeline</param>
        /// <param name="_virtualDisplayLsmKey"></param>
        /// <returns></returns>
        private bool CheckClipInTimeline(Int32 _AssetItemID, String _displayLsmKey, String _virtualDisplayLsmKey)
        {

            // Follows the same open, query, close and destroy pattern as the playlist checks, with
            // its own connection.
            CIpRemoteDb.CIpRemoteDb DBRemote = null;
            SqlDataReader DBReader = null;
            bool result = false;

            try
            {
                // create remote db
                DBRemote = new CIpRemoteDb.CIpRemoteDb("CheckClipInTimeline", CIPClipManager.m_LogType);

                Int32 clipId;
                Int16 TimeLineNum = 0;
                String TimeLineName = "";
                String sql;
                string nameClip = String.Empty;
                string storageName = String.Empty;
                string serialnum = string.Empty;
                byte userNum = 0;

                
                // Matches the clip to timeline elements through ClipLouthID, walking TimeLine to
                // TimeLineTrack to TimeLineElem, and ties the timeline to storage by serial
                // number. Every SQLStatus, and the item Status, must equal @1.
                sql = "SELECT TimeLine.ID, TimeLine.Name, TimeLine.LsmTimeLineNum, Storage.Name AS Expr1, AssetItem.Name, AssetItem.DisplayLsmKey, Asset.VirtualDisplayLsmKey, Storage.NumUser " +
                    " FROM TimeLine INNER JOIN TimeLineTrack ON TimeLine.ID = TimeLineTrack.TimeLineID INNER JOIN " +
                    " AssetItem INNER JOIN TimeLineElem ON AssetItem.ClipLouthID = TimeLineElem.ClipLouthID ON TimeLineTrack.ID = TimeLineElem.TrackID INNER JOIN " +
                    " Storage ON TimeLine.LsmSerialNum = Storage.SerialNumber INNER JOIN Asset ON AssetItem.AssetID = Asset.ID WHERE (TimeLineElem.SQLStatus = @1) AND " +
                    " (TimeLineTrack.SQLStatus = @1) AND (TimeLine.SQLStatus = @1) AND (AssetItem.ID = @2) AND " +
                    " (AssetItem.Type = @3) AND (AssetItem.Status = @1) " +
                    " GROUP BY TimeLine.ID, TimeLine.Name, TimeLine.LsmTimeLineNum, Storage.Name, AssetItem.Name, AssetItem.DisplayLsmKey, Asset.VirtualDisplayLsmKey, Storage.NumUser";


                // Parameter order differs from the playlist query: @1 is the status value 1 (used
                // four times), @2 the asset item id, @3 the CLIP type. Only CLIP items are
                // checked.
                if (DBRemote.Select(ref DBReader, sql, 1, _AssetItemID, (byte)CIPRemoteConstants.AssetItemType.CLIP) == (ReturnCode)RetCode.OK)
                {
                    // Only the first grouped row is used, so one message is posted per call even
                    // when several timelines use the clip.
                    if (DBReader.Read())
                    {
                        result = true;
                        clipId = DBReader.GetInt32(0);
                        TimeLineName = DBReader.GetString(1);
                        // LsmTimeLineNum is read without a NULL check.
                        TimeLineNum = DBReader.GetInt16(2);
                        storageName = DBReader.GetString(3);
                        if (!DBReader.IsDBNull(4)) nameClip = DBReader.GetString(4);
                        // In case of CM_Video_Mutli_Multi feature exist we use DisplayLsmKey
                        if (String.IsNullOrEmpty(_displayLsmKey) || String.IsNullOrEmpty(_virtualDisplayLsmKey))
                        {                            
                            // The column indexes differ from the playlist query: column 6 holds
                            // VirtualDisplayLsmKey and column 5 holds DisplayLsmKey here.
                            if (CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.ERevussGate) == CUserManager.LsmIDMode.Virtual)
                            {
                                if (!DBReader.IsDBNull(6)) serialnum = DBReader.GetString(6);
                            }
                            else
                            {
                                if (!DBReader.IsDBNull(5)) serialnum = DBReader.GetString(5);
                            }
                        }
                        else
                        {
                            // Caller keys are used only when both are non-empty, and the LSM id
                            // mode chooses between them.
                            if (CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.ERevussGate) == CUserManager.LsmIDMode.Virtual)
                            {
                                serialnum = _virtualDisplayLsmKey;
                            }
                            else
                            {
                                serialnum = _displayLsmKey;
                            }
                        }


                        if (!DBReader.IsDBNull(7)) userNum = DBReader.GetByte(7);

                        // Location text is timeline number, slash, two-digit user number. For
                        // example, timeline 3 with user 1 gives "3/01".
                        CErrorManager.ErrorManager.AddError((System.Windows.Forms.Form)null, "IPCLIPMANAGER_ERROR_CLIPINSERTEDINTL", nameClip.Trim(), serialnum, String.Format("{0}/{1:D2}", TimeLineNum, userNum));
                    }
                    // Closed and nulled so the finally block does not close the reader a second
                    // time.
                    DBReader.Close();
                    DBReader = null;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
            }
            finally
            {
                // destroy SQL objects
                try
                {
                    if (DBReader != null)
                    {
                        DBReader.Close();
                        DBReader = null;
                    }
                    if (DBRemote != null)
                    {
                        DBRemote.Destroy();
                        DBRemote = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CIPClipManager.m_LogType, ex);
                }
            }

            // return results
            return result;
        }

        /// <summary>
        /// Add error XT error message
        /// </summary>
        /// <param name="_errorCircumstance"></param>
        /// <param name="_operation"></param>
        /// <param name="_errorReason"></param>
        private void AddXTErrorMsg(ErrorCircumstance _errorCircumstance, COperationClipLsm _operation, String _errorReason)
        {
            // Any exception from the code lookup or from AddError is logged and swallowed, so a
            // failed report never reaches the caller.
            try
            {
                string lErrorCode = null;
                string lErrInfo = "";
                // clip operation DB access synchro
                // get error code
                lErrorCode = GetXTErrorCode(_errorCircumstance, _operation, out lErrInfo);

                // Unlike the synchro message, which passes the numeric return code, this passes
                // the detail text and the caller's reason text as the message arguments.
                CErrorManager.ErrorManager.AddError( (System.Windows.Forms.Form)null, lErrorCode, lErrInfo, _errorReason);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
            }
        }
        #endregion
        #region error manager: get error code
        /// <summary>
        /// Get the Synchro error code linked to the type of Operation
        /// </summary>
        /// <param name="_operation"></param>
        /// <param name="_errInfo"></param>
        /// <returns></returns>
        private string GetSynchroErrorCode(COperationClipLsm _operation, out string _errInfo)
        {
            //build ERROR Code
            string lErrorCode = null;

            // The out parameter is assigned before the try because C# requires it to be set on
            // every return path, including the one after the catch.
            _errInfo = "";

            // A null operation skips everything, so the caller receives a null key and an empty
            // detail string.
            try
            {

                // clip operation DB access synchro
                if (_operation != null)
                {
                    // add source info
                    if (_operation.TypeOp != (byte)COperationDef.Type.OP_CLIP_DELETE_ALL)
                    {
                        // For every type except DELETE_ALL, the detail is the source display key.
                        // Virtual LSM id mode picks the virtual key, any other mode the plain one.
                        if (CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.ERevussGate) == CUserManager.LsmIDMode.Virtual)
                        {
                            _errInfo = _operation.SourceVirtualDisplayLsmKey;
                        }
                        else
                        {
                            _errInfo = _operation.SourceDisplayLsmKey;
                        }
                    }

                    //clip operation DB access synchro
                    switch (_operation.TypeOp)
                    {
                        // An add made for a copy reports the copy message, and any other add
                        // reports the make-clip message.
                        case (byte)(COperationDef.Type.OP_CLIP_ADD):
                            if (_operation.MakeForCopy == true)
                                lErrorCode = "IPCLIPMANAGER_ERROR_COPYCLIPSYNCHOERROR";
                            else
                                lErrorCode = "IPCLIPMANAGER_ERROR_MAKECLIPSYNCHOERROR";
                            break;

                        // An update flagged UpdateForMove reports the same move key that
                        // OP_CLIP_MOVE uses.
                        case (byte)(COperationDef.Type.OP_CLIP_UPDATE):
                            if (_operation.UpdateForMove == true)
                                lErrorCode = "IPCLIPMANAGER_ERROR_MOVECLIPSYNCHOERROR";
                            else
                                lErrorCode = "IPCLIPMANAGER_ERROR_UPDATECLIPSYNCHOERROR";
                            break;

                        case (byte)(COperationDef.Type.OP_CLIP_MOVE):
                            lErrorCode = "IPCLIPMANAGER_ERROR_MOVECLIPSYNCHOERROR";
                            break;

                        case (byte)(COperationDef.Type.OP_CLIP_CANCEL):
                            lErrorCode = "IPCLIPMANAGER_ERROR_CANCELOPERATIONCLIPSYNCHOERROR";
                            break;

                        case (byte)(COperationDef.Type.OP_CLIP_DELETE):
                            lErrorCode = "IPCLIPMANAGER_ERROR_DELCLIPSYNCHOERROR";
                            break;

                        case (byte)(COperationDef.Type.OP_CLIP_DELETE_ALL):
                            lErrorCode = "IPCLIPMANAGER_ERROR_DELALLCLIPSYNCHOERROR";
                            // Delete-all has no single source clip, so the detail becomes the LSM
                            // serial number as text. This replaces the display key set for other
                            // types.
                            _errInfo = _operation.IDLsmOp.LsmSerialNum.Value.ToString();
                            break;

                        // Any type value not listed above falls back to a generic clip-operation
                        // synchro key.
                        default:
                            lErrorCode = "IPCLIPMANAGER_ERROR_CLIPOPERATIONSYNCHOERROR";
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
            }

            // Returns null only when the operation is null or an exception occurs before a case
            // assigns a key.
            return lErrorCode;
        }
        /// <summary>
        /// Get the XT error code linked to the type of Operation
        /// </summary>
        /// <param name="_errorCircumstance"></param>
        /// <param name="_operation"></param>
        /// <param name="_errInfo"></param>
        /// <returns></returns>
        private string GetXTErrorCode(ErrorCircumstance _errorCircumstance, COperationClipLsm _operation, out string _errInfo)
        {
            //build ERROR Code
            string lErrorCode = null;

            // Assigned up front to satisfy the out rule on the exception path, as in the synchro
            // lookup.
            _errInfo = "";

            try
            {
                //XT error
                if (_operation != null)
                {
                    // add source info
                    if (_operation.TypeOp != (byte)COperationDef.Type.OP_CLIP_DELETE_ALL)
                    {
                        // The default detail is the operation's IDLsmOp as text. The DELETE case
                        // overrides it with a display key, and DELETE_ALL with a serial number.
                        _errInfo = _operation.IDLsmOp.ToString();
                    }

                    //clip operation XT
                    switch (_operation.TypeOp)
                    {
                        // Every operation type follows the same pattern: Refusal maps to a REFUSED
                        // key, UnknownExecution to an UNKNOWN key, and any other circumstance to
                        // an ERROR key.
                        case (byte)(COperationDef.Type.OP_CLIP_ADD):
                            if (_operation.MakeForCopy == true)
                            {
                                switch (_errorCircumstance)
                                {
                                    case ErrorCircumstance.Refusal:
                                        lErrorCode = "IPCLIPMANAGER_ERROR_COPYCLIPXTREFUSED";
                                        break;
                                    case ErrorCircumstance.UnknownExecution:
                                        lErrorCode = "IPCLIPMANAGER_ERROR_COPYCLIPXTUNKNOWN";
                                        break;
                                    default:
                                        lErrorCode = "IPCLIPMANAGER_ERROR_COPYCLIPXTERROR";
                                        break;
                                }
                            }
                            else
                            {
                                switch (_errorCircumstance)
                                {
                                    case ErrorCircumstance.Refusal:
                                        lErrorCode = "IPCLIPMANAGER_ERROR_MAKECLIPXTREFUSED";
                                        break;
                                    case ErrorCircumstance.UnknownExecution:
                                        lErrorCode = "IPCLIPMANAGER_ERROR_MAKECLIPXTUNKNOWN";
                                        break;
                                    default:
                                        lErrorCode = "IPCLIPMANAGER_ERROR_MAKECLIPXTERROR";
                                        break;
                                }
                            }
                            break;
                        case (byte)(COperationDef.Type.OP_CLIP_UPDATE):
                            // An update flagged UpdateForMove gets the move keys for the refused,
                            // unknown and error outcomes.
                            if (_operation.UpdateForMove == true)
                            {
                                switch (_errorCircumstance)
                                {
                                    case ErrorCircumstance.Refusal:
                                        lErrorCode = "IPCLIPMANAGER_ERROR_MOVECLIPXTREFUSED";
                                        break;
                                    case ErrorCircumstance.UnknownExecution:
                                        lErrorCode = "IPCLIPMANAGER_ERROR_MOVECLIPXTUNKNOWN";
                                        break;
                                    default:
                                        lErrorCode = "IPCLIPMANAGER_ERROR_MOVECLIPXTERROR";
                                        break;
                                }
                            }
                            else
                            {
                                switch (_errorCircumstance)
                                {
                                    case ErrorCircumstance.Refusal:
                                        lErrorCode = "IPCLIPMANAGER_ERROR_UPDATEClipXTREFUSED";
                                        break;
                                    case ErrorCircumstance.UnknownExecution:
                                        lErrorCode = "IPCLIPMANAGER_ERROR_UPDATECLIPXTUNKNOWN";
                                        break;
                                    default:
                                        lErrorCode = "IPCLIPMANAGER_ERROR_UPDATECLIPXTERROR";
                                        break;
                                }
                            }
                            break;

                        // A plain move uses its own switch, whose keys are spelled with the casing
                        // shown, which may differ from the update-for-move keys.
                        case (byte)(COperationDef.Type.OP_CLIP_MOVE):

                            switch (_errorCircumstance)
                            {
                                case ErrorCircumstance.Refusal:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_MOVEClipXTREFUSED";
                                    break;
                                case ErrorCircumstance.UnknownExecution:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_MOVECLIPXTUNKNOWN";
                                    break;
                                default:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_MOVEClipXTERROR";
                                    break;
                            }
                            break;

                        // Cancel operations have their own three keys, chosen by circumstance
                        // only.
                        case (byte)(COperationDef.Type.OP_CLIP_CANCEL):

                            switch (_errorCircumstance)
                            {
                                case ErrorCircumstance.Refusal:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_CANCELOPERATIONXTREFUSED";
                                    break;
                                case ErrorCircumstance.UnknownExecution:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_CANCELOPERATIONXTUNKNOWN";
                                    break;
                                default:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_CANCELOPERATIONXTERROR";
                                    break;
                            }
                            break;

                        // For deletes the detail switches from the IDLsmOp text to the source
                        // display key, chosen by LSM id mode as in the synchro path.
                        case (byte)(COperationDef.Type.OP_CLIP_DELETE):

                            // In case of CM_Video_Mutli_Multi feature exist we use DisplayLsmKey
                            if (CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.ERevussGate) == CUserManager.LsmIDMode.Virtual)
                            {
                                _errInfo = _operation.SourceVirtualDisplayLsmKey;
                            }
                            else
                            {
                                _errInfo = _operation.SourceDisplayLsmKey;
                            }

                            switch (_errorCircumstance)
                            {
                                case ErrorCircumstance.Refusal:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_DELCLIPXTREFUSED";
                                    break;
                                case ErrorCircumstance.UnknownExecution:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_DELCLIPXTUNKNOWN";
                                    break;
                                default:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_DELCLIPXTERROR";
                                    break;
                            }
                            break;

                        // Delete-all picks its key first and only then overwrites the detail with
                        // the LSM serial number.
                        case (byte)(COperationDef.Type.OP_CLIP_DELETE_ALL):

                            switch (_errorCircumstance)
                            {
                                case ErrorCircumstance.Refusal:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_DELALLCLIPSXTREFUSED";
                                    break;
                                case ErrorCircumstance.UnknownExecution:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_DELALLCLIPSXTUNKNOWN";
                                    break;
                                default:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_DELALLCLIPSXTERROR";
                                    break;
                            }
                            // Because the key is already set, a failure while reading the serial
                            // number still returns the delete-all key, with the detail left as the
                            // IDLsmOp text that was set before the switch.
                            _errInfo = _operation.IDLsmOp.LsmSerialNum.Value.ToString();
                            break;

                        // Unlisted operation types get generic clip-operation keys for each
                        // circumstance.
                        default:

                            switch (_errorCircumstance)
                            {
                                case ErrorCircumstance.Refusal:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_CLIPOPERATIONXTREFUSED";
                                    break;
                                case ErrorCircumstance.UnknownExecution:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_CLIPOPERATIONXTUNKNOWN";
                                    break;
                                default:
                                    lErrorCode = "IPCLIPMANAGER_ERROR_CLIPOPERATIONXTERROR";
                                    break;
                            }

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
            }

            // Returns null when the operation is null or when an exception occurs before any key
            // is assigned.
            return lErrorCode;
        }
        #endregion
        #region get limit in/out
        /// <summary>
        /// Unpacks the clip's serial number, LSM id and camera and delegates to the three-value
        /// lookup. The camera value is turned into a string to match the query parameter. Any
        /// exception while reading these values is logged and gives -1.
        /// </summary>
        private int GetLimitInFromClip(IpdDataObject.IDLSMEx _Clip)
        {
            try
            {
                return GetLimitInFromClip(_Clip.LsmSerialNum.Value, (_Clip).LsmID.Value, (_Clip).Camera.Value.ToString());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
                return -1;
            }
        }
        /// <summary>
        /// Returns the LimitIn of the asset that owns the first AssetItem matching serial number,
        /// LSM id and camera. It returns -1 when the query is not OK, the value is NULL, or
        /// anything throws.
        /// </summary>
        private int GetLimitInFromClip(Int32 _SerialNum, Int16 _LsmID, String _Camera)
        {
            try
            {
                object oRC = null;
                // Runs on the shared m_Connection database object, so nothing is created or
                // destroyed here. TOP 1 keeps the result a single value even when several items
                // match.
                ReturnCode nRes = CIPClipManager.m_Connection.pIpRemoteDb.Scalar(ref oRC, "SELECT TOP 1 LimitIn FROM AssetItem JOIN Asset ON AssetItem.AssetID = Asset.ID WHERE AssetItem.LsmSerialNum = @1 AND AssetItem.LsmID = @2 AND AssetItem.Camera = @3", _SerialNum, _LsmID, _Camera);
                if (nRes == (ReturnCode)RetCode.OK)
                {
                    // Convert.ToInt32 accepts any numeric column type. For example, a stored
                    // LimitIn of 1500 returns 1500.
                    if (oRC != null && oRC != DBNull.Value)
                        return Convert.ToInt32(oRC);
                    else
                        return -1;
                }
                else return -1;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
                // A failure gives the same -1 as "no row", so callers cannot tell the two cases
                // apart.
                return -1;
            }
        }
        /// <summary>
        /// Mirrors GetLimitInFromClip for the out limit. It unpacks the same three clip values,
        /// hands them to the three-value GetLimitOutFromClip overload, and returns -1 after logging
        /// any exception.
        /// </summary>
        private int GetLimitOutFromClip(IpdDataObject.IDLSMEx _Clip)
        {
            try
            {
                return GetLimitOutFromClip(_Clip.LsmSerialNum.Value, (_Clip).LsmID.Value, (_Clip).Camera.Value.ToString());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
                return -1;
            }
        }
        #endregion
        #endregion
    }
}
