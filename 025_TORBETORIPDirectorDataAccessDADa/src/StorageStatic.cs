/*
 * Reads and updates rows of the Storage table and its related tables (RessourceManagement, Asset,
 * AssetItem, XMLUnit, NetworkStorage, SourceItem), and answers a few serial-number lookups from an
 * in-memory StorageCache. Most methods follow one pattern: get an IInfraRemoteDb from
 * InfraFactoryDataAccess, check that its Status is CONNECTED, and run one query. In that query,
 * each @n placeholder binds to the n-th value passed after the SQL text. The result is copied into
 * a ReturnCodeGeneric, and the connection goes back to the factory in a finally block. Methods
 * that return whole storage records use an IDAPrivateStorage helper from FactoryPrivate and its
 * SelectFromDB instead. Exceptions are logged under m_LogType and become a NOT_OK code or a
 * default value, except where a method has no catch.
 */
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Being internal, code outside this assembly reaches it only through IDAStorageStatic. Apart
	/// from the cache and the log category, each call gets and releases its own connection or
	/// helper, so calls need no setup or ordering beyond construction.
	/// </summary>
	internal class StorageStatic : IDAStorageStatic
	{
		/// <summary>
		/// Cache keyed by serial number, created once in the constructor. GetNumUserFromSerialNum,
		/// RemoveXTFromCache and GetDefaultName read it, and it never touches the database.
		/// </summary>
		protected StorageCache m_StorageCache;
		/// <summary>
		/// Category name passed to every log call and to CreateIInfraRemoteDb, so entries from this
		/// class can be grouped. GetSerialNumberFromLsmID logs under its own literal category
		/// instead.
		/// </summary>
		protected string m_LogType = "DADataObject";

		/// <class>StorageStatic</class>
		/// <method>StorageStatic</method>
		/// <summary>The constructor</summary>
		/// <returns>none</returns>
		/// <exception></exception>
		public StorageStatic()
		{
			// Built here rather than lazily, so the cache-based methods never see a null field on
			// a constructed instance.
			m_StorageCache = new StorageCache();
		}

		/// <class>StorageStatic</class>
		/// <method>GetDefaultDirectoryStorages</method>
		/// <summary>Return all default available Storages</summary>
		/// <returns>List<IDAStorage>, or null if no record</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDAStorage>> GetDefaultDirectoryStorages(IDAUserManager _userManager)
		{
			// The value starts as null with NOT_OK, so an exception before SelectFromDB returns
			// leaves the caller a null list rather than an empty one.
			ReturnCodeGeneric<List<IDAStorage>> myReturn	= new ReturnCodeGeneric<List<IDAStorage>>(ReturnCode.NOT_OK, null);
			string sqlQuery									= string.Empty;
			ReturnCode returnCode							= ReturnCode.NOT_OK;
			
			IDAPrivateStorage prvStorage = null;
					
			try
			{
				// The user manager's DirectoryClause is appended raw after a final AND, with no
				// emptiness check, unlike GetDefaultStorageDirectoryCount. The caller must supply
				// a complete SQL predicate. The INNER JOIN keeps only storages referenced by at
				// least one Directory row.
				sqlQuery = "SELECT Storage.* FROM Storage INNER JOIN Directory ON Storage.ID=Directory.StorageID " +
						   "WHERE Storage.Type=@1 AND Storage.[Default]=@2 AND Storage.Accessible=@3 AND Storage.HasAlreadyBeenOnline=@4 AND " + _userManager.DirectoryClause;

				prvStorage = FactoryPrivate.Instance.CreateStorage();
				// The values bind to @1..@4 in order: the directory storage type, then true for
				// Default, Accessible and HasAlreadyBeenOnline. All three flags must hold for a
				// row to be returned.
				myReturn = prvStorage.SelectFromDB(sqlQuery, new object[] { CIPRemoteConstants.StorageType.TYPE_DIRECTORY, true, true, true }, false);
			}
			catch (Exception exc)
			{
				// Logged only; myReturn keeps whatever was last assigned, which is the initial
				// NOT_OK/null unless SelectFromDB had already returned.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				// The cleanup has its own try, so a failure in Destroy is logged instead of
				// escaping the finally block and replacing the return value.
				try
				{
					if (prvStorage != null)
					{
						// The helper is handed back to FactoryPrivate, the same factory that
						// created it, and the local is cleared.
						FactoryPrivate.Instance.Destroy(prvStorage);
						prvStorage = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return myReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetXTManagedStorages</method>
		/// <summary>Return all Storages that are managed</summary>
		/// <returns>List<IDAStorage>, or null if no record</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDAStorage>> GetXTManagedStorages(bool _onlyWithSerialLink)
		{	
			// Unlike the previous method, the fallback value is an empty list. On failure the
			// caller gets NOT_OK with zero items, not null.
			ReturnCodeGeneric<List<IDAStorage>> myReturn	= new ReturnCodeGeneric<List<IDAStorage>>(ReturnCode.NOT_OK, new List<IDAStorage>());
			string sqlQuery									= string.Empty;
			ReturnCode returnCode							= ReturnCode.NOT_OK;

			IDAPrivateStorage prvStorage = null;

			try
			{
				prvStorage = FactoryPrivate.Instance.CreateStorage();

				// Each fragment ends in a space, so the optional clause and the ORDER BY stay
				// separate tokens when concatenated.
				sqlQuery = "SELECT * FROM Storage WHERE Type=@1 AND State=@2 AND TypeMachine=@3 ";
				// The extra @4 clause is added only for serial-link-only requests. The argument
				// array below must grow to four values in the same case, or @4 would have no
				// value.
				if (_onlyWithSerialLink)
					sqlQuery += "AND AccessOnlyViaSDTI=@4 ";
				// Appended after the optional clause, so ordering applies in both forms. With
				// _onlyWithSerialLink true the text ends "...TypeMachine=@3 AND
				// AccessOnlyViaSDTI=@4 ORDER BY NumUser".
				sqlQuery +=	"ORDER BY NumUser";

				// The two branches differ only by the trailing 0 bound to AccessOnlyViaSDTI. The
				// first three values filter on LSM type, component state and the P2 machine type.
				if (_onlyWithSerialLink)
					myReturn = prvStorage.SelectFromDB(sqlQuery, new object[] { CIPRemoteConstants.StorageType.TYPE_LSM, CIPRemoteConstants.StorageState.STATE_COMPONENT, CIPRemoteConstants.TypeMachine.TYPE_MACHINE_P2, 0 }, false);
				else
					myReturn = prvStorage.SelectFromDB(sqlQuery, new object[] { CIPRemoteConstants.StorageType.TYPE_LSM, CIPRemoteConstants.StorageState.STATE_COMPONENT, CIPRemoteConstants.TypeMachine.TYPE_MACHINE_P2 }, false);

			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (prvStorage != null)
					{
						// Here the helper goes back through InfraFactoryDataAccess, not
						// FactoryPrivate as in GetDefaultDirectoryStorages.
						InfraFactoryDataAccess.Instance.Destroy(prvStorage);
						prvStorage = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return myReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetNumUserFromSerialNum</method>
		/// <summary>Get Storage NumUser from Serial Number (work only for Xt and LSM)</summary>
		/// <returns>NumUser or 0</returns>
		/// <exception></exception>
		public byte GetNumUserFromSerialNum(UInt32 _serialNumber)
		{
			// Zero is the answer both for a serial absent from the cache and for any exception, so
			// callers cannot tell the two apart.
			byte numUser = 0;

			try
			{
				// Answered from m_StorageCache only; no database query is made, so the result is
				// only as current as the cache.
				ReturnCodeGeneric<StorageCacheItem> storage = m_StorageCache.GetElemFromSerialNumber(_serialNumber);
				// The comparison tests only the return code of the cache lookup; the NumUser byte
				// is copied only when the item was found.
				if (storage == ReturnCode.OK)
					numUser = storage.ReturnValue.NumUser;
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}

			return numUser;
		}

		/// <class>StorageStatic</class>
		/// <method>RemoveXTFromCache</method>
		/// <summary>Remove Storage from Cache</summary>
		/// <returns>None</returns>
		/// <exception></exception>
		public void RemoveXTFromCache(UInt32 _serialNumber)
		{
			try
			{
				// Removes only the cached entry for this serial; the Storage table is not
				// modified.
				m_StorageCache.RemoveStorage(_serialNumber);
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
		}

		/// <class>StorageStatic</class>
		/// <method>GetSanNearlinePostfix</method>
		/// <summary>Get Storage Nearline postfix</summary>
		/// <returns>None</returns>
		/// <exception></exception>
		public string GetSanNearlinePostfix(int _storageID)
		{
			// The empty string is returned for a missing row, a NULL or non-string column, a
			// failed scalar or an exception.
			string postfix = string.Empty;

			object retObj = null;
			IInfraRemoteDb dbConnection = null;
			try
			{
				// Unlike most methods here, the connection Status is not checked before the
				// scalar. A connection that is not connected shows up through the Scalar return
				// code or an exception, and both leave the empty postfix.
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSanNearlinePostfix", m_LogType);
				if (dbConnection.Scalar(ref retObj, "Select SanNearlinePostfix FROM Storage WHERE ID=@1", _storageID) == ReturnCode.OK)
				{
					// Only a real string is accepted. DBNull or a value of another type leaves the
					// postfix empty instead of throwing a cast error.
					if (retObj != null && (retObj != DBNull.Value) && (retObj is string))
					{
						postfix = (string)retObj;
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return postfix;
		}


		/// <class>StorageStatic</class>
		/// <method>GetDefaultXTSerialNum</method>
		/// <summary>Get default XT serial number. If there is no default XT, return 0.</summary>
		/// <returns>ReturnCodeGeneric<uint></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<UInt32> GetDefaultXTSerialNum()
		{
			// Starts at 0 with NOT_OK, so "no default XT" and "query failed" both carry 0. Only
			// the code tells them apart.
			ReturnCodeGeneric<UInt32> resultReturn = new ReturnCodeGeneric<UInt32>(ReturnCode.NOT_OK, 0);

			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDefaultXTSerialNum", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The query does not limit itself to one row. With several default machines,
					// the single value comes from whichever row the scalar read returns first.
					sqlQuery = "SELECT SerialNumber FROM Storage WHERE Type=@1 AND State=@2 AND [Default]=1";
					// The typed Scalar overload returns a complete ReturnCodeGeneric, which
					// replaces the initial one, code and value together. Both enum values are cast
					// to byte to match the column type.
					resultReturn = dbConnection.Scalar<UInt32>(sqlQuery, (byte)CIPRemoteConstants.StorageType.TYPE_MACHINE, (byte)CIPRemoteConstants.StorageState.STATE_COMPONENT);
				}
				else
				{
					// Distinguishes "no connection" from a failed query; the value stays 0.
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <summary>
		/// Counts default directory storages visible to the given user manager. Its SQL runs
		/// through a raw scalar so the boxed count can be checked before it is unboxed.
		/// </summary>
		public ReturnCodeGeneric<int> GetDefaultStorageDirectoryCount(IDAUserManager _userManager)
		{
			// Initial 0 with NOT_OK is what a caller sees on exception or when the count cannot be
			// read.
			ReturnCodeGeneric<int> resultReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

			string sqlQuery			= string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			object rowCount = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDefaultStorageDirectoryCount", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					sqlQuery = "SELECT COUNT(0) FROM Storage WHERE Type=@1 AND [Default]=@2";
					// The user filter is optional here. A null, empty or whitespace clause is
					// skipped, so the query then counts every default directory storage.
					if (!string.IsNullOrWhiteSpace(_userManager.DirectoryClause))
					{
						sqlQuery += " AND " + _userManager.DirectoryClause;
					}

					// @1 is the directory type as a byte and @2 is true for the Default column.
					returnCode = dbConnection.Scalar(ref rowCount, sqlQuery, (byte)CIPRemoteConstants.StorageType.TYPE_DIRECTORY, true);
					// The scalar's code is copied before the value check, so an OK query with an
					// unreadable value still reports OK with a count of 0.
					resultReturn.ReturnCode = returnCode;

					if (returnCode == ReturnCode.OK && rowCount != null && rowCount != DBNull.Value)
					{
						// COUNT returns an int in SQL Server, so the boxed value unboxes directly
						// with an int cast.
						resultReturn.ReturnValue = (int)rowCount;
					}
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetGetAllNetworkXT</method>
		/// <summary> Get all available Storage </summary>
		/// <returns>IDictionary(int,string)</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<Dictionary<int, string>> GetAllNetworkXT()
		{
			// Result maps SerialNumber to Name. It starts empty, not null, so callers can
			// enumerate it even on failure.
			ReturnCodeGeneric<System.Collections.Generic.Dictionary<int, string>>	resultReturn	= new ReturnCodeGeneric<Dictionary<int, string>>(ReturnCode.NOT_OK, new Dictionary<int, string>());
			string																	sqlCommand		= string.Empty;
			IInfraRemoteDb															dbConnection	= null;
			ReturnCode																returnCode		= ReturnCode.NOT_OK;
			SqlDataReader															storageList		= null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllNetworkXT", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Excludes the IFMS machine type and the virtual state and keeps only PLAY
					// mode. Rows come in NumUser order, but the dictionary does not keep insertion
					// order as a guarantee.
					sqlCommand = "SELECT SerialNumber, Name FROM Storage WHERE TypeMachine <> @1 AND State!= @2 AND Mode=@3 order by NumUser";
					returnCode = dbConnection.Select(ref storageList, sqlCommand, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TypeMachine.TYPE_MACHINE_IFMS, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.StorageState.STATE_VIRTUAL, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.Mode.PLAY);
					// The code is set before reading rows. If Add throws on a repeated
					// SerialNumber, the catch logs it and the caller gets OK with the entries read
					// so far.
					resultReturn.ReturnCode = returnCode;

					if (returnCode == ReturnCode.OK && storageList != null)
					{
						while (storageList.Read())
						{
							// A row is skipped when either column is NULL, so a storage without a
							// name never appears in the map.
							if (!storageList.IsDBNull(0) && !storageList.IsDBNull(1))
							{
								// GetInt32 requires SerialNumber to be stored as int. A repeated
								// serial number makes Dictionary.Add throw.
								resultReturn.ReturnValue.Add(storageList.GetInt32(0), storageList.GetString(1));
							}
						}

						// Closed and cleared as soon as reading ends, so the finally block only
						// has to close a reader left open by an exception.
						storageList.Close();
						storageList = null;
					}
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					// Reached with a live reader only when an exception interrupted the loop. The
					// reader is closed before the connection is destroyed.
					if (storageList != null)
					{
						storageList.Close();
						storageList = null;
					}

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetGetAllNetworkXT</method>
		/// <summary> Get all available Storage (without a Filter on Mode) </summary>
		/// <returns>IDictionary(int,string)</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<Dictionary<int, string>> GetAllNetworkXTWithoutModeFilter()
		{
			// Same shape as GetAllNetworkXT. The mode condition is dropped and rows are ordered by
			// Name.
			ReturnCodeGeneric<System.Collections.Generic.Dictionary<int, string>> resultReturn = new ReturnCodeGeneric<Dictionary<int, string>>(ReturnCode.NOT_OK, new Dictionary<int, string>());
			string sqlCommand = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			SqlDataReader storageList = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllNetworkXTWithoutModeFilter", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Only @1 and @2 appear, binding to the excluded machine type and the excluded
					// virtual state.
					sqlCommand = "SELECT SerialNumber, Name FROM Storage WHERE TypeMachine <> @1 AND State!= @2 ORDER BY Name";
					returnCode = dbConnection.Select(ref storageList, sqlCommand, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TypeMachine.TYPE_MACHINE_IFMS, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.StorageState.STATE_VIRTUAL);
					resultReturn.ReturnCode = returnCode;

					if (returnCode == ReturnCode.OK && storageList != null)
					{
						while (storageList.Read())
						{
							// Rows with a NULL serial or name are dropped, as in the other
							// map-building methods.
							if (!storageList.IsDBNull(0) && !storageList.IsDBNull(1))
							{
								resultReturn.ReturnValue.Add(storageList.GetInt32(0), storageList.GetString(1));
							}
						}

						storageList.Close();
						storageList = null;
					}
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (storageList != null)
					{
						storageList.Close();
						storageList = null;
					}

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetAllNetworkXTWithIP</method>
		/// <summary> Get all available Storage with an ip9 / ip10 address </summary>
		/// <returns>IDictionary(int,string)</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<Dictionary<int, string>> GetAllNetworkXTWithIP()
		{
			// Same as GetAllNetworkXT, plus an address requirement.
			ReturnCodeGeneric<System.Collections.Generic.Dictionary<int, string>> resultReturn = new ReturnCodeGeneric<Dictionary<int, string>>(ReturnCode.NOT_OK, new Dictionary<int, string>());
			string sqlCommand = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			SqlDataReader storageList = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllNetworkXTWithIP", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// A storage is kept only when IpAddress is neither NULL nor empty. IpAddress2
					// is not considered, so a storage with only a second address is left out.
					sqlCommand = "SELECT SerialNumber, Name FROM Storage WHERE TypeMachine <> @1 AND State != @2 AND Mode=@3 AND IpAddress is not NULL AND IpAddress != '' ORDER BY NumUser";
					returnCode = dbConnection.Select(ref storageList, sqlCommand, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TypeMachine.TYPE_MACHINE_IFMS, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.StorageState.STATE_VIRTUAL, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.Mode.PLAY);
					resultReturn.ReturnCode = returnCode;

					if (returnCode == ReturnCode.OK && storageList != null)
					{
						while (storageList.Read())
						{
							if (!storageList.IsDBNull(0) && !storageList.IsDBNull(1))
							{
								resultReturn.ReturnValue.Add(storageList.GetInt32(0), storageList.GetString(1));
							}
						}

						storageList.Close();
						storageList = null;
					}
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (storageList != null)
					{
						storageList.Close();
						storageList = null;
					}

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetAllNetworkXTGigabit</method>
		/// <summary> Get all available Storage with Gigabit (do not take in account HasAlreadyBeenOnline to add new Storage) </summary>
		/// <returns>IDictionary(int,string)</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<Dictionary<int, string>> GetAllNetworkXTGigabit()
		{
			// Unlike its siblings, this map is keyed by the storage ID, not the serial number, and
			// ordered by SerialNumber.
			ReturnCodeGeneric<System.Collections.Generic.Dictionary<int, string>> rtCd = new ReturnCodeGeneric<Dictionary<int, string>>(ReturnCode.NOT_OK, new Dictionary<int, string>());
			string sqlCommand = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			SqlDataReader storageList = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllNetworkXTWithoutModeFilter", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The SQL uses only @1 and @2, so no mode filter applies. HasAlreadyBeenOnline
					// is not tested, so newly added storages with an address are included.
					sqlCommand = "SELECT ID, Name " +
								 "FROM Storage " +
								 "WHERE TypeMachine <> @1 AND State!= @2 " +
									"AND IpAddress is not NULL AND IpAddress != '' " +
								 "ORDER BY SerialNumber;";
					returnCode = dbConnection.Select(ref storageList, sqlCommand, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TypeMachine.TYPE_MACHINE_IFMS, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.StorageState.STATE_VIRTUAL, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.Mode.PLAY);
					rtCd.ReturnCode = returnCode;

					if (returnCode == ReturnCode.OK && storageList != null)
					{
						while (storageList.Read())
						{
							// Both ID and Name must be non-NULL for a row to be added.
							if (!storageList.IsDBNull(0) && !storageList.IsDBNull(1))
							{
								rtCd.ReturnValue.Add(storageList.GetInt32(0), storageList.GetString(1));
							}
						}

						storageList.Close();
						storageList = null;
					}
				}
				else
				{
					rtCd.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (storageList != null)
					{
						storageList.Close();
						storageList = null;
					}

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return rtCd;
		}
		
		/// <class>StorageStatic</class>
		/// <method>ResetAllThumbnails</method>
		/// <summary> Reset all TC of all asset that are reference on this SerialNumber </summary>
		/// <returns>int</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<int> RecreateAllThumbnails(int SerialNumber)
		{
			// The value ends up as whatever the second UPDATE reports. If the first UPDATE fails,
			// it stays NOT_OK with 0.
			ReturnCodeGeneric<int> resultReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ResetAllThumbnails", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Clears the thumbnail reference and last-query stamp on every Asset that has
					// at least one AssetItem on this serial. The subquery ties the two tables
					// together.
					sqlQuery = "UPDATE Asset SET ThumbnailTCRefPath = null, ThumbnailLastQuery = null WHERE Asset.ID in (Select AssetID from AssetItem where LsmSerialNum = @1)";
					// The second UPDATE runs only after the first reports OK, so items are never
					// flagged while their assets still hold old thumbnail references.
					if (dbConnection.Update(sqlQuery, SerialNumber) == ReturnCode.OK)
					{
						// Flags each item on the serial so that thumbnails get asked for again.
						sqlQuery = "UPDATE AssetItem SET AskForThumbnail = 1 WHERE LsmSerialNum = @1";

						resultReturn = dbConnection.Update(sqlQuery, SerialNumber);
					}
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetXTSerialNumHavingAGbEhtInterface</method>
		/// <summary>Retrieve all the XT With having a GB Eth Interface</summary>
		/// <returns>List<uint> or null</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<UInt32>> GetXTSerialNumHavingAGbEhtInterface()
		{
			// Value stays null unless the select succeeds. With no connection the code remains
			// NOT_OK, not NONE_DATABASE_CONNECTED.
			ReturnCodeGeneric<List<UInt32>> retCode = new ReturnCodeGeneric<List<uint>>(ReturnCode.NOT_OK, null);
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			SqlDataReader storageList = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetXTSerialNumHavingAGbEhtInterface", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// A row qualifies when either address column is non-NULL. An empty string
					// counts as present here, unlike in GetAllNetworkXTWithIP.
					sqlQuery = "SELECT SerialNumber FROM Storage WHERE Type=@1 AND State = @2 AND (IpAddress IS NOT NULL OR IpAddress2 IS NOT NULL)";
					returnCode = dbConnection.Select(ref storageList, sqlQuery, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.StorageType.TYPE_MACHINE, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.StorageState.STATE_COMPONENT);
					if (returnCode == ReturnCode.OK)
					{
						List<UInt32> resultList = new List<UInt32>();

						while (storageList.Read())
						{
							// No NULL check on the column. The int is cast to UInt32, so in an
							// unchecked context a stored -1 would become 4294967295.
							resultList.Add((UInt32)storageList.GetInt32(0));
						}

						retCode.ReturnValue = resultList;
						retCode.ReturnCode = ReturnCode.OK;
					}
				

					// Closed inside the try on the normal path; the finally repeats the close only
					// if an exception skipped this.
					if (storageList != null)
					{
						storageList.Close();
						storageList = null;
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (storageList != null)
					{
						storageList.Close();
						storageList = null;
					}

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return retCode;
		}

		/// <class>StorageStatic</class>
		/// <method>GetXMLUnitTypeIPIsXTWithGbEth</method>
		/// <summary>Retrieve the XT Serial number supporting the XMLUnit cross by the serial number</summary>
		/// <returns>List<uint> or null</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<UInt32>> GetXMLUnitTypeIPIsXTWithGbEth(UInt32 _lsmSerialNumber)
		{
			// Value stays null unless the select succeeds; no connection leaves NOT_OK.
			ReturnCodeGeneric<List<UInt32>> retCode = new ReturnCodeGeneric<List<uint>>(ReturnCode.NOT_OK, null);
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			SqlDataReader storageList = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetXMLUnitTypeIPIsXTWithGbEth", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The EXISTS subquery is not correlated with the XMLUnit rows. If the given
					// serial is a component machine with an address, every alive IP-type unit's
					// LSMSerialNum is returned; otherwise none is.
					sqlQuery = "SELECT LSMSerialNum " +
								"FROM XMLUnit x INNER JOIN XMLUnitSerialNum xsn ON xsn.XMLUnitID=x.ID " +
								"WHERE x.BackupUnitType=@3 AND XFileAlive=1 " +
									"AND Exists(SELECT 0 FROM Storage WHERE SerialNumber=@4 AND Type=@1 AND State=@2 AND (IpAddress is not null OR IpAddress2 is not null))";
					// Placeholders appear out of order in the text but bind by number: @1 machine
					// type, @2 component state, @3 the IP backup unit type, @4 the serial passed
					// in.
					returnCode = dbConnection.Select(ref storageList, sqlQuery, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.StorageType.TYPE_MACHINE, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.StorageState.STATE_COMPONENT, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.XFileBackupUnitType.TYPE_IP, _lsmSerialNumber);
					if (returnCode == ReturnCode.OK)
					{
						List<UInt32> resultList = new List<UInt32>();

						while (storageList.Read())
						{
							// Each alive IP-type unit contributes one entry per serial row, so the
							// same number can repeat if several units list it.
							resultList.Add((UInt32)storageList.GetInt32(0));
						}

						retCode.ReturnValue = resultList;
						retCode.ReturnCode = ReturnCode.OK;
					}


					if (storageList != null)
					{
						storageList.Close();
						storageList = null;
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (storageList != null)
					{
						storageList.Close();
						storageList = null;
					}

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return retCode;
		}

		/// <class>StorageStatic</class>
		/// <method>GetLsmNumUser</method>
		/// <summary> Retrieve NumUser by Serial number</summary>
		/// <returns>NumUser</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<byte?> GetLsmNumUser(UInt32 _lsmSerialNumber, CIPRemoteConstants.StorageType? _storageType, CIPRemoteConstants.StorageState? _storageState)
		{
			IInfraRemoteDb dbConnection = null;
			// A NULL value with OK means no row or a NULL column. A NULL value with any other code
			// means failure.
			ReturnCodeGeneric<byte?> rtCd = new ReturnCodeGeneric<byte?>(ReturnCode.NOT_OK, null);

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLsmNumUser", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The WHERE clause is built so optional filters add both text and a value,
					// keeping placeholder numbers in step with the parameter list.
					System.Text.StringBuilder sql = new System.Text.StringBuilder();
					sql.Append("SELECT NumUser FROM Storage ");

					int parameterNum = 1;
					System.Collections.Generic.List<object> parameters = new System.Collections.Generic.List<object>();

					// SerialNumber is always the first condition, so at least one trailing " AND "
					// always exists for the trim below to remove.
					sql.Append("WHERE SerialNumber = @").Append(parameterNum++).Append(" AND ");
					// Cast to int for the column. In an unchecked context a serial above
					// int.MaxValue, such as 3000000000, becomes -1294967296.
					parameters.Add((int)_lsmSerialNumber);

					// With a type but no state, the text becomes "SELECT NumUser FROM Storage
					// WHERE SerialNumber = @1 AND Type = @2" and the values are the serial and the
					// type byte.
					if (_storageType.HasValue)
					{
						sql.Append("Type = @").Append(parameterNum++).Append(" AND ");
						parameters.Add((byte)_storageType.Value);
					}

					if (_storageState.HasValue)
					{
						sql.Append("State = @").Append(parameterNum++).Append(" AND ");
						parameters.Add((byte)_storageState.Value);
					}

					// remove last AND
					sql.Length -= " AND ".Length;

					object lsmNumUser = null;
					// The list order matches the @1, @2, @3 numbering because each value is added
					// right after its placeholder number is taken.
					rtCd.ReturnCode = dbConnection.Scalar(ref lsmNumUser, sql.ToString(), parameters.ToArray());

					if (rtCd == ReturnCode.OK && lsmNumUser != null && lsmNumUser != DBNull.Value)
					{
						// Unboxing to byte? works only when the column comes back as a byte. Any
						// other type throws, and the catch turns that into NOT_OK.
						rtCd.ReturnValue = (byte?)lsmNumUser;
					}
					else if (rtCd == ReturnCode.OK)
					{
						// OK with a null value means the query ran but found no row or a NULL
						// column.
						rtCd.ReturnValue = null;
					}
				}
				else
				{
					rtCd.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				// The exception path forces NOT_OK, in case a Scalar call had already set OK.
				rtCd.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				// Destroy is not wrapped here, so an exception from it leaves the method instead
				// of being logged.
				if (dbConnection != null)
				{
					InfraFactoryDataAccess.Instance.Destroy(dbConnection);
					dbConnection = null;
				}
			}

			return rtCd;
		}

		/// <class>StorageStatic</class>
		/// <method>GetLsmNumUser</method>
		/// <summary> Retrieve NumUser by Serial number</summary>
		/// <returns>NumUser</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<byte?> GetLsmNumUser(UInt32 _lsmSerialNumber)
		{
			IInfraRemoteDb dbConnection = null;
			ReturnCodeGeneric<byte?> rtCd = new ReturnCodeGeneric<byte?>(ReturnCode.NOT_OK, null);
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLsmNumUser", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Fixed to LSM type and component state. TOP 1 without ORDER BY returns an
					// unspecified row when several match.
					string sqlQuery = "SELECT TOP 1 NumUser FROM Storage WHERE SerialNumber = @1 AND Type=@2 AND State=@3";
					// The typed overload's result replaces rtCd entirely, so its code and nullable
					// value pass straight to the caller.
					rtCd = dbConnection.Scalar<byte?>(sqlQuery, (int)_lsmSerialNumber, (byte)CIPRemoteConstants.StorageType.TYPE_LSM, (byte)CIPRemoteConstants.StorageState.STATE_COMPONENT);
				}
				else
				{
					rtCd.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				rtCd.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				if (dbConnection != null)
				{
					InfraFactoryDataAccess.Instance.Destroy(dbConnection);
					dbConnection = null;
				}
			}

			return rtCd;
		}

		/// <class>StorageStatic</class>
		/// <method>GetLsmSerialNumber</method>
		/// <summary> Retrieve Serial number by NumUser</summary>
		/// <returns>Serial number</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<UInt32?> GetLsmSerialNumber(int _lsmNumUser)
		{
			IInfraRemoteDb dbConnection = null;
			ReturnCodeGeneric<UInt32?> retValue = new ReturnCodeGeneric<UInt32?>(ReturnCode.NOT_OK, null);
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLsmSerialNumber", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// No type filter, so any component-state storage with this NumUser can answer.
					// TOP 1 without ORDER BY picks an unspecified one when several match.
					string sqlQuery = "Select TOP 1 SerialNumber from Storage where NumUser = @1 and State = @2";
					// The state is cast to int here, while most other methods bind it as a byte.
					retValue = dbConnection.Scalar<UInt32?>(sqlQuery, _lsmNumUser, (int)CIPRemoteConstants.StorageState.STATE_COMPONENT);
				}
				else
				{
					retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				retValue.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				if (dbConnection != null)
				{
					InfraFactoryDataAccess.Instance.Destroy(dbConnection);
					dbConnection = null;
				}
			}

			return retValue;
		}

		/// <class>StorageStatic</class>
		/// <method>GetSerialNumbers</method>
		/// <summary> This method retreive all serial numbers that synchro db manage</summary>
		/// <returns>ReturnCodeGeneric<List<uint>></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<UInt32>> GetSerialNumbers(int _synchroManagingMachineID, CIPRemoteConstants.RessourceType _resourceType)
		{
			IInfraRemoteDb dbConnection = null;
			SqlDataReader reader = null;
			try
			{
				// The result is built and returned from inside the try. The finally still closes
				// the reader and destroys the connection before the caller gets it.
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLsmSerialNumber", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Selects storages whose ID appears in a management row of the given resource
					// type owned by the given machine.
					string sqlQuery = "SELECT " +
										"SerialNumber " +
										"FROM Storage " +
										"WHERE ID IN" +
											"(SELECT RessourceID " +
											"FROM RessourceManagement " +
											"WHERE RessourceType=@1 AND SynchroManaging = @2)";

					ReturnCode code = dbConnection.Select(ref reader, sqlQuery, (int)_resourceType, _synchroManagingMachineID);
					// Not connected, a failed select and an exception all fall through to the
					// NOT_OK/null return at the end. No NONE_DATABASE_CONNECTED code is produced.
					if (code == ReturnCode.OK)
					{
						List<uint> retList = new List<uint>();
						while (reader.Read())
						{
							// NULL serials are skipped; the rest are cast from int to uint.
							if (!reader.IsDBNull(0))
								retList.Add((uint)reader.GetInt32(0));
						}

						return new ReturnCodeGeneric<List<uint>>(ReturnCode.OK, retList);
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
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

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return new ReturnCodeGeneric<List<uint>>(ReturnCode.NOT_OK, null);
		}

		/// <class>StorageStatic</class>
		/// <method>GetSerialNumbers</method>
		/// <summary> This method retreive all serial numbers not managed by synchro DB</summary>
		/// <returns>ReturnCodeGeneric<List<uint>></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<UInt32>> GetSerialNumbers(CIPRemoteConstants.StorageType _type, CIPRemoteConstants.StorageState _state, CIPRemoteConstants.RessourceType _resourceType)
		{
			IInfraRemoteDb dbConnection = null;
			SqlDataReader reader = null;
			try
				{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLsmSerialNumber", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Keeps storages of the given type and state for which no management row of
					// this resource type exists with either managing column set to something other
					// than -1. A storage with no management row at all qualifies.
					string sqlQuery = @"
            SELECT SerialNumber
            FROM Storage
            WHERE Type=@1
            AND State=@2
            AND NOT EXISTS
            (
              SELECT 0
              FROM RessourceManagement
              WHERE RessourceId=Storage.ID
              AND RessourceType=@3
              AND (SynchroRequestManaging!=-1 OR SynchroManaging!=-1)
            )
          ";

					// Type, state and resource type are all bound as bytes.
					ReturnCode code = dbConnection.Select(ref reader, sqlQuery, (byte)_type, (byte)_state, (byte)_resourceType);
					if (code == ReturnCode.OK)
					{
						List<uint> retList = new List<uint>();
						while (reader.Read())
						{
							if (!reader.IsDBNull(0))
								retList.Add((uint)reader.GetInt32(0));
						}

						return new ReturnCodeGeneric<List<uint>>(ReturnCode.OK, retList);
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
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

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return new ReturnCodeGeneric<List<uint>>(ReturnCode.NOT_OK, null);
		}


		/// <class>StorageStatic</class>
		/// <method>GetXMLUnitID</method>
		/// <summary> This method returns XMLUnitID of a Storage</summary>
		/// <returns>ReturnCodeGeneric<int></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<int?> GetXMLUnitID(int _StorageID)
		{
			// Value is null unless the column holds a boxed int, so a NULL XMLUnitID gives OK with
			// null.
			ReturnCodeGeneric<int?> resultReturn = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			object aSDDInfoID = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetXMLUnitID", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					sqlQuery = "SELECT XMLUnitID FROM Storage WHERE ID=@1";
					returnCode = dbConnection.Scalar(ref aSDDInfoID, sqlQuery, _StorageID);
					resultReturn.ReturnCode = returnCode;

					// The is-int test guards the unboxing. A column of another integer type would
					// leave the value null rather than throw.
					if (returnCode == ReturnCode.OK && aSDDInfoID != null && aSDDInfoID != DBNull.Value && aSDDInfoID is int)
					{
						resultReturn.ReturnValue = (int)aSDDInfoID;
					}
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetNameById</method>
		/// <summary> This method returns the name of the storage corresponding to the ID</summary>
		/// <returns>ReturnCodeGeneric<string></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<string> GetNameById(int _storageID)
		{
			// Value is null unless a string Name is found.
			ReturnCodeGeneric<string> rc = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;

			object storageName = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNameById", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					sqlQuery = "SELECT Name FROM Storage WHERE ID=@1";
					rc.ReturnCode = dbConnection.Scalar(ref storageName, sqlQuery, _storageID);
					// A missing row, a NULL Name or a non-string value all give the scalar's OK
					// code with a null value.
					if (rc == ReturnCode.OK && storageName != null && storageName != DBNull.Value && storageName is string)
					{
						rc.ReturnValue = (string)storageName;
					}
				}
				else
				{
					rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				rc.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return rc;
		}

		/// <class>StorageStatic</class>
		/// <method>GetNameByLsmSerialNumber</method>
		/// <summary> This method returns the name of the storage corresponding to the LSM Serial Number</summary>
		/// <returns>ReturnCodeGeneric<string></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<string> GetNameByLsmSerialNumber(UInt32 _lsmSerialNumber, CIPRemoteConstants.StorageType? _type = null)
		{
			// Value is null unless a string Name is found; the optional type narrows the match.
			ReturnCodeGeneric<string> rc = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;

			object storageName = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNameByLsmSerialNumber", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					sqlQuery = "SELECT Name FROM Storage WHERE SerialNumber=@1";
					// The type condition is added only when a type is given. Otherwise any storage
					// type with this serial can answer.
					if (_type != null)
						sqlQuery += " AND Type=@2";

					// A second value is always passed. Without _type the text has no @2, so the
					// TYPE_LSM fallback does not filter anything.
					rc.ReturnCode = dbConnection.Scalar(ref storageName, sqlQuery, _lsmSerialNumber, (_type != null ? _type.Value : CIPRemoteConstants.StorageType.TYPE_LSM));
					if (rc == ReturnCode.OK && storageName != null && storageName != DBNull.Value && storageName is string)
					{
						rc.ReturnValue = (string)storageName;
					}
				}
				else
				{
					rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				rc.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return rc;
		}
		
		/// <class>StorageStatic</class>
		/// <method>IsSerialNumberPresent</method>
		/// <summary>This method indicates if Lsm Serial number is alredy use </summary>
		/// <returns>ReturnCodeGeneric<bool></returns>
		/// <exception></exception>
		/// <remark>Use in ManagementGUI.VideoServerCfg form</remark>
		public ReturnCodeGeneric<bool> IsSerialNumberPresent(uint _lsmSerialNumber)
		{
			// Defaults to NOT_OK/false. After a successful query the value is set explicitly in
			// both branches.
			ReturnCodeGeneric<bool> resultReturn = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsSerialNumberPresent", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Returns the constant 1 if at least one row has the serial, and no row
					// otherwise, so only presence is read, never a column.
					sqlQuery = "SELECT TOP 1 1 from Storage WHERE SerialNumber = @1";
					object retObj = null;
					resultReturn.ReturnCode = dbConnection.Scalar(ref retObj, sqlQuery, _lsmSerialNumber);
					// Any non-NULL scalar means the serial exists. OK with nothing returned means
					// it does not.
					if (resultReturn == ReturnCode.OK && retObj != null && retObj != DBNull.Value)
					{
						resultReturn.ReturnValue = true;
					}
					else if (resultReturn == ReturnCode.OK)
					{
						resultReturn.ReturnValue = false;
					}
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception)
				{
					// nothing to log, it happens already in finaly!
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetRoutageMachineNumList</method>
		/// <summary>This method returns a complete list of routage machine numbers</summary>
		/// <returns>ReturnCodeGeneric<List<uint>></returns>
		/// <exception></exception>
		/// <remark>Use in ManagementGUI.VideoServerCfg form</remark>
		public ReturnCodeGeneric<List<UInt32>> GetRoutageMachineNumList(CIPRemoteConstants.StorageState _state, CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.TypeMachine _typeMachine)
		{
			IInfraRemoteDb dbConnection = null;
			// Value is null unless the select succeeds.
			ReturnCodeGeneric<List<UInt32>> resultReturn = new ReturnCodeGeneric<List<uint>>(ReturnCode.NOT_OK, null);
			SqlDataReader storageList = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getRoutageMachineNumList", m_LogType);
				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Keeps storages of the given type whose state differs from _state and whose
					// machine type differs from _typeMachine. So _state and _typeMachine are
					// exclusions, while _storageType must match.
					string sqlQuery = "SELECT RoutageMachineNum FROM Storage WHERE STATE <> @1 AND Type=@2 AND TypeMachine<>@3";
					// The three enum values are passed as they are, not cast to byte.
					ReturnCode code = dbConnection.Select(ref storageList, sqlQuery, _state, _storageType, _typeMachine);
					if (code == ReturnCode.OK)
					{
						List<UInt32> retList = new List<uint>();
						while (storageList.Read())
						{
							// NULL routing numbers are skipped, so the list can be shorter than
							// the number of matching rows.
							if (!storageList.IsDBNull(0))
							{
								retList.Add((UInt32)storageList.GetInt32(0));
							}
						}
						resultReturn.ReturnCode = ReturnCode.OK;
						resultReturn.ReturnValue = retList;
					}
					else
					{
						resultReturn.ReturnCode = ReturnCode.NOT_OK;
					}
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (storageList != null)
					{
						storageList.Close();
						storageList = null;
					}

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception)
				{
					// nothing to log, it happens already in finaly!
				}
			}
			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetIpAddressByLsmSerialNumber</method>
		/// <summary>This method returns the IP adress of an LSM selected by its serial number</summary>
		/// <returns>ReturnCodeGeneric<string></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<string> GetIpAddressByLsmSerialNumber(UInt32 _lsmSerialNumber)
		{
			IInfraRemoteDb dbConnection = null;
			// Value is null unless a string address is found.
			ReturnCodeGeneric<string> resultReturn = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsSerialNumberPresent", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Reads only the first address column; IpAddress2 is never returned. With
					// several rows for one serial, the scalar read gives one of them.
					string sqlQuery = "SELECT IpAddress FROM Storage WHERE SerialNumber=@1";
					object retObj = null;
					resultReturn.ReturnCode = dbConnection.Scalar(ref retObj, sqlQuery, _lsmSerialNumber);
					if (resultReturn == ReturnCode.OK && retObj != null && retObj != DBNull.Value && retObj is string)
					{
						resultReturn.ReturnValue = (string)retObj;
					}
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception)
				{
					// nothing to log, it happens already in finaly!
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetSerialNumberbyIpAdressAndType</method>
		/// <summary>This method returns the serial number of a storage selected by its IP adress and state</summary>
		/// <returns>ReturnCodeGeneric<uint?></returns>
		/// <exception></exception>
		/// <remarks>This method return 0 or 1 Serial Number.</remarks>
		public ReturnCodeGeneric<uint?> GetSerialNumberbyIpAdressAndType(string _ipAdresse,CIPRemoteConstants.StorageState _state)
		{
			IInfraRemoteDb dbConnection = null;
			// Value is null unless a matching row is found.
			ReturnCodeGeneric<uint?> resultReturn = new ReturnCodeGeneric<uint?>(ReturnCode.NOT_OK, null);

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsSerialNumberPresent", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Matches the first address column only, so a storage known only by IpAddress2
					// is not found. The state parameter must match exactly.
					string sqlQuery = "SELECT SerialNumber from Storage WHERE (IpAddress=@1) AND State=@2";
					resultReturn = dbConnection.Scalar<uint?>(sqlQuery, _ipAdresse, _state);
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception)
				{
					// nothing to log, it happens already in finaly!
				}
			}
			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>InvalidateAllDrive</method>
		/// <summary>Invalidate (set accessible to 0) all drive managed by the node (IpAddress or SamAccount) - used by MMIServices during cleaning</summary>
		/// <returns>ReturnCode.OK if success, otherwise ReturnCode.NOT_OK</returns>
		public ReturnCodeGeneric<int> InvalidateAllDrive(string _ip, string _machineName)
		{
			IInfraRemoteDb dbConnection = null;
			// Starts with NOT_OK and 0 updated rows.
			ReturnCodeGeneric<int> resultReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

			try
			{			
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UnlockAllFromUser", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The C# literal "\\\\" is the two characters \\ in SQL. With _machineName
					// "node1" the second pattern is '\\node1%', matching UNC paths that start with
					// \\node1. Such a prefix also matches \\node12, and '_' in a name is a LIKE
					// wildcard.
					string sqlQuery = "UPDATE Storage SET Accessible=0 "
									+ "WHERE Type=@1 AND DetectedByIpdDrive=1 "
										+ "AND (UncPath LIKE '\\\\' + @2 + '%' OR LOWER(UncPath) LIKE '\\\\' + @3 + '%')";
					
					// Only directory storages detected by the drive scan are switched to not
					// accessible. The IP and the machine name bind to @2 and @3.
					ReturnCodeGeneric<int> tmp = dbConnection.Update(sqlQuery, (byte)CIPRemoteConstants.StorageType.TYPE_DIRECTORY, _ip, _machineName);
					if (tmp != null)
					{
						resultReturn = tmp;
						
					}
					// Any non-OK outcome reports 0 affected rows, whatever the update returned.
					if (resultReturn != ReturnCode.OK)
					{
						resultReturn.ReturnValue = 0;
					}
				}
				else 
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				if (dbConnection != null)
				{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
				}
			}
			
			return resultReturn;
		}
				
		/// <class>StorageStatic</class>
		/// <method>SetOldStorageOffline</method>
		/// <summary>Set to Ofline all storage (directory) that used the same UNC path</summary>
		/// <returns>ReturnCode.OK if success, otherwise ReturnCode.NOT_OK</returns>
		public ReturnCodeGeneric<int> SetOldStorageOffline(IDADBTransaction dbTransaction, string _uncPath, int _storageId)
		{
			// Runs inside the caller's transaction and never creates or destroys a connection. The
			// transaction owns it.
			ReturnCodeGeneric<int> resultReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
			
			try
			{			
				// Marks other accessible directory storages with the same UNC path as not
				// accessible. ID<>@3 spares the storage being kept, and Accessible=1 skips rows
				// already off.
				string sqlQuery = "Update Storage SET Accessible=0 WHERE UncPath = @1 AND Type=@2 AND ID<>@3 AND Accessible=1";
				 
				// The cast requires the PrivateDBTransaction implementation. Any other
				// IDADBTransaction throws InvalidCastException, which the catch turns into NOT_OK.
				ReturnCodeGeneric<int> tmp = ((PrivateDBTransaction)dbTransaction).IPRemoteDB.Update(sqlQuery, _uncPath, (byte)CIPRemoteConstants.StorageType.TYPE_DIRECTORY, _storageId);
				if (tmp != null)
				{
					resultReturn = tmp;							
				}
				
				// A non-OK update reports 0 affected rows.
				if (resultReturn != ReturnCode.OK)
				{
					resultReturn.ReturnValue = 0;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
			}
			
			return resultReturn;
		}

		/// <summary>
		/// Builds a directory-storage object for each directory this machine manages. Missing
		/// credentials and flags get defaults, but ID, UncPath and AuthenticationMethod must be
		/// present.
		/// </summary>
		public ReturnCodeGeneric<List<IDADirectoryStorage>> GetDirectoryListToManage(uint _machineID)
		{
			IInfraRemoteDb dbConnection = null;
			ReturnCodeGeneric<List<IDADirectoryStorage>> resultReturn =new ReturnCodeGeneric<List<IDADirectoryStorage>> (ReturnCode.NOT_OK, null);
			SqlDataReader storageList = null;
			
				
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getRoutageMachineNumList", m_LogType);
					
				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED) 
				{
					// Selects directory storages whose management row of the directory-managing
					// type is owned by _machineID. The column order fixes the reader indexes 0 to
					// 6 used below.
					string sqlQuery = "SELECT ID, UncPath, AuthenticationMethod, [User], Pass, Accessible, MaxManagedNLReached " +
										"FROM Storage " + 
										"WHERE ID IN" +
											"(SELECT RessourceID " +
											"FROM RessourceManagement " +
											"WHERE RessourceType=@1 AND SynchroManaging = @2) " +
										"AND Type=@3"; 
					resultReturn.ReturnCode = dbConnection.Select(ref storageList, sqlQuery,
																	(int)CIPRemoteConstants.RessourceType.DIRECTORY_MANAGING, 
																	_machineID,
																	(int)CIPRemoteConstants.StorageType.TYPE_DIRECTORY);
						
					if (resultReturn.ReturnCode == ReturnCode.OK)
					{
						List<IDADirectoryStorage> retList = new List<IDADirectoryStorage>();
		
						// Reset at the top of each row as well, so one row's flag never carries
						// over to a row whose column is NULL.
						bool MaxManagedNLReached = false;
						while (storageList.Read())
						{
							string user = "";
							string pass = "";
							bool accessible = false;
							MaxManagedNLReached = false;
							// User, Pass, Accessible and MaxManagedNLReached default to "", "",
							// false and false when NULL.
							if (!storageList.IsDBNull(3))
							{
								user = storageList.GetString(3);
							}
							if (!storageList.IsDBNull(4))
							{
								pass = storageList.GetString(4);
							}
							if (!storageList.IsDBNull(5))
							{
								accessible = storageList.GetBoolean(5);
							}
							if(!storageList.IsDBNull(6))
							{
								MaxManagedNLReached = storageList.GetBoolean(6);
							}
							// ID, UncPath and AuthenticationMethod are read without NULL checks. A
							// NULL there throws, and the catch returns NOT_OK with the list still
							// null because it is assigned only after the loop.
							IDADirectoryStorage dir = FactoryPrivate.Instance.CreateIDADirectoryStorage(storageList.GetInt32(0), storageList.GetString(1), storageList.GetByte(2), user, pass, accessible, MaxManagedNLReached);
							retList.Add(dir);
						}
						resultReturn.ReturnValue = retList;
					}
					else
					{
						resultReturn.ReturnCode = ReturnCode.NOT_OK;
					}
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				 try
				 {
						if (storageList != null)
						{
		                              storageList.Close();
		                              storageList = null;
						}
		
		                        if (dbConnection != null)
		                        {
		                              InfraFactoryDataAccess.Instance.Destroy(dbConnection);
		                              dbConnection = null;
		                        }
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
					// Even a cleanup failure downgrades the result to NOT_OK, unlike most methods
					// here, which only log it.
					resultReturn.ReturnCode = ReturnCode.NOT_OK;
				}
			}
			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>SetOtherXtToNotAccessible</method>
		/// <summary> Set all Storages not in the list to not accessible and reset their SdtiNetworkId</summary>
		/// <returns>ReturnCode.OK if success, otherwise ReturnCode.NOT_OK</returns>
		public ReturnCodeGeneric<int> SetOtherXtToNotAccessible(List<uint> _xtSerialNumbers)
		{
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			// A null or empty list skips the database entirely and returns NOT_OK with 0.
			ReturnCodeGeneric<int> resultReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

			try
			{
				// The guard also prevents a "NOT IN ()" list, which would not parse.
				if (_xtSerialNumbers != null && _xtSerialNumbers.Count > 0)
				{
					dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetOtherXtToNotAccessible", m_LogType);

					if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
					{
						// Serials are written into the SQL text, so [101, 202] gives "...WHERE
						// SerialNumber NOT IN (101,202)". There is no type filter, so every
						// storage of every type outside the list is changed.
						sqlQuery = "UPDATE Storage SET Accessible = 0, SdtiNetworkId = 0 WHERE SerialNumber NOT IN (" + string.Join(",", _xtSerialNumbers) + ")";

						// The Update call's result, code and affected-row count, becomes the
						// return value.
						resultReturn = dbConnection.Update(sqlQuery);
					}
					else
					{
						resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
					}
				}
			}
			catch (Exception exc)
			{
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>DeleteDuplicatedXT</method>
		/// <summary>Deleted duplicated XT (exept the one with smaller ID)</summary>
		/// <returns>ReturnCode.OK if success, otherwise ReturnCode.NOT_OK</returns>
		public ReturnCodeGeneric<int> DeleteDuplicatedXT()
		{
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCodeGeneric<int> retvalue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteDuplicatedXT", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// A row is deleted when its serial appears more than once in the whole table,
					// its ID is not the smallest ID for that serial, and it has the machine type.
					// With machine rows 5, 9 and 12 sharing one serial, 9 and 12 go. The minimum
					// is taken over all types, so a smaller ID on another type deletes every
					// machine row for that serial.
					sqlQuery = "DELETE FROM Storage WHERE ID IN( SELECT ID FROM Storage s1  WHERE ID!=(SELECT Min(ID) FROM Storage s2 WHERE s1.SerialNumber = s2.SerialNumber) and SerialNumber IN(select SerialNumber from storage group by SerialNumber having count(0)>1) AND Type = @1) ";
					// The Delete result, code and row count, is returned as is.
					retvalue = dbConnection.Delete(sqlQuery, (byte)CIPRemoteConstants.StorageType.TYPE_MACHINE);
				}
				else
				{
					retvalue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				retvalue.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return retvalue;
		}

		/// <class>StorageStatic</class>
		/// <method>GetMode</method>
		/// <summary>get mode of the storage</summary>
		/// <returns>ReturnCodeGeneric<CIPRemoteConstants.Mode>></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<CIPRemoteConstants.Mode?> GetMode(UInt32 _lsmSerialNum)
		{
			ReturnCodeGeneric<CIPRemoteConstants.Mode?> rtCd = new ReturnCodeGeneric<CIPRemoteConstants.Mode?>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMode", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// No type filter. TOP 1 without ORDER BY gives an unspecified row when several
					// storages share the serial.
					string sqlQuery = "SELECT TOP 1 Mode FROM Storage WHERE SerialNumber = @1";
					rtCd = dbConnection.Scalar<CIPRemoteConstants.Mode?>(sqlQuery, _lsmSerialNum);
				}
				else
				{
					rtCd.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				rtCd.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return rtCd;
		}

		/// <class>StorageStatic</class>
		/// <method>GetID</method>
		/// <summary>Get ID by LsmSerialNum</summary>
		/// <returns>ReturnCodeGeneric<int>></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<int?> GetID(UInt32 _lsmSerialNum)
		{
			ReturnCodeGeneric<int?> rtCd = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetID", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Any type can match. TOP 1 without ORDER BY returns an unspecified ID among
					// several.
					string sqlQuery = "SELECT TOP 1 ID From Storage WHERE SerialNumber = @1";
					rtCd = dbConnection.Scalar<int?>(sqlQuery, _lsmSerialNum);
				}
				else
				{
					rtCd.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				rtCd.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return rtCd;
		}

		/// <class>StorageStatic</class>
		/// <method>Count</method>
		/// <summary>Get the number of storages corresponding to _lsmSerialNumber and in the state _state</summary>
		/// <returns>ReturnCodeGeneric<int>></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<int?> Count(CIPRemoteConstants.StorageState _state, params UInt32[] _lsmSerialNumber)
		{
			IInfraRemoteDb dbConnection = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Count", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Only the state is bound as a parameter; the serial numbers are written into
					// the IN list of the SQL text.
					string sqlQuery = string.Format("SELECT count(0) FROM Storage WHERE SerialNumber IN ({0}) AND State = @1", string.Join(", ", _lsmSerialNumber.Cast<int>()));

					// Returned from inside the try; the finally still destroys the connection
					// first.
					return dbConnection.Scalar<int?>(sqlQuery, _state);
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			// Not connected and exceptions both reach this NOT_OK/null result.
			return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
		}

		/// <class>StorageStatic</class>
		/// <method>Count</method>
		/// <summary>Get the number of storages corresponding to _lsmSerialNumber and in the state _state (for AccessOnlyViaSDTI)</summary>
		/// <returns></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<int?> Count(CIPRemoteConstants.StorageState _state, bool AccessOnlyViaSDTI, params UInt32[] _lsmSerialNumber)
		{
			IInfraRemoteDb dbConnection = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Count", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Same as the previous overload plus an AccessOnlyViaSDTI test. The bool binds
					// to @2.
					string sqlQuery = string.Format("SELECT count(0) FROM Storage WHERE SerialNumber IN ({0}) AND State = @1 AND AccessOnlyViaSDTI =@2", string.Join(", ", _lsmSerialNumber.Cast<int>()));

					return dbConnection.Scalar<int?>(sqlQuery, _state, AccessOnlyViaSDTI);
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
		}

		/// <class>StorageStatic</class>
		/// <method>GetDefaultXT</method>
		/// <summary>Get all default XT</summary>
		/// <returns>ReturnCodeGeneric<List<IDADefaultXTInfo>></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDADefaultXTInfo>> GetDefaultXT(CIPRemoteConstants.Mode? _mode)
		{
			// Value is null unless at least one row is read.
			ReturnCodeGeneric<List<IDADefaultXTInfo>> rtCd = new ReturnCodeGeneric<List<IDADefaultXTInfo>>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb dbConnection = null;
			SqlDataReader storageList = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDefaultXT", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The LEFT JOIN keeps default machines that have no network row, with a NULL
					// network name.
					string sqlCommand = "SELECT Storage.SerialNumber, Storage.Name, NetworkStorage.Name FROM Storage LEFT JOIN NetworkStorage ON Storage.NetworkID = NetworkStorage.ID WHERE TypeMachine=@1 AND [Default]=1";

					if (_mode.HasValue)
					{
						// The mode filter compares a NetworkStorage column. NULL never equals a
						// value, so when a mode is given, storages without a network drop out of
						// the result.
						sqlCommand += " AND NetworkStorage.Mode=@2";
					}

					// _mode is passed in both cases. Without a mode the text has no @2, so the
					// null value is not used.
					rtCd.ReturnCode = dbConnection.Select(ref storageList, sqlCommand, CIPRemoteConstants.StorageType.TYPE_MACHINE, _mode);

					if (rtCd.ReturnCode == ReturnCode.OK)
					{
						List<IDADefaultXTInfo> returnList = new List<IDADefaultXTInfo>();

						while (storageList.Read())
						{
							// Rows with a NULL serial are skipped; NULL names become empty
							// strings, and names are trimmed.
							if (!storageList.IsDBNull(0))
							{
								uint serialNumber = 0;
								string name = string.Empty;
								string networkName = string.Empty;

								serialNumber = (UInt32)storageList.GetInt32(0);
								if (!storageList.IsDBNull(1))
								{
									name = storageList.GetString(1).Trim();
								}
								if (!storageList.IsDBNull(2))
								{
									networkName = storageList.GetString(2).Trim();
								}

								returnList.Add(FactoryPrivate.Instance.CreateDefaultXTInfo(serialNumber, name, networkName));
							}
							// Assigned inside the loop. With zero rows the code can be OK while
							// the value stays null.
							rtCd.ReturnValue = returnList;
						}
					}

					storageList.Close();
					storageList = null;
				}
				else
				{
					rtCd.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				rtCd.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (storageList != null)
					{
						storageList.Close();
						storageList = null;
					}

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return rtCd;
		}

		/// <summary>
		/// Maps each serial of the given type to the name of its network. Where a serial appears in
		/// several joined rows, the first name in Name order is kept.
		/// </summary>
		public ReturnCodeGeneric<Dictionary<uint, string>> GetNamesBySerialNumberAndType(List<uint> _serialNums, CIPRemoteConstants.StorageType _Type)
		{
			ReturnCodeGeneric<Dictionary<uint, string>> rtCd = new ReturnCodeGeneric<Dictionary<uint, string>>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb dbConnection = null;
			SqlDataReader storageList = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDefaultXT", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The serial numbers are written into the SQL text, so [7, 8] becomes
					// "SerialNumber in (7,8)". Only the type is bound, as @2.
					string sqlCommand = @"SELECT SerialNumber,NetworkStorage.Name FROM NetworkStorage, Storage 
											WHERE NetworkStorage.ID =NetworkID AND SerialNumber in (" + string.Join(",", _serialNums) + ") AND Type=@2 " +
											"ORDER BY NetworkStorage.Name";
					rtCd.ReturnCode = dbConnection.Select(ref storageList, sqlCommand, sqlCommand, _Type);

					if (rtCd.ReturnCode == ReturnCode.OK)
					{
						Dictionary<uint, string> returnList = new Dictionary<uint, string>();

						while (storageList.Read())
						{
							uint serialNumber = 0;
							string name = string.Empty;
							if (!storageList.IsDBNull(0))
							{
								serialNumber = (UInt32)storageList.GetInt32(0);
								if (!storageList.IsDBNull(1))
								{
									name = storageList.GetString(1).Trim();
								}
								// The ContainsKey check keeps the first network name per serial
								// instead of throwing on a repeated key.
								if (!returnList.ContainsKey(serialNumber))
								{
									returnList.Add(serialNumber, name);
								}

							}
							// Set inside the loop, so with no matching rows the value stays null
							// even with OK.
							rtCd.ReturnValue = returnList;
						}
					}

					storageList.Close();
					storageList = null;
				}
				else
				{
					rtCd.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				rtCd.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (storageList != null)
					{
						storageList.Close();
						storageList = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}

				// Reader and connection are released in separate try blocks, so a failure closing
				// the reader does not stop the connection being destroyed.
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return rtCd;
		}

		/// <class>StorageStatic</class>
		/// <method>SetLsmStatus</method>
		/// <summary>This method update the status of the LSM associated to the serial number given as parameter</summary>
		/// <returns>ReturnCode</returns>
		/// <exception></exception>
		public ReturnCode SetLsmStatus(uint _lsmSerialNum, CIPRemoteConstants.StorageState _newStatus, uint _synchroDBRoutageMachineNum, uint _routageMachineLsmNum, bool _lsmOnlyReachableViaSDTI, byte _numUser, bool _withNumUser, uint _machineID)
		{
			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDefaultXT", m_LogType);

				// The update applies only if the storage's management row of the storage-managing
				// type is owned by _machineID, or by no one (both managing columns -1).
				string sqlQuery = "UPDATE Storage SET State = @1, RoutageMachineNum = @2, AccessOnlyViaSDTI = @3 WHERE SerialNumber = @4 AND Storage.ID IN (SELECT RessourceID FROM RessourceManagement WHERE (SynchroManaging=@5 OR (SynchroManaging=-1 AND SynchroRequestManaging=-1)) AND RessourceType=@6)";

				// When the new state is online, the row must currently be in the virtual state
				// (bound as @7), so only a virtual storage is moved to online. For other states @7
				// is passed but not in the text.
				if (_newStatus == CIPRemoteConstants.StorageState.STATE_ONLINE)
				{
					sqlQuery += " AND State = @7";
				}

				ReturnCodeGeneric<int> resultover = dbConnection.Update(sqlQuery, (byte)_newStatus, (int)_routageMachineLsmNum, (_lsmOnlyReachableViaSDTI ? (byte)1 : (byte)0), (int)_lsmSerialNum, (int)_machineID, (int)CIPRemoteConstants.RessourceType.STORAGE_MANAGING, (byte)CIPRemoteConstants.StorageState.STATE_VIRTUAL);//USE Last Param to avoid returning  Value to the real Lsm the State 1 is seen as update there is a adaptation

				// OK from Update does not show that a row matched. A serial filtered out by
				// ownership or state still reports OK and is logged as set.
				if (resultover == ReturnCode.OK)
				{
					InfraStaticPublic.Instance.Log.AddLog(m_LogType, "GestLsmData::setLsmStatus - Set Status of Lsm " + _lsmSerialNum + " To " + _newStatus + " For Management By SynchroDB " + _synchroDBRoutageMachineNum);
					return resultover;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			// Any non-OK update or exception ends here.
			return ReturnCode.NOT_OK;
		}

		/// <class>StorageStatic</class>
		/// <method>GetStorageFromIPAddress</method>
		/// <summary>This method return a list of LSM with IP9 or IP10 sepecified</summary>
		/// <returns>ReturnCode.OK if success, otherwise ReturnCode.NOT_OK</returns>
		public ReturnCodeGeneric<List<IDAStorage>> GetStorageFromIPAddress(string _ipAddress1, string _ipAddress2)
		{
			// Value is null unless SelectFromDB returns.
			ReturnCodeGeneric<List<IDAStorage>> resultReturn = new ReturnCodeGeneric<List<IDAStorage>>(ReturnCode.NOT_OK, null);
			string sqlQuery = string.Empty;
			IDAPrivateStorage prvStorage = null;

			try
			{
				prvStorage = FactoryPrivate.Instance.CreateStorage();

				// Each address is compared only with its own column: IP one with IpAddress, IP two
				// with IpAddress2. The empty-string checks mean an empty argument never matches an
				// empty column.
				sqlQuery = "SELECT * FROM Storage WHERE Type=@1 AND State=@2 AND ((IpAddress IS NOT NULL AND IpAddress != '' AND IpAddress =@3) OR (IpAddress2 IS NOT NULL AND IpAddress2 != '' AND IpAddress2 =@4))";

				resultReturn = prvStorage.SelectFromDB(sqlQuery, new object[] { (byte)CIPRemoteConstants.StorageType.TYPE_LSM, (byte)CIPRemoteConstants.StorageState.STATE_COMPONENT, _ipAddress1, _ipAddress2 }, true);
				
			}
			catch (Exception exc)
			{
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (prvStorage != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(prvStorage);
						prvStorage = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;

		}

		/// <class>StorageStatic</class>
		/// <method>GetNearlineManagingModeByStorageID</method>
		/// <summary>This method return the nearline mode by storage id</summary>
		/// <returns>ReturnCode.OK if success, otherwise ReturnCode.NOT_OK</returns>
		public ReturnCodeGeneric<CIPRemoteConstants.NearlineManagingMode?> GetNearlineManagingModeByStorageID(int _storageID)
		{
			IInfraRemoteDb dbConnection = null;

			string sqlQuery = string.Empty;
			ReturnCodeGeneric<CIPRemoteConstants.NearlineManagingMode?> resultReturn = new ReturnCodeGeneric<CIPRemoteConstants.NearlineManagingMode?>(ReturnCode.NOT_OK, null);
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSanNearlinePostfix", m_LogType);
				// The connection Status is not checked first. A disconnected connection shows up
				// through the scalar's code or an exception.
				sqlQuery = "SELECT TOP 1 ManagingMode FROM Storage WHERE ID=@1";
				// The typed scalar converts the stored value to the nullable enum; the whole
				// result replaces resultReturn.
				resultReturn = dbConnection.Scalar<CIPRemoteConstants.NearlineManagingMode?>(sqlQuery, _storageID);
			}
			catch (Exception exc)
			{
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;

		}
		/// <class>StorageStatic</class>
		/// <method>GetSerialNumber</method>
		/// <summary>Retrieve SeralNumler of first element managed by _MachineID</summary>	 
		/// <returns>ReturnCodeGeneric<uint></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<uint?> GetSerialNumber(uint _MachineID, CIPRemoteConstants.StorageState _StorageState)
		{
			ReturnCodeGeneric<uint?> resultReturn = new ReturnCodeGeneric<uint?>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Only storages reachable without the SDTI-only restriction, whose routing
					// machine is _MachineID and whose state matches. TOP 1 without ORDER BY picks
					// one arbitrarily.
					string sqlCommand = "SELECT TOP 1 SerialNumber from Storage where AccessOnlyViaSDTI=0 AND RoutageMachineNum=@1 AND State=@2";
					resultReturn = dbConnection.Scalar<uint?>(sqlCommand, _MachineID, _StorageState);
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetSerialNumber</method>
		/// <summary>Retrieve SeralNumler of first element for _NOTStorageState not manage by synchroDB</summary>	 
		/// <returns>ReturnCodeGeneric<uint></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<uint?> GetSerialNumber(CIPRemoteConstants.StorageState _NOTStorageState, int _numUser, CIPRemoteConstants.Mode _Mode)
		{
			ReturnCodeGeneric<uint?> retValue = new ReturnCodeGeneric<uint?>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb dbConnection = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The state is an exclusion here. The storage must match NumUser and Mode but
					// have any state other than _NOTStorageState.
					string sqlCommand = "select TOP 1 SerialNumber from Storage where State <> @1 and NumUser=@2 AND Mode=@3";
					retValue = dbConnection.Scalar<uint?>(sqlCommand, (int)_NOTStorageState, _numUser, (int)_Mode);
				}
				else
				{
					retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}

			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				// A fresh NOT_OK/null result replaces whatever the scalar may have returned before
				// the exception.
				retValue = new ReturnCodeGeneric<uint?>(ReturnCode.NOT_OK, null);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return retValue;
		}

		/// <class>StorageStatic</class>
		/// <method>GetSerialNumber</method>
		/// <summary>Retrieve SeralNumler</summary>	 
		/// <returns>ReturnCodeGeneric<uint></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<uint?> GetSerialNumber(UInt32 _SerialNumber)
		{
			ReturnCodeGeneric<uint?> resultReturn = new ReturnCodeGeneric<uint?>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// An existence test: it returns the same serial when present, or a null value
					// with the scalar's code when absent.
					string sqlCommand = "SELECT TOP 1 SerialNumber FROM Storage WHERE SerialNumber=@1";
					resultReturn = dbConnection.Scalar<uint?>(sqlCommand, _SerialNumber);
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetSerialNumber</method>
		/// <summary>Retrieve the serial number of the STORAGE corresponding to the passed parameters</summary>	 
		/// <returns>ReturnCodeGeneric<uint></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<uint?> GetSerialNumber(byte _numUser, CIPRemoteConstants.Mode _Mode)
		{
			ReturnCodeGeneric<uint?> retValue = new ReturnCodeGeneric<uint?>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSerialNumber", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// No TOP 1, so with several storages sharing NumUser and Mode, the value comes
					// from whichever row the scalar reads first.
					string sqlQuery = "SELECT SerialNumber FROM dbo.Storage WHERE NumUser = @1 AND Mode = @2";
					retValue = dbConnection.Scalar<uint?>(sqlQuery, _numUser, (byte)_Mode);
				}
				else
				{
					retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				retValue = new ReturnCodeGeneric<uint?>(ReturnCode.NOT_OK, null);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return retValue;
		}

		/// <class>StorageStatic</class>
		/// <method>GetState</method>
		/// <summary>Retrieve Serial number state</summary>	 
		/// <returns>ReturnCodeGeneric<CIPRemoteConstants.StorageState ></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<CIPRemoteConstants.StorageState?> GetState(UInt32 _SerialNumber)
		{
			ReturnCodeGeneric<CIPRemoteConstants.StorageState?> resultReturn = new ReturnCodeGeneric<CIPRemoteConstants.StorageState?>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// TOP 1 without a type filter, so any storage with the serial may answer.
					string sqlCommand = "Select TOP 1 State from Storage where SerialNumber=@1";
					resultReturn = dbConnection.Scalar<CIPRemoteConstants.StorageState?>(sqlCommand, _SerialNumber);
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn = new ReturnCodeGeneric<CIPRemoteConstants.StorageState?>(ReturnCode.NOT_OK, null);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetSynchroManagingName</method>
		/// <summary>Retrieves the name of Storage and it synchro DB number from itd serial number</summary>
		/// <returns>ReturnCodeGeneric<IDASynchroManagingName></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDASynchroManagingName>> GetSynchroManagingName(UInt32 _serialNum)
		{
			IInfraRemoteDb dbConnection = null;
			SqlDataReader reader = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSynchroManagingName", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The implicit join gives one entry per management row of the storage, so a
					// storage with several resource types yields several entries.
					string sqlQuery = @"SELECT Name, SynchroManaging FROM Storage, RessourceManagement WHERE Storage.ID=RessourceManagement.RessourceID AND Storage.SerialNumber=@1";
					ReturnCode code = dbConnection.Select(ref reader, sqlQuery, (int)_serialNum);
					if (code == ReturnCode.OK)
					{
						List<IDASynchroManagingName> retList = new List<IDASynchroManagingName>();
						while (reader.Read())
						{
							// A NULL Name leaves the factory's default name on the object.
							IDASynchroManagingName synchroInfo = FactoryPrivate.Instance.CreateIDASynchroManagingName();
							if (!reader.IsDBNull(0))
								synchroInfo.Name = reader.GetString(0);

							// Read without a NULL check. The SYNCHRO_NONE value maps to a null
							// SynchroManaging, and any other value is cast to uint.
							int synchroDB = reader.GetInt32(1);
							if (synchroDB != (int)CIPRemoteConstants.SynchroManaging.SYNCHRO_NONE)
								synchroInfo.SynchroManaging = (uint?)synchroDB;

							retList.Add(synchroInfo);
						}
						// Returned from inside the try; the finally still releases the reader and
						// connection.
						return new ReturnCodeGeneric<List<IDASynchroManagingName>>(ReturnCode.OK, retList);
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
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

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return new ReturnCodeGeneric<List<IDASynchroManagingName>>(ReturnCode.NOT_OK, null);
		}

		/// <class>StorageStatic</class>
		/// <method>GetIsLsmManaged</method>
		/// <summary>Retrieves if Storage is managed</summary>
		/// <returns>ReturnCodeGeneric<bool></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<bool> GetIsLsmManaged(UInt32 _serialNumber)
		{
			IInfraRemoteDb dbConnection = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIsLsmManaged", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Returns the constant 0 when a component row exists, so a non-null value
					// means managed. The value itself is never used.
					ReturnCodeGeneric<int?> result = dbConnection.Scalar<int?>("SELECT TOP 1 0 FROM Storage WHERE SerialNumber = @1 AND State = @2", (int)_serialNumber, (int)CIPRemoteConstants.StorageState.STATE_COMPONENT);
					// The scalar's code passes through; the flag is true only when the query
					// succeeded and found a row.
					return new ReturnCodeGeneric<bool>(result, result == ReturnCode.OK && result.ReturnValue != null);
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			// Not connected and exceptions both end as NOT_OK with false.
			return new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
		}


		/// <class>StorageStatic</class>
		/// <method>GetDirectoryManaging</method>
		/// <summary>Retrieves List of directory managed</summary>
		/// <returns>ReturnCodeGeneric<List<IDADirectoryManaging>></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDADirectoryManaging>> GetDirectoryManaging()
		{
			IInfraRemoteDb dbConnection = null;
			SqlDataReader reader = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDirectoryManaging", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The inner join gives one entry per management row of each directory storage.
					// Accessible rows come first, and NULL Accessible values sort last under DESC
					// in SQL Server.
					string sqlQuery = @"
            SELECT
              ID,
              RessourceType,
              Name,
              SynchroRequestManaging,
              SynchroManaging,
              WatchDogManaging,
              RessourceManagement.Mode,
              UncPath,
              State,
              Accessible
            FROM Storage
            INNER JOIN RessourceManagement ON Storage.ID = RessourceManagement.RessourceID
            WHERE Type = @1
            ORDER BY Accessible DESC
          ";

					ReturnCode code = dbConnection.Select(ref reader, sqlQuery, (byte)CIPRemoteConstants.StorageType.TYPE_DIRECTORY);
					if (code == ReturnCode.OK)
					{
						List<IDADirectoryManaging> retList = new List<IDADirectoryManaging>();
						while (reader.Read())
						{
							IDADirectoryManaging info = FactoryPrivate.Instance.CreateIDADirectoryManaging();
							// ID, RessourceType, both managing columns, WatchDogManaging and Mode
							// are read without NULL checks. A NULL there throws, and the method
							// returns NOT_OK/null.
							info.ID = reader.GetInt32(0);
							info.RessourceType = (CIPRemoteConstants.RessourceType)reader.GetByte(1);
							if (!reader.IsDBNull(2))
								info.Name = reader.GetString(2);
							// The managing columns are cast from int to uint, so in an unchecked
							// context -1 becomes 4294967295.
							info.SynchroRequestManaging = (uint)reader.GetInt32(3);
							info.SynchroManaging = (uint)reader.GetInt32(4);
							info.WatchDogManaging = reader.GetDateTime(5);
							info.ManagementMode = reader.GetInt32(6);

							if (!reader.IsDBNull(7))
								info.UncPath = reader.GetString(7);

							if (!reader.IsDBNull(8))
								info.State = (CIPRemoteConstants.StorageState)reader.GetByte(8);

							if (!reader.IsDBNull(9))
								info.Accessible = reader.GetBoolean(9);

							retList.Add(info);
						}
						return new ReturnCodeGeneric<List<IDADirectoryManaging>>(ReturnCode.OK, retList);
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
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

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return new ReturnCodeGeneric<List<IDADirectoryManaging>>(ReturnCode.NOT_OK, null);
		}

		/// <class>StorageStatic</class>
		/// <method>GetSynchroManagingNearline</method>
		/// <summary>Retrieves the synchro DB managing the directory storage</summary>
		/// <returns>ReturnCodeGeneric<uint></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<uint> GetSynchroManagingNearline(int _StorageID)
		{
			// Built with the value 0 only. The code becomes OK only when an int SynchroManaging is
			// found.
			ReturnCodeGeneric<uint> retValue = new ReturnCodeGeneric<uint>(0);
			object returnValue = null;
			IInfraRemoteDb dbConnection = null;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The Scalar return code is converted to bool to test success. The value must
					// be a boxed int, which excludes NULL and a missing row.
					if ((bool)(dbConnection.Scalar(ref returnValue, "SELECT SynchroManaging FROM dbo.RessourceManagement WHERE RessourceType=@1 AND RessourceID=@2",
						(byte)CIPRemoteConstants.RessourceType.DIRECTORY_MANAGING, _StorageID)) &&
						returnValue != null && returnValue != DBNull.Value && returnValue is int)
					{
						// Unboxed as int, then cast to uint, so in an unchecked context a stored
						// -1 is returned as 4294967295.
						retValue.ReturnValue = (uint)(int)returnValue;
						retValue.ReturnCode = ReturnCode.OK;
					}
				}

			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return retValue;
		}

		/// <class>StorageStatic</class>
		/// <method>GetSlaveID</method>
		/// <summary>This method returns the slave ID of the LSM Serial Number</summary>
		/// <returns>ReturnCodeGeneric<uint></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<int?> GetSlaveID(int _serialNum, CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.TypeMachine _typeMachine)
		{
			ReturnCodeGeneric<int?> resultReturn = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSlaveID", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Looks up the storage whose E2aSlaveServerSN column holds the given serial,
					// filtered by storage type and machine type.
					string sqlQuery = "SELECT ID FROM Storage WHERE E2aSlaveServerSN = @1 AND Type=@2 AND TypeMachine = @3";
					// The enums are passed without byte casts.
					resultReturn = dbConnection.Scalar<int?>(sqlQuery, _serialNum, _storageType, _typeMachine);
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetMasterID</method>
		/// <summary>This method returns the ID of the master of the LSM Serial Number</summary>
		/// <returns>ReturnCodeGeneric<int?></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<int?> GetMasterID(int _serialNum, CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.TypeMachine _typeMachine)
		{
			ReturnCodeGeneric<int?> resultReturn = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
			SqlDataReader reader = null;
			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSlaveID", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Selects the storages with this serial and type; the loop then keeps those
					// whose slave number is set.
					string sqlQuery = "SELECT ID, E2aSlaveServerSN FROM Storage WHERE SerialNumber = @1 AND Type=@2 AND TypeMachine = @3";
					int slaveID = 0;
					ReturnCode result = dbConnection.Select(ref reader, sqlQuery, _serialNum, _storageType, _typeMachine);
					if (result == ReturnCode.OK)
					{
						// Every row is visited and each one with a non-zero slave number
						// overwrites the result, so the last such row wins. If none qualifies, the
						// result stays NOT_OK.
						while (reader.Read())
						{
							if (!reader.IsDBNull(1))
							{
								slaveID = reader.GetInt32(1);
								if (slaveID != 0)
								{
									resultReturn.ReturnValue = reader.GetInt32(0);
									resultReturn.ReturnCode = ReturnCode.OK;
								}
							}
						}
					}
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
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

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}


		/// <class>StorageStatic</class>
		/// <method>GetE2aSlaveServerSN</method>
		/// <summary>This method returns the slave server serial number of the LSM Serial Number</summary>
		/// <returns>ReturnCodeGeneric<int?></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<int?> GetE2aSlaveServerSN(int _serialNum, CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.TypeMachine _typeMachine)
		{
			ReturnCodeGeneric<int?> resultReturn = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSlaveID", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// Reads the slave number column directly, so 0 and NULL reach the caller
					// unfiltered. GetMasterID treats both as "no slave".
					string sqlQuery = "SELECT E2aSlaveServerSN FROM Storage WHERE SerialNumber = @1 AND Type=@2 AND TypeMachine = @3";
					resultReturn = dbConnection.Scalar<int?>(sqlQuery, _serialNum, _storageType, _typeMachine);
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetStorageID</method>
		/// <summary>This method returns the storage ID</summary>
		/// <returns>ReturnCodeGeneric<int?></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<int?> GetStorageID(int _serialNum, CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.TypeMachine _typeMachine)
		{
			ReturnCodeGeneric<int?> resultReturn = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
			SqlDataReader reader = null;
			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSlaveID", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					string sqlQuery = "SELECT ID FROM Storage WHERE SerialNumber = @1 AND Type=@2 AND TypeMachine = @3";
					ReturnCode result = dbConnection.Select(ref reader, sqlQuery, _serialNum, _storageType, _typeMachine);
					// Only the first row is read; Read returning false or a NULL ID leaves
					// NOT_OK/null.
					if (result == ReturnCode.OK && reader.Read() && !reader.IsDBNull(0))
					{
						resultReturn.ReturnValue = reader.GetInt32(0);
						resultReturn.ReturnCode = ReturnCode.OK;
					}
				}
				else
				{
					resultReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				resultReturn.ReturnCode = ReturnCode.NOT_OK;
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
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}


		/// <class>StorageStatic</class>
		/// <method>GetLsmRecords</method>
		/// <summary>Returns a list of Record inside a LSM</summary>	 
		/// <returns>List<IDAStorage></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDAStorage>> GetLsmRecords(UInt32? _serialNum)
		{
			// Value is null unless SelectFromDB returns.
			ReturnCodeGeneric<List<IDAStorage>> resultReturn = new ReturnCodeGeneric<List<IDAStorage>>(ReturnCode.NOT_OK, null);
			string sqlQuery = string.Empty;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			IDAPrivateStorage prvStorage = null;

			try
			{
				// State != @2 is bound to the byte 0 below, so storages in that state are left
				// out.
				sqlQuery = "SELECT * FROM Storage WHERE Type = @1 AND State != @2 ";
				// The optional serial is cast to int and written into the SQL text, so 4242 adds "
				// AND SerialNumber = 4242 " before the ordering.
				if (_serialNum != null)
					sqlQuery += " AND SerialNumber = " + (int)_serialNum + " ";
				// Appended last so the optional serial condition stays inside the WHERE clause.
				sqlQuery += " ORDER BY NumUser ASC";

				prvStorage = FactoryPrivate.Instance.CreateStorage();

				resultReturn = prvStorage.SelectFromDB(sqlQuery, new object[] { CIPRemoteConstants.StorageType.TYPE_LSM, (byte)0 }, false);
				
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (prvStorage != null)
					{
						FactoryPrivate.Instance.Destroy(prvStorage);
						prvStorage = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetAllLsmRecordsWithoutUserRights</method>
		/// <summary>Returns a list of all Record inside a LSM without checking the userRights</summary>	 
		/// <returns>List<IDAStorage></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDAStorage>> GetAllLsmRecordsWithoutUserRights()
		{
			ReturnCodeGeneric<List<IDAStorage>> resultReturn = new ReturnCodeGeneric<List<IDAStorage>>(ReturnCode.NOT_OK, null);
			string sqlQuery = string.Empty;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			IDAPrivateStorage prvStorage = null;

			try
			{
				// Same as GetLsmRecords without a serial filter; the text is built in two parts
				// with a leading space on the second.
				sqlQuery = "SELECT * FROM Storage WHERE Type = @1 AND State != @2 ";
				sqlQuery += " ORDER BY NumUser ASC";
				prvStorage = FactoryPrivate.Instance.CreateStorage();

				resultReturn = prvStorage.SelectFromDB(sqlQuery, new object[] { CIPRemoteConstants.StorageType.TYPE_LSM, (byte)0 }, false);

			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (prvStorage != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(prvStorage);
						prvStorage = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetLsmRecordsOutOfLogicalNetwork</method>
		/// <summary>Returns a list of all Record inside a LSM outside of the logicall network</summary>	 
		/// <returns>List<IDAStorage></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDAStorage>> GetLsmRecordsOutOfLogicalNetwork()
		{
			ReturnCodeGeneric<List<IDAStorage>> resultReturn = new ReturnCodeGeneric<List<IDAStorage>>(ReturnCode.NOT_OK, null);
			string sqlQuery = string.Empty;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			IDAPrivateStorage prvStorage = null;

			try
			{
				// NetworkID = 0 keeps only LSM records that belong to no network.
				sqlQuery = "SELECT * FROM Storage WHERE Type = @1 AND State != @2 AND NetworkID = 0";
				sqlQuery += " ORDER BY NumUser ASC";
				prvStorage = FactoryPrivate.Instance.CreateStorage();

				resultReturn = prvStorage.SelectFromDB(sqlQuery, new object[] { CIPRemoteConstants.StorageType.TYPE_LSM, (byte)0 }, false);

			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (prvStorage != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(prvStorage);
						prvStorage = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetStorageAccessSDTI</method>
		/// <summary>Returns the BoolAccessibilityViaSDTI of an LsmSerial Number</summary>	 
		/// <returns>byte?</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<byte?> GetStorageAccessSDTI(UInt32 _serialNum)
		{
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCodeGeneric< byte?> retValue = new ReturnCodeGeneric<byte?>(ReturnCode.NOT_OK, null);

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetStorageAccessSDTI", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// No type filter and no TOP 1, so several storages with one serial yield the
					// value from whichever row the scalar reads first.
					sqlQuery = "SELECT AccessOnlyViaSDTI FROM Storage WHERE SerialNumber=@1";
					retValue = dbConnection.Scalar<byte?>(sqlQuery, _serialNum);
				}
				else
				{
					retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exc)
			{
				// The code is not changed on exception, so the caller sees the initial NOT_OK
				// unless the scalar had already replaced it.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return retValue;
		}

		/// <class>StorageStatic</class>
		/// <method>GetTypeMachine</method>
		/// <summary>Retrieved the Type Machine </summary>
		/// <returns>CIPRemoteConstants.TypeMachine?</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<CIPRemoteConstants.TypeMachine?> GetTypeMachine(UInt32 _serialNum)
		{
			ReturnCodeGeneric<CIPRemoteConstants.TypeMachine?> retValue = new ReturnCodeGeneric<CIPRemoteConstants.TypeMachine?>(ReturnCode.NOT_OK, null);

			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTypeMachine", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The serial is cast to int before binding; any type of storage with that
					// serial can answer.
					string sqlQuery = "SELECT TypeMachine FROM Storage WHERE SerialNumber=@1";
					retValue = dbConnection.Scalar<CIPRemoteConstants.TypeMachine?>(sqlQuery, (int)_serialNum);
				}
				else
				{
					retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			finally
			{
				// There is no catch in this method, so exceptions from CreateIInfraRemoteDb or
				// Scalar reach the caller after the connection is destroyed.
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return retValue;
		}

		/// <class>StorageStatic</class>
		/// <method>IsDetectedByIpdDrive</method>
		/// <summary>Check if Storage is managed by Ipd Drive </summary>
		/// <returns>Boolean</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<bool> IsDetectedByIpdDrive(int _StorageID)
		{
			// Defaults to NOT_OK/false. Like GetTypeMachine there is no catch, so query exceptions
			// propagate after cleanup.
			ReturnCodeGeneric<bool> retValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

			IInfraRemoteDb dbConnection = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTypeMachine", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					string sqlQuery = "SELECT DetectedByIpdDrive FROM Storage WHERE ID=@1";
					ReturnCodeGeneric<bool?> result = dbConnection.Scalar<bool?>(sqlQuery, _StorageID);
					// The result converts to bool for the success test. A missing row or a NULL
					// column is logged as an error and reported as NOT_OK.
					if (result && (result.ReturnValue != null))
					{
						retValue.ReturnValue = result.ReturnValue.Value;
						// The scalar's own code is copied, which on this path is a success code.
						retValue.ReturnCode = result;
					}
					else
					{
						InfraStaticPublic.Instance.Log.AddException(m_LogType, "Storage ID(=" + _StorageID + ") not found or DetectedByIpdDrive is not set!");
						retValue.ReturnCode = ReturnCode.NOT_OK;
					}
				}
				else
				{
					retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return retValue;
		}

		/// <class>StorageStatic</class>
		/// <method>GetAllOfflineIpdDriveStorage</method>
		/// <summary>Request on all Storage DetectedByIpdDrive and accessible but not alive since _timeoutInSec</summary>
		/// <returns>none</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDAStorage>> GetAllOfflineIpdDriveStorage(int _timeoutInSec)
		{
			string sql = string.Empty;
			// Built with a null list. Success shows in the code that SelectFromDB returns.
			ReturnCodeGeneric<List<IDAStorage>> retValue = new ReturnCodeGeneric<List<IDAStorage>>((List<IDAStorage>)null);
			
			try
			{
				// The type is written into the text as the literal 3. Rows must be drive-detected
				// and accessible and have a Watchdog time older than the timeout. With timeout 60,
				// a watchdog 90 seconds old gives 90 > 60 and is included; one exactly 60 seconds
				// old is not.
				sql = "SELECT * FROM Storage WHERE Type=3 AND DetectedByIpdDrive=1 "
					+ " AND Accessible=1 AND Watchdog IS NOT NULL AND DATEDIFF(second, Watchdog, GetDate()) > @1";

				IDAPrivateStorage prvStorage = FactoryPrivate.Instance.CreateStorage();
				retValue = prvStorage.SelectFromDB(sql, new object[] { _timeoutInSec }, true, false);
				// The helper is destroyed only after SelectFromDB returns normally.
				FactoryPrivate.Instance.Destroy(prvStorage);
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}

			return retValue;
		}

		/// <class>StorageStatic</class>
		/// <method>GetDefaultName</method>
		/// <summary> Retrieve the string corresponding to the default name for a recorder in a LSM </summary>
		/// <returns>Default name</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<string> GetDefaultName(UInt32 _serialNum, byte _num)
		{
			try
			{
				// Answered from m_StorageCache only; the database is not queried.
				ReturnCodeGeneric<StorageCacheItem> storage = m_StorageCache.GetElemFromSerialNumber(_serialNum);
				// Both the null checks and the code test must pass. A storage in the virtual state
				// gets no default name.
				if ((storage != null) && storage && (storage.ReturnValue != null) && (storage.ReturnValue.StorageState != CIPRemoteConstants.StorageState.STATE_VIRTUAL))
				{
					string defName = string.Empty;
					// Pads NumUser to two digits only below 10, so 7 gives "07" while 123 stays
					// "123".
					if (storage.ReturnValue.NumUser < 10)
						defName = "0";
					defName += storage.ReturnValue.NumUser + "_";

					// A null or empty cached name is replaced by the serial number, so serial 555
					// with NumUser 7 and _num 2 gives "07_555_REC2".
					if ((storage.ReturnValue.Name == null) || (storage.ReturnValue.Name == string.Empty))
						defName = defName + _serialNum;
					else
						defName = defName + storage.ReturnValue.Name.Trim();

					defName += "_REC" + _num;

					return new ReturnCodeGeneric<string>(ReturnCode.OK, defName);
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			
			return new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
		}

		/// <class>StorageStatic</class>
		/// <method>GetXFiles</method>
		/// <summary>Retrive All XT file and don't apply User Right on it</summary>
		/// <returns>None</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDAStorage>> GetXFiles()
		{
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			SqlDataReader Listedesxt = null;

			// Starts with an empty list, so storages found are added to it and callers never get
			// null.
			ReturnCodeGeneric<List<IDAStorage>> retCode = new ReturnCodeGeneric<List<IDAStorage>>(ReturnCode.NOT_OK, new List<IDAStorage>());
			try
			{
               dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetXFiles", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					// The selected columns fix the reader indexes used below: 0 Name, 1 NumUser, 2
					// State, 3 TypeMachine, 4 TypeSDTI, 7 SerialNumber, 8 NetworkID.
					sqlQuery = "Select Name, NumUser, State, TypeMachine, TypeSDTI, SpeedSDTI, AccessOnlyViaSDTI, SerialNumber, NetworkID from Storage where Type = @1 and TypeMachine = @2 order by NumUser";
					returnCode = dbConnection.Select(ref Listedesxt, sqlQuery, CIPRemoteConstants.TypeMachine.TYPE_MACHINE_IFMS, CIPRemoteConstants.StorageState.STATE_VIRTUAL);
					if (returnCode == ReturnCode.OK)
					{
						retCode.ReturnCode = returnCode;
						while (Listedesxt.Read())
						{
							Storage newStorage = new Storage();
							// Name, NumUser, State, TypeMachine, TypeSDTI, SerialNumber and
							// NetworkID are read without NULL checks. A NULL in any of them throws
							// and ends the loop, leaving the storages added so far.
							newStorage.Name.Value = Listedesxt.GetString(0);
							newStorage.NumUser.Value = Listedesxt.GetByte(1);
							newStorage.State.Value = (CIPRemoteConstants.StorageState)Listedesxt.GetByte(2);
							newStorage.TypeMachine.Value = (CIPRemoteConstants.TypeMachine)Listedesxt.GetByte(3);
							newStorage.TypeSDTI.Value = Listedesxt.GetByte(4);
							//Note the below values will always be returned to the real Lsm as it's a forced managing Update Hence no needed
							newStorage.AccessOnlyViaSDTI.Value = (byte)1; //No problem here It should be SDTI as it's a Ressource Offered By a Machine . As we are as Client Is Not our business
							//Note by default the RoutageMachineNum will be set to SerialNumber of Xt Itself Note other value are possible in future version
							newStorage.RoutageMachineNum.Value = (UInt32)Listedesxt.GetInt32(7);
							newStorage.SerialNumber.Value= (UInt32)Listedesxt.GetInt32(7);
							newStorage.NetworkID.Value = (UInt32)Listedesxt.GetInt32(8);

							// Offline rows are read but not added, so only non-offline storages
							// reach the caller.
							if (newStorage.State.Value != CIPRemoteConstants.StorageState.STATE_OFFLINE)
							{
								retCode.ReturnValue.Add(newStorage);
							}
						}
					}
					if (Listedesxt != null)
					{
						Listedesxt.Close();
						Listedesxt = null;
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (Listedesxt != null)
					{
						Listedesxt.Close();
						Listedesxt = null;
					}

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return retCode;
		}

		/// <class>StorageStatic</class>
		/// <method>GetGuidFromLsmSerialNumber</method>
		/// <summary>Gets an Lsm guid from passed LsmSerialNumber</summary>
		/// <returns>Guid</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<Guid> GetGuidFromLsmSerialNumber(int _LsmSerialNumber, CIPRemoteConstants.StorageType _Type)
		{
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			SqlDataReader storageList = null;
			// Built with Guid.Empty. The code becomes OK only when a row is read.
			ReturnCodeGeneric<Guid> retValue = new ReturnCodeGeneric<Guid>(Guid.Empty);
			try
			{
				// Zero or a negative serial skips the query and returns Guid.Empty without a
				// database call.
				if (_LsmSerialNumber > 0)
				{
					// Placeholders are numbered out of order in the text: @1 binds to the LSM type
					// and @2 to the serial, matching the argument order below.
					sqlQuery = "SELECT [STORAGE].Guid FROM [STORAGE] WHERE [STORAGE].SerialNumber = @2 AND [STORAGE].Type = @1";
					// The inner try logs failures from connection creation or the select. The
					// outer finally still releases whatever was created.
					try
					{
						dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidFromLsmSerialNumber", m_LogType);

						if (dbConnection.Select(ref storageList, sqlQuery, CIPRemoteConstants.StorageType.TYPE_LSM, _LsmSerialNumber) == ReturnCode.OK)
						{
							// Only the first matching row is used; GetGuid requires a
							// uniqueidentifier column.
							if (storageList.Read())
							{
								retValue.ReturnValue = storageList.GetGuid(0);
								retValue.ReturnCode = ReturnCode.OK;
							}
						}
					}
					catch (Exception exc)
					{
						InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
					}
				}  
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (storageList != null)
					{
						storageList.Close();
						// Disposed after Close, unlike the other methods, which only close their
						// readers.
						storageList.Dispose();
						storageList = null;
					}

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return retValue;
		}

		/// <class>StorageStatic</class>
		/// <method>ResetMaxManagedNLReachedFlag</method>
		/// <summary>Reset all flag MaxManagedNLReached of all directory that should be managed by this machine</summary>
		/// <returns></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<int> ResetMaxManagedNLReachedFlag(List<IDADirectoryStorage> _directoryStorageWhoShouldBeManaged)
		{
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCodeGeneric<int> retvalue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

			try
			{
				// A null or empty list skips the update and returns NOT_OK with 0, which also
				// avoids an empty "IN ()" list.
				if (_directoryStorageWhoShouldBeManaged != null && _directoryStorageWhoShouldBeManaged.Count > 0)
				{
					dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ResetMaxManagedNLReachedFlag", m_LogType);

					if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
					{
						// Only flags still set to 1 are cleared, so the affected-row count reports
						// how many directories actually changed.
						sqlQuery = "UPDATE Storage SET MaxManagedNLReached = 0 where MaxManagedNLReached = 1 AND ID IN (";
						// The first ID is added before the loop so no leading comma appears. IDs
						// 4, 8 and 15 give "ID IN (4, 8, 15)".
						sqlQuery += _directoryStorageWhoShouldBeManaged[0].ID;
						for (int i = 1; i < _directoryStorageWhoShouldBeManaged.Count; i++)
						{
							sqlQuery += ", " + _directoryStorageWhoShouldBeManaged[i].ID;
						}
						sqlQuery += ")";

						retvalue = dbConnection.Update(sqlQuery);
					}
					else
					{
						retvalue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
					}
				}
			}
			catch (Exception exc)
			{
				retvalue.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return retvalue;
		}


		/// <class>StorageStatic</class>
		/// <method>SetMaxManagedNLReached</method>
		/// <summary>flag MaxManagedNLReached to true</summary>
		/// <returns></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<int> SetMaxManagedNLReached(int _valueMaxNLReached, int _storageId)
		{
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCodeGeneric<int> retvalue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

			try
			{
					dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetMaxManagedNLReached", m_LogType);

					if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
					{
						// Both values are written into the SQL text. 1 and 42 give "Update Storage
						// Set MaxManagedNLReached = 1 where ID = 42". Any int is written as given,
						// not only 0 or 1.
						sqlQuery = "Update Storage Set MaxManagedNLReached = ";
						sqlQuery += _valueMaxNLReached;
						sqlQuery += " where ID = ";
						sqlQuery += _storageId;

						// The Update result, code and affected-row count, is returned as is.
						retvalue = dbConnection.Update(sqlQuery);
					}
					else
					{
						retvalue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
					}
			}
			catch (Exception exc)
			{
				retvalue.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return retvalue;
		}


		/// <class>StorageStatic</class>
		/// <method>GetStorageState</method>
		/// <summary>Return the Storage state by LsmSerialNumber</summary>
		/// <returns>CIPRemoteConstants.StorageState</returns>
		/// <exception></exception>
		public CIPRemoteConstants.StorageState GetStorageState(UInt32 _lsmSerialNum)
		{
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			object dbData = null;
			// Offline is the fallback for a missing row, a non-byte value, no connection or an
			// exception, so callers cannot tell "offline" from "unknown".
			CIPRemoteConstants.StorageState state = CIPRemoteConstants.StorageState.STATE_OFFLINE;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetStorageState", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					sqlQuery = "Select State from Storage where SerialNumber =@1";
					returnCode = dbConnection.Scalar(ref dbData, sqlQuery, _lsmSerialNum);
					// The value must be a boxed byte. A null from a missing row fails the is-byte
					// test and keeps the fallback.
					if (returnCode == ReturnCode.OK && dbData != DBNull.Value && dbData is byte)
					{
						state = (CIPRemoteConstants.StorageState)(byte)dbData;
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return state;
		}

		/// <class>StorageStatic</class>
		/// <method>getCydaRiaStorageFromRessourceManagement</method>
		/// <summary>Return all Storages that are cydaRia owned by this machine</summary>
		/// <returns>List<IDAStorage>, or null if no record</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDAStorage>> GetCydaRiaStorageFromRessourceManagement(int _MachineID)
		{
			IDAPrivateSourceItem prvSourceItem = null;
			IDAPrivateStorage prvStorage = null;
			string sqlQuery = string.Empty;
			ReturnCodeGeneric<List<IDAStorage>> myReturn = new ReturnCodeGeneric<List<IDAStorage>>(ReturnCode.NOT_OK, new List<IDAStorage>());
			
			try
			{
				sqlQuery = "SELECT DISTINCT Storage.* FROM Storage, RessourceManagement WHERE RessourceManagement.SynchroManaging = @1 AND Storage.[Type] = @2 AND Storage.ID = RessourceManagement.RessourceID AND RessourceManagement.RessourceType = @3 ";
				prvStorage = FactoryPrivate.Instance.CreateStorage();
				// Selects virtual-cube storages whose management row of the cydaria type belongs
				// to _MachineID. DISTINCT removes rows repeated by the join.
				ReturnCodeGeneric<List<IDAStorage>> rtnCode = prvStorage.SelectFromDB(sqlQuery, new object[] { _MachineID, CIPRemoteConstants.StorageType.TYPE_TORBETOR_VIRTUAL_CUBE, CIPRemoteConstants.RessourceType.CYDARIA_MANAGING }, false);
				
				// On a failed storage query the value is set to null, replacing the initial empty
				// list.
				if (rtnCode != ReturnCode.OK)
				{
					myReturn.ReturnValue = null;
				}
				else
				{
					myReturn.ReturnValue = rtnCode.ReturnValue;
			
					// Each returned storage is given its content-path source items. A storage
					// whose source-item query fails keeps its previous SourceItemList.
					foreach (IDAStorage storage in myReturn.ReturnValue)
					{
							prvSourceItem = FactoryPrivate.Instance.CreateSourceItem();
                            // Bound as @1 the content-path source-item type and @2 the storage ID
                            // of the current loop item.
                            sqlQuery = "SELECT * FROM SourceItem WHERE [Type] = @1 AND StorageID = @2";
			                ReturnCodeGeneric<List<IDASourceItem>> rsltCd = prvSourceItem.SelectFromDB(sqlQuery, new object[] { CIPRemoteConstants.SourceItemType.TYPE_CONTENT_PATH, storage.ID }, false);
							if (rsltCd == ReturnCode.OK)
							{
								storage.SourceItemList = rsltCd.ReturnValue;
							}
					}
				}
				
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (prvSourceItem != null) 
					{
                        InfraFactoryDataAccess.Instance.Destroy(prvSourceItem);
						prvSourceItem = null;
					}
					
					if (prvStorage != null) 
					{
                        InfraFactoryDataAccess.Instance.Destroy(prvStorage);
						prvStorage = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return myReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>GetIDByLsmSerialNum</method>
		/// <summary>Get ID by Lsm serial num</summary>
		/// <returns>ID</returns>
		/// <exception></exception>
		public int GetIDByLsmSerialNum(int _LsmSerialNum)
		{
			IInfraRemoteDb dbConnection = null;
			object storageID = null;
			// int.MinValue marks a failed lookup, and 0 is returned for a serial that is zero or
			// negative. A caller can therefore tell "bad input" from "not found or error".
			int retValue = int.MinValue;
			
			try
			{
				if (_LsmSerialNum > 0)
				{
					dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByLsmSerialNum", m_LogType);

					// No Status check and no type filter. The first ID the scalar returns is
					// converted through its text form.
					if (dbConnection.Scalar(ref storageID, "SELECT ID FROM Storage WHERE SerialNumber = @1", _LsmSerialNum) == ReturnCode.OK)
					{
						if (storageID != DBNull.Value)
							retValue = Convert.ToInt32(storageID.ToString());
					}
				}
                else
				{
                    retValue = 0;
                }
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return retValue;
		}

		/// <class>StorageStatic</class>
		/// <method>GetStorageWithCydaRia</method>
		/// <summary>Return all Storages that have CydaRia activated</summary>
		/// <returns>List<IDAStorage>, or null if no record</returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDAStorage>> GetStorageWithCydaRia()
		{
			ReturnCodeGeneric<List<IDAStorage>> rslt = new ReturnCodeGeneric<List<IDAStorage>>(ReturnCode.NOT_OK, null);

			string sqlQuery = string.Empty;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			IDAPrivateStorage prvStorage = null;

			try
			{
				// Takes virtual-cube and LSM storages in the component state, grouped by network
				// and then by serial.
				sqlQuery = "SELECT * FROM Storage WHERE ([Type]=@1 OR [Type]=@2) AND [State]=@3 ORDER BY NetworkID,SerialNumber";

				prvStorage = FactoryPrivate.Instance.CreateStorage();
				// The enum values are passed without byte casts; the third value binds to State.
				rslt = prvStorage.SelectFromDB(sqlQuery, new object[] { CIPRemoteConstants.StorageType.TYPE_TORBETOR_VIRTUAL_CUBE, CIPRemoteConstants.StorageType.TYPE_LSM, CIPRemoteConstants.StorageState.STATE_COMPONENT }, false);

			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (prvStorage != null)
					{
						FactoryPrivate.Instance.Destroy(prvStorage);
						prvStorage = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return rslt;
		}

		/// <class>StorageStatic</class>
		/// <method>GetStorageByLsmSerialNum</method>
		/// <summary>Return Storage Record by LsmSerialNumber</summary>
		/// <returns>ReturnCodeGeneric<IDAStorage></returns>
		/// <exception></exception>
		public ReturnCodeGeneric<List<IDAStorage>> GetStorageByLsmSerialNum(UInt32 _SN)
		{
			ReturnCodeGeneric<List<IDAStorage>> resultReturn = new ReturnCodeGeneric<List<IDAStorage>>(ReturnCode.NOT_OK, new List<IDAStorage>());
			string sqlQuery = string.Empty;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			IDAPrivateStorage prvStorage = null;

			try
			{
				prvStorage = FactoryPrivate.Instance.CreateStorage();
				// Returns every row with this serial, of any type or state, so the list can hold
				// several records.
				sqlQuery = "SELECT * FROM Storage WHERE SerialNumber=@1 ";

				resultReturn = prvStorage.SelectFromDB(sqlQuery, new object[] { _SN }, false);

			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (prvStorage != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(prvStorage);
						prvStorage = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}
			return resultReturn;
		}

		/// <class>StorageStatic</class>
		/// <method>IsXtManaged</method>
		/// <summary>Test if XT is Managed</summary>
		/// <returns>boolean</returns>
		/// <exception></exception>
		public bool IsXtManaged(UInt32 _SerialNum)
		{
			// not protected by user right because XT are not know in this context
			bool bManaged = false;
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			
			object retObject = null;
			
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsXtManaged", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					sqlQuery = "SELECT ID FROM Storage WHERE SerialNumber=@1 AND Type=@2 AND State=@3";
					// True only when a component machine row exists for the serial. A missing row
					// yields null, which does not count as managed either.
					if (dbConnection.Scalar(ref retObject, sqlQuery, _SerialNum, (byte)CIPRemoteConstants.StorageType.TYPE_MACHINE, (byte)CIPRemoteConstants.StorageState.STATE_COMPONENT) == ReturnCode.OK)
					{
						// Only a non-NULL ID counts; the value is not read further.
						if ((retObject != null) && (retObject != DBNull.Value))
							bManaged = true;
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return bManaged;
		}

		/// <class>StorageStatic</class>
		/// <method>GetDisplayLsmSerialNum</method>
		/// <summary>Get LSM Name by its Serial Number</summary>
		/// <returns>name of the LSM</returns>
		/// <exception></exception>
		public string GetDisplayLsmSerialNum(uint _lsmSerialNum)
		{
			IInfraRemoteDb dbConnection = null;
			SqlDataReader dr = null;
			string name = string.Empty;

			try
			{
				// No Status check. A connection failure shows up as a failed select or an
				// exception, and both return an empty string.
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetDefaultName", m_LogType);

				string cmd = "SELECT Storage.Name, Storage.NumUser FROM Storage WHERE SerialNumber = @1";
					if (dbConnection.Select(ref dr, cmd, _lsmSerialNum) == ReturnCode.OK)
					{
						// Only the first row is used. NumUser 3 with Name "Studio" gives
						// "3_Studio", with no zero padding unlike GetDefaultName. A NULL NumUser
						// gives "_Studio", and no row gives "".
						if (dr.Read())
						{
							if (!dr.IsDBNull(1)) name = dr.GetByte(1).ToString();
							if (!dr.IsDBNull(0)) name = name + "_" + dr.GetString(0);
						}
					}
				}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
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

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return name;
		}

		/// <class>StorageStatic</class>
		/// <method>GetAuthentificationMethod</method>
		/// <summary>Gets the authentification Method from the Storage Table by Storage ID</summary>
		/// <returns>CIPRemoteConstants.AuthenticationMethod</returns>
		/// <exception></exception>
		public CIPRemoteConstants.AuthenticationMethod GetAuthentificationMethod(int _id)
		{
			string sqlQuery = string.Empty;
			IInfraRemoteDb dbConnection = null;
			ReturnCode returnCode = ReturnCode.NOT_OK;
			object dbData = null;
			// SELF is the fallback for a missing row, a non-byte value, no connection or an
			// exception.
			CIPRemoteConstants.AuthenticationMethod state = CIPRemoteConstants.AuthenticationMethod.AUTHENTIFICATION_METHOD_SELF;
			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAuthentificationMethod", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					sqlQuery = "Select AuthenticationMethod from Storage where ID =@1";
					returnCode = dbConnection.Scalar(ref dbData, sqlQuery, _id);
					// Only a boxed byte is accepted; anything else keeps the SELF fallback.
					if (returnCode == ReturnCode.OK && dbData != DBNull.Value && dbData is byte)
					{
						state = (CIPRemoteConstants.AuthenticationMethod)(byte)dbData;
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return state;
		}

		/// <class>StorageStatic</class>
		/// <method>GetUserNameAndPassword</method>
		/// <summary>Gets the User name and the password from the Storage Table by Storage ID</summary>
		/// <returns>IDAUserNamePwd</returns>
		/// <exception></exception>
		public IDAUserNamePwd GetUserNameAndPassword(int _id)
		{
			IInfraRemoteDb dbConnection = null;
			SqlDataReader dr = null;
			// Stays null unless a row has both user and password non-NULL.
			IDAUserNamePwd userNamePwd = null;

			try
			{
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDefaultName", m_LogType);

				if (dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{
					string cmd = "SELECT [User], Pass FROM Storage WHERE ID=@1";

					ReturnCode retCode = dbConnection.Select(ref dr, cmd, _id);
					// Both columns must be non-NULL. A row with only a user name returns null, the
					// same as no row.
					if (retCode == ReturnCode.OK && dr.Read() && !dr.IsDBNull(1) && !dr.IsDBNull(0))
					{
						// The credential object comes from DAFactory, not from FactoryPrivate, and
						// is filled only after the row has passed the checks.
						userNamePwd = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDAUserNamePwd("GetUserNameAndPassword");
						userNamePwd.Name = dr.GetString(0);
						userNamePwd.Password = dr.GetString(1);
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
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

					if (dbConnection != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(dbConnection);
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			return userNamePwd;
		}

		/// <class>StorageStatic</class>
		/// <method>GetSerialNumberFromLsmID</method>
		/// <summary>Gets the Serial Number of a LSM using the LsmID</summary>
		/// <returns>Serial number</returns>
		/// <exception></exception>
		public int GetSerialNumberFromLsmID(string _LsmID, int SourceLsmSerialNum)
		{
			IInfraRemoteDb dbConnection = null;
			SqlDataReader dr = null;
			// -1 is returned for an ID of the wrong length, non-digit characters, no match, no
			// connection or an exception.
			int SerialNumber = -1;
			string sqlQuery = "";
			string strLsmNumUser = "";
			try
			{
				// The connection is created before the ID is validated, and it is logged under
				// "Ingest Scheduler" rather than m_LogType.
				dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSerialNumberFromLsmID", "Ingest Scheduler");
				// The ID must have exactly seven characters. The last two, at indexes 5 and 6,
				// hold the NumUser, so "ABCDE07" gives "07".
				if ((_LsmID != null) && (_LsmID.Length == 7))
				{
					strLsmNumUser = _LsmID.Substring(5, 2);
					// Both characters must be digits before conversion, so Convert.ToByte never
					// sees non-numeric text. Two digits cap the value at 99.
					if (Char.IsDigit(strLsmNumUser[0]) && Char.IsDigit(strLsmNumUser[1]))
					{
						byte LsmNumUser = Convert.ToByte(strLsmNumUser);

						// Get all LSM with the same NumUser and in the same network than the Source Lsm
						//SerialNumber Must Be the Source LSM or Slave LSM of the Source LSM.
						sqlQuery = "SELECT L1.SerialNumber ";
						sqlQuery += "FROM dbo.Storage AS L1 ";
						sqlQuery += "WHERE L1.NumUser = @2 "; // LSM with the good number
						// Lsm is in the source LSM network
						sqlQuery += " AND (L1.SerialNumber = @1 OR EXISTS (";
						sqlQuery += "SELECT L2.SerialNumber ";
						sqlQuery += " FROM dbo.Storage AS L2 ";
						sqlQuery += "WHERE L2.SdtiNetworkId = L1.SdtiNetworkId ";
						sqlQuery += " AND L2.SerialNumber= @1";
						sqlQuery += ")) ";

						// @1 binds the source serial and @2 the NumUser. The source LSM itself
						// matches, as does any storage sharing its SdtiNetworkId.
						if (dbConnection.Select(ref dr, sqlQuery, SourceLsmSerialNum, LsmNumUser) == ReturnCode.OK)
						{
							// With no rows the reader is closed and -1 is kept. Otherwise only the
							// first row's serial is taken, with no ORDER BY to fix which one.
							if (!dr.HasRows)
							{
								dr.Close();
							}
							else
							{
								if (dr.Read())
								{
									// Read through GetSqlInt32 and converted to Int32; a NULL
									// serial would throw and be logged, leaving -1.
									SerialNumber = (Int32)dr.GetSqlInt32(0);
								}
								dr.Close();
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				InfraStaticPublic.Instance.Log.AddException("Ingest Scheduler", exc);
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

					if (dbConnection != null)
					{
						// Released with Dispose directly, not through the factory's Destroy as in
						// the rest of the class.
						dbConnection.Dispose();
						dbConnection = null;
					}
				}
				catch (Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException("Ingest Scheduler", exc);
				}
			}

			return SerialNumber;
		}

	}
}
