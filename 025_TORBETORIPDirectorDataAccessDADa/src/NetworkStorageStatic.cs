/*
 * Reads the mode value stored for a network storage row, either by the row's ID or through a
 * storage of IP type found by serial number. Each call opens its own database handle from the
 * factory, runs one scalar query and destroys the handle in a finally block. A caller gets
 * NONE_DATABASE_CONNECTED when the handle is not connected, or NOT_OK with a null mode if an
 * exception was logged on the way.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	class NetworkStorageStatic : IDANetworkStorageStatic
	{
		/// <summary>
		/// Category name passed with every logged exception and with each database handle request.
		/// </summary>
		protected string m_LogType = "DADataObject";

		#region IDANetworkStorageStatic Members

        public ReturnCodeGeneric<CIPRemoteConstants.Mode?> GetModeFromLsmSerialNum(uint _lsmSerialNum)
        {
            // Starts as NOT_OK with a null mode, and this is what gets returned when creating the
            // handle or running the query throws.
            ReturnCodeGeneric<CIPRemoteConstants.Mode?> _ret = new ReturnCodeGeneric<CIPRemoteConstants.Mode?>(ReturnCode.NOT_OK ,null);
			string _strSQL = string.Empty;
            IInfraRemoteDb _db = null;
            try
            {
				// The first argument names the calling operation for the handle; every call gets a
				// new handle that is released below.
				_db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetModeFromLsmSerialNum",this.m_LogType);
                if (_db.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
					// Build the SQL query ...
					_strSQL = "SELECT TOP 1 Mode FROM NetworkStorage WHERE ID=" +
							  "(SELECT TOP 1 NetworkID FROM Storage WHERE Type=@1 AND SerialNumber=@2)";
					// ... and execute it
					_ret = _db.Scalar<CIPRemoteConstants.Mode?>(_strSQL,
																CIPRemoteConstants.StorageType.IP,
																_lsmSerialNum);
                }
                else
                {
                    // Keeps the null mode from the default result but replaces NOT_OK so callers
                    // can tell a missing connection from a failed query.
                    _ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, _e);
            }
            finally
            {
                // A failure while destroying the handle is logged here so it cannot replace the
                // result already computed.
                try
                {
                    if (_db != null)
					{
						// Clearing the local after Destroy stops a second release of the same
						// handle.
						InfraFactoryDataAccess.Instance.Destroy(_db);
						_db = null;
					}
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, _e);
                }
            }
            return _ret;
        }

        /// <summary>
        /// Get mode of IP Server
        /// For now we decide to read the value in the database
        /// </summary>
        public ReturnCodeGeneric<CIPRemoteConstants.Mode?> GetMode(UInt32 _id)
        {
			// Same default as GetModeFromLsmSerialNum: NOT_OK and null unless the query returns.
			ReturnCodeGeneric<CIPRemoteConstants.Mode?> _ret = new ReturnCodeGeneric<CIPRemoteConstants.Mode?>(ReturnCode.NOT_OK, null);
			string _strSQL = string.Empty;
            IInfraRemoteDb _db = null;
            try
            {
                _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMode", this.m_LogType);
                // Only the connected state runs the query, and TOP 1 limits the result to a single
                // row if several share the ID.
                if (_db.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
					// Build the SQL query ...
					_strSQL = "SELECT TOP 1 Mode FROM NetworkStorage WHERE ID=@1";
					// ... and execute it
					_ret = _db.Scalar<CIPRemoteConstants.Mode?>(_strSQL,
                                                                _id);
                }
                else
                {
                    // The mode stays null in this case.
                    _ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    // _db is still null if the factory call threw, so nothing is destroyed then.
                    if (_db != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(_db);
						_db = null;
					}
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return _ret;
        }


		#endregion


	}
}
