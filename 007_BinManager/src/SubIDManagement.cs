using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using static RenlaNix.CIPRemoteConstants;
using TorvoLinReturnCode;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace BinManager
{
	/// <summary>
	/// The asset items (ID and Guid) of each asset of a bin operation, sent with the bin notices.
	/// Only assets have sub-items; for the other element types the ID list is empty and the Guid
	/// list holds the element's own Guid.
	/// </summary>
	public class SubIDManagement
	{
		private Dictionary<int, List<KeyValuePair<int, Guid>>> m_ListItem = new Dictionary<int, List<KeyValuePair<int, Guid>>>();
		private BinElemType m_Type;
		private int m_LogType = 64;

		/// <summary>Reads the asset items of the given assets from the database.</summary>
		public void InitList(int[] _listID, BinElemType _Type)
		{
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader reader = null;
			m_Type = _Type;
			m_ListItem = new Dictionary<int, List<KeyValuePair<int, Guid>>>();
			try
			{
				if (_Type == BinElemType.TYPE_BINELEM_ASSET && _listID != null && _listID.Length > 0)
				{
					// The IDs are ints, joined into the IN list as GetListGuid does.
					string query = "SELECT AssetID, ID, Guid FROM AssetItem WHERE AssetID IN (" + string.Join(",", _listID) + ")";
					ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetSubID", m_LogType);
					if ((TorvoLinCode)TorvoLinReturnCode.General.Default.OK == ipRemoteDb.Select(ref reader, query))
					{
						while (reader.Read())
						{
							List<KeyValuePair<int, Guid>> items;
							if (!m_ListItem.TryGetValue(reader.GetInt32(0), out items))
								m_ListItem.Add(reader.GetInt32(0), items = new List<KeyValuePair<int, Guid>>());
							items.Add(new KeyValuePair<int, Guid>(reader.GetInt32(1), reader.GetGuid(2)));
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				if (reader != null) reader.Close();
				if (ipRemoteDb != null) ipRemoteDb.Destroy();
			}
		}

		/// <summary>The asset item IDs of an asset; empty for an unknown ID or another element type.</summary>
		public int[] GetSubID(int _id)
		{
			List<KeyValuePair<int, Guid>> items;
			if (m_Type != BinElemType.TYPE_BINELEM_ASSET || !m_ListItem.TryGetValue(_id, out items))
				return new int[0];
			return items.ConvertAll(_item => _item.Key).ToArray();
		}

		/// <summary>The asset item Guids of an asset; for another element type, the element's own Guid.</summary>
		public Guid[] GetSubGuid(int _id, Guid _elementGuid)
		{
			List<KeyValuePair<int, Guid>> items;
			if (m_Type != BinElemType.TYPE_BINELEM_ASSET)
				return new Guid[] { _elementGuid };
			if (!m_ListItem.TryGetValue(_id, out items))
				return new Guid[0];
			return items.ConvertAll(_item => _item.Value).ToArray();
		}
	}
}
