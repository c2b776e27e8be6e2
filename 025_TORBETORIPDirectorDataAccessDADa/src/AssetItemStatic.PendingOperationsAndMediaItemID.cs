/*
 * Reads asset item data from the remote database for the callers of IDAAssetItemStatic, one query
 * per method. Most methods open a connection through InfraFactoryDataAccess, check that it is
 * connected, run one SQL statement and turn the rows or scalar into a ReturnCodeGeneric or a bool.
 * Three list queries instead hand their SQL to a private asset item object from FactoryPrivate,
 * which runs it and is then destroyed through DAFactory. Every method releases what it opened in a
 * finally block, closing any reader before destroying its connection, and logs exceptions under
 * m_LogType. Apart from m_LogType, no state is shared between calls, so the methods can be called
 * in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Odbc;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal partial class AssetItemStatic : IDAAssetItemStatic
	{
		#region IDAAssetItemStatic Members

		/// <summary>
		/// Joins Asset to AssetItem and keeps three kinds of row: PENDING items, OK items whose
		/// DiffStatus is CREATED, and OK items that are not DELETED and have no
		/// AssetItemTodLimitOut. Rows come back sorted by AssetItem.ID. On success the result is OK
		/// with the list, which may be empty; a lost connection, a failed select or any exception
		/// gives NOT_OK with null.
		/// </summary>
		public ReturnCodeGeneric<List<IDAPendingOperation>> GetPendingOperations()
		{
			IInfraRemoteDb db = null;
			SqlDataReader dr = null;
			try
			{
				db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPendingOperations", m_LogType);
				if (db.Status == (InfraEnumStatus.CONNECTED))
				{
					string sql = @"
            SELECT
              AssetItem.ID,
              LimitIn,
              TcIn,
              TcOut,
              LimitOut,
              Status,
              DiffStatus,
              RetryCounter,
              LastCreationRequest,
              AssetItem.Name,
              LsmSerialNum,
              ProtectIn,
              BorneIn,
              BorneOut,
              ProtectOut,
              HasError,
              AssetItem.Type
            FROM Asset
            INNER JOIN AssetItem ON AssetID = Asset.ID
            WHERE Status = @1
              OR (Status = @2 AND DiffStatus = @3)
              OR (Status = @2 AND DiffStatus != @4 AND AssetItemTodLimitOut IS null)
            ORDER BY AssetItem.ID
          ";
					// Arguments bind in order to @1 PENDING, @2 OK, @3 CREATED and @4 DELETED; @2
					// appears twice in the WHERE clause but is passed once.
					ReturnCode result = db.Select(ref dr, sql, CIPRemoteConstants.SQLStatus.PENDING, CIPRemoteConstants.SQLStatus.OK, CIPRemoteConstants.LsmClipStatus.CREATED, CIPRemoteConstants.LsmClipStatus.DELETED);
					if (result == ReturnCode.OK)
					{
						List<IDAPendingOperation> listPendingOperations = new List<IDAPendingOperation>();

						while (dr.Read())
						{
							// A NULL timecode column leaves a default TimeCode instead of a null,
							// so the factory always receives four TimeCode objects.
							TimeCode tcLimitIn = new TimeCode();
							if (!dr.IsDBNull(1))
							{
								tcLimitIn.FromDB((ulong)dr.GetInt64(1));
							}
							TimeCode tcIn = new TimeCode();
							if (!dr.IsDBNull(2))
							{
								tcIn.FromDB((ulong)dr.GetInt64(2));
							}
							TimeCode tcOut = new TimeCode();
							if (!dr.IsDBNull(3))
							{
								tcOut.FromDB((ulong)dr.GetInt64(3));
							}
							TimeCode tcLimitOut = new TimeCode();
							if (!dr.IsDBNull(4))
							{
								tcLimitOut.FromDB((ulong)dr.GetInt64(4));
							}

							// Column indexes follow the SELECT order. Columns 15 and 16 are read
							// with no NULL check, so a NULL HasError or Type throws, is caught
							// below, and the whole call returns NOT_OK rather than a partial list.
							listPendingOperations.Add(
								FactoryPrivate.Instance.CreateIDAPendingOperation(
									dr.GetInt32(0),
									tcLimitIn,
									tcIn,
									tcOut,
									tcLimitOut,
									dr.IsDBNull(5) ? (CIPRemoteConstants.SQLStatus?)null : (CIPRemoteConstants.SQLStatus)dr.GetByte(5),
									dr.IsDBNull(6) ? (CIPRemoteConstants.LsmClipStatus?)null : (CIPRemoteConstants.LsmClipStatus)dr.GetByte(6),
									dr.IsDBNull(7) ? (byte?)null : dr.GetByte(7),
									dr.IsDBNull(8) ? (DateTime?)null : dr.GetDateTime(8),
									dr.IsDBNull(9) ? (null) : dr.GetString(9),

									dr.IsDBNull(10) ? (uint?)null : (uint)dr.GetInt32(10),
									dr.IsDBNull(11) ? (uint?)null : (uint)dr.GetInt32(11),
									dr.IsDBNull(12) ? (uint?)null : (uint)dr.GetInt32(12),
									dr.IsDBNull(13) ? (uint?)null : (uint)dr.GetInt32(13),
									dr.IsDBNull(14) ? (uint?)null : (uint)dr.GetInt32(14),

									(CIPRemoteConstants.AssetItemError)dr.GetByte(15),
									(CIPRemoteConstants.AssetItemType)dr.GetByte(16)));
						}

						// This return still runs the finally block, so the reader is closed and
						// the connection destroyed before the caller gets the list.
						return new ReturnCodeGeneric<List<IDAPendingOperation>>(ReturnCode.OK, listPendingOperations);
					}
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			finally
			{
				// The reader is closed before the connection is destroyed because it reads through
				// that connection. A failure here is only logged and does not change the value
				// already chosen for return.
				try
				{
					if (dr != null)
					{
						dr.Close();
						dr = null;
					}

					if (db != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(db);
						db = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}

			// Reached when the connection is not CONNECTED, when Select does not return OK, or
			// after a logged exception.
			return (new ReturnCodeGeneric<List<IDAPendingOperation>>(ReturnCode.NOT_OK, null));
		}

        /// <summary>
        /// Returns the DiffStatus of the HIRES item of the given asset, as whatever result
        /// db.Scalar produces. If there is no connection, the code is NONE_DATABASE_CONNECTED with
        /// a null value. There is no catch, so an exception reaches the caller after the finally
        /// block has destroyed the connection.
        /// </summary>
        public ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?> GetStreamStatus(int _assetID)
        {
            ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?> ret = new ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb db = null;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetStreamStatus", m_LogType);
                if (db.Status == (InfraEnumStatus.CONNECTED))
                {
                    string sql = "SELECT DiffStatus FROM AssetItem WHERE AssetID=@1 AND Type=@2";
                    // The item type is cast to byte so that it binds as the column's numeric
                    // value.
                    ret = db.Scalar<CIPRemoteConstants.LsmClipStatus?>(sql, _assetID, (byte)CIPRemoteConstants.AssetItemType.HIRES);
                }
                else
                { ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            finally
            {
                try
                {
                    if (db != null) { InfraFactoryDataAccess.Instance.Destroy(db); db = null; }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }
            return ret;

        }
		/// <summary>
		/// Returns every AssetItem of the given assets. A null or empty list skips the database and
		/// returns NOT_OK with null.
		/// </summary>
		public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemByAssetID(List<int> _assetIDs)
		{
			ReturnCodeGeneric<List<IDAAssetItem>> ret = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
			IDAPrivateAssetItem ast = null;

			try
			{
				if (_assetIDs != null && _assetIDs.Count > 0)
				{
					// The IDs are integers joined straight into the IN list, for example [3, 7]
					// becomes "IN (3,7)", so no SQL parameters are needed and an empty array is
					// passed.
					string sql =
					"SELECT AssetItem.* FROM AssetItem, Asset " +
					"WHERE AssetItem.AssetID = Asset.ID " +
					"AND Asset.ID IN (" + string.Join(",", _assetIDs) + ")";

					ast = FactoryPrivate.Instance.CreateAssetItem();
					ret = ast.SelectFromDB(sql, new object[0], false);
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
					// The private asset item is destroyed through DAFactory even though it came
					// from FactoryPrivate; the same pairing is used in the two copy methods below.
					if (ast != null)
					{
						DAFactory.Instance.Destroy(ast);
						ast = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

        /// <summary>
        /// Return assetItem corresponding to assetID. With network disponibility for LSM destination
        /// NB : Pass _AssetIDs is mandatory, _IDLsmDest is not. Else undefinied ret
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItem>> GetCopyAssetInfo(int _AssetID, IDAIDLSMEx _IDLsmDest)
        {
            // A null destination skips the query and returns NOT_OK with null.
            ReturnCodeGeneric<List<IDAAssetItem>> ret = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
            IDAPrivateAssetItem ast = null;

            try
            {
                // ID asset & destination should be setup (checked by code before only)
                if (_IDLsmDest != null)
                {
                    // Via initial new condition (networkStorage...), specific condition done for central region copy between "local & network" sub_region
                    string sql = "SELECT * FROM AssetItem " +
                    "WHERE AssetID = @1 AND Status = @2 AND Online = @3 " +
                    "AND Mode IN (SELECT NetworkStorage.Mode FROM NetworkStorage, Storage " +
                    "WHERE Storage.NetworkID = NetworkStorage.ID AND Storage.SerialNumber = @4 " +
                    "UNION SELECT @5 FROM Storage WHERE Storage.NetworkID = 0 AND Storage.SerialNumber = @4)";

                    ast = FactoryPrivate.Instance.CreateAssetItem();
                    // Arguments bind to @1 to @5 in order; the serial number fills @4, which
                    // appears twice in the SQL.
                    ret = ast.SelectFromDB(sql, new object[] { _AssetID, CIPRemoteConstants.SQLStatus.OK, CIPRemoteConstants.OnlineStatus.ONLINE, _IDLsmDest.LsmSerialNum.Value, CIPRemoteConstants.Mode.LOCAL }, false);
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
                    if (ast != null)
                    {
                        DAFactory.Instance.Destroy(ast);
                        ast = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }
        /// <summary>
        /// Return assetItem corresponding to assetID. With destination file system storage (eg parent_directory in remote db) (no more network disponibility for LSM destination)
        /// NB : Pass _AssetIDs and _LsmSerialNumDest are mandatory else undefinied ret 
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItem>> GetCopyAssetInfoFileSystem(int _AssetID, uint _LsmSerialNumDest)
        {
            // A destination serial of 0 or an asset ID of 0 or below returns NOT_OK with null. The
            // serial is only checked and never reaches the SQL, which filters on LOCAL mode alone.
            ReturnCodeGeneric<List<IDAAssetItem>> ret = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
            IDAPrivateAssetItem ast = null;

            try
            {
                // ID asset & destination should be setup (checked by code before only)
                if (_LsmSerialNumDest > 0 && _AssetID > 0)
                {
                    // Take from local "sub_region" hence Mode.LOCAL condition
                    string sql = "SELECT * FROM AssetItem " +
                    "WHERE AssetID = @1 AND Status = @2 AND Online = @3 " +
                    "AND Mode = @4 ";

                    ast = FactoryPrivate.Instance.CreateAssetItem();
                    ret = ast.SelectFromDB(sql, new object[] { _AssetID, CIPRemoteConstants.SQLStatus.OK, CIPRemoteConstants.OnlineStatus.ONLINE, CIPRemoteConstants.Mode.LOCAL }, false);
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
                    if (ast != null)
                    {
                        DAFactory.Instance.Destroy(ast);
                        ast = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }

		/// <summary>
		/// Looks up the Camera text of the item with this ClipLouthID and maps its first non-blank
		/// character to a camera ID. The value stays 0 when the lookup fails or finds NULL, and the
		/// return code is always copied from the scalar result. If there is no connection, the code
		/// is NONE_DATABASE_CONNECTED.
		/// </summary>
		public ReturnCodeGeneric<byte> GetCamFromClipLouthID(string _ClipLouthID)
		{
			ReturnCodeGeneric<byte> ret = new ReturnCodeGeneric<byte>(0);
			ReturnCodeGeneric<string> cam = new ReturnCodeGeneric<string>(null);
			IInfraRemoteDb db = null;
			try
			{
				db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCamFromClipLouthID", m_LogType);

				if (db.Status == (InfraEnumStatus.CONNECTED))
				{
					string sql = "SELECT Camera FROM AssetItem " + "WHERE ClipLouthID=@1";

					cam = db.Scalar<string>(sql, _ClipLouthID);

					// Casting cam to ReturnCode tests its success code. Only then is the text
					// used.
					if ((ReturnCode)cam && cam.ReturnValue != null)
					{
						// A Camera value that is empty or only whitespace makes [0] throw. With no
						// catch here, that exception reaches the caller once the connection has
						// been destroyed.
						ret.ReturnValue = MulticamUtilities.GetCameraID(cam.ReturnValue.Trim()[0]);
						ret.ReturnCode = cam;
					}
					else
					{
						ret.ReturnCode = cam;
					}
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
					if (db != null) { InfraFactoryDataAccess.Instance.Destroy(db); db = null; }
				}
				catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
			}
			return ret;
		}

		/// <summary>
		/// Returns the AssetItem IDs whose Guid is in the list. A null or empty list returns the
		/// initial result with a null value and opens no connection.
		/// </summary>
		public ReturnCodeGeneric<List<int>> GetIDsByGuids(List<Guid> _Guid)
		{
			ReturnCodeGeneric<List<int>> ret = new ReturnCodeGeneric<List<int>>(null);
			List<int> ids = null;
			string strSql = String.Empty;
			IInfraRemoteDb db = null;
			SqlDataReader dr = null;

			try
			{
				if (_Guid != null && _Guid.Count > 0)
				{
					// Each GUID is written as a quoted string, then the trailing comma is trimmed,
					// so two GUIDs give "IN ('g1','g2')". Guid.ToString only produces hex digits
					// and hyphens.
					strSql = "SELECT ID FROM AssetItem WHERE Guid IN (";
					for (int i = 0; i < _Guid.Count; i++)
					{
						strSql += "'" + _Guid[i].ToString() + "',";
					}
					strSql = strSql.TrimEnd(',') + ")";

					db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDsByGuids", m_LogType);
					// The connection status is not checked first. The result of Select is used
					// directly as a condition, and only when it succeeds is the code set to OK,
					// with a list that may be empty.
					if (db.Select(ref dr, strSql))
					{
						ids = new List<int>();
						while (dr.Read())
						{
							ids.Add(dr.GetInt32(0));
						}

						ret.ReturnCode = ReturnCode.OK;
						ret.ReturnValue = ids;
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
					if (dr != null)
					{
						dr.Close();
						dr = null;
					}

					if (db != null) { InfraFactoryDataAccess.Instance.Destroy(db); db = null; }
				}
				catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
			}
			return ret;
		}

		/// <summary>
		/// Returns the AudioType of one item as a byte. An ID of 0 or below, a lost connection, a
		/// failed scalar or a NULL AudioType all leave NOT_OK with 0.
		/// </summary>
		public ReturnCodeGeneric<byte> GetAudioType(int _assetItemId)
		{
			String sql = String.Empty;
			IInfraRemoteDb db = null;
			ReturnCodeGeneric<byte> ret = new ReturnCodeGeneric<byte>(ReturnCode.NOT_OK, 0);

			try
			{
				db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAudioType", m_LogType);
				if (db.Status == (InfraEnumStatus.CONNECTED) && _assetItemId > 0 && db != null)
				{
					object oValue = null;
					sql = "SELECT AssetItem.AudioType FROM AssetItem WHERE (ID = @1)";
					if (db.Scalar(ref oValue, sql, _assetItemId) == ReturnCode.OK)
					{
						if (oValue != DBNull.Value)
						{
							ret.ReturnValue = Convert.ToByte(oValue);
							ret.ReturnCode = ReturnCode.OK;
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
					if (db != null) { InfraFactoryDataAccess.Instance.Destroy(db); db = null; }
				}
				catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
			}
			return ret;

		}

		/// <summary>
		/// Returns the ID of one ONLINE item with this ClipLouthID. TOP 1 with ORDER BY Type, Mode
		/// picks the row with the lowest Type, and within that the lowest Mode. If no row matches,
		/// the value stays -1.
		/// </summary>
		public ReturnCodeGeneric<int> GetClipWithThisUmID(string _umID)
		{
			String sql = String.Empty;
			IInfraRemoteDb db = null;
			ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
			ReturnCode result = ReturnCode.NOT_OK;
			SqlDataReader dr = null;

			try
			{
				db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipWithThisUmID", m_LogType);
				if (db.Status == (InfraEnumStatus.CONNECTED))
				{
					sql = "Select TOP 1 ID from AssetItem where ClipLouthID = @1 and Online = @2 order by Type ASC, Mode ASC";
					result = db.Select(ref dr, sql, _umID, (byte)CIPRemoteConstants.OnlineStatus.ONLINE);
					if (result == ReturnCode.OK)
					{
						while (dr.Read())
						{
							if (!dr.IsDBNull((0)))
							{
								ret.ReturnValue = dr.GetInt32(0);
							}
						}
					}

					// The reader is closed and set to null here, so the finally block does not
					// close it a second time.
					if (dr != null)
					{
						dr.Close();
						dr = null;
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
					if (dr != null)
					{
						dr.Close();
						dr = null;
					}

					if (db != null) { InfraFactoryDataAccess.Instance.Destroy(db); db = null; }
				}
				catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
			}
			// The code reports how the Select went, not whether a row was found, so OK can come
			// with -1. It stays NOT_OK if there was no connection or an exception came before
			// Select.
			ret.ReturnCode = result;
			return ret;

		}

		/// <summary>
		/// True only when the count of OK items with this VarID comes back as a boxed int greater
		/// than 0. A lost connection, a failed scalar or an exception all give false, just as a
		/// VarID that is not there.
		/// </summary>
		public bool IsVarIDExisting(string _varID)
		{
			String sql = String.Empty;
			IInfraRemoteDb db = null;
			bool ret = false;
			object oValue = null;

			try
			{
				db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsVArIDExisting", m_LogType);
				if (db.Status == (InfraEnumStatus.CONNECTED))
				{
					sql = "Select count(*) from AssetItem where VarID = @1 and Status = @2";
					if (db.Scalar(ref oValue, sql, _varID, (byte)CIPRemoteConstants.SQLStatus.OK) == ReturnCode.OK)
					{
						if (oValue != DBNull.Value && oValue is int && (int)oValue > 0)
						{
							ret = true;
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
					if (db != null) { InfraFactoryDataAccess.Instance.Destroy(db); db = null; }
				}
				catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
			}
			return ret;
		}

		/// <summary>
		/// Returns the MediaItemID of the item only if it is a LOWRES, ONLINE item. The code is set
		/// to OK even when no row matches or the value is not an int, with the value left at -1.
		/// Only an exception skips that line and keeps the initial code.
		/// </summary>
		public ReturnCodeGeneric<Int32> GetMediaItemIDFromAssetItemID(int _AssetItemID)
		{
			ReturnCodeGeneric<Int32> ret = new ReturnCodeGeneric<int>(-1);
			IInfraRemoteDb db = null;
			object oMediaItemID = null;

			try
			{
				db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemFileFromAssetItemID", m_LogType);
				if (db.Scalar(ref oMediaItemID,
						"SELECT AssetItem.MediaItemID FROM AssetItem " +
						"WHERE AssetItem.ID = @1 and AssetItem.Type = @2 and Online = @3",
						_AssetItemID, (byte)CIPRemoteConstants.AssetItemType.LOWRES, (byte)CIPRemoteConstants.OnlineStatus.ONLINE) == ReturnCode.OK &&
						 oMediaItemID != null && oMediaItemID != DBNull.Value && oMediaItemID is Int32)
				{
					ret.ReturnValue = (Int32)oMediaItemID;
				}
				ret.ReturnCode = ReturnCode.OK;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (db != null) { InfraFactoryDataAccess.Instance.Destroy(db); db = null; }
				}
				catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
			}
			return ret;
		}

		/// <summary>
		/// Works like the lookup by item ID, but through the asset: it returns the MediaItemID of
		/// that asset's LOWRES, ONLINE item. The value is -1 with OK when there is none.
		/// </summary>
		public ReturnCodeGeneric<Int32> GetMediaItemIDFromAssetID(int _AssetID)
		{
			ReturnCodeGeneric<Int32> ret = new ReturnCodeGeneric<int>(-1);
			IInfraRemoteDb db = null;
			object oMediaItemID = null;

			try
			{
				db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemFileFromAssetID", m_LogType);
				if (db.Scalar(ref oMediaItemID,
						"SELECT AssetItem.MediaItemID FROM Asset,AssetItem " +
						"WHERE Asset.ID=@1 and AssetItem.AssetID = Asset.ID and AssetItem.Type = @2 and Online = @3",
						_AssetID, (byte)CIPRemoteConstants.AssetItemType.LOWRES, (byte)CIPRemoteConstants.OnlineStatus.ONLINE) == ReturnCode.OK &&
						 oMediaItemID != null && oMediaItemID != DBNull.Value && oMediaItemID is Int32)
				{
					ret.ReturnValue = (Int32)oMediaItemID;
				}
				ret.ReturnCode = ReturnCode.OK;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (db != null) { InfraFactoryDataAccess.Instance.Destroy(db); db = null; }
				}
				catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
			}
			return ret;
		}


		/// <summary>
		/// Finds the asset that owns the given item and counts that asset's HIRES, LOCAL, ONLINE
		/// items, the given item included. The result is true when there is at least one. Any
		/// failure, or an item ID that does not exist, gives false.
		/// </summary>
		public bool containsHiResFile(int _sourceItemID)
		{
			IInfraRemoteDb db = null;
			SqlDataReader dr = null;
			bool ret = false;

			try
			{
				db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemFileFromAssetItemID", m_LogType);
				String sql = "select count(Id) from AssetItem where AssetId in (select AssetId from AssetItem where Id = @1) and Type = @2 and Mode = @3 and Online = @4";
				// The result of Select is used directly as a condition, as in GetIDsByGuids, and
				// the connection status is not checked first.
				if (db.Select(ref dr, sql, _sourceItemID, CIPRemoteConstants.AssetItemType.HIRES, CIPRemoteConstants.Mode.LOCAL, CIPRemoteConstants.OnlineStatus.ONLINE))
				{
					// COUNT with no GROUP BY always returns exactly one row, so the return value
					// of Read is not checked before reading column 0.
					dr.Read();
					if (dr.GetInt32(0) >= 1)
					{
						ret = true;
					}
				}
				if (dr != null)
				{
					dr.Close();
					dr = null;
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (dr != null)
					{
						dr.Close();
						dr = null;
					}
					if (db != null) { InfraFactoryDataAccess.Instance.Destroy(db); db = null; }
				}
				catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
			}
			return ret;
		}
		#endregion IDAAssetItemStatic Members
	}
}
