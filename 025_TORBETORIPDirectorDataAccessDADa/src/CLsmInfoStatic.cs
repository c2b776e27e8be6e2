/*
 * Builds the list of recorder storages with their online channels, grouping joined Storage,
 * SourceItem, Source and MediaItem rows by LSM serial number. Rows are sorted by user number,
 * storage and channel number. A control-break loop then turns each run of rows sharing a serial
 * number into one IDACLsmInfo whose Channels array holds that run.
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
	internal class CLsmInfoStatic : IDACLsmInfoStatic
	{
		protected string m_LogType = "DADataObject";

		/// <summary>
		/// _userManager is read only when _checkRight is true. On an exception the list built so
		/// far is returned, and a failed Select gives an empty list.
		/// </summary>
		public List<IDACLsmInfo> GetRecorderChannels(bool _checkRight, bool _onlyHiRec, IDAUserManager _userManager)
		{
			IInfraRemoteDb infraRemoteDb = null;
			SqlDataReader _sqlDataReader = null;
			List<IDACLsmInfo> dACLsmInfos = new List<IDACLsmInfo>();
			try
			{
				try
				{
					infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetRecorderChannels", m_LogType);
					List<CChannelSummaryInfos> cChannelSummaryInfos = new List<CChannelSummaryInfos>();
					// The offline storage state is inlined as a number, while @1 (online flag,
					// passed as 1) and @2 (source item type, passed as byte 2) are bound at the
					// Select call.
					string query = string.Concat("SELECT SourceItem.LsmSerialNum, Storage.Name, SourceItem.Num, SourceItem.Name, Storage.SerialNumber,  Source.MSListID, MediaItem.LouthID, Storage.NumUser FROM Storage,SourceItem,Source, MediaItem WHERE SourceID=Source.ID AND Storage.SerialNumber=SourceItem.LsmSerialNum AND SourceItem.Online = @1 AND MediaItem.Online = @1 AND MediaItem.SourceItemID = SourceItem.ID AND SourceItem.Type = @2 AND Storage.State !=", Convert.ToByte((object)CIPRemoteConstants.StorageState.STORAGE_OFFLINE));
					if (_checkRight)
					{
						query = string.Concat(query, " AND ", _userManager.SourceItemClause);
					}
					if (_onlyHiRec)
					{
						query = string.Concat(query, " AND SourceItem.Mode =", (byte)CIPRemoteConstants.LsmRecordMode.TC_MEDIA_HI);
					}
					query = string.Concat(query, " ORDER BY Storage.NumUser, Storage.Name,Storage.SerialNumber,Num; ");
					if (infraRemoteDb.Select(ref _sqlDataReader, query, new object[] { 1, (byte)2 }) == ReturnCode.OK)
					{
						// count indexes the last IDACLsmInfo added, with -1 meaning none yet;
						// currentLsmSerialNum holds the serial number of the current group.
						uint currentLsmSerialNum = 0;
						int count = -1;
						while (_sqlDataReader.Read())
						{
							// A new serial number closes the previous group by copying its
							// collected channels into it, then starts a new entry.
							if ((long)currentLsmSerialNum != (long)_sqlDataReader.GetInt32(0))
							{
								if (count > -1)
								{
									dACLsmInfos[count].Channels = cChannelSummaryInfos.ToArray();
									cChannelSummaryInfos.Clear();
								}
								IDACLsmInfo dACLsmInfo = DAFactory.Instance.CreateIDACLsmInfo("ClsmInfoStatis.GEtRecorderChannels");
								dACLsmInfo.LsmSerialNum = (uint)_sqlDataReader.GetInt32(0);
								currentLsmSerialNum = dACLsmInfo.LsmSerialNum;
								// Name joins NumUser, an underscore and the trimmed storage name,
								// and a one-digit NumUser gets a leading zero. For example, 3 and
								// "Main" give "3_Main", then "03_Main", while 12 gives "12_Main"
								// unchanged.
								dACLsmInfo.Name = string.Concat(_sqlDataReader.GetByte(7).ToString(), "_", _sqlDataReader.GetString(1).Trim());
								if (dACLsmInfo.Name[1] == '_')
								{
									IDACLsmInfo name = dACLsmInfo;
									name.Name = string.Concat("0", name.Name);
								}
								dACLsmInfo.RoutageMachineNum = (uint)_sqlDataReader.GetInt32(4);
								dACLsmInfos.Add(dACLsmInfo);
								count++;
							}
							// Every row adds one tape-typed channel to the current group; MSListID
							// and UmId stay unset when their columns are NULL.
							CChannelSummaryInfos cChannelSummaryInfo = new CChannelSummaryInfos()
							{
								LsmSerialNum = dACLsmInfos[count].LsmSerialNum,
								Num = _sqlDataReader.GetByte(2),
								Type = CIPRemoteConstants.LsmChannelType.TC_SI_TAPE
							};
							if (!_sqlDataReader.IsDBNull(5))
							{
								cChannelSummaryInfo.MSListID = _sqlDataReader.GetInt32(5);
							}
							cChannelSummaryInfo.ChannelName = _sqlDataReader.GetString(3).Trim();
							if (!_sqlDataReader.IsDBNull(6))
							{
								cChannelSummaryInfo.UmId = _sqlDataReader.GetString(6);
							}
							cChannelSummaryInfos.Add(cChannelSummaryInfo);
						}
						// The last group is never followed by a serial change, so its channels are
						// attached here.
						if (count > -1)
						{
							dACLsmInfos[count].Channels = cChannelSummaryInfos.ToArray();
						}
						_sqlDataReader.Close();
						_sqlDataReader = null;
					}
				}
				catch (Exception exception)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
				}
			}
			finally
			{
				if (_sqlDataReader != null)
				{
					_sqlDataReader.Close();
					_sqlDataReader = null;
				}
				if (infraRemoteDb != null)
				{
					InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
					infraRemoteDb = null;
				}
			}
			return dACLsmInfos;
		}
	}
}
