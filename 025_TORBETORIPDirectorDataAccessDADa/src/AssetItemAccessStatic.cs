/*
 * Reads and updates the owner and non-owner user links of an asset item in the AssetItemAccess
 * table, where IsProprio marks the owner row. Each method opens its own remote database object
 * from the infrastructure factory and runs one parameterized statement with @1-style placeholders.
 * A finally block then closes any open reader and passes the database object to the factory's
 * Destroy. Failures are logged and reported as ReturnCode values rather than thrown.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Text;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AssetItemAccessStatic : IDAAssetItemAccessStatic
	{
		protected string m_LogType = "DADataObject";

		/// <summary>
		/// Looks up the owner (IsProprio=1) of the asset item and returns its login, name and
		/// surname. The result is OK only when a row is found, and NOT_OK when none is found or an
		/// exception occurs.
		/// </summary>
		public ReturnCodeGeneric<IDAUsersLoginNameSurname> GetOwnerUsersLoginNameSurname(int _AssetItemID)
		{
			SqlDataReader _sqlDataReader = null;
			ReturnCodeGeneric<IDAUsersLoginNameSurname> returnCodeGeneric = new ReturnCodeGeneric<IDAUsersLoginNameSurname>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb _infraRemoteDB = null;
			try
			{
				try
				{
					_infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistItemInformation", m_LogType);
					// If the subquery yields more than one owner row, SQL Server raises an error
					// for the = comparison, which the catch turns into NOT_OK.
					string query = "SELECT TOP 1 Login, Name, Surname FROM Users WHERE ID =(SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@1 AND IsProprio=1)";
					if (_infraRemoteDB.Select(ref _sqlDataReader, query, new object[] { _AssetItemID }) == ReturnCode.OK)
					{
						if (_sqlDataReader.Read())
						{
							IDAUsersLoginNameSurname dAUsersLoginNameSurname = FactoryPrivate.Instance.CreateIDAUsersLoginNameSurname();
							// NULL columns are skipped, so those properties keep whatever the
							// factory-created object holds.
							if (!_sqlDataReader.IsDBNull(0))
							{
								dAUsersLoginNameSurname.Login = _sqlDataReader.GetString(0);
							}
							if (!_sqlDataReader.IsDBNull(1))
							{
								dAUsersLoginNameSurname.Name = _sqlDataReader.GetString(1);
							}
							if (!_sqlDataReader.IsDBNull(2))
							{
								dAUsersLoginNameSurname.Surname = _sqlDataReader.GetString(2);
							}
							returnCodeGeneric.ReturnCode = ReturnCode.OK;
							returnCodeGeneric.ReturnValue = dAUsersLoginNameSurname;
						}
						else
						{
							returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK;
							// The early return still runs the finally block, which closes the
							// reader and destroys the database object.
							return returnCodeGeneric;
						}
						_sqlDataReader.Close();
						_sqlDataReader = null;
					}
					else
					{
						// Any non-OK Select result is reported as no database connection, not only
						// a real disconnect.
						returnCodeGeneric.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
					}
				}
				catch (Exception exception)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
					returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK;
				}
			}
			finally
			{
				try
				{
					if (_sqlDataReader != null)
					{
						_sqlDataReader.Close();
						_sqlDataReader = null;
					}
					if (_infraRemoteDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB);
						_infraRemoteDB = null;
					}
				}
				catch (Exception exception1)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exception1);
				}
			}
			return returnCodeGeneric;
		}

		/// <summary>
		/// Collects the IDs of every non-owner user (IsProprio=0) linked to the asset item; OK with
		/// an empty list means the item has no such users.
		/// </summary>
		public ReturnCodeGeneric<List<int>> GetUserId(int _AssetItemID)
		{
			ReturnCodeGeneric<List<int>> returnCodeGeneric = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>());
			SqlDataReader _sqlDataReader = null;
			IInfraRemoteDb _infraRemoteDB = null;
			try
			{
				try
				{
					_infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckStorageGetId", m_LogType);
					// Status is checked before querying, so a disconnected database gives
					// NONE_DATABASE_CONNECTED, while a connected but failing Select leaves NOT_OK
					// with an empty list.
					if (_infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
					{
						string query = "SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@1 AND IsProprio=0";
						if (_infraRemoteDB.Select(ref _sqlDataReader, query, new object[] { _AssetItemID }) == ReturnCode.OK)
						{
							while (_sqlDataReader.Read())
							{
								returnCodeGeneric.ReturnValue.Add(_sqlDataReader.GetInt32(0));
							}
							returnCodeGeneric.ReturnCode = ReturnCode.OK;
						}
					}
					else
					{
						returnCodeGeneric.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
					}
				}
				catch (Exception exception)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
					// A fresh empty list replaces any IDs read before the exception, so an
					// exception never yields a partial list.
					returnCodeGeneric = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>(0));
				}
			}
			finally
			{
				try
				{
					if (_sqlDataReader != null)
					{
						_sqlDataReader.Close();
						_sqlDataReader = null;
					}
				}
				catch (Exception exception1)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exception1);
				}
				// Reader and connection cleanup sit in separate try blocks, so a failure while
				// closing the reader still lets the database object be destroyed.
				try
				{
					if (_infraRemoteDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB);
						_infraRemoteDB = null;
					}
				}
				catch (Exception exception2)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exception2);
				}
			}
			return returnCodeGeneric;
		}

		/// <summary>
		/// Points the owner or non-owner access rows of the asset item at a new user. It returns
		/// the Update result directly, or NOT_OK when the database is disconnected or an exception
		/// occurs.
		/// </summary>
		public ReturnCode UpdateUserID(int _assetItemID, bool _isProprio, int _newUserID)
		{
			IInfraRemoteDb _infraRemoteDB = null;
			try
			{
				try
				{
					_infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateUserID", m_LogType);
					if (_infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
					{
						string query = "UPDATE AssetItemAccess SET UserID = @1 WHERE AssetItemID = @2 AND IsProprio = @3";
						// Returning from inside try still runs the finally block, so the database
						// object is destroyed after the Update result is computed.
						return _infraRemoteDB.Update(query, new object[] { _newUserID, _assetItemID, _isProprio });
					}
				}
				catch (Exception exception)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
				}
			}
			finally
			{
				try
				{
					if (_infraRemoteDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB);
						_infraRemoteDB = null;
					}
				}
				catch (Exception exception1)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exception1);
				}
			}
			return ReturnCode.NOT_OK;
		}
	}
}
