/*
 * Reads and writes the list-membership, fill-key, roll-group and end-cue data of players stored in
 * the Player, PlayerItem, Source, SourceItem and EndCueConfig tables. Rows are usually located
 * through the join Player.ID = PlayerItem.PlayerID, using a device serial number and a channel
 * number. Most methods follow one pattern: obtain an IInfraRemoteDb from InfraFactoryDataAccess,
 * run a single statement only when its Status is CONNECTED, log any exception through
 * InfraStaticPublic, and destroy the connection in a finally block. Overloads that take an
 * IDADBTransaction reuse that transaction's connection and leave it open, so the caller can group
 * several updates. GetPlayerWithList filters the model that GetAllPlayersWithList builds, and
 * SaveEndCueConfigInDB calls IsEndCueConfigInDB to choose between insert and update.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Holds no state other than the log category in m_LogType. Every public method catches its own
  /// exceptions and reports failure through a ReturnCode, a default value or a false result rather
  /// than throwing.
  /// </summary>
  [Serializable]
  internal class PlayerStatic : IDAPlayerStatic
  {
    /// <summary>
    /// Log category passed to the logger with every caught exception. It is also passed to the
    /// DAFactory calls in GetAllPlayersWithList and, together with a per-method label, to each
    /// CreateIInfraRemoteDb call.
    /// </summary>
    protected string m_LogType = "DADataObject";

    /// <summary>
    /// Builds the in-memory player model: every player from the database, each carrying its
    /// rights-bearing items, with players that end up with no items left out.
    /// </summary>
    public ReturnCodeGeneric<List<IDAPlayer>> GetAllPlayersWithList()
    {
      // Holds a null list until the try block completes, so any exception leaves the caller with
      // this default and a null value.
      ReturnCodeGeneric<List<IDAPlayer>> ret = new ReturnCodeGeneric<List<IDAPlayer>>(null);
      try
      {
        // This instance is used only to call SelectFromDB on the next lines; the item object
        // created after it is not read again in this method.
        IDAPlayer objPlayer = DAFactory.Instance.CreateIDAPlayer(m_LogType);
        IDAPlayerItem objPlayerItem = DAFactory.Instance.CreateIDAPlayerItem(m_LogType);
        List<IDAPlayer> lPlayer = objPlayer.SelectFromDB(false).ReturnValue;
        // Items come from the shared DAStatic instance, so only items returned by
        // GetPlayerItemsWithRights can be attached to players.
        List<IDAPlayerItem> lPlayerItem = DAStatic.Instance.PlayerItemStatic.GetPlayerItemsWithRights().ReturnValue;
        // If the item list is null, no player gets items assigned here. If the player list is
        // null, the FindAll below throws, the exception is logged and the null default is
        // returned.
        if (lPlayer != null && lPlayerItem != null)
        {
          // Sorting players by name fixes the order of the returned list, because the later
          // FindAll keeps source order.
          lPlayer.Sort(delegate(IDAPlayer s1, IDAPlayer s2) { return s1.Name.Value.CompareTo(s2.Name.Value); });
          // Items are sorted by Mode before grouping, so each player's PlayerItems list comes out
          // in ascending Mode order. For example, items with Mode 3, 1 and 2 for one player end up
          // as 1, 2, 3.
          lPlayerItem.Sort(delegate(IDAPlayerItem s1, IDAPlayerItem s2) { return s1.Mode.Value.CompareTo(s2.Mode.Value); });
          foreach (IDAPlayer i in lPlayer)
          {
            i.PlayerItems = lPlayerItem.FindAll(si => si.PlayerID == i.ID);
          }
        }
        // Players with zero items are removed, so every returned player has at least one item. For
        // example, three players where one has no rights items give a list of two.
        ret.ReturnValue = lPlayer.FindAll(delegate(IDAPlayer s) { return s.PlayerItems.Count > 0; });
        ret.ReturnCode = ReturnCode.OK;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return ret;
    }

    /// <summary>
    /// Returns the players from GetAllPlayersWithList whose first item is on the given device
    /// serial number.
    /// </summary>
    public ReturnCodeGeneric<List<IDAPlayer>> GetPlayerWithList(uint _lsmSerialNum)
    {
      ReturnCodeGeneric<List<IDAPlayer>> ret = new ReturnCodeGeneric<List<IDAPlayer>>(null);
      try
      {
        List<IDAPlayer> lPlayer = GetAllPlayersWithList().ReturnValue;
        // A null list from GetAllPlayersWithList means that call failed. The code then stays as
        // the constructor left it and the value stays null.
        if (lPlayer != null)
        {
          // Index 0 cannot be out of range here, because GetAllPlayersWithList keeps only players
          // with at least one item. After its Mode sort, the first item is the one with the lowest
          // Mode, so a player whose other items sit on this serial number but whose first item
          // does not is not returned.
          ret.ReturnValue = lPlayer.FindAll(delegate(IDAPlayer s) { return s.PlayerItems[0].LsmSerialNum == _lsmSerialNum; } );
          ret.ReturnCode = ReturnCode.OK;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return ret;
    }

    /// <summary>
    /// Cette méthode permet la mise à jour d'un joueur dans la base de données en fonction de l'id du playerID 
    /// ou du nom du joueur si l'ID est null.
    /// </summary>
    /// <param name="_FillKeyID"></param>
    /// <param name="_TempPos"></param>
    /// <param name="_Type"></param>
    /// <param name="_PlayerID"></param>
    /// <param name="_PlayerName"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<int> UpdateFillKey(int _FillKeyID, int _TempPos, byte _Type, int _PlayerID, string _PlayerName)
    {
      IInfraRemoteDb remoteDb = null;
      try
      {
        // The connection label passed here is only a tag for the connection and has no effect on
        // the statement run below.
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountPlayerByMSListID", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Any ID of 0 or below switches to matching by Name, and every row carrying that name is
          // then updated.
          if (_PlayerID > 0)
          {
            // MSUnsync is written as NULL in both branches. The Update result is returned
            // directly, and the finally block still runs to destroy the connection.
            return remoteDb.Update("UPDATE Player SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3, MSUnsync = @4 WHERE ID = @5", _FillKeyID, _TempPos, _Type, null, _PlayerID);
          }
          else
          {
            return remoteDb.Update("UPDATE Player SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3, MSUnsync = @4 WHERE Name = @5", _FillKeyID, _TempPos, _Type, null, _PlayerName);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          // Runs after the early returns in the try block as well, so the connection is destroyed
          // on every path. A failure while destroying it is logged and swallowed.
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      // Reached only when the handle was not CONNECTED or an exception was caught. A count or row
      // total cannot be told apart from this fallback by the value 0 alone; only the NOT_OK code
      // distinguishes them.
      return new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
    }

    /// <summary>
    /// Get the number of play username/filler key pair defined by MSlistId in the DB
    /// 
    /// Used by the GUI to ask if user realy want to unlink 
    /// </summary>
    /// <returns>total number of play username/filler key pair of a given list defined by playlist id</returns>
    /// <remarks>
    /// return 0 on exception
    /// </remarks>
    public ReturnCodeGeneric<int> CountPlayerByMSListID(int _msListId)
    {
      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountPlayerByMSListID", m_LogType);
        // When the handle is not CONNECTED, control falls through to the NOT_OK result with value
        // 0 rather than a NONE_DATABASE_CONNECTED code.
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
          return remoteDb.Scalar<int>("SELECT COUNT(0) FROM Player WHERE MSListID=@1", _msListId);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      // Shared fallback for both the disconnected and the exception paths. Callers must check the
      // code, because a list with no players also yields 0.
      return new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
    }

    /// <summary>
    /// Returns the total number of play username/filler key pair associated to a filler key in the DB
    /// </summary>
    /// <param name="_fillkeyId"></param>
    /// <returns></returns>
    /// <remarks>
    /// Return 0 on exception
    /// </remarks>
    public ReturnCodeGeneric<int> CountPlayerByFillKeyID(int _fillkeyId)
    {
      IInfraRemoteDb remoteDb = null;
      try
      {
        // Counts every Player row whose FillKeyID equals the argument, whatever its FillKeyType. A
        // NULL FillKeyID never matches.
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountPlayerByFillKeyID", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
          return remoteDb.Scalar<int>("SELECT COUNT(*) FROM Player WHERE FillKeyID=@1", _fillkeyId);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      // Same fallback as CountPlayerByMSListID: NOT_OK with value 0 when the handle is not
      // connected or an exception occurred.
      return new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
    }


    /// <summary>
    /// Retrieve from DataBase the first MSUnsync value with the SN number and ChannelNum
    /// </summary>
    /// <param name="_LsmSerialNumber"></param>
    /// <param name="_ChannelNum"></param>
    /// <returns>
    /// in case of Success, return Object of type "byte?" (nullable byte) that represent the first MSUnsync value found 
    /// in the DB with the SN number and Player/Filler ChannelNum requested
    /// </returns>
    /// <returns>Null in case of Exception</returns>
    public ReturnCodeGeneric<byte?> GetSyncStatus(uint _LsmSerialNumber, int _ChannelNum)
    {
      // Starts as NOT_OK with a null value. It is replaced wholesale by the Scalar result on
      // success, or by a NONE_DATABASE_CONNECTED code when there is no connection.
      ReturnCodeGeneric<byte?> ret = new ReturnCodeGeneric<byte?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // TOP 1 has no ORDER BY. If several players have an item on this serial number and
          // channel, which one's MSUnsync is returned is not fixed.
          string sQuery = "SELECT TOP 1 MSUnsync FROM Player,PlayerItem WHERE Player.ID = PlayerItem.PlayerID and PlayerItem.LsmSerialNum = @1 AND PlayerItem.Num = @2";

          // The byte? type lets a NULL MSUnsync column, or no matching row, come back as a null
          // value.
          ret = remoteDb.Scalar<byte?>(sQuery, _LsmSerialNumber, _ChannelNum);
        } else { ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // Forces NOT_OK even if Scalar had already replaced ret before the exception.
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return ret;
    }

    public ReturnCodeGeneric<int> UpdateSyncStatus(byte _newMSUnsync, uint _LsmSerialNumber, int _ChannelNum)
    {
      // Default result that is returned as is if CreateIInfraRemoteDb throws before any query
      // runs.
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The UPDATE … FROM join form updates every Player row that owns an item with this
          // serial number and channel number, not just the first one.
          string sQuery = "UPDATE Player SET MSUnsync = @1 FROM Player,PlayerItem WHERE Player.ID = PlayerItem.PlayerID and PlayerItem.LsmSerialNum = @2 AND PlayerItem.Num = @3";

          // The whole result, both code and value, comes from Update, so this method adds nothing
          // to what Update reports.
          ret = remoteDb.Update(sQuery, _newMSUnsync, _LsmSerialNumber, _ChannelNum);

        }
        else { ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return ret;
    }

    public ReturnCodeGeneric<int> UpdateMSUnsyncMSListType(Byte _MSUnsync, Byte _MSListType, int _MSListID, Byte _MSListPos)
    {
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Rows are matched by list and position only, with no device filter. Every player
          // sharing that MSListID and MSListPos pair receives the new MSUnsync and MSListType.
          string sQuery = "UPDATE Player SET MSUnsync = @1, MSListType = @2 WHERE MSListID = @3 and MSListPos = @4";

          // Argument order must follow the placeholders: @1 MSUnsync, @2 MSListType, @3 MSListID,
          // @4 MSListPos.
          ret = remoteDb.Update(sQuery, _MSUnsync, _MSListType, _MSListID, _MSListPos);

        }
        else { ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return ret;
    }

    public ReturnCodeGeneric<int> UpdateMSListIDMSListPos(int _MSListID, int _MSListPos, uint _LsmSerialNum, Byte _PlayerItemNum)
    {
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Sets the list and position of each player that owns an item on this serial number and
          // channel. It leaves MSListType and MSUnsync unchanged, unlike
          // UpdateMSListIDMSListPosMSListTypeMSUnsync.
          string sQuery = "UPDATE Player SET MSListID = @1, MSListPos = @2 from Player, PlayerItem where Player.ID = PlayerItem.PlayerID and PlayerItem.LsmSerialNum = @3 AND PlayerItem.Num = @4";

          // _PlayerItemNum is a byte and _MSListPos an int; both are passed as they are and bound
          // to @4 and @2.
          ret = remoteDb.Update(sQuery, _MSListID, _MSListPos, _LsmSerialNum, _PlayerItemNum);

        }
        else { ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return ret;
    }

    /// <summary>
    /// Appends the player that owns the given item to the end of list _MSListID, with the given
    /// sync type and MSUnsync reset to 0.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateMSListIDMSListPosMSListTypeMSUnsync(int _MSListID, CIPRemoteConstants.SyncType _MSListType
                                                          , uint _LsmSerialNum,  Byte _PlayerItemNum)
    {
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The MSListPos subquery reads the table before the update applies. Example: if rows of
          // list 12 hold positions 1 and 2, the player gets position 3. If no row carries the list
          // yet, MAX is NULL and the player gets position 1. MSUnsync is always reset to 0.
          string sQuery = "UPDATE Player SET MSListID = @1, MSListPos = (SELECT ISNULL(MAX(MSListPos),0)+1 FROM Player WHERE MSListID = @1), MSListType = @2, MSUnsync = 0 "
                          + "from Player, PlayerItem "
                          + "where Player.ID = PlayerItem.PlayerID and  PlayerItem.LsmSerialNum = @3 AND PlayerItem.Num = @4 ";
          // The enum is cast to byte before binding. @1 appears twice in the statement but is
          // supplied once, because each placeholder maps to one argument by number.
          ret = remoteDb.Update(sQuery, _MSListID, (byte)_MSListType, _LsmSerialNum, _PlayerItemNum);

        }
        else { ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return ret;
    }

    public ReturnCodeGeneric<int> SetNullMSListIDMSListPosMSListTypeMSUnsync(uint _LsmSerialNum, Byte _PlayerItemNum, int _MSListID)
    {
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          /*  Change in the request: Two PlayerItems can be of different MSListId array (for unsync case). **/
          string sQuery = "UPDATE Player SET MSListID = NULL, MSListPos = NULL, MSListType = NULL, MSUnsync = NULL "
                          + " WHERE MSListID = (SELECT MSListID FROM Player,PlayerItem WHERE Player.ID = PlayerItem.PlayerID "
                          +                 " AND PlayerItem.LsmSerialNum = @1 AND PlayerItem.Num = @2) "
                          + " AND (SELECT COUNT(0) FROM Player WHERE MSListID = (SELECT MSListID FROM Player,PlayerItem WHERE Player.ID = PlayerItem.PlayerID "
                                                          + " AND PlayerItem.LsmSerialNum = @1 AND PlayerItem.Num = @2)) <= 2 " // condition to detect that the player wasn't unsynced.
                          + " AND MSListID <> @3 ";
          // The statement clears the list columns of every player in the list that holds this
          // item's player. It does so only when that list has at most two players and its ID
          // differs from _MSListID. Example: the player is in list 7 with one partner and
          // _MSListID is 9, so both rows are cleared. If list 7 had three players, or _MSListID
          // were 7, nothing changes. If the player's MSListID is NULL, the equality matches no
          // row.
          ret = remoteDb.Update(sQuery, _LsmSerialNum, _PlayerItemNum, _MSListID);

        }
        else { ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return ret;
    }

    public ReturnCodeGeneric<int> SetNullMSListIDMSListPosMSListTypeMSUnsync(uint _LsmSerialNum, Byte _PlayerItemNum)
    {
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Clears only the players that own an item on this serial number and channel, with no
          // count check and no excluded list, unlike the three-argument overload.
          string sQuery = "UPDATE Player SET MSListID = NULL, MSListPos = NULL, MSListType = NULL, MSUnsync = NULL "
                          + "from Player, PlayerITem "
                          + "WHERE Player.ID = PlayerItem.PlayerID AND PlayerItem.LsmSerialNum = @1 AND PlayerItem.Num = @2 ";

          ret = remoteDb.Update(sQuery, _LsmSerialNum, _PlayerItemNum);

        }
        else { ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return ret;
    }

    public ReturnCodeGeneric<int> SetNullMSListIDMSListPosMSListTypeMSUnsync( int _MSListID)
    {
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Clears list 1 only when it holds fewer than two players, that is, a single remaining
          // player. Example: list 5 with one player is cleared; list 5 with two players is left as
          // it is, and the statement reports no changed rows.
          string sQuery = "UPDATE Player SET MSListID = NULL, MSListPos = NULL, MSListType = NULL, MSUnsync = NULL "
                          + "WHERE MSListID = @1 AND (SELECT COUNT(0) FROM Player WHERE MSListID = @1) < 2 ";

          ret = remoteDb.Update(sQuery, _MSListID);

        }
        else { ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return ret;
    }


    /// <summary>
    /// The returned List may contain only 1 DAPlayer in respect of MSListID and FillKeyID value.
    /// DAPlayer in the returneed List are order in respect of their MSListPos and FillKeyPos (to be able to know the order for 
    /// True mode MSList or FillKeyID list)
    /// </summary>
    /// <param name="_MSListID"></param>
    /// <param name="_FillKeyID"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<List<IDALinkedPlayerInfo>> GetListLinkedPlayerInfo(int _MSListID, int _FillKeyID)
    {
      // Starts as NOT_OK with an empty list, so callers always get a non-null list, even on
      // failure.
      ReturnCodeGeneric<List<IDALinkedPlayerInfo>> ret = new ReturnCodeGeneric<List<IDALinkedPlayerInfo>>(ReturnCode.NOT_OK, new List<IDALinkedPlayerInfo>());

      IInfraRemoteDb remoteDb = null;
      SqlDataReader rd = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetListLinkedPlayerInfo", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The OR collects players from the playlist and from the fill-key list in one pass,
          // ordered only by MSListPos. In SQL Server, ascending order puts NULL positions first,
          // so players linked only through the fill key come before the playlist players.
          string sQuery = "select Player.Name, Player.MSListID, Player.FillKeyId, Player.MSListType, Player.FillKeyType, Player.MSListPos, Player.FillKeyPos from Player "
                          + "where MSListID = @1 OR FillKeyId = @2 order by Player.MSListPos";

          // Select hands back an open reader through the ref argument. The reader must be closed
          // before the connection is destroyed, which the finally block does in that order.
          ReturnCode rc = remoteDb.Select(ref rd, sQuery, _MSListID, _FillKeyID);

          if (rc == ReturnCode.OK)
          {
            while (rd.Read())
            {
              // Get Player fields
              IDALinkedPlayerInfo linkedPlayer = FactoryPrivate.Instance.CreateIDALinkedPlayerInfo();
              // Name is read without an IsDBNull check, so a NULL name throws. The catch below
              // then returns an empty list.
              linkedPlayer.DefaultName = rd.GetString(0);
              // Each nullable column becomes a null nullable value instead of a default, so
              // callers can tell "not linked" apart from ID 0.
              linkedPlayer.MSListID = rd.IsDBNull(1) ? null : new int?(rd.GetInt32(1));
              linkedPlayer.FillKeyID = rd.IsDBNull(2) ? null : new int?(rd.GetInt32(2));
              linkedPlayer.MSListType = rd.IsDBNull(3) ? null : new byte?(rd.GetByte(3));
              linkedPlayer.FillKeyType = rd.IsDBNull(4) ? null : new byte?(rd.GetByte(4));
              // GetByte only succeeds when MSListPos and FillKeyPos are stored as tinyint; a wider
              // column type would throw here.
              linkedPlayer.MSListPos = rd.IsDBNull(5) ? null : new byte?(rd.GetByte(5));
              linkedPlayer.FillKeyPos = rd.IsDBNull(6) ? null : new byte?(rd.GetByte(6));

              // Add new Player to the list
              ret.ReturnValue.Add(linkedPlayer);
            }
            // OK is set only after every row has been read. An exception mid-read goes to the
            // catch, which resets the result.
            ret.ReturnCode = ReturnCode.OK;
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // Replaces any partly filled list with an empty one, so a failure never returns half the
        // players.
        ret = new ReturnCodeGeneric<List<IDALinkedPlayerInfo>>(ReturnCode.NOT_OK, new List<IDALinkedPlayerInfo>(0));
      }
      finally
      {
        try
        {
          // The reader and the connection are released in separate try blocks, so a failure
          // closing the reader still lets the connection be destroyed.
          if (rd != null) { rd.Close(); rd = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return ret;
    }

    /// <summary>
    /// Method used to update the rollgroupId and roll player number
    /// The parameters are used to find the correct player
    /// </summary>
    /// <param name="_RollGroup"></param>
    /// <param name="_RollPlayerNum"></param>
    /// <param name="_SN"></param>
    /// <param name="_num"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<int> UpdateRollGroupOfPlayer(byte _RollGroup, byte _RollPlayerNum, uint _SN, int _num)
    {
      // The -1 value marks a result that never reached the database, as opposed to an Update
      // result.
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateRollGroupOfPlayer", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Writes PlayerItem, not Player, so the roll group belongs to one channel item rather
          // than to the whole player.
          string sQuery = "Update PlayerItem set RollGroupID = @1, IndexChannel = @2 where LsmSerialNum =@3 and Num =@4";
          // The serial number is cast to int under the default unchecked context, so values above
          // int.MaxValue wrap. For example, 3000000000 is sent as -1294967296.
          ret = remoteDb.Update(sQuery, _RollGroup, _RollPlayerNum, (int)_SN, _num);

        }
        else { ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return ret;
    }


    /// <summary>
    /// Return the next ID that can be used to link players as a roll group, read the DB to get the value
    /// </summary>
    /// <returns></returns>
    public ReturnCodeGeneric<int> GetNextRollGroupID()
    {
      IInfraRemoteDb remoteDb = null;
      // Stays NOT_OK with value -1 if the handle is not connected, or if the procedure call throws
      // before the code is set.
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LinkPlayerAsRollGroup", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // A return-value parameter of type Int, named @NextValue, receives the procedure's
          // RETURN value after execution.
          IInfraParameterData param = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@NextValue", ParameterDirection.ReturnValue, SqlDbType.Int, 0);
          // The result of ExecuteProcedure is not checked. Reaching the next line without an
          // exception is enough for the method to report OK.
          remoteDb.ExecuteProcedure("TorbetorSp_GetNextRollGroupID", param);
          ret.ReturnCode = ReturnCode.OK;
          // Convert.ToInt32 turns a null Value into 0, so a procedure that sets no return value
          // yields OK with 0.
          ret.ReturnValue = Convert.ToInt32(param.Value);
        }
        else
        {
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return ret;
    }


    public ReturnCodeGeneric<List<IDAChannel>> GetChannelInfo(uint _serialNum, String _playerClause, String _sourceItemClause, CIPRemoteConstants.OnlineStatus _onlineStatus)
    {
      // Starts as NOT_OK with an empty list. The code becomes OK as soon as the select succeeds,
      // before any row is read.
      ReturnCodeGeneric<List<IDAChannel>> ret = new ReturnCodeGeneric<List<IDAChannel>>(ReturnCode.NOT_OK, new List<IDAChannel>());
      String requette = String.Empty;
      IInfraRemoteDb remoteDb = null;
      ReturnCode rc = ReturnCode.NOT_OK;
      SqlDataReader rd = null;
      try
      {      
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetChannelInfo", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The query text is built by concatenation. The online-status byte and the serial number
          // are inserted as numbers, and _playerClause and _sourceItemClause are appended as raw
          // SQL text to the player half and the source half of the UNION. The player half puts 255
          // in the second column, which the switch below maps to ChannelType.File. UNION (not
          // UNION ALL) drops duplicate rows.
          requette = "SELECT LsmSerialNum, 255 AS Expr1, Num, Player.Name, Online, MSListID, MSListPos, MSListType, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera "
                      +  "FROM Player, PlayerItem " 
                      +  "where Player.ID = PlayerItem.PlayerID and Online="
                      + Convert.ToByte(_onlineStatus) + " AND LsmSerialNum = " + _serialNum.ToString() + " AND " + _playerClause
                      + " UNION "
                      + "SELECT LsmSerialNum, Type, Num, SourceItem.Name, Online, MSListID, MSListPos, MSListType, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera "
                      + "FROM Source, SourceItem "
                      +  "where SourceID=Source.ID AND Online="
                      +  Convert.ToByte(_onlineStatus) + " AND LsmSerialNum = " + _serialNum.ToString() + " AND " + _sourceItemClause;

          rc = remoteDb.Select(ref rd, requette);

          if (rc == ReturnCode.OK)
          {
            // Because OK is set before the read loop, an exception while reading is logged and the
            // rows read so far are returned with code OK.
            ret.ReturnCode = rc;
            while (rd.Read())
            {
              IDAChannel o = DAFactory.Instance.CreateIDAChannel("GetChannelInfo");
              // Column indexes follow the SELECT list: 0 serial, 1 type, 2 channel number, 3 name,
              // 4 online, 5 to 7 list data, 8 and 9 live-train camera data.
              o.Num.Value = rd.GetByte(2);
              o.Name.Value = rd.GetString(3);
              o.ActiveState.Value = rd.GetByte(4);

              // A NULL list ID becomes -1, while a NULL list position or type becomes 0, so -1 is
              // the marker for a channel that is in no list.
              if (!rd.IsDBNull(5)) { o.MSListID.Value = rd.GetInt32(5); }
              else { o.MSListID.Value = -1; }

              if (!rd.IsDBNull(6)) { o.MSListPos.Value = rd.GetByte(6); }
              else { o.MSListPos.Value = 0; }

              if (!rd.IsDBNull(7)) { o.MSListType.Value = rd.GetByte(7); }
              else { o.MSListType.Value = 0; }

              // Get the feature of the camera used to do live record
              if (!rd.IsDBNull(8)) { o.PlayerLiveTrainLsmSN.Value = (uint)rd.GetInt32(8); }
              else { o.PlayerLiveTrainLsmSN.Value = 0; }
              // A NULL camera value becomes an empty string rather than null.
              if (!rd.IsDBNull(9)) { o.PlayerLiveTrainCamera.Value = rd.GetString(9); }
              else { o.PlayerLiveTrainCamera.Value = ""; }

              // The serial column is read as int and cast to uint, so negative stored values wrap.
              // For example, -1 becomes 4294967295.
              o.LsmSerialNumber.Value = (uint)rd.GetInt32(0);
              // Convert.ToByte throws for values outside 0 to 255. Values that match no case leave
              // Type as CreateIDAChannel set it.
              switch (System.Convert.ToByte(rd.GetInt32(1)))
              {
                case (byte)CIPRemoteConstants.DeviceType.PLAYER: { o.Type.Value = (byte)CIPRemoteConstants.ChannelType.Player; } break;
                case (byte)CIPRemoteConstants.DeviceType.SOURCE: { o.Type.Value = (byte)CIPRemoteConstants.ChannelType.Source; } break;
                case 255: { o.Type.Value = (byte)CIPRemoteConstants.ChannelType.File; } break;
              }
              ret.ReturnValue.Add(o);
            }
          }
          // The reader is closed and nulled here, so the same check in the finally block does
          // nothing on the normal path.
          if (rd != null) { rd.Close(); rd = null; }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (rd != null) { rd.Close(); rd = null; }
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return ret;
    }

    public ReturnCodeGeneric<int> GetNextId()
    {
      String requette = String.Empty;
      IInfraRemoteDb remoteDb = null;
      ReturnCode rc = ReturnCode.NOT_OK;
      // The default value 1 is the ID proposed when no list or fill-key ID is in use yet, or when
      // the query fails; only the code tells these cases apart.
      ReturnCodeGeneric<int> _returnCodeGeneric = new ReturnCodeGeneric<int>(rc, 1);
      Object _oCmd = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNextId", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The maximum is taken over both MSListID and FillKeyID in both Source and Player, so
          // the proposed ID is above every ID in use in any of those four columns.
          requette = "SELECT MAX(tmpID) AS EXPR1 FROM ";
          requette += "(SELECT MSListID as tmpID FROM  Source WHERE NOT MSListID IS NULL ";
          requette += "UNION ALL ";
          requette += "SELECT MSListID as tmpID FROM  Player WHERE NOT MSListID IS NULL ";
          requette += "UNION ALL ";
          requette += "SELECT FillKeyID as tmpID FROM  Source WHERE NOT FillKeyID IS NULL ";
          requette += "UNION ALL ";
          requette += "SELECT FillKeyID as tmpID FROM  Player WHERE NOT FillKeyID IS NULL) as AllMSlist ";
          rc = remoteDb.Scalar(ref _oCmd, requette);

          if (rc == ReturnCode.OK)
          {
            _returnCodeGeneric.ReturnCode = rc;
            // Example: a maximum of 41 gives 42. An empty result makes MAX NULL and leaves 1. A
            // maximum of 0 or below, or a scalar that is not an Int32, also leaves 1 while the
            // code is OK.
            if (_oCmd != null && _oCmd is Int32 && (int)_oCmd > 0) { _returnCodeGeneric.ReturnValue = (int)_oCmd + 1; }
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return _returnCodeGeneric;
    }

    public ReturnCodeGeneric<int> GetGangPosition(int _curMSListId)
    {
      ReturnCode rc = ReturnCode.NOT_OK;
      // The value defaults to 1, the first position in a list. The code stays NOT_OK unless a
      // positive maximum is found.
      ReturnCodeGeneric<int> _returnCodeGeneric = new ReturnCodeGeneric<int>(rc, 1);
      String requette = String.Empty;
      IInfraRemoteDb remoteDb = null;
      object _oCmd = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGangPosition", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {            
          // The list ID is an int formatted into the text, so only digits and a possible minus
          // sign enter the query.
          requette = "SELECT MAX(MSListPos) AS EXPR1 FROM Player WHERE (MSListID = " +  _curMSListId.ToString() + ")";
          rc = remoteDb.Scalar(ref _oCmd, requette);

          // Only a byte result is accepted, which matches a tinyint MSListPos. Example: positions
          // 1, 2 and 4 give 4, so 5 is returned with OK. An empty list makes MAX NULL, so the
          // caller gets NOT_OK with value 1.
          if (rc == ReturnCode.OK && _oCmd != null && _oCmd is byte && (byte)_oCmd > 0) 
            {  
                _returnCodeGeneric.ReturnCode = rc;
                _returnCodeGeneric.ReturnValue = Convert.ToInt32(_oCmd) +1;
            }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return _returnCodeGeneric;
    }

    /// <summary>
    /// Update the player to make him change his MSListID, MSListPos , MSListType amd MSUnsync 
    /// </summary>
    /// <param name="_msListId"></param>
    /// <param name="_gangPosition"></param>
    /// <param name="_lsmSerialNum"></param>
    /// <param name="_channelNum"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<int> UpdatePlayerForGang(int _msListId, int _gangPosition, uint _lsmSerialNum, byte _channelNum)
    {
      ReturnCodeGeneric<int> _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdatePlayerForGang", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          /* This update request is bad for a gang channels, because it has a embeded request (it update all corresponding players 
           * in the DB )  
           * 
           * IT IS DONE TO BE A REMINDER IN CASE OF UPDATE TO WHAT IT SHOULD BE A GOOD GANG REQUEST**/ 
          string sQuery = @"
            UPDATE Player 
            SET MSListID = @1, MSListPos = @2, MSListType = @3, MSUnsync = @4 
            WHERE ID = 
              (SELECT PlayerID 
               FROM PlayerItem 
               WHERE LsmSerialNum = @5 AND Num = @6)";
          // MSListType is sent as byte 0 and MSUnsync as int 0, and the gang position is stored
          // directly as MSListPos. The inner SELECT must yield a single PlayerID for the
          // comparison to work.
          _returnCode = remoteDb.Update(sQuery, _msListId, _gangPosition, (byte)0, 0, _lsmSerialNum, _channelNum);
        }
        else
        {
          _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return _returnCode;
    }

    /// <summary>
    /// Same update as the other overload, but the player is identified directly by Player.ID
    /// instead of through its item.
    /// </summary>
    public ReturnCodeGeneric<int> UpdatePlayerForGang(int _msListId, int _gangPosition, int _playerId)
    {
      ReturnCodeGeneric<int> _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdatePlayerForGang", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          String requette = "UPDATE Player SET MSListID = @1, MSListPos = @2, MSListType = @3, MSUnsync = @4 WHERE ID = @5";
          // Argument order follows @1 to @5: list ID, position, type 0 as a byte, MSUnsync 0,
          // player ID.
          _returnCode = remoteDb.Update(requette, _msListId, _gangPosition, (byte)0, 0, _playerId);
        }
        else
        {
          _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return _returnCode;
    }


    /// <summary>
    /// The method update the data for the fillKey even if the fillKey hasn't be synkronized yet.
    /// </summary>
    /// <param name="_fillKeyId"></param>
    /// <param name="_fillKeyPos"></param>
    /// <param name="_fillKeyType"></param>
    /// <param name="_playerId"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<int> UpdateFillKeyUnsync(int _fillKeyId, int _fillKeyPos, byte _fillKeyType, int _playerId)
    {
      ReturnCodeGeneric<int> _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateFillKey", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          String requette = "UPDATE Player SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3, MSUnsync = @4 WHERE ID = @5";
          // MSUnsync is set to NULL. The row is matched only by ID; unlike UpdateFillKey, there is
          // no fallback to a name.
          _returnCode = remoteDb.Update(requette, _fillKeyId, _fillKeyPos, _fillKeyType, null, _playerId);
        }
        else
        {
          _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return _returnCode;
    }

    public ReturnCodeGeneric<int> UpdateUnsyncOnlinePlayer(int _msListId, byte _msListPos)
    {
      // Passing a null transaction makes the overload open and destroy its own connection.
      return UpdateUnsyncOnlinePlayer(_msListId, _msListPos, null);
    }

    public ReturnCodeGeneric<int> UpdateUnsyncOnlinePlayer(
            int _msListId
          , byte _msListPos
          , IDADBTransaction _transaction)
    {
      ReturnCodeGeneric<int> _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        if (_transaction != null)
        {
          // The cast throws InvalidCastException for any IDADBTransaction that is not a
          // PrivateDBTransaction; the catch then returns NOT_OK.
          remoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }
        else
        {
          remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);
        }
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          String requette =
            @"UPDATE Player SET MSListID = @1, MSListPos = @2, MSListType = @3, MSUnSync = @4
              from Player, PlayerItem 
              WHERE Player.ID = PlayerItem.PlayerID and MSListID = @5 and MSListPos = @6 AND PlayerItem.Online = @7";

          // Detaches from the list the players at this list and position whose item is online: ID,
          // position and MSUnSync become NULL and the type becomes 0. Example: list 12, position 2
          // with an online item is cleared, while an offline item at the same position keeps its
          // row as it is.
          _returnCode = remoteDb.Update(requette
                                        , null
                                        , null
                                        , 0
                                        , null
                                        , _msListId
                                        , _msListPos
                                        , Convert.ToByte(CIPRemoteConstants.OnlineStatus.OnLine));

        }
        else
        {
          _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          // Only a connection created by this call is destroyed. A connection borrowed from a
          // transaction stays open for the caller's later statements.
          if (_transaction == null)
            if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return _returnCode;
    }

    public ReturnCodeGeneric<int> UpdateUnsyncPlayer(int _msListId)
    {
      // Forwards with no transaction, so the update runs on its own connection, outside any
      // transaction.
      return UpdateUnsyncPlayer(_msListId, null);
    }

    public ReturnCodeGeneric<int> UpdateUnsyncPlayer(int _msListId, IDADBTransaction _transaction)
    {
      ReturnCodeGeneric<int> _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        if (_transaction != null)
        {
          remoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }
        else
        {
          remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateUnsyncPlayer", m_LogType);
        }
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          String requette =
            @"UPDATE Player SET MSListID = @1, MSListPos = @2, MSListType = @3, MSUnSync = @4 WHERE MSListID = @5";

          // Detaches every player in the list, online or not: ID, position and MSUnSync become
          // NULL and the type becomes 0.
          _returnCode = remoteDb.Update(requette
                                        , null
                                        , null
                                        , 0
                                        , null
                                        , _msListId);
        }
        else
        {
          _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          // The connection is released only when this call opened it; the transaction's connection
          // stays with its owner.
          if (_transaction == null)
            if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return _returnCode;
    }

    public ReturnCodeGeneric<int> UpdateResetFillKey(int _playerFillKeyId, byte _playerFillKeyType)
    {
      ReturnCodeGeneric<int> _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateResetFillKey", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          String requette =
            @"UPDATE Player SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3 WHERE FillKeyID = @4 and FillKeyType = @5";
          // Resets only players whose fill key matches both ID and type: ID and position become
          // NULL and the type becomes 0. Players sharing the ID with another type are not touched.
          _returnCode = remoteDb.Update(requette
                                        , null
                                        , null
                                        , 0
                                        , _playerFillKeyId
                                        , _playerFillKeyType);
        }
        else
        {
          _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return _returnCode;
    }

    public ReturnCodeGeneric<int> UpdateResetFillKey(int _playerFillKeyId)
    {
      // Forwards with no transaction, which resets every fill-key type for that ID on a fresh
      // connection.
      return UpdateResetFillKey(_playerFillKeyId, null);
    }

    public ReturnCodeGeneric<int> UpdateResetFillKey(
      int _playerFillKeyId
      , IDADBTransaction _transaction)
    {
      ReturnCodeGeneric<int> _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        if (_transaction != null)
        {
          remoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }
        else
        {
          remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateResetFillKey", m_LogType);
        }
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          String requette =
            @"UPDATE Player SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3 WHERE FillKeyID = @4";
          // Unlike the two-argument overload, this resets the fill key for every type that carries
          // this ID.
          _returnCode = remoteDb.Update(requette
                                        , null
                                        , null
                                        , 0
                                        , _playerFillKeyId);
        }
        else
        {
          _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          // Destroying the connection is skipped when it belongs to the supplied transaction.
          if (_transaction == null)
            if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return _returnCode;
    }

    public ReturnCodeGeneric<int> UpdatePlayerPosition(
      int _newPos
      , int _msListId
      , int _currentPos
      , uint _playerSerialNum
      , byte _playerNum
    )
    {
      // Forwards with a null transaction, so the move is committed on its own connection.
      return UpdatePlayerPosition(_newPos, _msListId, _currentPos, _playerSerialNum, _playerNum, null);
    }

    public ReturnCodeGeneric<int> UpdatePlayerPosition(
      int _newPos
      , int _msListId
      , int _currentPos
      , uint _playerSerialNum
      , byte _playerNum
      , IDADBTransaction _transaction
    )
    {
      ReturnCodeGeneric<int> _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      IInfraRemoteDb remoteDb = null;
      try
      {
        if (_transaction != null)
        {
          remoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }
        else
        {
          remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdatePlayerPosition", m_LogType);
        }
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The update is guarded by the current list and position as well as by the device and
          // channel. If the player has already moved, no row matches and nothing changes.
          String requette =
            @"UPDATE Player SET MSListPos = @1 from Player, PlayerItem WHERE Player.ID = PlayerItem.PlayerID and MSListID = @2 and MSListPos = @3 and PlayerItem.LsmSerialNum = @4 and PlayerItem.Num = @5";

          // Arguments bind in order: new position @1, list @2, current position @3, serial @4,
          // channel @5.
          _returnCode = remoteDb.Update(requette
                                        , _newPos
                                        , _msListId
                                        , _currentPos
                                        , _playerSerialNum
                                        , _playerNum);
        }
        else
        {
          _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          // The connection is released only when it was created by this call, not when it came
          // from a transaction.
          if (_transaction == null)
            if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return _returnCode;
    }

    public ReturnCodeGeneric<int> GetNbGangPlayerForbyGroup(int _msListId)
    {
      String requette = String.Empty;
      IInfraRemoteDb remoteDb = null;
      ReturnCode rc = ReturnCode.NOT_OK;
      Object _oCmd = null;
      // Starts as NOT_OK with 0, which is also the result when the handle is not connected.
      ReturnCodeGeneric<int> maxPosition = new ReturnCodeGeneric<int>(rc, 0);
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNbGangPlayerForbyGroup", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Counts the players in the list. That count is what the method returns in maxPosition.
          requette = "SELECT COUNT(*) FROM Player WHERE MSListID= @1";
          rc = remoteDb.Scalar(ref _oCmd, requette,_msListId);

          if (rc == ReturnCode.OK)
          {
            maxPosition.ReturnCode = rc;
            // A DBNull result is skipped and the value stays 0.
            if ((_oCmd) != System.DBNull.Value){maxPosition.ReturnValue = Convert.ToInt32(_oCmd);}
        }
      }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return maxPosition;
    }

    public ReturnCodeGeneric<IDAFillAndKeyInfo> GetFillKeyInfo(uint _playerSerialNum, byte _playerNum)
    {
      String requette = String.Empty;
      IInfraRemoteDb remoteDb = null;

      ReturnCode rc = ReturnCode.NOT_OK;
      SqlDataReader rd = null;
      // The value stays null unless at least one row is read, so callers get NOT_OK with null when
      // no player owns this item.
      ReturnCodeGeneric<IDAFillAndKeyInfo> ret = new ReturnCodeGeneric<IDAFillAndKeyInfo>(rc, null);

      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFillKeyId", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          requette =
            @"SELECT FillKeyId, FillKeyType, FillKeyPos FROM Player,PlayerItem WHERE Player.ID = PlayerItem.PlayerID and PlayerItem.LsmSerialNum = @1 AND PlayerItem.Num = @2";
          rc = remoteDb.Select(ref rd, requette, _playerSerialNum, _playerNum);

          if (rc == ReturnCode.OK)
          {
            // If several players match, each row overwrites the previous one and only the last
            // row's info is returned.
            while (rd.Read())
            {
              ret.ReturnCode = rc;
              // A NULL fill-key ID or position becomes 0, and a NULL type becomes the enum value
              // 0.
              Int32 fillKeyId = rd.IsDBNull(0) ? 0 : rd.GetInt32(0);
              // FillKeyPos is read with GetByte and widened to Int32, so the column must be
              // tinyint.
              Int32 fillKeyPos = rd.IsDBNull(2) ? 0 : rd.GetByte(2);
              CIPRemoteConstants.FillAndKeyType fillKeyType = (CIPRemoteConstants.FillAndKeyType)(rd.IsDBNull(1) ? 0 : rd.GetByte(1));
              IDAFillAndKeyInfo info = DAFactory.Instance.CreateIDAFillAndKeyInfo("GetFillKeyId", fillKeyId, fillKeyPos, fillKeyType);
              ret.ReturnValue = info;
            }
          }
          if (rd != null) { rd.Close(); rd = null; }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (rd != null) { rd.Close(); rd = null; }
          if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return ret;
    }

    public bool GetEndCueConfig(int _lsmSerialNum, byte _channelNum, out byte GpiNum, out byte GpiType, out short Duration, out short PulseDuration)
    {

        String requette = String.Empty;
        IInfraRemoteDb remoteDb = null;

        SqlDataReader rd = null;
        // Each out parameter is set to 0 before any database work, so every one is defined even
        // when the method returns false.
        Duration = 0;
        GpiNum = 0;
        GpiType = 0;
        PulseDuration = 0;
        bool bRC = false ; 
        try
        {
            remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetEndCueConfig", m_LogType);
            if (remoteDb.Status == InfraEnumStatus.CONNECTED)
            {
                requette = "Select Duration, GpiNb, GpiType, pulseDuration from EndCueConfig where LsmSerialNum=@1 and Channel = @2";
                ReturnCode rc = remoteDb.Select(ref rd, requette, _lsmSerialNum, _channelNum);
                // A null reader is treated like a failed select and leaves the method returning
                // false.
                if (rc == ReturnCode.OK && rd != null)
                {
                    while (rd.Read())
                    {
                        // True once at least one row has been read. With several rows, the last
                        // row wins, and a NULL column keeps the value from the previous row or the
                        // initial 0.
                        bRC = true;
                        // Duration and pulseDuration are read as smallint, and GpiNb and GpiType
                        // as tinyint.
                        if(!rd.IsDBNull(0))
                            Duration = rd.GetInt16(0);
                
                        if(!rd.IsDBNull(1))
                            GpiNum = rd.GetByte(1);
                        
                        if(!rd.IsDBNull(2))
                            GpiType = rd.GetByte(2);
                        
                        if(!rd.IsDBNull(3))
                            PulseDuration = rd.GetInt16(3);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
        finally
        {
            try
            {
                if (rd != null) { rd.Close(); rd = null; }
                if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        return bRC;
    }

    public bool SaveEndCueConfigInDB(int _lsmSerialNum, byte _channelNum, byte GpiNum, byte GpiType, short Duration, short PulseDuration)
    {
        bool rValue = false;
        String requette = String.Empty;
        IInfraRemoteDb remoteDb = null;
        ReturnCode rc = ReturnCode.NOT_OK;
        SqlDataReader rd = null;

        try
        {
            remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SaveEndCueConfigInDB", m_LogType);
            if (remoteDb.Status == InfraEnumStatus.CONNECTED)
            {
                // The existence check opens a second connection of its own while this one stays
                // open. If that check fails, it answers true, and this method takes the UPDATE
                // branch.
                if (!IsEndCueConfigInDB(_lsmSerialNum, _channelNum))
                {
                    requette = "INSERT INTO EndCueConfig (LsmSerialNum, Channel, Duration, GpiNb, GpiType, pulseDuration)";
                    requette += "VALUES (@1,@2,@3,@4,@5,@6)";
                    // Values follow the column list: serial number, channel, Duration, GpiNum,
                    // GpiType, PulseDuration. The result is compared with OK to set the return
                    // flag.
                    rc = (ReturnCode)remoteDb.Insert(requette, _lsmSerialNum, _channelNum, Duration, GpiNum, GpiType, PulseDuration);
                    if (rc == ReturnCode.OK)
                        rValue = true;
                }
                else
                {
                    requette = "UPDATE EndCueConfig SET Duration = @1, GpiNb = @2, GpiType = @3, pulseDuration = @4 where LsmSerialNum = @5 and Channel = @6";
                    // The placeholder order differs from the insert: the four settings come first
                    // and the serial number and channel come last, as @5 and @6.
                    rc = (ReturnCode)remoteDb.Update(requette, Duration, GpiNum, GpiType, PulseDuration, _lsmSerialNum, _channelNum);
                    if (rc == ReturnCode.OK)
                        rValue = true;
                }
                
            }
        }
        catch (Exception ex)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
        finally
        {
            try
            {
                if (rd != null) { rd.Close(); rd = null; }
                if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        return rValue;
    }

    public bool IsEndCueConfigInDB(int _lsmSerialNum, byte _channelNum)
    {
        // Starts as true. It becomes false only when the count succeeds and yields null or an
        // Int32 zero, so a missing connection or an exception answers true.
        bool rValue = true;
        String requette = String.Empty;
        IInfraRemoteDb remoteDb = null;
        ReturnCode rc = ReturnCode.NOT_OK;
        SqlDataReader rd = null;
        Object _oObj = null;

        try
        {
            remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsEndCueConfigInDB", m_LogType);
            if (remoteDb.Status == InfraEnumStatus.CONNECTED)
            {
                requette = "Select count(*) from EndCueConfig where LsmSerialNum = @1 and Channel = @2";
                rc = remoteDb.Scalar(ref _oObj, requette, _lsmSerialNum, _channelNum);
                if (rc == ReturnCode.OK)
                {
                    // COUNT(*) comes back as an int. Example: 0 gives false, so
                    // SaveEndCueConfigInDB inserts; 1 gives true, so it updates.
                    if (_oObj == null || (_oObj is Int32 && (int)_oObj == 0)) { rValue = false; }
                }
            }
        }
        catch (Exception ex)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
        finally
        {
            try
            {
                if (rd != null) { rd.Close(); rd = null; }
                if (remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        return rValue;
    }

  }
}
