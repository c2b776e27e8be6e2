/*
 * Inserts elements into a playlist in two ways. Locally, it turns a list into filler clips and
 * runs an undoable insert command. Online, it sends one element with its tags to the remote
 * playlist command service, which hands back a ticket. Tickets for requests still awaiting
 * completion are kept in a shared dictionary guarded by a lock. Adding one marks an operation as
 * pending and raises an event, and clearing resets that state together with the received tickets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

using CLog = Log.CLog;

using CAVSP;

using ErrorManager;

using PlayerControler;


using RenlaNix;
using IpdConnection;
using System.Runtime.InteropServices;
using ScreenManager;
using LicenceMgr;
using IpdDataObject;

using UndoManager;
using UserManager;

namespace PlaylistControler
{
	public partial class PlaylistXT
	{
		/// <summary>
		/// Fills each element as a filler clip and inserts the list through an undoable command.
		/// The result is true when the command runs, and false otherwise.
		/// </summary>
		public bool InsertBlackPlayList(PlaylistItem playListToInsert, List<System.Guid> NewGuid, Guid _ElemGuidDest, Guid _AppendGroupGuid, Guid _OperationGroupGuid, System.Guid _GroupGuidCommun, Int32 _InsertInloopID, UInt16 _InsertInloopNbRunLoop)
		{
			bool TRes = false;

			try
			{
				// Each element takes a GUID from NewGuid by position; when the list is shorter,
				// e.g. 2 GUIDs for 3 elements, the third element gets a fresh Guid.NewGuid().
				for (int i = 0; i < playListToInsert.PlaylistElems.Count; i++)
				{
					if (NewGuid.Count > i)
					{
						playListToInsert.PlaylistElems[i].Value.ElemGuid.Value = NewGuid[i];
					}
					else
					{
						playListToInsert.PlaylistElems[i].Value.ElemGuid.Value = Guid.NewGuid();
					}

					string TIdOnAir = "";
					Color TCol = Color.Black;
					// The clip colour stays black unless the playlist has a non-zero fill key type
					// and the user's key-output setting is Key, in which case it is white. The
					// colour then selects the on-air ID from the dictionary; with no matching
					// entry the element's clip ID is left unchanged.
					if (m_PlaylistItem.Playlist.FillKeyType.Value != 0)
					{
						Settings.CSettingList.KeyOutput TKeyOutput = Settings.CSettingList.KeyOutput.Key;
						CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.eKeyColorForPlaylistOutput, ref TKeyOutput);
						if (TKeyOutput == Settings.CSettingList.KeyOutput.Key)
						{
							TCol = Color.White;
						}
					}

					if (CUtilities.s_BlackClipColorDico.TryGetValue(TCol, out TIdOnAir))
					{
						playListToInsert.PlaylistElems[i].Value.ClipLouthID.Value = TIdOnAir;
					}
					playListToInsert.PlaylistElems[i].Value.PlaylistElemNum.Value = 0;
					// A zero speed denominator is replaced by 300/300, a ratio of 1.
					if (playListToInsert.PlaylistElems[i].Value.SpeedD.Value == 0)
					{
						playListToInsert.PlaylistElems[i].Value.SpeedD.Value = (Int16)300;
						playListToInsert.PlaylistElems[i].Value.SpeedN.Value = (Int16)300;
					}

					if (playListToInsert.PlaylistElems[i].Value.tags.Count > 0)
						playListToInsert.PlaylistElems[i].Value.tags.Clear();

					// For an insert into a loop (ID above zero), each element's own loop ID is
					// nulled, its run count set to 65535 and its first/last flags cleared before
					// the loop ID and run count are passed to the command.
					if (_InsertInloopID > 0)
					{
						playListToInsert.PlaylistElems[i].Value.IDLoop.SetToNull();
						playListToInsert.PlaylistElems[i].Value.NbRunLoop.Value = 65535;
						playListToInsert.PlaylistElems[i].Value.IsFirstElemOfLoop.Value = false;
						playListToInsert.PlaylistElems[i].Value.IsLastElemOfLoop.Value = false;
					}

				}

				InsertClipListCommand _Command = new InsertClipListCommand(this, playListToInsert,
					_ElemGuidDest,
					_AppendGroupGuid,
					_OperationGroupGuid,
					_GroupGuidCommun,
					_InsertInloopID,
					_InsertInloopNbRunLoop);

				// Only a command that executed is pushed to the undo manager. When the playlist
				// has no positive LSM serial number, an offline-update broadcast is also sent for
				// the playlist ID.
				if (_Command.Execute())
				{
					AddCommandToUndoManager(_Command);
					TRes = true;

					if (m_PlaylistItem.LsmSerialNum.Value <= 0)
					{
						m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
					}
				}

			}
			catch (System.Exception e)
			{
				// Exceptions are logged, not thrown; the result keeps whatever value it had
				// reached, so a failure after execution still returns true.
				CLog.Log.AddException(m_LogType, e);
			}

			return TRes;
		}

		internal bool InsertAssetItemInPLOnline(PlaylistCtrlPlaylistElem _playlistElem, int _IDSqlDest, out UInt32 _ticket,
			bool _fromInsertPL, int _AppendGroupID, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
		{
			bool TRes = false;


			_ticket = 0;

			try
			{
				// Nothing is sent unless a synchronising route number is found for this playlist's
				// LSM; the lookup's return value decides this.
				UInt32 NumRtgForSync = UInt32.MaxValue;
				if (CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistItem.LsmSerialNum.Value, out NumRtgForSync)
					&& NumRtgForSync >= 0)
				{
					List<PlaylistTag> TagList = new List<PlaylistTag>();
					if (_playlistElem.tags != null && _playlistElem.tags.Count > 0)
					{
						// Every field of each tag is marked as changed before the tag is added to
						// the list sent with the element.
						foreach (PlaylistTag Tag in _playlistElem.tags)
						{
							Tag.LsmTagNum.WasChanged = true;
							Tag.Command.WasChanged = true;
							Tag.TcField.WasChanged = true;
							Tag.Param.WasChanged = true;
							Tag.ID.WasChanged = true;
							Tag.PlaylistElemID.WasChanged = true;
							Tag.LinkTo.WasChanged = true;
							Tag.AdvanceDelay.WasChanged = true;
							Tag.AdvanceDelayDuration.WasChanged = true;
							Tag.Comment.WasChanged = true;
							TagList.Add(Tag);
						}
					}

					// When the element has no loop (ID 0), its loop ID and run count are marked as
					// unchanged.
					if (((PlaylistElem)_playlistElem).IDLoop.Value == 0)
					{
						((PlaylistElem)_playlistElem).IDLoop.WasChanged = false;
						((PlaylistElem)_playlistElem).NbRunLoop.WasChanged = false;
					}

					// If other elements share this element's start time, an error naming them is
					// reported. The element then falls back to classical start mode with a null
					// start time instead of being rejected.
					string SameStartTimeElems = CPlaylistControler.GetElemWithSameStartTime(_playlistElem.StartModeTime.Value, _playlistElem, m_PlaylistItem).Trim();
					if (SameStartTimeElems != "")
					{
						CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "PLAYLIST_ERROR_BADJUMPONTIMEWARNING", new object[] { _playlistElem.ClipName.Value
							, SameStartTimeElems });
						((PlaylistElem)_playlistElem).StartMode.Value = CIPRemoteConstants.ElemPlsStartMode.eClassical;
						((PlaylistElem)_playlistElem).StartModeTime.SetToNull();
					}

					// -1 is sent as the user ID when no user is authenticated.
					Int32 TUserId = -1;
					if (CUserManager.UserManager.IsUserAuthentified)
					{
						TUserId = CUserManager.UserManager.UserID;
					}

					TorvoLinCode StatusMsg = m_AVSP.IpClientPlaylistCommand.InsertElemPlaylist(NumRtgForSync, (byte)RenlaNix.CIPRemoteConstants.Fields.Playlist, (uint)PlaylistItem.ID.Value, _playlistElem, _IDSqlDest, _AppendGroupID, TagList, _ActionRestoreForElemPlaylist, TUserId, out _ticket);
					
					// Only an OK status registers the ticket as pending and returns true; any
					// other status returns false with the ticket as the call left it.
					if (StatusMsg == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
					{
						AddTicketOpPending(_ticket, "InsertAssetItemInPLOnline");
						TRes = true;
					}
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return TRes;
		}

		/// <summary>
		/// Same as the three-argument overload with empty extra information.
		/// </summary>
		public void AddTicketOpPending(UInt32 _ticket, string _Description)
		{
			this.AddTicketOpPending(_ticket, _Description, "");
		}

		public void AddTicketOpPending(UInt32 _ticket, string _Description, string _ExtraInformation)
		{
			try
			{
				string sPlaylistItemID = "";
				lock (m_OperationPendingTickets)
				{

					if (m_PlaylistItem != null)
					{
						sPlaylistItemID = "m_PlaylistItem.ID :" + m_PlaylistItem.ID.Value;
					}
					else
					{
						CLog.Log.AddError(m_LogType, "m_PlaylistItem == Null");
					}

					// A ticket equal to uint.MaxValue still records a pending operation, but it
					// does not reset the refresh-made flag.
					if (_ticket != uint.MaxValue)
					{
						m_RefreshHasBeenMadeAfterOperationPending = false;
					}
					m_OperationPendingInProgress = true;

					OperationDataInProgress TOpPending = new OperationDataInProgress(_Description, _ExtraInformation, sPlaylistItemID, m_NextCommandIsUndoRedo);

					CLog.Log.AddLog(223, PlaylistXTGuid.ToString() + " Add AddTicketOpPending # " + _ticket + " # " + TOpPending.GuidValue + " # " + _Description + " # " + _ExtraInformation + " # " + sPlaylistItemID);

					// A duplicate ticket is logged as critical with the stack trace and the
					// existing entry is kept; the pending flag and event still apply.
					if (!m_OperationPendingTickets.ContainsKey(_ticket))
					{
						m_OperationPendingTickets.Add(_ticket, TOpPending);
					}
					else
					{
						CLog.Log.AddCritical(m_LogType, "Try to add twice the same ticket " + _ticket.ToString() + " from " + System.Environment.StackTrace);
					}

					// The event is raised through doBeginInvoke with the playlist item, while the
					// lock is still held.
					if (this.eSomeOperationPending != null)
					{
						CPlaylistControler.doBeginInvoke(this.eSomeOperationPending, new Object[] { m_PlaylistItem });
					}
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void ClearTicketOpPending()
		{
			try
			{
				lock (m_OperationPendingTickets)
				{
					CLog.Log.AddLog(223, "Clear All Operation");

					// Pending and received tickets are dropped together, and the pending flag is
					// turned off under the same lock used when adding.
					m_OperationPendingTickets.Clear();
					m_ListTicketReceived.Clear();
					m_OperationPendingInProgress = false;
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
	}
}
