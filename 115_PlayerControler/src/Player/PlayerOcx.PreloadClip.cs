/*
 * Loads clips into the OCX-based player. It resolves what to play (an asset item ID, a media item,
 * or a seven-character LSM ID string) against the database. It then builds a batch of
 * CommandToSend objects (open, goto, clip in/out) and hands it to EnqeueCommand instead of calling
 * the player control directly. The ten-argument PreloadClipOnAssetItem does the work, and the
 * shorter overloads, PreloadMediaItem and PreLoadClipOnLsmID all funnel into it. It shares state
 * with the rest of the partial class (m_LoadManagement playlist-element IDs, m_TCIn/m_TCOut,
 * m_OldAssetItemID, m_IsLive), which later calls compare against. Exceptions are logged and not
 * rethrown, so callers learn of failure only through PreLoadClipOnLsmID's boolean.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using IpdDataObject;
using IpdUtilities;
using LicenceMgr;
using Log;
using PlaylistControler;
using CIpRemoteDb;
using CIpRemoteCom;
using MagicManager;
using IpdSPWrapper;
using ShuttlePro;
using MMEPlayerWrapper;
using VideoPanel;
using CIpDbParamManager;

namespace PlayerControler.Player
{
  internal partial class PlayerOCX : PlayerBase, ShuttlePro.IShuttleProCommandHandler, MonitoringManager.IMonitorable, RemoteBInterface.IRemoteBCommandHandler
	{
		// <summary>
		// Positionnement du lecteur sur un champ de l'AssetItem courant.
		// </summary>
		public override void PreloadClip(IpdDataObject.IDLSMEx _IdLSM, uint _field, byte _borneType, uint _borneIn, uint _borneOut, byte _loopType, byte _Play, bool _VerifyOnAir, bool _ResetInOutSetByUser)
		{
			try
			{
				// Commands are collected here and queued in one EnqeueCommand call at the end, so
				// the goto is queued only after any Play call below has been issued.
				List<CommandToSend> v_Commands = new List<CommandToSend>();

				// The limits are cleared with zeros before any repositioning, even when no asset
				// item is loaded.
				SetLimit(0, 0, 0);
				// Positioning is queued only when an asset item is loaded (ID above zero). Asset
				// items, or items with a non-zero LsmID, are positioned by the timecode FieldToTc
				// computes from _field. Others pass the raw field number with the fixed kind value
				// 2.
				if(m_LoadManagement.CurrentAssetItem.ID.Value > 0)
				{
					//si lo est arretť alors on force le shuttle a 0 pour rester synchro
					if(_Play == 0 && InfoPlayer.SpeedN != 0)
					{
						Play(0, 600, true, false);
					}

					//Positionnement du timecode de lecture
					//en fonction du type d'assetitem
					if(m_LoadManagement.CurrentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.Asset
						||   m_LoadManagement.CurrentAssetItem.LsmID.Value != 0)
					{
						// on positionne avec le timecode
						// Goto  TC
						//
						v_Commands.Add( new CommandToSend(CommandToSend.CommandType.GotoTC
							, new DelegateInt32UInt64UInt32(m_PlayerOCX.FetchtoTimeCode)
							, new object[] { FieldToTc(_field).ToUInt64ForOCX(), GetTimeCodeKind((RenlaNix.CIPRemoteConstants.TC_PRIMARY)m_LoadManagement.CurrentAsset.PrimaryType.Value) } ) );
					}
					else
					{
						// on positionne avec le champ
						v_Commands.Add( new CommandToSend(CommandToSend.CommandType.GotoTC
							, new DelegateInt32UInt64UInt32(m_PlayerOCX.FetchtoTimeCode)
							, new object[] { ((uint)_field), 2u }));
					}
				}
				//Play si besoin
				if(_Play != 0)
				{
					// Passes SPEED_DENOMI as both speed arguments; this call is made before the
					// goto batch is queued on the next step.
					Play(RenlaNix.CIPRemoteConstants.SPEED_DENOMI, RenlaNix.CIPRemoteConstants.SPEED_DENOMI, true, false);
				}

				EnqeueCommand(v_Commands);
			}
			catch(Exception v_Ex)
			{
				// Failures are only logged; commands not yet queued are dropped and the caller
				// gets no indication.
				CLog.Log.AddException(m_LogType, v_Ex);
			}
		}

		// <summary>
		// Preload clip 
		// </summary>
		// <param name="_AssetItemID"></param>
		// <param name="_chain"></param>
		// <param name="_play"></param>
		// <param name="_AtTcOrNull"></param> TC or null
		// <param name="_TCType"></param> type of TC concerned
		// <param name="_loadOnTrainIfPossible"></param> Load on train usually, but in case of Text Restore, we don't want it
		public override void PreloadClipOnAssetItem(int _AssetItemID, bool _chain, bool _play, TimeCode _AtTC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadOnTrainIfPossible)
		{
			// Forces _ResetInOutSetByUser to true and passes empty playlist-element IN/OUT
			// timecodes. It also marks the load as not coming from a playlist element, so an
			// existing current element is reset.
			PreloadClipOnAssetItem(_AssetItemID, _chain, _play, _AtTC, _TCType, true, _loadOnTrainIfPossible, TimeCode.Empty, TimeCode.Empty, false);
		}

		// <summary>
		// Preload clip 
		// </summary>
		// <param name="_AssetItemID"></param>
		// <param name="_chain"></param>
		// <param name="_play"></param>
		// <param name="_AtTcOrNull"></param> TC or null
		// <param name="_TCType"></param> type of TC concerned
		// <param name="_loadOnTrainIfPossible"></param> Load on train usually, but in case of Text Restore, we don't want it
		public override void PreloadClipOnAssetItem(int _AssetItemID, bool _chain, bool _play, TimeCode _AtTC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible)
		{
			// Same as the previous overload, but keeps the caller's _ResetInOutSetByUser flag.
			PreloadClipOnAssetItem(_AssetItemID, _chain, _play, _AtTC, _TCType, _ResetInOutSetByUser, _loadOnTrainIfPossible, TimeCode.Empty, TimeCode.Empty, false);
		}

		// <summary>
		// Preload clip 
		// </summary>
		// <param name="_AssetItemID"></param>
		// <param name="_chain"></param>
		// <param name="_play"></param>
		// <param name="_AtTcOrNull"></param> TC or null
		// <param name="_TCType"></param> type of TC concerned
		// <param name="_loadOnTrainIfPossible"></param> Load on train usually, but in case of Text Restore, we don't want it
		public void PreloadClipOnAssetItem(int _AssetItemID, bool _chain, bool _play, TimeCode _AtTC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible, TimeCode _ElemPlsTCIN, TimeCode _ElemPlsTCOUT, bool _preloadFromElemPlaylist)
		{
			// Both flags stay cleared for the whole load; ReactivateRefreshInfoPlay is queued in
			// the finally block after the load batch.
			m_RefreshInfoPlay = false;
			m_InfoPlayUpToDate = false;

			CIpRemoteDb.CIpRemoteDb             v_Db = null;
			SqlDataReader                       v_Reader = null;
			bool                                v_OpenOk = false;
			string                              v_SQL = "";
			TimeCodeGlobalInfo                  v_TCIn = new TimeCodeGlobalInfo();
			TimeCodeGlobalInfo                  v_TCOut = new TimeCodeGlobalInfo();
			TimeCodeGlobalInfo                  v_ElemPlsTCIN = new TimeCodeGlobalInfo();
			TimeCodeGlobalInfo                  v_ElemPlsTCOUT = new TimeCodeGlobalInfo();
			byte                                v_AssetItemType = 0;
			int                                 v_LsmNum = 0;
			Int16                               v_LsmID = 0;
			string                              v_Camera = string.Empty;
			byte                                v_VideoFormat = 0;
			bool                                v_StartLive = false;
			int                                 v_AssetItemID = -1;
			bool                                v_Extract = false;
			// Keeps the return code of the main asset-item query; the fallback query's result is
			// not stored here, so v_Ret can be OK while the reader holds no row.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode v_Ret = TorvoLinReturnCode.General.Default.NOT_OK;
			try
			{
				List<CommandToSend> v_Commands = new List<CommandToSend>();

				v_Db = new CIpRemoteDb.CIpRemoteDb("PreloadClipOnAssetItem", m_LogType);

				// Unless the load comes from a playlist element, the current element and the
				// load-management element IDs are reset to -1. The on-air element IDs are cleared
				// in both cases.
				if(CurrentPlaylistElem != null)
				{
					// reset current playlist elem
					if(!_preloadFromElemPlaylist)
					{
						CurrentPlaylistElem.Reset(true);
						m_LoadManagement.CurrentElemPlaylistID = -1;
						m_LoadManagement.CurrentElemPlaylist_PlaylistID = -1;
						m_LoadManagement.NextElemPlaylistID = -1;
						m_CurrentElemPlaylist.Reset(true);
					}
					m_LoadManagement.NextElemIDONAIR = -1;
					m_LoadManagement.CurrentElemIDONAIR = -1;
				}
				if(m_PlaylistControler.PlaylistItem.ID.Value > 0)
				{
					// Any linked playlist item is unlinked before loading, whatever the outcome of
					// the load.
					m_PlaylistControler.Unlink();
				}

				// Redirects an asset item of type value 3 to the online Asset-type item with the
				// same asset and mode; if none exists, _AssetItemID is left as passed.
				v_SQL = "SELECT ID FROM AssetItem ai1 WHERE Online=@1 AND Type=@2 AND EXISTS (SELECT 0 FROM AssetItem ai2 WHERE ai1.AssetID=ai2.AssetID AND ai1.Mode=ai2.Mode AND ai2.ID=@3 AND ai2.Type=@4)";
				if(v_Db.Select(ref v_Reader, v_SQL
					, (byte)1, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.Asset, _AssetItemID, (byte)3) == TorvoLinReturnCode.General.Default.OK
					&&v_Reader.Read())
				{
					// From here on _AssetItemID is the resolved ID. This is what m_OldAssetItemID,
					// m_LastLiveOnAssetItemID and the playlist-element comparisons use.
					_AssetItemID = v_Reader.GetInt32(0);
				}
				if(v_Reader != null)
				{
					// Closed before the next Select reuses the same reader variable.
					v_Reader.Close(); v_Reader = null;
				}
				// The requested row qualifies if it is an Asset item, or a WorkingCopy whose LSM
				// serial number matches an online storage with an IP address. Column order
				// matters, since the reads below go by index: 0 path, 1-4 TOD TC and limits, 5-8
				// user TC and limits, 10 type, 11 serial, 12 LsmID, 13 camera, 14 video format, 15
				// ID, 16 primary type, 17 nearline postfix, 18 DiffStatus.
				v_SQL = "SELECT MediaItem.FullPath, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut, AssetItem.AssetItemTodLimitIn, AssetItem.AssetItemTodLimitOut,"
					+" AssetItem.AssetItemUserTCIn, AssetItem.AssetItemUserTCOut, AssetItem.AssetItemUserLimitIn, AssetItem.AssetItemUserLimitOut, ProtectIn,"
					+" AssetItem.Type, AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera,"
					+" Asset.VideoFormat, AssetItem.ID,"
					+" Asset.PrimaryType, Storage.SanNearlinePostfix, AssetItem.DiffStatus "
					+"FROM AssetItem, MediaItem, Asset, Storage "
					+"WHERE Asset.ID = AssetItem.AssetID AND MediaItem.ID = AssetItem.MediaItemID AND Storage.ID = AssetItem.StorageID "
					+"AND AssetItem.ID = @1 AND (AssetItem.Type=@2 OR (AssetItem.Type=@3 AND EXISTS(SELECT 0 FROM Storage WHERE State=@4 AND IpAddress is not null AND SerialNumber=AssetItem.LsmSerialNum))) ";
				string v_FullPath = "";
				bool v_bSearchInAssetItem = false;
				string v_sSanNearlinePostfix = string.Empty;
				// Arguments follow @1..@4: asset item ID, Asset type, WorkingCopy type, online
				// storage state.
				v_Ret = v_Db.Select(ref v_Reader, v_SQL, _AssetItemID, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.Asset, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.WorkingCopy, (byte)RenlaNix.CIPRemoteConstants.StorageState.Online);
				// 09/06/2015, PBI 29615 : Case when preloading an asset (clip protected) with only a Asset AssetItem Online (no need to pass by Asset AssetItem Offline anymore)
				if( v_Ret == TorvoLinReturnCode.General.Default.OK && (v_Reader == null || !v_Reader.HasRows ))
				{
					// Success with no rows means the requested item is neither an Asset item nor a
					// reachable working copy, which triggers the fallback below.
					if(v_Reader != null)
					{
						v_Reader.Close(); v_Reader = null;
					}
					v_bSearchInAssetItem = false;
					// If we don't find in origin AssetItem, then search on the Asset
					v_SQL = "SELECT MediaItem.FullPath, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut, AssetItem.AssetItemTodLimitIn, AssetItem.AssetItemTodLimitOut,"
						+" AssetItem.AssetItemUserTCIn, AssetItem.AssetItemUserTCOut, AssetItem.AssetItemUserLimitIn, AssetItem.AssetItemUserLimitOut, ProtectIn,"
						+" AssetItem.Type, AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera,"
						+" Asset.VideoFormat, AssetItem.ID,"
						+" Asset.PrimaryType, Storage.SanNearlinePostfix, AssetItem.DiffStatus "
						+"FROM AssetItem, MediaItem, Asset, Storage "
						+"WHERE Asset.ID = AssetItem.AssetID AND MediaItem.ID = AssetItem.MediaItemID AND Storage.ID = AssetItem.StorageID "
						+"AND Asset.ID IN (SELECT AssetID FROM AssetItem WHERE ID=@1) AND (AssetItem.Type=@2 OR (AssetItem.Type=@3 AND EXISTS(SELECT 0 FROM Storage WHERE State=@4 AND IpAddress is not null AND SerialNumber=AssetItem.LsmSerialNum))) "
						+"ORDER BY AssetItem.Mode DESC, AssetItem.Type DESC ";
					// Searches every item of the same asset under the same type and storage
					// conditions. Ordering by Mode then Type descending decides which row the
					// single Read below picks.
					v_Db.Select(ref v_Reader, v_SQL, _AssetItemID, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.Asset, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.WorkingCopy, (byte)RenlaNix.CIPRemoteConstants.StorageState.Online);
				}

				if(v_Reader != null)
				{
					// Only the first row is used; if Read fails, the locals keep their defaults
					// (empty path, type 0, LsmID 0).
					if(v_bSearchInAssetItem || v_Reader.Read())
					{
						// ID of the row actually read, later passed to LoadAssetItemInfo; it
						// differs from _AssetItemID when the fallback supplied another item of the
						// asset.
						v_AssetItemID = v_Reader.GetInt32(15);
						if(!v_Reader.IsDBNull(0))
						{
							v_FullPath = v_Reader.GetString(0);
						}
						if(!v_Reader.IsDBNull(10))
						{
							v_AssetItemType = v_Reader.GetByte(10);
						}
						if(!v_Reader.IsDBNull(12))
						{
							v_LsmID = v_Reader.GetInt16(12);
						}
						// Timecodes and the nearline path are read only for Asset items or working
						// copies with a non-zero LsmID. A working copy with LsmID 0 keeps default
						// timecodes and is opened live further down.
						if(v_AssetItemType == (byte)RenlaNix.CIPRemoteConstants.AssetItemType.Asset || v_LsmID != 0)
						{
							// lecture des timecodes de l'AssetItem
							if(!v_Reader.IsDBNull(14))
							{
								// The video format is applied to all eight timecode values before
								// their database values are loaded.
								v_VideoFormat = v_Reader.GetByte(14);
								v_TCIn.TOD.Value.SetVideoFormat(v_VideoFormat);
								v_TCOut.TOD.Value.SetVideoFormat(v_VideoFormat);
								v_ElemPlsTCIN.TOD.Value.SetVideoFormat(v_VideoFormat);
								v_ElemPlsTCOUT.TOD.Value.SetVideoFormat(v_VideoFormat);
								v_TCIn.USR.Value.SetVideoFormat(v_VideoFormat);
								v_TCOut.USR.Value.SetVideoFormat(v_VideoFormat);
								v_ElemPlsTCIN.USR.Value.SetVideoFormat(v_VideoFormat);
								v_ElemPlsTCOUT.USR.Value.SetVideoFormat(v_VideoFormat);
							}
							// Columns 1-4 are time-of-day IN/OUT and limit IN/OUT, and columns 5-8
							// the same in user timecode; each stays at its default when NULL.
							if(!v_Reader.IsDBNull(1))
							{
								v_TCIn.TOD.Value.FromDB((UInt64)v_Reader.GetInt64(1));
							}
							if(!v_Reader.IsDBNull(2))
							{
								v_TCOut.TOD.Value.FromDB((UInt64)v_Reader.GetInt64(2));
							}
							if(!v_Reader.IsDBNull(3))
							{
								v_ElemPlsTCIN.TOD.Value.FromDB((UInt64)v_Reader.GetInt64(3));
							}
							if(!v_Reader.IsDBNull(4))
							{
								v_ElemPlsTCOUT.TOD.Value.FromDB((UInt64)v_Reader.GetInt64(4));
							}
							if(!v_Reader.IsDBNull(5))
							{
								v_TCIn.USR.Value.FromDB((UInt64)v_Reader.GetInt64(5));
							}
							if(!v_Reader.IsDBNull(6))
							{
								v_TCOut.USR.Value.FromDB((UInt64)v_Reader.GetInt64(6));
							}
							if(!v_Reader.IsDBNull(7))
							{
								v_ElemPlsTCIN.USR.Value.FromDB((UInt64)v_Reader.GetInt64(7));
							}
							if(!v_Reader.IsDBNull(8))
							{
								v_ElemPlsTCOUT.USR.Value.FromDB((UInt64)v_Reader.GetInt64(8));
							}
							if(!v_Reader.IsDBNull(9))
							{
								v_Reader.GetInt32(9);
							}
							// Column 16 sets the primary timecode type on all four values.
							v_TCIn.PrimaryTcType.Value = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)(int) v_Reader.GetByte(16);
							v_TCOut.PrimaryTcType.Value = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)(int) v_Reader.GetByte(16);
							v_ElemPlsTCIN.PrimaryTcType.Value = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)(int) v_Reader.GetByte(16);
							v_ElemPlsTCOUT.PrimaryTcType.Value = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)(int) v_Reader.GetByte(16);
							if(!v_Reader.IsDBNull(18))	// Not Migrate
							{
								// Only the NotMigrate and NotMigrant DiffStatus values set
								// v_Extract, and that flag alone enables the nearline path rewrite
								// below.
								byte v_bDiffStatus = v_Reader.GetByte(18);		// DiffStatus
								if( v_bDiffStatus == (byte)RenlaNix.CIPRemoteConstants.AssetItemDiffStatusFlags.NotMigrate || v_bDiffStatus == (byte)RenlaNix.CIPRemoteConstants.AssetItemDiffStatusFlags.NotMigrant )
								{
									v_Extract = true;
								}
							}
							if(!v_Reader.IsDBNull(17))
							{
								// Prepare for SAN Nearline access
								// Check if x000 directory (Nearline session or not)
								if( v_Extract )
								{
									// A non-empty postfix makes MediaItem.GetSanNearlinePath
									// rewrite the path; an empty or NULL postfix keeps the
									// MediaItem path.
									v_sSanNearlinePostfix = v_Reader.GetString(17);
									if(!string.IsNullOrEmpty(v_sSanNearlinePostfix))
									{
										v_FullPath = MediaItem.GetSanNearlinePath(v_FullPath, v_sSanNearlinePostfix);
									}
								}
							}
						}
						// Serial number and camera are read for every row type; they feed the FTP
						// path built for working copies.
						if(!v_Reader.IsDBNull(11))
						{
							v_LsmNum = v_Reader.GetInt32(11);
						}
						if(!v_Reader.IsDBNull(13))
						{
							v_Camera = v_Reader.GetString(13);
						}
					}
				}
				//fin recuperation d'informations
				if(v_Reader != null)
				{
					v_Reader.Close(); v_Reader = null;
				}

				// Nothing is opened unless the main query succeeded, but the command batch,
				// optional Play and live-state update after this block still run.
				if(v_Ret == TorvoLinReturnCode.General.Default.OK)
				{
					if(!m_SilentMode)
					{
						m_ParentPlayerControler.CheckIfAnUpdateWasNotInProgress();
					}

					if(_AtTC != TimeCode.Empty)
					{
						// A caller-supplied timecode also switches the display mode to that
						// timecode's type.
						m_TCDisplayMode = _TCType;
					}
					switch (v_AssetItemType)
					{
						case (byte)RenlaNix.CIPRemoteConstants.AssetItemType.Asset:
							// Asset items open from the file path only when it is non-empty and
							// FileExist reports it present; otherwise an error is logged and
							// v_OpenOk stays false.
							if(v_FullPath != "" && RenlaNix.CPing.Ping.FileExist(v_FullPath))
							{
								// With no target timecode the clip opens at its stored primary TC
								// IN, otherwise at _AtTC in the caller's type.
								if( _AtTC == TimeCode.Empty)
								{
									v_Commands.Add( new CommandToSend(CommandToSend.CommandType.Open
											, new DelegateInt32StringUInt64UInt32(m_PlayerOCX.OpenAtTC), new object[] { v_FullPath, v_TCIn.PrimaryTc.Value.ToUInt64ForOCX(), GetTimeCodeKind( v_TCIn.PrimaryTcType.Value) } ) );
								}
								else
								{
									v_Commands.Add( new CommandToSend(CommandToSend.CommandType.Open
											, new DelegateInt32StringUInt64UInt32(m_PlayerOCX.OpenAtTC), new object[] { v_FullPath, _AtTC.ToUInt64ForOCX(), GetTimeCodeKind( _TCType) } ) );
								}
								v_OpenOk = true;
							}
							else
							{
								CLog.Log.AddError(m_LogType, "Could not load file because Ping.FileExist on " + v_FullPath + " failed");
							}
							break;
						case (byte)RenlaNix.CIPRemoteConstants.AssetItemType.WorkingCopy:
							// Working copies are reached over FTP through the online storage found
							// by LSM serial number.
							IpdDataObject.Storage v_IdStorage = new IpdDataObject.Storage();
							v_IdStorage.SerialNumber.Value = v_LsmNum;
							v_IdStorage.Type.Value = RenlaNix.CIPRemoteConstants.StorageType.Online;
							if(v_IdStorage.LoadFromDB(false))
							{
								StringBuilder v_sbFtpPath = new StringBuilder("ftp://");
								v_sbFtpPath.Append((string)v_IdStorage.User);
								v_sbFtpPath.Append(":");
								v_sbFtpPath.Append((string)v_IdStorage.Pass);
								v_sbFtpPath.Append("@");
								v_sbFtpPath.Append(v_IdStorage.IpAddress.ToString());
								v_sbFtpPath.Append(":");
								v_sbFtpPath.Append((int)v_IdStorage.Port);
								if(!v_IdStorage.IpAddress2.IsNull)
								{
									v_sbFtpPath.Append("|");
									v_sbFtpPath.Append((string)v_IdStorage.User);
									v_sbFtpPath.Append(":");
									v_sbFtpPath.Append((string)v_IdStorage.Pass);
									v_sbFtpPath.Append("@");
									v_sbFtpPath.Append(v_IdStorage.IpAddress2.ToString());
									v_sbFtpPath.Append(":");
									v_sbFtpPath.Append((int)v_IdStorage.Port2);
								}
								v_sbFtpPath.Append("/IdLouth/000");
								v_sbFtpPath.Append(v_LsmID.ToString("000").Trim());
								v_sbFtpPath.Append(v_Camera);
								if(v_LsmID != 0)
								{
									v_sbFtpPath.Append(".CLP");
								}
								else
								{
									v_sbFtpPath.Append(".TRN");
								}
								v_FullPath=v_sbFtpPath.ToString();
								if(v_LsmID == 0)
								{
									// Remembers which item was last opened as a .TRN (LsmID 0)
									// source.
									m_LastLiveOnAssetItemID = _AssetItemID;
								}
								if(_AtTC == TimeCode.Empty)
								{
									// With no target timecode, a clip (non-zero LsmID) opens at
									// its TC IN. LsmID 0 uses the plain Open and marks the load as
									// starting live.
									if(v_LsmID != 0)
									{
										v_Commands.Add( new CommandToSend(CommandToSend.CommandType.Open
												, new DelegateInt32StringUInt64UInt32(m_PlayerOCX.OpenAtTC), new object[] { v_FullPath, v_TCIn.PrimaryTc.Value.ToUInt64ForOCX(), GetTimeCodeKind( v_TCIn.PrimaryTcType.Value) } ) );
									}
									else
									{
										v_StartLive = true;
										v_Commands.Add( new CommandToSend(CommandToSend.CommandType.Open
												, new DelegateUInt32String(m_PlayerOCX.Open), new object[] { v_FullPath } ) );
									}
								}
								else
								{
									// With a target timecode even an LsmID 0 source opens at that
									// timecode, and v_StartLive stays false.
									v_Commands.Add( new CommandToSend(CommandToSend.CommandType.Open
											, new DelegateInt32StringUInt64UInt32(m_PlayerOCX.OpenAtTC), new object[] { v_FullPath, _AtTC.ToUInt64ForOCX(), GetTimeCodeKind( _TCType) } ) );
								}
								v_OpenOk = true;
							}
							else
							{
								// Storage lookup failed; v_OpenOk stays false, so no IN/OUT is
								// applied from the database.
								CLog.Log.AddError(m_LogType, "Cannot read IpAddress");
							}
							break;
					}
					// IN/OUT are reapplied only when something changed: a different item than the
					// last successfully opened one, a pending playlist element, or TC IN/OUT
					// comparing unequal to the stored ones.
					if(v_OpenOk)
					{
						if(m_OldAssetItemID != _AssetItemID || m_LoadManagement.CurrentElemPlaylistID != m_LoadManagement.NextElemPlaylistID
							||  m_TCIn != v_TCIn || m_TCOut != v_TCOut)
						{
							//changement de media et d'assetitem, ou changement de clip sur playlist ON AIR
							//modif du PlaylistElem courant
							m_LoadManagement.CurrentElemPlaylistID = m_LoadManagement.NextElemPlaylistID;
							// The pending element was promoted just above; its playlist ID is
							// recorded only when a current element object exists.
							if( CurrentPlaylistElem != null)
							{
								m_LoadManagement.CurrentElemPlaylist_PlaylistID = CurrentPlaylistElem.PlaylistItemID.Value;
							}
							m_LoadManagement.NextElemPlaylistID = -1;
							//load de lassetItem dans le parenControler
							LoadAssetItemInfo(v_AssetItemID);
							//application des extremes
							m_TCIn = v_TCIn;
							m_TCOut = v_TCOut;
							// PBI 5899 : appelle par le database manager pour renvoyer les bons timcode au playlist manager
							// Set InPoint
							v_TCIn = m_TCIn;
							v_TCOut = m_TCOut;
							// Clip IN and OUT follow the Open command in the same batch, so they
							// target the newly opened media; an empty timecode sends nothing.
							if(v_TCIn.PrimaryTc.Value != TimeCode.Empty)
							{
								v_Commands.Add( new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetIn)
										, new object[] { v_TCIn.PrimaryTc.Value.ToUInt64ForOCX(), GetTimeCodeKind(v_TCIn.PrimaryTcType.Value) }));
							}
							if(v_TCOut.PrimaryTc.Value != TimeCode.Empty)
							{
								v_Commands.Add( new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetOut)
										, new object[] { v_TCOut.PrimaryTc.Value.ToUInt64ForOCX(), GetTimeCodeKind(v_TCOut.PrimaryTcType.Value) }));
							}
						}
					}

					//PBI 5899 : positionnemenbt IN/OUT sur le build ON AIR depuis la fenetre de preview
					//si element de playlist: positionnement des IN/OUT comme dans l'element de playlist
					if(_ElemPlsTCIN != TimeCode.Empty)
					{
						// Playlist-element IN/OUT are queued after any database limits above and
						// use the caller's _TCType for the kind.
						v_Commands.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetIn)
								, new object[] { _ElemPlsTCIN.ToUInt64ForOCX(), GetTimeCodeKind(_TCType) }));
						// Only the side matching _TCType is taken from the argument. The other
						// side is copied from the current playlist element when it refers to the
						// same resolved asset item, and otherwise keeps its previous value.
						if(_TCType == RenlaNix.CIPRemoteConstants.TC_PRIMARY.TcTod)
						{
							m_TCIn.TOD.Value = _ElemPlsTCIN;
							if(!CurrentPlaylistElem.AssetItemID.IsNull
								&&CurrentPlaylistElem.AssetItemID.Value == _AssetItemID)
							{
								m_TCIn.USR.Value = CurrentPlaylistElem.VideoTCInUSR.Value;
							}
						}
						else
						{
							m_TCIn.USR.Value = _ElemPlsTCIN;
							if(!CurrentPlaylistElem.AssetItemID.IsNull
								&&CurrentPlaylistElem.AssetItemID.Value == _AssetItemID)
							{
								m_TCIn.TOD.Value = CurrentPlaylistElem.VideoTCInLTC.Value;
							}
						}
					}
					// The OUT point follows the same rule as the IN point above.
					if(_ElemPlsTCOUT != TimeCode.Empty)
					{
						v_Commands.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetOut)
								, new object[] { _ElemPlsTCOUT.ToUInt64ForOCX(), GetTimeCodeKind(_TCType) }));
						if(_TCType == RenlaNix.CIPRemoteConstants.TC_PRIMARY.TcTod)
						{
							m_TCOut.TOD.Value = _ElemPlsTCOUT;
							if(!CurrentPlaylistElem.AssetItemID.IsNull
								&&CurrentPlaylistElem.AssetItemID.Value == _AssetItemID)
							{
								m_TCOut.USR.Value = CurrentPlaylistElem.VideoTCOutUSR.Value;
							}
						}
						else
						{
							m_TCOut.USR.Value = _ElemPlsTCOUT;
							if(!CurrentPlaylistElem.AssetItemID.IsNull
								&&CurrentPlaylistElem.AssetItemID.Value == _AssetItemID)
							{
								m_TCOut.TOD.Value = CurrentPlaylistElem.VideoTCOutLTC.Value;
							}
						}
					}

					if(v_OpenOk)// only if open success
					{
						// Set only after a successful open, so a failed load is not taken as the
						// previous item by the change test on the next call.
						m_OldAssetItemID = _AssetItemID;
					}
				}
				// The batch is queued even when it is empty or the query failed.
				EnqeueCommand(v_Commands);
				if(_play)
				{
					// Play is called after the load batch is queued, with fixed speed arguments.
					Play(600, 600, true, false);
				}
				// Live state changes only on transitions, each raising one event: entering live
				// after an LsmID 0 open, or leaving live when any other load happens while live.
				if(v_StartLive)
				{
					m_IsLive = true;
					RaiseStatePlayerChanged(enumStatePlayer.PLAYING_CLIP, enumStatePlayer.PLAYING_LIVE);
				}
				else if(m_IsLive)
				{
					m_IsLive = false;
					RaiseStatePlayerChanged(enumStatePlayer.PLAYING_LIVE, enumStatePlayer.PLAYING_CLIP);
				}

			}
			catch(Exception v_Ex)
			{
				// Logged only; reader cleanup, connection release and refresh reactivation still
				// happen in finally.
				CLog.Log.AddException(m_LogType, v_Ex);
			}
			finally
			{
				// Cleanup has its own try, so a failure closing the reader or destroying the
				// connection does not stop the reactivation command below from being queued.
				try
				{
					if(v_Reader != null)
					{
						v_Reader.Close(); v_Reader = null;
					}
					if(v_Db != null)
					{
						v_Db.Destroy(); v_Db = null;
					}
				}
				catch(Exception v_Ex)
				{
					CLog.Log.AddException(m_LogType, v_Ex);
				}
				try
				{
					List<CommandToSend> v_Commands = new List<CommandToSend>();
					// Queued on every path through the method, after the load batch, so the
					// info-play refresh suspended at the start is turned back on when this command
					// runs.
					v_Commands.Add( new CommandToSend(new RenlaNix.CCShowDelegate.DelegateDo(ReactivateRefreshInfoPlay ) ) );
					EnqeueCommand(v_Commands);
				}
				catch(Exception v_Ex)
				{
					CLog.Log.AddException(m_LogType, v_Ex);
				}
			}
		}

		/// <summary>
		/// RAZ du lecteur en utilisant la premier media item du media support
		/// </summary>
		/// <param name="_MediaItemID">l'identifiant du mediaitem</param>
		/// <param name="_AtTc">le tc de positionnement</param>
		/// <param name="_TcType">LTC/VITC</param>
		internal void PreloadMediaItem(int _MediaItemID, TimeCode _AtTc, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TcType)
		{
			try
			{
				// Only clip-type media items with a path are preloaded; any other item does
				// nothing.
				IpdDataObject.MediaItem v_MediaItem = new MediaItem();
				v_MediaItem.ID.Value = _MediaItemID;
				if(v_MediaItem.LoadFromDB(true)
					&& v_MediaItem.Type.Value == RenlaNix.CIPRemoteConstants.MediaItemType.Clip
					&& ! v_MediaItem.FullPath.IsNull)
				{
					//RAZ du lecteur en utilisant la premier media item du media support
					PreloadClipOnAssetItem(CPlayerControler.GetMasterAssetItem(_MediaItemID, m_ParentPlayerControler), false, false, _AtTc, _TcType, false);
				}
			}
			catch(Exception v_Ex)
			{
				// Logged only; nothing is returned to the caller.
				CLog.Log.AddException(m_LogType, v_Ex);
			}
		}

		// <summary>
		// Chargement d'un clip via le Lsm ID.
		// </summary>
		// <param name="_lsmID">Lsm ID du clip.</param>
		// <param name="_chain"></param>
		// <param name="_TC"></param> TC or null
		// <param name="_TCType"></param> type of TC concerned
		// <param name="_loadOnTrainIfPossible"></param> Load on train usually, but in case of Text Restore, we don't want it
		public override bool PreLoadClipOnLsmID(string _lsmID, bool _chain, bool _play, TimeCode _TC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadOnTrainIfPossible)
		{
			bool bReturn = true;
			CIpRemoteDb.CIpRemoteDb v_Db = null;
			try
			{
				#region prepare your variable
				string v_Temp = "";
				char v_Cam = ' ';
				short v_ID = 0;
				int v_Num=0;

				bool v_IsOk = false;
				#endregion prepare your variable

				#region Search LsmID
				//On recupere le LsmID, le Lsm num et la Camera
				int v_Length = _lsmID.Length;

				// Accepts only seven-character strings, with '!' replaced by a space. Characters
				// 0-2 give the ID, 3 the camera and 5-6 the number; character 4 is ignored.
				// Example: "012B!05" becomes "012B 05", giving ID 12, camera 'B', number 5, and a
				// blank field stays 0.
				if(v_Length==7)
				{
					_lsmID = _lsmID.Replace('!', ' ');
					v_Cam=_lsmID[3];
					//Recupere le ID en fonction du Lsm ID
					v_Temp = _lsmID.Substring(0, 3);
					v_Temp = v_Temp.Trim();
					if(v_Temp.Length>0)
					{
						// Non-numeric characters make Convert throw, and the catch below then
						// returns false.
						v_ID = Convert.ToInt16(v_Temp);
					}
					//Recupere le Lsm Num en fonction du Lsm ID
					v_Temp = _lsmID.Substring(5,2);
					v_Temp = v_Temp.Trim();
					if(v_Temp.Length>0)
					{
						v_Num = Convert.ToInt32(v_Temp);
					}

					v_IsOk = true;
				}
				if(v_IsOk)
				{
					v_Db = new CIpRemoteDb.CIpRemoteDb("PreLoadClipOnLsmID", m_LogType);

					object assetItemIDResult = new object();

					// Looks up the asset item by number, ID and camera passed as @1-@3.
					TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode iRet = v_Db.Scalar(ref assetItemIDResult, "SELECT AssetItem.ID FROM AssetItem WHERE LsmNum = @1 and LsmID = @2 and Camera=@3", v_Num, v_ID, v_Cam);

					if(iRet == TorvoLinReturnCode.General.Default.OK && assetItemIDResult != null)
					{
						// PreloadClipOnAssetItem logs its own errors, so true means only that a
						// matching item was found and its preload was started.
						int id = (int)assetItemIDResult;

						PreloadClipOnAssetItem(id, _chain, _play, _TC, _TCType, _loadOnTrainIfPossible);
						bReturn=true;
					}
					else
					{
						bReturn=false;
					}
				}
				else
				{
					bReturn = false;
				}
				#endregion Search LsmID
			}
			catch(Exception e)
			{
				// Any exception, including a bad number format in the ID string, yields false.
				bReturn = false;
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if(v_Db != null)
					{
						v_Db.Destroy(); v_Db = null;
					}
				}
				catch(Exception v_Ex)
				{
					CLog.Log.AddException(m_LogType, v_Ex);
				}
			}
			// False for a wrong length, no matching row or an exception.
			return bReturn;
		}

		/// <summary>
		/// Defines the OUT point
		/// </summary>
		/// <param name="_TimeCodeOut">Timecode OUT </param>
		/// <param name="_Extended">Random ?</param>
		/// <param name="_Format">30Hz ? (25)</param>
		/// <param name="_TCType"></param>
		/// <returns></returns>
		public override void setOut(IpdDataObject.LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeOut, byte _Extended, byte _Format, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType)
		{
			List<CommandToSend> v_Commands = new List<CommandToSend>();
			//Attention, on ne cherche pas a connaitre les limites affichees sur le truc
			try
			{
				// The OUT timecode is given the date of the currently calculated TOD timecode
				// before being compared with the asset's LimitOut.
				_TimeCodeOut.SetDate(TCCalculated.TOD.Value.ToDateTime());
				if(_TimeCodeOut == CurrentAsset.LimitOut.Value)
				{
					// An OUT equal to the asset limit resets IN/OUT via ResetInOut(2) instead of
					// sending a clip OUT.
					ResetInOut(2);
				}
				//Sinon, Limite normale
				else
				{
					// Any other value is queued as Clip_SetOut in the caller's timecode type; the
					// list is enqueued only in this branch.
					v_Commands.Add( new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetOut)
							, new object[] { _TimeCodeOut.ToUInt64ForOCX(), GetTimeCodeKind(_TCType) }) );
					EnqeueCommand(v_Commands);
				}
			}
			catch(Exception v_Ex)
			{
				//Si probleme.
				CLog.Log.AddException(m_LogType, v_Ex);
			}
		}
	}
}
