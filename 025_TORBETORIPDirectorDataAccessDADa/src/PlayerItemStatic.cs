/*
 * Reads and updates player channel rows in the PlayerItem table, often joined with Player and
 * Storage, and returns each result wrapped in a ReturnCodeGeneric that carries a ReturnCode next
 * to the value. Most methods follow one path: get an IInfraRemoteDb handle from
 * InfraFactoryDataAccess, go on only when its Status is CONNECTED, run SQL whose @1..@n
 * placeholders are bound in argument order, and map each SqlDataReader row into an object from
 * FactoryPrivate or DAFactory. In finally, the reader is closed and then the handle is passed to
 * Destroy, with failures there logged rather than thrown. Other methods hand the SQL to an
 * IDAPrivatePlayerItem, whose SelectFromDB maps whole PlayerItem rows. Access limits come from
 * clause strings, taken from a user manager or passed in, that are appended to the WHERE text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// The static part of the PlayerItem.
	/// </summary>
	internal class PlayerItemStatic : IDAPlayerItemStatic
	{
		#region Protected members
		/// <summary>
		/// Define the log type.
		/// </summary>
		protected string m_LogType = "DADataObject";
		#endregion
		
		#region IDAPlayerItemStatic Members
		/// <summary>
		/// Get the players that the user has the right
		/// </summary>
		/// <returns>List of player</returns>
		public ReturnCodeGeneric<List<IDAPlayerItem>> GetPlayerItemsWithRights()
		{
			// Starts as NOT_OK with a null list, so a caller gets a null value when an exception
			// is thrown before SelectFromDB returns.
			ReturnCodeGeneric<List<IDAPlayerItem>> ret = new ReturnCodeGeneric<List<IDAPlayerItem>>(ReturnCode.NOT_OK, null);
			string sql = string.Empty;
			try
			{
				// Used only as a row mapper: its SelectFromDB runs the given SQL and turns each
				// selected PlayerItem row into an IDAPlayerItem.
				IDAPrivatePlayerItem newObj = FactoryPrivate.Instance.CreatePlayerItem();
				// Joins PlayerItem to Storage on the serial number and drops rows whose storage is
				// in the deleted state. The state constant is converted to a byte and written into
				// the SQL text as a number, not bound. The trailing AND means the next line must
				// append a full condition or the text will not parse.
				sql = "SELECT PlayerItem.* FROM PlayerItem, Storage WHERE Storage.SerialNumber = PlayerItem.LsmSerialNum AND Storage.State!= " + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_DELETED) + " AND ";
				// PlayerClause from the shared user manager supplies the rights condition. It
				// closes the WHERE clause, so it must be a complete boolean expression.
				sql += DAStatic.Instance.UserManager.PlayerClause; 
				
				// No placeholders appear in this SQL, so an empty parameter array is passed.
				ret = newObj.SelectFromDB(sql, new object[0], false);
				// A non-OK code is logged as an error, but the result from SelectFromDB is still
				// returned unchanged, including its code.
				if (ret != ReturnCode.OK)
				{
					InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Unable to get PlayerItemsWithRights"));
				}				
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return ret;
		}

		/// <summary>
		/// Get the count of records for the provided LSM Serial Number, Info and online status.
		/// </summary>
		/// <param name="_lsmSN"></param>
		/// <param name="_channelNum"></param>
		/// <param name="_online"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<Int32> GetCountForAChannelInfo(uint _lsmSN, Int32 _channelNum, CIPRemoteConstants.OnlineStatus _online)
		{			
			// Default result of NOT_OK with a count of 0. This is also what comes back when the
			// guard below rejects the input, because then no database work is done.
			ReturnCodeGeneric<Int32> returnData = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, 0);
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			object count = 0;

			try
			{
				// Guard on the inputs: a serial number of 0 or a negative channel number skips the
				// query entirely. For example, _lsmSN 0 with _channelNum 2 returns NOT_OK with 0
				// without opening any handle.
				if (_lsmSN > 0 && _channelNum >= 0)
				{
					// Each call creates its own handle and releases it in the finally block, so no
					// connection is kept between calls.
					tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountForAChannelInfo", m_LogType);
					if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
					{
						// COUNT(0) counts the matching rows. @1, @2 and @3 are bound in order to
						// the serial number, the channel number and the online status passed to
						// Scalar.
						sql = "SELECT COUNT(0) FROM PlayerItem WHERE LsmSerialNum=@1 AND Num=@2 AND Online=@3";
						
						// Scalar writes the first column of the first row into count through the
						// ref argument and returns its own code separately.
						retCode = tempInfraRemoteDb.Scalar(ref count, sql, _lsmSN, _channelNum, _online);

						// The code from Scalar is copied before the value is checked, so a failed
						// scalar call is reported to the caller while the count stays at 0.
						returnData.ReturnCode = retCode;

						if (retCode == ReturnCode.OK)
						{
							// A null or DBNull result leaves ReturnValue at 0. The cast is an
							// unboxing, so the boxed value must be exactly an Int32, which COUNT
							// returns in SQL Server.
							if (count != null && !count.Equals(System.DBNull.Value))
							{
								returnData.ReturnValue = (int)count;
							}
						}
					}
					else
					{
						// A handle that is not connected gives NONE_DATABASE_CONNECTED with a
						// count of 0, so callers can tell this apart from a failed query.
						returnData.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
					}
				}
			}
			catch (Exception e)
			{
				// The catch only logs. The caller gets whatever code was already set when the
				// exception happened.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally
			{
				// Cleanup has its own try, so a failure while destroying the handle is logged and
				// the method still returns its result.
				try
				{
					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}

			return returnData;
		}

		/// <summary>
		/// Retrieves the player channel name
		/// </summary>
		/// <param name="_lsmSN"></param>
		/// <param name="_num"></param>
		/// <param name="_onlineStatus">(optional) You can specify the online status</param>
		/// <returns></returns>
		public ReturnCodeGeneric<string> GetChannelName(uint _lsmSN, byte _num, CIPRemoteConstants.OnlineStatus? _onlineStatus = null)
		{
			IInfraRemoteDb tempInfraRemoteDb = null;
			// Starts as NOT_OK with a null name. This is replaced by the Scalar result when the
			// handle is connected.
			ReturnCodeGeneric<string> returnData = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetChannelName", m_LogType);
				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// TOP 1 returns at most one Name for the serial number and channel number. The
					// trailing space leaves room for the optional online condition that may be
					// appended.
					string sql = "SELECT TOP 1 Name FROM PlayerItem WHERE (LsmSerialNum = @1) AND (Num = @2) ";
					object[] param;
					// The online filter is optional. With a status, @3 is added to the text and a
					// third parameter, the status cast to byte, is bound. Without one, only two
					// parameters are bound. The array length must match the placeholders in the
					// text.
					if (_onlineStatus != null)
					{
						sql += " AND (Online = @3)";
						param = new object[] { _lsmSN, _num, (byte)_onlineStatus.Value };
					}
					else
					{
						param = new object[] { _lsmSN, _num };
					}

					// Scalar<string> returns a complete ReturnCodeGeneric, which replaces the
					// default result, both code and value.
					returnData = tempInfraRemoteDb.Scalar<string>(sql, param);
					// Only a non-empty name is trimmed, so a null or empty result is passed
					// through as is. For example, a stored "Cam A   " comes back as "Cam A".
					if (returnData == ReturnCode.OK && !string.IsNullOrEmpty(returnData.ReturnValue))
					{
						returnData.ReturnValue = returnData.ReturnValue.Trim();
					}
				}
				else
				{
					returnData.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				// Any exception forces NOT_OK, even if the Scalar call had already set OK.
				returnData.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}

			return returnData;
		}

		/// <summary>
		/// Sets Online to the given status on every PlayerItem row with this serial number,
		/// whatever its channel number. When connected it returns Update's code. The return inside
		/// try still runs finally, so the handle is destroyed before the value reaches the caller.
		/// </summary>
		public ReturnCode ChangeOnlineStatus(uint _lsmSN, CIPRemoteConstants.OnlineStatus _status)
		{
			IInfraRemoteDb tempInfraRemoteDb = null;
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ChangeOnlineStatus", m_LogType);
				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Both the status and the serial number are cast to int before binding. @1 is
					// the status and @2 the serial number.
					return tempInfraRemoteDb.Update("UPDATE PlayerItem SET Online=@1 WHERE LsmSerialNum=@2", (int)_status, (int)_lsmSN);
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
					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			// Reached when the handle is not connected or after a logged exception. Both cases
			// report NOT_OK.
			return ReturnCode.NOT_OK;
		}

		/// <summary>
		/// Returns the online PlayerItem rows of one serial number through SelectFromDB. There is
		/// no catch here: an exception propagates to the caller after finally has destroyed the row
		/// mapper.
		/// </summary>
		public ReturnCodeGeneric<List<IDAPlayerItem>> GetAllPlayersOfXT(uint _lsmSerialNum)
		{
			IDAPrivatePlayerItem dbPlayerItem = FactoryPrivate.Instance.CreatePlayerItem();
			try
			{
				string sql = "Select * from PlayerItem where Online = @1 and LsmSerialNum = @2";
				// The online status is bound as a byte to @1 and the serial number as an int to
				// @2, matching the order in the SQL text.
				return dbPlayerItem.SelectFromDB(sql, new object[] { (byte)CIPRemoteConstants.OnlineStatus.ONLINE, (int)_lsmSerialNum }, false);
			}
			finally
			{
				// The row mapper is handed back to the factory whether the select succeeded or
				// threw.
				FactoryPrivate.Instance.Destroy(dbPlayerItem);
			}
		}

		/// <summary>
		/// Retrieves the player item channel num and the storage serial number (for a channel).
		/// </summary>
		/// <param name="_PlayerChannelNumber"></param>
		/// <param name="_PlayerMachineID"></param>
		/// <param name="_StorageState"></param>
		/// <param name="_StorageType"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<IDAPlayerItemNumStorageSerialNumber>> GetLinkedChannelInfo(byte _PlayerChannelNumber, 
																																													    uint _PlayerMachineID, 
																																													    CIPRemoteConstants.StorageState _StorageState, 
																																													    CIPRemoteConstants.StorageType _StorageType)
		{
			IInfraRemoteDb temp = null;
			SqlDataReader data = null;
			// The list is preallocated empty, so callers always get a list, even on failure, and
			// never null.
			ReturnCodeGeneric<List<IDAPlayerItemNumStorageSerialNumber>> ret = new ReturnCodeGeneric<List<IDAPlayerItemNumStorageSerialNumber>>(ReturnCode.NOT_OK, new List<IDAPlayerItemNumStorageSerialNumber>(0));
			
			try
			{
				temp = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTrainName", m_LogType);
				
				// The inner subquery finds the MSListID of the Player that owns channel @1 on a
				// storage whose serial is @2, state is @3 and type is @4. The outer query returns
				// the channel number and storage serial of every PlayerItem whose Player has that
				// same MSListID. Because = is used against the subquery, it must yield at most one
				// MSListID. More than one makes SQL Server raise an error, which lands in the
				// catch below. The WHERE conditions on Storage drop rows that the LEFT JOIN left
				// without a storage. Rows come back sorted by storage serial.
				string select = "SELECT PlayerItem.Num, Storage.SerialNumber " + 
								"FROM Player JOIN PlayerItem ON PlayerItem.PlayerID = Player.ID " + 
									" LEFT JOIN Storage ON PlayerItem.LsmSerialNum = Storage.SerialNumber " +
								" WHERE Player.MSListID = ( 	select MSListID " +
																					" from Player JOIN PlayerItem ON PlayerItem.PlayerID = Player.ID " +
																					" where PlayerItem.Num = @1 and PlayerItem.LsmSerialNum in ( " +
																																								"select SerialNumber " + 
																																								"from Storage " +
																																								"where SerialNumber=@2 and State = @3 AND Type=@4)) " +
								" AND Player.MSListID is not NULL " +
								" AND Storage.AccessOnlyViaSDTI != 1 " + 
								" AND (Player.MSUnsync is null OR Player.MSUnsync=0) " +
								" AND Storage.Type=@4 " +
								" ORDER BY Storage.SerialNumber ASC ";

				// @4 appears twice in the text, and the fourth argument supplies both uses. The
				// channel number is bound as a byte, the machine id as an int, and the state and
				// type as bytes.
				ret.ReturnCode = temp.Select(ref data, select, _PlayerChannelNumber, (int)_PlayerMachineID, (byte)_StorageState, (byte)_StorageType);
				
				if (ret == ReturnCode.OK)
				{
					// Every row is added. Column 0 is read as a byte and column 1 as an Int32 cast
					// to uint, so the column types must match these getters or the reader throws
					// InvalidCastException.
					while (data.Read())
					{
						IDAPlayerItemNumStorageSerialNumber item = FactoryPrivate.Instance.CreateIDAPlayerItemNumStorageSerialNumber();
						item.PlayerItemNum = data.GetByte(0);
						item.StorageSerialNumber = (uint)data.GetInt32(1);

						ret.ReturnValue.Add(item);
					}
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// An exception replaces a partly filled list with a fresh empty one, so a failure
				// never returns a partial result.
				ret = new ReturnCodeGeneric<List<IDAPlayerItemNumStorageSerialNumber>>(ReturnCode.NOT_OK, new List<IDAPlayerItemNumStorageSerialNumber>(0));
			}
			finally
			{
				try
				{
				   // The reader is closed before the handle is destroyed, because an open
				   // SqlDataReader keeps its connection busy. Each release sits in its own try so
				   // one failure does not skip the other.
				   if (data != null)
				   {
					   data.Close();
					   data = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (temp != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(temp);
						temp = null;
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
		/// Retrieves player item lsm serial number and channel num (and when these players are past/present/future)
		/// </summary>
		/// <param name="_MachineId"></param>
		/// <param name="_Num"></param>
		/// <param name="_OnlineStatus"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<IDALsmSerialNumNum>> GetLinkedChannelInfo(uint _MachineId, byte _Num, CIPRemoteConstants.OnlineStatus _OnlineStatus)
		{
			IInfraRemoteDb temp = null;
			SqlDataReader data = null;
			// Starts as NOT_OK with an empty list, so callers can iterate the value without a null
			// check.
			ReturnCodeGeneric<List<IDALsmSerialNumNum>> ret = new ReturnCodeGeneric<List<IDALsmSerialNumNum>>(ReturnCode.NOT_OK, new List<IDALsmSerialNumNum>(0));

			try
			{
				temp = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTrainName", m_LogType);
				
				// The subquery collects the MSListID of every Player that owns a channel with
				// serial @1 and number @2. The outer query then returns the serial and number of
				// each PlayerItem whose Player has one of those ids and whose Online equals @3. IN
				// allows several ids. Players whose MSListID is NULL never match. The looked-up
				// channel itself is returned when its own Online matches.
				string select = "SELECT PlayerItem.LsmSerialNum, PlayerItem.Num " +
								"FROM Player, PlayerItem " +
								"WHERE Player.ID = PlayerItem.PlayerID and " + 
									"MSListID IN (SELECT MSListID " +
														"FROM Player JOIN PlayerItem ON Player.ID = PlayerItem.PlayerID AND PlayerItem.LsmSerialNum=@1 AND PlayerItem.Num=@2 " +
														") " +
									"AND Online=@3";

				// Binding order follows the placeholders: the machine id for @1, the channel
				// number for @2, and the online status cast to byte for @3.
				ret.ReturnCode = temp.Select(ref data, select, _MachineId, _Num, (byte)_OnlineStatus);

				if (ret == ReturnCode.OK)
				{
					while (data.Read())
					{
						IDALsmSerialNumNum info = FactoryPrivate.Instance.CreateIDALsmSerialNumNum();
						// The serial number is read as Int32 and cast to uint. The channel number
						// is read as a byte.
						info.LsmSerialNum = (uint)data.GetInt32(0);
						info.Num = data.GetByte(1);

						ret.ReturnValue.Add(info);
					}
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// An exception swaps in a new empty list, so a partly read set of rows is not
				// returned.
				ret = new ReturnCodeGeneric<List<IDALsmSerialNumNum>>(ReturnCode.NOT_OK, new List<IDALsmSerialNumNum>(0));
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Close();
						data = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (temp != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(temp);
						temp = null;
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
		/// Retrieves player item lsm serial number and channel num (but for filekeys/DirectorCamCtrl/ (and when these players are past/present/future))
		/// </summary>
		/// <param name="_MachineId"></param>
		/// <param name="_Num"></param>
		/// <param name="_OnlineStatus"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<IDALsmSerialNumNum>> GetLinkedChannelLockInfo(CIPRemoteConstants.StorageType _StorageType, uint _MachineId, byte _Num, CIPRemoteConstants.OnlineStatus _OnlineStatus)
		{
			IInfraRemoteDb temp = null;
			SqlDataReader data = null;
			// Starts as NOT_OK with an empty list, which is the result when the handle is not
			// connected or the select fails.
			ReturnCodeGeneric<List<IDALsmSerialNumNum>> ret = new ReturnCodeGeneric<List<IDALsmSerialNumNum>>(ReturnCode.NOT_OK, new List<IDALsmSerialNumNum>(0));

			try
			{
				temp = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLinkedChannelLockInfo", m_LogType);
				
				// Works like the MSListID lookup above, but the subquery also joins Storage and
				// requires the storage type @1 on serial @2. Only players whose MSListID matches a
				// channel on a storage of that type are taken into account. Online filtering
				// applies to the returned rows through @4.
				string select = "SELECT PlayerItem.LsmSerialNum, PlayerItem.Num " +
								"from Player,Storage, PlayerItem " +
								"where Player.ID = PlayerItem.PlayerID and " + 
									"MSListID IN (SELECT MSListID " +
														"FROM Player JOIN PlayerItem ON Player.ID = PlayerItem.PlayerID " +
																				 "JOIN Storage ON PlayerItem.LsmSerialNum=Storage.SerialNumber AND Storage.Type=@1 " + 
																				 "AND SerialNumber=@2 AND PlayerItem.Num=@3 " +
														") " +
									"AND Online=@4";

				// The four arguments fill @1 to @4 in order: storage type, machine id, channel
				// number, online status. Both enums are cast to byte.
				ret.ReturnCode = temp.Select(ref data, select, (byte)_StorageType, _MachineId, _Num, (byte)_OnlineStatus);

				if (ret == ReturnCode.OK)
				{
					while (data.Read())
					{
						IDALsmSerialNumNum info = FactoryPrivate.Instance.CreateIDALsmSerialNumNum();
						info.LsmSerialNum = (uint)data.GetInt32(0);
						info.Num = data.GetByte(1);

						ret.ReturnValue.Add(info);
					}
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// As in the other list readers, an exception resets the result to NOT_OK with an
				// empty list.
				ret = new ReturnCodeGeneric<List<IDALsmSerialNumNum>>(ReturnCode.NOT_OK, new List<IDALsmSerialNumNum>(0));
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Close();
						data = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (temp != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(temp);
						temp = null;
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
		/// Retrieves player channel infos
		/// </summary>
		/// <param name="_channelNumIndex"></param>
		/// <param name="_machineID"></param>
		/// <returns>Null if any problem occured</returns>
		public ReturnCodeGeneric<IDAChannelInfos> GetChannelInfos(byte _channelNumIndex, uint _machineID)
		{
			IInfraRemoteDb temp = null;
			SqlDataReader data = null;
			// Starts as NOT_OK with a null value. The value stays null whenever no row is read.
			ReturnCodeGeneric<IDAChannelInfos> ret = new ReturnCodeGeneric<IDAChannelInfos>(ReturnCode.NOT_OK, null);
			try
			{
				temp = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLinkedChannelLockInfo", m_LogType);

				// Selects twelve columns by position. The ordinal indices used when reading below
				// (0 to 11) depend on this exact column order, so a column added in the middle
				// shifts every later read.
				string select = "select TOP 1 PlayerItem.LsmSerialNum, PlayerItem.Name, Player.MSListID, Player.MSListPos, Player.MSListType, Player.FillKeyID, Player.FillKeyPos, Player.FillKeyType, ";
				select += "PlayerItem.PlayerLiveTrainLsmSN, PlayerItem.PlayerLiveTrainCamera, Player.MSUnsync, PlayerItem.Mode ";
				select += "from Player, PlayerItem ";
				// The parts are glued with trailing spaces, so each fragment must keep its final
				// space or two keywords merge.
				select += "where Player.ID = PlayerItem.PlayerID and PlayerItem.Num = @1 ";	
				select += "and PlayerItem.LsmSerialNum =@2";

				// The channel number is bound to @1 and the machine id, cast to int, to @2.
				ret.ReturnCode = temp.Select(ref data, select, _channelNumIndex, (int)_machineID);

				// A successful select with no rows leaves the code at OK and the value null, so
				// callers must check both.
				if (ret.ReturnCode == ReturnCode.OK)
				{
					// Only the first row is read. The query already limits the result with TOP 1.
					if (data.Read())
					{
						IDAChannelInfos channelInfo = FactoryPrivate.Instance.CreateIDAChannelInfos();
						// The serial number and name are read without a null check, so a NULL in
						// either column throws. That exception is caught and gives NOT_OK.
						channelInfo.LsmSerialNum = (uint)data.GetInt32(0);
						channelInfo.Name = data.GetString(1);
						// Each nullable column is tested with IsDBNull first, because GetInt32 and
						// GetByte throw on DBNull. A NULL maps to a null nullable value.
						channelInfo.MSListID = data.IsDBNull(2) ? null : new int?(data.GetInt32(2));
						channelInfo.MSListPos = data.IsDBNull(3) ? null : new byte?(data.GetByte(3));
						channelInfo.MSListType = data.IsDBNull(4) ? null : new byte?(data.GetByte(4));
						channelInfo.FillKeyID = data.IsDBNull(5) ? null : new int?(data.GetInt32(5));
						channelInfo.FillKeyPos = data.IsDBNull(6) ? null : new byte?(data.GetByte(6));
						channelInfo.FillKeyType = data.IsDBNull(7) ? null : new byte?(data.GetByte(7));
						// The stored Int32 is cast to uint inside the nullable wrapper, keeping
						// NULL as null.
						channelInfo.PlayerLiveTrainLsmSN = data.IsDBNull(8) ? null : new uint?((uint)data.GetInt32(8));
						channelInfo.PlayerLiveTrainCamera = data.IsDBNull(9) ? null : data.GetString(9);
						channelInfo.MSUnsync = data.IsDBNull(10) ? null : new byte?(data.GetByte(10));
						// The stored byte is cast straight to the Mode enum, so any byte value is
						// accepted without range checking.
						channelInfo.Mode = data.IsDBNull(11) ? null : new CIPRemoteConstants.Mode?((CIPRemoteConstants.Mode)data.GetByte(11));

						ret.ReturnValue = channelInfo;
					}
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// An exception discards any partly built object and returns NOT_OK with null.
				ret = new ReturnCodeGeneric<IDAChannelInfos>(ReturnCode.NOT_OK, null);
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Close();
						data = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (temp != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(temp);
						temp = null;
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
		/// Retrieves lsm serial number and channel num for the channels ganged for the first found msListID
		/// </summary>
		/// <param name="_MSListId"></param>
		/// <returns>Null if any problem occured or no record found</returns>
		public ReturnCodeGeneric<IDALsmSerialNumNum> GetChannelInfoIfMoreThanTwoMSListId(int _MSListId)
		{
			IInfraRemoteDb temp = null;
			SqlDataReader data = null;
			// Starts as NOT_OK with null. On success the value stays null when no row matches.
			ReturnCodeGeneric<IDALsmSerialNumNum> ret = new ReturnCodeGeneric<IDALsmSerialNumNum>(ReturnCode.NOT_OK, null);

			try
			{
				temp = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTrainName", m_LogType);

        // The correlated COUNT has the same value for every row, so the condition keeps either all
        // rows of this MSListID or none. For example, an MSListID used by one Player returns that
        // player's channels. With two Players sharing it, nothing is returned. The "\n" only
        // separates the parts as whitespace.
        string select = "SELECT PlayerItem.LsmSerialNum, PlayerItem.Num" + " " +
								        "FROM Player INNER JOIN PlayerItem ON Player.ID = PlayerItem.PlayerID" + "\n" +
								        "WHERE MSListID = @1 AND " + 
								        "(SELECT COUNT(0) " +
								        "FROM Player " +
								        "WHERE MSListID = @1) < 2";
                
				// The MSListID is bound once and fills both @1 placeholders.
				ret.ReturnCode = temp.Select(ref data, select, _MSListId);

				if (ret.ReturnCode == ReturnCode.OK)
				{
					// Only the first row is taken, even if the single Player has several channels.
					// The others are left unread.
					if (data.Read())
					{
						IDALsmSerialNumNum info = FactoryPrivate.Instance.CreateIDALsmSerialNumNum();
						info.LsmSerialNum = (uint)data.GetInt32(0);
						info.Num = data.GetByte(1);

						ret.ReturnValue = info;
					}
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// An exception resets the result to NOT_OK with null.
				ret = new ReturnCodeGeneric<IDALsmSerialNumNum>(ReturnCode.NOT_OK, null);
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Close();
						data = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (temp != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(temp);
						temp = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}

			return ret;
		}

		public ReturnCodeGeneric<List<IDAGangedChannelInfos>> GetGangedChannelInfos(Int32 _MSListID)
		{

			// Starts as NOT_OK with an empty list. The code changes only after a successful
			// select.
			ReturnCodeGeneric<List<IDAGangedChannelInfos>> ret = new ReturnCodeGeneric<List<IDAGangedChannelInfos>>(ReturnCode.NOT_OK, new List<IDAGangedChannelInfos>());
		
			IInfraRemoteDb temp = null;
			SqlDataReader data = null;

			try
			{
				temp = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetListLinkedPlayerInfo", m_LogType);
				if (temp.Status == InfraEnumStatus.CONNECTED)
				{
					// Storage is inner joined to PlayerItem, while Player is joined through the
					// WHERE condition on Player.ID. The rows of the given MSListID come back
					// ordered by MSListPos.
					string select = "SELECT PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name, Storage.NumUser, Storage.SerialNumber, Player.MSListID, Player.MSListPos, Player.MSListType, Player.MSUnsync" +
													" FROM Storage INNER join PlayerItem ON Storage.SerialNumber = PlayerItem.LsmSerialNum, Player" +
													" WHERE Player.ID = PlayerItem.PlayerID AND Player.MSListID = @1" +
													" ORDER BY Player.MSListPos ";

					// The select code is kept in a local. ret stays NOT_OK when the select fails,
					// and becomes OK only after every row has been read.
					ReturnCode sdtiRet = temp.Select(ref data, select, _MSListID);
					if (sdtiRet == ReturnCode.OK)
					{
						while (data.Read())
						{
							IDAGangedChannelInfos obj = FactoryPrivate.Instance.CreateIDAGangedChannelInfos();
							obj.LsmSerialNumber = (uint)data.GetInt32(0);
							obj.ChannelNum = data.GetByte(1);
							// TrimEnd with an empty character array removes trailing whitespace,
							// so a padded stored name such as "PGM1    " becomes "PGM1".
							obj.ChannelName = data.GetString(2).TrimEnd(new char[] { });
							obj.NumUser = data.GetByte(3);
							// RoutageMachineNum is filled from column 4, which this query selects
							// as Storage.SerialNumber.
							obj.RoutageMachineNum = (uint)data.GetInt32(4);
							// MSListID, MSListPos, MSListType and MSUnsync are nullable here.
							// IsDBNull guards them because the typed getters throw on DBNull.
							obj.MSListID = data.IsDBNull(5) ? null : new int?(data.GetInt32(5));
							obj.MSListPos = data.IsDBNull(6) ? null : new byte?(data.GetByte(6));
							obj.MSListType = data.IsDBNull(7) ? null : new byte?(data.GetByte(7));
							obj.MSUnsync = data.IsDBNull(8) ? null : new byte?(data.GetByte(8));
							ret.ReturnValue.Add(obj);
						}
						// Set after the loop, so zero matching rows give OK with an empty list.
						ret.ReturnCode = ReturnCode.OK;
					}
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// An exception replaces the list with a new empty one and sets NOT_OK.
				ret = new ReturnCodeGeneric<List<IDAGangedChannelInfos>>(ReturnCode.NOT_OK, new List<IDAGangedChannelInfos>(0));
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Close();
						data = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (temp != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(temp);
						temp = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			// Runs after the finally block on every path. It shrinks the list's capacity to its
			// count once no more items will be added.
			ret.ReturnValue.TrimExcess();
			return ret;
		}


		public ReturnCodeGeneric<List<IDALsmSerialNumberMSListPosChannelNum>> GetLsmSerialNumberMSListPosChannelNum(Int32 _MSListID)
		{
			IInfraRemoteDb tempInfraRemoteDb = null;
			// Starts as NOT_OK with an empty list. The list is trimmed before returning, as in
			// GetGangedChannelInfos.
			ReturnCodeGeneric<List<IDALsmSerialNumberMSListPosChannelNum>> returnData = new ReturnCodeGeneric<List<IDALsmSerialNumberMSListPosChannelNum>>(ReturnCode.NOT_OK, new List<IDALsmSerialNumberMSListPosChannelNum>());
			SqlDataReader data = null;

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetListLinkedPlayerInfo", m_LogType);
				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Returns position, serial and channel number of every channel whose Player
					// has this MSListID, in ascending MSListPos order, so callers can rely on the
					// list order.
					string sql = "SELECT Player.MSListPos, PlayerItem.LsmSerialNum, PlayerItem.Num from Player, PlayerItem where Player.ID = PlayerItem.PlayerID and MSListID = @1 ORDER BY MSListPos ASC";
					ReturnCode sdtiRet = tempInfraRemoteDb.Select(ref data, sql, _MSListID);
					if (sdtiRet == ReturnCode.OK)
					{
						while (data.Read())
						{
							IDALsmSerialNumberMSListPosChannelNum obj = FactoryPrivate.Instance.CreateIDALsmSerialNumberMSListPosChannelNum();
							// MSListPos is read with GetByte without a null check. A NULL position
							// throws, and the catch then returns NOT_OK with an empty list.
							obj.MSListPos = data.GetByte(0);
							obj.LsmSerialNumber = (uint)data.GetInt32(1);
							obj.ChannelNum = data.GetByte(2);
							returnData.ReturnValue.Add(obj);
						}
						// Reached only after all rows are read, so OK with an empty list means the
						// MSListID has no channels.
						returnData.ReturnCode = ReturnCode.OK;
					}
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				returnData = new ReturnCodeGeneric<List<IDALsmSerialNumberMSListPosChannelNum>>(ReturnCode.NOT_OK, new List<IDALsmSerialNumberMSListPosChannelNum>(0));
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Close();
						data = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			// Capacity is trimmed after cleanup, on success and failure alike, because the list is
			// never null here.
			returnData.ReturnValue.TrimExcess();
			return returnData;
		}

		/// <summary>
		/// Retrieve the T lasted created clip
		/// </summary>
		/// <param name="_userManager">User manager to know which clip is created by me</param>
		/// <param name="_NbClips">Number of clips to retrieve</param>
		/// <param name="_OnlineStatus">Online status value of clips (ONLINE or OFFLINE)</param>
		/// <param name="_AssetItemType">Type of clip to retrieve</param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<IDALastestCreatedClipInfo>> GetMyLastestCreatedClipInfo(IDAUserManager _userManager,
																																													Int32 _NbClips, 
																																													CIPRemoteConstants.OnlineStatus _OnlineStatus,
																																													CIPRemoteConstants.AssetItemType _AssetItemType)
		{
			// Starts as NOT_OK with an empty list, which is also the result when the handle is not
			// connected.
			ReturnCodeGeneric<List<IDALastestCreatedClipInfo>> ret = new ReturnCodeGeneric<List<IDALastestCreatedClipInfo>>(ReturnCode.NOT_OK, new List<IDALastestCreatedClipInfo>());
			IInfraRemoteDb tempInfraRemoteDb = null;
			SqlDataReader data = null;
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", m_LogType);
				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// The TOP count and the user id are written into the SQL text, while online
					// status and type are bound. For example, _NbClips 5 gives "SELECT TOP 5 ...".
					// The rows are AssetItem entries joined to Asset and MediaItem, with a
					// non-zero LsmID or Type @2, that AssetItemAccess marks as owned (IsProprio=1)
					// by this user, that pass the user's AssetItemClause, and that are online as
					// @1. Highest AssetItem.ID comes first.
					string sql = "SELECT TOP " + _NbClips + " AssetItem.ID, AssetItem.Name, MediaItem.LouthID, AssetItem.DisplayLsmKey, AssetItem.LsmID, AssetItem.LsmSerialNum, AssetItem.Camera, AssetItem.VarID, AssetItem.ClipLouthID, Asset.VirtualDisplayLsmKey, Asset.VirtualLsmID, Asset.VirtualLsmSerialNum, Asset.VirtualCamera, AssetItem.SourceName, AssetItem.AssetID, AssetItem.Guid " +
						"FROM Asset, AssetItem, MediaItem, AssetItemAccess " +
						"WHERE AssetItem.MediaItemID= MediaItem.ID AND " +
							"AssetItem.ID = AssetItemAccess.AssetItemID AND " +
							"Asset.ID = AssetItem.AssetID AND " +
							"(AssetItem.LsmID!=0 OR AssetItem.Type=@2)AND " + 
							_userManager.AssetItemClause + "AND " +
							"AssetItemAccess.UserID=" + _userManager.UserID + " AND " +
							"AssetItemAccess.IsProprio=1 AND " +
							"AssetItem.Online=@1 " + 
						"ORDER BY AssetItem.ID DESC";

					// The bound order matters: @1 takes the online status and @2 the asset item
					// type, both cast to byte.
					ReturnCode retCode = tempInfraRemoteDb.Select(ref data, sql, (byte)_OnlineStatus, (byte)_AssetItemType);
					if (retCode == ReturnCode.OK)
					{
						while (data.Read())
						{
							IDALastestCreatedClipInfo info = FactoryPrivate.Instance.CreateIDALastestCreatedClipInfo();
							// Only the AssetItem id is read without a null check. Every other
							// column is guarded, because a NULL would make the typed getter throw.
							info.AssetItemID = data.GetInt32(0);
							info.AssetItemName = data.IsDBNull(1) ? null : data.GetString(1);
							info.MediaItemLouthID = data.IsDBNull(2) ? null : data.GetString(2);
							info.AssetItemDisplayLsmKey = data.IsDBNull(3) ? null : data.GetString(3);
							// The LsmID columns are read as Int16, so their database type must be
							// smallint for GetInt16 to succeed.
							info.AssetItemLsmID = data.IsDBNull(4) ? null : new Int16?(data.GetInt16(4));
							info.AssetItemLsmSerialNum = data.IsDBNull(5) ? null : new uint?((uint)data.GetInt32(5));
							info.AssetItemCamera = data.IsDBNull(6) ? null : data.GetString(6);
							info.AssetItemVarID = data.IsDBNull(7) ? null : data.GetString(7);
							info.AssetItemClipLouthID = data.IsDBNull(8) ? null : data.GetString(8);
							info.AssetVirtualDisplayLsmKey = data.IsDBNull(9) ? null : data.GetString(9);
							info.AssetVirtualLsmID = data.IsDBNull(10) ? null : new Int16?(data.GetInt16(10));
							info.AssetVirtualIDALsmSerialNum = data.IsDBNull(11) ? null : new uint?((uint)data.GetInt32(11));
							info.AssetVirtualCamera = data.IsDBNull(12) ? null : data.GetString(12);
							info.AssetItemSourceName = data.IsDBNull(13) ? null : data.GetString(13);
							// A NULL AssetID becomes 0 and a NULL Guid becomes Guid.Empty rather
							// than null, since those properties are not nullable.
							info.AssetID = data.IsDBNull(14) ? 0 : data.GetInt32(14);
							info.AssetItemGuid = data.IsDBNull(15) ? Guid.Empty : data.GetGuid(15);

							ret.ReturnValue.Add(info);
						}
						// OK is set only after every row is read, so zero rows give OK with an
						// empty list.
						ret.ReturnCode = ReturnCode.OK;
					}
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// An exception resets to NOT_OK with an empty list, dropping clips already read.
				ret = new ReturnCodeGeneric<List<IDALastestCreatedClipInfo>>(ReturnCode.NOT_OK, new List<IDALastestCreatedClipInfo>(0));
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Close();
						data = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		public ReturnCodeGeneric<List<IDALastestCreatedClipInfo>> GetLastestCreatedClipInfo(IDAUserManager _userManager,
																																													Int32 _NbClips, 
																																													CIPRemoteConstants.OnlineStatus _OnlineStatus,
																																													CIPRemoteConstants.AssetItemType _AssetItemType)
		{
			// Starts as NOT_OK with an empty list. The code changes only when the select succeeds.
			ReturnCodeGeneric<List<IDALastestCreatedClipInfo>> ret = new ReturnCodeGeneric<List<IDALastestCreatedClipInfo>>(ReturnCode.NOT_OK, new List<IDALastestCreatedClipInfo>());
			IInfraRemoteDb tempInfraRemoteDb = null;
			SqlDataReader data = null;
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", m_LogType);
				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Same columns as GetMyLastestCreatedClipInfo, but without the AssetItemAccess
					// join, so ownership is not required. Items also pass when IsLight is 1. Only
					// the user's AssetItemClause and the online status @1 restrict them. The TOP
					// count is concatenated into the text and the newest ID comes first.
					string sql = "SELECT TOP " + _NbClips + " AssetItem.ID,AssetItem.Name,MediaItem.LouthID,AssetItem.DisplayLsmKey, AssetItem.LsmID, AssetItem.LsmSerialNum, AssetItem.Camera, AssetItem.VarID, AssetItem.ClipLouthID, Asset.VirtualDisplayLsmKey, Asset.VirtualLsmID, Asset.VirtualLsmSerialNum, Asset.VirtualCamera, AssetItem.SourceName, AssetItem.AssetID, AssetItem.Guid " +
						"FROM Asset, AssetItem, MediaItem " +
						"WHERE AssetItem.MediaItemID=MediaItem.ID AND " +
							"Asset.ID = AssetItem.AssetID AND " +
							"(AssetItem.LsmID!=0 OR AssetItem.Type=@2 OR AssetItem.IsLight=1)AND " + 
							_userManager.AssetItemClause + " AND " +
							"AssetItem.Online=@1 " + 
						"ORDER BY AssetItem.ID DESC";

					// @1 takes the online status and @2 the asset item type, in that order.
					ReturnCode retCode = tempInfraRemoteDb.Select(ref data, sql, (byte)_OnlineStatus, (byte)_AssetItemType);
					if (retCode == ReturnCode.OK)
					{
						while (data.Read())
						{
							IDALastestCreatedClipInfo info = FactoryPrivate.Instance.CreateIDALastestCreatedClipInfo();
							info.AssetItemID = data.GetInt32(0);
							info.AssetItemName = data.IsDBNull(1) ? null : data.GetString(1);
							info.MediaItemLouthID = data.IsDBNull(2) ? null : data.GetString(2);
							info.AssetItemDisplayLsmKey = data.IsDBNull(3) ? null : data.GetString(3);
							info.AssetItemLsmID = data.IsDBNull(4) ? null : new Int16?(data.GetInt16(4));
							info.AssetItemLsmSerialNum = data.IsDBNull(5) ? null : new uint?((uint)data.GetInt32(5));
							info.AssetItemCamera = data.IsDBNull(6) ? null : data.GetString(6);
							info.AssetItemVarID = data.IsDBNull(7) ? null : data.GetString(7);
							info.AssetItemClipLouthID = data.IsDBNull(8) ? null : data.GetString(8);
							info.AssetVirtualDisplayLsmKey = data.IsDBNull(9) ? null : data.GetString(9);
							info.AssetVirtualLsmID = data.IsDBNull(10) ? null : new Int16?(data.GetInt16(10));
							info.AssetVirtualIDALsmSerialNum = data.IsDBNull(11) ? null : new uint?((uint)data.GetInt32(11));
							info.AssetVirtualCamera = data.IsDBNull(12) ? null : data.GetString(12);
							info.AssetItemSourceName = data.IsDBNull(13) ? null : data.GetString(13);
							info.AssetID = data.IsDBNull(14) ? 0 : data.GetInt32(14);
							// Guid falls back to Guid.Empty and AssetID to 0 on NULL, while the
							// string and number columns fall back to null.
							info.AssetItemGuid = data.IsDBNull(15) ? Guid.Empty : data.GetGuid(15);
							ret.ReturnValue.Add(info);
						}
						// OK after the loop, so an empty result still reports OK.
						ret.ReturnCode = ReturnCode.OK;
					}
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// An exception resets to NOT_OK with a new empty list.
				ret = new ReturnCodeGeneric<List<IDALastestCreatedClipInfo>>(ReturnCode.NOT_OK, new List<IDALastestCreatedClipInfo>(0));
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Close();
						data = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		public ReturnCodeGeneric<List<IDAPlayerItemLsmSerialNumNameNumStorageLsmName>> GetPlayerItemLsmSerialNumNameNumStorageLsmName(IDAUserManager _userManager, Int32 _MSListID,
																																																																	  CIPRemoteConstants.OnlineStatus _OnlineStatus,
																																																																	  CIPRemoteConstants.StorageState _StorageState)
		{
			// Starts as NOT_OK with an empty list, which is kept when the handle is not connected
			// or the select fails.
			ReturnCodeGeneric<List<IDAPlayerItemLsmSerialNumNameNumStorageLsmName>> ret = new ReturnCodeGeneric<List<IDAPlayerItemLsmSerialNumNameNumStorageLsmName>>(
				ReturnCode.NOT_OK, new List<IDAPlayerItemLsmSerialNumNameNumStorageLsmName>());
			IInfraRemoteDb tempInfraRemoteDb = null;
			SqlDataReader data = null;
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", m_LogType);
				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// LsmName is built in SQL as NumUser + '_' + Storage.Name. For example,
					// NumUser 3 and Name "Main" give "3_Main". An MSListID of -1 leaves out the
					// MSListID condition, while any other value adds "AND Player.MSListID = @3".
					// PlayerControlClause must be a complete condition because ORDER BY follows it
					// directly.
					string sql = "SELECT PlayerItem.LsmSerialNum, cast(Storage.NumUser as varchar)+'_'+Storage.Name as LsmName, PlayerItem.Num, PlayerItem.Name " +
						"FROM Player, PlayerItem, Storage " +
						"WHERE Player.ID = PlayerItem.PlayerID AND Storage.SerialNumber= PlayerItem.LsmSerialNum AND PlayerItem.Online = @1 AND Storage.State = @2" +
							(_MSListID == -1 ? " " : " AND Player.MSListID = @3") + " AND Storage.AccessOnlyViaSDTI = 0 AND " +
							_userManager.PlayerControlClause +
						" ORDER BY Storage.NumUser, Storage.Name, PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name";
					// The parameter array must match the placeholders in the text: two entries
					// when _MSListID is -1, three when the @3 condition was added.
					object[] param;
					if (_MSListID == -1)
					{
						param = new object[]{(byte)CIPRemoteConstants.OnlineStatus.ONLINE, (byte)CIPRemoteConstants.StorageState.STATE_LOADED};
					}
					else
					{
						param = new object[]{(byte)CIPRemoteConstants.OnlineStatus.ONLINE, (byte)CIPRemoteConstants.StorageState.STATE_LOADED, _MSListID};
					}
					// The array is passed as the params argument, so its entries fill @1, @2 and,
					// when present, @3 in order.
					ReturnCode retCode = tempInfraRemoteDb.Select(ref data, sql, param);
					if (retCode == ReturnCode.OK)
					{
						while (data.Read())
						{
							IDAPlayerItemLsmSerialNumNameNumStorageLsmName info = FactoryPrivate.Instance.CreateIDAPlayerItemLsmSerialNumNameNumStorageLsmName();
							info.PlayerItemLsmSerialNum = (uint)data.GetInt32(0);
							// StorageLsmName and PlayerItemName are read without null checks, so a
							// NULL in either throws and ends in the catch with an empty list.
							info.StorageLsmName = data.GetString(1);
							info.PlayerItemNum = data.GetByte(2);
							info.PlayerItemName = data.GetString(3);
							ret.ReturnValue.Add(info);
						}
						// OK is set after all rows are read, so zero rows give OK with an empty
						// list.
						ret.ReturnCode = ReturnCode.OK;
					}
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				ret = new ReturnCodeGeneric<List<IDAPlayerItemLsmSerialNumNameNumStorageLsmName>>(ReturnCode.NOT_OK, new List<IDAPlayerItemLsmSerialNumNameNumStorageLsmName>(0));
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Close();
						data = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		public ReturnCodeGeneric<List<IDAPlayerItemLsmSerialNumNameNumRollGroupID>> GetForListingPlayerChannels(IDAUserManager _userManager, 
			bool _WithControlRight, 
			bool _onlyHiResPlayer, 
			CIPRemoteConstants.OnlineStatus _OnlineStatus,
			CIPRemoteConstants.StorageState _StorageState , 
			CIPRemoteConstants.StorageState _NotStorageState)
		{
			// Starts as NOT_OK with an empty list, which is kept when the handle is not connected.
			ReturnCodeGeneric<List<IDAPlayerItemLsmSerialNumNameNumRollGroupID>> ret = new ReturnCodeGeneric<List<IDAPlayerItemLsmSerialNumNameNumRollGroupID>>(
				ReturnCode.NOT_OK, new List<IDAPlayerItemLsmSerialNumNameNumRollGroupID>());
			IInfraRemoteDb tempInfraRemoteDb = null;
			SqlDataReader data = null;
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", m_LogType);
				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					string clause;
					// With _WithControlRight the stricter PlayerControlClause is used. Otherwise
					// PlayerClause is used. Either clause ends the fixed WHERE conditions.
					if (_WithControlRight)
					{
						clause = _userManager.PlayerControlClause;
					}
					else
					{
						clause = _userManager.PlayerClause;
					}
					// Keeps online channels (@1) on storages whose State equals @2 and differs
					// from @3 and that are not flagged AccessOnlyViaSDTI. The listing name is
					// NumUser + '_' + Storage.Name, as in the previous method.
					string sql = "SELECT PlayerItem.LsmSerialNum, cast(Storage.NumUser as varchar)+'_'+Storage.Name as LsmName, PlayerItem.Num, " +
						"PlayerItem.Name, Storage.SerialNumber, Player.MSListID, PlayerItem.RollGroupID "+
						"FROM Player, Storage, PlayerItem  " +
						"WHERE Player.ID = PlayerItem.PlayerID AND Storage.SerialNumber = PlayerItem.LsmSerialNum AND PlayerItem.Online=@1 AND " +
							"Storage.State = @2 AND Storage.AccessOnlyViaSDTI=0 AND Storage.State!= @3 AND " + clause;
					// When _onlyHiResPlayer is true, rows are limited to a Mode bound as @4. The
					// parameter array below grows to four entries to match.
					if (_onlyHiResPlayer)
					{
						sql += " AND PlayerItem.Mode = @4 ";
					}
					// ORDER BY is appended after the optional Mode filter, because it must be the
					// last part of the statement.
					sql += " ORDER BY Storage.NumUser, Storage.Name, PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name";
					object[] param;
					if (_onlyHiResPlayer)
					{
						// @4 is bound to Mode ACR00. The first three entries follow the same order
						// in both branches.
						param = new object[]{(byte)_OnlineStatus, (byte)_StorageState, (byte)_NotStorageState, (byte)CIPRemoteConstants.Mode.ACR00};
					}
					else
					{
						param = new object[]{(byte)_OnlineStatus, (byte)_StorageState, (byte)_NotStorageState};
					}
					ReturnCode retCode = tempInfraRemoteDb.Select(ref data, sql, param);
					if (retCode == ReturnCode.OK)
					{
						while (data.Read())
						{
							IDAPlayerItemLsmSerialNumNameNumRollGroupID info = FactoryPrivate.Instance.CreateIDAPlayerItemLsmSerialNumNameNumRollGroupID();
							info.PlayerItemLsmSerialNum = (uint)data.GetInt32(0);
							info.StorageLsmName = data.GetString(1);
							info.PlayerItemNum = data.GetByte(2);
							info.PlayerItemName = data.GetString(3);
							// Column 4 repeats Storage.SerialNumber from the join, read as Int32
							// and cast to uint.
							info.StorageSerialNumber = (uint)data.GetInt32(4);
							// MSListID and RollGroupID may be NULL and map to null nullable
							// values.
							info.PlayerMSListID = data.IsDBNull(5) ? null : new int?(data.GetInt32(5));
							info.PlayerItemRollGroupID = data.IsDBNull(6) ? null : new byte?(data.GetByte(6));
							ret.ReturnValue.Add(info);
						}
						// OK after the loop, so an empty listing still reports OK.
						ret.ReturnCode = ReturnCode.OK;
					}
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				ret = new ReturnCodeGeneric<List<IDAPlayerItemLsmSerialNumNameNumRollGroupID>>(ReturnCode.NOT_OK, new List<IDAPlayerItemLsmSerialNumNameNumRollGroupID>(0));
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Close();
						data = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		public ReturnCodeGeneric<List<IDAPlayerItem>> GetIDAPlayerItemsOfXT(int _lsmSerialNum, IDAUserManager _userManager)
		{
			// Starts as NOT_OK with a null list. The value stays null when not connected.
			ReturnCodeGeneric<List<IDAPlayerItem>> ret = new ReturnCodeGeneric<List<IDAPlayerItem>>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb tempInfraRemoteDb = null;

			SqlDataReader data = null;
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDAPlayerItemsOfXT", m_LogType);
				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Selects online channels of one serial number that pass the user's
					// PlayerControlClause. The clause text is appended after a final "and", so it
					// must be a complete condition.
					string sql = "select * from PlayerItem where PlayerItem.LsmSerialNum = @1 and PlayerItem.Online = @2 and " + _userManager.PlayerControlClause;
					IDAPrivatePlayerItem playeritem = FactoryPrivate.Instance.CreatePlayerItem();

					// The handle here only checks the connection. The query itself runs through
					// SelectFromDB of a new row mapper, whose result replaces ret, both code and
					// list.
					ret = playeritem.SelectFromDB(sql, new object[] { _lsmSerialNum, (byte)CIPRemoteConstants.OnlineStatus.ONLINE }, true);
				}
				else
				{
					// A handle that is not connected reports NONE_DATABASE_CONNECTED while the
					// value stays null.
					ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// An exception sets NOT_OK but keeps whatever value ret held when the exception
				// occurred.
				ret.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Dispose();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		public ReturnCodeGeneric<List<IDAPlayerItem>> getAllRollModeChannels(IDAUserManager _userManager)
		{
			// Starts as NOT_OK with a null list. A failed or missing connection keeps the value
			// null.
			ReturnCodeGeneric<List<IDAPlayerItem>> ret = new ReturnCodeGeneric<List<IDAPlayerItem>>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb tempInfraRemoteDb = null;

			SqlDataReader data = null;
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getAllRollModeChannels", m_LogType);
				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// The placeholders appear out of order in the text but are bound by number: @1
					// is 255, compared against RollGroupID; @2 is STATE_LOADED; @3 is ACR00; @4 is
					// ONLINE. "RollGroupID != @1" is not true for NULL in SQL, so channels without
					// a roll group are excluded as well as those with 255. Rows are ordered by
					// storage serial number.
					string sql = "select PlayerItem.* from PlayerItem, Storage where RollGroupID != @1" +
						" and PlayerItem.Online = @4 and PlayerItem.LsmSerialNum = Storage.SerialNumber "+
						" and PlayerItem.Mode = @3 and Storage.State = @2 and " + _userManager.PlayerClause +
						" order by Storage.SerialNumber ";

					IDAPrivatePlayerItem playeritem = FactoryPrivate.Instance.CreatePlayerItem();
					// The array order must stay aligned with the numbered placeholders, not with
					// the order in which they appear in the SQL text.
					ret = playeritem.SelectFromDB(sql, new object[] { (byte)255, (byte)CIPRemoteConstants.StorageState.STATE_LOADED, (byte)CIPRemoteConstants.Mode.ACR00, (byte)CIPRemoteConstants.OnlineStatus.ONLINE }, true);
				}
				else
				{
					// When not connected, NONE_DATABASE_CONNECTED is returned with a null list.
					ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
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
					if (data != null)
					{
						data.Dispose();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		public ReturnCodeGeneric<List<IDAPlayerItem>> getChannelsOfRollGroupID(byte _rollGroupID, IDAUserManager _userManager)
		{
			ReturnCodeGeneric<List<IDAPlayerItem>> ret = new ReturnCodeGeneric<List<IDAPlayerItem>>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb tempInfraRemoteDb = null;

			SqlDataReader data = null;
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getChannelsOfRollGroupID", m_LogType);
				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Returns every PlayerItem with this RollGroupID that the user's PlayerClause
					// allows. No online or storage-state filter is applied.
					string sql = "select * from PlayerItem where RollGroupID = @1 and " + _userManager.PlayerClause;

					IDAPrivatePlayerItem playeritem = FactoryPrivate.Instance.CreatePlayerItem();
					// The group id is the only bound parameter. SelectFromDB's result replaces ret
					// entirely.
					ret = playeritem.SelectFromDB(sql, new object[] { _rollGroupID }, true);
				}
				else
				{
					ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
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
					if (data != null)
					{
						data.Dispose();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Retrieves all the players.
		/// </summary>
		/// <param name="_rightClause"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> GetAllLsmPlayers(string _rightClause)
		{
			// Starts as NOT_OK with an empty list. It stays that way when the handle is not
			// connected or the select fails.
			ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> ret = new ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>>(ReturnCode.NOT_OK, new List<IDAPlayerInfoSerialNumStorage>());
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader data = null;

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllLsmPlayers", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Selects twenty columns by position, joining each online (@1) PlayerItem in
					// mode @2 to its Player and to its Storage where the storage is not deleted
					// and the caller's _rightClause holds. The reads below use these ordinal
					// positions (0 to 19), so the column order here must not change without
					// updating them. Rows are ordered by NumUser, storage name, serial, channel
					// number and name.
					sql = "SELECT PlayerItem.LsmSerialNum,\r\n                        PlayerItem.Num,\r\n                        PlayerItem.Name,\r\n                        PlayerLiveTrainLsmSN,\r\n                        PlayerLiveTrainCamera,\r\n                        MSListID,\r\n                        MSListPos,\r\n                        MSListType,\r\n                        MSUnsync,\r\n                        Storage.SerialNumber,\r\n                        FillKeyID,\r\n                        FillKeyType,\r\n                        FillKeyPos,\r\n                        Player.ID,\r\n                        PlayerItem.Mode,\r\n                        PlayerItem.Role,\r\n                        PlayerItem.RollGroupID,\r\n                        PlayerItem.IndexChannel ,\r\n                        Storage.Name,\r\n                        Storage.NumUser\r\n                    FROM Player,\r\n                        Storage,\r\n                        PlayerItem\r\n                    WHERE PlayerItem.PlayerID = Player.ID \r\n                    AND Storage.SerialNumber = PlayerItem.LsmSerialNum\r\n                    AND PlayerItem.Online = @1\r\n                    AND PlayerItem.Mode= @2\r\n                    AND Storage.State!= " + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_DELETED) + @"
                    AND " + _rightClause + @"
                    ORDER BY Storage.NumUser, Storage.Name, PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name";

					// @1 is bound to ONLINE and @2 to Mode ACR00, so only channels in that mode
					// are listed.
					retCode = tempInfraRemoteDb.Select(ref data, sql, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, (byte)CIPRemoteConstants.Mode.ACR00);
					if (retCode == ReturnCode.OK)
					{
						while (data.Read())
						{
							IDAPlayerInfoSerialNumStorage player = FactoryPrivate.Instance.CreateIDAPlayerInfoSerialNumStorage();
							// The player fields are wrapper objects, so each mandatory column is
							// written through its Value property. Serial, number and name are read
							// without null checks.
							player.LsmSerialNum.Value = (uint)data.GetInt32(0);
							player.Num.Value = data.GetByte(1);
							player.Name.Value = data.GetString(2);
							
							if (!data.IsDBNull(3))
								player.PlayerLiveTrainLsmSN.Value = (uint)data.GetInt32(3);

							if (!data.IsDBNull(4))
								player.PlayerLiveTrainCamera.Value = data.GetString(4);

							// A NULL MSListID is stored as -1, so the property always holds a
							// number and callers test for -1 instead of null.
							if (!data.IsDBNull(5))
								player.MSListID.Value = data.GetInt32(5);
							else
								player.MSListID.Value = -1;

							if (!data.IsDBNull(6))
								player.MSListPos.Value = data.GetByte(6);

							if (!data.IsDBNull(7))
								player.MSListType.Value = data.GetByte(7);

							if (!data.IsDBNull(8))
								player.MSUnsync.Value = data.GetByte(8);

							if (!data.IsDBNull(9))
								player.SerialNumStorage = (uint)data.GetInt32(9);

							if (!data.IsDBNull(10))
								player.FillKeyID.Value = data.GetInt32(10);

							if (!data.IsDBNull(11))
								player.FillKeyType.Value = data.GetByte(11);

							if (!data.IsDBNull(12))
								player.FillKeyPos.Value = data.GetByte(12);

							// Player.ID comes from the inner join and is read without a null
							// check.
							player.PlayerID.Value = data.GetInt32(13);
							
							// Mode is mapped in two ways only: byte 0 gives ACR00 and any other
							// value gives ACR01. For example, a stored 2 also becomes ACR01.
							if (data.GetByte(14) == 0)
								player.Mode.Value = CIPRemoteConstants.Mode.ACR00;
							else
								player.Mode.Value = CIPRemoteConstants.Mode.ACR01;

							// Role follows the same rule: byte 0 gives MASTER and any other value
							// gives BACKUP.
							if (data.GetByte(15) == 0)
								player.Role.Value = CIPRemoteConstants.Role.MASTER;
							else
								player.Role.Value = CIPRemoteConstants.Role.BACKUP;

							// A NULL IndexChannel is stored as 0xFF, so the property always holds
							// a byte.
							if (!data.IsDBNull(17))
								player.IndexChannel.Value = data.GetByte(17);
							else
								player.IndexChannel.Value = 0xFF;

							// Storage name and NumUser are copied only when present, and otherwise
							// keep whatever the factory object started with.
							if (!data.IsDBNull(18))
								player.StorageName = data.GetString(18);

							if (!data.IsDBNull(19))
								player.StorageNumUser = data.GetByte(19);

							ret.ReturnValue.Add(player);
						}
						
						// OK after every row is read, so an empty listing still reports OK.
						ret.ReturnCode = ReturnCode.OK;
					}

					// The reader is closed on the normal path and set to null, so the finally
					// block does not close it a second time.
					if (data != null)
					{
						data.Close();
						data = null;
					}
				}
			}
			catch (Exception ex)
			{
				// The catch only logs. An exception during the loop leaves the code at NOT_OK,
				// with the players read so far still in the list.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Retrieves all players that have serial number _serialNumber
		/// </summary>
		/// <param name="_serialNumber"></param>
		/// <param name="_rightClause"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> GetPlayersOfStorage(uint _serialNumber, string _rightClause)
		{
			// Starts as NOT_OK with an empty list, which is the result without a connection.
			ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> ret = new ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>>(ReturnCode.NOT_OK, new List<IDAPlayerInfoSerialNumStorage>());
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader data = null;

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlayersOfStorage", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Same join as GetAllLsmPlayers, restricted to one serial number (@3), without
					// the storage name and NumUser columns, so only eighteen columns (0 to 17) are
					// read. The online status and mode are bound as @1 and @2, and the deleted
					// state is written into the text.
					sql = "Select PlayerItem.LsmSerialNum, Num, PlayerItem.Name, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType,MSUnsync, Storage.SerialNumber, FillKeyID, FillKeyType, FillKeyPos,Player.ID, PlayerItem.Mode, PlayerItem.Role, PlayerItem.RollGroupID, PlayerItem.IndexChannel " +
								"FROM Player, Storage, PlayerItem " +
								"WHERE PlayerItem.PlayerID = Player.ID and Storage.SerialNumber=PlayerItem.LsmSerialNum " +
								"AND PlayerItem.Online=@1 AND PlayerItem.Mode =@2 " +
								"AND Storage.State!=" + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_DELETED) + " " +
								"AND PlayerItem.LsmSerialNum = @3 " +
								"AND " + _rightClause +
								"ORDER BY Storage.NumUser, Storage.Name, PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name";

					// @3 is bound to _serialNumber after the online status and the ACR00 mode.
					retCode = tempInfraRemoteDb.Select(ref data, sql, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, (byte)CIPRemoteConstants.Mode.ACR00, _serialNumber);

					if (retCode == ReturnCode.OK)
					{
						while (data.Read())
						{
							IDAPlayerInfoSerialNumStorage player = FactoryPrivate.Instance.CreateIDAPlayerInfoSerialNumStorage();
							player.LsmSerialNum.Value = (uint)data.GetInt32(0);
							player.Num.Value = data.GetByte(1);
							player.Name.Value = data.GetString(2);
							
							if (!data.IsDBNull(3))
								player.PlayerLiveTrainLsmSN.Value = (uint)data.GetInt32(3);

							if (!data.IsDBNull(4))
								player.PlayerLiveTrainCamera.Value = data.GetString(4);

							// As elsewhere, a NULL MSListID becomes -1.
							if (!data.IsDBNull(5))
								player.MSListID.Value = data.GetInt32(5);
							else
								player.MSListID.Value = -1;

							if (!data.IsDBNull(6))
								player.MSListPos.Value = data.GetByte(6);

							if (!data.IsDBNull(7))
								player.MSListType.Value = data.GetByte(7);

							if (!data.IsDBNull(8))
								player.MSUnsync.Value = data.GetByte(8);

							if (!data.IsDBNull(9))
								player.SerialNumStorage = (uint)data.GetInt32(9);

							if (!data.IsDBNull(10))
								player.FillKeyID.Value = data.GetInt32(10);

							if (!data.IsDBNull(11))
								player.FillKeyType.Value = data.GetByte(11);

							if (!data.IsDBNull(12))
								player.FillKeyPos.Value = data.GetByte(12);

							player.PlayerID.Value = data.GetInt32(13);
							
							// Mode: byte 0 gives ACR00 and anything else gives ACR01. Role: 0
							// gives MASTER and anything else gives BACKUP.
							if (data.GetByte(14) == 0)
								player.Mode.Value = CIPRemoteConstants.Mode.ACR00;
							else
								player.Mode.Value = CIPRemoteConstants.Mode.ACR01;

							if (data.GetByte(15) == 0)
								player.Role.Value = CIPRemoteConstants.Role.MASTER;
							else
								player.Role.Value = CIPRemoteConstants.Role.BACKUP;

							// A NULL IndexChannel becomes 0xFF.
							if (!data.IsDBNull(17))
								player.IndexChannel.Value = data.GetByte(17);
							else
								player.IndexChannel.Value = 0xFF;

							ret.ReturnValue.Add(player);
						}
						// Reached only after all rows are read, so an empty result reports OK.
						ret.ReturnCode = ReturnCode.OK;
					}

					// Closing here and setting data to null keeps the finally block from closing
					// the same reader again.
					if (data != null)
					{
						data.Close();
						data = null;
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
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Retrieves a player that have and item
		/// </summary>
		/// <param name="_serialNumber"></param>
		/// <param name="_channelNumber"></param>
		/// <param name="_rightClause"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<IDAPlayerInfoSerialNumStorage> GetInfoForPlayer(uint _serialNumber, Int32 _channelNumber, string _rightClause)
		{
			// Starts with a fresh player object rather than null, so callers always get an object
			// even on failure.
			ReturnCodeGeneric<IDAPlayerInfoSerialNumStorage> ret = new ReturnCodeGeneric<IDAPlayerInfoSerialNumStorage>(ReturnCode.NOT_OK, FactoryPrivate.Instance.CreateIDAPlayerInfoSerialNumStorage());
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader data = null;
			
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetInfoForPlayer", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// This query selects PgmPrvMode at position 10, so every later column sits one
					// place further than in GetAllLsmPlayers: FillKeyID 11, FillKeyType 12,
					// FillKeyPos 13, Player.ID 14, Mode 15, Role 16, IndexChannel 18. Filters are
					// online @1, no AccessOnlyViaSDTI, storage not deleted, the caller's
					// _rightClause, serial @2 and channel number @3.
					sql = "Select PlayerItem.LsmSerialNum, Num, PlayerItem.Name, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType, " +
						"MSUnsync, Storage.SerialNumber, PgmPrvMode, FillKeyID, FillKeyType, FillKeyPos, Player.ID, PlayerItem.Mode, PlayerItem.Role, PlayerItem.RollGroupID, PlayerItem.IndexChannel " +
						"FROM Player, Storage, PlayerItem " +
						"WHERE PlayerItem.PlayerID = Player.ID and Storage.SerialNumber=PlayerItem.LsmSerialNum AND PlayerItem.Online=@1 " +
						"AND Storage.AccessOnlyViaSDTI=0 AND Storage.State!=" + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_DELETED) + " AND " + _rightClause + 
						"AND PlayerItem.LsmSerialNum = @2 and PlayerItem.Num = @3";

					// @1 takes the online status as byte, @2 the serial number and @3 the channel
					// number.
					retCode = tempInfraRemoteDb.Select(ref data, sql, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, _serialNumber, _channelNumber);

					if (retCode == ReturnCode.OK)
					{
						// One object is filled for all rows, so with several matching rows each
						// Read overwrites it and the last row wins. With no rows, the empty object
						// is returned with OK.
						IDAPlayerInfoSerialNumStorage player = FactoryPrivate.Instance.CreateIDAPlayerInfoSerialNumStorage();
						while (data.Read())
						{
							player.LsmSerialNum.Value = (uint)data.GetInt32(0);
							player.Num.Value = data.GetByte(1);
							player.Name.Value = data.GetString(2);

							if (!data.IsDBNull(3))
								player.PlayerLiveTrainLsmSN.Value = (uint)data.GetInt32(3);

							if (!data.IsDBNull(4))
								player.PlayerLiveTrainCamera.Value = data.GetString(4);

							if (!data.IsDBNull(5))
								player.MSListID.Value = data.GetInt32(5);
							else
								player.MSListID.Value = -1;

							if (!data.IsDBNull(6))
								player.MSListPos.Value = data.GetByte(6);

							if (!data.IsDBNull(7))
								player.MSListType.Value = data.GetByte(7);

							if (!data.IsDBNull(8))
								player.MSUnsync.Value = data.GetByte(8);

							if (!data.IsDBNull(9))
								player.SerialNumStorage = (uint)data.GetInt32(9);

							// Index 11 here is FillKeyID because of the PgmPrvMode column at index
							// 10, which is not read into the player.
							if (!data.IsDBNull(11))
								player.FillKeyID.Value = data.GetInt32(11);

							if (!data.IsDBNull(12))
								player.FillKeyType.Value = data.GetByte(12);

							if (!data.IsDBNull(13))
								player.FillKeyPos.Value = data.GetByte(13);

							player.PlayerID.Value = data.GetInt32(14);

							// Mode is read from index 15 and Role from 16 in this query, with the
							// same 0 / non-zero mapping as the other readers.
							if (data.GetByte(15) == 0)
								player.Mode.Value = CIPRemoteConstants.Mode.ACR00;
							else
								player.Mode.Value = CIPRemoteConstants.Mode.ACR01;

							if (data.GetByte(16) == 0)
								player.Role.Value = CIPRemoteConstants.Role.MASTER;
							else
								player.Role.Value = CIPRemoteConstants.Role.BACKUP;

							// IndexChannel sits at index 18 in this query. NULL becomes 0xFF.
							if (!data.IsDBNull(18))
								player.IndexChannel.Value = data.GetByte(18);
							else
								player.IndexChannel.Value = 0xFF;
						}
						// Value and code are set together once the loop ends.
						ret.ReturnValue = player;
						ret.ReturnCode = ReturnCode.OK;
					}

					if (data != null)
					{
						data.Close();
						data = null;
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
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}
				
		/// <!--GetTopListOfPlayerSerialNumAndNum-->
		/// <summary>
		/// Gets a top list of player serial number and player num
		/// </summary>
		/// <param name="_Top">Top list number to fetch</param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<KeyValuePair<Int32, Int32>>> GetTopListOfPlayerSerialNumAndNum(Int32 _Top)
		{
			// Only the value, null, is given here. Code and list are overwritten together only
			// when the select succeeds.
			ReturnCodeGeneric<List<KeyValuePair<Int32, Int32>>> ret = new ReturnCodeGeneric<List<KeyValuePair<Int32, Int32>>>(null);
			ReturnCode retCode = ReturnCode.NOT_OK;
			List<KeyValuePair<Int32, Int32>> topOfListOfPlayerSerialNumAndNum = null;
			string query = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			SqlDataReader data = null;

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTopListOfPlayerSerialNumAndNum", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Get all players registered in db
					query = "SELECT TOP " + _Top + " Storage.SerialNumber, PlayerItem.Num " +
									"FROM PlayerItem, Storage " +
									"WHERE Storage.SerialNumber = PlayerItem.LsmSerialNum " +
									"AND Storage.Type = @1 AND Storage.State = @2 AND Storage.TypeMachine = @3 AND PlayerItem.Online = @4 ";

					// The four constants are bound as bytes in placeholder order: ACSMACHINE,
					// STATE_LOADED, HRServeur, ONLINE.
					retCode = tempInfraRemoteDb.Select(ref data, query, (byte)CIPRemoteConstants.StorageType.ACSMACHINE, (byte)CIPRemoteConstants.StorageState.STATE_LOADED, (byte)CIPRemoteConstants.TypeMachine.HRServeur, (byte)CIPRemoteConstants.OnlineStatus.ONLINE);

					if (retCode == ReturnCode.OK)
					{
						// Create the list
						topOfListOfPlayerSerialNumAndNum = new List<KeyValuePair<int, int>>();

						while (data.Read())
						{
							// Each pair holds the storage serial number as the key and the channel
							// number, widened from byte to int, as the value. For example, serial
							// 1234 with channel 2 gives (1234, 2).
							topOfListOfPlayerSerialNumAndNum.Add(new KeyValuePair<int, int>(data.GetInt32(0), data.GetByte(1)));
						}

						// Code and list are published together. A failed select leaves both at
						// their starting values.
						ret.ReturnCode = retCode;
						ret.ReturnValue = topOfListOfPlayerSerialNumAndNum;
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
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}

			return ret;
		}

		/// <!--GetTopListOfPlayerSerialNumAndNum-->
		/// <summary>
		/// Gets a top list of player serial number and player num
		/// </summary>
		/// <param name="_Top">Top list number to fetch</param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<KeyValuePair<Int32, Int32>>> GetTopListOfPlayerSerialNumAndNum(Int32 _Top, Int32 _LsmSerialNum)
		{
			// As in the other overload, only a null value is given here. Both code and list are
			// set together on success.
			ReturnCodeGeneric<List<KeyValuePair<Int32, Int32>>> ret = new ReturnCodeGeneric<List<KeyValuePair<Int32, Int32>>>(null);
			ReturnCode retCode = ReturnCode.NOT_OK;
			List<KeyValuePair<Int32, Int32>> topOfListOfPlayerSerialNumAndNum = null;
			string query = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			SqlDataReader data = null;

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTopListOfPlayerSerialNumAndNum", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Get all players registered in db
					query = "SELECT TOP " + _Top + " Storage.SerialNumber, PlayerItem.Num " +
									"FROM PlayerItem, Storage " +
									"WHERE Storage.SerialNumber = PlayerItem.LsmSerialNum " +
									"AND Storage.Type = @1 AND Storage.State = @2 AND Storage.TypeMachine = @3 AND PlayerItem.Online = @4 AND Storage.SerialNumber = @5 ";

					// @5 is bound to _LsmSerialNum after the four fixed constants.
					retCode = tempInfraRemoteDb.Select(ref data, query, (byte)CIPRemoteConstants.StorageType.ACSMACHINE, (byte)CIPRemoteConstants.StorageState.STATE_LOADED, (byte)CIPRemoteConstants.TypeMachine.HRServeur, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, _LsmSerialNum);

					if (retCode == ReturnCode.OK)
					{
						// Create the list
						topOfListOfPlayerSerialNumAndNum = new List<KeyValuePair<int, int>>();

						while (data.Read())
						{
							// The key is the serial number and the value the channel number
							// widened to int, as in the other overload.
							topOfListOfPlayerSerialNumAndNum.Add(new KeyValuePair<int, int>(data.GetInt32(0), data.GetByte(1)));
						}

						ret.ReturnCode = retCode;
						ret.ReturnValue = topOfListOfPlayerSerialNumAndNum;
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
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Updates the default recorder
		/// </summary>
		/// <param name="_playerLiveTrainSN"></param>
		/// <param name="_playerLiveTrainCam"></param>
		/// <param name="_lsmSerialNum"></param>
		/// <param name="_num"></param>
		/// <returns></returns>
		public ReturnCode UpdateDefaultRecorder(uint _playerLiveTrainSN, string _playerLiveTrainCam, uint _lsmSerialNum, byte _num)
		{
			IInfraRemoteDb tempInfraRemoteDb = null;
			// Stays NOT_OK unless Update runs on a connected handle. A missing connection and an
			// exception both give NOT_OK.
			ReturnCode returnCode = ReturnCode.NOT_OK;
			
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateDefaultRecorder", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Updates the two PlayerLiveTrain columns of the single channel identified by
					// serial number (@3) and channel number (@4). The new serial goes to @1 and
					// the camera string to @2.
					returnCode = tempInfraRemoteDb.Update("UPDATE PlayerItem SET PlayerLiveTrainLsmSN = @1, PlayerLiveTrainCamera = @2 WHERE LsmSerialNum = @3 and Num = @4",
																					 _playerLiveTrainSN, _playerLiveTrainCam, _lsmSerialNum, _num);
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
					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return returnCode;
		}

		/// <summary>
		/// Get player channels of fill key.
		/// </summary>
		/// <param name="_fillKeyId"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> GetFillkeyChannels(Int32 _fillKeyId)
		{
			// Starts as NOT_OK with an empty list. Unlike most readers here, it becomes OK only
			// when at least one row is read.
			ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> ret = new ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>>(ReturnCode.NOT_OK, new List<IDAPlayerInfoSerialNumStorage>());
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader data = null;
			
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFillkeyChannels", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// The query is built in four pieces. Each must keep its trailing or leading
					// space so that keywords stay separated.
					sql = "SELECT PlayerItem.LsmSerialNum, Num, PlayerItem.Name, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType, ";
					sql += "MSUnsync, Storage.SerialNumber, FillKeyID, FillKeyType, FillKeyPos, Player.ID, PlayerItem.Mode, PlayerItem.Role, PlayerItem.RollGroupID, PlayerItem.IndexChannel ";
					sql += "FROM Player, Storage, PlayerItem ";					
					// The loaded-state and deleted-state constants are written into the text as
					// numbers, so only @1 (online) and @2 (fill key id) are bound.
					sql += "WHERE PlayerItem.PlayerID = Player.ID and Storage.SerialNumber=PlayerItem.LsmSerialNum AND PlayerItem.Online=@1 AND Storage.State = " + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_LOADED);
					sql += " AND Storage.AccessOnlyViaSDTI=0 AND Storage.State!=" + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_DELETED);
					// Only players whose FillKeyID equals @2 are selected. Players with a NULL
					// FillKeyID never match.
					sql += " AND Player.FillKeyID = @2";

					// @1 is ONLINE cast to byte and @2 is the fill key id.
					retCode = tempInfraRemoteDb.Select(ref data, sql, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, _fillKeyId);

					if (retCode == ReturnCode.OK)
					{
						while (data.Read())
						{
							IDAPlayerInfoSerialNumStorage player = FactoryPrivate.Instance.CreateIDAPlayerInfoSerialNumStorage();
							player.LsmSerialNum.Value = (uint)data.GetInt32(0);
							player.Num.Value = data.GetByte(1);
							player.Name.Value = data.GetString(2);

							if (!data.IsDBNull(3))
								player.PlayerLiveTrainLsmSN.Value = (uint)data.GetInt32(3);

							if (!data.IsDBNull(4))
								player.PlayerLiveTrainCamera.Value = data.GetString(4);

							// A NULL MSListID becomes -1 so the value is always set.
							if (!data.IsDBNull(5))
								player.MSListID.Value = data.GetInt32(5);
							else
								player.MSListID.Value = -1;

							if (!data.IsDBNull(6))
								player.MSListPos.Value = data.GetByte(6);

							if (!data.IsDBNull(7))
								player.MSListType.Value = data.GetByte(7);

							if (!data.IsDBNull(8))
								player.MSUnsync.Value = data.GetByte(8);

							if (!data.IsDBNull(9))
								player.SerialNumStorage = (uint)data.GetInt32(9);

							if (!data.IsDBNull(10))
								player.FillKeyID.Value = data.GetInt32(10);

							if (!data.IsDBNull(11))
								player.FillKeyType.Value = data.GetByte(11);

							if (!data.IsDBNull(12))
								player.FillKeyPos.Value = data.GetByte(12);

							player.PlayerID.Value = data.GetInt32(13);
							
							// Mode and Role use the same rule as the other readers: 0 gives ACR00
							// or MASTER, and any other byte gives ACR01 or BACKUP.
							if (data.GetByte(14) == 0)
								player.Mode.Value = CIPRemoteConstants.Mode.ACR00;
							else
								player.Mode.Value = CIPRemoteConstants.Mode.ACR01;

							if (data.GetByte(15) == 0)
								player.Role.Value = CIPRemoteConstants.Role.MASTER;
							else
								player.Role.Value = CIPRemoteConstants.Role.BACKUP;

							if (!data.IsDBNull(17))
								player.IndexChannel.Value = data.GetByte(17);
							else
								player.IndexChannel.Value = 0xFF;

							// The code is set inside the loop, so zero matching rows leave the
							// result at NOT_OK with an empty list.
							ret.ReturnCode = ReturnCode.OK;
							ret.ReturnValue.Add(player);
						}
					}
				}
				// Closing here, outside the connected branch, and nulling the reference keeps the
				// finally block from closing it again.
				if (data != null)
				{
					data.Close();
					data = null;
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
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Get player channel of BACKUP/PLAY/RECORD/RECORD_BACKUP PlayerItem
		/// </summary>
		/// <param name="_searchRole">Role to use when sort dbPlayerItems</param>
		/// <param name="_searchMode">Mode to use when sort dbPlayerItems</param>
		/// <param name="_playerId">Player item id to use when sort dbPlayerItems</param>
		/// <returns>successCode and list of players. If list is empty then the value is not found.</returns>
		public ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> GetMyBackupOrMainChannels(CIPRemoteConstants.Role _searchRole, CIPRemoteConstants.Mode _searchMode, Int32 _playerId)
		{
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader data = null;
			// Built from retCode, which is NOT_OK at this point, together with an empty list.
			ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> ret = new ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>>(retCode, new List<IDAPlayerInfoSerialNumStorage>());

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMyBackupOrMainChannel", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Returns the channels of one Player (@4) that are online (@1), not flagged
					// AccessOnlyViaSDTI and on a storage that is not deleted, and whose Role
					// equals @2 or whose Mode equals @3. A channel that matches either one is
					// included.
					sql = @"
                    SELECT 
                      PlayerItem.LsmSerialNum, 
                      Num, 
                      PlayerItem.Name, 
                      PlayerLiveTrainLsmSN, 
                      PlayerLiveTrainCamera, 
                      MSListID, 
                      MSListPos, 
                      MSListType,
                      MSUnsync, 
                      Storage.SerialNumber, 
                      FillKeyID, 
                      FillKeyType, 
                      FillKeyPos, 
                      Player.ID, 
                      PlayerItem.Mode, 
                      PlayerItem.Role, 
                      PlayerItem.RollGroupID, 
                      PlayerItem.IndexChannel
                    FROM Player, Storage, PlayerItem
                    WHERE PlayerItem.PlayerID = Player.ID 
                    AND Storage.SerialNumber=PlayerItem.LsmSerialNum 
                    AND PlayerItem.Online=@1
                    AND Storage.AccessOnlyViaSDTI=0 
                    AND Storage.State!=" + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_DELETED) + @"
                    AND (PlayerItem.Role = @2 OR PlayerItem.Mode = @3) 
                    AND Player.ID = @4";
					
					// The role and mode enums are cast to byte to match @2 and @3. The player id
					// fills @4.
					retCode = tempInfraRemoteDb.Select(ref data, sql, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, (byte)_searchRole, (byte)_searchMode, _playerId);

					if (retCode == ReturnCode.OK)
					{
						while (data.Read())
						{
							// Players here come from DAFactory, which takes a name argument,
							// instead of from FactoryPrivate.
							IDAPlayerInfoSerialNumStorage player = DAFactory.Instance.CreateIDAPlayerInfoSerialNumStorage("GetMyBackupOrMainChannel");
							player.LsmSerialNum.Value = (uint)data.GetInt32(0);
							player.Num.Value = data.GetByte(1);
							player.Name.Value = data.GetString(2);

							if (!data.IsDBNull(3))
								player.PlayerLiveTrainLsmSN.Value = (uint)data.GetInt32(3);

							if (!data.IsDBNull(4))
								player.PlayerLiveTrainCamera.Value = data.GetString(4);

							// A NULL MSListID becomes -1.
							if (!data.IsDBNull(5))
								player.MSListID.Value = data.GetInt32(5);
							else
								player.MSListID.Value = -1;

							if (!data.IsDBNull(6))
								player.MSListPos.Value = data.GetByte(6);

							if (!data.IsDBNull(7))
								player.MSListType.Value = data.GetByte(7);

							if (!data.IsDBNull(8))
								player.MSUnsync.Value = data.GetByte(8);

							if (!data.IsDBNull(9))
								player.SerialNumStorage = (uint)data.GetInt32(9);

							if (!data.IsDBNull(10))
								player.FillKeyID.Value = data.GetInt32(10);

							if (!data.IsDBNull(11))
								player.FillKeyType.Value = data.GetByte(11);

							if (!data.IsDBNull(12))
								player.FillKeyPos.Value = data.GetByte(12);

							player.PlayerID.Value = data.GetInt32(13);
							
							// Mode 0 gives ACR00 and any other byte gives ACR01. Role 0 gives
							// MASTER and any other gives BACKUP.
							if (data.GetByte(14) == 0)
								player.Mode.Value = CIPRemoteConstants.Mode.ACR00;
							else
								player.Mode.Value = CIPRemoteConstants.Mode.ACR01;

							if (data.GetByte(15) == 0)
								player.Role.Value = CIPRemoteConstants.Role.MASTER;
							else
								player.Role.Value = CIPRemoteConstants.Role.BACKUP;

							if (!data.IsDBNull(17))
								player.IndexChannel.Value = data.GetByte(17);
							else
								player.IndexChannel.Value = 0xFF;

							ret.ReturnValue.Add(player);
						}

						// retCode is OK here, so the result reports OK even when no channel
						// matched.
						ret.ReturnCode = retCode;
					}

					if (data != null)
					{
						data.Close();
						data = null;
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
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Retrieves the nbr of channels of a recorder
		/// </summary>
		/// <param name="_serialNum"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<Int32> CountPlayerItems(uint _serialNum)
		{
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			// Starts as NOT_OK with 0. This is returned when not connected or after an exception.
			ReturnCodeGeneric<Int32> ret = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, 0);

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountPlayerItems", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// The online constant and the serial number are concatenated into the SQL as
					// numbers, so no parameters are bound. For example, serial 1234 gives "... and
					// LsmSerialNum = 1234".
					sql = @"
            SELECT Count(*) 
            FROM PlayerItem 
            WHERE Online=" + (byte)CIPRemoteConstants.OnlineStatus.ONLINE + @" and LsmSerialNum = " + _serialNum + @"
            ";

					// Scalar<Int32> returns a full result whose code and count replace the
					// default.
					ret = tempInfraRemoteDb.Scalar<Int32>(sql);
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
					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Get player channels ganged with _MSListID and _MSListType
		/// </summary>
		/// <param name="_MSListID"></param>
		/// <param name="_MSListType"></param>
		/// <returns>successcode and list of players. If list is empty then the value is not found.</returns>
		public ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> GetGangChannels(Int32 _MSListID, Int32 _MSListType)
		{
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			// Starts as NOT_OK with a null list. The list is created only after a successful
			// select.
			ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> ret = new ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>>(ReturnCode.NOT_OK, null);
			SqlDataReader data = null;

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGangChannels", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Selects eighteen columns for online, non-AccessOnlyViaSDTI channels on
					// storages that are not deleted, whose Player matches both MSListID @2 and
					// MSListType @3.
					sql = "Select PlayerItem.LsmSerialNum, Num, PlayerItem.Name, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType,";

					sql += " MSUnsync, Storage.SerialNumber, FillKeyID, FillKeyType, FillKeyPos, Player.ID, PlayerItem.Mode, PlayerItem.Role, PlayerItem.RollGroupID, PlayerItem.IndexChannel " +
					"from Player, Storage, PlayerItem " +
					"WHERE PlayerItem.PlayerID = Player.ID and Storage.SerialNumber=PlayerItem.LsmSerialNum " +
					"AND PlayerItem.Online=@1  AND Storage.AccessOnlyViaSDTI=0 " +
					"AND Storage.State!=" + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_DELETED) +
					" AND Player.MSListID = @2 AND Player.MSListType = @3";

					// The select code goes straight into ret, so a failed select returns that code
					// with a null list.
					ret.ReturnCode = tempInfraRemoteDb.Select(ref data, sql, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, _MSListID, _MSListType);

					if (ret.ReturnCode == ReturnCode.OK)
					{
						// The list exists only on the OK path. Callers must check the code before
						// using the value.
						ret.ReturnValue = new List<IDAPlayerInfoSerialNumStorage>();
						while (data.Read())
						{
							IDAPlayerInfoSerialNumStorage player = DAFactory.Instance.CreateIDAPlayerInfoSerialNumStorage(m_LogType);
							player.LsmSerialNum.Value = (uint)data.GetInt32(0);
							player.Num.Value = data.GetByte(1);
							player.Name.Value = data.GetString(2);

							if (!data.IsDBNull(3))
								player.PlayerLiveTrainLsmSN.Value = (uint)data.GetInt32(3);

							if (!data.IsDBNull(4))
								player.PlayerLiveTrainCamera.Value = data.GetString(4);

							// A NULL MSListID becomes -1, as in the other readers.
							if (!data.IsDBNull(5))
								player.MSListID.Value = data.GetInt32(5);
							else
								player.MSListID.Value = -1;

							if (!data.IsDBNull(6))
								player.MSListPos.Value = data.GetByte(6);

							if (!data.IsDBNull(7))
								player.MSListType.Value = data.GetByte(7);

							if (!data.IsDBNull(8))
								player.MSUnsync.Value = data.GetByte(8);

							if (!data.IsDBNull(9))
								player.SerialNumStorage = (uint)data.GetInt32(9);

							if (!data.IsDBNull(10))
								player.FillKeyID.Value = data.GetInt32(10);

							if (!data.IsDBNull(11))
								player.FillKeyType.Value = data.GetByte(11);

							if (!data.IsDBNull(12))
								player.FillKeyPos.Value = data.GetByte(12);

							player.PlayerID.Value = data.GetInt32(13);

							// Mode and Role follow the 0 / non-zero rule used by the other
							// readers.
							if (data.GetByte(14) == 0)
								player.Mode.Value = CIPRemoteConstants.Mode.ACR00;
							else
								player.Mode.Value = CIPRemoteConstants.Mode.ACR01;

							if (data.GetByte(15) == 0)
								player.Role.Value = CIPRemoteConstants.Role.MASTER;
							else
								player.Role.Value = CIPRemoteConstants.Role.BACKUP;

							// Each row is kept only if the shared user manager reports this serial
							// number as viewable. Rows that fail this check are skipped, so the
							// list can be shorter than the query result.
							if (DAStatic.Instance.UserManager.QueryDBCanViewOnePlayerOrRecorderFromXT(player.LsmSerialNum.Value, false, true))
							{
								// A default name is set only on the players that are kept.
								player.SetDefaultName();

								ret.ReturnValue.Add(player);
							}
						}

						// The reader is closed on the success path and nulled, so the finally
						// block skips it.
						if (data != null)
						{
							data.Close();
							data = null;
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
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Get program and preview channels in Xt which are not ganged.
		/// </summary>
		/// <param name="_playerLsmSerialNum"></param>
		/// <param name="_playerNum"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> GetPgmOrPrvChannels(uint _playerLsmSerialNum, byte _playerNum)
		{
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader data = null;
			// Starts as NOT_OK with an empty list.
			ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> ret = new ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>>(ReturnCode.NOT_OK, new List<IDAPlayerInfoSerialNumStorage>());

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPgmOrPrvChannels", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Selects one channel by serial number (@2) and channel number (@3), online
					// (@1), on a loaded, non-deleted storage that is not flagged
					// AccessOnlyViaSDTI. Column 9 here is Storage.RoutageMachineNum, not
					// Storage.SerialNumber. The twenty columns are read by position below.
					sql = @"SELECT PlayerItem.LsmSerialNum, 
                        Num, 
                        PlayerItem.Name, 
                        PlayerLiveTrainLsmSN, 
                        PlayerLiveTrainCamera, 
                        MSListID, 
                        MSListPos,
                        MSListType,
                        MSUnsync,
                        Storage.RoutageMachineNum, 
                        FillKeyID, 
                        FillKeyType,
                        FillKeyPos, 
                        Player.ID, 
                        PlayerItem.Mode,
                        PlayerItem.Role, 
                        PlayerItem.RollGroupID,
                        PlayerItem.IndexChannel,
                        Storage.Name,
                        Storage.NumUser
                      FROM Player, Storage, PlayerItem
                      WHERE PlayerItem.PlayerID = Player.ID and Storage.SerialNumber=PlayerItem.LsmSerialNum 
                        AND PlayerItem.Online=@1 
                        AND Storage.State = " + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_LOADED) + @"
                        AND Storage.AccessOnlyViaSDTI=0 
                        AND Storage.State!=" + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_DELETED) + @"
                        AND PlayerItem.LsmSerialNum = @2
                        AND PlayerItem.Num= @3";
						
					// @1 is the online status cast to byte, @2 the serial number and @3 the
					// channel number.
					retCode = tempInfraRemoteDb.Select(ref data, sql, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, _playerLsmSerialNum, _playerNum);

					if (retCode == ReturnCode.OK)
					{
						// OK is set before the loop, so zero rows still report OK with an empty
						// list.
						ret.ReturnCode = ReturnCode.OK;
						while (data.Read())
						{
							IDAPlayerInfoSerialNumStorage player = DAFactory.Instance.CreateIDAPlayerInfoSerialNumStorage("");
							player.LsmSerialNum.Value = (uint)data.GetInt32(0);
							player.Num.Value = data.GetByte(1);
							player.Name.Value = data.GetString(2);

							if (!data.IsDBNull(3))
								player.PlayerLiveTrainLsmSN.Value = (uint)data.GetInt32(3);

							if (!data.IsDBNull(4))
								player.PlayerLiveTrainCamera.Value = data.GetString(4);

							if (!data.IsDBNull(5))
								player.MSListID.Value = data.GetInt32(5);
							else
								player.MSListID.Value = -1;

							if (!data.IsDBNull(6))
								player.MSListPos.Value = data.GetByte(6);

							if (!data.IsDBNull(7))
								player.MSListType.Value = data.GetByte(7);

							if (!data.IsDBNull(8))
								player.MSUnsync.Value = data.GetByte(8);

							// SerialNumStorage receives column 9, which this query fills from
							// Storage.RoutageMachineNum.
							if (!data.IsDBNull(9))
								player.SerialNumStorage = (uint)data.GetInt32(9);

							if (!data.IsDBNull(10))
								player.FillKeyID.Value = data.GetInt32(10);

							if (!data.IsDBNull(11))
								player.FillKeyType.Value = data.GetByte(11);

							if (!data.IsDBNull(12))
								player.FillKeyPos.Value = data.GetByte(12);

							player.PlayerID.Value = data.GetInt32(13);

							// Mode 0 gives ACR00 and anything else gives ACR01. Role 0 gives
							// MASTER and anything else gives BACKUP.
							if (data.GetByte(14) == 0)
								player.Mode.Value = CIPRemoteConstants.Mode.ACR00;
							else
								player.Mode.Value = CIPRemoteConstants.Mode.ACR01;

							if (data.GetByte(15) == 0)
								player.Role.Value = CIPRemoteConstants.Role.MASTER;
							else
								player.Role.Value = CIPRemoteConstants.Role.BACKUP;

							if (!data.IsDBNull(17))
								player.IndexChannel.Value = data.GetByte(17);
							else
								player.IndexChannel.Value = 0xFF;

							// Storage name and NumUser come from columns 18 and 19 and are set
							// only when not NULL.
							if (!data.IsDBNull(18))
								player.StorageName = data.GetString(18);
							
							if (!data.IsDBNull(19))
								player.StorageNumUser = data.GetByte(19);

							ret.ReturnValue.Add(player);
						}
					}

					if (data != null)
					{
						data.Close();
						data = null;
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
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Get all channels assigned to roll group
		/// </summary>
		/// <param name="_rollGroupId"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> GetAbRollChannels(byte _rollGroupId)
		{
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader data = null;
			// Starts as NOT_OK with an empty list, which is kept without a connection.
			ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> ret = new ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>>(ReturnCode.NOT_OK, new List<IDAPlayerInfoSerialNumStorage>());

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAbRollChannels", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Returns online channels on loaded, non-deleted storages not flagged
					// AccessOnlyViaSDTI, whose RollGroupID equals @2. Because of "RollGroupID >
					// 0", a _rollGroupId of 0 never matches and gives an empty list.
					sql = @"
                    SELECT PlayerItem.LsmSerialNum, 
                           Num, 
                           PlayerItem.Name, 
                           PlayerLiveTrainLsmSN, 
                           PlayerLiveTrainCamera, 
                           MSListID, MSListPos, 
                           MSListType,
                           MSUnsync, 
                           Storage.SerialNumber, 
                           FillKeyID, 
                           FillKeyType,
                           FillKeyPos,
                           Player.ID,
                           PlayerItem.Mode,
                           PlayerItem.Role,
                           PlayerItem.RollGroupID,
                           PlayerItem.IndexChannel,
                           Storage.Name,
                           Storage.NumUser
                    FROM Player, Storage, PlayerItem 
                    WHERE PlayerItem.PlayerID = Player.ID 
                      AND Storage.SerialNumber=PlayerItem.LsmSerialNum 
                      AND PlayerItem.Online=@1 
                      AND Storage.State = " + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_LOADED) + @"
                      AND Storage.AccessOnlyViaSDTI=0 
                      AND Storage.State!= " + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_DELETED) + @"
                      AND PlayerItem.RollGroupID > 0 
                      AND PlayerItem.RollGroupID = @2";
					// @1 is ONLINE cast to byte and @2 the roll group id.
					retCode = tempInfraRemoteDb.Select(ref data, sql, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, _rollGroupId);

					if (retCode == ReturnCode.OK)
					{
						// OK is set before reading, so an empty result still reports OK.
						ret.ReturnCode = ReturnCode.OK;
						while (data.Read())
						{
							IDAPlayerInfoSerialNumStorage player = DAFactory.Instance.CreateIDAPlayerInfoSerialNumStorage("GetAbRollChannels");
							player.LsmSerialNum.Value = (uint)data.GetInt32(0);
							player.Num.Value = data.GetByte(1);
							player.Name.Value = data.GetString(2);

							if (!data.IsDBNull(3))
								player.PlayerLiveTrainLsmSN.Value = (uint)data.GetInt32(3);

							if (!data.IsDBNull(4))
								player.PlayerLiveTrainCamera.Value = data.GetString(4);

							// A NULL MSListID becomes -1.
							if (!data.IsDBNull(5))
								player.MSListID.Value = data.GetInt32(5);
							else
								player.MSListID.Value = -1;

							if (!data.IsDBNull(6))
								player.MSListPos.Value = data.GetByte(6);

							if (!data.IsDBNull(7))
								player.MSListType.Value = data.GetByte(7);

							if (!data.IsDBNull(8))
								player.MSUnsync.Value = data.GetByte(8);

							if (!data.IsDBNull(9))
								player.SerialNumStorage = (uint)data.GetInt32(9);

							if (!data.IsDBNull(10))
								player.FillKeyID.Value = data.GetInt32(10);

							if (!data.IsDBNull(11))
								player.FillKeyType.Value = data.GetByte(11);

							if (!data.IsDBNull(12))
								player.FillKeyPos.Value = data.GetByte(12);

							player.PlayerID.Value = data.GetInt32(13);
							
							// Mode is read from index 14 with the 0 / non-zero rule.
							if (data.GetByte(14) == 0)
								player.Mode.Value = CIPRemoteConstants.Mode.ACR00;
							else
								player.Mode.Value = CIPRemoteConstants.Mode.ACR01;

							// Here IndexChannel is read before Role. The order does not matter
							// because each read uses a fixed ordinal. NULL becomes 0xFF.
							if (!data.IsDBNull(17))
								player.IndexChannel.Value = data.GetByte(17);
							else
								player.IndexChannel.Value = 0xFF;

							// Role 0 gives MASTER and any other byte gives BACKUP.
							if (data.GetByte(15) == 0)
								player.Role.Value = CIPRemoteConstants.Role.MASTER;
							else
								player.Role.Value = CIPRemoteConstants.Role.BACKUP;

							if (!data.IsDBNull(18))
								player.StorageName = data.GetString(18);
							
							if (!data.IsDBNull(19))
								player.StorageNumUser = data.GetByte(19);

							ret.ReturnValue.Add(player);
						}
					}

					if (data != null)
					{
						data.Close();
						data = null;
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
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Get channel ganged with _msListId and _msListType
		/// </summary>
		/// <param name="_msListId"></param>
		/// <param name="_msListType"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> GetChannelsGanged(Int32 _msListID, byte _msListType)
		{
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader data = null;
			// Unlike most readers here, this one starts with OK and an empty list.
			ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> ret = new ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>>(ReturnCode.OK, new List<IDAPlayerInfoSerialNumStorage>());

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetChannelsGanged", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Selects the same twenty columns as GetAbRollChannels for online,
					// non-AccessOnlyViaSDTI channels on non-deleted storages whose Player matches
					// MSListID @2 and MSListType @3.
					sql = @"
                    SELECT PlayerItem.LsmSerialNum, 
                      Num, 
                      PlayerItem.Name, 
                      PlayerLiveTrainLsmSN, 
                      PlayerLiveTrainCamera, 
                      MSListID, 
                      MSListPos, 
                      MSListType,
                      MSUnsync, 
                      Storage.SerialNumber, 
                      FillKeyID, 
                      FillKeyType, 
                      FillKeyPos, 
                      Player.ID, 
                      PlayerItem.Mode, 
                      PlayerItem.Role, 
                      PlayerItem.RollGroupID, 
                      PlayerItem.IndexChannel,
                      Storage.Name,
                      Storage.NumUser
                    FROM Player, Storage, PlayerItem 
                    WHERE PlayerItem.PlayerID = Player.ID 
                      AND Storage.SerialNumber=PlayerItem.LsmSerialNum 
                      AND PlayerItem.Online=@1
                      AND Storage.AccessOnlyViaSDTI=0 
                      AND Storage.State!=" + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_DELETED) + @"
                      AND Player.MSListID = @2 
                      AND Player.MSListType = @3";

					// @1 is ONLINE as byte, @2 the MSListID and @3 the MSListType byte.
					retCode = tempInfraRemoteDb.Select(ref data, sql, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, _msListID, _msListType);
					if (retCode == ReturnCode.OK)
					{
						ret.ReturnCode = ReturnCode.OK;
						while (data.Read())
						{
							IDAPlayerInfoSerialNumStorage player = DAFactory.Instance.CreateIDAPlayerInfoSerialNumStorage("GetChannelsGanged");
							player.LsmSerialNum.Value = (uint)data.GetInt32(0);
							player.Num.Value = data.GetByte(1);
							player.Name.Value = data.GetString(2);

							if (!data.IsDBNull(3))
								player.PlayerLiveTrainLsmSN.Value = (uint)data.GetInt32(3);

							if (!data.IsDBNull(4))
								player.PlayerLiveTrainCamera.Value = data.GetString(4);

							// A NULL MSListID becomes -1.
							if (!data.IsDBNull(5))
								player.MSListID.Value = data.GetInt32(5);
							else
								player.MSListID.Value = -1;

							if (!data.IsDBNull(6))
								player.MSListPos.Value = data.GetByte(6);

							if (!data.IsDBNull(7))
								player.MSListType.Value = data.GetByte(7);

							if (!data.IsDBNull(8))
								player.MSUnsync.Value = data.GetByte(8);

							if (!data.IsDBNull(9))
								player.SerialNumStorage = (uint)data.GetInt32(9);

							if (!data.IsDBNull(10))
								player.FillKeyID.Value = data.GetInt32(10);

							if (!data.IsDBNull(11))
								player.FillKeyType.Value = data.GetByte(11);

							if (!data.IsDBNull(12))
								player.FillKeyPos.Value = data.GetByte(12);

							player.PlayerID.Value = data.GetInt32(13);
							
							// Mode uses index 14 and Role index 15, each mapping 0 to the first
							// enum member and any other byte to the second.
							if (data.GetByte(14) == 0)
								player.Mode.Value = CIPRemoteConstants.Mode.ACR00;
							else
								player.Mode.Value = CIPRemoteConstants.Mode.ACR01;

							if (data.GetByte(15) == 0)
								player.Role.Value = CIPRemoteConstants.Role.MASTER;
							else
								player.Role.Value = CIPRemoteConstants.Role.BACKUP;

							// A NULL IndexChannel becomes 0xFF.
							if (!data.IsDBNull(17))
								player.IndexChannel.Value = data.GetByte(17);
							else
								player.IndexChannel.Value = 0xFF;

							if (!data.IsDBNull(18))
								player.StorageName = data.GetString(18);
							
							if (!data.IsDBNull(19))
								player.StorageNumUser = data.GetByte(19);

							ret.ReturnValue.Add(player);
						}
					}

					if (data != null)
					{
						data.Close();
						data = null;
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
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Get all lo res players this user can control and are from recorder of 
		/// _serialNum. If _serialNum null then retrieve all decks in system
		/// </summary>
		/// <param name="_serialNum">Recorder serial number If value is null then retrieve all decks in system</param>
		/// <param name="_playerClause">Right clause</param>
		/// <returns>Result retrieved</returns>
		public ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> GetLoResPlayerOfStorage(uint? _serialNum, string _playerClause)
		{
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader data = null;
			// Starts as OK with an empty list.
			ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>> ret = new ReturnCodeGeneric<List<IDAPlayerInfoSerialNumStorage>>(ReturnCode.OK, new List<IDAPlayerInfoSerialNumStorage>());

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLoResPlayerOfStorage", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					string temp = "";
					// A serial number, when given, is written into the SQL as a number, limiting
					// the result to that machine. For example, 12 gives " AND
					// PlayerItem.LsmSerialNum = 12". A null serial keeps the text empty, so
					// channels of every machine are returned.
					if (_serialNum != null)
					{
						temp = " AND PlayerItem.LsmSerialNum = " + _serialNum;
					}

					// In this query PlayerItem.Mode sits at position 10, ahead of the fill key
					// columns. FillKeyID is at 11, FillKeyType at 12, FillKeyPos at 13, Player.ID
					// at 14 and Role at 15. The reads below use these shifted positions.
					// _playerClause must be a complete condition, because ORDER BY follows it.
					sql = @"
                  SELECT PlayerItem.LsmSerialNum, 
                    Num, 
                    PlayerItem.Name, 
                    PlayerLiveTrainLsmSN, 
                    PlayerLiveTrainCamera, 
                    MSListID, 
                    MSListPos, 
                    MSListType,
                    MSUnsync, 
                    Storage.SerialNumber, 
                    PlayerItem.Mode, 
                    FillKeyID, 
                    FillKeyType, 
                    FillKeyPos, 
                    Player.ID, 
                    PlayerItem.Role, 
                    PlayerItem.RollGroupID, 
                    PlayerItem.IndexChannel,
                    Storage.Name,
                    Storage.NumUser
                  FROM Player, Storage, PlayerItem
                  WHERE 
                    PlayerItem.PlayerID = Player.ID 
                    AND Storage.SerialNumber=PlayerItem.LsmSerialNum 
                    AND PlayerItem.Online=@1
                    AND Storage.AccessOnlyViaSDTI=0 
                    AND Storage.State!=" + Convert.ToByte(CIPRemoteConstants.StorageState.STATE_DELETED) + temp + @"
                    AND PlayerItem.Mode = @2
                    AND " + _playerClause + @"
                  ORDER BY Storage.NumUser, Storage.Name, PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name";

					// @1 is ONLINE and @2 is Mode ACR01, so only channels in that mode are
					// returned.
					retCode = tempInfraRemoteDb.Select(ref data, sql, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, (byte)CIPRemoteConstants.Mode.ACR01);
					if (retCode == ReturnCode.OK)
					{
						ret.ReturnCode = ReturnCode.OK;
						while (data.Read())
						{
							IDAPlayerInfoSerialNumStorage player = DAFactory.Instance.CreateIDAPlayerInfoSerialNumStorage("GetLoResPlayerOfStorage");
							player.LsmSerialNum.Value = (uint)data.GetInt32(0);
							player.Num.Value = data.GetByte(1);
							player.Name.Value = data.GetString(2);

							if (!data.IsDBNull(3))
								player.PlayerLiveTrainLsmSN.Value = (uint)data.GetInt32(3);

							if (!data.IsDBNull(4))
								player.PlayerLiveTrainCamera.Value = data.GetString(4);

							if (!data.IsDBNull(5))
								player.MSListID.Value = data.GetInt32(5);
							else
								player.MSListID.Value = -1;

							if (!data.IsDBNull(6))
								player.MSListPos.Value = data.GetByte(6);

							if (!data.IsDBNull(7))
								player.MSListType.Value = data.GetByte(7);

							if (!data.IsDBNull(8))
								player.MSUnsync.Value = data.GetByte(8);

							if (!data.IsDBNull(9))
								player.SerialNumStorage = (uint)data.GetInt32(9);

							// Mode is read from index 10 in this query. 0 gives ACR00 and anything
							// else gives ACR01.
							if (data.GetByte(10) == 0)
								player.Mode.Value = CIPRemoteConstants.Mode.ACR00;
							else
								player.Mode.Value = CIPRemoteConstants.Mode.ACR01;

							if (!data.IsDBNull(11))
								player.FillKeyID.Value = data.GetInt32(11);

							if (!data.IsDBNull(12))
								player.FillKeyType.Value = data.GetByte(12);

							if (!data.IsDBNull(13))
								player.FillKeyPos.Value = data.GetByte(13);

							// Player.ID is at index 14 here.
							player.PlayerID.Value = data.GetInt32(14);

							// Role is at index 15. 0 gives MASTER and anything else gives BACKUP.
							if (data.GetByte(15) == 0)
								player.Role.Value = CIPRemoteConstants.Role.MASTER;
							else
								player.Role.Value = CIPRemoteConstants.Role.BACKUP;

							// A NULL IndexChannel becomes 0xFF.
							if (!data.IsDBNull(17))
								player.IndexChannel.Value = data.GetByte(17);
							else
								player.IndexChannel.Value = 0xFF;

							if (!data.IsDBNull(18))
								player.StorageName = data.GetString(18);
							
							if (!data.IsDBNull(19))
								player.StorageNumUser = data.GetByte(19);

							ret.ReturnValue.Add(player);
						}
					}

					if (data != null)
					{
						data.Close();
						data = null;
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
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Retrieves the channels (and serial numbers) for a specified msListID
		/// </summary>
		/// <param name="_msListId"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<IDALsmSerialNumberMSListPosChannelNum>> GetChannelsByGroupId(Int32 _msListId)
		{
			string sql = string.Empty;
			IInfraRemoteDb tempInfraRemoteDb = null;
			ReturnCode retCode = ReturnCode.NOT_OK;
			SqlDataReader data = null;
			// Starts as NOT_OK with an empty list.
			ReturnCodeGeneric<List<IDALsmSerialNumberMSListPosChannelNum>> ret = new ReturnCodeGeneric<List<IDALsmSerialNumberMSListPosChannelNum>>(retCode, new List<IDALsmSerialNumberMSListPosChannelNum>());

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetChannelsByGroupId", m_LogType);

				if (tempInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// Returns position, serial number and channel number of every channel whose
					// Player has this MSListID, in ascending MSListPos order. There is no online
					// or storage filter.
					sql = @"
                  SELECT
                    MSListPos,
                    PlayerItem.LsmSerialNum,
                    PlayerItem.Num 
                  FROM Player,
                    PlayerItem 
                  WHERE Player.ID = PlayerItem.PlayerID 
                    AND MSListID= @1 
                  ORDER BY MSListPos ASC";
					
					// The MSListID is the only bound parameter.
					retCode = tempInfraRemoteDb.Select(ref data, sql, _msListId);
					if (retCode == ReturnCode.OK)
					{
						// OK is set before the rows are read, so an unused MSListID gives OK with
						// an empty list.
						ret.ReturnCode = retCode;
						while (data.Read())
						{
							IDALsmSerialNumberMSListPosChannelNum dataSource = FactoryPrivate.Instance.CreateIDALsmSerialNumberMSListPosChannelNum();
							// MSListPos is read with GetByte and no null check, so a NULL position
							// throws and the catch only logs.
							dataSource.MSListPos = data.GetByte(0);
							dataSource.LsmSerialNumber = (uint)data.GetInt32(1);
							dataSource.ChannelNum = data.GetByte(2);
							ret.ReturnValue.Add(dataSource);
						}
					}

					if (data != null)
					{
						data.Close();
						data = null;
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
					if (data != null)
					{
						data.Close();
						data = null;
					}

					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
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
		/// Retrieves a player item where Serial&Num match the args
		/// </summary>
		/// <param name="_serialNum">The player LSM Serial Number</param>
		/// <param name="_channelNum">The player Num</param>
		/// <returns></returns>
		public ReturnCodeGeneric<IDAPlayerItem> GetPlayerItemOfXT(uint _serialNum, byte _channelNum)
		{
			// The row mapper is created before the try and always handed back in finally.
			IDAPrivatePlayerItem dbPlayerItem = FactoryPrivate.Instance.CreatePlayerItem();
			// Starts as NOT_OK with null. This is replaced only when exactly one row comes back.
			ReturnCodeGeneric<IDAPlayerItem> result = new ReturnCodeGeneric<IDAPlayerItem>(ReturnCode.NOT_OK, null);
			try
			{
				// TOP(1) returns at most one row. No online filter is applied, so offline channels
				// are found too.
				string sql = "SELECT TOP(1) * FROM PlayerItem WHERE LsmSerialNum = @1 AND Num = @2";
				ReturnCodeGeneric<List<IDAPlayerItem>> tmpResult = dbPlayerItem.SelectFromDB(sql, new object[] { _serialNum, _channelNum }, false);
				// Both conditions are needed: an OK select with zero rows keeps NOT_OK and null.
				if (tmpResult == ReturnCode.OK && tmpResult.ReturnValue.Count == 1)
				{
					result.ReturnCode = ReturnCode.OK;
					result.ReturnValue = tmpResult.ReturnValue[0];
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			finally
			{
				FactoryPrivate.Instance.Destroy(dbPlayerItem);
			}

			return result;
		}

		public ReturnCodeGeneric<Guid> GetGuidByLsmSerialNumAndPlayerNum(uint _playerSerialNum, byte _playerNum, CIPRemoteConstants.OnlineStatus _OnlineStatus)
		{
			// Only Guid.Empty is given here. The Scalar result replaces both code and value when
			// it returns.
			ReturnCodeGeneric<Guid> returnData = new ReturnCodeGeneric<Guid>(Guid.Empty);
			IInfraRemoteDb tempInfraRemoteDb = null;

			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
				// No connection check is made before the query. @1 is the serial number as int, @2
				// the channel number and @3 the online status as byte.
				returnData = tempInfraRemoteDb.Scalar<Guid>("Select Guid from PlayerItem where LsmSerialNum = @1 and Num = @2 and Online = @3", (int)_playerSerialNum, _playerNum, (byte)_OnlineStatus);
			}
			catch (Exception ex)
			{
				// An exception leaves the initial result in place, with Guid.Empty as the value.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return returnData;
		}

		public ReturnCodeGeneric<IDAPlayerItem> GetPlayerItemByGuid(Guid _guid)
		{
			IDAPrivatePlayerItem dbPlayerItem = FactoryPrivate.Instance.CreatePlayerItem();
			// Starts as NOT_OK with null.
			ReturnCodeGeneric<IDAPlayerItem> item = new ReturnCodeGeneric<IDAPlayerItem>(ReturnCode.NOT_OK, null);
			try
			{
				string sql = "SELECT * FROM PlayerItem WHERE Guid=@1";
				// Looks up PlayerItem rows by their Guid column, bound as @1.
				ReturnCodeGeneric<List<IDAPlayerItem>> tmpResult = dbPlayerItem.SelectFromDB(sql, new object[] { _guid }, false);
				// The code is copied from the inner result first, so an OK select with no match
				// returns OK with a null value.
				item.ReturnCode = tmpResult;
				// The value is set only when exactly one row matched. Zero or several rows leave
				// it null.
				if (tmpResult == ReturnCode.OK && tmpResult.ReturnValue.Count == 1)
				{
					item.ReturnValue = tmpResult.ReturnValue[0];
				}
			}
			catch (Exception ex)
			{
				// An exception forces NOT_OK, whatever code had already been copied.
				item.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			finally
			{
				FactoryPrivate.Instance.Destroy(dbPlayerItem);
			}

			return item;
		}

		public ReturnCodeGeneric<List<IDARollGroup>> GetRollGroups()
		{
			IDAPrivatePlayerItem dbPlayerItem = FactoryPrivate.Instance.CreatePlayerItem();
			// Starts as NOT_OK with an empty list of groups.
			ReturnCodeGeneric<List<IDARollGroup>> item = new ReturnCodeGeneric<List<IDARollGroup>>(ReturnCode.NOT_OK, new List<IDARollGroup>());
			try
			{
				// Leaves out NULL, 0 and 255 roll group ids. ORDER BY RollGroupID is required by
				// the grouping loop below, which relies on equal ids arriving next to each other.
				string sql = "SELECT * FROM PlayerItem WHERE RollGroupID is not null AND RollGroupID>0 AND RollGroupID<255 ORDER BY RollGroupID";
				ReturnCodeGeneric<List<IDAPlayerItem>> tmpResult = dbPlayerItem.SelectFromDB(sql, new object[0], false);
				// The inner code is copied first. An OK select with no rows then ends with OK and
				// no groups.
				item.ReturnCode = tmpResult;
				if (tmpResult == ReturnCode.OK)
				{
					List<IDAPlayerItem> group = new List<IDAPlayerItem>();
					for (int i = 0; i < tmpResult.ReturnValue.Count; i++)
					{
						// Rows are grouped by runs: a new group starts whenever the RollGroupID
						// differs from the first item of the current group. The query orders the
						// rows by RollGroupID, so rows with the same id arrive next to each other.
						// For example, ids 3, 3, 5 give two groups: group 3 with two channels and
						// group 5 with one.
						if (group.Count > 0 && group[0].RollGroupID.Value != tmpResult.ReturnValue[i].RollGroupID.Value)
						{
							// The finished group is handed to the factory with its id, taken from
							// its first item, and a new list is started so the next group does not
							// share items with it.
							item.ReturnValue.Add(FactoryPrivate.Instance.CreateIDARollGroup(group[0].RollGroupID.Value, group));
							group = new List<IDAPlayerItem>();
						}
						// Every row goes into the current group, either the group just started or
						// the one still collecting items with the same id.
						group.Add(tmpResult.ReturnValue[i]);
					}
					// The loop only emits a group when the next id differs, so the last group is
					// still open here and must be emitted after the loop.
					if (group.Count > 0)
					{
						item.ReturnValue.Add(FactoryPrivate.Instance.CreateIDARollGroup(group[0].RollGroupID.Value, group));
					}
					// Set once all rows have been grouped, whether or not any group was produced.
					item.ReturnCode = ReturnCode.OK;
				}
			}
			catch (Exception ex)
			{
				// An exception forces NOT_OK. Groups already added stay in the list.
				item.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			finally
			{
				FactoryPrivate.Instance.Destroy(dbPlayerItem);
			}

			return item;
		}

		/// <summary>
		/// Search from players the information of storage for each player.
		/// </summary>
		/// <param name="players">Players to search information for</param>
		/// <returns></returns>
		public ReturnCode SetAllDefaultName(List<IDAPlayerInfoSerialNumStorage> players)
		{
			// Works on the callers' player objects in place. The return code only tells whether
			// the storage query succeeded.
			IInfraRemoteDb tempInfraRemoteDb = null;
			SqlDataReader data = null;
			ReturnCode result = ReturnCode.NOT_OK;
			try
			{
				tempInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetDefaultName", m_LogType);
				// Reads name, NumUser, serial number and mode of every ACSMACHINE storage that is
				// not deleted. Each row is later matched against the players by serial number.
				string sql = "SELECT Name, NumUser, SerialNumber, Mode FROM Storage WHERE Type = @1 AND State != @2 ";
				// @1 is the storage type and @2 the deleted state, both cast to byte.
				if (tempInfraRemoteDb.Select(ref data, sql, (byte)CIPRemoteConstants.StorageType.ACSMACHINE, (byte)CIPRemoteConstants.StorageState.STATE_DELETED) == ReturnCode.OK)
				{
					while (data.Read())
					{
						// A storage row with a NULL NumUser is skipped entirely, so its players
						// keep their current default name and mode.
						if (!data.IsDBNull(1))
						{
							// Every storage row is compared with every player, so several players
							// on the same serial number are all updated by that row.
							for (int i = 0; i < players.Count; i++)
							{
								// The player's uint serial is cast to long and compared with the
								// column read as Int32, which is widened to long for the
								// comparison.
								if ((long)players[i].LsmSerialNum.Value == data.GetInt32(2))
								{
									if (!data.IsDBNull(3))
									{
										// A non-NULL storage mode overwrites the player's Mode,
										// cast straight from the stored byte.
										players[i].Mode.Value = (CIPRemoteConstants.Mode)data.GetByte(3);
									}

									// The name is rebuilt from an empty string each time, so a
									// previous default name never carries over.
									players[i].DefaultName.Value = string.Empty;
									// NumUser values below 10 get a leading "0". For example, 3
									// becomes "03" and 12 stays "12".
									if (data.GetByte(1) < 10)
										players[i].DefaultName.Value = "0";

									players[i].DefaultName.Value += data.GetByte(1) + "_";

									// The trimmed storage name is used, or the storage serial
									// number when the name is NULL.
									if (data.IsDBNull(0))
										players[i].DefaultName.Value += data.GetInt32(2).ToString();
									else
										players[i].DefaultName.Value += data.GetString(0).Trim();
									
									// The channel number ends the name. For example, NumUser 3,
									// name " Main " and channel 2 give "03_Main_PGM2". NumUser 12,
									// a NULL name, serial 4567 and channel 1 give "12_4567_PGM1".
									players[i].DefaultName.Value += "_PGM" + players[i].Num.Value;
								}
							}
						}
					}
					// OK is reported whenever the storage query succeeded, even if no player
					// matched any storage row.
					result = ReturnCode.OK;
				}
			}
			catch (Exception ex)
			{
				// An exception leaves the result at NOT_OK. Players updated before it keep their
				// new names.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (data != null)
					{
						data.Close();
						data = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (tempInfraRemoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tempInfraRemoteDb);
						tempInfraRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return result;
		}	
		#endregion
	}
}
