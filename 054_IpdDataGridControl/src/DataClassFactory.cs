/*
 * Maps a plugin grid type to a new data class for Metadata, ClipsSpots, Activity or Playlist, each
 * built at level 0 as the last level, in details mode, with display order 0 and no parent grid.
 */
using RenlaNix;
using LanlaVo;
using CLog = Log.CLog;
using System;
namespace IpdDataGridControl
{
	/// <summary>
	/// Factory to build data class
	/// </summary>
	public class DataClassFactory
	{
		#region Properties
		protected int m_LogType = 93;
		#endregion

		/// <summary>
		/// Make a data class depending on the type
		/// </summary>
		/// <param name="_Type"></param>
		/// <returns></returns>
		public DataClassBase MakeDataClass(CIPRemoteConstants.PluginGridType _Type)
		{
			DataClassBase toRet = (DataClassBase)null;
			try
			{
				switch (_Type)
				{
					case CIPRemoteConstants.PluginGridType.Metadata:
						toRet = new DataClassAsset(0, true, CIPRemoteConstants.PluginDisplayMode.DETAILS, 0, (PluginGrid) null);
						break;
					case CIPRemoteConstants.PluginGridType.ClipsSpots:
						toRet = new DataClassAssetItem(0, true, CIPRemoteConstants.PluginDisplayMode.DETAILS, 0, null);
						break;
					case CIPRemoteConstants.PluginGridType.Activity:
						toRet = new DataClassLogs(0, true, CIPRemoteConstants.PluginDisplayMode.DETAILS, 0, null);
						break;
					case CIPRemoteConstants.PluginGridType.Playlist:
						toRet = new DataClassPlaylist(0, true, CIPRemoteConstants.PluginDisplayMode.DETAILS, 0, null);
						break;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			// Any other grid type, or a constructor that throws (its exception is logged), gives
			// null, so callers must check the result.
			return toRet;
		}
	}
}
