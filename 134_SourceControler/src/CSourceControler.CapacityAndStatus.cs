/*
 * Answers capacity and status queries for source items, and stops and restarts their recordings.
 * Free disk space is found from a source item's target or directory path, which is cached in
 * static dictionaries shared by all instances, and is then read for the drive or share root. The
 * capacity methods turn linked-recorder capacity, or free space and bit rate, into time-codes and
 * subtract scheduled durations read from the database. Status lookups scan m_LinkedRecorders for
 * the item's ID or ask the status polling client. KillStream cancels transfer jobs, and a
 * background thread later deletes clips whose rows show Killed. Most methods catch exceptions, log
 * them and return a default value.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Threading;
using IpdDataObject;
using static RenlaNix.CIPRemoteConstants;
using Log;
using System.Xml.Serialization;
using System.IO;
using System.Data.SqlClient;
using Microsoft.Win32;
using MetadataII;
using BinManager;
using CIpRemoteDb;
using MonitoringManager;
using StatusPollingII;
using CAVSP;
using RecorderControler;
using IPClipManager;
using UserManager;
using System.Windows.Forms;

namespace SourceControler
{
	public partial class CSourceControler : IMonitorable
	{
		#region Public Interfaces
		/// <summary>
		/// Get the disk free space on the source item.
		/// </summary>
		/// <param name="_sourceItem">A source item.</param>
		/// <returns>The free space, in Mo (2^20).</returns>
		public float GetDiskFreeSpace(SourceCtrlSourceItem _sourceItem)
		{
			// l_Path stays empty when no path resolves, and spaceFree stays 0. Zero is therefore
			// returned for non-recorder items, unresolved paths and unreachable directories, as
			// well as for a full disk.
			string l_Path = string.Empty;
			float spaceFree = 0f;
			try
			{
				// Only recorder source items are measured; any other type returns 0.
				if (_sourceItem.Type.Value == SourceItemType.RecorderSourceItem)
				{
					// A target ID takes precedence, and the directory branch is tried only when
					// the target ID is null.
					if (!_sourceItem.SourceItemTargetID.IsNull)
					{
						IpdDataObject.Target l_Target = new IpdDataObject.Target();
						l_Target.ID.Value = _sourceItem.SourceItemTargetID.Value;
						bool l_Loaded = false;
						// Mode decides which cache is read: HiResMode uses the target's Directory
						// path, and any other mode uses its LoResPath.
						if (_sourceItem.Mode.Value == Mode.HiResMode)
						{
							// The static dictionaries are shared across instances and threads, so
							// each lookup and insert holds a lock on the dictionary itself.
							lock (s_TargetHiIDPath)
							{
								if (s_TargetHiIDPath.ContainsKey(l_Target.ID.Value))
								{
									l_Path = s_TargetHiIDPath[l_Target.ID.Value];
									l_Loaded = true;
								}
							}
						}
						else
						{
							lock (s_TargetLoIDPath)
							{
								if (s_TargetLoIDPath.ContainsKey(l_Target.ID.Value))
								{
									l_Path = s_TargetLoIDPath[l_Target.ID.Value];
									l_Loaded = true;
								}
							}
						}
						// On a cache miss the target is loaded once and both its hi-res and lo-res
						// paths are cached, so a later call in the other mode hits the cache. The
						// locks are released between lookup and insert, so another thread may add
						// the key in between; the ContainsKey guards keep Add from throwing on
						// that duplicate.
						if ((!l_Loaded) && l_Target.LoadFromDB(true))
						{
							lock (s_TargetHiIDPath)
							{
								if (!s_TargetHiIDPath.ContainsKey(l_Target.ID.Value))
								{
									s_TargetHiIDPath.Add(l_Target.ID.Value, l_Target.Directory.Value);
								}
							}
							lock (s_TargetLoIDPath)
							{
								if (!s_TargetLoIDPath.ContainsKey(l_Target.ID.Value))
								{
									s_TargetLoIDPath.Add(l_Target.ID.Value, l_Target.LoResPath.Value);
								}
							}
							// The path comes from the freshly loaded target and follows the same
							// mode rule as the cache lookup.
							if (_sourceItem.Mode.Value == Mode.HiResMode)
							{
								l_Path = l_Target.Directory.Value;
							}
							else
							{
								l_Path = l_Target.LoResPath.Value;
							}

						}
					}
					else if (!_sourceItem.SourceItemDirectoryID.IsNull)
					{
						// Directory-based items resolve through s_DirectoryIDPath to FullPath.
						// They use the same lookup, load and guarded-insert pattern as targets,
						// but with no mode distinction.
						IpdDataObject.Directory l_nd = new IpdDataObject.Directory();
						l_nd.ID.Value = _sourceItem.SourceItemDirectoryID.Value;
						bool l_Loaded = false;
						lock (s_DirectoryIDPath)
						{
							if (s_DirectoryIDPath.ContainsKey(l_nd.ID.Value))
							{
								l_Path = s_DirectoryIDPath[l_nd.ID.Value];
								l_Loaded = true;
							}
						}
						if ((!l_Loaded) && l_nd.LoadFromDB(true))
						{
							lock (s_DirectoryIDPath)
							{
								if (!s_DirectoryIDPath.ContainsKey(l_nd.ID.Value))
								{
									s_DirectoryIDPath.Add(l_nd.ID.Value, l_nd.FullPath.Value);
								}
							}
							l_Path = l_nd.FullPath.Value;
						}
					}
					// A failed load or a null or empty path skips measurement, and 0 is returned.
					if ((l_Path != null) && (l_Path != string.Empty))
					{
						// The directory must be reachable before the drive object is queried.
						if (RenlaNix.CPing.Ping.DirectoryExist(l_Path))
						{
							Scripting.FileSystemObject LFso = new Scripting.FileSystemObjectClass();
							// A UNC path is cut to its share root, because GetDrive takes a drive
							// or share, not a folder. For example, \\host\share\clips\day1 splits
							// into host, share, clips and day1 and becomes \\host\share. A UNC
							// path with a single segment is left as is.
							if (l_Path.StartsWith(@"\\"))
							{
								string[] paths = l_Path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
								if (paths.Length > 1)
								{
									l_Path = @"\\" + paths[0] + @"\" + paths[1];
								}
							}
							else if(l_Path.Length == 1 || (l_Path.Length > 1 && l_Path[1] == ':'))
							{
								// A local path such as "D:\media", or a single character, is cut
								// to the drive letter "D". A first character outside a–z and A–Z
								// leaves the path unchanged.
								if((l_Path[0] >= 'a' && l_Path[0] <= 'z') || (l_Path[0] >= 'A' && l_Path[0] <= 'Z'))
								{
									l_Path = l_Path[0].ToString();
								}
							}
							Scripting.Drive l_drv = LFso.GetDrive(l_Path);
							// FreeSpace goes through its string form to a double and is divided by
							// 1048576. For example, 5368709120 bytes free gives 5120.
							spaceFree = (float)(Convert.ToDouble(l_drv.FreeSpace.ToString()) / 1048576); // 2^20 - 1024 x 1024
						}
					}
				}
			}
			catch (System.Exception e)
			{
				// Any failure in the lookup, database load or drive query is logged, and 0 is
				// returned.
				CLog.Log.AddException(m_LogType, e);
			}
			return spaceFree;

		}

		/// <summary>
		/// Get a time-code with free space and scheduled recordings.
		/// </summary>
		/// <param name="_sourceItem">A source item.</param>
		/// <returns>A time-code where all scheduled was removed.</returns>
		public TimeCode GetCapacityWithScheduled(SourceCtrlSourceItem _sourceItem)
		{
			// Delegates to the ID overload. If reading the item's ID throws, the error is logged
			// and a default-constructed TimeCode is returned.
			TimeCode _tc = new TimeCode();
			try
			{
				_tc = GetCapacityWithScheduled(_sourceItem.ID.Value);
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return _tc;
		}

		/// <summary>
		/// Get a time-code with free space and scheduled recordings.
		/// </summary>
		/// <param name="_SourceItemID">A source item's ID.</param>
		/// <returns>A time-code where all scheduled was removed.</returns>
		public TimeCode GetCapacityWithScheduled(int _SourceItemID)
		{
			TimeCode _tc = new TimeCode();
			try
			{
				// With no linked recorder list, the default TimeCode is returned and nothing is
				// subtracted.
				if (m_LinkedRecorders != null)
				{
					// The first linked recorder whose source item ID matches supplies the
					// capacity. If none matches, _tc stays the default TimeCode, and the scheduled
					// duration is still subtracted from it.
					foreach (LinkedRecorder l_LinkedRecorder in m_LinkedRecorders)
					{
						if (l_LinkedRecorder.SourceItem.ID.Value == _SourceItemID)
						{
							_tc = l_LinkedRecorder.GetCapacity();
							break;
						}
					}
					// Subtracts the long total from GetScheduledDurationOnSourceItem through
					// TimeCode's minus operator.
					_tc -= GetScheduledDurationOnSourceItem(_SourceItemID);
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				// On failure TimeCode.Empty is returned rather than the default-constructed value.
				_tc = TimeCode.Empty;
			}

			return _tc;
		}

		/// <summary>
		/// Get the duration of all scheduled jobs and remaining jobs on a source item.
		/// </summary>
		/// <param name="_SourceItemID">The ID of the source item on which we want the information.</param>
		/// <returns>The duration of all scheduled jobs on the source item.</returns>
		private long GetScheduledDurationOnSourceItem(int _SourceItemID)
		{
			// Sums two query results for the source item. The first is the total LimitDuration of
			// planned or active asset items that have a TOD limit out. The second is the remaining
			// time of items not yet Done whose limit out lies after the current time-code.
			CIpRemoteDb.CIpRemoteDb DbAccess = null;
			// The total stays 0 when both queries fail, return null or return an unexpected type.
			long _DurationToRemove = 0;
			string _Cmd = "";
			object _Result = null;
			try
			{
				DbAccess = new CIpRemoteDb.CIpRemoteDb("GetScheduledDurationOnSourceItem", m_LogType);
				// Parameters @1, @2 and @3 bind in order to the arguments that follow the command
				// in Scalar.
				_Cmd = "select SUM(LimitDuration) from asset, AssetItem, MediaItem  WHERE Asset.ID=AssetID AND MediaItem.ID=MediaItemID AND SourceItemID=@1 AND (AssetItem.Status = @2 OR AssetItem.Status = @3) AND AssetItem.AssetItemTodLimitOut is not null GROUP BY SourceItemID";
				if (DbAccess.Scalar(ref _Result,_Cmd,_SourceItemID, 
                                                     (byte)SQLStatus.PlannedTransfer, 
                                                     (byte)SQLStatus.Active) == TorvoLinReturnCode.General.Default.OK)
				{
					// The sum is added only when it arrives as a boxed int; null, DBNull or any
					// other type adds nothing.
					if ((_Result != null) && (_Result != DBNull.Value) && (_Result is int))
					{
						_DurationToRemove = (int)_Result;
					}
				}

				// @3 is the current time-code value. Each row divides its limit out and @3 by 16,
				// subtracts them and divides by 599400 before summing, and the code below adds the
				// result as seconds.
				_Cmd = "select SUM((CONVERT(bigint,AssetItem.AssetItemTodLimitOut/16) - CONVERT(bigint,@3/16)) / 599400) from asset, AssetItem, MediaItem  WHERE Asset.ID=AssetID AND MediaItem.ID=MediaItemID  AND SourceItemID=@1 AND AssetItem.DiffStatus <> @2 AND AssetItem.AssetItemTodLimitOut is not null AND AssetItem.AssetItemTodLimitOut>@3 GROUP by SourceItemID";
				// The current time-code comes from the status polling client. ToDB converts it to
				// the long form that AssetItemTodLimitOut is compared against.
				TimeCode _CurrentTimeCode =  StatusPollingClient.GetSDTITcIn();
				long _CurrentTimeCodeLongValue = (long)_CurrentTimeCode.ToDB();
				if (DbAccess.Scalar(ref _Result,_Cmd ,_SourceItemID, (byte)DiffStatus.Done, _CurrentTimeCodeLongValue) == TorvoLinReturnCode.General.Default.OK)
				{
					// Only a boxed long is used here, matching the bigint arithmetic of the query.
					if ((_Result != null) && (_Result != DBNull.Value) && (_Result is long))
					{
						long _RemaningDuration = (long)_Result;
						// The seconds are laid onto a quotation-type time-code in the current
						// video format, and its ToIRQ value is added to the total.
						TimeCode _RemaningDurationTC = new TimeCode(_CurrentTimeCode.VideoFormat,TC_TYPE.TC_QUOTATION);
						_RemaningDurationTC.AddSecond((ulong)(_RemaningDuration));
						_DurationToRemove += _RemaningDurationTC.ToIRQ();
					}
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				// The connector is destroyed on every path. A failure in Destroy is logged on its
				// own and does not change the returned total.
				try
				{
					if (DbAccess != null)
					{
						DbAccess.Destroy();
						DbAccess = null;
					}

				}
				catch (System.Exception e2)
				{
					CLog.Log.AddException(m_LogType, e2);
				}
			}

			return _DurationToRemove;
		}


		/// <summary>
		/// Get the space in MB in function of time-code.
		/// </summary>
		/// <param name="_sourceItem">A source item used to get the bit rate.</param>
		/// <param name="_tcUnits">The time-code in units.</param>
		/// <returns>The capacity in MB.</returns>
		public float GetCapacityFromTcToMB(SourceCtrlSourceItem _sourceItem, UInt64 _tcUnits)
		{
			// The units are read back as hours, minutes and seconds, and frames are dropped. For
			// example, 1h 2m 3s gives 3723 seconds; with a bit rate of 50 the product 186150 is
			// divided by 8.
			float _cap = 0;
			try
			{
				TimeCode _tc = TimeCode.Empty;
				_tc.SetUnits(_tcUnits);
				long _totalSeconde = _tc.LongHour * 3600 + _tc.Minute * 60 + _tc.Second;
				// A zero or negative bit rate returns 0.
				if (_sourceItem.AssetItemVideoBitRate.Value > 0)
				{
					_cap = (_totalSeconde * _sourceItem.AssetItemVideoBitRate.Value) / 8;
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return _cap;
		}

		/// <summary>
		/// Get the time-code capacity to the free space.
		/// </summary>
		/// <param name="_sourceItem">A source item used to get the bit rate.</param>
		/// <returns>The capacity in time-code with free space.</returns>
		public TimeCode GetCapacityInTCFromBitRate(SourceCtrlSourceItem _sourceItem)
		{
			// The reverse of GetCapacityFromTcToMB: free space times 8, divided by the bit rate,
			// gives seconds. For example, 5120 free at a bit rate of 40 adds 1024 seconds to an
			// empty time-code.
			TimeCode _tc = TimeCode.Empty;
			try
			{
				float _capFree = GetDiskFreeSpace(_sourceItem);
				// A bit rate of 0 or below yields TimeCode.Empty, and zero free space adds 0
				// seconds.
				if (_sourceItem.AssetItemVideoBitRate.Value > 0)
				{
					_tc.AddSecond((ulong)((_capFree * 8) / _sourceItem.AssetItemVideoBitRate.Value));
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return _tc;
		}

		/// <summary>
		/// Get the time-code capacity to the free space and remove scheduled.
		/// </summary>
		public TimeCode GetCapacityInTCFromBitRateWithScheduled(SourceCtrlSourceItem _sourceItem)
		{
			TimeCode _tc = TimeCode.Empty;
			try
			{
				// Starts from free space and bit rate rather than the linked recorder's capacity,
				// then subtracts the same scheduled total that GetCapacityWithScheduled uses.
				_tc = GetCapacityInTCFromBitRate(_sourceItem);

				_tc -= GetScheduledDurationOnSourceItem(_sourceItem.ID.Value);
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return _tc;
		}

		/// <summary>
		/// Finds the file asset item in the same asset, and in the same mode, as the given stream
		/// asset item. When several match, ORDER BY makes the lowest ID win. It returns -1 when
		/// nothing matches, the value is null or an error occurs.
		/// </summary>
		public int GetAssetItemIDFromStream(int _streamID)
		{
			// le connecteur
			CIpRemoteDb.CIpRemoteDb l_dbAccess = null;
			// le résultat de la requête
			SqlDataReader l_Reader = null;
			// le résultat de la function
			int _aitFileID = -1;

      
			string _cmd = "";
			try
			{
				l_dbAccess = new CIpRemoteDb.CIpRemoteDb("GetAssetIDItemFromStream", m_LogType);
				_cmd = "SELECT AiFile.ID FROM AssetItem AiFile INNER JOIN AssetItem AiStream ON AiFile.AssetID=AiStream.AssetID WHERE AiStream.ID=@1 AND AiFile.Type=@2 and AiFile.Mode =  AiStream.Mode ORDER BY AiFile.ID";

				// Select's return code is not checked; a null reader counts as no result.
				l_dbAccess.Select(ref l_Reader, _cmd, _streamID, (byte)AssetItemType.AssetItemIP_File);
				if (l_Reader != null)
				{
					if (l_Reader.Read())
					{
						if (!l_Reader.IsDBNull(0))
						{
							_aitFileID = l_Reader.GetInt32(0);
						}
					}
					// The reader is closed and nulled here so the finally block does not close it
					// again; the finally block covers the exception paths.
					l_Reader.Close();
					l_Reader = null;
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				_aitFileID = -1;
			}
			finally
			{
				try
				{
					if (l_Reader != null)
					{
						l_Reader.Close();
						l_Reader = null;
					}
					if (l_dbAccess != null)
					{
						l_dbAccess.Destroy();
						l_dbAccess = null;
					}

				}
				catch (System.Exception e2)
				{
					CLog.Log.AddException(m_LogType, e2);
				}
			}

			return _aitFileID;
		}

		/// <summary>
		/// Get the recorder from the source item.
		/// </summary>
		/// <param name="_sourceItem"> The source item.</param>
		/// <returns>The recorder controler.</returns>
		public RecorderControler.CRecorderControler GetRecorderControler(SourceCtrlSourceItem _sourceItem)
		{
			RecorderControler.CRecorderControler _recorderControler = null;
			try
			{
				// If reading the item's ID throws, the error is logged and null is returned.
				_recorderControler = GetRecorderControler(_sourceItem.ID.Value);
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return _recorderControler;
		}

		/// <summary>
		/// Get the recorder via the source item.
		/// </summary>
		/// <param name="_SourceItemID">The source item ID.</param>
		/// <returns>The recorder controler.</returns>
		public RecorderControler.CRecorderControler GetRecorderControler(int _SourceItemID)
		{
			RecorderControler.CRecorderControler _recorderControler = null;
			try
			{
				// The list is not null-checked here. A null m_LinkedRecorders throws, the error is
				// logged, and null is returned, as it is when no item matches.
				foreach (LinkedRecorder l_LinkedRecorder in m_LinkedRecorders)
				{
					if (l_LinkedRecorder.SourceItem.ID.Value == _SourceItemID)
					{
						_recorderControler = l_LinkedRecorder.RecorderControler;
						break;
					}
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return _recorderControler;
		}

		/// <summary>
		/// Get the recording video format of a source item.
		/// </summary>
		/// <param name="_sourceItem">A source item</param>
		/// <returns>The recording video format of this source item.</returns>
		public byte GetVideoFormat(SourceCtrlSourceItem _sourceItem)
		{
			byte _SituationFormat = 0;
			try
			{
				// Returns 0 when no linked recorder matches the item's ID or the scan throws.
				foreach (LinkedRecorder l_LinkedRecorder in m_LinkedRecorders)
				{
					if (l_LinkedRecorder.SourceItem.ID.Value == _sourceItem.ID.Value)
					{
						_SituationFormat = l_LinkedRecorder.GetVideoFormat();
						break;
					}
				}
			} catch (System.Exception e) {
				CLog.Log.AddException(m_LogType, e);
			}
			
			return _SituationFormat;
		}

		/// <summary>
		/// Get the time-code in-out position of the source item.
		/// </summary>
		/// <param name="_sourceItem">A source item.</param>
		/// <returns>The time-code of the source item.</returns>
		public TimeCode GetTimeCode(SourceCtrlSourceItem _sourceItem)
		{
			TimeCode _tc = TimeCode.Empty;
			try
			{
				// Returns TimeCode.Empty when no linked recorder matches.
				foreach (LinkedRecorder l_LinkedRecorder in m_LinkedRecorders)
				{
					if (l_LinkedRecorder.SourceItem.ID.Value == _sourceItem.ID.Value)
					{
						_tc = l_LinkedRecorder.GetTimeCode();
						break;
					}
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			

			return _tc;
		}

		/// <summary>
		/// Get the recorder status of a source item.
		/// </summary>
		/// <param name="_sourceItem">A source item.</param>
		/// <returns>A recorder controler machin.</returns>
		public RecorderControler.StateRecorder GetRecorderStatus(SourceCtrlSourceItem _sourceItem)
		{
			RecorderControler.StateRecorder _state = RecorderControler.StateRecorder.UNKNOWN;
			try
			{
				// Returns UNKNOWN for a null list, no match or an exception.
				if (m_LinkedRecorders != null)
				{
					foreach (LinkedRecorder l_LinkedRecorder in m_LinkedRecorders)
					{
						if (l_LinkedRecorder.SourceItem.ID.Value == _sourceItem.ID.Value)
						{
							_state = l_LinkedRecorder.GetRecorderStatus();
							break;
						}
					}
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return _state;
		}

		/// <summary>
		/// Get the CDM encode status.
		/// </summary>
		/// <param name="_sourceItem">A source Item.</param>
		/// <returns>The encode status.</returns>
		public Cdm2EncStatus GetCDMEncodeStatus(SourceCtrlSourceItem _sourceItem)
		{
			Cdm2EncStatus _encodeStatus = Cdm2EncStatus.ES_UNKNOWN;

			try
			{
				// The ID field is cast to int through its explicit conversion, and the status is
				// read from the polling client. Any exception leaves ES_UNKNOWN.
				_encodeStatus = StatusPollingII.StatusPollingClient.GetCdm2EncoderStatus((int)_sourceItem.ID).EncStatus;
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return _encodeStatus;
		}

		/// <summary>
		/// Get the CDM server status.
		/// </summary>
		/// <param name="_sourceItem">A source Item.</param>
		/// <returns>The encode status.</returns>
		public Cdm2SrvStatus GetCDMSrvStatus(SourceCtrlSourceItem _sourceItem)
		{
			Cdm2SrvStatus _srvStatus = Cdm2SrvStatus.SS_UNKNOWN;

			try
			{
				// Same pattern as the encoder status; any exception leaves SS_UNKNOWN.
				_srvStatus = StatusPollingClient.GetCdm2ServerStatus((int)_sourceItem.ID).SrvStatus;
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return _srvStatus;
		}

		/// <summary>
		/// Get a target job history information about an AssetItem ID : the streamID.
		/// </summary>
		/// <param name="_streamID">The ID of the AssetItem</param>
		/// <returns>The Target job history that match with the AssetItem' ID. or null if not found.</returns>
		public TargetHistoryJob GetTargetHistoryJobFromStreamID(int _streamID)
		{
			TargetHistoryJob _thj = null;
			try
			{
				// A template holding the stream ID and the StreamItem element type is passed to
				// SelectFromDB. Only the first returned row is used, and an empty list gives null.
				TargetHistoryJob _thjTem = new TargetHistoryJob();
				_thjTem.ElementID.Value = _streamID;
				_thjTem.ElementType.Value = DragDropItemType.StreamItem;
				List<TargetHistoryJob> _lthj = _thjTem.SelectFromDB<TargetHistoryJob>(false);
				if (_lthj.Count > 0)
				{
					_thj = _lthj[0];
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				_thj = null;
			}
			return _thj;
		}

		/// <summary>
		/// Kill the stream of an asset Item.
		/// </summary>
		/// <param name="assetItemToKill">The asset items that will be stopped.</param>
		public void KillStream(params AssetItem[] assetItemToKill)
		{
			// Every passed item's ID is collected, including items with no job history; the
			// background thread checks each one later.
			List<int> _assetItemToTreat = new List<int>();
			try
			{
				foreach (AssetItem ai in assetItemToKill)
				{
					// Only items with a job history have their job cancelled. Coherence is broken
					// only when the asset holds more than one asset item.
					TargetHistoryJob _thj = GetTargetHistoryJobFromStreamID(ai.ID.Value);
					if (_thj != null)
					{
						XFileManager.CXFileManager.XFileManager.CancelJob(_thj);
						// A count failure returns -1, which fails the test, so coherence is left
						// alone.
						if (GetNbOfAssetItemInAsset(ai.AssetID.Value) > 1)
						{
							bool l_success;
							ai.BreakAssetCoherence(out l_success);
						}
					}
				_assetItemToTreat.Add(ai.ID.Value);
				}
				if (_assetItemToTreat.Count > 0)
				{
					// Cleanup runs on a new thread with a 10240-byte maximum stack. KillStream
					// therefore returns without waiting for the delay in TreatmentAfterKill.
					Thread pThread = new Thread(new ParameterizedThreadStart(this.TreatmentAfterKill), 10240);
					pThread.Start(_assetItemToTreat);
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Counts the asset items that carry the given asset ID, or returns -1 on error or a
		/// non-int result.
		/// </summary>
		private int GetNbOfAssetItemInAsset(int _assetId)
		{
			CIpRemoteDb.CIpRemoteDb l_dbAccess = null;
			SqlDataReader l_Reader = null;
			try
			{
				l_dbAccess = new CIpRemoteDb.CIpRemoteDb("GetNbOfAssetItemInAsset", m_LogType);
				object value = new object();
				if (l_dbAccess.Scalar(ref value, "SELECT count(0) FROM AssetItem WHERE AssetId = @1", _assetId) == TorvoLinReturnCode.General.Default.OK)
				{
					if ((value != null) && (value != DBNull.Value) && (value is int))
					{
						// Returning from inside try still runs the finally block, so the connector
						// is destroyed.
						return (int)value;
					}
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (l_Reader != null)
					{
						l_Reader.Close();
						l_Reader = null;
					}
					if (l_dbAccess != null)
					{
						l_dbAccess.Destroy();
						l_dbAccess = null;
					}

				}
				catch (System.Exception e2)
				{
					CLog.Log.AddException(m_LogType, e2);
				}
			}
			return -1;
		}


		/// <summary>
		/// Stop the recording for a source Item(s).
		/// </summary>
		/// <param name="_sourceItems">A source Item(s).</param>
		public void KillStream(List<SourceCtrlSourceItem> _sourceItems)
		{
			try
			{
				// For each recorder item currently growing an asset item, loads that item and
				// gathers every asset item of its asset, so all of them are killed together.
				List<AssetItem> _lKiltedStreams = new List<AssetItem>();
				foreach (SourceCtrlSourceItem _sourceItem in _sourceItems)
				{
					// Items with AssetItemIDGrowing of 0 or below, or that are not recorders, are
					// skipped.
					if (_sourceItem.AssetItemIDGrowing.Value > 0 && _sourceItem.Type.Value == SourceItemType.RecorderSourceItem)
					{
						AssetItem _ai = new AssetItem();
						_ai.ID.Value = _sourceItem.AssetItemIDGrowing.Value;
						_ai.LoadFromDB(true);
						foreach (AssetItem _ai1 in getAssetItemFromAssetID(_ai.AssetID.Value))
						{
							// List.Contains uses AssetItem's Equals to filter duplicates when
							// several source items share an asset.
							if (!_lKiltedStreams.Contains(_ai1))
							{
								_lKiltedStreams.Add(_ai1);
							}
						}
					}
				}
				// Called even with an empty array; then nothing is cancelled and no thread starts.
				KillStream(_lKiltedStreams.ToArray());
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Destroy all customs object.
		/// </summary>
		public void Dispose()
		{
			try
			{
				// Stops monitoring of this instance before any teardown.
				MonitorManager.Instance.UnRegisterMe(this);

				// unlink all recorders with recorder controlers
				try
				{
					lock (s_Instances)
					{
						// s_Instances is a static registry of live controllers. Only removal of
						// the last one detaches the shared notifiers, disposes the polling and
						// AVSP clients and clears the path caches; instances that remain keep
						// using them.
						if (s_Instances.Contains(this))
						{
							s_Instances.Remove(this);
							if (s_Instances.Count == 0)
							{
								// s'il n'y a plus d'instance du SourceControler,
								// on désenregistre le client'AVSP et le client de
								// StatusPolling c'est à dire les objets de base
								// nécessaires au fonctionnement 
								IpClientChannelNotify.Event_DataReceived -= new EventHandler(Event_IpClientChannelNotify);
								IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
								s_StatusPollingClient.Dispose(true);
								s_StatusPollingClient = null;

								s_AVSP.Dispose();
								s_AVSP = null;
								// With the caches cleared, a later instance reloads paths from the
								// database.
								s_DirectoryIDPath.Clear();
								s_TargetHiIDPath.Clear();
								s_TargetLoIDPath.Clear();
							}
						}
					}
				}
				catch (System.Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}

				// on déréférencie les reécorder surveillés
				UnLink();

				// on désenregistre ce SourceControler des
				// évènements de StatusPolling et de l'AVSP
				StatusPollingClient.ipDirectorZalneVelChanged_LockUserID -= new EventHandler(StatusPollingClient_ipDirectorZalneVelChanged_LockUserID);
				StatusPollingClient.Cdm2EncoderPropertyChanged_EncStatus -= new EventHandler(StatusPollingClient_Cdm2EncoderPropertyChanged_EncStatus);
				StatusPollingClient.Cdm2ServerPropertyChanged_SrvStatus -= new EventHandler(StatusPollingClient_Cdm2ServerPropertyChanged_SrvStatus);
				StatusPollingClient.eRegisteredChannelsChanged -= new EventHandler(StatusPollingClient_eRegisteredChannelsChanged);
				StatusPollingClient.OCRecStatusProgressChanged -= new EventHandler(this.StatusPollingClientCydaRiaRecStatusProgressChanged);
				StatusPollingClient.OCRecStatusChanged -= new EventHandler(this.StatusPollingClientCydaRiaRecStatusChanged);
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		private void doBeginInvoke(Delegate _Delegate, params Object[] _Parameters)
		{
			try
			{
                // A null delegate is ignored, and scheduling errors are logged.
                if (_Delegate != null)
                {
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(_Delegate, _Parameters);
                }
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Restart a job.
		/// </summary>
		/// <param name="_targetJobHistoryID">The job to restart.</param>
		public static TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RestartJob(int _targetJobHistoryID)
		{
			// Refuses jobs that cannot be loaded or whose status is Started, Requested or
			// Succeeded. Otherwise it restarts through the job's ElementID, used as an asset item
			// ID.
			try
			{
				TargetHistoryJob _thj = new TargetHistoryJob();
				_thj.ID.Value = _targetJobHistoryID;
				if (!_thj.LoadFromDB(false))
				{
					CLog.Log.AddError(m_LogType, "Unable to fetch TargetHistoryJob with ID:" + _targetJobHistoryID.ToString());
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}

				if (_thj.Status.Value == TargetJobHistoryStatus.Started ||
					_thj.Status.Value == TargetJobHistoryStatus.Requested ||
					_thj.Status.Value == TargetJobHistoryStatus.Succeeded)
				{
					CLog.Log.AddError(m_LogType, string.Format("Cannot restart Job : {0} because status is {1}", _thj.ID.Value, _thj.Status.Value));
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}

				return RestartJobByAssetItem(_thj.ElementID.Value);
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Restart a job.
		/// </summary>
		/// <param name="_assetItemID">AssetItem.ID.</param>
		public static TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RestartJobByAssetItem(int _assetItemID)
		{
			try
			{
				// The asset item must load, or NOT_OK is returned without changes.
				AssetItem _ai = new AssetItem();
				_ai.ID.Value = _assetItemID;

				if (!_ai.LoadFromDB(false))
				{
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}

				return RestartJobByAssetItem(_ai);
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Restart the job.
		/// </summary>
		/// <param name="_assetItem">The asset item.</param>
		public static TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RestartJobByAssetItem(AssetItem _assetItem)
		{
			try
			{
				// For file asset items the existing output file is deleted first. The folder is
				// the target's Directory when a positive TargetID is set, otherwise the
				// directory's FullPath. For example, "D:\out" with file "clip1" gives
				// "D:\out\clip1".
				if (_assetItem.Type.Value == AssetItemType.AssetItemIP_File)
				{
					string _dirPath, _filename = "";
                    _dirPath = "";

					if (!_assetItem.TargetID.IsNull && (_assetItem.TargetID.Value > 0))
					{
						IpdDataObject.Target _t = new IpdDataObject.Target();
						_t.ID.Value = _assetItem.TargetID.Value;
						if (!_t.LoadFromDB(false))
						{
							return TorvoLinReturnCode.General.Default.NOT_OK;
						}
						_dirPath = _t.Directory.Value;
					}
					else if (!_assetItem.DirectoryID.IsNull && (_assetItem.DirectoryID.Value > 0))
					{
						IpdDataObject.Directory _d = new IpdDataObject.Directory();
						_d.ID.Value = _assetItem.DirectoryID.Value;
						if (!_d.LoadFromDB(false))
						{
							return TorvoLinReturnCode.General.Default.NOT_OK;
						}
						_dirPath = _d.FullPath.Value;
					}
					// When neither ID resolves a folder, no file is deleted, but the item is still
					// reset below.
					if (_dirPath != "")
					{
						if (!_dirPath.EndsWith(@"\")) _dirPath += @"\";
						_filename = string.Format("{0}{1}", _dirPath, _assetItem.Filename);
						if (RenlaNix.CPing.Ping.FileExist(_filename))
						{
							System.IO.File.Delete(_filename);
						}
					}
				}
				
				// Reset for a new run: the retry counter is nulled, the status set to Waiting and
				// the error flag cleared. The database update result decides between OK and
				// NOT_OK.
				_assetItem.RetryCounter.SetToNull();
				_assetItem.Status.Value = SQLStatus.Waiting;
				_assetItem.HasError.Value = AssetItemError.NoError;
				if (!_assetItem.UpdateInDB(true))
				{
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
				return TorvoLinReturnCode.General.Default.OK;
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Execute a command.
		/// </summary>
		/// <param name="_IDSession">The session initiator of the command.</param>
		/// <param name="_Command">The command to execute.</param>
		public void ExecuteCommand(int _IDSession, MonitoringManager.ICommand _Command) { }
		#endregion

		/// <summary>
		/// Runs on the thread started by KillStream, whose argument is the List&lt;int&gt; of asset
		/// item IDs.
		/// </summary>
		private void TreatmentAfterKill(object _assetitemID)
		{
			try
			{
				// Sleeps 15 seconds before reading DiffStatus; only items already marked Killed at
				// that point are deleted.
				Thread.Sleep(15000);
				CIpRemoteDb.CIpRemoteDb l_dbAccess = null;
				object value = null;
				List<int> _assetItemToTreat = new List<int>();
				try
				{
				    l_dbAccess = new CIpRemoteDb.CIpRemoteDb("TreatmentAfterKill", m_LogType);
					foreach (int assetitemID in (List<int>)_assetitemID)
					{
						if (l_dbAccess.Scalar(ref value, "SELECT DiffStatus FROM AssetItem WHERE ID=@1", assetitemID) == TorvoLinReturnCode.General.Default.OK)
						{
							// The value must be a boxed byte equal to Killed; any other type or
							// value skips the item.
							if ((value != null) && (value != DBNull.Value) && (value is byte) && ((byte)value == (byte)DiffStatus.Killed))
							{
								_assetItemToTreat.Add(assetitemID);
							}
						}
					}
					if (_assetItemToTreat.Count > 0)
					{
						// All Killed items are passed to DeleteClip in a single call.
						DeleteClip(_assetItemToTreat, false);
					}
				}
				catch (System.Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
				finally
				{
					try
					{
						if (l_dbAccess != null)
						{
							l_dbAccess.Destroy();
							l_dbAccess = null;
						}

					}
					catch (System.Exception e2)
					{
						CLog.Log.AddException(m_LogType, e2);
					}
				}
			}
			catch (System.Exception e)
			{
				// The outer catch keeps an exception from escaping the background thread, where an
				// unhandled exception would end the process.
				CLog.Log.AddException(m_LogType, e);
			}
		}
	}
}
