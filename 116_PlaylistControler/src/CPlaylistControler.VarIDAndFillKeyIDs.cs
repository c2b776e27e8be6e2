/*
 * Static helpers on CPlaylistControler that answer questions about clips, playlists, players and
 * fill-key groups, mostly with one SQL query or stored procedure each, run through a CIpRemoteDb
 * object created for that call and destroyed in a finally block. Each database helper logs
 * exceptions through Log.CLog.Log and hands back a default instead of throwing: -1, 0, false,
 * empty strings, an empty list or TC_PRIMARY_PRIMARY. The IsPlaylistLoaded overloads and
 * IsPlaylistLoadedOnABRoll open a StatusPollingClient for one LSM serial number and poll the
 * player status with short retries. They then turn the matching player index into a PlayerItem row
 * so an ErrorManager message can name that player. GetInfoForPlaylist combines the database and
 * the player status, and getSwapAudio builds a fixed-size character parameter array from a
 * '*'-separated audio swap description. Apart from constants, the only class member these helpers
 * read is m_LogType.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Text;
using CIpRemoteDb;
using CIpRemoteCom;
using IpdDataObject;
using System.Windows.Forms;
using RenlaNix;
using RenlaNix;
using PlayerControler;
using System.Data;
using System.Data.SqlClient;
using StatusPollingII;
using TimeLineObjects;
using JalreDor;
using static RenlaNix.CIPRemoteConstants;
using ControlPanel;
using CAVSP;
using MonitoringManager;

namespace PlaylistControler
{
    /// <summary>
    /// Playlist Controller Receiver
    /// </summary>
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        /// <summary>
        /// Method to know if this clip VarID is in the asset table and is Online (could be play)
        /// </summary>
        /// <param name="_varID">The VarID</param>
        /// <returns></returns>
        public static int GetClipWithThisVarID(string _varID)
        {
            // The database object and reader are declared outside the try so the finally block can
            // release them on every path; ret stays -1 when no row matches, the query fails or an
            // exception is logged.
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader result = null;
            int ret = -1;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetClipWithThisVarID", m_LogType);
                // Only rows with Online = 1 are considered. Ordering by Type, then Mode, ascending
                // with TOP 1 means that when several asset items share the VarID, the one with the
                // lowest Type, then the lowest Mode, is returned.
                string request = "Select TOP 1 ID from AssetItem where VarID = @1 and Online = @2 order by Type ASC, Mode ASC";
                // Select reports database errors through its return code instead of throwing; any
                // code other than OK leaves ret at -1.
                if (db.Select(ref result, request, new object[] { _varID, (byte)1 }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // A NULL ID is treated like a missing row, so the caller still gets -1.
                    if (result.Read() == true && result.IsDBNull(0) == false)
                        ret = result.GetInt32(0);
                    // The reader is closed and cleared on the normal path so the finally block
                    // sees null and does not close it a second time.
                    result.Close();
                    result = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try so a failure while closing the reader or destroying the
                // database object is only logged and the computed return value still goes back;
                // the reader is non-null here only if an exception interrupted the close above.
                try
                {
                    if (result != null)
                    {
                        result.Close();
                        result = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get the VarID and UnitMedia with AssetItem ID
        /// </summary>
        /// <param name="_ID">The AssetItem ID</param>
        /// <param name="varID">The VarID</param>
        /// <param name="UmID">The UnitMedia</param>
        public static void GetVarID(int _ID, out string varID, out string UmID)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader result = null;
            // Both outputs start as empty strings, which is what the caller receives when no
            // AssetItem has this ID or the query fails.
            varID = "";
            UmID = "";

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetVarID", m_LogType);
                string request = "Select VarID,ClipLouthID from AssetItem where ID = @1";
                if (db.Select(ref result, request, new object[] { _ID }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // Only VarID is checked for NULL; if ClipLouthID is NULL, GetString(1) throws,
                    // the exception is logged, and varID keeps the value already read while UmID
                    // stays empty.
                    if (result.Read() == true && result.IsDBNull(0) == false)
                    {
                        varID = result.GetString(0);
                        UmID = result.GetString(1);
                    }
                    result.Close();
                    result = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Same release sequence as GetClipWithThisVarID: close a reader left open by an
                // exception, then destroy the database object.
                try
                {
                    if (result != null)
                    {
                        result.Close();
                        result = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
        }

        /// <summary>
        /// Method to know if this clip VarID is in the asset table and is Recording/ReadyToAir
        /// </summary>
        /// <param name="_varID">The VarID</param>
        /// <returns></returns>
        public static bool IsVarIDExisting(string _varID)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader result = null;
            // Unlike GetClipWithThisVarID, this filters on Status = 1 rather than Online and only
            // counts rows, so it tells whether any matching asset item exists, not which one.
            bool ret = false;
            object value = null;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("IsVarIDExisting", m_LogType);
                string request = "Select count(*) from AssetItem where VarID = @1 and Status = @2";
                // Scalar returns the single count; the DBNull and int checks keep the cast from
                // throwing, and a count of 0 leaves ret false. Example: two matching rows give
                // value 2, so ret becomes true.
                if (db.Scalar(ref value, request, new object[] { _varID, (byte)1 }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && 
                    value != DBNull.Value && value is int && (int)value > 0)
                    ret = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (result != null)
                    {
                        result.Close();
                        result = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Method to know if the playlist is still loaded
        /// </summary>
        /// <param name="_lsmSerialNum">The LSM serial number</param>
        /// <param name="_playlistLsmNum">The playlist number on the LSM</param>
        /// <param name="_idElemOnAir">The idElem currently on Air</param>
        /// <param name="_TcCalculated">The currently TC calculated by the LSM</param>
        /// <param name="_SpeedN">The Numerator of the Speed</param>
        /// <param name="_SpeedD">The Denominator of the Speed</param>
        /// <returns>True if loaded, False if not</returns>
        public static bool IsPlaylistLoaded(int _lsmSerialNum, int _playlistLsmNum, out int _idElemOnAir, out TimeCode _TcCalculated, out short _SpeedN, out short _SpeedD)
        {
            // Convenience overload that raises no move message (false and empty names) and passes
            // the player status outputs straight through.
            return IsPlaylistLoaded(_lsmSerialNum, _playlistLsmNum, out _idElemOnAir, out _TcCalculated, out _SpeedN, out _SpeedD, false, "", "");
        }

        /// <summary>
        /// Method to know if the playlist is still loaded
        /// </summary>
        /// <param name="_lsmSerialNum">The LSM serial number</param>
        /// <param name="_playlistLsmNum">The playlist number on the LSM</param>
        /// <param name="_displayMoveMessage">True if we must display a message when a playlist run on the player to move</param>
        /// <param name="_plName">The name of the playlist to move</param>
        /// <param name="_plLsmID">The LSM ID of the playlist to move</param>
        /// <returns>True if loaded, False if not</returns>
        public static bool IsPlaylistLoaded(int _lsmSerialNum, int _playlistLsmNum, bool _displayMoveMessage, string _plName, string _plLsmID)
        {
            // For callers that only need the yes/no answer and the optional move message; the
            // status outputs land in these locals and are discarded.
            int _idElemOnAir;
            TimeCode _TcCalculated;
            short _SpeedN, _SpeedD;
            return IsPlaylistLoaded(_lsmSerialNum, _playlistLsmNum, out _idElemOnAir, out _TcCalculated, out _SpeedN, out _SpeedD, _displayMoveMessage, _plName, _plLsmID);
        }

        /// <summary>
        /// Method to know if the playlist is still loaded
        /// </summary>
        /// <param name="_lsmSerialNum">The LSM serial number</param>
        /// <param name="_playlistLsmNum">The playlist number on the LSM</param>
        /// <param name="_idElemOnAir">The idElem currently on Air</param>
        /// <param name="_TcCalculated">The currently TC calculated by the LSM</param>
        /// <param name="_SpeedN">The Numerator of the Speed</param>
        /// <param name="_SpeedD">The Denominator of the Speed</param>
        /// <param name="_displayMoveMessage">True if we must display a message when a playlist run on the player to move</param>
        /// <param name="_plName">The name of the playlist to move</param>
        /// <param name="_plLsmID">The LSM ID of the playlist to move</param>
        /// <returns>True if loaded, False if not</returns>
        public static bool IsPlaylistLoaded(int _lsmSerialNum, int _playlistLsmNum, out int _idElemOnAir, out TimeCode _TcCalculated, out short _SpeedN, out short _SpeedD, bool _displayMoveMessage, string _plName, string _plLsmID)
        {
            // Outputs get defaults first, so the caller receives -1, TimeCode.Empty and a 0/0
            // speed when no player holds the playlist or an exception occurs.
            _idElemOnAir = -1;
            bool isLoaded = false;
            _TcCalculated = TimeCode.Empty;
            _SpeedN = 0;
            _SpeedD = 0;
            // playNum is the zero-based index of the matching player in InfoPlayerList; it stays
            // -1 unless a match is found and is later turned into a one-based PlayerItem number.
            int playNum = -1;
            bool runningPlay = false;
            CAVSP.CAVSP cavsp = null;
            StatusPollingClient poll = null;
            try
            {
                // A polling client is created and this LSM serial number registered before status
                // is read, and both are torn down in the outer finally block below.
                cavsp = new CAVSP.CAVSP();
                poll = new StatusPollingClient(cavsp, false);
                poll.RegisterPlayChannel(255, (uint)_lsmSerialNum);
                InfoPlayers info;

                // The loop retries only while no running player has been seen, at most
                // c_FirstIndexForEffectInTagParam passes, sleeping 125 ms after each empty pass;
                // once any running player appears it stops, whether or not that player holds the
                // requested playlist.
                int nbTry = 0;
                while (runningPlay == false && nbTry < c_FirstIndexForEffectInTagParam)
                {
                    // Each pass takes a fresh snapshot; a null snapshot counts as an empty pass
                    // and is retried.
                    info = StatusPollingClient.GetInfoPlayers((uint)_lsmSerialNum);
                    if (info != null)
                    {
                        for (int i = 0; i < info.InfoPlayerList.Length; i++)
                        {
                            // A player counts only if its Status is non-zero and its time-of-day
                            // timecode is not null.
                            if (info.InfoPlayerList[i].Value.Status.Value != 0 && info.InfoPlayerList[i].Value.Tc.Value.TOD.Value.IsNull == false)
                            {
                                // A player whose Status has bit 64 set and whose NumPLst is 255 is
                                // skipped; any other player that passed the previous test sets
                                // runningPlay, which ends the retry loop after this pass even if
                                // its playlist number differs.
                                if ((info.InfoPlayerList[i].Value.Status.Value & 64) == 0 || info.InfoPlayerList[i].Value.NumPLst.Value != 255)
                                {
                                    runningPlay = true;
                                    // On the first player whose NumPLst equals the requested LSM
                                    // playlist number, its element ID, timecode and speed ratio
                                    // are copied out and the scan stops; later players are not
                                    // examined.
                                    if (info.InfoPlayerList[i].Value.NumPLst.Value == _playlistLsmNum)
                                    {
                                        isLoaded = true;
                                        _idElemOnAir = (int)info.InfoPlayerList[i].Value.idElem.Value;
                                        _TcCalculated = info.InfoPlayerList[i].Value.Tc.Value.TOD.Value;
                                        _SpeedN = (short)info.InfoPlayerList[i].Value.SpeedN;
                                        _SpeedD = (short)info.InfoPlayerList[i].Value.SpeedD;
                                        playNum = i;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (runningPlay == false)
                    {
                        nbTry++;
                        System.Threading.Thread.Sleep(125);
                    }
                }

                // The move message is raised only when the caller asked for it and a player
                // actually holds the playlist.
                if (_displayMoveMessage == true && playNum > -1)
                {
                    // The name lookup uses its own database object, released in the nested
                    // finally, so a database failure here is logged without skipping the polling
                    // cleanup in the outer finally.
                    CIpRemoteDb.CIpRemoteDb db = null;
                    SqlDataReader result = null;

                    try
                    {
                        db = new CIpRemoteDb.CIpRemoteDb("IsPlaylistLoaded", m_LogType);
                        object name = null;
                        string playName = "";
                        // PlayerItem.Num is one-based while playNum is an array index, hence
                        // playNum + 1: a match at index 2 looks up player Num 3 on this LSM serial
                        // number.
                        string request = "Select Name from PlayerItem where LsmSerialNum = @1 and Num = @2";
                        if (db.Scalar(ref name, request, new object[] { _lsmSerialNum, playNum + 1 }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            // A missing or non-string name leaves playName empty, but the error is
                            // still raised as long as the query itself returned OK.
                            if (name != DBNull.Value && name is string)
                                playName = (string)name;

                            // The first message argument is the trimmed playlist name followed by
                            // its LSM ID in parentheses, for example "News (12) " when _plName is
                            // " News " and _plLsmID is "12"; the second is the player name.
                            ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTTOMOVELOADED", new object[] { _plName.Trim() + " (" + _plLsmID + ") ", playName });
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    finally
                    {
                        try
                        {
                            if (result != null)
                            {
                                result.Close();
                                result = null;
                            }

                            if (db != null)
                            {
                                db.Destroy();
                                db = null;
                            }
                        }
                        catch (Exception _e)
                        {
                            Log.CLog.Log.AddException(m_LogType, _e);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception during polling is logged, and isLoaded keeps the value it had
                // reached, which is false unless a match was already recorded.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Polling is released in this order: unregister, dispose the client, then dispose
                // the CAVSP instance. This runs in the finally block, so an exception does not skip it.
                try
                {
                    if (poll != null)
                    {
                        poll.UnregisterAllPlayChannel();
                        poll.Dispose(true);
                    }
                    if (cavsp != null)
                        cavsp.Dispose();
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }

            // False after all retries when no running player was found, and also when running
            // players exist but none holds the playlist.
            return isLoaded;
        }

        /// <summary>
        /// Method to know if the playlist is still loaded on an AB_ROLL and display where it is loaded
        /// </summary>
        /// <param name="_lsmSerialNum">The LSM serial number</param>
        /// <param name="_playlistID">The Playlist ID</param>
        /// <param name="_plName">The name of the playlist to delete</param>
        /// <returns>True if loaded, False if not</returns>
        public static bool IsPlaylistLoadedOnABRoll(int _lsmSerialNum, int _playlistID, string _plName)
        {
            // Same polling pattern as IsPlaylistLoaded, but it matches RollPaylistNum against the
            // playlist ID and has no timecode or bit-64 test.
            bool isLoaded = false;
            int playNum = -1;
            bool runningPlay = false;
            CAVSP.CAVSP cavsp = null;
            StatusPollingClient poll = null;
            try
            {
                cavsp = new CAVSP.CAVSP();
                poll = new StatusPollingClient(cavsp, false);
                poll.RegisterPlayChannel(255, (uint)_lsmSerialNum);
                InfoPlayers info;

                int nbTry = 0;
                // Here runningPlay is set only on a match, so the loop keeps retrying every 125 ms
                // until a player reports this playlist ID or the attempt limit is reached; a
                // playlist that is not loaded therefore always costs the full wait.
                while (runningPlay == false && nbTry < c_FirstIndexForEffectInTagParam)
                {
                    info = StatusPollingClient.GetInfoPlayers((uint)_lsmSerialNum);
                    if (info != null)
                    {
                        for (int i = 0; i < info.InfoPlayerList.Length; i++)
                        {
                            if (info.InfoPlayerList[i].Value.Status.Value != 0 && info.InfoPlayerList[i].Value.RollPaylistNum.Value == _playlistID)
                            {
                                runningPlay = true;
                                isLoaded = true;
                                playNum = i;
                                break;
                            }
                        }
                    }
                    if (runningPlay == false)
                    {
                        nbTry++;
                        System.Threading.Thread.Sleep(125);
                    }
                }

                // There is no flag here: a match always raises MPLAYLIST_CANNOT_DELETE_PL, naming
                // the playlist and the player found through Num = playNum + 1.
                if (playNum > -1)
                {
                    CIpRemoteDb.CIpRemoteDb db = null;
                    SqlDataReader result = null;

                    try
                    {
                        db = new CIpRemoteDb.CIpRemoteDb("IsPlaylistLoadedOnABRoll", m_LogType);
                        object name = null;
                        string playName = "";
                        string request = "Select Name from PlayerItem where LsmSerialNum = @1 and Num = @2";
                        if (db.Scalar(ref name, request, new object[] { _lsmSerialNum, playNum + 1 }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            if (name != DBNull.Value && name is string)
                                playName = (string)name;

                            // The playlist name is trimmed; playName is empty when the PlayerItem
                            // name is missing or not a string.
                            ErrorManager.CErrorManager.ErrorManager.AddError(null, "MPLAYLIST_CANNOT_DELETE_PL", new object[] { _plName.Trim(), playName });
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    finally
                    {
                        try
                        {
                            if (result != null)
                            {
                                result.Close();
                                result = null;
                            }

                            if (db != null)
                            {
                                db.Destroy();
                                db = null;
                            }
                        }
                        catch (Exception _e)
                        {
                            Log.CLog.Log.AddException(m_LogType, _e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (poll != null)
                    {
                        poll.UnregisterAllPlayChannel();
                        poll.Dispose(true);
                    }
                    if (cavsp != null)
                        cavsp.Dispose();
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }

            // True means a player reported the playlist ID within the retry window, and the error
            // message has then already been raised.
            return isLoaded;
        }

        /// <summary>
        /// Method to get inform on the PlaylistItem
        /// </summary>
        /// <param name="_playlistItemID">The PlaylistItem id</param>
        /// <param name="_plName">The playlist name</param>
        /// <param name="_plLsmID">The playlist's lsm ID</param>
        /// <param name="_ChannelName">The channel name</param> 
        public static void GetInfoForPlaylist(int _playlistItemID, out string _plName, out string _plLsmID, out string _ChannelName)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader result = null;
            // Outputs default to empty strings; the serial number and LSM playlist number default
            // to 0 and stay 0 when the PlaylistItem row is missing or those columns are NULL.
            _plName = "";
            _plLsmID = "";
            _ChannelName = "";
            int _lsmPlayPlaylistNum = 0;
            int _lsmSerialNum = 0;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetInfoForPlaylist", m_LogType);
                // Name is trimmed, DisplayLsmPlaylistNum is read as text, LsmSerialNum as a 32-bit
                // int and LsmPlaylistNum as a 16-bit value; if a column type does not fit its
                // getter, the read throws and the exception is logged.
                string request = "Select Name,DisplayLsmPlaylistNum, LsmSerialNum,LsmPlaylistNum from PlaylistItem where ID = @1";
                if (db.Select(ref result, request, new object[] { _playlistItemID }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (result.Read() == true)
                    {
                        if (result.IsDBNull(0) == false)
                            _plName = result.GetString(0).Trim();
                        if (result.IsDBNull(1) == false)
                            _plLsmID = result.GetString(1);
                        if (result.IsDBNull(2) == false)
                            _lsmSerialNum = result.GetInt32(2);
                        if (result.IsDBNull(3) == false)
                            _lsmPlayPlaylistNum = result.GetInt16(3);
                    }
                    // The reader is closed before the same db object is reused for the PlayerItem
                    // query further down.
                    result.Close();
                    result = null;
                }
                int playNum = -1;
                // Player status comes from the static GetInfoPlayers without registering a polling
                // client here, unlike IsPlaylistLoaded; a null result leaves playNum at -1 and
                // _ChannelName empty.
                InfoPlayers info = StatusPollingClient.GetInfoPlayers((uint)_lsmSerialNum);
                if (info != null)
                {
                    for (int i = 0; i < info.InfoPlayerList.Length; i++)
                    {
                        // Only NumPLst is compared, with no Status check, and the first player
                        // with that LSM playlist number wins.
                        if (info.InfoPlayerList[i].Value.NumPLst.Value == _lsmPlayPlaylistNum)
                        {
                            playNum = i;
                            break;
                        }
                    }
                }
                if (playNum > -1)
                {
                    object name = null;
                    request = "Select Name from PlayerItem where LsmSerialNum = @1 and Num = @2";
                    // The one-based PlayerItem Num is playNum + 1, as in IsPlaylistLoaded; the
                    // name is copied only when it is a non-null string.
                    if (db.Scalar(ref name, request, new object[] { _lsmSerialNum, playNum + 1 }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && 
                        name != DBNull.Value && name is string)
                        _ChannelName = (string)name;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (result != null)
                    {
                        result.Close();
                        result = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
        }

        /// <summary>
        /// Method to get the primary type of the asset
        /// </summary>
        /// <param name="_AssetID">The IDs of the asset</param>
        /// <returns>The primary type</returns>
        public static RenlaNix.CIPRemoteConstants.TC_PRIMARY GetPrimaryType(int _AssetID)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader result = null;
            // TC_PRIMARY_PRIMARY is what callers get when the asset row is missing, the query
            // fails or reading the byte throws.
            RenlaNix.CIPRemoteConstants.TC_PRIMARY retVal = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_PRIMARY;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetPrimaryType", m_LogType);
                string request = "Select PrimaryType from Asset where ID = @1";
                if (db.Select(ref result, request, new object[] { _AssetID }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (result.Read() == true)
                        retVal = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)result.GetByte(0);
                    result.Close();
                    result = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (result != null)
                    {
                        result.Close();
                        result = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Method to convert the Datagridview.HitTestInfo to our own
        /// </summary>
        /// <param name="_hitest">The Datagridview.HitTestInfo</param>
        /// <returns>Our MyHiTestInfo like the Datagridview.HitTestInfo</returns>
        public static MyHiTestInfo ConvertType(DataGridView.HitTestInfo _hitest)
        {
            // A new MyHiTestInfo is returned even on failure; if _hitest is null the property
            // access throws, the exception is logged and the object comes back with its default
            // field values.
            MyHiTestInfo retVal = new MyHiTestInfo();
            try
            {
                retVal.ColumnIndex = _hitest.ColumnIndex;
                retVal.Type = _hitest.Type;
                retVal.RowIndex = _hitest.RowIndex;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Method to get the number of element in a group of a playlist
        /// </summary>
        /// <param name="_PlaylistID">The PlaylistItem ID</param>
        /// <param name="_GroupID">The Group ID</param>
        /// <returns>The Group count</returns>
        private int GetNbElemOfAGroup(int _GroupID, int _PlaylistID)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader result = null;
            object value = null;
            // The method takes the group ID first, while the query binds the playlist ID to @1 and
            // the group ID to @2.
            int retVal = 0;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetPlaylistElemCount", m_LogType);
                // Only elements with SQLStatus = 1 are counted; an error, a DBNull or a zero count
                // all give 0, so 0 does not distinguish an empty group from a failed query.
                string request = "Select count(*) from PlaylistElem where PlaylistItemID = @1 and IsInGroupID = @2 AND SQLStatus=@3";
                if (db.Scalar(ref value, request, new object[] { _PlaylistID, _GroupID, (byte)1 }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                    value != DBNull.Value && value is int && (int)value > 0)
                    retVal = (int)value;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (result != null)
                    {
                        result.Close();
                        result = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Method to know if there is a playlist online in the listes of PlaylistItemID
        /// </summary>
        /// <param name="_PlaylistID">The Playlistitem IDs</param>
        /// <returns></returns>
        public static bool IsOnePlaylistOnline(List<int> _PlaylistID)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            // retVal stays false on any failure, so false means either that no listed playlist
            // matched or that the query could not run.
            bool retVal = false;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("IsTimeLine", m_LogType);
                object value = null;
                // The IDs are written into the SQL text: each int is appended with a trailing
                // comma, then Substring drops the last character before the closing parenthesis.
                // Example: [4, 7] builds "... ID IN (4,7)".
                string request = "Select Count(*) from PlaylistItem where LsmSerialNum IS NOT NULL AND ID IN (";
                foreach (int id in _PlaylistID)
                    request += id + ",";
                request = request.Substring(0, request.Length - 1);
                request += ")";

                // True when at least one listed PlaylistItem row has a non-null LsmSerialNum; the
                // count is cast to int without a type check, so an unexpected type would throw and
                // be logged, leaving false.
                if (db.Scalar(ref value, request) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                    value != DBNull.Value && (int)value > 0)
                    retVal = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Method to get corresponding tag in a list of tags
        /// </summary>
        /// <param name="tagList">The list to find this tag</param>
        /// <param name="_TagToCompare">The tag we are looking for</param>
        /// <returns></returns>
        public static DataObject<PlaylistTag> GetCorrespondingTagInListOfTags(List<DataObject<PlaylistTag>> tagList, PlaylistTag _TagToCompare)
        {
            // Returns the first tag whose Command and TcField values both equal those of
            // _TagToCompare, or null when none matches; a null list, or a null tag with a
            // non-empty list, throws inside the try and also yields null after logging.
            DataObject<PlaylistTag> retVal = null;
            try
            {
                for (int i = 0; i < tagList.Count; i++)
                {
                    if (tagList[i].Value.Command.Value == _TagToCompare.Command.Value && 
                        tagList[i].Value.TcField.Value == _TagToCompare.TcField.Value)
                    {
                        retVal = tagList[i];
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Method to get the next Fill key ID (stored procedure)
        /// </summary>
        /// <returns>The next Fill key ID</returns>
        public static int GetNextFillKeyID()
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader result = null;
            // retVal stays 0 when the procedure call does not return OK or throws, so callers
            // cannot tell a failure from a real 0.
            int retVal = 0;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetNextFillKeyID", m_LogType);
                int retStoreProcedure = -1;
                // @NextValue is bound with ParameterDirection.ReturnValue, so the next ID is the
                // stored procedure's return value, read from outParam.Value after ExecuteProcedure
                // completes.
                ParameterData outParam = new ParameterData("@NextValue", ParameterDirection.ReturnValue, SqlDbType.Int);
                if (db.ExecuteProcedure(out retStoreProcedure, "TorbetorSp_GetNextPLMSListFillKeyID", outParam) ==
                  (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    retVal = Convert.ToInt32(outParam.Value);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (result != null)
                    {
                        result.Close();
                        result = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Method to get the next Fill key position for this fillkey
        /// </summary>
        /// <returns>The next position for this fill key</returns>
        public static byte GetNextPosForFillKeyID(int _fillKeyID)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader result = null;
            object value = null;
            // retVal defaults to 0, which is also the result when no Playlist row has this
            // FillKeyID, because MAX over no rows yields NULL, seen here as DBNull.
            byte retVal = 0;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetNextPosForFillKeyID", m_LogType);
                string request = "Select MAX(FillKeyPos) from Playlist where FillKeyID =@1";
                // The next position is the current maximum plus one, e.g. a maximum of 3 gives 4.
                // The value must come back as a byte (a tinyint column), or 0 is kept; the sum is
                // cast back to byte, so in the default unchecked context a maximum of 255 wraps to
                // 0.
                if (db.Scalar(ref value, request, new object[] { _fillKeyID }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                    value != DBNull.Value && value is byte)
                    retVal = (byte)((byte)value + 1);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (result != null)
                    {
                        result.Close();
                        result = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Method to get the next MS list ID (stored procedure)
        /// </summary>
        /// <returns>The next MS list ID</returns>
        public static int GetNextMSListID()
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader result = null;
            int retVal = 0;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetNextMSListID", m_LogType);
                int retStoreProcedure = -1;
                // Same pattern as GetNextFillKeyID with the TorbetorSp_GetNextPLMSListID
                // procedure; 0 means no value was obtained.
                ParameterData outParam = new ParameterData("@NextValue", ParameterDirection.ReturnValue, SqlDbType.Int);
                if (db.ExecuteProcedure(out retStoreProcedure, "TorbetorSp_GetNextPLMSListID", outParam) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    retVal = Convert.ToInt32(outParam.Value);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (result != null)
                    {
                        result.Close();
                        result = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Method to get all playlist IDs (PlaylistItem) with this ganguid
        /// </summary>
        /// <param name="_gangGuid">The gang guid</param>
        /// <returns>The list</returns>
        public static List<int> GetGangPlaylist(Guid _gangGuid)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader result = null;
            // The list is created before the query so callers always get a non-null list, empty on
            // failure.
            List<int> retVal = new List<int>();

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetGangPlaylist", m_LogType);
                // Selects the IDs of PlaylistItem rows with SQLStatus = 1 whose parent Playlist
                // carries this gang GUID, one ID per matching item row.
                string request = "Select ID from PlaylistItem where PlaylistID in (Select ID from Playlist where GangGuid=@1) and SQLStatus = @2";
                if (db.Select(ref result, request, new object[] { _gangGuid, (byte)1 }) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Playlist - GetGangPlaylist - Error while getting gang playlist with ganguid=" + _gangGuid.ToString());
                    // This early return still runs the finally block, so the database object is
                    // destroyed.
                    return retVal;
                }

                // Reading continues until the reader is exhausted; an exception part-way through
                // is logged, the IDs already added are returned, and the finally block closes the
                // reader.
                while (result.Read())
                {
                    // NULL IDs are skipped rather than added.
                    if (!result.IsDBNull(0))
                    {
                        retVal.Add(result.GetInt32(0));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (result != null)
                    {
                        result.Close();
                        result = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Method to get all playlist IDs (PlaylistItem) with this fillkeyGuid excepted the source playlist ID
        /// </summary>
        /// <param name="_fillkeyGuid">The fillkey guid</param>
        /// <param name="_srcPl">The source playlist ID</param>
        /// <returns>The list</returns>
        public static List<int> GetFillKeyPlaylist(Guid _fillkeyGuid, int _srcPl)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader result = null;
            List<int> retVal = new List<int>();
            int tmpID;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetGangPlaylist", m_LogType);
                // Same query shape as GetGangPlaylist, but keyed on FillKeyGuid.
                string request = "Select ID from PlaylistItem where PlaylistID in (Select ID from Playlist where FillKeyGuid=@1) and SQLStatus = @2";
                if (db.Select(ref result, request, new object[] { _fillkeyGuid, (byte)1 }) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Playlist - GetFillKeyPlaylist - Error while getting gang playlist with ganguid=" + _fillkeyGuid.ToString());
                    return retVal;
                }

                while (result.Read())
                {
                    if (!result.IsDBNull(0))
                    {
                        tmpID = result.GetInt32(0);
                        // The source playlist item itself is left out, so a group of three items
                        // that includes _srcPl returns the other two IDs.
                        if (tmpID != _srcPl)
                            retVal.Add(tmpID);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (result != null)
                    {
                        result.Close();
                        result = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds the audio swap parameter block from tokens separated by '*': slot i gets the
        /// channel number of the i-th token, and a numeric token from the ninth position on is
        /// stored as a 16-bit value split over two slots. Returns null when anything throws.
        /// </summary>
        public static char[] getSwapAudio(string _SwapAudioConfigName)
        {
            try
            {
                // Every slot starts as a space, then the first c_FirstIndexForEffectInTagParam
                // slots are reset to character 0, so a position whose token is not A1 to A8 keeps
                // one of those fillers.
                char[] parameters = new char[AUDIOLEVELSPARAMSIZE];
                int i;
                for (i = 0; i < parameters.Length; i++)
                    parameters[i] = System.Convert.ToChar(' ');
                for (i = 0; i < CPlaylistControler.c_FirstIndexForEffectInTagParam ;i++)
                    parameters[i] = System.Convert.ToChar(0 );

                // A null name makes Split throw here; the exception is logged and the method
                // returns null.
                string[] channelsSwap = _SwapAudioConfigName.Split('*');
                for (i = 0; i < channelsSwap.Length; i++)
                {
                    // Tokens A1 to A8 map to characters 1 to 8 at the token's own position, e.g.
                    // "A2*A1" puts 2 at index 0 and 1 at index 1.
                    switch (channelsSwap[i])
                    {
                        case "A1":
                            parameters[i] = System.Convert.ToChar(1);
                            break;
                        case "A2":
                            parameters[i] = System.Convert.ToChar(2);
                            break;
                        case "A3":
                            parameters[i] = System.Convert.ToChar(3);
                            break;
                        case "A4":
                            parameters[i] = System.Convert.ToChar(4);
                            break;
                        case "A5":
                            parameters[i] = System.Convert.ToChar(5);
                            break;
                        case "A6":
                            parameters[i] = System.Convert.ToChar(6);
                            break;
                        case "A7":
                            parameters[i] = System.Convert.ToChar(7);
                            break;
                        case "A8":
                            parameters[i] = System.Convert.ToChar(8);
                            break;
                        default:
                            {
                                // Only tokens at index 8 or later are parsed as numbers; an
                                // unknown token in the first eight positions is ignored. Example:
                                // 300 is 0x012C, so 0x2C (44) goes to
                                // c_FirstIndexForEffectInTagParam and 0x01 to
                                // c_LastIndexForEffectInTagParam. A non-numeric token there makes
                                // Int16.Parse throw, and the method returns null.
                                if (i > 7)
                                {
                                    Int16 valueTimeEffect = Int16.Parse(channelsSwap[i]);
                                    parameters[CPlaylistControler.c_FirstIndexForEffectInTagParam] = System.Convert.ToChar((byte)(valueTimeEffect & 0xFF));
                                    parameters[CPlaylistControler.c_LastIndexForEffectInTagParam] = System.Convert.ToChar((byte)((valueTimeEffect & 0xFF00) >> 8));
                                }
                            }
                            break;
                    }
                }
                return parameters;

            }
            catch (Exception e)
            {
                // The partly built array is discarded, so callers receive null on any failure and
                // must check for it.
                Log.CLog.Log.AddException(m_LogType, e);
                return null;
            }
        }
    }
}
