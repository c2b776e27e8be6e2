/*
 * Looks up per-clip and per-storage details and maintains owner and group access rows for asset
 * items and bins in the remote database. Each method catches its own exceptions and logs them with
 * m_LogType. The caller then gets a default result instead of an exception: an empty string, -1,
 * false, or a write that did not happen. The access-writing methods use a database handle supplied
 * by the caller and leave it open. GetXTSerialNum opens and destroys its own handle.
 * GetCameraLabel runs its query through the SelectFromDB method of the asset item it is given.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using General = TorvoLinReturnCode.General;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using TorvoLinReturnCode;
using CIpRemoteDb;
using IpdDataObject;
using CLog = Log.CLog;

namespace ThirdPartyMetadataManager
{
	public partial class ThirdPartyMetadataManager : IDisposable
	{
		/// <summary>
		/// Returns the clip's own camera label when one is set. Otherwise it returns the name of
		/// the first asset item whose ClipLouthID equals the clip's source ID, with IsTrain true
		/// and Type 1. If neither applies, it returns an empty string.
		/// </summary>
		private string GetCameraLabel(AssetItem _assetItem, TORVOLINMetadata.CXFileClipInfos _clipInfos)
		{
			string rtCameraLabel = string.Empty;
			try
			{
				if(!string.IsNullOrEmpty(_clipInfos.xfileCameraLabel))
				{
					rtCameraLabel = _clipInfos.xfileCameraLabel;
				}
				else if(!string.IsNullOrEmpty(_clipInfos.xfileClipIDSrc))
				{
					List<AssetItem> assetItems;
					AssetItem assetItem = _assetItem;
					string req = "SELECT * FROM AssetItem WHERE ClipLouthID=@1 AND IsTrain=@2 AND Type=@3";
					TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode torbetorReturnCode = ((DataObjectBase)assetItem).SelectFromDB<AssetItem>(req, new object[] { _clipInfos.xfileClipIDSrc,
					true, (byte)1 }, false, out assetItems);

					// Requires an OK code and at least one row. The query has no ORDER BY, so when
					// several rows match, whichever comes back first supplies the name.
					if(torbetorReturnCode == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK && assetItems != null && assetItems.Count > 0)
					{
						rtCameraLabel = assetItems[0].Name.Value;
					}
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return rtCameraLabel;
		}

		/// <summary>
		/// Searches the IpAddress column for the first address. Only if that finds nothing does it
		/// search the IpAddress2 column for the second address. A result of -1 means neither query
		/// matched.
		/// </summary>
		private int GetXTSerialNum(string _IPAddress1, string _IPAddress2)
		{
			int rtSerialNum = -1;
			CIpRemoteDb.CIpRemoteDb ipdRemoteDbEnv = null;
			object val = null;

			try
			{
				ipdRemoteDbEnv = new CIpRemoteDb.CIpRemoteDb("GetXTSerialNum", m_LogType);

				// The value is accepted only as a non-null int. A NULL column or a value of
				// another type leaves -1, which makes the fallback query below run.
				if(ipdRemoteDbEnv.Scalar(ref val,
				  "SELECT SerialNumber from Storage WHERE (IpAddress=@1) AND State=@2 ",
				  new object[] { _IPAddress1, (byte)2 })
				  == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK
				  && val != null
				  && val != DBNull.Value
				  && val is int)
				{
					rtSerialNum = (int)val;
				}

				if(rtSerialNum == -1)
				{
					if(ipdRemoteDbEnv.Scalar(ref val,
				  "SELECT SerialNumber from Storage WHERE (IpAddress2=@1) AND State=@2 ",
				  new object[] { _IPAddress2, (byte)2 })
					  == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK
					  && val != null
					  && val != DBNull.Value
					  && val is int)
					{
						rtSerialNum = (int)val;
					}
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				// Destroy is wrapped in its own try block. A failure while releasing the
				// connection is then logged without losing a serial number already found.
				try
				{
					if(ipdRemoteDbEnv != null)
					{
						ipdRemoteDbEnv.Destroy();
						ipdRemoteDbEnv = null;
					}
				}
				catch(Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}
			return rtSerialNum;
		}

		private void AddUserInfos(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, int _AssetItemID, int? _OwnerID, int[] _PublishedGroupIds)
		{
			AddUserInfos(_IpRemoteDb, _AssetItemID, _OwnerID, _PublishedGroupIds, false);
		}

		/// <summary>
		/// When _updateAllAssetItems is true, the owner and groups go to every asset item that
		/// shares the AssetID of _AssetItemID, found through a self-join. Otherwise only
		/// _AssetItemID itself is updated.
		/// </summary>
		private void AddUserInfos(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, int _AssetItemID, int? _OwnerID, int[] _PublishedGroupIds, bool _updateAllAssetItems)
		{
			try
			{
				string sqlSelect = "SELECT ai1.[ID] AS AssetItemID FROM AssetItem ai1 INNER JOIN AssetItem ai2 ON ai1.AssetID = ai2.AssetID WHERE ai2.[ID] = @1";

				List<int> asstItemIDs = new List<int>();

				if(_updateAllAssetItems)
				{
					SqlDataReader reader = null;
					try
					{
						if(_IpRemoteDb.Select(ref reader, sqlSelect, new object[] { _AssetItemID }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK && reader != null)
						{
							while(reader.Read())
							{
								object assetItemIDObj = reader["AssetItemID"];
								if(assetItemIDObj != null && assetItemIDObj != DBNull.Value && assetItemIDObj is int)
								{
									asstItemIDs.Add((int)assetItemIDObj);
								}
							}
						}
					}
					finally
					{
						// Closing the reader in finally releases it even when Read throws. It is
						// also closed before any delete or insert below runs on the same handle.
						if(reader != null)
						{
							reader.Close();
							reader.Dispose();
							reader = null;
						}
					}
				}
				else
				{
					asstItemIDs.Add(_AssetItemID);
				}

				foreach(int assetItemID in asstItemIDs)
				{
					// The owner row is replaced, not added. Any existing IsProprio=1 row is
					// deleted first, so this path leaves each asset item with at most one owner
					// row.
					if(_OwnerID.HasValue)
					{
						int nbRows;

						_IpRemoteDb.Delete(out nbRows, "DELETE FROM AssetItemAccess WHERE AssetItemID = @1 AND IsProprio = 1",
							new object[] { assetItemID });

						_IpRemoteDb.Insert(out nbRows, "INSERT INTO AssetItemAccess(AssetItemID, UserID, IsProprio) VALUES (@1, @2, 1)",
						   new object[] { assetItemID, (int)_OwnerID });
					}

					if(_PublishedGroupIds != null)
					{
						foreach(int groupId in _PublishedGroupIds)
						{
							object val = null;

							// A group row is inserted only when the count is 0. Running this again
							// with the same IDs, or repeating a groupId in the array, adds no
							// duplicate row. If the count query does not return OK, that group is
							// skipped.
							if(_IpRemoteDb.Scalar(ref val, "SELECT count(0) FROM AssetItemAccess WHERE AssetItemID = @1 AND UserID = @2",
								new object[] { assetItemID, groupId }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
							{
								if(val is int && ((int)val) == 0)
								{
									int nbRows;

									_IpRemoteDb.Insert(out nbRows, "INSERT INTO AssetItemAccess(AssetItemID, UserID, IsProprio) VALUES (@1, @2, 0)",
									   new object[] { assetItemID, groupId });
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Deletes the owner access row, then sets the Owner column to the fixed generic user name.
		/// The update runs only if the delete returns OK. The result is true only when both steps
		/// return OK.
		/// </summary>
		private bool RemoveOwner(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, int _AssetItemID)
		{
			bool retVal = false;
			int nbRows;
			string sqlRequest = "";
			try
			{
				sqlRequest = "DELETE AssetItemAccess WHERE AssetItemID=@1 AND IsProprio=@2";

				if(_IpRemoteDb.Delete(out nbRows, sqlRequest, new object[] { _AssetItemID, 1 }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
				{
					sqlRequest = "UPDATE AssetItem SET Owner=@2 WHERE ID=@1";
					if(_IpRemoteDb.Update(out nbRows, sqlRequest, new object[] { _AssetItemID, "XT Generic User" }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
					{
						retVal = true;
					}
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return retVal;
		}

		private bool RemoveGang(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, int _AssetID)
		{
			bool retVal = false;
			int nbRows;
			string sqlRequest = "";
			try
			{
				sqlRequest = "UPDATE Asset SET MsListID=@2, MsListPos=@3, GangGuid=@4 WHERE id=@1";

				// Passing null for all three parameters clears the list ID, the list position and
				// GangGuid together.
				if(_IpRemoteDb.Update(out nbRows, sqlRequest, new object[] { _AssetID, null, null, null }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
				{
					retVal = true;
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return retVal;
		}

		/// <summary>
		/// Updates the UserID of the bin's existing IsProprio row. A new row is inserted only when
		/// that update affected no rows.
		/// </summary>
		private void AddUserInfosInBin(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, int _BinID, int? _OwnerID)
		{
			int nbRows;
			string sqlRequest = "";
			try
			{
				sqlRequest = "UPDATE BinAccess SET UserID=@1 WHERE BinID=@2 AND IsProprio=@3";

				_IpRemoteDb.Update(out nbRows, sqlRequest, new object[] { _OwnerID, _BinID, true });
				if(nbRows == 0)
				{
					sqlRequest = "INSERT INTO BinAccess(BinID, UserID, IsProprio) VALUES (@1,@2,@3)";
					// If no owner row existed and _OwnerID is null, nothing is inserted, so the
					// bin still has no owner row.
					if(_OwnerID.HasValue)
					{
						_IpRemoteDb.Insert(out nbRows, sqlRequest, new object[] { _BinID, _OwnerID, true });
					}
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
	}
}
