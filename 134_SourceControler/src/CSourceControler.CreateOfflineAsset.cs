/*
 * Builds offline assets from a list of clips through a family of overloads that each fill in
 * defaults and pass everything on to one full sCreateOfflineAsset overload that takes an explicit
 * video-format byte. Instance overloads act only while m_IsLinkedToSource is set, and they take
 * the video format from the first entry of m_LinkedRecorders. Static overloads take it from the
 * first clip's TCIn timecode and fall back to PAL. The overloads differ in whether they carry
 * existing asset IDs, a group GUID, a gang flag and a keep-group-GUID flag. Each one logs any
 * exception under m_LogType and returns an empty list, so callers never see a throw. A private
 * helper counts matching online source items for a serial number and turns that count into a
 * low-bit recorder mask.
 */
using CLog = Log.CLog;
using System;
using System.Data.SqlClient;

using RenlaNix;
using Log;

namespace SourceControler
{
	public partial class CSourceControler : MonitoringManager.IMonitorable 
	{
		#region Privates
		/// <summary>
		/// Opens its own CIpRemoteDb and counts online SourceItem rows of Type 2 whose LsmSerialNum
		/// matches _SerialNum and also appears as a Storage.SerialNumber. It returns a mask with
		/// one low bit set per counted item. Every failure path returns 0x0000, whether the status
		/// is bad, the select fails, no row comes back or an exception is thrown.
		/// </summary>
		private ushort GetRecorderMask(int _SerialNum)
		{
			// Starts at zero so that any path that never reaches the switch still returns "no
			// recorders".
			ushort	_Mask = 0x0000;
			CIpRemoteDb.CIpRemoteDb	_RemoteDb = null;
			SqlDataReader	_SqlReader = null;
			int _ItemsCount = 0;

			try
			{
				// The first argument labels this connection as GetRecorderMask. The query runs
				// only when Status equals 1; any other status skips straight to cleanup and
				// returns 0x0000.
				_RemoteDb = new CIpRemoteDb.CIpRemoteDb("GetRecorderMask", m_LogType);
				if (_RemoteDb.Status == 1)
				{
					// Because of GROUP BY, a serial number with no matching items produces no
					// result row at all rather than a row holding 0. The Read below then returns
					// false and _ItemsCount stays 0.
					string	_Query = "SELECT count (Num) FROM SourceItem, Storage WHERE SourceItem.LsmSerialNum=@1 AND SourceItem.Type=@2 AND SourceItem.Online=@3 AND SourceItem.LsmSerialNum = Storage.SerialNumber GROUP BY Storage.SerialNumber";

					// Parameters bind in order: @1 is the serial number, @2 is the literal type 2,
					// and @3 is the Online status. Any return code other than OK leaves the mask
					// at zero.
					if (_RemoteDb.Select(ref _SqlReader, _Query, new object[] { _SerialNum, 2, CIPRemoteConstants.OnlineStatus.Online }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
					{
						// Only the first row is read. Since the WHERE clause fixes a single serial
						// number, the grouping can produce at most one row.
						if (_SqlReader.Read())
							_ItemsCount = _SqlReader.GetInt32(0);

						// The reader is closed and nulled here, so the finally block sees null and
						// does not close it a second time.
						_SqlReader.Close();
						_SqlReader = null;
						// A count of n sets the lowest n bits. For example, 3 items give 0x0007
						// (binary 0111) and 6 give 0x003F. A count above 6, or any value not
						// listed, matches no case and leaves the mask at 0x0000.
						switch (_ItemsCount)
						{
							case 0 : _Mask = 0x0000; break;	// 0 0000
							case 1 : _Mask = 0x0001; break;	// 0 0001
							case 2 : _Mask = 0x0003; break;	// 0 0011
							case 3 : _Mask = 0x0007; break;	// 0 0111
							case 4 : _Mask = 0x000F; break;	// 0 1111
							case 5 : _Mask = 0x001F; break;	// 1 1111
							case 6 : _Mask = 0x003F; break;	// 11 1111
						}
					}
				}
			}
			catch (Exception _e)
			{
				// The exception is logged and swallowed. The method still runs the finally block
				// and returns whatever _Mask holds, which is zero unless the switch already ran.
				CLog.Log.AddException(m_LogType, _e);
			}
			finally
			{
				// Cleanup has its own try, so an error from Close or Destroy is logged instead of
				// escaping from the finally block and replacing the result.
				try
				{
					// This is non-null only when an exception was thrown after Select filled the
					// reader but before the normal close above.
					if (_SqlReader != null)
					{
						_SqlReader.Close();
						_SqlReader = null;
					}
					
					if (_RemoteDb != null)
					{
						// Destroy runs on every path where the constructor succeeded, including
						// after a caught exception, so the remote connection is released exactly
						// once.
						_RemoteDb.Destroy();
						_RemoteDb = null;
					}
				}
				catch (Exception _e)
				{
					CLog.Log.AddException(m_LogType, _e);
				}
			}
			return _Mask;
		}
		#endregion

		#region Publics Methods
		/// <summary>
		/// This is the shortest instance entry point. It looks up the current user's
		/// Autoname_Assets setting and forwards it as _autoNameAsset, which in turn forwards with
		/// _gangAll false.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				// Defaults to false, so this value is what gets passed on if GetUserSetting leaves
				// the ref argument untouched.
				bool		_autoNameAsset = false;

				UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.Autoname_Assets, ref _autoNameAsset);
				return CreateOfflineAsset(_cliplist, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _MakeClipSource, _autoNameAsset);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				// Reached if the settings lookup throws. The forwarded overloads catch their own
				// exceptions, so anything they raise does not reach this point.
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Adds nothing but a default: _gangAll is fixed to false.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, CIPRemoteConstants.MakeClipSource _MakeClipSource, bool _autoNameAsset)
		{
			return CreateOfflineAsset(_cliplist, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _MakeClipSource, _autoNameAsset, false);
		}

