/*
 * Loads the ganged group of one player item, picked by its LsmSerialNum and Num, into the
 * inherited LinkedTree, without filtering on the unsync flag. LoadPlayers passes a fixed query and
 * a key predicate to GetFromDB. GetFromDB builds the groups, fill key elements and elements from
 * the sorted rows and makes the row the predicate accepts the main element.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    /// <summary>
    /// load bunch of ganged group structure of IDAPlayer depending on given key
    /// </summary>
    internal class GangedPlayersWithUnsync :LinkedTree<IDAPlayerItem,PlayerItem>, IDAGangedPlayersWithUnsync {

        public ReturnCodeGeneric<bool> LoadPlayers(UInt32 _MainPlayerItemSerialNum, byte _MainPlayerItemNum) {
            ReturnCodeGeneric<bool> retValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            
            try {

                // This query has no MSUnsync condition, so every player sharing the main player's
                // MSListID is joined whatever its MSUnsync value. Players without a list ID are
                // still joined through an equal FillKeyID, and offline items are dropped except
                // the main item. The ORDER BY must stay as it is, since AddLast groups rows by
                // comparing each one with the previous row.
                string query =
                    " SELECT DISTINCT OtherPlayer.MSListID, OtherPlayer.MSListPos,OtherPlayer.FillKeyID,OtherPlayer.FillKeyType, "+
                    "         OtherPlayer.FillKeyPos,otherPlayerItem.Role, otherPlayerItem.Mode, otherPlayerItem.* FROM "+
                    "         PlayerItem JOIN Player ON PlayerItem.PlayerID = Player.ID "+
                    "                     JOIN Player OtherPlayer ON (( OtherPlayer.MSListID = Player.MSListID ) "+
                    "                          OR Player.ID = OtherPlayer.ID "+
                    "\t\t\t\t\t\t\tOR (OtherPlayer.MSListID is null AND Player.MSListID is null AND OtherPlayer.FillKeyID = Player.FillKeyID))"+
                    "                     JOIN PlayerItem OtherPlayerItem ON OtherPlayerItem.PlayerID = OtherPlayer.ID "+
                    "                         WHERE (OtherPlayerItem.Online = 1  OR  (OtherPlayerItem.LsmSerialNum=PlayerItem.LsmSerialNum AND OtherPlayerItem.Num=PlayerItem.Num)     )"+
                    "                           AND PlayerItem.LsmSerialNum = @1 "+
                    "                           AND PlayerItem.Num = @2 "+
                    "                     ORDER BY OtherPlayer.MSListID , OtherPlayer.MSListPos , OtherPlayer.FillKeyID, OtherPlayer.FillKeyType,  "+
                    "                         OtherPlayer.FillKeyPos ,otherPlayerItem.Role, otherPlayerItem.Mode ";


                FilterForGangedPlayersWithUnsync localfilter =new FilterForGangedPlayersWithUnsync(
                    _MainPlayerItemSerialNum, _MainPlayerItemNum);
                // Only @1 and @2 occur in this query, so just the two key values are passed on.
                retValue = GetFromDB(query, localfilter.Filter,
                    _MainPlayerItemSerialNum, _MainPlayerItemNum);

            }
            catch (Exception exc) {
                InfraStaticPublic.Instance.Log.AddException(GangedPlayersWithUnsync.m_LogType, exc);
                retValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            }

            
            return retValue;
        }

        private class FilterForGangedPlayersWithUnsync {
            private UInt32 MainPlayerItemSerialNum;
            private byte MainPlayerItemNum;
            public FilterForGangedPlayersWithUnsync(UInt32 _MainPlayerItemSerialNum, byte _MainPlayerItemNum) {
                this.MainPlayerItemSerialNum = _MainPlayerItemSerialNum;
                this.MainPlayerItemNum = _MainPlayerItemNum;
            }

            /// <summary>
            /// Accepts the item matching the load key on both LsmSerialNum and Num. GetFromDB makes
            /// the last accepted row the main element.
            /// </summary>
            internal bool Filter(IDAPlayerItem t) {
                return (t.LsmSerialNum.Value == MainPlayerItemSerialNum && t.Num.Value == MainPlayerItemNum);
            }
        }
    }
}
