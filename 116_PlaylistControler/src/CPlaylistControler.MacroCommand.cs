/*
 * Applies one user macro command, looked up by number, to the rows selected in the clip list view.
 * The runtime type of the stored command picks the action: insert a tag at a computed timecode,
 * change start mode, set transition effects, reset the default transition, or insert a freeze into
 * a single clip. Each element edit is prepared on a clone of the element and handed to
 * m_PlaylistsXT together with the original. The tag, start mode, effect and default transition
 * paths all pass the same InsertGUID for the whole call. Failed checks report through the error
 * manager and then skip the element or end the call, and any exception is logged and not rethrown.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using static RenlaNix.CIPRemoteConstants;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Linq;
using System.Xml.Serialization;

using Log;
using CIpRemoteDb;
using IpdUtilities;
using IpdDataObject;
using Settings;
using JallaDex;
using TORVOLINMessageBox;
using LorviDor;
using IPClipManager;
using ZaltaRel;

using MacroCommandes;
using RenlaNix;
using VirtuelPlaylistElemManager;
using PlayerControler;
using IpdConnection;
using MonitoringManager;
using UserManager;
using ErrorManager;
using BinManager;
using KeywordOperations;
using MagicManager;
using EdlManager;
using MetadataII;

namespace PlaylistControler
{
	public partial class CPlaylistControler : IMonitorable, IChannelView
	{
		/// <summary>
		/// Entry point for a macro command number. It validates the current selection and applies
		/// the command. The displayed macro number in errors is _cmdNum minus XTMacro1. For
		/// example, a _cmdNum two above XTMacro1 is reported as 2.
		/// </summary>
		public void SendMacroCommand(int _cmdNum)
		{
			try
			{
				//recuperation de la commande, verification si c'est un tag ou un start mode
				object cmd = RenlaNix.StaticMatrixFunction.matrix.UserMacroCommand.CommandesDico[_cmdNum];
				// Loop index shared by every per-row loop below.
				int i;

				List<int> indexSelectedRows;
				indexSelectedRows = m_View.getClipListSelectedRows();

				// One id created per call and passed to every InsertTag, UpdateElem and
				// ResetTransition below, linking all edits made by this command.
				Guid InsertGUID = Guid.NewGuid();
				if (cmd is IpdTag)
				{
					IpdTag tag = (IpdTag)cmd;
					// The same wrapper is reused for every selected element. Its TcField is
					// overwritten with each element's timecode just before InsertTag.
					DataObject<PlaylistTag> UndoTag;
					UndoTag = new DataObject<PlaylistTag>();
					UndoTag.Value = tag.XTTag;

                    // The GPI check runs only when the playlist has a serial number (value above
                    // -1).
                    if (PlaylistItem.LsmSerialNum.Value > -1)//playlist avec media
                    {
                        if (tag.XTTag.Command == (byte)CIPRemoteConstants.XTTagCommand.XTMacroCommande)
                        {
                            // The first character of Param is taken as a 1-based GPI output
                            // number. For example, a character with code 3 selects
                            // InfoGPIOutList[2]. An empty Param, or a character code above 255,
                            // throws and ends up in the catch below.
                            char[] gpicharA = tag.XTTag.Param.Value.ToCharArray();
                            byte gpinum = Convert.ToByte(gpicharA[0]);
                            InfoGPIOuts TheList = new InfoGPIOuts();
                            TheList = StatusPollingII.StatusPollingClient.GetInfoGpiOuts((uint)PlaylistItem.LsmSerialNum.Value);
                            int count = 0;
                            // gpinum - 1 is an int, so a GPI number of 0 passes this length test
                            // and the index -1 then throws into the catch.
                            if ((InfoGPIOuts)TheList != null && TheList.InfoGPIOutList.Length > gpinum - 1 )
                            {
                                InfoGPIOut line = (InfoGPIOut)(TheList.InfoGPIOutList[gpinum - 1]);
                                if ((byte)line.Enabled == 1)
                                {
                                    count++;
                                }
                            }
                            // count is 0 when the list is null, the line is out of range, or the
                            // line is not enabled. The command is then abandoned for all rows.
                            if (count == 0)
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_GPIISNOTCONFIGURED", ((byte)tag.XTTag.Param.Value.ToCharArray()[0]).ToString(), GetDisplayLsmSerialNum(PlaylistItem.LsmSerialNum.Value));
                                return;
                            }
                        }
                    }

					// Every branch below either assigns nTimeCode or skips the element before it
					// is used.
					uint nTimeCode = uint.MaxValue;
					for (i = 0; i < indexSelectedRows.Count; i++)
					{
						// Only plain ClipPlay elements that are not part of a train receive tags.
						if (!PlaylistItem.PlaylistElems[indexSelectedRows[i]].Value.isTrain.Value
							&& PlaylistItem.PlaylistElems[indexSelectedRows[i]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ept_ClipPlay)
						{
							// A black clip accepts only macro command tags. Any other tag type is
							// reported and that row is skipped.
							if ((bool)PlaylistItem.PlaylistElems[indexSelectedRows[i]].Value.IsBlackClip)
							{
								if (tag.XTTag.Command != (byte)CIPRemoteConstants.XTTagCommand.XTMacroCommande)
								{
									//seul l'envoi de commande macro est autorise sur un clip black
									ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_BADMACROCOMMANDEONBLACKCLIP", ((_cmdNum - (int)IPdMacroCommandNumber.XTMacro1).ToString()));
									continue;
								}
							}
							// Clip_In uses the in point, pushed later by the delay when
							// AdvanceDelay is 1. For example, in 1000 with a duration of 50 gives
							// 1050.
							if (tag.XTTag.LinkTo == (byte)CIPRemoteConstants.TagLinkType.Clip_In)
							{
								nTimeCode = PlaylistElem[indexSelectedRows[i]].Value.VideoBorneIn.Value;

								if (tag.XTTag.AdvanceDelay == (byte)1)
								{
									nTimeCode += (uint)tag.XTTag.AdvanceDelayDuration;
								}
							}
                            else if (tag.XTTag.LinkTo == (byte)CIPRemoteConstants.TagLinkType.Clip_Out)
                            {
                                // An out point left at uint.MaxValue means it is unset, and the
                                // row is skipped without an error.
                                if (PlaylistElem[indexSelectedRows[i]].Value.VideoBorneOut.Value == uint.MaxValue) {
                                    continue;
                                }
                                nTimeCode = PlaylistElem[indexSelectedRows[i]].Value.VideoBorneOut.Value;

                                // With AdvanceDelay 2 the delay is taken off the out point.
                                // Otherwise one unit is taken off. For example, out 2000 with a
                                // delay of 40 gives 1960, and with no delay it gives 1999.
                                if (tag.XTTag.AdvanceDelay == (byte)2)
                                {
                                    nTimeCode -= (uint)tag.XTTag.AdvanceDelayDuration;
                                }
                                else
                                {
                                    nTimeCode -= (uint)1;
                                }
                            }
                            else if (tag.XTTag.LinkTo == (byte)CIPRemoteConstants.TagLinkType.Player_Position)
							{
								// A player position is used only when the player is linked to PGM.
								// Lead time moves the tag earlier and reaction time moves it
								// later.
								if (m_PlayerControler.IsLinkedToPGM)
								{
									nTimeCode = GrabCurrentFields(m_PlayerControler, PlaylistElem[indexSelectedRows[i]].Value);

									if (tag.XTTag.AdvanceDelay == (byte)CIPRemoteConstants.TagAdvanceDelay.LeadTime)
									{
										nTimeCode -= (uint)tag.XTTag.AdvanceDelayDuration;
									}
									else if (tag.XTTag.AdvanceDelay == (byte)CIPRemoteConstants.TagAdvanceDelay.ReactionTime)
									{
										nTimeCode += (uint)tag.XTTag.AdvanceDelayDuration;
									}
								}
								else
								{
									// Without a PGM link the row is reported by clip name and
									// asset key, then skipped.
									ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_MACROCOMMANDCURRENTPOSITIONNOTAPPLIED",
										PlaylistElem[indexSelectedRows[i]].Value.ClipName.Value.Trim() + " (" + PlaylistElem[indexSelectedRows[i]].Value.AssetItemDisplayLsmKey.Value.Trim() + ")");
									continue;
								}
							}
							else
							{
								// Any other link type falls back to the in point.
								nTimeCode = PlaylistElem[indexSelectedRows[i]].Value.VideoBorneIn.Value;
							}

							// The timecode must lie within the element's in and out points. An out
							// point of 0 disables the upper bound.
							if (nTimeCode < PlaylistElem[indexSelectedRows[i]].Value.VideoBorneIn.Value ||
								(PlaylistElem[indexSelectedRows[i]].Value.VideoBorneOut.Value > 0 && nTimeCode > PlaylistElem[indexSelectedRows[i]].Value.VideoBorneOut.Value))
							{
								ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_MACROCOMMANDOUTSIDEOFBORNE");
							}
							else
							{
								UndoTag.Value.TcField.Value = nTimeCode;

								// Stays true unless a conflicting tag is found at the same
								// timecode. When it is false, the element gets no insert.
								bool bError = true;
								if (PlaylistElem[indexSelectedRows[i]].Value.tags.Count > 0)
								{
									// Only existing tags with exactly the same TcField are
									// compared.
									for (int indexTags = 0; indexTags < PlaylistElem[indexSelectedRows[i]].Value.tags.Count; indexTags++)
									{
										if (PlaylistElem[indexSelectedRows[i]].Value.tags[indexTags].Value.TcField.Value == UndoTag.Value.TcField.Value)
										{
											// Two audio swap tags at one timecode conflict,
											// whichever direction either one has.
											if ((tag.XTTag.Command == (byte)CIPRemoteConstants.XTTagCommand.XTMutAudSwapBack ||
												tag.XTTag.Command == (byte)CIPRemoteConstants.XTTagCommand.XTMutAudSwapFwd)
												&& (PlaylistElem[indexSelectedRows[i]].Value.tags[indexTags].Value.Command == (byte)CIPRemoteConstants.XTTagCommand.XTMutAudSwapBack
												|| PlaylistElem[indexSelectedRows[i]].Value.tags[indexTags].Value.Command == (byte)CIPRemoteConstants.XTTagCommand.XTMutAudSwapFwd))
											{
												ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TAGINVALIDMUTEAUDIOSWAP");
												bError = false;
												break;
											}
											else if (tag.XTTag.Command == (byte)CIPRemoteConstants.IndexForEffectInTagParam.color2_and_effect
												&& PlaylistElem[indexSelectedRows[i]].Value.tags[indexTags].Value.Command == (byte)CIPRemoteConstants.IndexForEffectInTagParam.color2_and_effect)
											{
												ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TAGINVALIDMUTEAUDIOSWAP");
												bError = false;
												break;
											}
										}
									}

									if (!bError)
										continue;
								}
								// The tag is inserted by element guid, not by row index, under the
								// shared InsertGUID.
								m_PlaylistsXT.InsertTag(PlaylistElem[indexSelectedRows[i]].Value.ElemGuid.Value, UndoTag, InsertGUID);
							}
						}
					}
				}
				else if (cmd is IpdStartMode)
				{
					IpdStartMode smode = (IpdStartMode)cmd;

					// Rows that isModificationAllowed rejects are removed from the list. i is
					// stepped back so the row that shifts into this slot is still checked. One
					// error is added per removed row.
					for (i = 0; i < indexSelectedRows.Count; i++)
					{
						if (!isModificationAllowed(PlaylistElem[indexSelectedRows[i]].Value))
						{
							indexSelectedRows.RemoveAt(i);
							i--;
							ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
						}
					}

					// Only ClipPlay elements are changed. Other row types are passed over with no
					// error.
					for (i = 0; i < indexSelectedRows.Count; i++)
					{
						if (PlaylistItem.PlaylistElems[indexSelectedRows[i]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ept_ClipPlay)
						{
							// The clone has its change flags cleared and only ID flagged before
							// the new values are set. The untouched original is passed alongside
							// it to UpdateElem.
							PlaylistCtrlPlaylistElem UndoElem = (PlaylistCtrlPlaylistElem)PlaylistElem[indexSelectedRows[i]].Value.Clone();
							UndoElem.ResetAllWasChanged();
							UndoElem.ID.WasChanged = true;

							//verification de l'utilisation du StartMode time pour les start modes concernes
							if (smode.StartMode == CIPRemoteConstants.ElemPlsStartMode.Via_Time ||
								smode.StartMode == CIPRemoteConstants.ElemPlsStartMode.Via_StartPoint)
							{
								// For time-based start modes, another element with the same start
								// time blocks this one. The name returned by
								// GetElemWithSameStartTime is shown in the error.
								string strErrorDisplayedClip = GetElemWithSameStartTime(smode.StartModeTC, UndoElem, PlaylistItem).Trim();
								if (strErrorDisplayedClip != "")
								{
									ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_BADJUMPONTIME", strErrorDisplayedClip);
									continue;
								}

								// The alert window comes from the user setting, converted by
								// ToIRQ. Without that setting it is the preroll (in minus
								// protect-in) scaled by SpeedD/SpeedN. For example, in 1100,
								// protect 1000, SpeedD 1, SpeedN 2 gives 50.
								uint alertTime = 0;
								TimeCode alertTimeTC = TimeCode.Empty;
								UserManager.GetUserSetting(CSettingInfo.SettingsID.ste_iNumberAlertTimePlaylist, ref alertTimeTC);
								if (alertTimeTC != TimeCode.Empty)
								{
									alertTime = alertTimeTC.ToIRQ();
								}
								else
								{
									alertTime = (uint)(((long)(UndoElem.VideoBorneIn.Value - UndoElem.ProtectIn.Value) * (short)UndoElem.SpeedD.Value) / (short)UndoElem.SpeedN.Value);
								}
								PlaylistCtrlPlaylistElem ErrorElem = GetElemWithCloseStartTime(smode.StartModeTC, UndoElem.ID.Value, PlaylistItem, alertTime);

								// A nearby start time does not block the change on its own. The
								// user gets an OK/Cancel warning, and Cancel skips only this
								// element.
								if (ErrorElem != null)
								{
									string str = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_STARTMODE_ALREADY_DEFINED").Replace("%1", ErrorElem.ClipName.Value.Trim()).Replace("%2", ErrorElem.StartModeTime.Value.ToString());
									// The date is added to the warning only when it differs from
									// the date of TimeCode.Empty.
									if (ErrorElem.StartModeTime.Value.ToDateTime().Date != TimeCode.Empty.ToDateTime().Date)
									{
										str += " " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_STARTMODE_ALREADY_DEFINED_EXTRA_DATE").Replace("%1", ErrorElem.StartModeTime.Value.ToDateTime().ToString("dd-MMM-yyyy"));
									}
									if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(m_View.ParentForm,
										str,
										JallaDex.JallaDex.RsxMgr.GetString("WARNING"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
									{
										continue;
									}
								}
							}

							// Any start mode other than PrimaryElem forces cut transitions with
							// zero durations for both video and audio.
							if (smode.StartMode != CIPRemoteConstants.ElemPlsStartMode.PrimaryElem)
							{
								UndoElem.VideoEffectType.Value = Convert.ToByte(CIPRemoteConstants.VideoFX.VIDEOTRANSITION_CUT);
								UndoElem.AudioEffectType.Value = Convert.ToByte(CIPRemoteConstants.AudioFX.AUDIOTRANSITION_CUT);
								UndoElem.VideoEffectDuration.Value = 0;
								UndoElem.AudioEffectDuration.Value = 0;
							}
							UndoElem.StillMode.Value = smode.StillMode;
							UndoElem.TransitionTimer.Value = (short)smode.TransitionTimer;

							UndoElem.StartMode.Value = smode.StartMode;
							UndoElem.StartModeTime.Value = smode.StartModeTC;
                            

							// The clone carries the new still mode, transition timer, start mode
							// and start time.
							m_PlaylistsXT.UpdateElem(UndoElem, PlaylistElem[indexSelectedRows[i]].Value, InsertGUID);
						}
					}
				}
                else if (cmd is IpdEffects) {
                    IpdEffects effect = (IpdEffects)cmd;

					// Same rejection pass as in the start mode path, removing locked rows before
					// any effect is applied.
					for (i = 0; i < indexSelectedRows.Count; i++) {
						if (!isModificationAllowed(PlaylistElem[indexSelectedRows[i]].Value)) {
							indexSelectedRows.RemoveAt(i);
							i--;
							ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
                        }
                    }

					for (i = 0; i < indexSelectedRows.Count; i++) {
						if (PlaylistItem.PlaylistElems[indexSelectedRows[i]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ept_ClipPlay) {
                            // Effects apply only to PrimaryElem or Via_StartPoint elements. Any
                            // other ClipPlay element is reported as not applied.
                            if (PlaylistItem.PlaylistElems[indexSelectedRows[i]].Value.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.PrimaryElem || PlaylistItem.PlaylistElems[indexSelectedRows[i]].Value.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.Via_StartPoint) {
                                PlaylistCtrlPlaylistElem UndoElem = (PlaylistCtrlPlaylistElem)PlaylistElem[indexSelectedRows[i]].Value.Clone();
                                UndoElem.ResetAllWasChanged();
                                UndoElem.ID.WasChanged = true;
                                UndoElem.VideoEffectType.Value = (byte)effect.VideoFX;
                                UndoElem.AudioEffectType.Value = (byte)effect.AudioFx;
                                // A cut has no duration, so the macro's video duration is used
                                // only for non-cut effects. The audio value follows the same rule
                                // below.
                                if (UndoElem.VideoEffectType.Value == (byte)CIPRemoteConstants.VideoFX.VIDEOTRANSITION_CUT) {
                                    UndoElem.VideoEffectDuration.Value = 0;
                                }
                                else {
                                    UndoElem.VideoEffectDuration.Value = (short)effect.VideoFxDuration;
                                }
                                if (UndoElem.AudioEffectType.Value == (byte)CIPRemoteConstants.AudioFX.AUDIOTRANSITION_CUT) {
                                    UndoElem.AudioEffectDuration.Value = 0;
                                }
                                else {
                                    UndoElem.AudioEffectDuration.Value = (short)effect.AudioFxDuration;
                                }
                                m_PlaylistsXT.UpdateElem(UndoElem, PlaylistElem[indexSelectedRows[i]].Value, InsertGUID);
                            }
                            else {
                                //error
                                ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_MACROCOMMANDNOTAPPLIED", ((_cmdNum - (int)IPdMacroCommandNumber.XTMacro1).ToString()));
                            }
						}
					}
                }
                else if (cmd is IpdDefaultTransition) {
					// Same rejection pass for locked rows before the transitions are reset.
					for (i = 0; i < indexSelectedRows.Count; i++) {

						if (!isModificationAllowed(PlaylistElem[indexSelectedRows[i]].Value)) {
							indexSelectedRows.RemoveAt(i);
							i--;
							ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
                        }
                    }

					for (i = 0; i < indexSelectedRows.Count; i++) {
						if (PlaylistItem.PlaylistElems[indexSelectedRows[i]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ept_ClipPlay) {

							PlaylistCtrlPlaylistElem UndoElem = (PlaylistCtrlPlaylistElem)PlaylistElem[indexSelectedRows[i]].Value.Clone();
							UndoElem.ResetAllWasChanged();
							UndoElem.ID.WasChanged = true;
							// ResetTransition receives the clone and the original, and the macro
							// supplies no values here.
							m_PlaylistsXT.ResetTransition(UndoElem, PlaylistElem[indexSelectedRows[i]].Value, InsertGUID);
						}
					}
                }
                else if (cmd is IpdFreeze) {
                    // The freeze needs exactly one selected ClipPlay row in a playlist whose
                    // MSListID and FillKeyID are not above 0. Otherwise the call returns silently.
                    // The Count == 0 test comes before indexSelectedRows[0] so the short-circuit
                    // avoids an empty-list index.
                    if (indexSelectedRows.Count > 1 || indexSelectedRows.Count == 0 || PlaylistItem.PlaylistElems[indexSelectedRows[0]].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.ept_ClipPlay || PlaylistItem.Playlist.MSListID.Value > 0 || PlaylistItem.Playlist.FillKeyID.Value > 0) {
                        return;
                    }
                    PlaylistCtrlPlaylistElem UndoElem = (PlaylistCtrlPlaylistElem)PlaylistElem[indexSelectedRows[0]].Value.Clone();
                    // A freeze is added only to an element with no freeze mode set.
                    if (UndoElem.FreezeMode.IsNull || UndoElem.FreezeMode.Value == CIPRemoteConstants.ElemFreezeMode.No_freeze) {
                        // Black, virtual and train elements cannot take a freeze and are reported
                        // as not applied.
                        if (!UndoElem.IsBlackClip.Value && !UndoElem.IsVirtualClip.Value && !UndoElem.isTrain.Value) {
                            IpdFreeze freezeCommand = (IpdFreeze)cmd;
                            Dictionary<int, Guid> corrGUID = new Dictionary<int, Guid>();
                            uint insertTimeCode = 0;
                            // The GUID map is built from the element after the selected one. When
                            // the selection is the last row, -1 and Guid.Empty are passed instead.
                            if (indexSelectedRows[0] + 1 < m_PlaylistItem.PlaylistElems.Count) {
                                corrGUID = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, indexSelectedRows[0] + 1, m_PlaylistItem.PlaylistElems[indexSelectedRows[0] + 1].Value.ElemGuid.Value);
                            }
                            else {
                                corrGUID = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, Guid.Empty);
                            }

                            // Clip_In places the freeze at the in point. Any other link type uses
                            // the player position.
                            if (freezeCommand.LinkTo == CIPRemoteConstants.MacroCommandeLinkType.Clip_In) {
                                insertTimeCode = UndoElem.VideoBorneIn.Value;
                            }
                            else {
                                //link to player position
                                uint currentPlayerPosition = GrabCurrentFields(m_PlayerControler, UndoElem);
                                //check if currentPlayerPosition is in clip
                                if (UndoElem.VideoBorneIn.Value <= currentPlayerPosition && UndoElem.VideoBorneOut.Value >= currentPlayerPosition) {
                                    // A position inside the clip is made even. It rounds up when
                                    // this element is the one loaded on the player and down
                                    // otherwise. For example, 1001 becomes 1002 when loaded and
                                    // 1000 when not.
                                    insertTimeCode = currentPlayerPosition;
                                    if (insertTimeCode % 2 != 0) { //heros odd issue
                                        //round up if the element is loaded on the player, else round down
                                        if (m_PlayerControler.CurrentPlaylistElem != null && m_PlayerControler.CurrentPlaylistElem.ID.Value == UndoElem.ID.Value) {
                                            insertTimeCode += 1;             
                                        }
                                        else {
                                            insertTimeCode -= 1;
                                        }
                                    }
                                }
                                else {
                                    // A player position outside the clip falls back to the in
                                    // point.
                                    insertTimeCode = UndoElem.VideoBorneIn.Value;
                                }
                            }
                            // The freeze must end by the out point. For example, in 1000, out
                            // 1100, a freeze at 1000 lasting 150 reaches 1150, so it is refused.
                            if (insertTimeCode + freezeCommand.Duration > UndoElem.VideoBorneOut.Value) {
                                ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_MACROCOMMAND_FREEZE");
                                return;
                            }

                            // Unlike the other paths, the freeze is inserted through InsertFreeze
                            // with the GUID map rather than the shared InsertGUID.
                            InsertFreeze(UndoElem, TimeCode.Empty, insertTimeCode, freezeCommand.Duration, freezeCommand.FreezeType, freezeCommand.InsertMode, corrGUID);
                        }
                        else {
                            //error
                            ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_MACROCOMMANDNOTAPPLIED", (_cmdNum - (int)IPdMacroCommandNumber.XTMacro1).ToString());
                        }
                    }
                    else {
                        //error
                        ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_MACROCOMMANDNOTAPPLIED", (_cmdNum - (int)IPdMacroCommandNumber.XTMacro1).ToString());
                    }
                }
			}
			catch (Exception ex)
			{
				// Any exception, including bad GPI parameters or index errors, is logged under
				// m_LogType. The method then returns normally, so edits already sent for earlier
				// rows remain.
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
	}
}