		/// <summary>
		/// This is the instance overload that carries the auto-name and gang flags. It uses no
		/// asset IDs (null), an empty group GUID, and false for both the gang-calculation and
		/// keep-group-GUID flags.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, CIPRemoteConstants.MakeClipSource _MakeClipSource, bool _autoNameAsset, bool _gangAll)
		{
			try
			{
				// When the controller is not linked to a source, nothing is created and an empty
				// list comes back, without logging.
				if (m_IsLinkedToSource)
				{
					// The video format comes from the first linked recorder; if m_LinkedRecorders
					// is empty the indexer throws and the catch below returns an empty list.
					// _autoNameAsset and _gangAll go in the two slots after _MakeClipSource, and
					// the last flag is false. The static overload at 160 fills the same positions
					// differently.
					return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, "", m_LinkedRecorders[0].GetVideoFormat(),
								   false, false, _MakeClipSource, _autoNameAsset, _gangAll, false);
				}
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}


		/// <summary>
		/// Same as the short instance form, but the caller supplies GroupGuidStartAtTheSameTime. It
		/// uses the shorter full overload, which takes no auto-name or gang arguments.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, m_LinkedRecorders[0].GetVideoFormat(),
								   false, false, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Static counterpart of the previous method. It has no controller state, so the video
		/// format comes from the clip list instead of a linked recorder.
		/// </summary>
		static	public	System.Collections.Generic.List<int>	sCreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				// Example: with an empty list, or with a first clip whose TCIn is null, the byte
				// stays PAL. Otherwise it becomes the first clip's TCIn.Value.VideoFormat, and
				// later clips are never inspected.
				byte	_videoFormat = (byte)CIPRemoteConstants.VideoFormat.PAL;
				// The two ifs have no braces, so the assignment runs only when both hold. A null
				// _cliplist throws here and is turned into an empty list by the catch.
				if (_cliplist.Count > 0)
				if (_cliplist[0].TCIn.IsNull == false)
					_videoFormat = (byte)_cliplist[0].TCIn.Value.VideoFormat;

