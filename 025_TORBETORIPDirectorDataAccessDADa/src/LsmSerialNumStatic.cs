/*
 * Switches the catalog rows tied to one storage server's serial number between offline and online
 * in the remote database. Each method gets its own IInfraRemoteDb from InfraFactoryDataAccess and
 * runs its updates only when the connection reports CONNECTED. The connection is destroyed in a
 * finally block whatever the outcome. SetOffline marks source, asset and media items and timelines
 * offline, while SetOnline brings back only asset items that meet extra status and LsmID
 * conditions. Callers get NONE_DATABASE_CONNECTED when there is no connection and NOT_OK after a
 * logged exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;
using InfraEnumState = RenlaNix.CIPRemoteConstants.OnlineStatus;
using MetaDataType = RenlaNix.CIPRemoteConstants.AssetItemType;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
	/// Sets the items of a storage server offline or online by its serial number.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
		Justification = "This class needs to referenced many other assembly in order to be scalable ")]
	internal class LsmSerialNumStatic : IDALsmSerialNumStatic
	{
		/// <summary>
		/// This item will not be take into account in online search request.
		/// </summary>
		public ReturnCode SetOffline(UInt32 _serialNum)
		{
			IInfraRemoteDb infraDB = null;
			try
			{
				infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetOffline", m_LogType);
				// When the connection is not CONNECTED nothing is updated, but the finally block
				// still destroys the connection object.
				if (infraDB.Status == InfraEnumStatus.CONNECTED)
				{
					String SQLQuery;
                    
					SQLQuery = "UPDATE SourceItem SET Online=@1 WHERE Type=@2 AND LsmSerialNum=@3";
					infraDB.Update(SQLQuery, (byte)InfraEnumState.OFF_LINE, (byte)MetaDataType.SOURCE, (Int32)_serialNum);

					SQLQuery = "UPDATE AssetItem SET Online=@1 WHERE Type=@2 AND LsmSerialNum=@3";
					infraDB.Update(SQLQuery, (byte)InfraEnumState.OFF_LINE, (byte)MetaDataType.ASSET, (Int32)_serialNum);
                    
					SQLQuery = "UPDATE MediaItem SET Online=@1 WHERE Type=@2 AND LsmSerialNum=@3";
					infraDB.Update(SQLQuery, (byte)InfraEnumState.OFF_LINE, (byte)MetaDataType.ASSET, (Int32)_serialNum);

					// Timeline rows are matched by serial number alone, with no Type filter, and
					// the offline value is written to SqlStatus rather than to an Online column.
					SQLQuery = "UPDATE Timeline SET SqlStatus=@1 WHERE LsmSerialNum=@2";
					infraDB.Update(SQLQuery, (byte)InfraEnumState.OFF_LINE, (Int32)_serialNum);

					// OK is returned once all four updates have run without throwing.
					return ReturnCode.OK;
				}
				return ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception Ex)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
				return ReturnCode.NOT_OK;
			}
			finally
			{
				// Release has its own try so that an exception from Destroy is logged and does not
				// escape the finally block to replace the return value already chosen.
				try
				{
					if (infraDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(infraDB);
						infraDB = null;
					}
				}
				catch (Exception Ex)
				{
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
				}
			}
		}

		public ReturnCode SetOnline(UInt32 _serialNum)
		{
			IInfraRemoteDb infraDB = null;
			try
			{
				infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetOnline", m_LogType);
				if (infraDB.Status == InfraEnumStatus.CONNECTED)
				{
					String SQLQuery;
					// Assets in CREATING or CREATED state are set to CREATED (@5), and rows with
					// LsmID equal to 0 are left offline.
					SQLQuery = "UPDATE AssetItem SET Online=@1, Status=@5 WHERE Type=@2 AND LsmSerialNum=@3 AND (Status=@4 OR Status=@5) AND (LsmID IS NULL OR LsmID <> 0)";
					// Only AssetItem rows come back online, so source, media and timeline rows set
					// offline by SetOffline stay as they are. The ReturnCode from Update goes
					// straight to the caller.
					return infraDB.Update(SQLQuery, (byte)InfraEnumState.ON_LINE, (byte)MetaDataType.ASSET, (Int32)_serialNum, (byte)CIPRemoteConstants.SQLStatus.Creating, (byte)CIPRemoteConstants.SQLStatus.Created);
				}
				return ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception Ex)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
				return ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (infraDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(infraDB);
						infraDB = null;
					}
				}
				catch (Exception Ex)
				{
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
				}
			}
		}


		#region members

		/// <summary>
		/// Log category passed to the connection factory and to every exception log call in this
		/// class.
		/// </summary>
		protected string m_LogType = "DADataObject";

		#endregion
	}
}
