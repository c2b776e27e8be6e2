/*
 * Reads archive, thumbnail and lookup data about asset items from the remote database, as one part
 * of the partial AssetItemStatic class. Most methods create their own IInfraRemoteDb handle from
 * InfraFactoryDataAccess and check that it is connected. They then run one parameterised query
 * through Select (rows in a reader) or Scalar (a single value), map the result into a
 * factory-built object or a plain value, and wrap it in a ReturnCodeGeneric. Results start as
 * NOT_OK with a null or zero value, and exceptions are logged rather than thrown, so callers must
 * check the return code. Each finally block closes any open reader before destroying the handle,
 * and the methods share no state beyond m_LogType.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal partial class AssetItemStatic : IDAAssetItemStatic
	{
		#region Timelines Archive Query
		/// <summary>
		/// Returns the user number and LSM timeline number for a timeline ID, from TimeLine joined
		/// to the Storage row whose SerialNumber equals the timeline's LsmSerialNum. If no row
		/// matches, the result stays NOT_OK with a null value. If there is no connection, the code
		/// is NONE_DATABASE_CONNECTED.
		/// </summary>
		public ReturnCodeGeneric<IDATimelineArchiveInfo> GetTimelineInfoArchive(int _playlistID)
		{
			// Any path that never reaches a successful read returns this NOT_OK/null default
			// unchanged.
			ReturnCodeGeneric<IDATimelineArchiveInfo> returnValue = new ReturnCodeGeneric<IDATimelineArchiveInfo>(ReturnCode.NOT_OK, null);
			string sqlCommand = string.Empty;
			IInfraRemoteDb sql = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader reader = null;
			try
			{
				// Whatever path is taken below, the handle created here is released through
				// Destroy in the finally block.
				sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTimelineInfoArchive", this.m_LogType);
				if (sql.Status == InfraEnumStatus.CONNECTED)
				{
					sqlCommand = "SELECT NumUser,LsmTimeLineNum FROM TimeLine INNER JOIN Storage ON  TimeLine.LsmSerialNum = Storage.SerialNumber WHERE TimeLine.ID = @1";
					// The single argument fills @1, so the query looks up TimeLine.ID =
					// _playlistID.
					retCode = sql.Select(ref reader, sqlCommand, _playlistID);
					// Only the first row is read. If the join yields several rows, the rest are
					// ignored.
					if (retCode == ReturnCode.OK && reader.Read())
					{
						// GetByte and GetInt16 need tinyint and smallint columns. A different type
						// or a NULL throws, which is logged and leaves the result NOT_OK.
						byte numUser = reader.GetByte(0);
						short LsmTimeLineNum = reader.GetInt16(1);
						returnValue.ReturnValue = FactoryPrivate.Instance.CreateTimelineArchiveInfo(numUser, LsmTimeLineNum);
						returnValue.ReturnCode = ReturnCode.OK;
					}
					// Closing and nulling the reader here means the finally block only closes it
					// again if an exception struck before this point.
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
				}
				else
				{
					returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception e1)
			{
				// The exception is swallowed after logging, and the caller gets whatever code was
				// set before the throw.
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e1);
			}
			finally
			{
				// This nested try makes a failure during cleanup get logged instead of replacing
				// the result already built.
				try
				{
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
					if (sql != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(sql);
						sql = null;
					}
				}
				catch (Exception e2)
				{
					InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e2);
				}
			}
			return returnValue;
		}
		#endregion


		#region Archive Query

		/// <summary>
		/// Reads an asset item's LSM serial and ID, camera, XFileStatus, name and parent asset ID,
		/// plus the owning Asset's Category, through an implicit inner join on Asset.ID =
		/// AssetItem.AssetID. A disconnected database leaves the code at NOT_OK, because this
		/// method has no NONE_DATABASE_CONNECTED branch.
		/// </summary>
		public ReturnCodeGeneric<IDAArchiveDefaultInfo> GetArchiveDefaultInfo(int _assetItemID)
		{
			ReturnCodeGeneric<IDAArchiveDefaultInfo> returnValue = new ReturnCodeGeneric<IDAArchiveDefaultInfo>(ReturnCode.NOT_OK, null);

			string sqlCommand = string.Empty;
			IInfraRemoteDb sql = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader reader = null;

			try
			{
				sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetArchiveDefaultInfo", this.m_LogType);
				if (sql.Status == InfraEnumStatus.CONNECTED)
				{
					sqlCommand = "SELECT AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera, AssetItem.XFileStatus, AssetItem.Name, AssetItem.AssetID, Asset.Category " +
                                 " FROM AssetItem, Asset WHERE  (Asset.ID = AssetItem.AssetID and AssetItem.ID = @1)";

					retCode = sql.Select(ref reader, sqlCommand, _assetItemID);
					if (retCode == ReturnCode.OK && reader.Read())
					{
						IDAArchiveDefaultInfo data = FactoryPrivate.Instance.CreateArchiveDefaultInfo();
						// The value is read as a signed int and cast to uint. In the default
						// unchecked context a negative value wraps, so -1 becomes 4294967295.
						data.LsmSerialNum = (uint)reader.GetInt32(0);
						data.LsmID = reader.GetInt16(1);
						// Only the first character of the Camera string is kept. An empty string
						// or a NULL throws, which is logged and leaves the result NOT_OK.
						data.Camera = reader.GetString(2)[0];
						data.XFileStatus = reader.GetByte(3);
						data.Name = reader.GetString(4);
						data.AssetID = reader.GetInt32(5);
                        // Category is the only column here checked for NULL. When it is NULL, the
                        // property keeps the value the factory object started with.
                        if (reader.IsDBNull(6) == false)
                            data.Category = reader.GetInt32(6);
						returnValue.ReturnValue = data;
						returnValue.ReturnCode = ReturnCode.OK;
					}
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
				}
			}
			catch (Exception e1)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e1);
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
					if (sql != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(sql);
						sql = null;
					}
				}
				catch (Exception e2)
				{
					InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e2);
				}
			}
			return returnValue;
		}


		/// <summary>
		/// Returns the ID of one asset item of the asset that is in PRIME mode and ONLINE. With TOP
		/// 1 and no ORDER BY, the database chooses which matching row comes back.
		/// </summary>
		public ReturnCodeGeneric<int> GetAssetItemHiIDByAssetID(int _assetID)
		{
			ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

			string sqlCommand = string.Empty;
			IInfraRemoteDb sql = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			object myValue = null;

			try
			{
				// For zero or negative IDs the database is never opened, and the result is NOT_OK
				// with value 0.
				if (_assetID > 0)
				{
					sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemHiIDByAssetID", this.m_LogType);
					if (sql.Status == InfraEnumStatus.CONNECTED)
					{
						sqlCommand = "Select top 1 ID from AssetItem  where AssetID = @1 and Mode = @2 and Online = @3";

                        retCode = sql.Scalar(ref myValue, sqlCommand, _assetID, CIPRemoteConstants.Mode.PRIME, CIPRemoteConstants.OnlineStatus.ONLINE);
						// The code is copied from Scalar whether or not a row was found. So OK
						// with value 0 means no matching item.
						returnValue.ReturnCode = retCode;

						// The is-int test rejects both a missing row (null) and a NULL column
						// (DBNull). In either case the value stays 0.
						if (myValue != null && myValue != DBNull.Value && myValue is int)
						{
							returnValue.ReturnValue = (int)myValue;
						}
					}
					else
					{
						returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
					}
				}
			}
			catch (Exception e1)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e1);
			}
			finally
			{
				try
				{
					if (sql != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(sql);
						sql = null;
					}
				}
				catch (Exception e2)
				{
					InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e2);
				}
			}
			return returnValue;
		}

		#endregion


		#region Thumbnail Creation Query

		/// <summary>
		/// Builds one record per matching asset item ID. Each record holds the clip identifiers,
		/// video format, timecodes, storage connection details, media path and the master item's
		/// DiffStatus. A null or empty list skips the query and returns NOT_OK with a null value.
		/// </summary>
		public ReturnCodeGeneric<List<IDACreateThumbnailInfo>> GetCreateThumbnailInfo(List<int> _assetItemIDs)
		{
			ReturnCodeGeneric<List<IDACreateThumbnailInfo>> returnValue = new ReturnCodeGeneric<List<IDACreateThumbnailInfo>>(ReturnCode.NOT_OK, null);
			string sqlCommand = string.Empty;
			IInfraRemoteDb sql = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader reader = null;

			try
			{
				sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCreateThumbnailInfo", this.m_LogType);
				if (sql.Status == InfraEnumStatus.CONNECTED)
				{
					if ( _assetItemIDs != null && _assetItemIDs.Count > 0)
					{
                        // The IDs are ints, so the joined text holds only digits, minus signs and
                        // commas. For example, {12, 7} becomes "12,7" for the IN clause.
                        string list = string.Join(",", _assetItemIDs);

						// The self-join to AI2 finds the master asset item that shares the same
						// MediaItemID, so each row can carry that master's DiffStatus. The LEFT
						// OUTER join keeps items that have no master, which then give NULL at
						// index 21. Column 8 is a constant 0 that the mapping loop never reads.
						sqlCommand = "SELECT DISTINCT AI1.ID, AI1.ClipMaterialID, AI1.ClipLouthID, NumUser, AI1.LsmID, AI1.Camera, AI1.VideoFormat, AI1.AssetItemTodTCIn, 0, MSListID, AI1.AssetItemTodLimitIn, AI1.AssetItemTodLimitOut, Storage.IpAddress, Storage.Port, Storage.IpAddress2, Storage.Port2, Storage.[User], Storage.Pass, Storage.SerialNumber, AI1.[Type], MediaItem.FullPath, AI2.DiffStatus" +
									" FROM AssetItem AI1 LEFT OUTER JOIN AssetItem AI2 ON AI1.MediaItemID=AI2.MediaItemID AND AI2.IsMaster=@3 , Storage, Asset, MediaItem" +
									" WHERE AI1.AssetID = Asset.ID" +
									" AND AI1.MediaItemID = MediaItem.ID" +
									" AND AI1.StorageID = Storage.ID" +
									" AND Storage.State != 1" +
									" AND AI1.Online = " + (int)CIPRemoteConstants.OnlineStatus.ONLINE;

						sqlCommand += " AND AI1.ID IN (" + list + ")";

						// Following the positional pattern used throughout, the third argument
						// fills @3, which is the IsMaster test in the join.
						retCode = sql.Select(ref reader, sqlCommand, CIPRemoteConstants.StorageState.OFF, CIPRemoteConstants.OnlineStatus.ONLINE, CIPRemoteConstants.AssetItemMaster.ASSETITEM_FROM_MEDIAITEM);
						if (retCode == ReturnCode.OK)
						{
							List<IDACreateThumbnailInfo> thumbnailInfos = new List<IDACreateThumbnailInfo>();
							// Each returned row becomes one record. IDs that are unknown, offline,
							// or on storage in state 1 produce no record, so the list can be
							// shorter than the input, or empty, and still be OK.
							while (reader.Read())
							{
								IDACreateThumbnailInfo thumbnailInfo = FactoryPrivate.Instance.CreateCreateThumbnailInfo();
								thumbnailInfo.AssetitemID = reader.GetInt32(0);
								if (reader.IsDBNull(1) == false)
								{
									thumbnailInfo.ClipMaterialID = reader.GetString(1);
								}
								if (reader.IsDBNull(2) == false)
								{
									thumbnailInfo.ClipLouthID = reader.GetString(2);
								}
								if (reader.IsDBNull(3) == false)
								{
									thumbnailInfo.XTNumUser = reader.GetByte(3);
								}
								else
								{
									// A NULL NumUser is stored as 0 instead of leaving the
									// property untouched.
									thumbnailInfo.XTNumUser = 0;
								}
								if (reader.IsDBNull(4) == false)
								{
									thumbnailInfo.LsmID = reader.GetInt16(4);
								}
								if (reader.IsDBNull(5) == false)
								{
									thumbnailInfo.Camera = reader.GetString(5);
								}
								if (reader.IsDBNull(6) == false)
								{
									thumbnailInfo.VideoFormat = reader.GetByte(6);
									// Masking with 0x7 keeps the low three bits, so a raw value of
									// 11 (0x0B) becomes 3. If the column is NULL, VideoFormat
									// keeps the object's default, and that value is what the
									// TimeCode objects below are built with.
									thumbnailInfo.VideoFormat = (byte)(thumbnailInfo.VideoFormat & 0x7);
								}
								thumbnailInfo.AssetItemTodTCIn = new TimeCode(thumbnailInfo.VideoFormat);
								// Columns 7, 10 and 11 are read without a NULL check. A NULL there
								// throws, which aborts the whole call and returns NOT_OK with a
								// null list. Each bigint value is cast to ulong before FromDB.
								thumbnailInfo.AssetItemTodTCIn.FromDB((ulong)reader.GetInt64(7));
								if (reader.IsDBNull(9) == false)
								{
									thumbnailInfo.MSListID = reader.GetInt32(9);
								}
								thumbnailInfo.AssetItemTodLimitIn = new TimeCode(thumbnailInfo.VideoFormat);
								thumbnailInfo.AssetItemTodLimitIn.FromDB((ulong)reader.GetInt64(10));
								thumbnailInfo.AssetItemTodLimitOut = new TimeCode(thumbnailInfo.VideoFormat);
								thumbnailInfo.AssetItemTodLimitOut.FromDB((ulong)reader.GetInt64(11));
								if (reader.IsDBNull(12) == false)
								{
									thumbnailInfo.IpAddress = reader.GetString(12);
								}
								if (reader.IsDBNull(13) == false)
								{
									thumbnailInfo.Port = reader.GetInt32(13);
								}
								if (reader.IsDBNull(14) == false)
								{
									thumbnailInfo.IpAddress2 = reader.GetString(14);
								}
								if (reader.IsDBNull(15) == false)
								{
									thumbnailInfo.Port2 = reader.GetInt32(15);
								}
								if (reader.IsDBNull(16) == false)
								{
									thumbnailInfo.User = reader.GetString(16);
								}
								if (reader.IsDBNull(17) == false)
								{
									thumbnailInfo.Pass = reader.GetString(17);
								}
								if (reader.IsDBNull(18) == false)
								{
									thumbnailInfo.SerialNumber = reader.GetInt32(18);
								}
								if (reader.IsDBNull(19) == false)
								{
									// The byte is cast straight to the enum, so a value with no
									// named member still passes through.
									thumbnailInfo.Type = (CIPRemoteConstants.AssetItemType)reader.GetByte(19);
								}
								if (reader.IsDBNull(20) == false)
								{
									// Leading and trailing whitespace is trimmed from the stored
									// path.
									thumbnailInfo.FullPath = reader.GetString(20).Trim();
								}
								if (reader.IsDBNull(21) == false)
								{
									thumbnailInfo.DiffStatus = reader.GetByte(21);
								}
								thumbnailInfos.Add(thumbnailInfo);
							}
							returnValue.ReturnValue = thumbnailInfos;
							returnValue.ReturnCode = ReturnCode.OK;
						}
						if (reader != null)
						{
							reader.Close();
							reader = null;
						}
					}
				}
				else
				{
					returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception e1)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e1);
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
					if (sql != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(sql);
						sql = null;
					}
				}
				catch (Exception e2)
				{
					InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e2);
				}
			}
			return returnValue;
		}
		#endregion

		#region Video Check

		/// <summary>
		/// This form fixes the type to TYPEAI_FILE and otherwise behaves exactly like the general
		/// method below.
		/// </summary>
		public ReturnCodeGeneric<int?> GetIDOfFirstAssetItemFileOnlineFromAssetID(int _assetID,CIPRemoteConstants.Mode _mode)
		{
			return GetIDOfFirstAssetItemByTypeOnlineFromAssetID(_assetID, CIPRemoteConstants.AssetItemType.TYPEAI_FILE, _mode);
		}

        /// <summary>
        /// Returns one online asset item ID of the given type and mode for the asset. When none
        /// matches, the result is OK with a null value. This lets callers tell "no item" (OK, null)
        /// apart from a failure (NOT_OK or NONE_DATABASE_CONNECTED).
        /// </summary>
        public ReturnCodeGeneric<int?> GetIDOfFirstAssetItemByTypeOnlineFromAssetID(int _assetID, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.Mode _mode)
		{
			ReturnCodeGeneric<int?> returnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

			string sqlCommand = string.Empty;
			IInfraRemoteDb sql = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			object myValue = null;

			try
			{
				sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDOfFirstAssetItemFileOnlineFromAssetID", this.m_LogType);
				if (sql.Status == InfraEnumStatus.CONNECTED)
				{
					sqlCommand = "SELECT TOP 1 ID FROM AssetItem WHERE Online=@1 AND Type=@2 AND AssetID=@3 AND Mode=@4";
					// The arguments follow the order of @1 to @4: online status, type, asset ID,
					// mode.
					retCode = sql.Scalar(ref myValue, sqlCommand, CIPRemoteConstants.OnlineStatus.ONLINE, _type, _assetID, _mode);
					if (retCode == ReturnCode.OK)
					{
						if (myValue != null && myValue != DBNull.Value && myValue is int)
						{
							returnValue.ReturnValue = (int)myValue;
						}
						returnValue.ReturnCode = ReturnCode.OK;
					}
				}
				else
				{
					returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception e1)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e1);
			}
			finally
			{
				try
				{
					if (sql != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(sql);
						sql = null;
					}
				}
				catch (Exception e2)
				{
					InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e2);
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Lists the IDs of every online file-type asset item for the asset in the given mode. If
		/// none match, the result is OK with an empty list. On a disconnected database it stays
		/// NOT_OK.
		/// </summary>
		public ReturnCodeGeneric<List<int>> GetIDsOfFileOnlineFromAssetID(int _assetID, CIPRemoteConstants.Mode _mode)
		{
			ReturnCodeGeneric<List<int>> returnValue = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);

			string sqlCommand = string.Empty;
			IInfraRemoteDb sql = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader reader = null;

			try
			{
				sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDsOfFileOnlineFromAssetID", this.m_LogType);
				if (sql.Status == InfraEnumStatus.CONNECTED)
				{
					sqlCommand = "SELECT ID FROM AssetItem WHERE Online=@1 AND Type=@2 AND AssetID=@3 AND Mode=@4";
					retCode = sql.Select(ref reader, sqlCommand, CIPRemoteConstants.OnlineStatus.ONLINE, CIPRemoteConstants.AssetItemType.TYPEAI_FILE, _assetID, _mode);
					if (retCode == ReturnCode.OK)
					{
						List<int> list = new List<int>();
						while (reader.Read())
						{
							list.Add(reader.GetInt32(0));
						}

						returnValue.ReturnValue = list;
						returnValue.ReturnCode = ReturnCode.OK;
					}
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
				}
			}
			catch (Exception e1)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e1);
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
					if (sql != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(sql);
						sql = null;
					}
				}
				catch (Exception e2)
				{
					InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e2);
				}
			}
			return returnValue;
		}
		#endregion

		#region PrimeBrowser
		/// <summary>
		/// Given one asset item ID, returns the IDs of all asset items that share its AssetID,
		/// including the item itself. An unknown ID makes the subquery empty, so the result is OK
		/// with an empty list.
		/// </summary>
		public ReturnCodeGeneric<List<int>> GetAssetItemIDsFromAssetItemAssetID(int _assetItemID)
		{
			ReturnCodeGeneric<List<int>> _returnValue = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);

			string _sqlCommand;
			IInfraRemoteDb _sql = null;
			SqlDataReader _reader = null;

			try
			{
				_sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDsFromAssetItemAssetID", m_LogType);
				if (_sql.Status == InfraEnumStatus.CONNECTED)
				{
					_sqlCommand = "SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE AssetItem.ID = @1)";

					// The code from Select is stored before any row is read, so it may already be
					// OK when an exception occurs later.
					_returnValue.ReturnCode = _sql.Select(ref _reader, _sqlCommand, _assetItemID);
					if ((ReturnCode)_returnValue == ReturnCode.OK)
					{
						List<int> _assetItems = new List<int>();

						while (_reader.Read())
						{
							_assetItems.Add(_reader.GetInt32(0));
						}

						_reader.Close();
						_reader = null;

						_returnValue.ReturnValue = _assetItems;
					}
				}
				else
				{
					_returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception _e1)
			{
				// The code is reset here because Select may already have set OK. Without this, a
				// failing Read partway through the loop would return OK with a null list.
				_returnValue.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _e1);
			}
			finally
			{
				try
				{
					if (_reader != null)
					{
						_reader.Close();
						_reader = null;
					}

					if (_sql != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(_sql);
						_sql = null;
					}
				}
				catch (Exception _e2)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, _e2);
				}
			}

			return _returnValue;
		}
		#endregion

		#region Library Data
		public ReturnCodeGeneric<List<IDAAssetItem>> GiveAssetItemLinkedToMediaNotLinkedToLogsheet(int _mediaId,int _logsheetId)
		{
			IDAPrivateAssetItem _itemTemp = FactoryPrivate.Instance.CreateAssetItem();
			return ((IDAPrivateDataObject<IDAAssetItem>)_itemTemp).SelectFromDB("Select * from AssetItem" +
										" where MediaItemID in (Select ID from MediaItem where MediaID = @1) "+
										" AND AssetItem.ClipMaterialID IN (Select MaterielID from LogsheetAssetMaterielID where LogsheetID = @2) "+
										" AND NOT Exists(SELECT 0 FROM LogsheetAsset where LogsheetAsset.AssetID =AssetItem.AssetID AND LogsheetID = @2)", new object[] { _mediaId, _logsheetId }, false);

		}
		#endregion


        /// <summary>
        /// Returns the LsmSerialNum of the media's items that have the given type and online
        /// status, wrapped as a nullable int.
        /// </summary>
        public ReturnCodeGeneric<Int32?> GetMachineNumFromMediaID(int _mediaId, CIPRemoteConstants.MediaItemType _mediaType, CIPRemoteConstants.OnlineStatus _onlineStatus)
        {
            IInfraRemoteDb _sqlDB = null;
            ReturnCodeGeneric<Int32?> _result = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);
            try
            {
                string _sqlCommand = "Select distinct LsmSerialNum from MediaItem where MediaID = @1 and Type = @2 and Online = @3";

                _sqlDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywordId", m_LogType);
                if (_sqlDB.Status == InfraEnumStatus.CONNECTED)
                {
                    object _myValue = null;
                    ReturnCode _retCode = _sqlDB.Scalar(ref _myValue, _sqlCommand.ToString(), _mediaId, _mediaType, _onlineStatus);
                    if (_retCode != null)
                    {
                        _result.ReturnCode = _retCode;
                    }

                    // There are three outcomes. No row or a NULL keeps Scalar's code with a null
                    // value, so OK with null means no machine was found. An OK code with an int
                    // value returns that value. Anything else, such as a non-int column, becomes
                    // NOT_OK with null.
                    if (_myValue == null || _myValue == DBNull.Value)
                        _result.ReturnValue = null;
                    else if (_result == ReturnCode.OK && _myValue is Int32)
                        _result.ReturnValue = (Int32)_myValue;
                    else
                    {
                        _result.ReturnCode = ReturnCode.NOT_OK;
                        _result.ReturnValue = null;
                    }
                }
                else
                    _result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception e1)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e1);
                _result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Destroy is not wrapped in its own try here, so an exception it throws reaches
                // the caller.
                if (_sqlDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(_sqlDB);
                    _sqlDB = null;
                }
            }

            return _result;
        }
    }
}