				return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, _videoFormat,
								   false, false, _MakeClipSource);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Static overload with the ingest auto-name flag. It forwards with _gangAll fixed to
		/// false.
		/// </summary>
		static	public	System.Collections.Generic.List<int>	sCreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, CIPRemoteConstants.MakeClipSource _MakeClipSource, bool _AutoNameFromIngest)
		{
			return sCreateOfflineAsset(_cliplist, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, _MakeClipSource, _AutoNameFromIngest, false);
		}
		
		/// <summary>
		/// This is the static overload that reaches the longest full overload. It derives the video
		/// format from the first clip exactly as in the overloads above.
		/// </summary>
		static	public	System.Collections.Generic.List<int>	sCreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, CIPRemoteConstants.MakeClipSource _MakeClipSource, bool _AutoNameFromIngest, bool _gangAll)
		{
			try
			{
				byte	_videoFormat = (byte)CIPRemoteConstants.VideoFormat.PAL;
				if (_cliplist.Count > 0)
				if (_cliplist[0].TCIn.IsNull == false)
					_videoFormat = (byte)_cliplist[0].TCIn.Value.VideoFormat;

				// The slot after _MakeClipSource gets false, and _AutoNameFromIngest goes in the
				// final slot. This is the opposite of the instance path at 105, which puts
				// _autoNameAsset in the earlier slot and false in the final one.
				return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, _videoFormat,
								   false, false, _MakeClipSource, false, _gangAll, _AutoNameFromIngest);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Instance overload that passes the caller's AssetID list through instead of null. It uses
		/// an empty group GUID and false for both the gang and keep-group-GUID flags.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<int> AssetID, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, "", m_LinkedRecorders[0].GetVideoFormat(),
								   false, false, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Like 179, but the caller supplies the group GUID as well as the asset IDs.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<int> AssetID, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, m_LinkedRecorders[0].GetVideoFormat(),
								   false, false, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Static form of 196. It takes the video format from the first clip's TCIn, falling back
		/// to PAL, and passes AssetID through unchanged.
		/// </summary>
		static	public	System.Collections.Generic.List<int>	sCreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<int> AssetID, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				byte	_videoFormat = (byte)CIPRemoteConstants.VideoFormat.PAL;
				if (_cliplist.Count > 0)
				if (_cliplist[0].TCIn.IsNull == false)
					_videoFormat = (byte)_cliplist[0].TCIn.Value.VideoFormat;


				return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, _videoFormat,
								   false, false, _MakeClipSource);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Instance overload that lets the caller set _DoNotCalculatedGang, which lands in the flag
		/// slot right after the video format. Asset IDs are null and the group GUID is empty.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, bool _DoNotCalculatedGang, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, "", m_LinkedRecorders[0].GetVideoFormat(),
								   _DoNotCalculatedGang, false, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Like 233, with a caller-supplied group GUID.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, bool _DoNotCalculatedGang, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, m_LinkedRecorders[0].GetVideoFormat(),
								   _DoNotCalculatedGang, false, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Static form of 250. The video format comes from the clip list, and _DoNotCalculatedGang
		/// is passed straight through.
		/// </summary>
		static	public	System.Collections.Generic.List<int>	sCreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, bool _DoNotCalculatedGang, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				byte	_videoFormat = (byte)CIPRemoteConstants.VideoFormat.PAL;
				if (_cliplist.Count > 0)
				if (_cliplist[0].TCIn.IsNull == false)
					_videoFormat = (byte)_cliplist[0].TCIn.Value.VideoFormat;

				return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, _videoFormat,
								   _DoNotCalculatedGang, false, _MakeClipSource);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Instance overload that combines existing asset IDs with the _DoNotCalculatedGang flag.
		/// The group GUID is empty and keep-group-GUID is false.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<int> AssetID, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, bool _DoNotCalculatedGang, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, "", m_LinkedRecorders[0].GetVideoFormat(),
								   _DoNotCalculatedGang, false, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Like 286, with a caller-supplied group GUID; this covers AssetID, GUID and gang flag
		/// together on the instance side.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<int> AssetID, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, bool _DoNotCalculatedGang, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, m_LinkedRecorders[0].GetVideoFormat(),
								   _DoNotCalculatedGang, false, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Static form of 303. The clip-derived video format replaces the linked recorder's, and
		/// every other argument goes through unchanged.
		/// </summary>
		static	public	System.Collections.Generic.List<int>	sCreateOfflineAsset(System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<int> AssetID, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, bool _DoNotCalculatedGang, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				byte	_videoFormat = (byte)CIPRemoteConstants.VideoFormat.PAL;
				if (_cliplist.Count > 0)
				if (_cliplist[0].TCIn.IsNull == false)
					_videoFormat = (byte)_cliplist[0].TCIn.Value.VideoFormat;

				return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, _videoFormat,
								   _DoNotCalculatedGang, false, _MakeClipSource);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// The leading bool puts these overloads in a separate group. _KeepGroupGuid goes to the
		/// second flag slot after the video format, while the gang flag stays false. Asset IDs are
		/// null and the group GUID is empty.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(bool _KeepGroupGuid, System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, "", m_LinkedRecorders[0].GetVideoFormat(),
								   false, _KeepGroupGuid, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Like 339, with a caller-supplied group GUID.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(bool _KeepGroupGuid, System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, m_LinkedRecorders[0].GetVideoFormat(),
								   false, _KeepGroupGuid, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Static form of 356. _KeepGroupGuid is the first parameter here as well, which keeps its
		/// signature distinct from the static overload at 136.
		/// </summary>
		static	public	System.Collections.Generic.List<int>	sCreateOfflineAsset(bool _KeepGroupGuid, System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				byte	_videoFormat = (byte)CIPRemoteConstants.VideoFormat.PAL;
				if (_cliplist.Count > 0)
				if (_cliplist[0].TCIn.IsNull == false)
					_videoFormat = (byte)_cliplist[0].TCIn.Value.VideoFormat;

				return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, _videoFormat,
								   false, _KeepGroupGuid, _MakeClipSource);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}
				
		
		/// <summary>
		/// Instance overload combining _KeepGroupGuid with existing asset IDs. The group GUID is
		/// empty and the gang flag is false.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(bool _KeepGroupGuid, System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<int> AssetID, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, "", m_LinkedRecorders[0].GetVideoFormat(),
								   false, _KeepGroupGuid, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Like 393, with a caller-supplied group GUID.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(bool _KeepGroupGuid, System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<int> AssetID, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, m_LinkedRecorders[0].GetVideoFormat(),
								   false, _KeepGroupGuid, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Static form of 410. The video format is taken from the first clip, or PAL if it cannot
		/// be taken from there.
		/// </summary>
		static	public	System.Collections.Generic.List<int>	sCreateOfflineAsset(bool _KeepGroupGuid, System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<int> AssetID, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				byte	_videoFormat = (byte)CIPRemoteConstants.VideoFormat.PAL;
				if (_cliplist.Count > 0)
				if (_cliplist[0].TCIn.IsNull == false)
					_videoFormat = (byte)_cliplist[0].TCIn.Value.VideoFormat;

				return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, _videoFormat,
								   false, _KeepGroupGuid, _MakeClipSource);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Instance overload that sets both flags: _DoNotCalculatedGang goes to the first flag slot
		/// and _KeepGroupGuid to the second. Asset IDs are null and the group GUID is empty.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(bool _KeepGroupGuid, System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, bool _DoNotCalculatedGang, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, "", m_LinkedRecorders[0].GetVideoFormat(),
								   _DoNotCalculatedGang, _KeepGroupGuid, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}
		/// <summary>
		/// Like 446, with a caller-supplied group GUID. Both flags keep the same slot order.
		/// </summary>
		public	System.Collections.Generic.List<int>	CreateOfflineAsset(bool _KeepGroupGuid, System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, bool _DoNotCalculatedGang, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				if (m_IsLinkedToSource)
					return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, m_LinkedRecorders[0].GetVideoFormat(),
								   _DoNotCalculatedGang, _KeepGroupGuid, _MakeClipSource);
				else
					return new System.Collections.Generic.List<int>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}

		/// <summary>
		/// Static form of 462 and the last of the overloads. It derives the video format from the
		/// clip list and passes both flags through, with asset IDs set to null.
		/// </summary>
		static	public	System.Collections.Generic.List<int>	sCreateOfflineAsset(bool _KeepGroupGuid, System.Collections.Generic.List<IpdDataObject.Clip> _cliplist, System.Collections.Generic.List<IpdDataObject.SourceCtrlSourceItem> _selectedsourceitem, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string GroupGuidStartAtTheSameTime, bool _DoNotCalculatedGang, CIPRemoteConstants.MakeClipSource _MakeClipSource)
		{
			try
			{
				byte	_videoFormat = (byte)CIPRemoteConstants.VideoFormat.PAL;
				if (_cliplist.Count > 0)
				if (_cliplist[0].TCIn.IsNull == false)
					_videoFormat = (byte)_cliplist[0].TCIn.Value.VideoFormat;

				return sCreateOfflineAsset(_cliplist, null, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, _videoFormat,
								   _DoNotCalculatedGang, _KeepGroupGuid, _MakeClipSource);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return new System.Collections.Generic.List<int>();
			}
		}
		#endregion

	}
}
