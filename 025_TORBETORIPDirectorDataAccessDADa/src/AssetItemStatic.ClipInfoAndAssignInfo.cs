/*
 * Read-only lookups on the AssetItem table that return their results wrapped in ReturnCodeGeneric,
 * which carries both a status code and a value. A typical method gets a remote database handle,
 * checks that it is CONNECTED, runs a parameterized SELECT, and copies the first row (or, in one
 * method, every row) into an interface object built by a factory. Parameters are passed
 * positionally and bind to @1, @2 and so on in the SQL. Methods that accept an IDADBTransaction
 * reuse its connection and leave it open, while the other paths create their own handle and
 * destroy it in finally. Exceptions are logged and turned into a NOT_OK code instead of being
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal partial class AssetItemStatic : IDAAssetItemStatic
  {
    #region IDAAssetItemStatic Members

    /// <summary>
    /// Fills the passed _liveBitInfo in place from the AssetItem row whose ClipLouthID equals its
    /// ClipUmID and whose Status is 1. Fields are only overwritten when a row is found, and a
    /// missing row still returns OK with true, so callers cannot tell "no match" from the return
    /// value alone.
    /// </summary>
    public ReturnCodeGeneric<bool> GetClipInformation(IDALiveBitInfo _liveBitInfo)
    {
      SqlDataReader sqlDataReader = null;

      // Starts as NOT_OK and false, so the exception path and any early exit report failure unless
      // a later step overwrites them.
      ReturnCodeGeneric<bool> returnCodeGeneric = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
      IInfraRemoteDb iIPRemoteDB = null;
      try
      {
        iIPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipInformation", m_LogType);
        if (iIPRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          const string l_sqlSelect = "SELECT " +
                                        "Name, VarID, LsmID, Camera, LsmNum" +
                                     " FROM AssetItem " +
                                     "WHERE (ClipLouthID = @1) AND (Status = @2)";

          // ClipUmID binds to @1 and the literal 1 binds to @2. If the Select fails, the method
          // returns at once, and finally still closes the reader and destroys the handle.
          if (iIPRemoteDB.Select(ref sqlDataReader, l_sqlSelect, _liveBitInfo.ClipUmID, 1) == ReturnCode.OK)
          {
            if (sqlDataReader.Read())
            {
              // Name is read without an IsDBNull check, so a NULL Name throws, the catch logs it,
              // and the call returns NOT_OK.
              _liveBitInfo.ClipName = sqlDataReader.GetString(0).Trim();
              if (!sqlDataReader.IsDBNull(1)) _liveBitInfo.ClipVarID = sqlDataReader.GetString(1).Trim();

              // ClipLsmID is composed only when LsmID, Camera and LsmNum are all non-NULL.
              // Otherwise any earlier value on _liveBitInfo is left as it was.
              if (!(sqlDataReader.IsDBNull(2) || sqlDataReader.IsDBNull(3) || sqlDataReader.IsDBNull(4)))
              {
                // LsmID is padded to three digits, Camera is trimmed, then a slash and LsmNum
                // padded to two digits are appended. For example, LsmID 7, Camera "B " and LsmNum
                // 3 give "007B/03". GetInt16 and GetByte require those columns to be smallint and
                // tinyint.
                _liveBitInfo.ClipLsmID = sqlDataReader.GetInt16(2).ToString("000") + sqlDataReader.GetString(3).Trim() + '/' + sqlDataReader.GetByte(4).ToString("00");
              }
            }

            // Set whether or not Read found a row, because success here only means the query
            // itself ran.
            returnCodeGeneric.ReturnCode = ReturnCode.OK;
            returnCodeGeneric.ReturnValue = true;
          }
          else
          {
            returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK;
            return returnCodeGeneric;
          }
          // The reader is closed and nulled here, so the null check in finally does not close it a
          // second time.
          sqlDataReader.Close();
          sqlDataReader = null;
        }
        else
        {
          // With no connection, the value stays false and the code tells the caller that the
          // database was unreachable rather than that the query failed.
          returnCodeGeneric.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK; }
      finally
      {
        try
        {
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
          if (iIPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIPRemoteDB);
            iIPRemoteDB = null;
          }
        }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }

      return returnCodeGeneric;
    }

    /// <summary>
    /// Looks up one AssetItem by LSM serial number, LsmID and camera, optionally narrowed by type
    /// and online status, and returns its ID together with the PrimaryType of its parent Asset. The
    /// result starts as ID 0 with UNKNOWN, so when no row matches, those defaults come back
    /// alongside the Select's code.
    /// </summary>
    public ReturnCodeGeneric<IDAAssetItemIDPrimaryTypeTCSource> GetPrimaryType(uint _lsmSerialNum, int _lsmID, char _cam, CIPRemoteConstants.AssetItemType? _assetItemType = null, CIPRemoteConstants.OnlineStatus? _status = null)
    {
      IDAAssetItemIDPrimaryTypeTCSource id = new AssetItemIDPrimaryTypeTCSource()
      {
        ID = 0,
        PrimaryTypeTCSource = CIPRemoteConstants.TC_PRIMARY.UNKNOWN
      };

      IInfraRemoteDb iIPRemoteDB = null;
      SqlDataReader sqlDataReader = null;
      try
      {
        iIPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPrimaryType", m_LogType);

        String sqlSelect = @"
          SELECT TOP 1 AssetItem.ID, Asset.PrimaryType
          FROM Asset
          INNER JOIN AssetItem ON AssetItem.AssetID = Asset.ID
          WHERE LsmSerialNum = @1
          AND LsmID = @2
          AND Camera = @3
        ";

        // Each optional filter is appended only when its argument has a value. The argument list
        // below always supplies @4 and @5, using 0 when a filter is absent, so parameter positions
        // stay fixed whichever filters are used.
        if (_assetItemType.HasValue) sqlSelect += " AND Type = @4 ";
        if (_status.HasValue) sqlSelect += " AND Online = @5 ";

        // The uint serial number is cast to Int32 in an unchecked context, so large values wrap.
        // For example, 3000000000 is sent as -1294967296, which matches how GetIDLsmExAssetID
        // casts the stored int back to uint.
        ReturnCode returnCode = iIPRemoteDB.Select(ref sqlDataReader, sqlSelect, (Int32)_lsmSerialNum,
                                                                                 _lsmID,
                                                                                 _cam,
                                                                                 _assetItemType.HasValue ? (byte)_assetItemType.Value : 0,
                                                                                 _status.HasValue ? (int)_status.Value : 0);
        // The status comes straight from Select, and the value starts as the default id object.
        // The reader is then read whatever that status is.
        ReturnCodeGeneric<IDAAssetItemIDPrimaryTypeTCSource> returnValue = new ReturnCodeGeneric<IDAAssetItemIDPrimaryTypeTCSource>(
          returnCode, id);

        // If Select left the reader null, Read throws, the catch logs it, and execution falls
        // through to the NOT_OK return at the end.
        if (sqlDataReader.Read())
        {
          id.ID = sqlDataReader.GetInt32(0);
          // PrimaryType is read as a tinyint and cast directly to TC_PRIMARY, with no range check.
          id.PrimaryTypeTCSource = (CIPRemoteConstants.TC_PRIMARY)sqlDataReader.GetByte(1);
          returnValue.ReturnValue = id;
        }

        // Returning inside try still runs finally, so the reader and handle are released on the
        // success path too.
        return returnValue;
      }
      catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      finally
      {
        try
        {
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
          if (iIPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIPRemoteDB);
            iIPRemoteDB = null;
          }
        }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }

      // Reached only after an exception. It returns NOT_OK with id holding its defaults or
      // whatever fields were set before the failure.
      return new ReturnCodeGeneric<IDAAssetItemIDPrimaryTypeTCSource>(ReturnCode.NOT_OK, id);
    }

    /// <summary>
    /// Returns the LSM identifiers and AssetID of an AssetItem found by its ID, but only if it is
    /// ONLINE. ReturnValue stays null when no row matches, even though the code is OK.
    /// </summary>
    public ReturnCodeGeneric<IDAIDLsmExAssetID> GetIDLsmExAssetID(int _id)
    {
      string sqlSelect = string.Empty;
      IInfraRemoteDb iIPRemoteDB = null;
      ReturnCodeGeneric<IDAIDLsmExAssetID> returnCodeGenericIDLsmExAssetID = new ReturnCodeGeneric<IDAIDLsmExAssetID>(ReturnCode.NOT_OK, null);
      SqlDataReader sqlDataReader = null;
      try
      {
        iIPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDLsmExAssetID", m_LogType);
        if (iIPRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sqlSelect = "SELECT LsmSerialNum,LsmID,Camera, AssetID FROM AssetItem WHERE ID = @1 AND Online=@2";
          returnCodeGenericIDLsmExAssetID.ReturnCode = iIPRemoteDB.Select(ref sqlDataReader, sqlSelect, _id, CIPRemoteConstants.OnlineStatus.ONLINE);
          if (returnCodeGenericIDLsmExAssetID == ReturnCode.OK)
          {
            // The result object is created before Read but attached to ReturnValue only when a row
            // exists.
            IDAIDLsmExAssetID idLsmExAssetID = FactoryPrivate.Instance.CreateIDLsmExAssetID();
            if (sqlDataReader.Read())
            {
              idLsmExAssetID.IDLSMEx = DAFactory.Instance.CreateInstance<IDAIDLSMEx>("GetIDLsmExAssetID");
              // Each LSM part is set only for a non-NULL column, leaving the IDLSMEx default
              // otherwise. The stored signed int is cast back to uint, so -1294967296 becomes
              // 3000000000.
              if (!sqlDataReader.IsDBNull(0))
                idLsmExAssetID.IDLSMEx.LsmSerialNum.Value = (uint)sqlDataReader.GetInt32(0);
              if (!sqlDataReader.IsDBNull(1))
                idLsmExAssetID.IDLSMEx.LsmID.Value = sqlDataReader.GetInt16(1);
              // Camera keeps only the first character of the string, so an empty string throws
              // IndexOutOfRangeException and ends as NOT_OK.
              if (!sqlDataReader.IsDBNull(2))
                idLsmExAssetID.IDLSMEx.Camera.Value = sqlDataReader.GetString(2)[0];
              // AssetID has no NULL check, so a NULL there throws and ends in the catch.
              idLsmExAssetID.AssetID = sqlDataReader.GetInt32(3);
              returnCodeGenericIDLsmExAssetID.ReturnValue = idLsmExAssetID;
            }
          }

          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
        }
        else
        {
          returnCodeGenericIDLsmExAssetID.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        returnCodeGenericIDLsmExAssetID.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
          if (iIPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIPRemoteDB);
            iIPRemoteDB = null;
          }
        }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }

      return returnCodeGenericIDLsmExAssetID;
    }


    // Get Video Format of the asset item
    public ReturnCodeGeneric<IDAIDLsmExVideoFormat> GetIDLsmExVideoFormat(int _id)
    {
      // Follows the same flow as GetIDLsmExAssetID, but filters only on ID with no Online
      // condition, so offline items are returned too.
      string sqlSelect = string.Empty;
      IInfraRemoteDb iIPRemoteDB = null;

      ReturnCodeGeneric<IDAIDLsmExVideoFormat> returnCodeGenericIDLsmExAssetID = new ReturnCodeGeneric<IDAIDLsmExVideoFormat>(ReturnCode.NOT_OK, null);
      SqlDataReader sqlDataReader = null;

      try
      {
        iIPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDLsmExVideoFormat", m_LogType);
        if (iIPRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sqlSelect = "SELECT AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera, AssetItem.VideoFormat FROM AssetItem WHERE AssetItem.ID = @1";

          // Get Value
          returnCodeGenericIDLsmExAssetID.ReturnCode = iIPRemoteDB.Select(ref sqlDataReader, sqlSelect, _id);
          if (returnCodeGenericIDLsmExAssetID == ReturnCode.OK)
          {
            IDAIDLsmExVideoFormat idLsmExAssetID = DAFactory.Instance.CreateIDAIDLsmExVideoFormat("GetIDLsmExVideoFormat");

            if (sqlDataReader.Read())
            {
              idLsmExAssetID.IDLSMEx = DAFactory.Instance.CreateInstance<IDAIDLSMEx>("GetIDLsmExVideoFormat");

              if (!sqlDataReader.IsDBNull(0))
                idLsmExAssetID.IDLSMEx.LsmSerialNum.Value = (uint)sqlDataReader.GetInt32(0);
              if (!sqlDataReader.IsDBNull(1))
                idLsmExAssetID.IDLSMEx.LsmID.Value = sqlDataReader.GetInt16(1);
              if (!sqlDataReader.IsDBNull(2))
                idLsmExAssetID.IDLSMEx.Camera.Value = sqlDataReader.GetString(2)[0];

              // VideoFormat has no NULL check and is read as a tinyint.
              idLsmExAssetID.VideoFormat = sqlDataReader.GetByte(3);
              // Keeps only the low three bits, giving a range of 0 to 7. For example, a stored 11
              // (binary 1011) becomes 3.
              idLsmExAssetID.VideoFormat &= 7;

              returnCodeGenericIDLsmExAssetID.ReturnValue = idLsmExAssetID;

            }
          }

          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
        }
        else
          returnCodeGenericIDLsmExAssetID.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception ex)
      {
        returnCodeGenericIDLsmExAssetID.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
          if (iIPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIPRemoteDB);
            iIPRemoteDB = null;
          }
        }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }

      return returnCodeGenericIDLsmExAssetID;
    }

    /// <summary>
    /// Runs on the caller's transaction, so _transaction must be a non-null PrivateDBTransaction.
    /// The handle belongs to that transaction, which is why finally closes only the reader and
    /// never destroys the connection.
    /// </summary>
    public ReturnCodeGeneric<IDAAssignAssetItemToAssetInfo> GetAssignAssetItemToAssetInfoFromFullPath(IDADBTransaction _transaction, string _fileName)
    {
      string sqlSelect = string.Empty;
      IInfraRemoteDb iIPRemoteDB = null;
      ReturnCodeGeneric<IDAAssignAssetItemToAssetInfo> returnCodeGenericAssetItem = new ReturnCodeGeneric<IDAAssignAssetItemToAssetInfo>(ReturnCode.NOT_OK, null);
      SqlDataReader sqlDataReader = null;
      try
      {
        iIPRemoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        if (iIPRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Only the column is lowercased, so a match depends on _fileName already being
          // lowercase. Any % or _ in it acts as a LIKE wildcard. With TOP 1 and no ORDER BY, which
          // row comes back when several qualify is not defined.
          sqlSelect = "SELECT TOP 1 ID, AssetID, Mode, Owner, Guid FROM AssetItem WHERE MediaItemID IN (SELECT ID FROM MediaItem WHERE LOWER(FullPath) LIKE @1 AND Type=@2)";
          returnCodeGenericAssetItem.ReturnCode = iIPRemoteDB.Select(ref sqlDataReader, sqlSelect, _fileName, (byte)CIPRemoteConstants.AssetItemType.VIDEO);
          if (returnCodeGenericAssetItem == ReturnCode.OK)
          {
            if (sqlDataReader.Read())
            {
              // Mode is cast from a byte to the Mode enum. Owner and Guid have no NULL checks, so
              // a NULL in either throws and the call returns NOT_OK.
              IDAAssignAssetItemToAssetInfo iIPBw_AssignAssetItemToAssetInfo = FactoryPrivate.Instance.CreateAssignAssetItemToAssetInfo();
              iIPBw_AssignAssetItemToAssetInfo.AssetItemID = sqlDataReader.GetInt32(0);
              iIPBw_AssignAssetItemToAssetInfo.OldAssetID = sqlDataReader.GetInt32(1);
              iIPBw_AssignAssetItemToAssetInfo.OldAssetItemMode = (CIPRemoteConstants.Mode)sqlDataReader.GetByte(2);
              iIPBw_AssignAssetItemToAssetInfo.OldOwner = sqlDataReader.GetString(3);
              iIPBw_AssignAssetItemToAssetInfo.AssetItemGuid = sqlDataReader.GetGuid(4);
              returnCodeGenericAssetItem.ReturnValue = iIPBw_AssignAssetItemToAssetInfo;
            }
          }
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
        }
        else
        {
          returnCodeGenericAssetItem.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        returnCodeGenericAssetItem.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
        }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }

      return returnCodeGenericAssetItem;
    }

    /// <summary>
    /// Passes a null transaction, so the full overload opens and destroys its own connection.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAssignAssetItemToAssetInfo>> GetAssignAssetItemToAssetInfoFromClipInfo(int _jobDestUserNb, short _jobDestClipNb, char _jobDestCam, string _jobDestLouthID)
    {
      return GetAssignAssetItemToAssetInfoFromClipInfo(null, _jobDestUserNb, _jobDestClipNb, _jobDestCam, _jobDestLouthID);
    }

    /// <summary>
    /// Collects every online video AssetItem that matches the clip coordinates and Louth ID. When
    /// none match, ReturnValue is an empty list with OK. It stays null when the query fails or
    /// there is no connection.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAssignAssetItemToAssetInfo>> GetAssignAssetItemToAssetInfoFromClipInfo(IDADBTransaction _transaction, int _jobDestUserNb, short _jobDestClipNb, char _jobDestCam, string _jobDestLouthID)
    {
      string sqlSelect = string.Empty;
      IInfraRemoteDb iIPRemoteDB = null;
      ReturnCodeGeneric<List<IDAAssignAssetItemToAssetInfo>> returnCodeGenericAssetItem = new ReturnCodeGeneric<List<IDAAssignAssetItemToAssetInfo>>(ReturnCode.NOT_OK, null);
      SqlDataReader sqlDataReader = null;
      List<IDAAssignAssetItemToAssetInfo> iIPBw_AssignAssetItemToAssetInfoList = new List<IDAAssignAssetItemToAssetInfo>();
      try
      {
        // A supplied transaction's connection is reused, so this read sees that transaction's
        // uncommitted changes. Otherwise a new handle is created and owned by this call.
        if (_transaction != null)
        {
          iIPRemoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }
        else
        {
          iIPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfo", m_LogType);
        }

        if (iIPRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sqlSelect = "SELECT ID, AssetID, Mode, Owner, Guid FROM AssetItem WHERE LsmNum=@1 AND LsmID=@2 AND Camera=@3 AND Online=@4 AND Type=@5 AND ClipLouthID=@6";
          // Arguments bind in order: the user number to LsmNum, the clip number to LsmID, then
          // camera, ONLINE and VIDEO as bytes, then the Louth ID. Reordering either this list or
          // the SQL breaks the match.
          returnCodeGenericAssetItem.ReturnCode = iIPRemoteDB.Select(ref sqlDataReader, sqlSelect, _jobDestUserNb, _jobDestClipNb, _jobDestCam, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, (byte)CIPRemoteConstants.AssetItemType.VIDEO, _jobDestLouthID);
          if (returnCodeGenericAssetItem == ReturnCode.OK)
          {
            while (sqlDataReader.Read())
            {
              IDAAssignAssetItemToAssetInfo iIPBw_AssignAssetItemToAssetInfo = FactoryPrivate.Instance.CreateAssignAssetItemToAssetInfo();
              iIPBw_AssignAssetItemToAssetInfo.AssetItemID = sqlDataReader.GetInt32(0);
              iIPBw_AssignAssetItemToAssetInfo.OldAssetID = sqlDataReader.GetInt32(1);
              iIPBw_AssignAssetItemToAssetInfo.OldAssetItemMode = (CIPRemoteConstants.Mode)sqlDataReader.GetByte(2);
              iIPBw_AssignAssetItemToAssetInfo.OldOwner = sqlDataReader.GetString(3);
              iIPBw_AssignAssetItemToAssetInfo.AssetItemGuid = sqlDataReader.GetGuid(4);
              iIPBw_AssignAssetItemToAssetInfoList.Add(iIPBw_AssignAssetItemToAssetInfo);
            }
            // Assigned even when the loop added nothing, which is what makes "no match" come back
            // as an empty list rather than null.
            returnCodeGenericAssetItem.ReturnValue = iIPBw_AssignAssetItemToAssetInfoList;
          }
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
        }
        else
        {
          returnCodeGenericAssetItem.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        returnCodeGenericAssetItem.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
          // Only a handle this call created is destroyed. A transaction's connection must stay
          // open for the caller's later statements and its commit.
          if (_transaction == null && iIPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIPRemoteDB);
            iIPRemoteDB = null;
          }
        }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }

      return returnCodeGenericAssetItem;
    }

    /// <summary>
    /// Passes a null transaction, so the full overload uses a private connection.
    /// </summary>
    public ReturnCodeGeneric<IDAAssetItem> GetAssignAssetItemToAssetInfoFromAssetItemGuid(Guid _assetItemGuid)
    {
      return GetAssignAssetItemToAssetInfoFromAssetItemGuid(null, _assetItemGuid);
    }

    /// <summary>
    /// Finds an AssetItem by its Guid and fills a private AssetItem object from the selected
    /// columns. ReturnValue stays null when no row matches, even though the code is OK.
    /// </summary>
    public ReturnCodeGeneric<IDAAssetItem> GetAssignAssetItemToAssetInfoFromAssetItemGuid(IDADBTransaction _transaction, Guid _assetItemGuid)
    {
      string sqlSelect = string.Empty;
      IInfraRemoteDb iIPRemoteDB = null;
      ReturnCodeGeneric<IDAAssetItem> returnCodeGenericAssetItem = new ReturnCodeGeneric<IDAAssetItem>(ReturnCode.NOT_OK, null);
      SqlDataReader sqlDataReader = null;
      IDAPrivateAssetItem iDAPrivateAssetItem = null;
      try
      {
        if (_transaction != null)
        {
          iIPRemoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }
        else
        {
          iIPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssignAssetItemToAssetInfoFromAssetItemGuid", m_LogType);
        }
        if (iIPRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sqlSelect = "SELECT TOP 1 Mode, VarID, ClipLouthID, LsmID,LsmSerialNum, Camera, ClipMaterialID, LsmNum, DisplayLsmKey, SortLsmKey1 FROM AssetItem WHERE Guid=@1";
          returnCodeGenericAssetItem.ReturnCode = iIPRemoteDB.Select(ref sqlDataReader, sqlSelect, _assetItemGuid);
          if (returnCodeGenericAssetItem == ReturnCode.OK)
          {
            iDAPrivateAssetItem = FactoryPrivate.Instance.CreateAssetItem();

            if (sqlDataReader.Read())
            {
              // The reader, positioned on the row, is handed to SetFieldValue, so the column list
              // in the SELECT above is exactly what that method has to work with.
              iDAPrivateAssetItem.SetFieldValue(sqlDataReader, true);
              returnCodeGenericAssetItem.ReturnValue = iDAPrivateAssetItem;
            }
          }
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
        }
        else
        {
          returnCodeGenericAssetItem.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        returnCodeGenericAssetItem.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
        }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
        // A separate try from the reader cleanup, so an exception while closing the reader does
        // not stop the connection from being destroyed.
        try
        {
          if (_transaction == null && iIPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIPRemoteDB);
            iIPRemoteDB = null;
          }
        }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }

      return returnCodeGenericAssetItem;
    }

    /// <summary>
    /// Passes a null transaction, so the full overload opens and destroys its own connection.
    /// </summary>
    public ReturnCodeGeneric<IDAAssetItemIDVarID> GetAssetItemIDVarID(int _assetID, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.Mode _mode)
    {
      return GetAssetItemIDVarID(null, _assetID, _type, _mode);
    }

    /// <summary>
    /// Returns the ID and VarID of one AssetItem of the given asset that has the requested type and
    /// mode. VarID is left at the object's default when it is NULL, and ReturnValue stays null when
    /// no row matches.
    /// </summary>
    public ReturnCodeGeneric<IDAAssetItemIDVarID> GetAssetItemIDVarID(IDADBTransaction _transaction, int _assetID, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.Mode _mode)
    {
      string sqlSelect = string.Empty;
      IInfraRemoteDb iIPRemoteDB = null;
      ReturnCodeGeneric<IDAAssetItemIDVarID> returnCodeGenericAssetItemIDVarID = new ReturnCodeGeneric<IDAAssetItemIDVarID>(ReturnCode.NOT_OK, null);
      SqlDataReader sqlDataReader = null;
      try
      {
        if (_transaction != null)
        {
          iIPRemoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }
        else
        {
          iIPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDVarID", m_LogType);
        }
        if (iIPRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sqlSelect = "SELECT TOP 1 ID, VarID FROM AssetItem WHERE AssetID=@1 AND Type=@2 AND Mode=@3";
          // Type and Mode are cast to byte to match @2 and @3, and TOP 1 keeps only one row when
          // several items share them.
          returnCodeGenericAssetItemIDVarID.ReturnCode = iIPRemoteDB.Select(ref sqlDataReader, sqlSelect, _assetID, (byte)_type, (byte)_mode);
          if (returnCodeGenericAssetItemIDVarID == ReturnCode.OK)
          {
            IDAAssetItemIDVarID idAssetItemIDVarID = FactoryPrivate.Instance.CreateAssetItemIDVarID();
            if (sqlDataReader.Read())
            {
              idAssetItemIDVarID.ID = sqlDataReader.GetInt32(0);
              if (!sqlDataReader.IsDBNull(1))
                idAssetItemIDVarID.VarID = sqlDataReader.GetString(1);
              returnCodeGenericAssetItemIDVarID.ReturnValue = idAssetItemIDVarID;
            }
          }
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
        }
        else
        {
          returnCodeGenericAssetItemIDVarID.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        returnCodeGenericAssetItemIDVarID.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
          if (_transaction == null && iIPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIPRemoteDB);
            iIPRemoteDB = null;
          }
        }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }
      return returnCodeGenericAssetItemIDVarID;
    }

    /// <summary>
    /// Fetches the parent AssetID of an AssetItem with a single Scalar call, so no reader has to be
    /// managed. There is no transaction overload, so each call opens and destroys its own
    /// connection.
    /// </summary>
    public ReturnCodeGeneric<int?> GetAssetId(int _assetItemId)
    {
      IInfraRemoteDb iIPRemoteDB = null;
      ReturnCodeGeneric<int?> returnCodeGenericAssetID = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      try
      {
        string sqlSelect = "SELECT TOP 1 AssetID FROM AssetItem WHERE ID=@1";

        iIPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetId", m_LogType);
        if (iIPRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Scalar's result replaces the whole default object, so both the code and the value come
          // from it.
          returnCodeGenericAssetID = iIPRemoteDB.Scalar<int?>(sqlSelect.ToString(), _assetItemId);

        }
        else
        {
          returnCodeGenericAssetID.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }


      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // A fresh NOT_OK with a null value replaces anything Scalar had returned before the
        // exception.
        returnCodeGenericAssetID = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      }
      finally
      {
        if (iIPRemoteDB != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(iIPRemoteDB);
          iIPRemoteDB = null;
        }
      }
      return returnCodeGenericAssetID;
    }
    #endregion

  }
}
