/*
 * Loads a ganged group of IpdBasedPlaylistItem rows into the inherited LinkedTree, using the same
 * pattern as GangedAssets. Each public overload chooses a WHERE clause and a lambda that
 * recognises the main item. The private overload wraps them in a SELECT that reaches the items of
 * related playlists, then calls GetFromDB.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;

    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class GangedPlaylists : LinkedTree<IDAIpdBasedPlaylistItem, IpdBasedPlaylistItem> , IDAGangedPlaylists 
    {
        public ReturnCodeGeneric<bool> LoadFromDB(short _PlstNum, uint _LsmSerialNum)
        {
            ReturnCodeGeneric<bool> lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                string lWhere = " WHERE IpdBasedPlaylistItem.LsmPlaylistNum = @1 AND IpdBasedPlaylistItem.LsmSerialNum = @2 ";

                lRetVal = LoadFromDB(lWhere,
                                    t => t.LsmSerialNum.Value == _LsmSerialNum && t.LsmPlaylistNum.Value == _PlstNum,
                                    _PlstNum, _LsmSerialNum);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lRetVal;
        }

        public ReturnCodeGeneric<bool> LoadFromDB(short _PlstNum, uint _LsmSerialNum, byte _mode)
        {
            ReturnCodeGeneric<bool> lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                string lWhere = " WHERE "+
                                " IpdBasedPlaylistItem.LsmPlaylistNum = @1 " +
                                " AND IpdBasedPlaylistItem.LsmSerialNum = @2 " +
                                " AND IpdBasedPlaylistItem.Mode = @3 ";

                lRetVal = LoadFromDB(lWhere,
                                     t => t.LsmSerialNum.Value == _LsmSerialNum && t.LsmPlaylistNum.Value == _PlstNum,
                                    _PlstNum, _LsmSerialNum, _mode);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lRetVal;
        }

        public ReturnCodeGeneric<bool> LoadFromDB(int _IDAPlaylistItemID)
        {
            ReturnCodeGeneric<bool> lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                string lWhere = " WHERE "+
                                " IpdBasedPlaylistItem.ID = @1 ";

                lRetVal = LoadFromDB(lWhere,
                                     t => t.ID.Value == _IDAPlaylistItemID,
                                    _IDAPlaylistItemID);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            }

            return lRetVal;
        }

        /// <summary>
        /// Builds the query: _Where filters the starting item, IpdBasedPlaylistItem, while the
        /// returned columns come from OtherPlaylistItem, every item of each related playlist. A
        /// playlist is related when it has the same MS list ID (only if that ID is neither zero nor
        /// null), is the same playlist, or both MS lists are missing and both have the same
        /// non-zero fill key. A missing list is null or zero, in any mix. For example, a playlist
        /// with MSListID 0 and fill key 7 is grouped with one whose MSListID is null and fill key
        /// is 7.
        /// </summary>
        private ReturnCodeGeneric<bool> LoadFromDB(string _Where, Predicate<IDAIpdBasedPlaylistItem> _MatchForMain, params object[] _params)
        {
            ReturnCodeGeneric<bool> lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                string lSelect = " SELECT DISTINCT OtherPlaylist.MSListID, OtherPlaylist.MSListPos,OtherPlaylist.FillKeyID,OtherPlaylist.FillKeyType,  \r\n" +
                    "          OtherPlaylist.FillKeyPos,otherPlaylistItem.Role, otherPlaylistItem.Mode, otherPlaylistItem.* FROM \r\n" +
                    "                           IpdBasedPlaylistItem JOIN IpdBasedPlaylist ON IpdBasedPlaylistItem.IpdBasedPlaylistID = IpdBasedPlaylist.ID " +
                    "                                                            JOIN IpdBasedPlaylist OtherPlaylist ON (( OtherPlaylist.MSListID = IpdBasedPlaylist.MSListID  and OtherPlaylist.MSListID != 0 AND  OtherPlaylist.MSListID is not null ) \r\n" +
                    "                                                                           OR IpdBasedPlaylist.ID = OtherPlaylist.ID \r\n" +
                    "\t\t\t\t\t\t\tOR (((OtherPlaylist.MSListID is null AND IpdBasedPlaylist.MSListID is null ) OR (OtherPlaylist.MSListID = 0 AND IpdBasedPlaylist.MSListID = 0) OR (OtherPlaylist.MSListID is null AND IpdBasedPlaylist.MSListID = 0) OR (OtherPlaylist.MSListID = 0 AND IpdBasedPlaylist.MSListID is null)) AND (OtherPlaylist.FillKeyID = IpdBasedPlaylist.FillKeyID and OtherPlaylist.FillKeyID !=0)))\r\n" +
                    "                                                           JOIN IpdBasedPlaylistItem OtherPlaylistItem ON OtherPlaylistItem.IpdBasedPlaylistID = OtherPlaylist.ID \r\n" +
                    _Where +
                     " ORDER BY OtherPlaylist.MSListID , OtherPlaylist.MSListPos , OtherPlaylist.FillKeyID, OtherPlaylist.FillKeyType,  \r\n" +
                    "                                 OtherPlaylist.FillKeyPos ,otherPlaylistItem.Role, otherPlaylistItem.Mode ";

                lRetVal = GetFromDB(lSelect, _MatchForMain, _params);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            }

            return lRetVal;
        }

    }
}
