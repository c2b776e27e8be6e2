/*
 * Runs read-only queries on the AssetItem table, usually joined to MediaItem, SourceItem and at
 * times Asset or XTNotifyClip, and hands the rows back inside ReturnCodeGeneric results built
 * through FactoryPrivate. Each public method follows one pattern: ask InfraFactoryDataAccess for a
 * remote database handle, query only when its Status is CONNECTED, copy the results before
 * returning, and in finally release the reader, if any, and then the handle. Values are bound
 * positionally, with the object array in the same order as the @1, @2 … markers, while some
 * filters, ID lists and TOP counts are formatted straight into the SQL text. Exceptions are logged
 * with m_LogType and never rethrown, so callers see only the returned code.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal partial class AssetItemStatic : IDAAssetItemStatic
  {
    #region IDAAssetItemStatic Members

    /// <summary>
    /// Get growing file's items of a source item.
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_sourceItemLsmSerialNum"></param>
    /// <param name="_sourceItemNum"></param>
    /// <param name="_checkAssetExistence"></param>
    /// <param name="_askedFrom"></param>
    /// <param name="_withoutOut"></param>
    /// <param name="_inSmallerThan"></param>
    /// <param name="_diffStatus"></param>
    /// <param name="_onlyWithoutErrors"></param>
    /// <param name="_statuses"></param>
    /// <param name="_userManager"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<List<IDAAssetItemAsset>> GetGrowing(CIPRemoteConstants.AssetItemType[] _type,
                                  UInt32 _sourceItemLsmSerialNum, Byte _sourceItemNum,
                                  bool _checkAssetExistence = false,
                                  CIPRemoteConstants.OperationAskedFrom? _askedFrom = null,
                                  bool _withoutOut = false,
                                  TimeCode _inSmallerThan = null,
                                  CIPRemoteConstants.LsmClipStatus? _diffStatus = null,
                                  bool _onlyWithoutErrors = false,
                                  IEnumerable<CIPRemoteConstants.SQLStatus> _statuses = null, IDAUserManager _userManager = null)
    {
      // Both locals start null so the finally block can tell which resources were actually
      // acquired; an exception from CreateIInfraRemoteDb leaves both null and cleanup does
      // nothing.
      IInfraRemoteDb TheDB = null;
      SqlDataReader dataReader = null;

      try
      {
        TheDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGrowing", m_LogType);
        // When the handle is not connected no query runs, and control passes through the finally
        // block to the NOT_OK result at the end.
        if (TheDB.Status == InfraEnumStatus.CONNECTED)
        {
          StringBuilder sqlBuilder = new StringBuilder(@"
            SELECT AssetID, AssetItem.ID
            FROM AssetItem
            INNER JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID
            INNER JOIN SourceItem ON MediaItem.SourceItemID = SourceItem.ID
          ");
          // The extra inner join drops AssetItem rows whose AssetID has no matching Asset row;
          // without the flag such rows are still returned.
          if (_checkAssetExistence)
            sqlBuilder.Append(" INNER JOIN Asset ON AssetID = Asset.ID");

          // WHERE can be emitted unconditionally because the LsmSerialNum test is always appended
          // after it, and the type group below ends in AND only when it is non-empty.
          sqlBuilder.Append(" WHERE");

          // An empty _type array applies no type restriction. For two types with byte values 1 and
          // 3 the loop produces " ( AssetItem.Type=1 OR  AssetItem.Type=3 ) AND". A null array
          // throws here, which is caught and logged and yields NOT_OK.
          if (_type.Length > 0)
          {
            sqlBuilder.Append(" (");

            for (int i = 0; i < _type.Length; i++)
            {
              if (i > 0)
                sqlBuilder.Append(" OR ");

              // Enum values are cast to Byte and written into the SQL text as literals rather than
              // bound as parameters.
              sqlBuilder.Append(" AssetItem.Type=" + ((Byte)_type[i]).ToString());
            }

            sqlBuilder.Append(" ) AND");
          }

          sqlBuilder.Append(" SourceItem.LsmSerialNum = @1");

          // A _sourceItemNum of 255 leaves out the Num test, so every source item with the given
          // serial number matches; @2 is still bound below but the SQL does not reference it.
          if (_sourceItemNum < 255)
            sqlBuilder.Append(" AND SourceItem.Num = @2");

          // Rows are kept when LsmID is non-zero or null, and rows of Type 2 are kept whatever
          // their LsmID, so only LsmID 0 on other types is excluded.
          sqlBuilder.Append(" AND (AssetItem.LsmID != 0 OR AssetItem.LsmID IS null OR AssetItem.Type=" + (Byte)2 + ")");

          // The parameter array below always carries five values; when an optional filter is off
          // its marker is absent from the SQL and the array holds a placeholder (0 or
          // TimeCode.Empty.ToDB()) in that slot, keeping later positions aligned.
          if (_askedFrom != null)
            sqlBuilder.Append(" AND AssetItem.OperationAskedFrom = @3");

          if (_withoutOut)
            sqlBuilder.Append(" AND AssetItem.AssetItemTodLimitOut IS null");

          if (_inSmallerThan != null)
            sqlBuilder.Append(" AND AssetItem.AssetItemTodLimitIn < @4");

          if (_diffStatus != null)
            sqlBuilder.Append(" AND AssetItem.DiffStatus = @5");

          if (_onlyWithoutErrors)
            sqlBuilder.Append(" AND (AssetItem.HasError IS null OR AssetItem.HasError = 0)");

          // Count() enumerates the sequence just to test emptiness, and an empty sequence adds no
          // filter. Each status is written as its byte value, so statuses with values 1 and 4 give
          // " AND AssetItem.Status IN (1, 4)".
          if (_statuses != null && _statuses.Count() > 0)
            sqlBuilder.AppendFormat(" AND AssetItem.Status IN ({0})", string.Join(", ", _statuses.Select(s => (byte)s)));

          // The user manager's AssetItemClause is appended verbatim after AND, so it has to be a
          // complete boolean SQL expression over the joined tables.
          if (_userManager != null)
            sqlBuilder.AppendFormat(" AND {0}", _userManager.AssetItemClause);

          sqlBuilder.Append(" ORDER BY SourceItem.Num");
          // Element order maps to markers: serial number to @1, source num to @2, asked-from byte
          // to @3, the TimeCode's database value to @4 and the diff status byte to @5.
          ReturnCode ret = TheDB.Select(ref dataReader, sqlBuilder.ToString(),
                                        new object[] 
                                  { _sourceItemLsmSerialNum, _sourceItemNum, (_askedFrom == null)
                                                                               ? (Byte)0
                                                                               : (Byte)_askedFrom.Value,
                                    ((_inSmallerThan != null) ? _inSmallerThan : TimeCode.Empty).ToDB(),
                                    (_diffStatus == null)? (Byte)0 : (Byte)_diffStatus.Value });

          // The SQL text is logged after the query runs, whatever its return code.
          InfraStaticPublic.Instance.Log.AddLog(m_LogType, "GetGrowinfg: " + sqlBuilder);

          if (ret == ReturnCode.OK)
          {
            List<IDAAssetItemAsset> buffer = new List<IDAAssetItemAsset>();

            // All rows are copied into the list before returning because the reader is closed in
            // finally as soon as the method leaves.
            while (dataReader.Read())
            {
              // Column 1 is AssetItem.ID and column 0 is AssetID, so the factory receives the item
              // ID first and the asset ID second.
              buffer.Add(FactoryPrivate.Instance.CreateAssetItemAsset(dataReader.GetInt32(1), dataReader.GetInt32(0)));
            }
            return new ReturnCodeGeneric<List<IDAAssetItemAsset>>(ReturnCode.OK, buffer);
          }
        }
      }
      catch (Exception TheExc)
      {
        // Any exception, including one raised while reading rows, is logged and swallowed, and the
        // method goes on to return NOT_OK with a null list.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
      }
      finally
      {
        // Cleanup runs on every exit path, including the early return of the OK result; the reader
        // is closed before the handle that produced it is destroyed, and errors raised here are
        // only logged.
        try
        {
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }
          if (TheDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(TheDB);
            TheDB = null;
          }
        }
        catch (Exception TheExc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
        }
      }
      // Reached when the handle is not connected, when Select does not return OK, or after a
      // logged exception.
      return new ReturnCodeGeneric<List<IDAAssetItemAsset>>(ReturnCode.NOT_OK, null);
    }


    /// <summary>
    /// SELECT AssetItemId/, AssetId (in AssetItem) from AssetItem.
    /// it will select all the growing file
    /// of a source item
    /// Only Video Asset Items/ MxpOutput video items have a SourceItem in MediaItem
    /// </summary>
    /// <param name="_sourceItemLsmSerialNum"></param>
    /// <param name="_userManager"></param>
    /// <param name="_onlyWithoutErrors"></param>
    /// <returns>a list of IDAAssetItemAsset</returns>
    public ReturnCodeGeneric<List<IDAAssetItemAsset>> GetGrowingWithFile(UInt32 _sourceItemLsmSerialNum, IDAUserManager _userManager = null, bool _onlyWithoutErrors = false)
    {
      IInfraRemoteDb TheDB = null;
      SqlDataReader dataReader = null;

      try
      {
        TheDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGrowingWithFile", m_LogType);
        if (TheDB.Status == InfraEnumStatus.CONNECTED)
        {
          // An outer AssetItem row is returned when its own DiffStatus equals @5 and its Type
          // equals @2 or @4, and its asset owns at least one item A2 reached through MediaItem and
          // SourceItem with the requested LsmSerialNum, a Type of @2 or @3 and the same
          // DiffStatus. The serial number only constrains A2, so outer rows from other source
          // items, or with no source item at all, can still match.
          string sqlQuery =
              "SELECT  AssetID, AssetItem.ID" +
              " FROM AssetItem" +
              " INNER JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID" +
              " LEFT JOIN SourceItem ON MediaItem.SourceItemID = SourceItem.ID" +
              " WHERE" +
              " EXISTS" +
              " (SELECT 0" +
              " FROM AssetItem A2" +
              " INNER JOIN MediaItem ON A2.MediaItemID = MediaItem.ID" +
              " INNER JOIN SourceItem ON MediaItem.SourceItemID = SourceItem.ID" +
              " WHERE SourceItem.LsmSerialNum = @1" +
              " AND A2.AssetID=AssetItem.AssetID" +
              " AND ( A2.Type=@2 OR  A2.Type=@3 )" +
              " AND A2.DiffStatus = @5)" +
              " AND AssetItem.DiffStatus = @5" +
              " AND( AssetItem.Type=@2 OR  AssetItem.Type=@4)";

                    // The error and user filters are appended after the fixed WHERE, each starting
                    // with AND, and have to come before ORDER BY, which is added last.
                    if (_onlyWithoutErrors)
            sqlQuery += " AND (AssetItem.HasError IS null OR AssetItem.HasError = 0)";

                  if (_userManager != null)
            sqlQuery += string.Format(" AND {0}", _userManager.AssetItemClause);

                  // The outer SourceItem uses a LEFT JOIN, so rows without a source item carry a
                  // null Num; SQL Server sorts nulls first in ascending order, placing those rows
                  // at the start of the list.
                  sqlQuery += " ORDER BY SourceItem.Num";
          ReturnCode ret = TheDB.Select(ref dataReader, sqlQuery,
              new object[] { _sourceItemLsmSerialNum, (byte)1, (byte)3, (byte)2, (byte)16 });
          if (ret == ReturnCode.OK)
          {
            List<IDAAssetItemAsset> buffer = new List<IDAAssetItemAsset>();

            while (dataReader.Read())
            {
              // Same column mapping as in GetGrowing: AssetItem.ID goes in first, AssetID second.
              buffer.Add(FactoryPrivate.Instance.CreateAssetItemAsset(dataReader.GetInt32(1), dataReader.GetInt32(0)));
            }
            return new ReturnCodeGeneric<List<IDAAssetItemAsset>>(ReturnCode.OK, buffer);
          }
        }
      }
      catch (Exception TheExc)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
      }
      finally
      {
        try
        {
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }
          if (TheDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(TheDB);
            TheDB = null;
          }
        }
        catch (Exception TheExc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
        }
      }
      return new ReturnCodeGeneric<List<IDAAssetItemAsset>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Select count where ID IN (_assetItemIDs) and VideoWrapper has an Image or its related alpha.
    /// </summary>
    /// <param name="_assetItemIDs"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<bool> ContainsAudioImageElem(List<int> _assetItemIDs)
    {
      string sqlCmd = string.Empty;
      IInfraRemoteDb TheDB = null;
      // The result is preset to NOT_OK with false, which is what the caller gets when the handle
      // is not connected or an exception is logged.
      ReturnCodeGeneric<bool> ret = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
      object count = null;

      try
      {
        // An empty ID list answers OK and false without opening a connection, which also keeps an
        // invalid "IN ()" out of the SQL; TheDB is still null, so finally has nothing to destroy.
        // A null list throws here and ends as NOT_OK with false.
        if (_assetItemIDs.Count == 0)
          return new ReturnCodeGeneric<bool>(ReturnCode.OK, false);
        TheDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ContainsAudioImageElem", m_LogType);
        if (TheDB.Status == InfraEnumStatus.CONNECTED)
        {
          // The VideoWrapper values tested against, written into the query as a literal list.
          List<int> imageType = new List<int>();
          imageType.Add(18);
          imageType.Add(28);
          imageType.Add(29);
          imageType.Add(30);
          imageType.Add(31);

          // IDs are joined into the SQL text; for IDs 5 and 9 the command becomes "SELECT Count(0)
          // FROM AssetItem where ID IN (5,9) AND VideoWrapper IN (18,28,29,30,31)".
          sqlCmd = "SELECT Count(0) FROM AssetItem where ID IN (" +
                   string.Join(",", _assetItemIDs) +
                   ") AND VideoWrapper IN (" + string.Join(",", imageType) + ")";
          // The scalar's return code replaces the preset NOT_OK, so a failing Scalar passes its
          // own code back together with false.
          ret.ReturnCode = TheDB.Scalar(ref count, sqlCmd);
          // True only when the call succeeded and the scalar is a boxed int above zero; null,
          // DBNull or a value of another type leaves the result false. Count(0) yields an int in
          // SQL Server, so a match count of 2 gives true.
          if (ret == ReturnCode.OK && count != null && count != DBNull.Value && count is int && ((int)count) > 0)
          {
            ret.ReturnValue = true;
          }
        }
      }
      catch (Exception TheExc)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
      }
      finally
      {
        try
        {
          if (TheDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(TheDB);
            TheDB = null;
          }
        }
        catch (Exception TheExc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
        }
      }
      return ret;
    }

    /// <summary>
    /// Create a page SQL clause according to the page mask.
    /// </summary>
    /// <param name="_pageMask"></param>
    /// <returns></returns>
    private string GenerateSqlPageClause(ushort _pageMask)
    {
      // A zero mask, or one whose set bits all lie above the tenth, yields an empty string instead
      // of a clause.
      string sqlPageClause = string.Empty;

      // SELECT only assetItems by enabled page
      if (_pageMask != 0)
      {
        short rotateDec;

        // for each bit, if set, then add lsm id into the SQL tests
        for (int i = 1; i <= 10; i++)
        {
          // Bit i is 1 << (i - 1), so page 1 tests value 1 and page 10 tests value 512; bits above
          // the tenth are never looked at.
          rotateDec = (short)(1 << (i - 1));
          // if bit i is set
          if ((short)(_pageMask & rotateDec) == rotateDec)
          {
            // as soon as we have a test add it, need to add OR between 2 tests
            if (sqlPageClause.Length > 0)
              sqlPageClause += " OR ";

            // 10th page
            if (i == 10)
              sqlPageClause += " (AssetItem.LsmID>=10 AND AssetItem.LsmID<=99) ";
            // other pages
            else
              sqlPageClause += " (AssetItem.LsmID>=" + (10 + i * 100).ToString() + " AND AssetItem.LsmID<=" + ((i + 1) * 100 - 1).ToString() + ") ";
          }
        }

      }
      // For mask 3 (pages 1 and 2) the result is " (AssetItem.LsmID>=110 AND AssetItem.LsmID<=199)
      // OR  (AssetItem.LsmID>=210 AND AssetItem.LsmID<=299) "; page i covers i*100+10 to
      // (i+1)*100-1, and page 10 covers 10 to 99. The clause has no outer parentheses, so it needs
      // wrapping before being combined with AND.
      return sqlPageClause;
    }

    /// <summary>
    /// Get AssetItemLimitDuration
    /// </summary>
    /// <param name="_todLimitInGreaterThan"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<List<IDAAssetItemLimitDuration>> GetLimitDuration(TimeCode _todLimitInGreaterThan)
    {
      IInfraRemoteDb TheDB = null;
      SqlDataReader dataReader = null;

      try
      {
        TheDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLimitDuration", m_LogType);
        if (TheDB.Status == InfraEnumStatus.CONNECTED)
        {
          // The AssetItemTODLI expression finds, for each SourceItemID, the smallest
          // AssetItemTodLimitIn among items with Status @3, a non-null limit out, a limit in after
          // @1 and RetryCounter null or below @2. The main query repeats those filters, adds
          // OperationAskedFrom = @4 and joins to the expression on the time value alone, so a
          // qualifying row is returned whenever its limit in equals any source's minimum. DISTINCT
          // removes rows repeated across the six selected columns.
          string sqlQuery =
              @"WITH AssetItemTODLI (AssetItemTodLimitIn) AS
              (
              SELECT Min(AssetItem.AssetItemTodLimitIn)
              FROM Asset
              INNER JOIN AssetItem ON Asset.ID=AssetID
              INNER JOIN MediaItem ON MediaItem.ID=MediaItemID
              INNER JOIN SourceItem ON SourceItem.ID=SourceItemID
              WHERE AssetItem.Status = @3
              AND AssetItem.AssetItemTodLimitOut is not null
              AND AssetItem.AssetItemTodLimitIn>@1
              AND (RetryCounter IS NULL OR RetryCounter<@2)
              GROUP BY MediaItem.SourceItemID
            )
             SELECT DISTINCT
              LimitDuration,
              MediaItem.SourceItemID,
              SourceID,
              AssetItem.Name,
              AssetItem.ID,
              AssetItem.VideoFormat
            FROM Asset
            INNER JOIN AssetItem ON Asset.ID=AssetID
            INNER JOIN MediaItem ON AssetItem.MediaItemID=MediaItem.ID
            INNER JOIN SourceItem ON SourceItem.ID=SourceItemID
            INNER JOIN AssetItemTODLI ON AssetItemTODLI.AssetItemTodLimitIn = AssetItem.AssetItemTodLimitIn
            WHERE AssetItem.Status = @3
            AND AssetItem.AssetItemTodLimitOut is not null
            AND AssetItem.AssetItemTodLimitIn>@1
            AND (RetryCounter IS NULL OR RetryCounter<@2)
            AND AssetItem.OperationAskedFrom=@4
";

          // Binding order: the threshold's database value to @1, int 3 to @2, byte 4 to @3 and
          // byte 1 to @4. A null _todLimitInGreaterThan throws on ToDB and ends as NOT_OK.
          ReturnCode ret = TheDB.Select(ref dataReader, sqlQuery,
              new object[] { _todLimitInGreaterThan.ToDB(), 3
                        ,(byte)4 , (byte)1  });
          if (ret == ReturnCode.OK)
          {
            List<IDAAssetItemLimitDuration> retList = new List<IDAAssetItemLimitDuration>();
            while (dataReader.Read())
            {
              IDAAssetItemLimitDuration data = FactoryPrivate.Instance.CreateIDAAssetItemLimitDuration();
              // The TimeCode is built from the VideoFormat byte in column 5 first, or as a default
              // TimeCode when that is null, and only then receives LimitDuration from column 0
              // through SetIRQ; doing it the other way round would replace the set value with a
              // fresh object.
              if (!dataReader.IsDBNull(5))
                data.LimitDuration = new TimeCode(dataReader.GetByte(5));
              else data.LimitDuration = new TimeCode();

              // A null LimitDuration leaves the TimeCode as constructed from the format alone.
              if (!dataReader.IsDBNull(0))
                data.LimitDuration.SetIRQ((UInt32)dataReader.GetInt32(0));

              if (!dataReader.IsDBNull(1))
                data.SourceItemID = dataReader.GetInt32(1);

              if (!dataReader.IsDBNull(2))
                data.SourceID = dataReader.GetInt32(2);

              if (!dataReader.IsDBNull(3))
                data.Name = dataReader.GetString(3);

              // ID is read with GetInt32 and no DBNull test; a null there throws and the whole
              // call ends as NOT_OK.
              data.ID = dataReader.GetInt32(4);

              retList.Add(data);
            }
            // An empty result set gives OK with an empty list, not null.
            return new ReturnCodeGeneric<List<IDAAssetItemLimitDuration>>(ReturnCode.OK, retList);
          }
        }
      }
      catch (Exception TheExc)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
      }
      finally
      {
        try
        {
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }
          if (TheDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(TheDB);
            TheDB = null;
          }
        }
        catch (Exception TheExc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
        }
      }
      return new ReturnCodeGeneric<List<IDAAssetItemLimitDuration>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Returns items with the given ClipLouthID, Status 1 and Type whose LsmSerialNum is either
    /// _lsmSerialNum or one that XTNotifyClip lists against _notifiedClipSerialNum, optionally
    /// limited to _maxResultsCount rows.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAssetItemInfo>> GetInfo(string _clipLouthID, uint _lsmSerialNum, uint _notifiedClipSerialNum, CIPRemoteConstants.AssetItemType _type, int? _maxResultsCount = null)
    {
      IInfraRemoteDb TheDB = null;
      SqlDataReader dataReader = null;

      try
      {
        TheDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetInfo", m_LogType);
        if (TheDB.Status == InfraEnumStatus.CONNECTED)
        {
          // When _maxResultsCount has a value its number is formatted in as "TOP n", so 20 gives
          // "SELECT TOP 20 ai.LsmSerialNum, …"; otherwise the column list follows SELECT directly.
          string sqlQuery =
              string.Format(@"
            SELECT {0} ai.LsmSerialNum, ai.LsmID, ai.Camera, mi.LouthID, ai.Name
            FROM AssetItem ai
            INNER JOIN MediaItem mi ON ai.MediaItemID = mi.ID
            WHERE ai.ClipLouthID = @1
              AND ai.Status= @2
              AND
              (
                ai.LsmSerialNum = @3
                OR ai.LsmSerialNum IN (SELECT XTNotifyClipSN FROM XTNotifyClip WHERE XTNotifiedClipSN = @4)
              )
              AND ai.Type = @5
          ",
                           _maxResultsCount.HasValue ? "TOP " + _maxResultsCount.Value : string.Empty);

          // The unsigned serial numbers are cast to int before binding, so in the default
          // unchecked context values above Int32.MaxValue become negative; _type is bound as the
          // enum value itself.
          ReturnCode ret = TheDB.Select(ref dataReader, sqlQuery,
              new object[] { _clipLouthID, (byte)1, (int)_lsmSerialNum, (int)_notifiedClipSerialNum, _type});
          if (ret == ReturnCode.OK)
          {
            List<IDAAssetItemInfo> ais = new List<IDAAssetItemInfo>();
            // Only the first character of Camera is used as the channel id; an empty string throws
            // IndexOutOfRangeException and a null column throws on GetString, each caught and
            // turned into NOT_OK for the whole call.
            while (dataReader.Read())
              ais.Add(FactoryPrivate.Instance.CreateAssetItemInfo(dataReader.GetString(2)[0], // Channel id
                                                                  dataReader.GetInt16(1), // Lsm Id
                                                                  (UInt32)dataReader.GetInt32(0), // Lsm serial number
                                                                  dataReader.GetString(4), // Name
                                                                  dataReader.GetString(3))); // Clip Louth Id

            return new ReturnCodeGeneric<List<IDAAssetItemInfo>>(ReturnCode.OK, ais);
          }
        }
      }
      catch (Exception TheExc)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
      }
      finally
      {
        try
        {
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }
          if (TheDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(TheDB);
            TheDB = null;
          }
        }
        catch (Exception TheExc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
        }
      }
      return new ReturnCodeGeneric<List<IDAAssetItemInfo>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Select the data declare in IDAAssetItemIDLsmSerialNumNum for a given source Assetitem's ID.
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<IDAIDLsmSerialNumNum> GetSourceAssetItem(int _id)
    {
      IInfraRemoteDb TheDB = null;
      SqlDataReader dataReader = null;

      try
      {
        TheDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSourceAssetItem", m_LogType);
        if (TheDB.Status == InfraEnumStatus.CONNECTED)
        {
          // Walks from the AssetItem with ID @1 to its MediaItem and SourceItem, then picks an
          // AssetItem with LsmID 0 and Online @2 whose MediaItem belongs to that same SourceItem.
          // The nested "=" subqueries yield null when @1 matches no item, so no row comes back;
          // TOP 1 has no ORDER BY, so with several candidates any one may be chosen.
          string sqlQuery =
              @"
            SELECT TOP 1 AssetItem.ID, SourceItem.LsmSerialNum, SourceItem.Num
            FROM SourceItem, AssetItem
            WHERE SourceItem.ID =
            (
              SELECT SourceItemID
              FROM MediaItem
              WHERE ID =
              (
                SELECT MediaItemID
                FROM AssetItem
                WHERE ID = @1
              )
            )
            AND AssetItem.LsmID = 0
            AND AssetItem.Online = @2
            AND AssetItem.MediaItemID IN
            (
              SELECT ID
              FROM MediaItem
              WHERE SourceItemID = SourceItem.ID
            )
          ";

          // @1 is the given ID and @2 the Online value 1.
          ReturnCode ret = TheDB.Select(ref dataReader, sqlQuery,
                                       new object[] {_id, (byte)1});
          if (ret == ReturnCode.OK)
          {
            // When no row matches the result is OK with a null value, which differs from a failure
            // only by its return code.
            IDAIDLsmSerialNumNum ais = null;
            if (dataReader.Read())
            {
              ais = FactoryPrivate.Instance.CreateIDAIDLsmSerialNumNum();
              ais.ID = dataReader.GetInt32(0);
              // LsmSerialNum and Num keep the object's defaults when their columns are null; the
              // serial number is read as Int32 and cast to UInt32.
              if (!dataReader.IsDBNull(1)) ais.LsmSerialNum = (UInt32) dataReader.GetInt32(1);
              if (!dataReader.IsDBNull(2)) ais.Num = dataReader.GetByte(2);
            }
            return new ReturnCodeGeneric<IDAIDLsmSerialNumNum>(ReturnCode.OK, ais);
          }
        }
      }
      catch (Exception TheExc)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
      }
      finally
      {
        try
        {
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }
          if (TheDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(TheDB);
            TheDB = null;
          }
        }
        catch (Exception TheExc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
        }
      }
      return new ReturnCodeGeneric<IDAIDLsmSerialNumNum>(ReturnCode.NOT_OK, null);
    }

    public ReturnCodeGeneric<Int32> GetSourceAssetItemIdForMakeReal(Int32 _id)
    {
      IInfraRemoteDb TheDB = null;
      // The preset -1 result is what the caller receives when the handle is not connected or an
      // exception is logged.
      var retval = new ReturnCodeGeneric<Int32>(-1);

      try
      {
        TheDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSourceAssetItemIdForMakeReal", m_LogType);
        if (TheDB.Status == InfraEnumStatus.CONNECTED)
        {
          // The item's SourceAssetItemID comes back only when an AssetItem with that ID still
          // exists; otherwise the query yields no row.
          String sqlQuery =
              @"Select SourceAssetItemID
                  from assetitem as ai2
                  where ID = @1 and exists(select 0 from assetitem  WHERE ID = ai2.SourceAssetItemID)";
          // Scalar<Int32> replaces the preset result with its own code and value.
          retval = TheDB.Scalar<Int32>(sqlQuery, new object[] { _id });
        }
      }
      catch (Exception TheExc)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
      }
      finally
      {
        try
        {
          if (TheDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(TheDB);
            TheDB = null;
          }
        }
        catch (Exception TheExc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
        }
      }
      return retval;
    }

    /// <summary>
    /// Return the IDs of all Assetitems whose Status >= 128 for a given LSM Serial number
    /// </summary>
    /// <param name="_serialNumber">LSM Serial number to search for. if NULL search for NULL Lsm serial number</param>
    /// <param name="_maxResultsCount"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<List<Int32>> GetIDOfDeletedClip(UInt32? _serialNumber = null, int? _maxResultsCount = null)
    {
      IInfraRemoteDb TheDB = null;
      SqlDataReader dataReader = null;

      try
      {
        TheDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDOfDeletedClip", m_LogType);
        if (TheDB.Status == InfraEnumStatus.CONNECTED)
        {
          // Built in three parts: an optional TOP count formatted into the text, the Status
          // threshold, and either an equality on LsmSerialNum or an IS NULL test. For serial 42
          // and a limit of 10 the SQL reads "SELECT TOP 10 ID FROM AssetItem WITH (NOLOCK) WHERE
          // Status >= @1 AND LsmSerialNum = @2".
          StringBuilder sqlQuery = new StringBuilder("SELECT");
          if (_maxResultsCount != null)
            sqlQuery.AppendFormat(" TOP {0}", _maxResultsCount.Value);

          // WITH (NOLOCK) reads without taking shared locks, so rows from uncommitted transactions
          // can appear in the result.
          sqlQuery.Append(" ID FROM AssetItem WITH (NOLOCK) WHERE Status >= @1 AND LsmSerialNum");

          // A null serial number selects rows whose LsmSerialNum is NULL; @2 is still bound to 0
          // but the SQL does not use it.
          if (_serialNumber != null)
            sqlQuery.Append(" = @2");
          else
            sqlQuery.Append(" IS NULL");

          // @1 is bound to 128, so only items with Status 128 or more are returned; a non-null
          // serial is cast from uint to int.
          ReturnCode ret = TheDB.Select(ref dataReader, sqlQuery.ToString(),
              new object[] { 128, _serialNumber != null ? (int)_serialNumber.Value : 0 });
          if (ret == ReturnCode.OK)
          {
            List<int> retList = new List<int>();
            while (dataReader.Read())
              retList.Add(dataReader.GetInt32(0));

            // An empty result gives OK with an empty list; only a failure returns NOT_OK with
            // null.
            return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, retList);
          }
        }
      }
      catch (Exception TheExc)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
      }
      finally
      {
        try
        {
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }
          if (TheDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(TheDB);
            TheDB = null;
          }
        }
        catch (Exception TheExc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, TheExc);
        }
      }
      return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
    }

    #endregion
  }
}
