/*
 * Answers questions about AssetItem rows: whether the asset behind an item has matching online
 * items, whether given items are trains, an item's video format, which item of each asset to use
 * for a thumbnail, and which items are linked through shared MSListID values. Each method opens
 * its own remote database object through InfraFactoryDataAccess, runs one query, reads the result,
 * and in a finally block closes the reader and destroys the database object. The methods share no
 * state except m_LogType, used for logging, so they can be called in any order. Most of them catch
 * and log exceptions and return their default value; both DoesElemsContainTrain overloads let
 * exceptions reach the caller after cleanup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  partial class AssetItemStatic : IDAAssetItemStatic
  {

    /// <summary>
    /// Counts the AssetItem rows that belong to the same asset as _sourceItemID and match the File
    /// type and Online status, and returns true when there is at least one. The sibling subquery
    /// includes the source item itself, so a matching source item counts. A failed select or an
    /// exception yields false, the same as finding nothing.
    /// </summary>
    public bool containsXTClip( int _sourceItemID)
    {
      IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;
      bool m_containsXt = false;

      try
      {
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemFileFromAssetItemID", m_LogType);

        string select = "SELECT count(Id) FROM AssetItem WHERE AssetId IN (SELECT AssetId FROM AssetItem WHERE Id = @1) AND Type = @2 AND Online = @3";
        if (remoteDB.Select(ref reader, select, (Int32)_sourceItemID, CIPRemoteConstants.AssetItemType.File, CIPRemoteConstants.OnlineStatus.Online))
        {
          // A COUNT with no GROUP BY always returns exactly one row, so the result of Read is not
          // checked before reading column 0.
          reader.Read();
          if (reader.GetInt32(0) >= 1)
            m_containsXt = true;
        }

        // Closing here on the normal path releases the reader before the database object is
        // destroyed; the finally block repeats the check for the case where an exception skipped
        // this step.
        if (reader != null)
        {
          reader.Close();
          reader = null;
        }
      }
      catch (Exception _ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        // Cleanup failures are caught separately so an error while closing cannot replace the
        // method's return value.
        try
        {
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }

          if (remoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return m_containsXt;      
    }

    /// <summary>
    /// Same sibling count as containsXTClip, with an added Mode filter set to High. Example: if the
    /// source item's asset has one online File item in High mode, the count is 1 and the method
    /// returns true.
    /// </summary>
    public bool containsHiResClipOrTrain(int _sourceAssetItem)
    {
      IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;
      bool ret = false;

      try
      {
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemFileFromAssetItemID", m_LogType);

        // 1,0,1
        string select = "select count(Id) from AssetItem where AssetId in (select AssetId from AssetItem where Id = @1) and Type = @2 and Mode = @3 and Online = @4";
        if (remoteDB.Select(ref reader, select, (Int32)_sourceAssetItem, CIPRemoteConstants.AssetItemType.File, CIPRemoteConstants.Mode.High, CIPRemoteConstants.OnlineStatus.Online))
        {
          reader.Read();
          if (reader.GetInt32(0) >= 1)
            ret = true;
        }

        if (reader != null)
        {
          reader.Close();
          reader = null;
        }
      }
      catch (Exception _ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }

          if (remoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return ret;
    }
    
    public bool containsHiResClip(int _sourceAssetItem)
    {
      IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;
      bool ret = false;

      try
      {
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemFileFromAssetItemID", m_LogType);

        // 1,2,0,1
        string select = "select count(Id) from AssetItem where AssetId in (select AssetId from AssetItem where Id = @1) and Type = @3 and Mode = @4 and Online = @5";
        if (remoteDB.Select(ref reader, select, (Int32)_sourceAssetItem, CIPRemoteConstants.AssetItemType.File, CIPRemoteConstants.AssetItemType.Clip, CIPRemoteConstants.Mode.High, CIPRemoteConstants.OnlineStatus.Online))
        {
          reader.Read();
          if (reader.GetInt32(0) >= 1)
            ret = true;
        }

        if (reader != null)
        {
          reader.Close();
          reader = null;
        }
      }
      catch (Exception _ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }

          if (remoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return ret;
    }

    /// <summary>
    /// Accepts either of two Type values through the OR, together with High mode and Online status,
    /// over the same sibling set as the methods above.
    /// </summary>
    public bool containsHiResClipOrFile(int _sourceAssetItem)
    {
      IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;
      bool ret = false;

      try
      {
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemFileFromAssetItemID", m_LogType);

        // 1 2 0 1
        string select = "select count(Id) from AssetItem where AssetId in (select AssetId from AssetItem where Id = @1) and (Type = @2 OR Type=@3) and Mode = @4 and Online = @5";
        if (remoteDB.Select(ref reader, select, (Int32)_sourceAssetItem, CIPRemoteConstants.AssetItemType.File, CIPRemoteConstants.AssetItemType.Clip, CIPRemoteConstants.Mode.High, CIPRemoteConstants.OnlineStatus.Online))
        {
          reader.Read();
          if (reader.GetInt32(0) >= 1)
            ret = true;
        }

        if (reader != null)
        {
          reader.Close();
          reader = null;
        }
      }
      catch (Exception _ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }

          if (remoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return  ret;
    }

    /// <summary>
    /// Returns NOT_OK with value 0 unless connected; once the scalar runs, the return code is
    /// copied from it, even when no value was read.
    /// </summary>
    public ReturnCodeGeneric<byte> GetVideoFormat(int _id)
    {
      ReturnCodeGeneric<byte> ret = new ReturnCodeGeneric<byte>(ReturnCode.NOT_OK, (byte)0);
      string query = String.Empty;
      IInfraRemoteDb remoteDB = null;
      ReturnCode code = ReturnCode.NOT_OK;
      object scalar = null;

      try
      {
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVideoFormat", m_LogType);
        if (remoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          query = "SELECT VideoFormat from AssetItem where ID = @1";
          code = remoteDB.Scalar(ref scalar, query, _id);
          // The value is used only when the column comes back as a byte. The mask keeps just the
          // lowest three bits, so the result is always 0 to 7; for example, a stored 13 (binary
          // 1101) becomes 5.
          if (code == ReturnCode.OK && scalar != null && scalar is byte)
            ret.ReturnValue = (byte)((byte)scalar & 7);

          ret.ReturnCode = code;
        }
      }
      catch (Exception _ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        try
        {
          if (remoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns true when at least one of the given Guids names an AssetItem of type 1 that is
    /// online and flagged as a train. This overload has no catch, so exceptions propagate to the
    /// caller once the finally block has destroyed the database object.
    /// </summary>
    public ReturnCodeGeneric<bool> DoesElemsContainTrain(List<Guid> _elems)
    {
      ReturnCodeGeneric<bool> ret = new ReturnCodeGeneric<bool>(false);
      IInfraRemoteDb remoteDB = null;

      try
      {
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DoesElemsContainTrain", m_LogType);
        if (remoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Each Guid is written into the IN list as a quoted string literal; only the type, train
          // and online values are passed as parameters.
          string query = "SELECT COUNT(0) FROM AssetItem WHERE AssetItem.Type=@1 AND AssetItem.IsTrain=@2" +
                          " AND AssetItem.Online=@3" +
                          " AND AssetItem.Guid IN (" + String.Join(",", _elems.Select(elem => "'" + elem + "'")) + ")";
          // The scalar's return code is copied into ret, and ReturnValue becomes true only when
          // the count is above zero.
          ReturnCodeGeneric<int> _count = remoteDB.Scalar<int>(query, new object[] { (byte)1, true, (byte)1 });
          ret.ReturnCode = _count;
          ret.ReturnValue = _count.ReturnValue > 0;
        }
        else
        {
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      finally
      {
        try
        {
          if (remoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return ret;
    }

    /// <summary>
    /// Same check as the Guid overload but matches on integer IDs, which go into the IN list
    /// unquoted. When not connected, the value stays false and the code is NONE_DATABASE_CONNECTED.
    /// </summary>
    public ReturnCodeGeneric<bool> DoesElemsContainTrain(List<Int32> _ids)
    {
      ReturnCodeGeneric<bool> ret = new ReturnCodeGeneric<bool>(false);
      IInfraRemoteDb remoteDB = null;

      try
      {
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DoesElemsContainTrain", m_LogType);
        if (remoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          string query = "SELECT COUNT(0) FROM AssetItem WHERE AssetItem.Type=@1 AND AssetItem.IsTrain=@2" +
                          " AND AssetItem.Online=@3" +
                          " AND AssetItem.ID IN (" + String.Join(",", _ids) + ")";
          ReturnCodeGeneric<int> _count = remoteDB.Scalar<int>(query, new object[] { (byte)1, true, (byte)1 });
          ret.ReturnCode = _count;
          ret.ReturnValue = (_count.ReturnValue > 0);
        }
        else
        {
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      finally
      {
        try
        {
          if (remoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return ret;
    }

    /// <summary>
    /// Starts from a copy of the input IDs and removes every ID whose IsTrain flag is the opposite
    /// of _AIIsTrain. Example: input [5, 6, 7] with _AIIsTrain true selects rows with IsTrain
    /// false; if only 6 comes back, the result is [5, 7]. IDs with no AssetItem row are kept.
    /// </summary>
    public ReturnCodeGeneric<List<int>> GetAssetItemIDTrainFromIDs(List<Int32> _assetItemIDs, bool _AIIsTrain)
    {
      IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;
      ReturnCodeGeneric<List<Int32>> ret = new ReturnCodeGeneric<List<Int32>>(null);

      try
      {
        // An empty input returns NOT_OK with a null list and never opens a database object.
        if (_assetItemIDs.Count > 0)
        {
          remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDTrainFromIDs", m_LogType);

          // The list is filled before the connection check, so a caller gets the full unfiltered
          // copy even when the code is NONE_DATABASE_CONNECTED.
          ret.ReturnValue = new List<Int32>();
          ret.ReturnValue.AddRange(_assetItemIDs);

          if (remoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
            string select = "SELECT DISTINCT ID FROM AssetItem WHERE IsTrain = @1 and ID IN (" + String.Join(",", _assetItemIDs) + ")";
            // The flag is negated because the query finds the rows to drop, not the rows to keep.
            ret.ReturnCode = remoteDB.Select(ref reader, select, !_AIIsTrain);

            if (ret == ReturnCode.OK)
            {
              while (reader.Read())
              {
                // List.Remove drops only the first occurrence, and DISTINCT returns each ID once,
                // so an ID listed twice in the input keeps one copy after filtering.
                if (!reader.IsDBNull(0))
                  ret.ReturnValue.Remove(reader.GetInt32(0));
              }
            }
          }
          else
          {
            ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
        else
        {
          ret.ReturnCode = ReturnCode.NOT_OK;
        }
      }
      catch (Exception _ex)
      {
        // After an exception, ReturnValue may hold a partly filtered list, so callers should check
        // the code first.
        ret.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }

          if (remoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return ret;
    }

    /// <summary>
    /// Finds the online type-1 train item with the given Guid, taking the row with the lowest Mode
    /// when several match, and reports whether one exists and its Name. ReturnValue is null when
    /// the select itself fails.
    /// </summary>
    public ReturnCodeGeneric<IDAIsTrainTrainName> AssetItemIsATrain(Guid _elem)
    {
      ReturnCodeGeneric<IDAIsTrainTrainName> ret = new ReturnCodeGeneric<IDAIsTrainTrainName>(null);
      IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;

      try
      {
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AssetItemIsATrain", m_LogType);
        // ORDER BY Mode ASC together with TOP 1 makes the choice among several matching rows
        // fixed: the lowest Mode wins.
        ReturnCode _code = remoteDB.Select(ref reader, "SELECT TOP 1 Name FROM AssetItem WHERE Guid=@1" +
                                                                                             " AND Type=@2" +
                                                                                             " AND IsTrain=@3" +
                                                                                             " AND Online=@4" +
                                                                                             " ORDER BY Mode ASC",
                                                                                             _elem,
                                                                                             (byte)1,
                                                                                             true,
                                                                                             (byte)1);
        ret.ReturnCode = _code;
        // A result object is created only after a successful select, so a null ReturnValue tells a
        // failed query apart from an item that is not a train.
        if (_code)
        {
          ret.ReturnValue = DAFactory.Instance.CreateIDAIsTrainTrainName("DADataObject:AssetItemIsATrain");
          // No row means IsTrain is false. A row with a NULL Name gives IsTrain true and leaves
          // TrainName as the factory set it.
          if (reader.Read())
          {
            ret.ReturnValue.IsTrain = true;
            if (!reader.IsDBNull(0))
              ret.ReturnValue.TrainName = reader.GetString(0);
          }
          else
          {
            ret.ReturnValue.IsTrain = false;
          }
        }

        if (reader != null)
        {
          reader.Close();
          reader = null;
        }
      }
      catch (Exception _ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }

          if (remoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return ret;
    }

    /// <summary>
    /// Same lookup as the Guid overload, keyed by the integer ID.
    /// </summary>
    public ReturnCodeGeneric<IDAIsTrainTrainName> AssetItemIsATrain(int _elem)
    {
      ReturnCodeGeneric<IDAIsTrainTrainName> ret = new ReturnCodeGeneric<IDAIsTrainTrainName>(null);
      IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;

      try
      {
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AssetItemIsATrain", m_LogType);
        ReturnCode _code = remoteDB.Select(ref reader, "SELECT TOP 1 Name FROM AssetItem WHERE ID=@1" +
                                                                                             " AND Type=@2" +
                                                                                             " AND IsTrain=@3" +
                                                                                             " AND Online=@4" +
                                                                                             " ORDER BY Mode ASC",
           _elem,
           (byte)1,
           true,
           (byte)1);
        ret.ReturnCode = _code;
        if (_code)
        {
          ret.ReturnValue = DAFactory.Instance.CreateIDAIsTrainTrainName("DADataObject:AssetItemIsATrain");
          if (reader.Read())
          {
            ret.ReturnValue.IsTrain = true;
            if (!reader.IsDBNull(0))
              ret.ReturnValue.TrainName = reader.GetString(0);
          }
          else
          {
            ret.ReturnValue.IsTrain = false;
          }
        }

        if (reader != null)
        {
          reader.Close();
          reader = null;
        }
      }
      catch (Exception _ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }

          if (remoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return ret;
    }
    
    
    /// <summary>
    /// Returns one AssetItem ID for each given asset ID that has at least one item. Asset IDs with
    /// no Asset row return no row, and assets with no items produce NULL, which is skipped, so the
    /// result can be shorter than the input.
    /// </summary>
    public List<Int32> GetAssetItemIDsForThumbnailCreation(params Int32[] _assetIds)
    {
      List<Int32> _lstResultIds = new List<Int32>();
      String query = String.Empty;
      IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;      
      
      try
      {
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDsForThumbnailCreation", m_LogType);
        if (remoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // For each asset the subquery picks its top item: items with AskForThumbnail set come
          // first, then the lowest Type, then the lowest Mode.
          query = string.Format(@"
          SELECT (
            SELECT TOP 1 ai.[ID]
            FROM AssetItem ai
            WHERE ai.AssetId = a.[ID]
            ORDER BY ai.AskForThumbnail DESC, ai.Type ASC, ai.Mode ASC
          ) AS AssetItemId
          FROM Asset a
          WHERE a.[ID] IN ({0})
        ", string.Join(", ", _assetIds.Select(aid => aid.ToString()).ToArray()));
          if (remoteDB.Select(ref reader, query) == ReturnCode.OK)
          {
            while (reader.Read())
            {
              // The NULL check skips assets whose subquery found no AssetItem.
              if (!reader.IsDBNull(0))
                _lstResultIds.Add(reader.GetInt32(0));
            }
          }          

          if (reader != null)
          {
            reader.Close();
            reader = null;
          }
        }
      }
      catch (Exception _ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }
          if (remoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;         
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return _lstResultIds;
    }

    /// <summary>
    /// Returns the input IDs followed by the IDs of items linked to them, and fills linkedTrains
    /// with the linked items whose LsmID is 0 and whose MSListID is not NULL. Input IDs come first
    /// and are not removed when the query also returns them, so the result can hold duplicates.
    /// </summary>
    public List<Int32> GetLinkedAssetItemIDs(out List<Int32> linkedTrains, params Int32[] _assetItemIDs)
    {
      String query = String.Empty;
      IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;
      List<Int32> _lstAssetItemIDs = new List<Int32>();
      // linkedTrains is assigned before any work because it is an out parameter; it stays empty if
      // the connection or query fails.
      linkedTrains = new List<Int32>();

      try
      {
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLinkedAssetItemIDs", m_LogType);
        if (remoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          Int32 _length = _assetItemIDs.Length;
          // The IN clause is built by hand. Every ID is followed by a comma, and the same loop
          // seeds the result list with the inputs.
          String _ids = " IN(";
          for (Int32 _index = 0; _index < _length; _index++)
          {
            _ids += _assetItemIDs[_index] + ",";
            _lstAssetItemIDs.Add(_assetItemIDs[_index]);
          }

          // Replaces the final comma with the closing parenthesis; for IDs 4 and 9 the text goes
          // from " IN(4,9," to " IN(4,9)".
          _ids = _ids.Remove(_ids.Length - 1, 1) + ")";
          // The first half of the UNION joins through Asset: it finds items with Mode @1 and Type
          // @2 whose asset shares an MSListID with an input item's asset at a different MSListPos.
          // The second half reaches MSListID through MediaItem, SourceItem and Source, and only
          // for items with LsmID 0. UNION removes duplicate rows between the two halves.
          query = "(SELECT AssetItem.ID, AssetItem.LsmID, a1.MSListID FROM AssetItem, Asset a1 WHERE AssetID=a1.ID AND AssetItem.Mode = @1 AND AssetItem.Type=@2 AND EXISTS(SELECT 0 FROM Asset a2, AssetItem WHERE AssetItem.Type=@2 AND AssetID=a2.ID AND AssetItem.ID " + _ids + " AND a2.MSListID=a1.MSListID AND a2.MSListPos<>a1.MSListPos))  UNION (SELECT AssetItem.ID, AssetItem.LsmID, s1.MSListID FROM AssetItem, Asset,Source s1, SourceItem, MediaItem WHERE AssetItem.LsmID=0 AND AssetItem.Mode = @1 AND AssetItem.Type=@2 AND Asset.ID=AssetID AND MediaItem.ID=MediaItemID AND SourceItem.ID =SourceItemID AND SourceID=s1.ID AND EXISTS( SELECT 0 FROM AssetItem, Asset,Source s2, SourceItem, MediaItem WHERE AssetItem.LsmID=0 AND AssetItem.Type=@2 AND Asset.ID=AssetID AND MediaItem.ID=MediaItemID AND SourceItem.ID =SourceItemID AND SourceID=s2.ID AND AssetItem.ID " + _ids + " AND  s1.MSListID=s2.MSListID AND s1.MSListPos<>s2.MSListPos))";

          // The values 0 and 1 bind to @1 (Mode) and @2 (Type).
          if (remoteDB.Select(ref reader, query, 0, 1) == ReturnCode.OK)
          {
            while (reader.Read())
            {
              _lstAssetItemIDs.Add(reader.GetInt32(0));
              // LsmID is read as a 16-bit value. Only rows with LsmID 0 and a non-NULL list ID go
              // into linkedTrains, whichever half of the UNION produced them.
              if (reader.GetInt16(1) == 0)
              {
                if (!reader.IsDBNull(2))
                  linkedTrains.Add(reader.GetInt32(0));
              }
            }
            reader.Close();
            reader = null;
          }
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }
        }
      }
      catch (Exception _ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }
          if (remoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      // On any error the caller still gets at least the input IDs, because they were added before
      // the query ran.
      return _lstAssetItemIDs;
    }
  }
}
