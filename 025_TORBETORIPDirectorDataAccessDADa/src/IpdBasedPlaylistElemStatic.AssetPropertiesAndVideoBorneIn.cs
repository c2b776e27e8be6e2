/*
 * Reads and updates playlist-element data in a SQL database. It fetches asset item properties,
 * element identifiers and video in-points, compares the elements of two playlist items, and stores
 * thumbnail paths. Every method opens its own IInfraRemoteDb through InfraFactoryDataAccess, runs
 * one SQL statement, and maps the result columns by ordinal into factory-created objects or
 * ReturnCodeGeneric results. Each method destroys its connection in a finally block, closing any
 * open reader first. Exceptions are logged with m_LogType rather than rethrown, so callers see
 * failure only as NOT_OK codes, empty collections or null values.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
    {
        /// <summary>
        /// method to get asset item properties using the IpdBasedPlaylistElem item id
        /// </summary>
        /// <param name="_assetItemIDs"></param>
        /// <returns></returns>
        public Dictionary<int, IDAPlaylistElemAssetProperties> GetAssetItemProperties(List<int> _assetItemIDs)
        {
            string l_strQuery = string.Empty;
            IInfraRemoteDb l_Connection = null;
            ReturnCode l_code = ReturnCode.NOT_OK;
            SqlDataReader l_SqlReader = null;
            IDAPlaylistElemAssetProperties l_AIProperties = null;
            // The dictionary is keyed by AssetItem.ID and is returned on every path. An empty
            // result can therefore mean no IDs, no connection, a failed select or a caught
            // exception.
            Dictionary<int, IDAPlaylistElemAssetProperties> l_myValue = new Dictionary<int, IDAPlaylistElemAssetProperties>();
            try
            {
                // A null list throws here; the catch logs it and the empty dictionary is returned.
                // An empty list returns before any connection is opened, so the IN clause is never
                // built with nothing inside it.
                if (_assetItemIDs.Count == 0)
                {
                    return l_myValue;
                }
                l_Connection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemProperties", this.m_LogType);
                // If the status is anything but CONNECTED, nothing is read, and the empty
                // dictionary is returned once the finally block has destroyed the connection.
                if (l_Connection.Status == InfraEnumStatus.CONNECTED)
                {
                    //Get playlist elements infos
                    l_strQuery = "SELECT  AssetItem.Name, AssetItem.ProtectIn, AssetItem.ProtectOut, AssetItem.DisplayLsmKey, AssetItem.LsmSerialNum,";
                    // Column order in this SELECT fixes the ordinals read below, from 0 for
                    // AssetItem.Name to 29 for AssetItem.ID. Adding or moving a column means
                    // renumbering every reader call after it.
                    l_strQuery += "AssetItem.LsmID,AssetItem.SourceName, AssetItem.Camera,AssetItem.VideoFormat, AssetItem.AssetItemTodLimitIn, AssetItem.AssetItemTodLimitOut,";
                    l_strQuery += "AssetItem.AssetItemUserLimitIn, AssetItem.AssetItemUserLimitOut, Asset.LimitIn, Asset.LimitOut,	AssetItem.IsTrain,";
                    l_strQuery += "Asset.PrimaryType,AssetItem.Online, AssetItem.ClipLouthID, Asset.FillAndKeyType, AssetItem.AssetID,	AssetItem.Mode,AssetItem.BorneIn, ";
                    l_strQuery += "AssetItem.BorneOut,Asset.TCIn,Asset.TCOut,Asset.Guid,AssetItem.VarID,AssetItem.Type,AssetItem.ID ";
                    l_strQuery += "FROM AssetItem, Asset where AssetItem.ID in (";
                    // The IDs are written into the SQL text as integer literals, each followed by
                    // a comma; for [5, 12] this yields "in (5,12," before trimming.
                    for (int i = 0; i < _assetItemIDs.Count; i++)
                    {
                        l_strQuery += _assetItemIDs[i].ToString() + ",";
                    }
                    // TrimEnd drops the trailing comma and the list is closed, giving "in (5,12)"
                    // for the example. The join condition then pairs each AssetItem with its Asset
                    // row.
                    l_strQuery = l_strQuery.ToString().TrimEnd(',') + ")";
                    l_strQuery += " and Asset.ID = AssetItem.AssetID";
                    // Select fills l_SqlReader by reference. Any code other than OK skips reading,
                    // and the reader is still closed below.
                    l_code = l_Connection.Select(ref l_SqlReader, l_strQuery);
                    if (l_code == ReturnCode.OK)
                    {
                        while (l_SqlReader.Read())
                        {
                            // A fresh properties object comes from the private factory for each
                            // row, so a field whose column is NULL keeps whatever value that
                            // object starts with.
                            l_AIProperties = FactoryPrivate.Instance.CreateIDAPlaylistElemAssetProperties();
                            //Asset name
                            if (!l_SqlReader.IsDBNull(0))
                            {
                                l_AIProperties.ClipName = l_SqlReader.GetString(0);
                            }
                            if (!l_SqlReader.IsDBNull(1))
                            {
                                // These marks are read as signed 32-bit values and cast to uint.
                                // In C#'s default unchecked context, a stored -1 becomes
                                // 4294967295.
                                l_AIProperties.ProtectIn.Value = (uint)l_SqlReader.GetInt32(1);
                            }
                            if (!l_SqlReader.IsDBNull(2))
                            {
                                l_AIProperties.ProtectOut.Value = (uint)l_SqlReader.GetInt32(2);
                            }
                            //LSM key
                            if (!l_SqlReader.IsDBNull(3))
                            {
                                l_AIProperties.AssetItemDisplayLsmKey = l_SqlReader.GetString(3);
                            }
                            if (!l_SqlReader.IsDBNull(4))
                            {
                                l_AIProperties.LsmSerialNum = (uint)l_SqlReader.GetInt32(4);
                            }
                            if (!l_SqlReader.IsDBNull(5))
                            {
                                // LsmID is read with GetInt16, which does not convert, so a column
                                // that is not a smallint makes the reader throw and ends the loop
                                // in the catch.
                                l_AIProperties.AssetItemLsmID = l_SqlReader.GetInt16(5);
                            }
                            //Asset source name
                            if (!l_SqlReader.IsDBNull(6))
                            {
                                // Column 6, AssetItem.SourceName, is stored in
                                // AssetItemCameraName, while column 7, AssetItem.Camera, goes to
                                // AssetItemCamera.
                                l_AIProperties.AssetItemCameraName = l_SqlReader.GetString(6);
                            }
                            //Camera
                            if (!l_SqlReader.IsDBNull(7))
                            {
                                l_AIProperties.AssetItemCamera = l_SqlReader.GetString(7);
                            }
                            if (!l_SqlReader.IsDBNull(8))
                            {
                                // VideoFormat, PrimaryType, Online, FillAndKeyType, Mode and Type
                                // are all read with GetByte, so each must be a tinyint column for
                                // the read to succeed.
                                l_AIProperties.VideoFormat = l_SqlReader.GetByte(8);
                            }

                            if (!l_SqlReader.IsDBNull(9))
                            {
                                // Timecode columns are bigints, cast to ulong and handed to
                                // TimeCode.FromDB. Each limit gets its own TimeCode instance
                                // rather than sharing one.
                                TimeCode l_asetMarkIn = new TimeCode();
                                l_asetMarkIn.FromDB((ulong)l_SqlReader.GetInt64(9));
                                l_AIProperties.LimitInLTC = l_asetMarkIn;
                            }
                            if (!l_SqlReader.IsDBNull(10))
                            {
                                TimeCode l_asetMarkOut = new TimeCode();
                                l_asetMarkOut.FromDB((ulong)l_SqlReader.GetInt64(10));
                                l_AIProperties.LimitOutLTC = l_asetMarkOut;
                            }

                            if (!l_SqlReader.IsDBNull(11))
                            {
                                TimeCode l_assetUserLimitIn = new TimeCode();
                                l_assetUserLimitIn.FromDB((ulong)l_SqlReader.GetInt64(11));
                                l_AIProperties.LimitInUSR = l_assetUserLimitIn;
                            }
                            if (!l_SqlReader.IsDBNull(12))
                            {
                                TimeCode l_assetUserLimitOut = new TimeCode();
                                l_assetUserLimitOut.FromDB((ulong)l_SqlReader.GetInt64(12));
                                l_AIProperties.LimitOutUsr = l_assetUserLimitOut;
                            }
                            if (!l_SqlReader.IsDBNull(13))
                            {
                                // Columns 13 and 14 come from the Asset table, not from AssetItem
                                // like the limits above, and fill the Primary limits.
                                TimeCode l_largeLimitIn = new TimeCode();
                                l_largeLimitIn.FromDB((ulong)l_SqlReader.GetInt64(13));
                                l_AIProperties.LimitInPrimary = l_largeLimitIn;
                            }
                            if (!l_SqlReader.IsDBNull(14))
                            {
                                TimeCode l_largeLimitOut = new TimeCode();
                                l_largeLimitOut.FromDB((ulong)l_SqlReader.GetInt64(14));
                                l_AIProperties.LimitOutPrimary = l_largeLimitOut;
                            }
                            if (!l_SqlReader.IsDBNull(15))
                            {
                                l_AIProperties.AssetItemIsTrain = l_SqlReader.GetBoolean(15);
                            }
                            if (!l_SqlReader.IsDBNull(16))
                            {
                                l_AIProperties.PrimaryType = l_SqlReader.GetByte(16);
                            }
                            if (!l_SqlReader.IsDBNull(17))
                            {
                                l_AIProperties.AssetItemOnlineStatus = l_SqlReader.GetByte(17);
                            }
                            if (!l_SqlReader.IsDBNull(18))
                            {
                                // Column 18, AssetItem.ClipLouthID, is stored as UmID.
                                l_AIProperties.UmID = l_SqlReader.GetString(18);
                            }
                            if (!l_SqlReader.IsDBNull(19))
                            {
                                l_AIProperties.FillKeyType = l_SqlReader.GetByte(19);
                            }
                            if (!l_SqlReader.IsDBNull(20))
                            {
                                l_AIProperties.AssetID = l_SqlReader.GetInt32(20);
                            }
                            if (!l_SqlReader.IsDBNull(21))
                            {
                                l_AIProperties.AssetItemMode = l_SqlReader.GetByte(21);
                            }
                            if (!l_SqlReader.IsDBNull(22))
                            {
                                // BorneIn and BorneOut are written through their Value members
                                // with the same int-to-uint cast as ProtectIn and ProtectOut.
                                l_AIProperties.BorneIn.Value = (uint)l_SqlReader.GetInt32(22);
                            }
                            if (!l_SqlReader.IsDBNull(23))
                            {
                                l_AIProperties.BorneOut.Value = (uint)l_SqlReader.GetInt32(23);
                            }
                            if (!l_SqlReader.IsDBNull(24))
                            {
                                TimeCode l_tcIn = new TimeCode();
                                l_tcIn.FromDB((ulong)l_SqlReader.GetInt64(24));
                                l_AIProperties.TCIn = l_tcIn;
                            }
                            if (!l_SqlReader.IsDBNull(25))
                            {
                                TimeCode l_tcOut = new TimeCode();
                                l_tcOut.FromDB((ulong)l_SqlReader.GetInt64(25));
                                l_AIProperties.TCOut = l_tcOut;
                            }
                            if (!l_SqlReader.IsDBNull(26))
                            {
                                // Asset.Guid is read with GetGuid, so it must be a
                                // uniqueidentifier column.
                                l_AIProperties.AssetGuid = l_SqlReader.GetGuid(26);
                            }
                            if (!l_SqlReader.IsDBNull(27))
                            {
                                l_AIProperties.AssetItemVarID = l_SqlReader.GetString(27);
                            }
                            if (!l_SqlReader.IsDBNull(28))
                            {
                                l_AIProperties.Type = l_SqlReader.GetByte(28);
                            }
                            // Column 29 is read without a null check because it is the dictionary
                            // key. Add throws on a repeated key; the catch logs it, and the
                            // entries added so far are returned.
                            l_myValue.Add(l_SqlReader.GetInt32(29), l_AIProperties);
                        }//fin du while        
                    }
                    // The reader is closed and set to null here so that the finally block does not
                    // close it a second time.
                    if (l_SqlReader != null)
                    {
                        l_SqlReader.Close();
                        l_SqlReader = null;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Failures are logged, not rethrown; the method still returns whatever was
                // collected before the exception.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
            finally
            {
                try
                {
                    // After an exception the reader may still be open, so it is closed before the
                    // connection is destroyed.
                    if (l_SqlReader != null)
                    {
                        l_SqlReader.Close();
                        l_SqlReader = null;
                    }
                    //detruction de la connection
                    if (l_Connection != null)
                    {
                        // The inner try keeps an error while releasing the reader or connection
                        // from escaping the finally block and replacing the dictionary being
                        // returned.
                        InfraFactoryDataAccess.Instance.Destroy(l_Connection);
                        l_Connection = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return l_myValue;
        }

        // Method to update the thumbnail path where the hipres and lowres thumbnails are stored
        // and also to update the time stamp for last updated
        public ReturnCodeGeneric<int> UpdateThumbnailTCRefPathByPlaylistElemID(int _playlistElemIdId, string _ThumbnailTCRefPath)
        {
            // l_myValue is assigned on both the try path and the catch path, so it is always set
            // before the return.
            ReturnCodeGeneric<int> l_myValue;
            IInfraRemoteDb l_Connection = null;
            try
            {
                // The connection status is not checked here; the result of Update is returned as
                // it comes back.
                l_Connection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateThumbnailTCRefPathByPlaylistElemID", this.m_LogType);

                // This parameter is used to resolve the file name for thumbnail.
                // The name will be taken from the same in the TCRef path
                string l_strQuery = "UPDATE IpdBasedPlaylistElem SET ThumbnailTCRefPath=@1,ThumbnailLastQuery=GetDate(),RecreateThumbnail=0 WHERE ID=@2";
                // Arguments bind by position, the path to @1 and the element ID to @2. GetDate()
                // stamps ThumbnailLastQuery with the database server's clock, and
                // RecreateThumbnail is reset to 0 in the same statement.
                l_myValue = l_Connection.Update(l_strQuery, _ThumbnailTCRefPath, _playlistElemIdId);
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                // On an exception the caller gets NOT_OK with a count of 0.
                l_myValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            }
            finally
            {
                try
                {
                    //detruction de la connection
                    if (l_Connection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_Connection);
                        l_Connection = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return l_myValue;
        }

        /// <summary>
        /// method to get the identifiant of a ipd based playlist element
        /// </summary>
        /// <param name="_playlistElemID"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAPlaylistElemIdentifiant>> GetPlaylistElemIdentifiantFromPlaylistElem(int _playlistElemID)
        {
            string l_strQuery = string.Empty;
            IInfraRemoteDb l_Connection = null;
            // The result starts as NOT_OK with a null list. ReturnValue is only replaced after a
            // successful read, so failure paths return null rather than an empty list.
            ReturnCodeGeneric<List<IDAPlaylistElemIdentifiant>> l_myValue = new ReturnCodeGeneric<List<IDAPlaylistElemIdentifiant>>(ReturnCode.NOT_OK, null);
            SqlDataReader l_SqlReader = null;
            try
            {
                l_Connection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistElemIdentifiantFromPlaylistElem", this.m_LogType);
                if (l_Connection.Status == InfraEnumStatus.CONNECTED)
                {
                    // The inner join keeps only elements that have an IdentifiantPlaylistElem row.
                    // An element without one yields an empty list, and an element with several
                    // yields one entry per row. [Index] is bracketed because INDEX is a reserved
                    // word in T-SQL.
                    l_strQuery = "SELECT IpdBasedPlaylistElem.ID, [Index], IpdBasedPlaylistElem.AssetItemID, IpdBasedPlaylistItemID, IdentifiantPlaylistElem.AssetGuid FROM IpdBasedPlaylistElem INNER JOIN IdentifiantPlaylistElem ON IdentifiantPlaylistElem.PlaylistElemID = IpdBasedPlaylistElem.ID WHERE IpdBasedPlaylistElem.ID=@1";
                    // The element ID binds to @1. The code from Select is stored straight into the
                    // result, so it is what the caller sees when reading is skipped.
                    l_myValue.ReturnCode = l_Connection.Select(ref l_SqlReader, l_strQuery, _playlistElemID);
                    if (l_myValue == ReturnCode.OK)
                    {
                        // A successful select that matches no rows still returns OK, with an empty
                        // list.
                        List<IDAPlaylistElemIdentifiant> l_Identifiants = new List<IDAPlaylistElemIdentifiant>();
                        while (l_SqlReader.Read())
                        {
                            // Each row gets a new identifiant from the private factory; NULL
                            // columns leave that object's starting values in place.
                            IDAPlaylistElemIdentifiant l_Identifiant = FactoryPrivate.Instance.CreatePlaylistElemIdentifiant();
                            if (!l_SqlReader.IsDBNull(0))
                            {
                                l_Identifiant.PlaylistElemID = l_SqlReader.GetInt32(0);
                            }
                            if (!l_SqlReader.IsDBNull(1))
                            {
                                l_Identifiant.Index = l_SqlReader.GetInt32(1);
                            }
                            if (!l_SqlReader.IsDBNull(2))
                            {
                                l_Identifiant.PlaylistElemAssetItemID = l_SqlReader.GetInt32(2);
                            }
                            if (!l_SqlReader.IsDBNull(3))
                            {
                                l_Identifiant.PlaylistItemID = l_SqlReader.GetInt32(3);
                            }
                            if (!l_SqlReader.IsDBNull(4))
                            {
                                l_Identifiant.AssetGuid = l_SqlReader.GetGuid(4);
                            }

                            l_Identifiants.Add(l_Identifiant);
                        }//fin du while        
                        // The list is attached only after the whole reader has been walked, so an
                        // exception inside the loop leaves ReturnValue null.
                        l_myValue.ReturnValue = l_Identifiants;
                    }
                    if (l_SqlReader != null)
                    {
                        l_SqlReader.Close();
                        l_SqlReader = null;
                    }
                }
                else
                {
                    // A connection that is not CONNECTED is reported with its own code, distinct
                    // from NOT_OK, and with a null list.
                    l_myValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception e)
            {
                // Any exception, including one thrown while reading rows, replaces an earlier OK
                // with NOT_OK.
                l_myValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_SqlReader != null)
                    {
                        l_SqlReader.Close();
                        l_SqlReader = null;
                    }
                    //detruction de la connection
                    if (l_Connection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_Connection);
                        l_Connection = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return l_myValue;
        }

        /// <summary>
        /// Returns false when at least one pairing of elements from the two playlist items differs
        /// in video or audio in-point or in either cut type. So a true result means the items are
        /// equal in those fields.
        /// </summary>
        public ReturnCodeGeneric<bool> AreEqual(int _elem1id, int _elem2id)
        {
            // The result starts as NOT_OK with false, so an exception before the final assignment
            // returns that pair.
            ReturnCodeGeneric<bool> l_myValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            IInfraRemoteDb l_Connection = null;
            try
            {
                l_Connection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AreEqual", this.m_LogType);
                //Retrieve the elementIDs
                string l_QuerySelect = @"
          select count(0) from IpdBasedPlaylistElem pl1 , IpdBasedPlaylistElem pl2 where 
          pl1.IpdBasedPlaylistItemID = @1 and pl2.IpdBasedPlaylistItemID = @2 and (pl1.VideoBorneIn != pl2.VideoBorneIn or pl1.AudioBorneIn != pl2.AudioBorneIn
          or pl1.TypeBorneIn != pl2.TypeBorneIn or pl1.TypeBorneOut != pl2.TypeBorneOut)
        ";
                // The query pairs every element of item @1 with every element of item @2 and
                // counts the differing pairs, so elements are not matched by position. Two items
                // that both hold video in-points 10 and 20 produce the differing pairs (10,20) and
                // (20,10), a count of 2 and a false result. If either item has no elements the
                // count is 0 and the result is true.
                int ret = -1;
                object res = null;
                // The two IDs bind to @1 and @2 in order. Under standard SQL null handling, !=
                // against NULL is not true, so a pair where either value is NULL never adds to the
                // count.
                if (l_Connection.Scalar(ref res, l_QuerySelect, _elem1id, _elem2id) == ReturnCode.OK)
                {
                    // COUNT yields an int, so the boxed result unboxes directly; a NULL or missing
                    // result leaves ret at -1.
                    if (res != null && res != DBNull.Value)
                        ret = (int)res;
                }
                // A failed scalar call leaves ret at -1, so the result is NOT_OK with false.
                l_myValue = new ReturnCodeGeneric<bool>(ret < 0 ? ReturnCode.NOT_OK : ReturnCode.OK, ret == 0);
            }
            catch (System.Exception e)
            {
                // The catch only logs; the initial NOT_OK and false stay as the result.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
            finally
            {
                try
                {
                    //detruction de la connection
                    if (l_Connection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_Connection);
                        l_Connection = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return l_myValue;
        }



        /// <summary>
        /// Looks up one AssetItem ID whose ClipLouthID matches an element of the playlist item
        /// named by an LSM serial number and playlist number.
        /// </summary>
        public ReturnCodeGeneric<int?> GetAssetItemId(uint _lsmSerialNum, short _lsmPlaylistNum)
        {
            IInfraRemoteDb l_Connection = null;
            try
            {
                l_Connection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", this.m_LogType);
                //Extract information about asset item to reference
                if (l_Connection.Status == InfraEnumStatus.CONNECTED)
                {
                    // SQL Server rejects the = comparison if the subquery returns more than one
                    // item ID, and no match makes the filter select nothing. NOT EXISTS drops
                    // asset items that have an AssetItemAccess row with IsProprio = 1 while their
                    // LsmID is non-zero. TOP 1 has no ORDER BY, so which matching ID comes back is
                    // not fixed.
                    string l_queryGetID = @"
            SELECT TOP 1 AssetItem.ID
            FROM IpdBasedPlaylistElem
            JOIN AssetItem ON IpdBasedPlaylistElem.ClipLouthID = AssetItem.ClipLouthID
            WHERE IpdBasedPlaylistElem.IpdBasedPlaylistItemID =
              (
                SELECT ID
                FROM IpdBasedPlaylistItem
                WHERE LsmSerialNum = @1
                AND LsmPlaylistNum = @2
              )
            AND NOT EXISTS
              (
                SELECT 0
                FROM AssetItemAccess
                WHERE IsProprio = 1
                AND AssetItemID = AssetItem.ID
                AND AssetItem.LsmID != 0
              )
          ";
                    // The serial number and playlist number bind to @1 and @2. The Scalar result,
                    // with its own return code, goes straight back to the caller.
                    ReturnCodeGeneric<int?> res =
                        l_Connection.Scalar<int?>(l_queryGetID, _lsmSerialNum, _lsmPlaylistNum);
                    // Returning from inside try still runs the finally block, so the connection is
                    // destroyed before the caller receives the result.
                    return res;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
            finally
            {
                try
                {
                    //detruction de la connection
                    if (l_Connection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_Connection);
                        l_Connection = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            // Reached when the database is not CONNECTED or an exception was caught; the caller
            // gets NOT_OK with a null ID.
            return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
        }


        /// <summary>
        /// GetVideoBorneIn
        /// </summary>
        public ReturnCodeGeneric<System.Nullable<int>> GetVideoBorneIn(int _PlaylistItemID, short _Position, CIPRemoteConstants.ElemPlsType _ElemType)
        {
            // The result defaults to NOT_OK with null, which is what a caller sees when the
            // connection is not CONNECTED.
            ReturnCodeGeneric<System.Nullable<int>> l_ResultValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb l_db = null;
            try
            {
                l_db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVideoBorneIn", this.m_LogType);
                // Verify if database is connected
                if (l_db.Status == InfraEnumStatus.CONNECTED)
                {
                    // send the request
                    string l_SqlText = "Select TOP 1 VideoBorneIn from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and Position = @2 and IpdBasedPlaylistElem.ElemType = @3";
                    // Playlist item, position and element type bind to @1, @2 and @3, and the code
                    // and value from Scalar are passed through. TOP 1 without ORDER BY returns any
                    // one row if several elements share that position and type.
                    l_ResultValue = l_db.Scalar<System.Nullable<int>>(l_SqlText, _PlaylistItemID, _Position, _ElemType);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                // An exception resets the result to NOT_OK with null, even if Scalar had already
                // returned a value.
                l_ResultValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    //detruction de la connection
                    if (l_db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_db);
                        l_db = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return l_ResultValue;
        }


        /// <summary>
        /// Enhance time performance while displaying e-library
        /// get Videoborne by using LSM Serial number and LSM Playlist number
        /// </summary>
        public ReturnCodeGeneric<List<System.Nullable<int>>> GetVideoBorneIn(uint _PlayerMachineID, short _NumPlst)
        {
            SqlDataReader l_SqlReader = null;
            // The list starts empty with room for one entry, and at most one value is added
            // because only the first row is read. OK with an empty list means no element matched.
            ReturnCodeGeneric<List<System.Nullable<int>>> l_myValue = new ReturnCodeGeneric<List<int?>>(ReturnCode.NOT_OK, new List<int?>(1));
            IInfraRemoteDb l_db = null;
            try
            {
                l_db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", this.m_LogType);
                // Verify if database is connected
                if (l_db.Status == InfraEnumStatus.CONNECTED)
                {
                    // send the request
                    string l_SqlText = "SELECT TOP 1 VideoBorneIn, ClipLouthID, INVirtual FROM IpdBasedPlaylistElem JOIN IpdBasedPLaylistItem ON IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID AND IpdBasedPlaylistItem.SQLStatus = @5 and [Position] = 0 and IpdBasedPlaylistElem.SQLStatus = @3 and IpdBasedPlaylistElem.ElemType = @4 WHERE IpdBasedPlaylistItem.LsmSerialNum = @1 AND IpdBasedPlaylistItem.LsmPlaylistNum = @2 ";
                    // Arguments bind by position: @1 serial, @2 playlist number, @3 = 1 for the
                    // element SQLStatus, @4 = 0 for ElemType and @5 = 1 for the item SQLStatus.
                    // Position is fixed to 0 in the query, so only the element at position 0 is
                    // considered.
                    l_myValue.ReturnCode = l_db.Select(ref l_SqlReader, l_SqlText, _PlayerMachineID, _NumPlst, (byte)1, (byte)0, (byte)1);
                    // Verify if the request is successful
                    if (l_myValue.ReturnCode == ReturnCode.OK)
                    {
                        // Verify if data exist
                        if (l_SqlReader.Read())
                        {
                            // When ClipLouthID equals MulticamUtilities.VirtualClipLouthID, the
                            // in-point comes from INVirtual instead of VideoBorneIn. That value is
                            // converted through TimeCode.FromDB and ToIRQ and cast to int, and a
                            // NULL INVirtual gives 0.
                            if (!l_SqlReader.IsDBNull(1) && l_SqlReader.GetString(1) == MulticamUtilities.VirtualClipLouthID)
                            {
                                if (!l_SqlReader.IsDBNull(2))
                                {
                                    TimeCode l_tmcd = new TimeCode();
                                    l_tmcd.FromDB((ulong)l_SqlReader.GetInt64(2));
                                    l_myValue.ReturnValue.Add((int)l_tmcd.ToIRQ());
                                }
                                else
                                {
                                    l_myValue.ReturnValue.Add(0);
                                }
                            }
                            else
                            {
                                // GetSqlInt32 lets a NULL VideoBorneIn be added as a null entry;
                                // GetInt32 would throw on NULL.
                                SqlInt32 l_VideoBorne = l_SqlReader.GetSqlInt32(0);
                                if (l_VideoBorne.IsNull)
                                    l_myValue.ReturnValue.Add(null);
                                else
                                    l_myValue.ReturnValue.Add(l_VideoBorne.Value);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                // An exception replaces the result with NOT_OK and a new empty list, discarding
                // any value already added.
                l_myValue = new ReturnCodeGeneric<List<int?>>(ReturnCode.NOT_OK, new List<int?>(0));
            }
            finally
            {
                try
                {
                    // Closing the reader has its own try, separate from the connection cleanup
                    // below, so a failure here still lets the connection be destroyed.
                    if (l_SqlReader != null)
                    {
                        l_SqlReader.Close();
                        l_SqlReader = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
                try
                {
                    //detruction de la connection
                    if (l_db != null)
                    {
                        // Destroy runs even when the select failed or the reader was never opened,
                        // since the connection was created at the start of the try.
                        InfraFactoryDataAccess.Instance.Destroy(l_db);
                        l_db = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }

            return l_myValue;
        }

        /// <summary>
        /// Enhance time performance while displaying e-library
        /// get Videoborne by using LSM Serial number and LSM Playlist number
        /// </summary>
        public ReturnCodeGeneric<List<System.Nullable<int>>> GetVideoBorneIn(uint _PlayerMachineID, short _NumPlst, Guid _elemGuid)
        {
            SqlDataReader l_SqlReader = null;
            // This overload works like the one above, except that the element is chosen by its
            // ElemGuid instead of by position 0.
            ReturnCodeGeneric<List<System.Nullable<int>>> l_myValue = new ReturnCodeGeneric<List<int?>>(ReturnCode.NOT_OK, new List<int?>(1));
            IInfraRemoteDb l_db = null;
            try
            {
                l_db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", this.m_LogType);
                // Verify if database is connected
                if (l_db.Status == InfraEnumStatus.CONNECTED)
                {
                    // send the request
                    string l_SqlText = "SELECT TOP 1 VideoBorneIn, ClipLouthID, INVirtual FROM IpdBasedPlaylistElem JOIN IpdBasedPLaylistItem ON IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID AND IpdBasedPlaylistItem.SQLStatus = @6 and ElemGuid = @3 and IpdBasedPlaylistElem.SQLStatus = @4 and IpdBasedPlaylistElem.ElemType = @5 WHERE IpdBasedPlaylistItem.LsmSerialNum = @1 AND IpdBasedPlaylistItem.LsmPlaylistNum = @2 ";
                    // Arguments bind by position: @1 serial, @2 playlist number, @3 the element
                    // GUID, @4 = 1 for the element SQLStatus, @5 = 0 for ElemType and @6 = 1 for
                    // the item SQLStatus.
                    l_myValue.ReturnCode = l_db.Select(ref l_SqlReader, l_SqlText, _PlayerMachineID, _NumPlst, _elemGuid, (byte)1, (byte)0, (byte)1);
                    // Verify if the request is successful
                    if (l_myValue.ReturnCode == ReturnCode.OK)
                    {
                        // Verify if data exist
                        if (l_SqlReader.Read())
                        {
                            // Virtual clips are resolved from INVirtual as in the overload above,
                            // with 0 when that column is NULL.
                            if (!l_SqlReader.IsDBNull(1) && l_SqlReader.GetString(1) == MulticamUtilities.VirtualClipLouthID)
                            {
                                if (!l_SqlReader.IsDBNull(2))
                                {
                                    TimeCode l_tmcd = new TimeCode();
                                    l_tmcd.FromDB((ulong)l_SqlReader.GetInt64(2));
                                    l_myValue.ReturnValue.Add((int)l_tmcd.ToIRQ());
                                }
                                else
                                {
                                    l_myValue.ReturnValue.Add(0);
                                }
                            }
                            else
                            {
                                // A NULL VideoBorneIn is returned as a null entry, so a caller can
                                // tell it apart from a virtual clip's 0.
                                SqlInt32 l_VideoBorne = l_SqlReader.GetSqlInt32(0);
                                if (l_VideoBorne.IsNull)
                                    l_myValue.ReturnValue.Add(null);
                                else
                                    l_myValue.ReturnValue.Add(l_VideoBorne.Value);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                // On an exception the caller gets NOT_OK and a new empty list, whatever had been
                // read before.
                l_myValue = new ReturnCodeGeneric<List<int?>>(ReturnCode.NOT_OK, new List<int?>(0));
            }
            finally
            {
                try
                {
                    // The reader is closed in its own try so that an error here does not stop the
                    // connection from being destroyed.
                    if (l_SqlReader != null)
                    {
                        l_SqlReader.Close();
                        l_SqlReader = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
                try
                {
                    //detruction de la connection
                    if (l_db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_db);
                        l_db = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }

            // OK with one entry means a row was found; OK with no entries means no element matched
            // the GUID and filters.
            return l_myValue;
        }
        // End of the GetVideoBorneIn methods
    }
}
