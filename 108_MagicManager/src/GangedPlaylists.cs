/*
 * Loads a group of related playlist items from the database into this tree. Each public overload
 * builds a WHERE clause with numbered parameters plus a predicate over a PlaylistItem, and passes
 * both to the private LoadFromDB. That method wraps the clause in one query which widens the
 * matched items to all items of the related playlists, then hands the query to the base GetFromDB.
 * Exceptions are logged and reported as false.
 */
using System;

using ErrorManager;
using IpdDataObject;
using RenlaNix;

using CIpRemoteDb;

namespace MagicManager
{
    /// <summary>
    /// ganged playlists is a grouping of the playlistItems and there order 
    /// this class will query the database for whats needed
    /// 
    /// </summary>
    public class GangedPlaylists : LinkedTree<PlaylistItem>
    {
        
        public bool LoadFromDB(short _PlstNum, int _LsmSerialNum)
        {
            bool _retVal = false;
            try
            {
                string _where = " WHERE  PlaylistItem.LsmPlaylistNum = @1     AND PlaylistItem.LsmSerialNum = @2 ";
                _retVal = LoadFromDB(_where, (t => (t.LsmSerialNum.Value == _LsmSerialNum && t.LsmPlaylistNum.Value == _PlstNum)), _PlstNum, _LsmSerialNum);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return _retVal;
        }

        public bool LoadFromDB(short _PlstNum, int _LsmSerialNum, byte _mode)
        {
            bool _retVal = false;
            try
            {
                string _where = " WHERE  PlaylistItem.LsmPlaylistNum = @1     AND PlaylistItem.LsmSerialNum = @2     AND PlaylistItem.Mode = @3 ";
                _retVal = LoadFromDB(_where, (t => (t.LsmSerialNum.Value == _LsmSerialNum && t.LsmPlaylistNum.Value == _PlstNum)), _PlstNum, _LsmSerialNum ,_mode);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return _retVal;
        }

        public bool LoadFromDB(int _PlaylistItemID)
        {
            bool _retVal = false;
            try
            {
                string _where = " WHERE  PlaylistItem.ID = @1 ";
                _retVal = LoadFromDB(_where, (t => t.ID.Value == _PlaylistItemID), _PlaylistItemID);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return _retVal;
        }

        /// <summary>
        /// does the query to the database and loads them into the lists 
        /// </summary>
        /// <returns>true if loaded sucessfully</returns>
        private bool LoadFromDB(string _Where, Predicate<PlaylistItem> _MatchForMain, params object[] _params)
        {
            bool _retVal = false;

            try
            {

                // The WHERE clause picks the matched items, and the joins widen them to every
                // playlist sharing its MSListID, the playlist itself, and, when both MSListIDs are
                // null, the playlists with the same FillKeyID. That last case is needed because
                // SQL equality never matches two nulls. DISTINCT collapses repeats when several
                // matched items lead to the same other rows. The ORDER BY returns rows grouped by
                // list, position, fill key, role and mode.
                string _query = " SELECT DISTINCT OtherPlaylist.MSListID, OtherPlaylist.MSListPos,"+
                                "OtherPlaylist.FillKeyID,OtherPlaylist.FillKeyType,          "+
                                "OtherPlaylist.FillKeyPos,otherPlaylistItem.Role, otherPlaylistItem.Mode, otherPlaylistItem.* FROM                           "+
                                "PlaylistItem JOIN Playlist ON PlaylistItem.PlaylistID = Playlist.ID                                                            " +
                                "JOIN Playlist OtherPlaylist ON (( OtherPlaylist.MSListID = Playlist.MSListID   )                                                                           "+
                                "OR Playlist.ID = OtherPlaylist.ID                           \t\t\t\t\t\t\t" +
                                "OR (OtherPlaylist.MSListID is null AND Playlist.MSListID is null AND OtherPlaylist.FillKeyID = Playlist.FillKeyID))                                                           " +
                                "JOIN PlaylistItem OtherPlaylistItem ON OtherPlaylistItem.PlaylistID = OtherPlaylist.ID                  " +
                                _Where + " ORDER BY OtherPlaylist.MSListID , OtherPlaylist.MSListPos , OtherPlaylist.FillKeyID, OtherPlaylist.FillKeyType, "+
                                "                  OtherPlaylist.FillKeyPos ,otherPlaylistItem.Role, otherPlaylistItem.Mode ";

                // The result of GetFromDB becomes this method's return value.
                _retVal = GetFromDB(_query, _MatchForMain, _params);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return _retVal;
        }
    }
}
