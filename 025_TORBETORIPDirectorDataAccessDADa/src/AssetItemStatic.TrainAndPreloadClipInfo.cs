/*
 * Looks up asset item rows for live trains, clip preloading and asset naming, and returns each
 * answer wrapped in a ReturnCodeGeneric that starts as NOT_OK. Most methods follow one path: open
 * a remote database connection through the factory, go on only if its status is CONNECTED, run one
 * query whose @1..@n parameters are bound in argument order, map the row or rows, log any
 * exception and rebuild a NOT_OK result, then close the reader and destroy the connection in
 * finally. GetLiveByCamera differs: it runs its query through a private asset item object's
 * SelectFromDB. The methods share only m_LogType, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal partial class AssetItemStatic : IDAAssetItemStatic
   {
      /// Purpose: Test if a train associated to the given lsm is still active in the database
      /// Explanation: 
      /// <param name="_LsmSerialNum"></param>
      /// <param name="_Camera"></param>
      /// <returns>Indicate if the train is still active</returns>
      public ReturnCodeGeneric<bool> TestIfTrainIsStillActive(uint _LsmSerialNum, Char _Camera)
      {
         // This default of NOT_OK and false is what the caller gets when the connection is not
         // CONNECTED, because that branch never touches it.
         ReturnCodeGeneric<bool> l_ReturnCode = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
         IInfraRemoteDb l_Rdb = null;
         try
         {
            // Each call opens its own connection, and the finally block destroys it on every path,
            // so nothing stays open between calls.
            l_Rdb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
            if (l_Rdb.Status == InfraEnumStatus.CONNECTED)
            {
               // The query returns the constant 1 for the first matching row, or no row at all.
               // The join to Asset means that an item whose AssetID has no Asset row does not
               // count. LsmID=0 limits the match to items stored with that LSM id.
               string l_sqlCmd = "SELECT TOP 1 1 FROM AssetItem, Asset WHERE AssetItem.AssetID=Asset.ID AND AssetItem.LsmID=0 AND AssetItem.LsmSerialNum=@1 AND AssetItem.Camera=@2 AND AssetItem.Online=@3 AND AssetItem.Type = @4";
               // The serial number is cast to int. In the default unchecked context a uint above
               // int.MaxValue wraps, so 3000000000 is sent as -1294967296.
               ReturnCodeGeneric<int?> l_AssetType = l_Rdb.Scalar<int?>(l_sqlCmd, (int)_LsmSerialNum, _Camera.ToString(), 1, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemType.LIVE);
               // Only the code is copied here; the value is set below and only when the query
               // succeeded.
               l_ReturnCode.ReturnCode = l_AssetType.ReturnCode;
               if (l_ReturnCode == ReturnCode.OK)
               {
                  // A successful query with no row gives a null int?, so HasValue is false: the
                  // train is reported as not active, with an OK code.
                  l_ReturnCode.ReturnValue = l_AssetType.ReturnValue.HasValue;
               }
            }
         }
         catch (Exception _ex)
         {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            // The whole result is rebuilt, so a code already copied from the query is dropped and
            // the caller sees NOT_OK and false.
            l_ReturnCode = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
         }
         finally
         {
            // Cleanup has its own try, so a failure in Destroy is only logged and neither replaces
            // the result nor escapes the method.
            try
            {
               if (l_Rdb != null)
               {
                  InfraFactoryDataAccess.Instance.Destroy(l_Rdb);
                  l_Rdb = null;
               }
            }
            catch (Exception _ex)
            {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
         }

         return l_ReturnCode;
      } // TestIfTrainIsStillActive

      /// Purpose: Retrieve the Video Asset 
      /// Explanation: 
      /// <param name="_LsmID">LSM id</param>
      /// <param name="_Camera">Sdi channel</param>
      /// <param name="_LsmSerialNum">Lsm serial number</param>
      /// <param name="_CurrentUserManager">Current user manager current user id</param>
      /// <returns>Video Asset data</returns>
      public ReturnCodeGeneric<IDABorneInOutLsmSerialNumOnline> GetVideoBorneIn(short _LsmID, Char _Camera, uint _LsmSerialNum, IDAUserManager _CurrentUserManager)
      {
         // The reader is declared outside the try so that finally can close it even when Select or
         // the mapping throws.
         SqlDataReader l_Rdr = null;
         ReturnCodeGeneric<IDABorneInOutLsmSerialNumOnline> l_Values = new ReturnCodeGeneric<IDABorneInOutLsmSerialNumOnline>(ReturnCode.NOT_OK, null);
         IInfraRemoteDb l_Rdb = null;
         try
         {
            l_Rdb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
            if (l_Rdb.Status == InfraEnumStatus.CONNECTED)
            {
               // The user manager's AssetItemClause is appended to the WHERE text as it stands. A
               // null _CurrentUserManager therefore throws here, is caught, and gives NOT_OK.
               // DISTINCT merges identical rows, but there is no ORDER BY, so if several different
               // rows match, the one read first is not defined.
               string l_SqlCmd = "select distinct BorneIn, BorneOut, LsmSerialNum, ProtectIN, AssetItemTodLimitIn from AssetItem " +
                                 "where LsmID = @1 and Camera = @2 and LsmSerialNum = @3  and Online= @4 and Type = @5  AND " + _CurrentUserManager.AssetItemClause;

               // The parameters are LsmID, camera, serial number cast to int, Online=1 and the
               // LIVE type cast to int. They bind to @1..@5 in this order.
               l_Values.ReturnCode = l_Rdb.Select(ref l_Rdr, l_SqlCmd, _LsmID, _Camera, (int)_LsmSerialNum, 1, (int)CIPRemoteConstants.AssetItemType.LIVE);

               if (l_Values.ReturnCode == ReturnCode.OK)
               {
                  // Only the first row is mapped. With no row the code stays OK and ReturnValue
                  // stays null, so callers must check both.
                  if (l_Rdr.Read())
                  {
                     IDABorneInOutLsmSerialNumOnline l_Result = new BorneInOutLsmSerialNumOnline();

                     // BorneIn, LsmSerialNum, ProtectIN and the limit column are read with no NULL
                     // check. A NULL in any of them throws, and the call then returns NOT_OK.
                     l_Result.BorneIn = l_Rdr.GetInt32(0);

                     // BorneOut may be NULL; it is then left at whatever
                     // BorneInOutLsmSerialNumOnline starts with.
                     if (!l_Rdr.IsDBNull(1))
                        l_Result.BorneOut = l_Rdr.GetInt32(1);

                     // The cast back to uint undoes the int cast of the parameter, so a stored
                     // -1294967296 comes back as 3000000000.
                     l_Result.LsmSerialNum = (uint)l_Rdr.GetInt32(2);
                     l_Result.ProtectIN = l_Rdr.GetInt32(3);
                     // The 64-bit column is reinterpreted as unsigned before FromDB: a stored -1
                     // would arrive as 18446744073709551615.
                     l_Result.TodLimitIN.FromDB((UInt64)l_Rdr.GetInt64(4));
                     l_Values.ReturnValue = l_Result;
                  }
               }
            }
         }
         catch (Exception _ex)
         {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            // Any partly built result is thrown away; the caller gets NOT_OK and null.
            l_Values = new ReturnCodeGeneric<IDABorneInOutLsmSerialNumOnline>(ReturnCode.NOT_OK, null);
         }
         finally
         {
            // The reader is closed before the connection is destroyed, and each step has its own
            // try, so a failure in one does not skip the other.
            try
            {
               if (l_Rdr != null)
               {
                  l_Rdr.Close();
                  l_Rdr = null;
               }
            }
            catch (Exception _ex)
            {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            try
            {
               if (l_Rdb != null)
               {
                  InfraFactoryDataAccess.Instance.Destroy(l_Rdb);
                  l_Rdb = null;
               }
            }
            catch (Exception _ex)
            {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
         }

         return l_Values;
      }// GetVideoBorneIn 

      /// Purpose: retrieve asset item id in asset of type file which belongs to same channel as stream
      /// Explanation: 
      /// <param name="_streamAssetItemID">asset item id for stream</param>
      /// <returns>ID of asset item with type file</returns>
      public ReturnCodeGeneric<int?> GetAssetItemIdFileFromStream(int _streamAssetItemID)
      {
         // NOT_OK with null is the result when the connection is not CONNECTED.
         ReturnCodeGeneric<int?> l_Values = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
         IInfraRemoteDb l_Rdb = null;

         try
         {
            l_Rdb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
            if (l_Rdb.Status == InfraEnumStatus.CONNECTED)
            {
               // This picks the lowest-ID online file item that shares both asset and Mode with the
               // given item. The given item must itself be of live type, or nothing is found.
               string l_SqlCmd = "SELECT TOP 1 ID FROM AssetItem ai1 WHERE Online=@1 AND Type=@2 AND EXISTS (SELECT 0 FROM AssetItem ai2 WHERE ai1.AssetID=ai2.AssetID AND ai1.Mode=ai2.Mode AND ai2.ID=@3 AND ai2.Type=@4) ORDER BY ID";
               // The whole result, code and value, is replaced by the Scalar result. PASS_BY_TRUE
               // binds to Online, FILE to the wanted type and LIVE to the given item's type.
               // Callers should test HasValue as well as the code, since a successful query can
               // find no file item.
               l_Values = l_Rdb.Scalar<int?>(l_SqlCmd, CIPRemoteConstants.PASS_BY_TRUE, CIPRemoteConstants.ASSETITEM_FILE, _streamAssetItemID, CIPRemoteConstants.ASSETITEM_LIVE);
            }
         }
         catch (Exception _ex)
         {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            l_Values = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
         }
         finally
         {
            try
            {
               if (l_Rdb != null)
               {
                  InfraFactoryDataAccess.Instance.Destroy(l_Rdb);
                  l_Rdb = null;
               }
            }
            catch (Exception _ex)
            {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
         }

         return l_Values;
      } // GetAssetItemIdFileFromStream

      /// Purpose: retrieve asset id and asset item name for each AssetItemID passed in parameter
      /// Explanation: 
      /// <param name="_assetItemIDs">List of AssetItemIDs</param>
      /// <returns>Return a list of {AssetID,AssetItemName}</returns>
      public ReturnCodeGeneric<List<IDAIDName>> GetAssetIDAssetItemName(List<int> _assetItemIDs)
      {
         IInfraRemoteDb l_Rdb = null;
         SqlDataReader l_Rdr = null;

         // The value stays null unless the query succeeds, so only an OK result carries a list.
         ReturnCodeGeneric<List<IDAIDName>> l_Values = new ReturnCodeGeneric<List<IDAIDName>>(ReturnCode.NOT_OK, null);
         try
         {
            // An empty list returns NOT_OK without opening a connection. A null list throws on
            // Count, which is caught and also gives NOT_OK.
            if (_assetItemIDs.Count > 0)
            {
               l_Rdb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetIDAssetItemName", m_LogType);

               if (l_Rdb.Status == InfraEnumStatus.CONNECTED)
               {
                  // The ids are ints, so they are written straight into the IN list: {5,12,7}
                  // gives "ID IN (5,12,7)". Duplicate ids yield one row each, unknown ids yield
                  // nothing, and row order is not defined. The returned list can therefore be
                  // shorter than the input and does not line up with it.
                  string l_SqlCmd = "SELECT AssetID, Name FROM AssetItem WHERE ID IN (" + string.Join(",", _assetItemIDs) + ")";
                  l_Values.ReturnCode = l_Rdb.Select(ref l_Rdr, l_SqlCmd);

                  if (l_Values.ReturnCode == ReturnCode.OK)
                  {
                     // The list is created only after a successful Select, so an OK result with no
                     // matching rows carries an empty list rather than null.
                     l_Values.ReturnValue = new List<IDAIDName>();

                     while (l_Rdr.Read())
                     {
                        String l_AssetName;
                        // A NULL item name is returned as String.Empty, so callers never get a
                        // null name.
                        if (!l_Rdr.IsDBNull(1))
                        {
                           l_AssetName = l_Rdr.GetString(1);
                        }
                        else
                        {
                           l_AssetName = String.Empty;
                        }
                        // Each entry pairs the owning AssetID, not the asset item ID, with the
                        // item's name.
                        l_Values.ReturnValue.Add(FactoryPrivate.Instance.CreateIDName(l_Rdr.GetInt32(0), l_AssetName));
                     }
                  }
               }
               else
               {
                  // Unlike the other methods, this one reports a failed connection with its own
                  // code rather than plain NOT_OK.
                  l_Values.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
               }
            }
            else
            {
               l_Values.ReturnCode = ReturnCode.NOT_OK;
            }
         }
         catch (Exception _ex)
         {
            // Only the code is reset here; ReturnValue is kept, so a list partly filled before the
            // exception can come back alongside NOT_OK.
            l_Values.ReturnCode = ReturnCode.NOT_OK;
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
         }
         finally
         {
            try
            {
               // The reader is closed before the connection that produced it is destroyed.
               if (l_Rdr != null)
               {
                  l_Rdr.Close();
                  l_Rdr = null;
               }
               if (l_Rdb != null)
               {
                  InfraFactoryDataAccess.Instance.Destroy(l_Rdb);
                  l_Rdb = null;
               }
            }
            catch (Exception _ex)
            {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
         }
         return l_Values;
      } // GetAssetIDAssetItemName

      /// Purpose: Get information from the assetitem to preload a clip in MC.
      /// Explanation: 
      /// <param name="_assetItemId">asset item id in data base</param>
      /// <returns>All information from the assetitem which are required to preload a clip in MC.</returns>
      public ReturnCodeGeneric<IDAPreloadClipInfo> GetPreloadClipInfoFromAssetItem(int _assetItemId)
      {
         SqlDataReader l_Rdr = null;
         // NOT_OK with null is returned when the connection is not CONNECTED or the query throws.
         ReturnCodeGeneric<IDAPreloadClipInfo> l_Values = new ReturnCodeGeneric<IDAPreloadClipInfo>(ReturnCode.NOT_OK, null);
         IInfraRemoteDb l_Rdb = null;
         try
         {
            l_Rdb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);

            if (l_Rdb.Status == InfraEnumStatus.CONNECTED)
            {
               // The inner joins require the item to have a MediaItem, an Asset and a Storage row.
               // The item is accepted if its type is CUT, or if it is FILE and some online Storage
               // row with a non-null IpAddress has a SerialNumber equal to the item's
               // LsmSerialNum. The reader below reads columns by position 0 to 20, so any change
               // to this column list must keep that order.
               String l_SqlCmd =
                  "SELECT MediaItem.FullPath, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut, AssetItem.AssetItemTodLimitIn, " +
                  "AssetItem.AssetItemTodLimitOut, AssetItem.AssetItemUserTCIn, AssetItem.AssetItemUserTCOut, AssetItem.AssetItemUserLimitIn, " +
                  "AssetItem.AssetItemUserLimitOut, ProtectIn, AssetItem.Type, AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera, " +
                  "Asset.VideoFormat, AssetItem.ID, Asset.PrimaryType, " +
                  "Storage.SanNearlinePostfix, AssetItem.DiffStatus, AssetItem.IsLight, AssetItem.SourceAssetItemID " +
                  "FROM AssetItem, MediaItem, Asset, Storage " +
                  "WHERE Asset.ID = AssetItem.AssetID " +
                  "AND MediaItem.ID = AssetItem.MediaItemID " +
                  "AND Storage.ID = AssetItem.StorageID " +
                  "AND AssetItem.ID = @1 " +
                  "AND (AssetItem.Type=@2 " +
                  "OR (AssetItem.Type=@3 AND EXISTS(SELECT TOP 1 0 FROM Storage WHERE State=@4 AND IpAddress is not null AND SerialNumber=AssetItem.LsmSerialNum))) ";


               // _assetItemId, CUT, FILE and STOREONLINE bind to @1..@4 in this order.
               l_Values.ReturnCode = l_Rdb.Select(ref l_Rdr, l_SqlCmd, _assetItemId,
                  TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.ASSETITEM_CUT,
                  TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.ASSETITEM_FILE,
                  TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.STOREONLINE);

               // The reader is tested for null as well as the code before Read is called.
               if (l_Rdr != null && l_Values.ReturnCode == ReturnCode.OK)
               {
                  // The filter is on AssetItem.ID, so at most this one row is mapped. With no row
                  // the code is OK and the value stays null.
                  if (l_Rdr.Read())
                  {
                     IDAPreloadClipInfo l_Result = new PreloadClipInfo();

                     // Every nullable column is mapped to null, not to a default, so callers can
                     // tell a missing value from a zero.
                     if (l_Rdr.IsDBNull(0))
                        l_Result.FullPath = null;
                     else
                        l_Result.FullPath = l_Rdr.GetString(0);

                     if (l_Rdr.IsDBNull(1))
                        l_Result.TodTCIn = null;
                     else
                     {
                        // A new TimeCode is built for each present value, and FromDB receives the
                        // raw 64-bit column reinterpreted as unsigned. The same pattern covers all
                        // eight Tod and User in/out and limit columns.
                        l_Result.TodTCIn = new TimeCode();
                        l_Result.TodTCIn.FromDB((UInt64)l_Rdr.GetInt64(1));
                     }

                     if (l_Rdr.IsDBNull(2))
                        l_Result.TodTCOut = null;
                     else
                     {
                        l_Result.TodTCOut = new TimeCode();
                        l_Result.TodTCOut.FromDB((UInt64)l_Rdr.GetInt64(2));
                     }

                     if (l_Rdr.IsDBNull(3))
                        l_Result.TodLimitIn = null;
                     else
                     {
                        l_Result.TodLimitIn = new TimeCode();
                        l_Result.TodLimitIn.FromDB((UInt64)l_Rdr.GetInt64(3));
                     }

                     if (l_Rdr.IsDBNull(4))
                        l_Result.TodLimitOut = null;
                     else
                     {
                        l_Result.TodLimitOut = new TimeCode();
                        l_Result.TodLimitOut.FromDB((UInt64)l_Rdr.GetInt64(4));
                     }

                     if (l_Rdr.IsDBNull(5))
                        l_Result.UserTCIn = null;
                     else
                     {
                        l_Result.UserTCIn = new TimeCode();
                        l_Result.UserTCIn.FromDB((UInt64)l_Rdr.GetInt64(5));
                     }

                     if (l_Rdr.IsDBNull(6))
                        l_Result.UserTCOut = null;
                     else
                     {
                        l_Result.UserTCOut = new TimeCode();
                        l_Result.UserTCOut.FromDB((UInt64)l_Rdr.GetInt64(6));
                     }

                     if (l_Rdr.IsDBNull(7))
                        l_Result.UserLimitIn = null;
                     else
                     {
                        l_Result.UserLimitIn = new TimeCode();
                        l_Result.UserLimitIn.FromDB((UInt64)l_Rdr.GetInt64(7));
                     }

                     if (l_Rdr.IsDBNull(8))
                        l_Result.UserLimitOut = null;
                     else
                     {
                        l_Result.UserLimitOut = new TimeCode();
                        l_Result.UserLimitOut.FromDB((UInt64)l_Rdr.GetInt64(8));
                     }

                     if (l_Rdr.IsDBNull(9))
                        l_Result.ProtectIn = null;
                     else
                        l_Result.ProtectIn = l_Rdr.GetInt32(9);


                     // GetByte reads Type as a byte. A column of any other SQL type would throw,
                     // and the call would return NOT_OK.
                     if (l_Rdr.IsDBNull(10))
                        l_Result.Type = null;
                     else
                        l_Result.Type = l_Rdr.GetByte(10);

                     // A negative stored serial number comes out as a large uint after this cast.
                     if (l_Rdr.IsDBNull(11))
                        l_Result.LsmSerialNum = null;
                     else
                        l_Result.LsmSerialNum = (uint)l_Rdr.GetInt32(11);

                     if (l_Rdr.IsDBNull(12))
                        l_Result.LsmID = null;
                     else
                        l_Result.LsmID = l_Rdr.GetInt16(12);

                     if (l_Rdr.IsDBNull(13))
                        l_Result.Camera = null;
                     else
                        l_Result.Camera = l_Rdr.GetString(13);

                     if (l_Rdr.IsDBNull(14))
                        l_Result.VideoFormat = null;
                     else
                        l_Result.VideoFormat = l_Rdr.GetByte(14);

                     // ID and PrimaryType are read without a NULL check. ID is the filter key, so
                     // it is present in any row that matched. The byte is cast to TC_PRIMARY
                     // without a range check, so any byte value passes through.
                     l_Result.ID = l_Rdr.GetInt32(15);
                     l_Result.PrimaryType = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TC_PRIMARY)l_Rdr.GetByte(16);

                     if (l_Rdr.IsDBNull(17))
                        l_Result.SanNearlinePostfix = null;
                     else
                        l_Result.SanNearlinePostfix = l_Rdr.GetString(17);


                     // DiffStatus is cast from its byte to LsmClipStatus the same way, with no
                     // range check.
                     if (l_Rdr.IsDBNull(18))
                        l_Result.DiffStatus = null;
                     else
                        l_Result.DiffStatus = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.LsmClipStatus)l_Rdr.GetByte(18);

                     // A NULL IsLight is mapped to false rather than left unset.
                     if (l_Rdr.IsDBNull(19))
                        l_Result.IsLight = false;
                     else
                        l_Result.IsLight = l_Rdr.GetBoolean(19);

                     // A NULL SourceAssetItemID becomes -1, so callers must treat -1 as no source
                     // item.
                     if (l_Rdr.IsDBNull(20))
                        l_Result.SourceAssetItemID = -1;
                     else
                        l_Result.SourceAssetItemID = l_Rdr.GetInt32(20);

                     l_Values.ReturnValue = l_Result;
                  }
               }
            }
         }
         catch (Exception _ex)
         {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            // The caller gets a fresh NOT_OK with null; fields mapped before the failure are lost.
            l_Values = new ReturnCodeGeneric<IDAPreloadClipInfo>(ReturnCode.NOT_OK, null);
         }
         finally
         {
            try
            {
               // The reader is closed before the connection is destroyed, each in its own try so
               // both run.
               if (l_Rdr != null)
               {
                  l_Rdr.Close();
                  l_Rdr = null;
               }
            }
            catch (Exception _ex)
            {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            try
            {
               if (l_Rdb != null)
               {
                  InfraFactoryDataAccess.Instance.Destroy(l_Rdb);
                  l_Rdb = null;
               }
            }
            catch (Exception _ex)
            {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
         }

         return l_Values;
      } // GetPreloadClipInfoFromAssetItem

      /// Purpose: Get information from the assetitem to preload a clip in MC.
      /// Explanation: 
      /// <param name="_assetId">asset id in data base</param>
      /// <returns>All information from the assetitem which are required to preload a clip in MC.</returns>
      public ReturnCodeGeneric<IDAPreloadClipInfo> GetPreloadClipInfoFromAsset(int _assetId)
      {
         SqlDataReader l_Rdr = null;
         // NOT_OK with null is returned when the connection is not CONNECTED or the query throws.
         ReturnCodeGeneric<IDAPreloadClipInfo> l_Values = new ReturnCodeGeneric<IDAPreloadClipInfo>(ReturnCode.NOT_OK, null);
         IInfraRemoteDb l_Rdb = null;
         try
         {
            l_Rdb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);

            if (l_Rdb.Status == InfraEnumStatus.CONNECTED)
            {
               // @1 is compared with Asset.ID, so every eligible item of the asset is listed.
               // IsLight and SourceAssetItemID are not selected, so they keep whatever
               // PreloadClipInfo starts with.
               String l_SqlCmd =
                  "SELECT MediaItem.FullPath, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut, AssetItem.AssetItemTodLimitIn, " +
                  "AssetItem.AssetItemTodLimitOut, AssetItem.AssetItemUserTCIn, AssetItem.AssetItemUserTCOut, AssetItem.AssetItemUserLimitIn, " +
                  "AssetItem.AssetItemUserLimitOut, ProtectIn, AssetItem.Type, AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera, " +
                  "Asset.VideoFormat, AssetItem.ID, Asset.PrimaryType, " +
                  "Storage.SanNearlinePostfix, AssetItem.DiffStatus " +
                  "FROM AssetItem, MediaItem, Asset, Storage " +
                  "WHERE Asset.ID = AssetItem.AssetID " +
                  "AND MediaItem.ID = AssetItem.MediaItemID " +
                  "AND Storage.ID = AssetItem.StorageID " +
                  "AND Asset.ID = @1 " +
                  "AND (AssetItem.Type=@2 " +
                  "OR (AssetItem.Type=@3 AND EXISTS(SELECT 0 FROM Storage WHERE State=@4 AND IpAddress is not null AND SerialNumber=AssetItem.LsmSerialNum))) " +
                  "ORDER BY AssetItem.Mode DESC, AssetItem.Type DESC ";


               // Binding matches GetPreloadClipInfoFromAssetItem, except that @1 here is the asset
               // id.
               l_Values.ReturnCode = l_Rdb.Select(ref l_Rdr, l_SqlCmd, _assetId,
                  TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.ASSETITEM_CUT,
                  TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.ASSETITEM_FILE,
                  TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.STOREONLINE);

               if (l_Rdr != null && l_Values.ReturnCode == ReturnCode.OK)
               {
                  // Only the first row is mapped. The ORDER BY makes it the item with the highest
                  // Mode and, among items with equal Mode, the highest Type value. The other
                  // eligible items of the asset are ignored.
                  if (l_Rdr.Read())
                  {
                     // The column positions 0 to 18 match the other preload query, so both methods
                     // map the shared fields in the same way.
                     IDAPreloadClipInfo l_Result = new PreloadClipInfo();

                     if (l_Rdr.IsDBNull(0))
                        l_Result.FullPath = null;
                     else
                        l_Result.FullPath = l_Rdr.GetString(0);

                     if (l_Rdr.IsDBNull(1))
                        l_Result.TodTCIn = null;
                     else
                     {
                        l_Result.TodTCIn = new TimeCode();
                        l_Result.TodTCIn.FromDB((UInt64)l_Rdr.GetInt64(1));
                     }

                     if (l_Rdr.IsDBNull(2))
                        l_Result.TodTCOut = null;
                     else
                     {
                        l_Result.TodTCOut = new TimeCode();
                        l_Result.TodTCOut.FromDB((UInt64)l_Rdr.GetInt64(2));
                     }

                     if (l_Rdr.IsDBNull(3))
                        l_Result.TodLimitIn = null;
                     else
                     {
                        l_Result.TodLimitIn = new TimeCode();
                        l_Result.TodLimitIn.FromDB((UInt64)l_Rdr.GetInt64(3));
                     }

                     if (l_Rdr.IsDBNull(4))
                        l_Result.TodLimitOut = null;
                     else
                     {
                        l_Result.TodLimitOut = new TimeCode();
                        l_Result.TodLimitOut.FromDB((UInt64)l_Rdr.GetInt64(4));
                     }

                     if (l_Rdr.IsDBNull(5))
                        l_Result.UserTCIn = null;
                     else
                     {
                        l_Result.UserTCIn = new TimeCode();
                        l_Result.UserTCIn.FromDB((UInt64)l_Rdr.GetInt64(5));
                     }

                     if (l_Rdr.IsDBNull(6))
                        l_Result.UserTCOut = null;
                     else
                     {
                        l_Result.UserTCOut = new TimeCode();
                        l_Result.UserTCOut.FromDB((UInt64)l_Rdr.GetInt64(6));
                     }

                     if (l_Rdr.IsDBNull(7))
                        l_Result.UserLimitIn = null;
                     else
                     {
                        l_Result.UserLimitIn = new TimeCode();
                        l_Result.UserLimitIn.FromDB((UInt64)l_Rdr.GetInt64(7));
                     }

                     if (l_Rdr.IsDBNull(8))
                        l_Result.UserLimitOut = null;
                     else
                     {
                        l_Result.UserLimitOut = new TimeCode();
                        l_Result.UserLimitOut.FromDB((UInt64)l_Rdr.GetInt64(8));
                     }

                     if (l_Rdr.IsDBNull(9))
                        l_Result.ProtectIn = null;
                     else
                        l_Result.ProtectIn = l_Rdr.GetInt32(9);


                     if (l_Rdr.IsDBNull(10))
                        l_Result.Type = null;
                     else
                        l_Result.Type = l_Rdr.GetByte(10);

                     if (l_Rdr.IsDBNull(11))
                        l_Result.LsmSerialNum = null;
                     else
                        l_Result.LsmSerialNum = (uint)l_Rdr.GetInt32(11);

                     if (l_Rdr.IsDBNull(12))
                        l_Result.LsmID = null;
                     else
                        l_Result.LsmID = l_Rdr.GetInt16(12);

                     if (l_Rdr.IsDBNull(13))
                        l_Result.Camera = null;
                     else
                        l_Result.Camera = l_Rdr.GetString(13);

                     if (l_Rdr.IsDBNull(14))
                        l_Result.VideoFormat = null;
                     else
                        l_Result.VideoFormat = l_Rdr.GetByte(14);

                     // The ID is that of the chosen item, so the caller learns which item of the
                     // asset was picked.
                     l_Result.ID = l_Rdr.GetInt32(15);
                     l_Result.PrimaryType = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TC_PRIMARY)l_Rdr.GetByte(16);

                     if (l_Rdr.IsDBNull(17))
                        l_Result.SanNearlinePostfix = null;
                     else
                        l_Result.SanNearlinePostfix = l_Rdr.GetString(17);


                     if (l_Rdr.IsDBNull(18))
                        l_Result.DiffStatus = null;
                     else
                        l_Result.DiffStatus = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.LsmClipStatus)l_Rdr.GetByte(18);

                     // With no eligible item the code stays OK and the value stays null.
                     l_Values.ReturnValue = l_Result;
                  }
               }
            }
         }
         catch (Exception _ex)
         {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            // A fresh NOT_OK with null replaces any partly built result.
            l_Values = new ReturnCodeGeneric<IDAPreloadClipInfo>(ReturnCode.NOT_OK, null);
         }
         finally
         {
            try
            {
               // The reader is closed before the connection is destroyed, each in its own try.
               if (l_Rdr != null)
               {
                  l_Rdr.Close();
                  l_Rdr = null;
               }
            }
            catch (Exception _ex)
            {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            try
            {
               if (l_Rdb != null)
               {
                  InfraFactoryDataAccess.Instance.Destroy(l_Rdb);
                  l_Rdb = null;
               }
            }
            catch (Exception _ex)
            {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
         }

         return l_Values;
      } // GetPreloadClipInfoFromAsset

      /// Purpose: This function gets all the live assetItem associated to a camera in an LSM, and ordered in the DESC order of Mode columns
      /// Explanation: 
      /// <param name="_lsmSN">The Lsm SerialNumber</param>
      /// <param name="_camera">The Camera</param>
      /// <param name="_CurrentUserManager">The current User</param>
      /// <returns>IDAAssetItem[] ordered in the DESC order of Mode columns.</returns>
      public ReturnCodeGeneric<List<IDAAssetItem>> GetLiveByCamera(uint _lsmSN, string _camera, IDAUserManager _CurrentUserManager)
      {
         // It is assigned on both the success path and the catch path, so it is always set before
         // the return.
         ReturnCodeGeneric<List<IDAAssetItem>> l_res;

         try
         {
            // The subquery finds the assets that have an item for this serial number and camera
            // with LsmID=0 and a Type equal to both the literal 1 and @3. The outer query then
            // returns every online item of those assets, of any type, limited by the user's
            // AssetItemClause, sorted by Mode descending and then by LsmNum. A null
            // _CurrentUserManager throws here and gives NOT_OK.
            String l_SqlCmd = "SELECT * FROM AssetItem WHERE AssetID IN (SELECT AssetID FROM AssetItem WHERE Type=1 AND LsmID=0 AND  LsmSerialNum=@1 AND Camera =@2 AND Type = @3)  AND Online=@4 AND " + _CurrentUserManager.AssetItemClause + " ORDER BY Mode DESC, LsmNum";

            // A private asset item instance runs the query and maps the rows; the inner finally
            // destroys it even when SelectFromDB throws.
            IDAPrivateAssetItem l_ThisLocal = FactoryPrivate.Instance.CreateAssetItem();

            try
            {
               // Only the first character of the upper-cased camera is bound, so "b" and "Bx" both
               // send 'B'. An empty string throws IndexOutOfRangeException, which is caught.
               // Unlike the other methods, the serial number is passed as a uint with no int cast.
               l_res = l_ThisLocal.SelectFromDB(l_SqlCmd, new object[] { _lsmSN, _camera.ToUpper()[0], (byte)TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemType.LIVE, CIPRemoteConstants.PASS_BY_TRUE }, false);
            }
            finally
            {
               // Called to avoid to re-write a catch phrase
               FactoryPrivate.Instance.Destroy(l_ThisLocal);
            }
         }
         catch (Exception _ex)
         {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            // A failure returns an empty list rather than null, so callers can iterate the value
            // without a null check.
            l_res = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, new List<IDAAssetItem>(0));
         }

         return l_res;
      } // GetLiveByCamera 
   } // AssetItemStatic class

} // TORBETOR.IPDirector.DataAccess.DADataObject_NameSpace
