/*
 * Deletes playlist groups and loops after a confirmation, runs undo and redo on a background
 * thread, and changes speed and audio/video effects on playlist elements. Every edit path except
 * the two API setters and CustomSpeed passes its elements through isModificationAllowed, which
 * refuses changes near the element on air while the player is in external play. isUndoRedoAllowed
 * applies the same rule to the elements touched by the next undo or redo commands.
 * m_UndoRedoThread is shared between Undo/Redo and their worker methods so only one undo or redo
 * runs at a time. The API setters wrap their change between AddTicketOpPending and
 * TreatOperationSucceed, both using the id uint.MaxValue.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
using RenlaNix;
using IpdDataObject;
using System.Runtime.InteropServices;
using JallaDex;
using PlayerControler;
using UserManager;
using CLog = Log.CLog;
using UndoManager;
using JalreDor;
using MagicManager;
using DragDropManager;
using ErrorManager;
using ScreenManager;
using IPClipManager;
using MonitoringManager;

namespace PlaylistControler
{
	public partial class CPlaylistControler : IMonitorable, IChannelView
	{
		/// <summary>
		/// Ask confirmation to delete all asset items of a loop and select them
		/// </summary>
		/// <returns>true if the deletion is confirmed</returns>
		public bool DoDeleteElemOfLoop(List<int> _RowToSelect)
		{
			// Only a non-Yes answer sets this to false; the value is returned even when the catch
			// block logs an exception.
			bool go = true;
			string text = "";
			
			try
			{
				text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECT_ALLELEMS_REMOVED_LOOP");
				// A positive LsmSerialNum selects the variant of the warning text.
				if (PlaylistItem.LsmSerialNum.Value > 0)
				{
					text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECT_ALLELEMS_REMOVED_PLONLINE_LOOP");
				}
					
				// The yes/no box is shown through StaticMatrixFunction.DoInvoke and its result is
				// cast to DialogResult; any answer other than Yes cancels and leaves the rows
				// unselected.
				if ((DialogResult)StaticMatrixFunction.DoInvoke(new DelegateMessageBoxYesNo(I_ShowYesNoMessageBox), new object[] { text, JallaDex.JallaDex.RsxMgr.GetString("WARNING") }) != DialogResult.Yes)
				{
					go = false;
				}
				else
				{
					// Each index is used directly as a grid row index; an index outside the grid
					// throws, and the catch logs it.
					for(int i = 0 ; i < _RowToSelect.Count ; i++)
					{
						m_View.ClipListDataGrid.Rows[_RowToSelect[i]].Selected = true;
					}
				}
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}

			return go;
		}

		/// <summary>
		/// Collects the asset items of the group, refuses the whole deletion if one of them is on
		/// air, ungroups, records loop removals for undo, removes the items, and optionally puts
		/// clones on the clipboard.
		/// </summary>
		public void DoDeleteGroup(PlaylistCtrlPlaylistElem _group, bool _withMessage, Guid _OperationGroupGuid, bool _AddToClipBoard)
		{
			List<PlaylistCtrlPlaylistElem> elemsToDel = new List<PlaylistCtrlPlaylistElem>();
			// Corresponding guids from GangManager for the first collected element; the next map
			// holds them for the last collected element.
			Dictionary<int, Guid> Playlists = new Dictionary<int, Guid>();
			Dictionary<int, Guid> PlaylistsElemLastGuids = new Dictionary<int, Guid>();
			List<PlaylistCtrlPlaylistElem> elemsToClip = new List<PlaylistCtrlPlaylistElem>();
			string text = "";
			bool loadedInGroup = false;

			try
			{
				if (_withMessage)
				{
					text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECT_ALLELEMS_REMOVED");
					if (PlaylistItem.LsmSerialNum.Value > 0)
					{
						text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECT_ALLELEMS_REMOVED_PLONLINE");
					}
					if ((DialogResult)StaticMatrixFunction.DoInvoke(new DelegateMessageBoxYesNo(I_ShowYesNoMessageBox), new object[] { text, JallaDex.JallaDex.RsxMgr.GetString("WARNING") }) != DialogResult.Yes)
					{
						return;
					}
				}

				if (_AddToClipBoard)
				{
					// The group's clone is placed first in the clipboard list, ahead of its items.
					elemsToClip.Add((PlaylistCtrlPlaylistElem)_group.Clone());
				}

				
				for (int i = 0; i < PlaylistElem.Count; i++)
				{
					if (PlaylistElem[i].Value.IsInGroupID.Value == _group.ID.Value)
					{
						// Only these two exact type values match, so an element whose type carries
						// any other flag is not deleted.
						if (PlaylistElem[i].Value.ElemType.Value == (RenlaNix.CIPRemoteConstants.ElemPlsType.AssetItem | CIPRemoteConstants.ElemPlsType.HiddenRoot)
						    || PlaylistElem[i].Value.ElemType.Value == (RenlaNix.CIPRemoteConstants.ElemPlsType.AssetItem))
						{
							// If any group member is on air, the list is emptied and the loop
							// stops, so nothing is removed and UnGroup below is skipped.
							if (PlaylistElem[i].Value.ID.Value == m_elemOnAir.ID.Value)
							{
								loadedInGroup = true;
								elemsToDel.Clear();
								CErrorManager.ErrorManager.AddError((Form)null, "PLAYLIST_ERROR_CANTDELPLITEMBECAUSELOADED", m_elemOnAir.AssetItemDisplayLsmKey.Value, m_PlayerControler.CurrentChannelInfo.DefaultName);
								break;
							}

							elemsToDel.Add(PlaylistElem[i].Value);
							if (_AddToClipBoard)
							{
								elemsToClip.Add((PlaylistCtrlPlaylistElem)PlaylistElem[i].Value.Clone());
							}
						}
					}
				}

				// Reached with loadedInGroup false both when no member is on air and when the
				// group has no asset items; in the second case UnGroup still runs but nothing is
				// deleted.
				if (!loadedInGroup)
				{
					m_PlaylistsXT.UnGroup(_group, _OperationGroupGuid);
				}

				if (elemsToDel.Count > 0)
				{
					//in a same group, all elems delete are necessare in the same playlist
					Playlists = GangManager.GetCorrespondingGUIDForAllPlaylist(PlaylistItem, -1, elemsToDel[0].ElemGuid.Value);
					// The range is bounded by the first and last collected elements in
					// PlaylistElem order.
					PlaylistsElemLastGuids = GangManager.GetCorrespondingGUIDForAllPlaylist(PlaylistItem, -1, elemsToDel[elemsToDel.Count - 1].ElemGuid.Value);

					List<RemoveLoopCommand> cmds = new List<RemoveLoopCommand>();
					// Loop-removal commands between the two bounds are added to each command's own
					// PlaylistXT undo manager before the items are removed, all under the same
					// operation guid.
					cmds = m_PlaylistsXT.CheckIfLoopBetweenElems(Playlists, PlaylistsElemLastGuids, _OperationGroupGuid);
					for (int cmdScan = 0; cmdScan < cmds.Count; cmdScan++)
					{
						cmds[cmdScan].PlaylistXT.AddCommandToUndoManager(cmds[cmdScan]);
					}

					m_PlaylistsXT.RemoveAssetItem(Playlists, PlaylistsElemLastGuids, _OperationGroupGuid);

					if (_AddToClipBoard)
					{
						foreach (PlaylistCtrlPlaylistElem elem in elemsToClip)
						{
							// Every clone except User-type elements gets a null ID, including the
							// group clone added first.
							if (elem.ElemType.Value != CIPRemoteConstants.ElemPlsType.User)
							{
								elem.ID.SetToNull();
							}
						}

						// In WinForms the clipboard call needs an STA thread; an exception here is
						// caught and logged after the deletion has already happened.
						Clipboard.SetDataObject(elemsToClip);
					}
				}
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
		}

		/// <summary>
		/// Runs on m_UndoRedoThread; the finally block clears the field even after an exception so
		/// a later Undo or Redo can start.
		/// </summary>
		private void DoRedo()
		{
			try
			{
				m_PlaylistsXT.Redo();
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
			finally
			{
				m_UndoRedoThread = null;
			}
		}

		/// <summary>
		/// Perform a Redo Action
		/// </summary>
		public void Redo()
		{
			try
			{
				// A request made while another operation is pending or a worker thread exists is
				// dropped, not queued.
				if(OperationInProgress() || m_PlaylistsXT.MainPlaylist.OperationPendingInProgress || m_UndoRedoThread != null)
					return;

				if (isUndoRedoAllowed(false))
				{
					// The second argument is the thread's maximum stack size in bytes.
					m_UndoRedoThread = new Thread(DoRedo, 10240);
					m_UndoRedoThread.Start();
				}
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
		}

		/// <summary>
		/// Perform a Undo Action
		/// </summary>
		public void Undo()
		{
			try
			{
				// Same guard as Redo; the shared m_UndoRedoThread field blocks undo while a redo
				// is running and the reverse.
				if(OperationInProgress() || m_PlaylistsXT.MainPlaylist.OperationPendingInProgress || m_UndoRedoThread != null)
					return;

				// true checks the commands the next undo would execute.
				if (isUndoRedoAllowed(true))
				{
					m_UndoRedoThread = new Thread(DoUndo, 10240);
					m_UndoRedoThread.Start();
				}
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
		}

		/// <summary>
		/// Worker for Undo; clearing m_UndoRedoThread in finally reopens the guard in Undo and
		/// Redo.
		/// </summary>
		private void DoUndo()
		{
			try
			{
				m_PlaylistsXT.Undo();
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
			finally
			{
				m_UndoRedoThread = null;
			}
		}

		/// <summary>
		/// Clear commande undo/redo for use the playlist of results for example
		/// </summary>
		public void ClearUndoRedoCommandes()
		{
			try
			{
				m_PlaylistsXT.ClearUndoRedoCommandes();
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
		}

		/// <summary>
		/// Show a form for custom the speed effect
		/// </summary>
		internal void CustomSpeed()
		{
			CustomSpeed customSpeedWindow = null;

			List<int> sels = null;
			List<PlaylistCtrlPlaylistElem> elems;

			try 
			{
				sels = m_View.getClipListSelectedRows();
				elems = new List<PlaylistCtrlPlaylistElem>();
				if (sels != null)
				{
					foreach (int i in sels)
					{
						if (PlaylistElem[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.AssetItem)
						{
							elems.Add((PlaylistCtrlPlaylistElem)PlaylistElem[i]);
						}
					}
				}

				//show the custom speed form
				customSpeedWindow = new CustomSpeed();
				// Manual start position lets ScreenManager set the location relative to the parent
				// form before the modal dialog opens.
				customSpeedWindow.StartPosition = FormStartPosition.Manual;
				ScreenManager.ScreenManager.SetFormLocation(customSpeedWindow, m_View.ParentForm);
				DialogResult result = customSpeedWindow.ShowDialog(m_View.ParentForm);
				if (result == DialogResult.OK)
				{
					//set the speed
					SetSpeed(customSpeedWindow.Speed);
				}
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
			finally
			{
				try
				{
					if (customSpeedWindow != null)
					{
						// Disposal is in finally because a form shown with ShowDialog is not
						// disposed when it closes; the view is reactivated whatever the outcome.
						customSpeedWindow.Dispose();
						customSpeedWindow = null;
					}
					ActivateView();
				}
				catch(Exception Ex)
				{
					CLog.Log.AddException(m_LogType, Ex);
				}
			}
		}

		public void SetSpeed(Int16 _Speed)
		{
			List<int> sels = null;
			List<PlaylistCtrlPlaylistElem> elems = null;

			try 
			{
				sels = m_View.getClipListSelectedRows();
				elems = new List<PlaylistCtrlPlaylistElem>();
				if (sels != null)
				{
					foreach (int i in sels)
					{
						// Only the exact AssetItem type is kept here, unlike DoDeleteGroup, which
						// also accepts AssetItem combined with HiddenRoot.
						if (PlaylistElem[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.AssetItem)
						{
							elems.Add(PlaylistElem[i].Value);
						}
					}
				}
				//if all modification are forbidden, don't create command eprations, exit after messagebox error
				for(int i = 0 ; i < elems.Count ; i++)
				{
					if (!isModificationAllowed(elems[i]))
					{
						elems.RemoveAt(i);
						// Stepping back keeps the index on the element that shifted into place;
						// for [a,b,c] with b refused at i=1, i becomes 0, then 1, which is now c.
						// One error is reported per refused element.
						i--;
						CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
					}
				}

				//call playlistelemmanager to modify the field
				if (elems.Count > 0)
				{
					PlaylistElemManager.PlaylistElemMgr.SetSpeed(_Speed, elems, m_View.ParentForm, m_PlayerControler);					
				}
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
		}

		/// <summary>
		/// Finds the element by its Guid field, not by row, and applies the speed without the
		/// isModificationAllowed check; returns true only if the element was found and the call did
		/// not throw.
		/// </summary>
		public bool SetSpeedForAPI(Guid _PlElemGuid, Int16 _Speed)
		{
			bool ret = false;
			PlaylistCtrlPlaylistElem elem = null;
			List<PlaylistCtrlPlaylistElem> elems = null;
			
			try 
			{
				// Registers a pending operation with id uint.MaxValue; the finally block completes
				// the same id whether or not the element was found.
				m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "SetSpeedForAPI");

				foreach (DataObject<PlaylistCtrlPlaylistElem> dataElem in m_PlaylistItem.PlaylistElems)
				{
					if (((PlaylistCtrlPlaylistElem)dataElem).Guid.Value == _PlElemGuid)
					{
						elem = (PlaylistCtrlPlaylistElem)dataElem;
						break;
					}
				}

				if (elem != null)
				{
					elems = new List<PlaylistCtrlPlaylistElem>();
					elems.Add(elem);
					// A null form is passed, so there is no parent window for this API path.
					PlaylistElemManager.PlaylistElemMgr.SetSpeed(_Speed, elems, null, m_PlayerControler);
					ret = true;
				}//fi elem == null
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
			finally
			{
				try
				{
					if(m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
						m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
				}
				catch(Exception Ex)
				{
					CLog.Log.AddException(m_LogType, Ex);
				}
			}

			return ret;
		}

		/// <summary>
		/// Allowed at once for a timeline player, an item positioned before the on-air element, or
		/// a player not in EXTERNAL_PLAY; otherwise the item must be on a low-res player and not on
		/// air, or far enough from the on-air element in time.
		/// </summary>
		private bool isModificationAllowed(PlaylistCtrlPlaylistElem _item)
		{
			try
			{
				if (m_PlayerControler.InfoPlayer.IsTimeLine.Value != 0
					|| _item.Position.Value < m_elemOnAir.Position.Value
					|| m_PlayerControler.StatePlayer != enumStatePlayer.EXTERNAL_PLAY)
					return true;

				// A 10-second duration in the on-air element's video format, used as the
				// threshold.
				TimeCode tcToSubstract = new TimeCode(m_elemOnAir.VideoFormat.Value);
				tcToSubstract.AddSecond((ulong)10);
								
				// The comparison is strict: a duration of 12 s from TimeCode.GetDuration allows
				// the change, exactly 10 s refuses it.
				if ((m_PlayerControler.IsLoResPlayer && !_item.isCurrentElemOnAir)
					|| (TimeCode.GetDuration(_item.OnAirTime.Value, m_elemOnAir.OnAirTime.Value) > tcToSubstract))
					return true;
				
				return false;
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}

			// Any exception counts as refusal.
			return false;
		}

		/// <summary>
		/// Returns true when no element with a positive ID is on air; otherwise every element
		/// touched by the next undo or redo commands must pass isModificationAllowed.
		/// </summary>
		private bool isUndoRedoAllowed(bool _Undo)
		{
			bool rst = true;
			try
			{
				if (((DataObjectBase)m_elemOnAir != (DataObjectBase)null)
					&& m_elemOnAir.ID.Value > 0)
				{
					List<UndoManager.Command> cmds;
					if (_Undo)
						cmds = m_PlaylistsXT.GetCommandUndoToDo();
					else
						cmds = m_PlaylistsXT.GetCommandRedoToDo();
					if (cmds != null)
					{
						// Scanning stops at the first command with a refused element.
						for (int f = 0 ; rst && f < cmds.Count ; f++)
						{
							Guid playlistElemGuidFirst = Guid.Empty;
							Guid playlistElemGuidLast = Guid.Empty;
							// UpdateElemCommand gives a single element; RemoveAssetItemCommand and
							// MoveElemsCommand give a first/last range. Other command types leave
							// the guid empty and are not checked.
							if (cmds[f] is UpdateElemCommand)
								playlistElemGuidFirst = ((UpdateElemCommand)cmds[f]).PlaylistElem.ElemGuid.Value;
							else if (cmds[f] is RemoveAssetItemCommand)
							{
								playlistElemGuidFirst = ((RemoveAssetItemCommand)cmds[f]).m_ElemGuidFirst;
								playlistElemGuidLast = ((RemoveAssetItemCommand)cmds[f]).m_ElemGuidLast;
							}
							else if (cmds[f] is MoveElemsCommand)
							{
								playlistElemGuidFirst = ((MoveElemsCommand)cmds[f]).m_FirstElemGuid;
								playlistElemGuidLast = ((MoveElemsCommand)cmds[f]).m_LastElemGuid;
							}
							

							if (playlistElemGuidFirst != Guid.Empty)
							{
								bool begin = false;
								for (int i = 0 ; i < m_PlaylistItem.PlaylistElems.Count ; i++)
								{
									if (m_PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == playlistElemGuidFirst)
									{
										begin = true;
									}
									if (begin)
									{
										rst = isModificationAllowed(m_PlaylistItem.PlaylistElems[i].Value);
									}

									// With no last guid, the loop breaks right after checking the
									// first element; with a range, for A,B,C,D,E and first=B
									// last=D it checks B, C, D and stops at D.
									if (!rst
										||
										(
										(begin && playlistElemGuidLast == Guid.Empty)
										|| (m_PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == playlistElemGuidLast)
										)
										)
									{
										break;
									}
								}
							}
						}
					}
					// The error is reported once, however many elements were refused.
					if (!rst)
					{
						CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
					}
				}
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
			return rst;
		}

		/// <summary>
		/// Same pattern as SetSpeedForAPI: lookup by Guid, no isModificationAllowed check, and the
		/// pending operation uint.MaxValue completed in finally.
		/// </summary>
		public bool SetAudioVideoEffectForAPI(Guid _PlaylistElemID, 
			RenlaNix.CIPRemoteConstants.AudioFX _AudioFX, RenlaNix.CIPRemoteConstants.VideoFX _VideoFX, Int16 _Duration)
		{
			bool ret = false;
			PlaylistCtrlPlaylistElem elem = null;
			List<PlaylistCtrlPlaylistElem> elems = null;
			
			try 
			{
				m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "SetAudioVideoEffectForAPI");
				foreach (DataObject<PlaylistCtrlPlaylistElem> dataElem in m_PlaylistItem.PlaylistElems)
				{
					if (((PlaylistCtrlPlaylistElem)dataElem).Guid.Value == _PlaylistElemID)
					{
						elem = (PlaylistCtrlPlaylistElem)dataElem;
						break;
					}
				}
				if (elem != null)
				{
					elems = new List<PlaylistCtrlPlaylistElem>();
					elems.Add(elem);
					
					// The enum values are cast to byte, and the single _Duration is passed as both
					// the video and the audio effect duration.
					PlaylistElemManager.PlaylistElemMgr.SetAudioVideoEffectWithOutForm(elems, (Byte)_VideoFX, (Byte)_AudioFX, _Duration, _Duration);
					ret = true;
				}//fi elem == null
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
			finally
			{
				try
				{
					if(m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
						m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
				}
				catch(Exception Ex)
				{
					CLog.Log.AddException(m_LogType, Ex);
				}
			}

			return ret;
		}

		/// <summary>
		/// Show a form for custom the video effect
		/// </summary>
		internal void SetAudioVideoEffect() 
		{
			VA__Effect va__effect = null;

			List<int> sels = null;
			int sel;
			List<PlaylistCtrlPlaylistElem> elems;

			try 
			{
				sels = m_View.getClipListSelectedRows();
				// With no selected rows this indexing throws; the catch logs it, no dialog opens,
				// and the view is still reactivated in finally.
				sel = sels[sels.Count - 1];
				elems = new List<PlaylistCtrlPlaylistElem>();
				foreach (int i in sels)
				{
					if (PlaylistElem[i].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.AssetItem)
					{
						elems.Add(PlaylistElem[i].Value);
					}
				}
				if (elems != null && elems.Count > 0)
				{
					// The dialog is initialized from the first selected asset item, and the chosen
					// effects are applied to all of them.
					PlaylistCtrlPlaylistElem elem = elems[0];

					//show the video effect form
					va__effect = new VA__Effect(elem, null);
					va__effect.StartPosition = FormStartPosition.Manual;
					ScreenManager.ScreenManager.SetFormLocation(va__effect, m_View.ParentForm);
					DialogResult result = va__effect.ShowDialog(m_View.ParentForm);
					if (result == DialogResult.OK)
					{
						//if all modification are forbidden, don't create command eprations, exit after messagebox error
						for(int i = 0 ; i < elems.Count ; i++)
						{
							// Same in-place removal as in SetSpeed, but applied after the user has
							// confirmed the dialog.
							if (!isModificationAllowed(elems[i]))
							{
								elems.RemoveAt(i);
								i--;
								CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
							}
						}

						//call playlistelemmanager to modify the field
						PlaylistElemManager.PlaylistElemMgr.SetAudioVideoEffectWithOutForm(elems, va__effect.Veffect, va__effect.Aeffect, va__effect.DurFxVideo, va__effect.DurFxAudio);
					}
				}

			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
			finally
			{
				try
				{
					if (va__effect != null)
					{
						va__effect.Dispose();
						va__effect = null;
					}
					ActivateView();
				}
				catch(Exception Ex)
				{
					CLog.Log.AddException(m_LogType, Ex);
				}
			}
		}

		/// <summary>
		/// Uses _selectedRow directly as an index into PlaylistElem without checking the element
		/// type; returns false when refused or when an exception is caught.
		/// </summary>
		public bool SetVideoEffectType(byte _effect, int _selectedRow) 
		{
			bool rst = false;
			try
			{
				PlaylistCtrlPlaylistElem ult = PlaylistElem[_selectedRow].Value;
				if (isModificationAllowed(ult))
				{
					rst = PlaylistElemManager.PlaylistElemMgr.SetVideoEffectType(_effect, ult, m_PlayerControler, m_View.ParentForm);
				}
				else
				{
					CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
				}
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
			return rst;
		}

		/// <summary>
		/// Same gate as SetVideoEffectType; the result is the manager's return value for the audio
		/// effect.
		/// </summary>
		public bool SetAudioEffectType(byte _effect, int _selectedRow)
		{
			bool rst = false;
			try
			{
				PlaylistCtrlPlaylistElem ult = PlaylistElem[_selectedRow].Value;
				if (isModificationAllowed(ult))
				{
					rst = PlaylistElemManager.PlaylistElemMgr.SetAudioEffectType(_effect, ult, m_PlayerControler, m_View.ParentForm);
				}
				else
				{
					CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
				}
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
			return rst;
		}

		/// <summary>
		/// Same gate, but the result of the manager call is discarded, so the caller cannot tell
		/// whether the change was applied.
		/// </summary>
		public void SetAudioVideoEffectType(byte _effect, int _selectedRow)
		{
			try
			{
				PlaylistCtrlPlaylistElem ult = PlaylistElem[_selectedRow].Value;
				if (isModificationAllowed(ult))
				{
					PlaylistElemManager.PlaylistElemMgr.SetAudioVideoEffectType(_effect, ult, m_PlayerControler, m_View.ParentForm);
				}
				else
				{
					CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
				}
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
		}

		/// <summary>
		/// Applies one duration to a single row after the same isModificationAllowed check; a
		/// refusal is reported only through the error manager.
		/// </summary>
		public void SetAudioVideoEffectDuration(Int16 _duration, int _selectedRow) 
		{
			try
			{
				PlaylistCtrlPlaylistElem ult = PlaylistElem[_selectedRow].Value;
				if (isModificationAllowed(ult))
				{
					PlaylistElemManager.PlaylistElemMgr.SetAudioVideoEffectDuration(_duration, ult, m_PlayerControler, m_View.ParentForm);
				}
				else
				{
					CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
				}
			}
			catch(Exception Ex)
			{
				CLog.Log.AddException(m_LogType, Ex);
			}
		}
	}
}
