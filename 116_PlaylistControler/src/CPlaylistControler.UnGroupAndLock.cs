/*
 * Validates and applies grouping of playlist elements, edits a group's comment and colours, and
 * checks a selected range before it is grouped or moved. It also handles ungrouping, locks the
 * player panel, toggles on-air, and builds text about loop GPIs and the cumulative duration of the
 * selection. GroupForAPI and UpdateGroupForAPI open a pending ticket operation on m_PlaylistsXT
 * under uint.MaxValue before any work. Their finally blocks close it with TreatOperationSucceed
 * when MainPlaylist is set, so these calls must stay paired. Validation failures come back as
 * resource strings in _Error with a false result; exceptions are logged and swallowed throughout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using IpdConnection;
using RenlaNix;
using ZaltaRel;

namespace PlaylistControler
{
	public partial class CPlaylistControler : MonitoringManager.IMonitorable, PlayerControler.IChannelView
	{
		/// <summary>
		/// Makes one pass over PlaylistElems: it finds the start by Guid, checks every element from
		/// the start onward, and stops once both ends are found or an error is set. If checks pass,
		/// it asks m_PlaylistsXT.Group to insert a new group element spanning the matching start
		/// and stop in every playlist. Returns that call's result, or false on any error or
		/// exception.
		/// </summary>
		public bool GroupForAPI(Guid _PlaylistElemStart, Guid _PlaylistElemStop, string _Comment, Color _BackgroundColor, Color _ForegroundColor, out string _Error)
		{
			int i = 0;
			bool bool_ = false;
			_Error = string.Empty;
			int currTicketLoopID = -1;
			List<int> items = null;
			IpdDataObject.PlaylistCtrlPlaylistElem playlistCtrlPlaylistElem = null;
			Guid pendingOpGroupID = Guid.NewGuid();
			IpdDataObject.PlaylistCtrlPlaylistElem playlistCtrlPlaylistElemGroupStart = null;
			IpdDataObject.PlaylistCtrlPlaylistElem playlistCtrlPlaylistElemGroupStop = null;
			try {
				m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "GroupForAPI");
				// A missing Guid or an empty comment skips all work, so the method returns false
				// while _Error stays empty.
				if (_PlaylistElemStart != Guid.Empty && _PlaylistElemStop != Guid.Empty && _Comment != string.Empty) {
					items = new List<int>();
					// Because the loop stops only after i++ runs in the iteration that finds the
					// last missing end, i ends one past the stop element; the overlap check below
					// relies on this.
					for (i = 0; i < PlaylistItem.PlaylistElems.Count && (playlistCtrlPlaylistElemGroupStart == null || playlistCtrlPlaylistElemGroupStop == null) && _Error == string.Empty; i++) {
						if (PlaylistItem.PlaylistElems[i].Value.Guid.Value == _PlaylistElemStart) {
							playlistCtrlPlaylistElemGroupStart = PlaylistItem.PlaylistElems[i].Value;
							// A start element with a positive IDLoop is rejected unless that
							// IDLoop equals its own PlaylistElemNum.
							if (!playlistCtrlPlaylistElemGroupStart.IDLoop.IsNull && playlistCtrlPlaylistElemGroupStart.IDLoop.Value > 0) {
								currTicketLoopID = Convert.ToInt32(playlistCtrlPlaylistElemGroupStart.IDLoop.Value);
								if (Convert.ToInt32(playlistCtrlPlaylistElemGroupStart.IDLoop.Value) != playlistCtrlPlaylistElemGroupStart.PlaylistElemNum.Value) {
									_Error = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP");
								}
							}
						}
						{
							// Runs for every element, but the body only acts once the start is
							// found, and that includes the start element itself.
							var withBlock = PlaylistItem.PlaylistElems[i].Value;
							if (playlistCtrlPlaylistElemGroupStart != null) {
								// A group header or an element already inside a group anywhere in
								// the range produces the sub-group error. The current iteration
								// still completes, so the stop may still be recorded.
								if (withBlock.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.PE_GPG_GP2 || !withBlock.IsInGroupID.IsNull && withBlock.IsInGroupID.Value > 0) {
									_Error = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_GROUP_SUBGROUP");
								}
								// currTicketLoopID holds the loop ID of the most recent element in
								// the range, or -1 after an element outside any loop.
								if (!withBlock.IDLoop.IsNull && withBlock.IDLoop.Value > 0) {
									if (Convert.ToInt32(withBlock.IDLoop.Value) != currTicketLoopID) {
										currTicketLoopID = Convert.ToInt32(withBlock.IDLoop.Value);
									}
								} else {
									currTicketLoopID = -1;
								}
								items.Add((int)withBlock.IpdPosition.Value);
							}
							if (withBlock.Guid.Value == _PlaylistElemStop) {
								playlistCtrlPlaylistElemGroupStop = PlaylistItem.PlaylistElems[i].Value;
							}
						}
					}
					// Checks run in order: start found, stop found, start not after stop (stop may
					// appear before start in the list), then loop overlap.
					if (_Error == string.Empty) {
						if (playlistCtrlPlaylistElemGroupStart == null) {
							_Error = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_START_NOTFOUND");
						} else if (playlistCtrlPlaylistElemGroupStop == null) {
							_Error = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_STOP_NOTFOUND");
						} else if (playlistCtrlPlaylistElemGroupStart.IpdPosition.Value > playlistCtrlPlaylistElemGroupStop.IpdPosition.Value) {
							_Error = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_START_STOP");
						} else if (currTicketLoopID != -1 && PlaylistItem.PlaylistElems.Count > i && PlaylistItem.PlaylistElems[i].Value.IDLoop.Value == currTicketLoopID) {
							_Error = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP");
						} else {
							playlistCtrlPlaylistElem = new IpdDataObject.PlaylistCtrlPlaylistElem();
							playlistCtrlPlaylistElem.Comment.Value = _Comment;
							playlistCtrlPlaylistElem.ForeColor_R.Value = _ForegroundColor.R;
							playlistCtrlPlaylistElem.ForeColor_G.Value = _ForegroundColor.G;
							playlistCtrlPlaylistElem.ForeColor_B.Value = _ForegroundColor.B;
							playlistCtrlPlaylistElem.BackColor_R.Value = _BackgroundColor.R;
							playlistCtrlPlaylistElem.BackColor_G.Value = _BackgroundColor.G;
							playlistCtrlPlaylistElem.BackColor_B.Value = _BackgroundColor.B;
							// The new group takes the loop ID and run count of its start when the
							// start lies in a loop but is not that loop's first element.
							if (!playlistCtrlPlaylistElemGroupStart.IDLoop.IsNull && playlistCtrlPlaylistElemGroupStart.IDLoop.Value > 0 && !playlistCtrlPlaylistElemGroupStart.IsFirstElemOfLoop.Value) {
								playlistCtrlPlaylistElem.IDLoop.Value = playlistCtrlPlaylistElemGroupStart.IDLoop.Value;
								playlistCtrlPlaylistElem.NbRunLoop.Value = playlistCtrlPlaylistElemGroupStart.NbRunLoop.Value;
							}
							playlistCtrlPlaylistElem.ElemType.Value = RenlaNix.CIPRemoteConstants.ElemPlsType.PE_GPG_GP2;
							// The lookup above matches on Guid, but the per-playlist mapping uses
							// ElemGuid, with -1 passed to GangManager for its middle argument.
							Guid playlistElemGrpStartGuid = playlistCtrlPlaylistElemGroupStart.ElemGuid.Value;
							Guid playlistElemGrpStopGuid = playlistCtrlPlaylistElemGroupStop.ElemGuid.Value;
							Dictionary<int, Guid> corresponding_start_guid_in_all_pl = GangManager.GetCorrespondingGUIDForAllPlaylist(PlaylistItem, -1, playlistElemGrpStartGuid);
							Dictionary<int, Guid> corresponding_stop_guid_in_all_pl = GangManager.GetCorrespondingGUIDForAllPlaylist(PlaylistItem, -1, playlistElemGrpStopGuid);
							bool_ = m_PlaylistsXT.Group(corresponding_start_guid_in_all_pl, corresponding_stop_guid_in_all_pl, playlistCtrlPlaylistElem, pendingOpGroupID);
						}
					}
				}
			} catch (Exception ex) {
				Log.CLog.Log.AddException(m_LogType, ex);
			} finally {
				// Closes the pending operation opened at the top, even after a validation error or
				// an exception.
				try {
					if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null) {
						m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
					}
				} catch (Exception ex2) {
					Log.CLog.Log.AddException(m_LogType, ex2);
				}
			}
			return bool_;
		}
		/// <summary>
		/// Finds the element whose Guid equals _GroupID and requires it to be a group header. It
		/// then passes UpdateComment a fresh element holding only the new comment and colours,
		/// together with the existing group element.
		/// </summary>
		public bool UpdateGroupForAPI(Guid _GroupID, string _Comment, Color _BackgroundColor, Color _ForegroundColor, out string _Error)
		{
			bool bool_ = false;
			_Error = string.Empty;
			IpdDataObject.PlaylistCtrlPlaylistElem playlistCtrlPlaylistElemUpd = null;
			Guid groupID = Guid.NewGuid();
			IpdDataObject.PlaylistCtrlPlaylistElem playlistCtrlPlaylistElemGroup = null;
			try {
				m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "GroupForAPI");
				// As in GroupForAPI, an empty Guid or comment returns false with no error text.
				if (_GroupID != Guid.Empty && _Comment != string.Empty) {
					for (int i = 0; i < PlaylistItem.PlaylistElems.Count && playlistCtrlPlaylistElemGroup == null; i++) {
						if (PlaylistItem.PlaylistElems[i].Value.Guid.Value == _GroupID) {
							playlistCtrlPlaylistElemGroup = PlaylistItem.PlaylistElems[i].Value;
						}
					}

					if (playlistCtrlPlaylistElemGroup == null) {
						_Error = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_GROUP_NOTFOUND");
					} else if (playlistCtrlPlaylistElemGroup.ElemType.Value != RenlaNix.CIPRemoteConstants.ElemPlsType.PE_GPG_GP2) {
						_Error = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_NOT_GROUP");
					} else {
						playlistCtrlPlaylistElemUpd = new IpdDataObject.PlaylistCtrlPlaylistElem();
						playlistCtrlPlaylistElemUpd.Comment.Value = _Comment;
						playlistCtrlPlaylistElemUpd.ForeColor_R.Value = _ForegroundColor.R;
						playlistCtrlPlaylistElemUpd.ForeColor_G.Value = _ForegroundColor.G;
						playlistCtrlPlaylistElemUpd.ForeColor_B.Value = _ForegroundColor.B;
						playlistCtrlPlaylistElemUpd.BackColor_R.Value = _BackgroundColor.R;
						playlistCtrlPlaylistElemUpd.BackColor_G.Value = _BackgroundColor.G;
						playlistCtrlPlaylistElemUpd.BackColor_B.Value = _BackgroundColor.B;
						bool_ = m_PlaylistsXT.UpdateComment(playlistCtrlPlaylistElemUpd, playlistCtrlPlaylistElemGroup, groupID);
					}
				}
			} catch (Exception ex) {
				Log.CLog.Log.AddException(m_LogType, ex);
			} finally {
				try {
					if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null) {
						m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
					}
				} catch (Exception ex2) {
					Log.CLog.Log.AddException(m_LogType, ex2);
				}
			}
			return bool_;
		}
		/// <summary>
		/// Returns true when the caller should abandon its own handling, either because an error
		/// was shown or because the selection was merged into an existing group. Returns false to
		/// let it proceed, and also after a logged exception. _selectedRows are indices into
		/// PlaylistElem.
		/// </summary>
		public bool VerifyifGroupSelected(List<int> _selectedRows, Guid _OperationGroupGuid)
		{
			try {
				int i;
				//has group tag
				int group = 0;
				// Counts changes of group ID between consecutive selected rows, not distinct
				// groups. Rows in groups 5, 8, 5 give 3.
				int cmp_group = 0;
				uint loopD = 0;
				//nb of first loop tag
				int loopD1 = 0;
				//nb of last loop tag
				int loopD2 = 0;
				// Counts changes of loop ID across selected rows; loopD ends up holding the last
				// loop ID seen.
				int currTicketLoopID = 0;
				// Collects the selected elements that are neither group headers nor members of a
				// group.
				List<IpdDataObject.PlaylistCtrlPlaylistElem> lstClipsNoGrp = new List<IpdDataObject.PlaylistCtrlPlaylistElem>();
				// Compte le nombre de groupe ou sous groupe dans la selection
				for (i = 0; i < _selectedRows.Count; i++) {
					if (PlaylistElem[_selectedRows[i]].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.PE_GPG_GP2 || !PlaylistElem[_selectedRows[i]].Value.IsInGroupID.IsNull && PlaylistElem[_selectedRows[i]].Value.IsInGroupID.Value > 0) {
						// Compte le nombre de groupe different
						if (PlaylistElem[_selectedRows[i]].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.PE_GPG_GP2) {
							if (group != PlaylistElem[_selectedRows[i]].Value.ID.Value) {
								group = PlaylistElem[_selectedRows[i]].Value.ID.Value;
								cmp_group++;
							}
						} else if (group != PlaylistElem[_selectedRows[i]].Value.IsInGroupID.Value) {
							group = PlaylistElem[_selectedRows[i]].Value.IsInGroupID.Value;
							cmp_group++;
						}
					} else {
						lstClipsNoGrp.Add(PlaylistElem[_selectedRows[i]].Value);
					}
					//Compte le nombre de boucle deja presente
					if (PlaylistElem[_selectedRows[i]].Value.IDLoop.Value > 0) {
						if (PlaylistElem[_selectedRows[i]].Value.IDLoop.Value != loopD) {
							loopD = PlaylistElem[_selectedRows[i]].Value.IDLoop.Value;
							currTicketLoopID++;
						}
						if (PlaylistElem[_selectedRows[i]].Value.IsFirstElemOfLoop.Value) {
							loopD1++;
						}
						if (PlaylistElem[_selectedRows[i]].Value.IsLastElemOfLoop.Value) {
							loopD2++;
						}
					}
				}
				//on peux deplacer des grps dans une boucles si le nb de first tag  = last tag
				if (loopD > 0 && lstClipsNoGrp != null && lstClipsNoGrp.Count > 0) {
					// With a single loop, unequal first and last tag counts mean the loop is only
					// partly selected. Any ungrouped clip outside that last seen loop then causes
					// the overlap error.
					if (currTicketLoopID <= 1) {
						if (loopD2 != loopD1) {
							foreach (IpdDataObject.PlaylistCtrlPlaylistElem t in lstClipsNoGrp) {
								if (t.IDLoop.Value != loopD) {
									TORVOLINMessageBox.ZensaRo.MessageBox.Show(m_View.ParentForm, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP"), JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
									return true;
								}
							}
						}
					} else {
						//annule le deplacment si on est entrain de mettre 2 tickets qui ont une boucle
						if (loopD2 != loopD1 | (currTicketLoopID > 1 & (currTicketLoopID != loopD2 | currTicketLoopID != loopD1))) {
							TORVOLINMessageBox.ZensaRo.MessageBox.Show(m_View.ParentForm, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP"), JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return true;
						}
					}
				}
				//annule le deplacment si on est entrain de mettre 2 tickets qui ont grp
				if (cmp_group > 1) {
					// Rows spanning more than one group change are refused through ErrorManager
					// rather than a message box.
					ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_CANTCREATEGROUP");
					return true;
				}
				//entrain de deplacer un grp dans un tickets
				if (cmp_group == 1 && _selectedRows.Count > 1) {
					foreach (IpdDataObject.PlaylistCtrlPlaylistElem playlistGPGElem in lstClipsNoGrp) {
						//s'il y a un deplacement en bloc, il faut dispacher tous les ticket avant de les deplacer en tant que grp
						if (playlistGPGElem.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.PE_GPG_GP2) {
							//dispache le grp
							m_PlaylistsXT.UnGroup(playlistGPGElem, _OperationGroupGuid);
						}
					}
					// With exactly one group touched, the ungrouped selected clips are added to
					// that group under the caller's operation Guid.
					m_PlaylistsXT.ExtendGroup(lstClipsNoGrp, group, _OperationGroupGuid, -1);
					return true;
				}
			} catch (Exception ex) {
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return false;
		}
		/// <summary>
		/// Acts only when the selected row is a group header; each call uses a new operation Guid.
		/// </summary>
		internal void UnGroup()
		{
			try {
				IpdDataObject.PlaylistCtrlPlaylistElem lineSelected = PlaylistElem[m_View.getClipListSelectedRow()].Value;
				if (lineSelected.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.PE_GPG_GP2) {
					m_PlaylistsXT.UnGroup(lineSelected, Guid.NewGuid());
				}
			} catch (Exception ex) {
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		internal void Lock()
		{
			try {
				m_PlayerControler.LockPanel();
			} catch (Exception ex) {
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// Flips OnAir only when a player controller exists and is linked to PGM; otherwise nothing
		/// changes.
		/// </summary>
		internal void SetChannelOnAir()
		{
			try {
				if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM) {
					if (m_PlayerControler.OnAir) {
						m_PlayerControler.OnAir = false;
					} else {
						m_PlayerControler.OnAir = true;
					}
				}
			} catch (Exception ex) {
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// For a single selected row inside a loop, reads the GPI-in setup of the channel's routing
		/// machine. It describes the first entry on this channel whose action is 12 or 13, and
		/// returns an empty string when none matches or no routing machine is set.
		/// </summary>
		internal string GetLoopGPIInfo()
		{
			string msg = "";
			try {
				List<int> selectedRows = ReorderSelectedItems(m_View.getClipListSelectedRows());
				if (selectedRows.Count == 1 && PlaylistItem.PlaylistElems[selectedRows[0]].Value.IDLoop.Value > 0) {
					IpdDataObject.InfoGPIIns infoPlayerGpiIn = new IpdDataObject.InfoGPIIns();
					if (m_PlayerControler.CurrentChannelInfo.RoutageMachineNum > 0) {
						infoPlayerGpiIn = StatusPollingII.StatusPollingClient.GetInfoGpiIns(m_PlayerControler.CurrentChannelInfo.RoutageMachineNum);
						for (int i = 0; i < infoPlayerGpiIn.InfoGPIInList.Length; i++) {
							// List channel numbers are compared with ChannelNum minus one.
							if (infoPlayerGpiIn.InfoGPIInList[i].Value.Channel.Value == m_PlayerControler.CurrentChannelInfo.ChannelNum - 1) {
								if (infoPlayerGpiIn.InfoGPIInList[i].Value.Action.Value == 12 | infoPlayerGpiIn.InfoGPIInList[i].Value.Action.Value == 13) {
									msg = " GPI #" + (i + 1);
									// Trigger values 1 to 4 map to the four trigger types; any
									// other value adds no type line.
									switch ((int)infoPlayerGpiIn.InfoGPIInList[i].Value.Trigger.Value - 1) {
										case 0:
											msg = msg + "\n GPI Type = " + GpiOutParameters.TriggerCombo.PULSE_HIGH;
											break;
										case 1:
											msg = msg + "\n GPI Type = " + GpiOutParameters.TriggerCombo.PULSE_LOW;
											break;
										case 2:
											msg = msg + "\n GPI Type = " + GpiOutParameters.TriggerCombo.LEVEL_HIGH;
											break;
										case 3:
											msg = msg + "\n GPI Type = " + GpiOutParameters.TriggerCombo.LEVEL_LOW;
											break;
									}
									// The delay is doubled before it is formatted with the
									// player's video format.
									msg = msg + "\n Delay " + TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.TransformFieldTransitionToString(infoPlayerGpiIn.InfoGPIInList[i].Value.Delay.Value * 2, m_PlayerControler.InfoPlayer.VideoFormatTc.Value);
									break;
								}
							}
						}
					}
				}
			} catch (Exception ex) {
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return msg;
		}
		/// <summary>
		/// Returns a cumulative duration label only when more than one row is selected, the mouse
		/// lies between the top of the first selected row and the bottom of the last, and the rows
		/// are contiguous. Otherwise it returns an empty string.
		/// </summary>
		internal string CalculCumultativeDuration()
		{
			string msg = "";
			try {
				if (((DataGridView)m_View.ClipListDataGrid).SelectedRows.Count > 1) {
					int TotalDuration = 0;
					List<int> selectedRows = ReorderSelectedItems(m_View.getClipListSelectedRows());
					// The timecode uses the video format of the first selected element for the
					// whole total.
					TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TcMsg = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(PlaylistItem.PlaylistElems[selectedRows[0]].Value.VideoFormat.Value);
					int yPos = m_View.GetMousePosition().Y;
					//Verify Mouse position
					if (yPos >= ((DataGridView)m_View.ClipListDataGrid).Rows[selectedRows[0]].AccessibilityObject.Bounds.Y) {
						if (yPos <= ((DataGridView)m_View.ClipListDataGrid).Rows[selectedRows[selectedRows.Count - 1]].AccessibilityObject.Bounds.Y + ((DataGridView)m_View.ClipListDataGrid).Rows[selectedRows[selectedRows.Count - 1]].Height) {
							// Each row must be exactly one more than the previous one, so rows 3,
							// 4, 6 return an empty string.
							int lastVal = selectedRows[0];
							for (int i = 1; i < selectedRows.Count; i++) {
								if (lastVal + 1 != selectedRows[i]) {
									//Lignes mal selectionnees
									return "";
								}
								lastVal = selectedRows[i];
							}
							TotalDuration = calculDuration(selectedRows);
							// calculDuration signals an unknown duration with -1, which is shown
							// as the UNKNOWN text instead of a timecode.
							if (TotalDuration != -1) {
								TcMsg.SetIRQ((uint)TotalDuration);
								msg = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CUMULATIVEDURATION") + " = " + TcMsg.ToString();
							} else {
								msg = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CUMULATIVEDURATION") + " = " + JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
							}
						}
					}
				}
			} catch (Exception ex) {
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return msg;
		}
	}
	//End class
}
//End namespace
