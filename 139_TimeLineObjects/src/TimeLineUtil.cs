/*
 * Static helpers for timeline work. They convert between track numbers and 16-bit track masks,
 * turn placeholder timecodes into zero timecodes, do float geometry on points and lines, and pack
 * values scaled by 100 into tag parameter byte arrays. The SetAudioConfig overloads all fill in
 * defaults and reach the eight-argument version, which builds a TimelineConfigArg, sends it, and
 * writes a per-channel IPDirector status through a CAVSP. Overloads without a CAVSP open and
 * dispose an IpdConnection themselves. Most methods log exceptions under m_LogType and return a
 * sentinel such as NaN, null, short.MaxValue, false or an empty mask instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using IpdDataObject;
using RenlaNix;
using CLog = Log.CLog;
using TorvoLinReturnCode;
using JalreDor;
using StatusPollingII;
using General = TorvoLinReturnCode.General;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace TimeLineObjects
{
	public class TimeLineUtil
	{
		public static bool AirEdit_IsTimeline = false;

		/// <summary>
		/// Log category used by every log call in this class, cast to CLog.LOG_TYPE.
		/// </summary>
		private static int m_LogType = 22;

		/// <summary>
		/// Pairs a record key with a destination file path, set either directly or through the
		/// two-argument constructor.
		/// </summary>
		public class ExportThreadParam
		{
			public int PK;

			public string DestinationFile;

			public ExportThreadParam()
			{
			}

			public ExportThreadParam(int _PK, string _DestinationFile)
			{
				PK = _PK;
				DestinationFile = _DestinationFile;
			}
		}

		/// <summary>
		/// Maps the all-dashes placeholder to a zero timecode of the same shape, keeping the last
		/// separator, so '--:--:--;--' becomes '00:00:00;00'; any other string, including null,
		/// comes back unchanged.
		/// </summary>
		public static string ReplaceNullTCString(string _tcString)
		{
			try
			{
				if (_tcString == "--:--:--:--")
				{
					return "00:00:00:00";
				}
				if (_tcString == "--:--:--;--")
				{
					return "00:00:00;00";
				}
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
			return _tcString;
		}

		/// <summary>
		/// Turns a zero-based track number into a single-bit mask, so track 3 gives 1 &lt;&lt; 3 =
		/// 8; the result is cut to 16 bits, so only tracks 0 to 15 get their own bit.
		/// </summary>
		public static ushort ToTracks(int _track)
		{
			return (ushort)(1 << _track);
		}

		/// <summary>
		/// ORs the bit of each listed track into one mask, so [0, 2] gives 1 | 4 = 5; duplicates
		/// set the same bit once, and an empty list gives 0, as does a null list through the catch.
		/// </summary>
		public static ushort ToTracks(List<int> _tracks)
		{
			ushort trackMask = 0;
			try
			{
				foreach (int _track in _tracks)
				{
					trackMask = (ushort)(trackMask | ToTracks(_track));
				}
			}
			catch
			{
			}
			return trackMask;
		}

		/// <summary>
		/// Inverse of ToTracks: it walks the mask from bit 0 upward and adds the position of each
		/// set bit, so 5 gives [0, 2] in ascending order and 0 gives an empty list.
		/// </summary>
		public static List<int> FromTracks(ushort _bitmask)
		{
			int track = 0;
			List<int> list = new List<int>();
			try
			{
				while (_bitmask != 0)
				{
					// ORing with 0xFFFE sets every bit but the lowest, so the result equals 0xFFFF
					// exactly when bit 0 is set.
					if ((_bitmask | 0xFFFE) == 0xFFFF)
					{
						list.Add(track);
					}
					_bitmask = (ushort)(_bitmask >> 1);
					track++;
				}
			}
			catch
			{
			}
			return list;
		}

		/// <summary>
		/// Euclidean distance, so (0,0) and (3,4) give 5.
		/// </summary>
		public static float DistancePoints(PointF p1, PointF p2)
		{
			try
			{
				float dx = Math.Abs(p1.X - p2.X);
				dx *= dx;
				float dy = Math.Abs(p1.Y - p2.Y);
				dy *= dy;
				float result = (float)Math.Sqrt(dx + dy);
				return result;
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
			return float.NaN;
		}

		/// <summary>
		/// Distance from p1 to the infinite line through pline1 and pline2, not to the segment: the
		/// law of cosines gives how far the perpendicular foot lies from pline2 toward pline1, the
		/// foot is placed from that, and its distance to p1 is returned.
		/// </summary>
		public static float DistancePointLine(PointF p1, PointF pline1, PointF pline2)
		{
			try
			{
				float x1 = pline1.X;
				float x2 = pline2.X;
				float px = p1.X;
				float y1 = pline1.Y;
				float y2 = pline2.Y;
				float py = p1.Y;
				float lineLength = (float)Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
				float distanceToStart = (float)Math.Sqrt((x1 - px) * (x1 - px) + (y1 - py) * (y1 - py));
				float distanceToEnd = (float)Math.Sqrt((x2 - px) * (x2 - px) + (y2 - py) * (y2 - py));
				// Example: line (0,0)-(4,0) and point (6,1) give lineLength 4, distanceToStart √37
				// and distanceToEnd √5, so projection is (16 + 5 − 37) / 8 = −2; the foot lands at
				// (6,0), past pline2, and the distance is 1.
				float projection = (lineLength * lineLength + distanceToEnd * distanceToEnd - distanceToStart * distanceToStart) / (2f * lineLength);
				float footX = x2 + (x1 - x2) * projection / lineLength;
				float footY = y2 + (y1 - y2) * projection / lineLength;
				float distance = (float)Math.Sqrt((footX - px) * (footX - px) + (footY - py) * (footY - py));
				return distance;
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
			return float.NaN;
		}

		/// <summary>
		/// True when p1 lies inside or on the circle that has the segment as its diameter, centered
		/// at the midpoint with half the segment length as radius; for (0,0)-(4,0), (2,2) is on the
		/// circle and gives true, while (6,1) gives false.
		/// </summary>
		public static bool IsPointWithinBoundingCircle(PointF p1, PointF pline1, PointF pline2)
		{
			try
			{
				PointF center = new PointF((pline1.X + pline2.X) / 2f, (pline1.Y + pline2.Y) / 2f);
				float radius = (float)Math.Sqrt(Math.Pow(pline2.X - pline1.X, 2.0) + Math.Pow(pline2.Y - pline1.Y, 2.0)) / 2f;
				float distance = (float)Math.Sqrt(Math.Pow(center.X - p1.X, 2.0) + Math.Pow(center.Y - p1.Y, 2.0));
				return distance <= radius;
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
			return false;
		}

		/// <summary>
		/// Scales by 100 and rounds to a short before packing, so 1.5 becomes 150; values beyond
		/// about ±327.67 make Convert.ToInt16 throw, which is logged and yields null.
		/// </summary>
		public static byte[] FloatToByteParam(float _value)
		{
			try
			{
				return ShortToByteParam(Convert.ToInt16(_value * 100f));
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
			return null;
		}

		/// <summary>
		/// Repeats the two bytes of the value across a TAG_MAX_PARAM_SIZE array, so every two-byte
		/// slot read by ByteParamToShort or ByteParamToFloat holds the same value whatever the
		/// _mono index.
		/// </summary>
		public static byte[] ShortToByteParam(short _value)
		{
			try
			{
				byte[] tagParams = new byte[(int)TimelineTag.TAG_MAX_PARAM_SIZE];
				byte[] valueBytes = CConvert.Converter.Int16ToByteArray(_value);
				for (int index = 0; index < tagParams.Length; index++)
				{
					tagParams[index] = valueBytes[index % 2];
				}
				return tagParams;
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
			return null;
		}

		/// <summary>
		/// Reads the two-byte slot that starts at _mono * 2 and divides by 100, undoing
		/// FloatToByteParam, so a slot holding 150 gives 1.5; a start past the array gives NaN, as
		/// do a null array and a missing second byte through the catch.
		/// </summary>
		public static float ByteParamToFloat(byte[] _param, int _mono)
		{
			try
			{
				int paramIndex = _mono * 2;
				if (paramIndex < _param.Length)
				{
					CConvert converter = CConvert.Converter;
					return converter.ByteArrayToInt16(new byte[2]
					{
						_param[paramIndex],
						_param[paramIndex + 1]
					}) / 100f;
				}
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
			return float.NaN;
		}

		/// <summary>
		/// Reads the same slot as ByteParamToFloat without scaling, and returns short.MaxValue when
		/// the slot is out of range or reading fails.
		/// </summary>
		public static short ByteParamToShort(byte[] _param, int _mono)
		{
			try
			{
				int paramIndex = _mono * 2;
				if (paramIndex < _param.Length)
				{
					return CConvert.Converter.ByteArrayToInt16(new byte[2]
					{
						_param[paramIndex],
						_param[paramIndex + 1]
					});
				}
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
			return short.MaxValue;
		}

		/// <summary>
		/// Opens its own IpdConnection for this call and disposes it in finally, even when
		/// configuring throws; _fromDBExplorer is passed on in the _fromIpEdit position, with audio
		/// on PGM1 off.
		/// </summary>
		public static void SetAudioConfig(int _serialNumber, int _channelIndex, Timeline _timeline, bool _fromDBExplorer)
		{
			IpdConnection.IpdConnection ipdConnection = null;
			try
			{
				ipdConnection = new IpdConnection.IpdConnection("SetAudioConfig", (CLog.LOG_TYPE)m_LogType);
				SetAudioConfig(_serialNumber, _channelIndex, _timeline, _fromDBExplorer, false, ipdConnection.pAVSP);
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
			finally
			{
				if (ipdConnection != null)
				{
					ipdConnection.Dispose();
					ipdConnection = null;
				}
			}
		}

		public static void SetAudioConfig(int _serialNumber, int _channelIndex, Timeline _timeline)
		{
			IpdConnection.IpdConnection ipdConnection = null;
			try
			{
				ipdConnection = new IpdConnection.IpdConnection("SetAudioConfig", (CLog.LOG_TYPE)m_LogType);
				SetAudioConfig(_serialNumber, _channelIndex, _timeline, ipdConnection.pAVSP);
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
			finally
			{
				if (ipdConnection != null)
				{
					ipdConnection.Dispose();
					ipdConnection = null;
				}
			}
		}

		/// <summary>
		/// Every overload from here down only fills in defaults before the eight-argument version:
		/// false for missing flags, _play true only through SetAudioConfigAndPlay, and _IsAirEdit
		/// always false.
		/// </summary>
		public static void SetAudioConfig(int _serialNumber, int _channelIndex, Timeline _timeline, CAVSP.CAVSP _avsp)
		{
			try
			{
				SetAudioConfig(_serialNumber, _channelIndex, _timeline, false, false, _avsp);
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
		}

		public static void SetAudioConfig(int _serialNumber, int _channelIndex, Timeline _timeline, bool _fromIpEdit, CAVSP.CAVSP _avsp)
		{
			SetAudioConfig(_serialNumber, _channelIndex, _timeline, _fromIpEdit, false, _avsp);
		}

		/// <summary>
		/// Playback starts only in the branch with a non-null timeline; with a null timeline _play
		/// has no effect.
		/// </summary>
		public static void SetAudioConfigAndPlay(int _serialNumber, int _channelIndex, Timeline _timeline, bool _fromIpEdit, CAVSP.CAVSP _avsp)
		{
			SetAudioConfig(_serialNumber, _channelIndex, _timeline, _fromIpEdit, false, _avsp, _play: true);
		}

		public static void SetAudioConfig(int _serialNumber, int _channelIndex, Timeline _timeline, bool _fromIpEdit, bool _audioOnPGM1, CAVSP.CAVSP _avsp)
		{
			SetAudioConfig(_serialNumber, _channelIndex, _timeline, _fromIpEdit, _audioOnPGM1, _avsp, _play: false);
		}

		public static void SetAudioConfig(int _serialNumber, int _channelIndex, Timeline _timeline, bool _fromIpEdit, bool _audioOnPGM1, CAVSP.CAVSP _avsp, bool _play)
		{
			SetAudioConfig(_serialNumber, _channelIndex, _timeline, _fromIpEdit, _audioOnPGM1, _avsp, _play, _IsAirEdit: false);
		}

		/// <summary>
		/// Builds one TimelineConfigArg for the channel, sends it, and then writes the
		/// IsConfigSetted flag for that channel's bit. A null timeline gives a default
		/// configuration and writes the flag as false. A real timeline copies its audio
		/// configuration, track count and number, and writes the flag as true. Errors are logged,
		/// not thrown.
		/// </summary>
		public static void SetAudioConfig(int _serialNumber, int _channelIndex, Timeline _timeline, bool _fromIpEdit, bool _audioOnPGM1, CAVSP.CAVSP _avsp, bool _play, bool _IsAirEdit)
		{
			try
			{
				TimelineConfigArg timelineConfigArg = new TimelineConfigArg();
				IPDirectorZalneVel iPDirectorZalneVel = new IPDirectorZalneVel();
				timelineConfigArg.TLVersion.Value = 1;
				uint num = 0u;
				LsmSerialNum lsmSerialNum = new LsmSerialNum(_serialNumber);
				// With no timeline, mode is 3 when both _fromIpEdit and _audioOnPGM1 are set, 1
				// when only _fromIpEdit is set, and 4 otherwise.
				if (_timeline == null)
				{
					timelineConfigArg.ConfigAudio.Value = 5;
					if (_fromIpEdit)
					{
						if (_audioOnPGM1)
						{
							timelineConfigArg.Mode.Value = 3;
						}
						else
						{
							timelineConfigArg.Mode.Value = 1;
						}
					}
					else
					{
						timelineConfigArg.Mode.Value = 4;
					}
					timelineConfigArg.BitmapCmdPlayer.Value = (short)ToTracks(_channelIndex);
					timelineConfigArg.BaseIdLsm.Value = 610;
					timelineConfigArg.BaseCamera.Value = Convert.ToByte('A');
					timelineConfigArg.BaseNumMachine.Value = 0;
					timelineConfigArg.GuardBand.Value = UserManager.CUserManager.UserSetting.Clip_GuardBands.ToIRQ();
					// ToTracks gives 2 for channel 1; that mask is replaced by 1, so channels 0
					// and 1 both command the first player bit.
					if (timelineConfigArg.BitmapCmdPlayer.Value == 2)
					{
						timelineConfigArg.BitmapCmdPlayer.Value = 1;
					}
					iPDirectorZalneVel.IsConfigSetted.Value = false;
				}
				else
				{
					IPDirectorZalneVels ipDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels((uint)_serialNumber);
					// Returns at once when status polling has nothing for this serial number or
					// already reports the channel configured, so a timeline is sent only while the
					// flag, which the null-timeline branch writes as false, reads as not set.
					if (ipDirectorZalneVels == null || ipDirectorZalneVels.IPDirecorZalneVelList[_channelIndex].Value.IsConfigSetted == true)
					{
						return;
					}
					timelineConfigArg.ConfigAudio.Value = _timeline.AudioConfiguration.Value;
					timelineConfigArg.Mode.Value = 2;
					timelineConfigArg.NumberOfTracks.Value = (ushort)_timeline.NumberOfTracks.Value;
					timelineConfigArg.NumTimeline.Value = (byte)_timeline.LsmTimeLineNum.Value;
					timelineConfigArg.BitmapCmdPlayer.Value = (short)ToTracks(_channelIndex);
					timelineConfigArg.BaseIdLsm.Value = 610;
					timelineConfigArg.BaseCamera.Value = Convert.ToByte('A');
					timelineConfigArg.BaseNumMachine.Value = 0;
					timelineConfigArg.GuardBand.Value = UserManager.CUserManager.UserSetting.Clip_GuardBands.ToIRQ();
					timelineConfigArg.BrowseMode.Value = (byte)UserManager.CUserManager.UserSetting.Timeline_GrowingClipDisplayType;
					// Numerator and denominator of 100/100 give a play speed ratio of 1.
					if (_play)
					{
						timelineConfigArg.Play.Value = true;
						timelineConfigArg.PlaySpeedN.Value = 100;
						timelineConfigArg.PlaySpeedD.Value = 100;
					}
					iPDirectorZalneVel.IsConfigSetted.Value = true;
				}
				// The black-screen preview flag is 1 only for the timeline mode 2 together with
				// the matching user setting.
				if (UserManager.CUserManager.UserSetting.Timeline_VideoPreviewDisplayType == Settings.CSettingList.TimelineVideoPreviewDisplayType.VIDEO_PREVIEW_NO_BLACK_SCREEN && timelineConfigArg.Mode.Value == 2)
				{
					timelineConfigArg.PrvWithBlackScreen.Value = 1;
				}
				else
				{
					timelineConfigArg.PrvWithBlackScreen.Value = 0;
				}
				byte nbPlayer = 0;
				// Only channel 2 selects player number 1; every other channel uses 0.
				if (_channelIndex == 2)
				{
					nbPlayer = 1;
				}
				uint _numMachine = 0u;
				// Both branches leave player channel 0 and editor channel 2.
				if (_IsAirEdit)
				{
					timelineConfigArg.PlayerChannel.Value = 0;
					timelineConfigArg.EditorChannel.Value = 2;
				}
				else
				{
					timelineConfigArg.PlayerChannel.Value = 255;
					timelineConfigArg.EditorChannel.Value = 255;
					timelineConfigArg.PlayerChannel.Value = 0;
					timelineConfigArg.EditorChannel.Value = 2;
				}
				// Nothing is sent unless the managing synchro DB number is found; the timeline
				// configuration goes first, then the status write with mask 1 << _channelIndex.
				if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_serialNumber, out _numMachine))
				{
					_avsp.IpClientTimeLineCommand.SetTimelineConfig(_numMachine, 4, true, lsmSerialNum, nbPlayer, timelineConfigArg, UserManager.CUserManager.UserManager.UserID, out num);
					ushort mask = Convert.ToUInt16(1 << _channelIndex);
					_avsp.MulticamSystemCommand.SetIPDirectorZalneVel(_avsp.GetMachineIDFromSerialNumber(_serialNumber), 1, mask, iPDirectorZalneVel, out num);
				}
				else
				{
					CLog.Log.AddError((CLog.LOG_TYPE)m_LogType, "setConfig Error while GetNumRoutageSynchroDBManagingThisLsm");
				}
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
		}

		/// <summary>
		/// Looks up which synchro DB manages the storage with this serial number (resource type 1).
		/// It returns true whenever the query succeeds, even with no row, and then gives
		/// uint.MaxValue. A bad connection status, a query error or an exception returns false with
		/// uint.MaxValue.
		/// </summary>
		public static bool GetNumRoutageSynchroDBManagingThisLsm(int _LsmSerialNum, out uint _numRoutageSynchroDB)
		{
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			bool result = false;
			_numRoutageSynchroDB = uint.MaxValue;
			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetNumRoutageSynchroDBManagingThisLsm", (CLog.LOG_TYPE)m_LogType);
				object scalarValue = null;
				if (!result)
				{
					if (ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.OK)
					{
						string query = "SELECT TOP 1 SynchroManaging FROM RessourceManagement WHERE RessourceID=(SELECT ID FROM  Storage WHERE SerialNumber = @1) AND RessourceType=@2";
						TorvoLinReturnDefinition.TorvoLinCode torvoLinCode = ipRemoteDb.Scalar(ref scalarValue, query, new object[2] { _LsmSerialNum, 1 });
						if (torvoLinCode == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
						{
							if (scalarValue != null && scalarValue != DBNull.Value)
							{
								// The scalar must be a boxed int; any other type throws, is
								// logged, and the method returns false with the out value still
								// uint.MaxValue.
								_numRoutageSynchroDB = (uint)(int)scalarValue;
							}
							else
							{
								_numRoutageSynchroDB = uint.MaxValue;
							}
							result = true;
						}
						else
						{
							result = false;
							CLog.Log.AddError((CLog.LOG_TYPE)m_LogType, "GetNumRoutageSynchroDBManagingThisLsm - Error in aIpRemoteDb.FreeScalar - Error : " + torvoLinCode.ToString());
						}
					}
					else
					{
						result = false;
					}
				}
				if (!result)
				{
					_numRoutageSynchroDB = uint.MaxValue;
				}
			}
			catch (Exception exception)
			{
				CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception);
			}
			finally
			{
				// Cleanup has its own try, so a failing Destroy is logged without changing the
				// returned result.
				try
				{
					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception exception2)
				{
					CLog.Log.AddException((CLog.LOG_TYPE)m_LogType, exception2);
				}
			}
			return result;
		}
	}
}
