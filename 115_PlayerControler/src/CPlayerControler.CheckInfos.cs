using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using Log;
using MonitoringManager;
using UserManager;
using StatusPollingII;
using IpdDataObject;
using RenlaNix;
using PlayerControler.Player;

namespace PlayerControler
{
    public partial class CPlayerControler : IMonitorable
    {
        #region méthodes privée

		/// <summary>
		/// Runs one polling pass. Every field it compares against is a cache owned by this
		/// controller, so calling it repeatedly sends each view update once per change rather than
		/// once per pass.
		/// </summary>
		private void doCheckInfosForAPlayerControler()
		{
			// Set only inside the clip-change branch: when the playlist element changed but the
			// asset item did not, or when a forced refresh lands on a virtual playlist element
			// that has no asset item. Near the end of that branch it causes the memory TC and
			// bounds to be sent again.
			bool bUpdateMemorySource=false;
			try
			{
				// The counter cycles through 0..255 and wraps to 0 instead of overflowing. For
				// example, 254 becomes 255, and 255 becomes 0.
				if(m_CounterThreadCheckInfo<255)
				{
					m_CounterThreadCheckInfo = m_CounterThreadCheckInfo + 1;
				}
				else
				{
					m_CounterThreadCheckInfo = 0;
				}

				// Runs every pass before the player info is read. It runs again further down when
				// the LSM channel mode changes.
				CheckLocks();
							
				// The result may be null. Each block below that reads infoPlayer tests it first,
				// except inside the non-idle branch, which sits under the null test at the top of
				// the ready section.
				infoPlayer = GetCurrentInfoPlay();

				// On fait une copie des info du player pour set les tous les delegate a la fois dans le thread l'initiateur de l'evenement 
				m_OldInfoPlay = infoPlayer;
			

				if (m_Player != null)
				{
					// This snapshot of the state drives every state decision in this pass. When
					// m_Player is null, the value from the previous pass is kept.
					m_OldStatePlayer = m_Player.StatePlayer;
				}

				// on prévient le view du changement d'etat de l'enregistrement
				if(infoPlayer != null && infoPlayer.StatusRec.Value != m_oldStatusRec)
				{
					// The cache is updated before the view call is queued, so the same recording
					// status is not sent again on the next pass.
					m_oldStatusRec = infoPlayer.StatusRec.Value;
					RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateRecStatusChanged)m_ChannelView.RecStatusChanged, new object[] { infoPlayer.StatusRec.Value });
				}

				// Every view update below runs only while the player is ready. Otherwise the else
				// branch at the bottom only watches LSM management.
				if (IsPlayerReady)
				{
					// changement detat du player
					if (m_oldPlayerReady != IsPlayerReady)
					{
						// Inside this branch the cache can only become true, so the channel
						// refresh and the ready event fire on the first ready pass after the flag
						// was false.
						m_oldPlayerReady = IsPlayerReady;
						RefreshChannelInformation();
						// The event is raised directly on the polling caller, unlike the view
						// updates, which go through DoBeginInvoke.
						if (PlayerReadyStateChanged != null) PlayerReadyStateChanged(m_oldPlayerReady);
					}

					if (m_OldOnAir  != m_Player.OnAir)
					{
						// The on-air flag is read from m_Player rather than from infoPlayer. A
						// change is therefore detected even if the player info lags.
						m_OldOnAir = m_Player.OnAir;

                        RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateOnAirStatusChanged)m_ChannelView.OnAirStatusChanged, new object[] { m_OldOnAir });
							
					}

					// reset de la memory element playlist
					if (m_ResetMemoryElemPLAt < DateTime.Now)
					{
						// Once the scheduled time has passed, it is pushed to DateTime.MaxValue,
						// so the test stays false until some other code schedules a new reset.
						m_ResetMemoryElemPLAt = DateTime.MaxValue;
					}

					// les 5 infos suivantes se trouvent en mm temps dans le info play et dans l'etat du player => pas de tester Null
					if (infoPlayer != null)
					{
						// changement d'elemplaylist en cours
						if (m_OldCurrentElemPlIDOnair != m_Player.CurrentElemIDONAIR)
						{
							// Both element IDs are compared against m_Player, not infoPlayer, and
							// each has its own cache, independent of the element caches used by
							// the clip-change test below.
							m_OldCurrentElemPlIDOnair = m_Player.CurrentElemIDONAIR;
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateElemPlsChanged)m_ChannelView.CurrentElemIDONAIRChanged, new object[] { m_OldCurrentElemPlIDOnair });
						}

						// changement d'elemplaylist dans la clip list box
						if (m_OldNextElemPLID != m_Player.NextElemIDONAIR)
						{
							m_OldNextElemPLID = m_Player.NextElemIDONAIR;
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateElemPlsChanged)m_ChannelView.NextElemIDChanged, new object[] { m_OldNextElemPLID });
						}

						// change de status d' EndCue
						if ((m_oldEndCuePls != infoPlayer.EndCuePls.Value) || m_ForceEndCuePreRollRefresh)
						{
							// m_ForceEndCuePreRollRefresh makes this and the next five
							// notifications fire even when the values are unchanged.
							m_oldEndCuePls = infoPlayer.EndCuePls.Value;
							RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateEndCueStatusChanged)m_ChannelView.EndCueStateChanged, new object[] { m_oldEndCuePls });
						}

						// changement de durée d'EndCue
						if ((m_oldEndCueDuration != infoPlayer.EndCuePlsPreRoll.Value) || m_ForceEndCuePreRollRefresh)
						{
							m_oldEndCueDuration = infoPlayer.EndCuePlsPreRoll.Value;
							// The duration is narrowed to UInt16 for the view. A value above 65535
							// keeps only its low 16 bits; for example, 70000 becomes 4464.
							RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateEndCueDurationChanged)m_ChannelView.EndCueDurationChanged, new object[] { (UInt16)(m_oldEndCueDuration) });
						}

						// statut post roll
						if ((m_oldPostRollPls != infoPlayer.PostRollPls.Value) || m_ForceEndCuePreRollRefresh)
						{
							m_oldPostRollPls = infoPlayer.PostRollPls.Value;
							RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegatePostRollStatusChanged)m_ChannelView.PostRollStateChanged, new object[] { m_oldPostRollPls });
						}

						// duration postroll
						if ((m_oldpostRollDuration != infoPlayer.PostRollPlsDuration.Value) || m_ForceEndCuePreRollRefresh)
						{
							m_oldpostRollDuration = infoPlayer.PostRollPlsDuration.Value;
							RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegatePostRollDurationChanged)m_ChannelView.PostRollDurationChanged, new object[] { m_oldpostRollDuration });
						}

						// statut as run log
						if ((m_oldAsRunLog != infoPlayer.IsAsRunLogOn.Value) || m_ForceEndCuePreRollRefresh)
						{
							m_oldAsRunLog = infoPlayer.IsAsRunLogOn.Value;
							RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateAsRunLogSatusChanged)m_ChannelView.AsRunLogSatusChanged, new object[] { m_oldAsRunLog });
						}

						// statut postroll playing
						if ((m_oldIsPostRollPlaying != infoPlayer.IsPostRoll.Value) || m_ForceEndCuePreRollRefresh)
						{
							m_oldIsPostRollPlaying = infoPlayer.IsPostRoll.Value;
							RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegatePostRollPlayingSatusChanged)m_ChannelView.PostRollPlayingSatusChanged, new object[] { m_oldIsPostRollPlaying });
						}

						// The force flag is cleared only after all six checks above have read it.
						// One request therefore re-sends each of the six exactly once.
						if (m_ForceEndCuePreRollRefresh)
							m_ForceEndCuePreRollRefresh = false;

						// changement d'idclip
						if (m_OldStatePlayer != PlayerControler.enumStatePlayer.PLAY_IDLE)
						{
							// Runs on every non-idle pass before the clip-change test, and again
							// at the end of a full reload.
							Check2ndControlState();

							// A full reload happens only when an asset item is loaded and at least
							// one of these holds: the asset ID changed, the playlist element
							// changed, the on-air element changed, m_mustRefresh is set, or
							// ForceIDChangedEvent is true.
							if ((m_Player.CurrentAssetItem != null) && ((m_Player.CurrentAssetItem.ID.Value != this.m_OldAssetItemID) || (m_Player.CurrentElemPlaylistID != m_oldElemPlID || m_Player.CurrentElemIDONAIR != m_oldElemPlONAIRID || m_mustRefresh || ForceIDChangedEvent == true)))
							{
								//gestion des PlstSegmentModeActif lié au changement de l'id playlist item
								// sauvegarde de l'id de l'element playlist chargé : utilisé pour PlstSegment
								if (m_Player.CurrentElemPlaylistID != m_oldElemPlID && this.m_Player.CurrentAssetItem.ID.Value == this.m_OldAssetItemID)
									bUpdateMemorySource = true;

								//gestion des PlstSegmentModeActif fin

								if (m_mustRefresh && m_Player.CurrentPlaylistElem != null && m_Player.CurrentPlaylistElem.ID.Value > 0 && m_Player.CurrentPlaylistElem.IsVirtualClip.Value && m_Player.CurrentPlaylistElem.AssetItemID.Value == 0)
									bUpdateMemorySource = true;

								// This test and the memory-source tests above read m_oldElemPlID
								// before it is overwritten at 168. Moving the cache updates
								// earlier would stop ElemPlaylistLoaded and bUpdateMemorySource
								// from ever triggering.
								if (m_Player.CurrentElemPlaylistID != m_oldElemPlID && ElemPlaylistLoaded != null)
								{
									// The static fields record the loaded playlist and element IDs
									// before the event is raised, so handlers can read them.
									s_ElemPlaylistLoaded_PlaylistItemID = m_Player.CurrentLoadManagement.CurrentElemPlaylist_PlaylistID;
									s_ElemPlaylistLoaded_PlaylistElemID = m_Player.CurrentLoadManagement.CurrentElemPlaylistID;								
									ElemPlaylistLoaded(m_Player.CurrentLoadManagement.CurrentElemPlaylist_PlaylistID, m_Player.CurrentElemPlaylistID);
								}

								// Whenever a new clip is taken, both last-set limit caches are
								// reset to UInt32.MaxValue.
								m_LastSetLimitBorneIn = UInt32.MaxValue;
								m_LastSetLimitBorneOut = UInt32.MaxValue;

								// The identity caches are refreshed here, so the same clip does
								// not trigger a second reload on the next pass unless a refresh is
								// forced again.
								m_oldElemPlONAIRID = m_Player.CurrentElemIDONAIR;

								m_oldElemPlID = m_Player.CurrentElemPlaylistID;
                              	m_OldAssetItemID = m_Player.CurrentAssetItem.ID.Value;
								m_mustRefresh = false;

								CheckVideoPanelAspectRatio();

								// READY_PLST switches on clip list mode. PLAYING_CLIP switches it
								// off. PLAYING_LIVE switches it off and also drops the loaded
								// playlist ID to -1. Any other state leaves the mode as it was.
								if (m_OldStatePlayer == PlayerControler.enumStatePlayer.READY_PLST)
								{
									m_IsClipListMode = true;
								}
								else if (m_OldStatePlayer == PlayerControler.enumStatePlayer.PLAYING_CLIP)
								{
									m_IsClipListMode = false;
								}
								else if (m_OldStatePlayer == PlayerControler.enumStatePlayer.PLAYING_LIVE)
								{
									m_PlaylistLoadedID = -1;
									m_IsClipListMode = false;
								}

								m_bCheckUpdateInProgress = true;


								// IsTimeLine equal to 1 means timeline mode. The first program
								// whose NumPgm equals this channel's index supplies the timeline
								// ID. If Pgms is null or nothing matches, m_TimeLineLoadedID keeps
								// its previous value.
								m_IsTimeline = infoPlayer.IsTimeLine.Value==1;
								if (m_IsTimeline)
								{
									// recuperation du playlist en cours
									InfoTimeLine infoTimeLine = StatusPollingClient.GetInfoTimeLine(MachineID);
									if(infoTimeLine.Pgms!=null)
									{
										foreach(InfoPgm cInfoPgm in infoTimeLine.Pgms)
										{
											if(cInfoPgm.NumPgm==CurrentChannelInfo.ChannelIndex)
											{
												m_TimeLineLoadedID=cInfoPgm.NumTL.Value;
												break;
											}
										}
									}
								}
								else
								{
									m_TimeLineLoadedID=-1;
								}

								m_LogicalNewClipNameUpdated = false;

								// Starting at 300 puts the counter above the threshold of 50 in
								// the same-clip branch. The on-air limits are therefore read on
								// the first pass after a reload, without waiting.
								m_CptTrainLimit = 300;

								// A missing playlist element, a null NumPLst, the value 0xff or
								// the live state each mean that no playlist is loaded. All of them
								// map to -1.
								if (m_Player.CurrentPlaylistElem != null && !infoPlayer.NumPLst.IsNull && infoPlayer.NumPLst.Value != 0xff && m_OldStatePlayer != PlayerControler.enumStatePlayer.PLAYING_LIVE)
								{
									// recuperation du playlist en cours
									m_PlaylistLoadedID = m_Player.CurrentPlaylistElem.PlaylistItemID.Value;
								}
								else
								{
									m_PlaylistLoadedID = -1;
								}

								// Non-train items take time-of-day TCs when the asset's primary
								// type is TOD and user TCs otherwise. Train items get empty TCs.
								if (m_Player.CurrentAssetItem.IsTrain.Value == false)
								{
									// en cas de livep
									m_TcIn = (m_Player.CurrentAsset.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD) ? m_Player.CurrentAssetItem.AssetItemTodTCIn.Value : m_Player.CurrentAssetItem.AssetItemUserTCIn.Value;
									m_TcOut = (m_Player.CurrentAsset.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD) ? m_Player.CurrentAssetItem.AssetItemTodTCOut.Value : m_Player.CurrentAssetItem.AssetItemUserTCOut.Value;

									// The metadata profile is loaded only for a positive profile
									// ID, and only when a metadata controller exists.
									if (m_Player.CurrentAsset.ProfileID.Value > 0)
									{
										if (m_MetadataController != null)
										{
											m_MetadataController.LoadProfile(m_Player.CurrentAsset.ProfileID.Value, CIPRemoteConstants.ProfileType.ASSET);
										}
									}
								}
								else
								{
									m_TcIn = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
									m_TcOut = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
								}

								// The field bounds are copied straight from the asset item's
								// BorneIn and BorneOut.
								m_FieldIn = m_Player.CurrentAssetItem.BorneIn.Value;
								m_FieldOut = m_Player.CurrentAssetItem.BorneOut.Value;

								// The list keeps up to 20 recently loaded IDs, oldest at index 0.
								// An ID already present is removed first so that it moves to the
								// end. When there are more than 19 entries, the oldest is dropped.
								// The ID -1 is never added. For example, with 20 entries and a new
								// ID, the count goes 20, then 19, then 20.
								lock (m_LatestLoadedClips)
								{
									// The list itself serves as the lock, so other code that locks
									// it sees either the old order or the new one, never a
									// half-updated list.
									if (m_LatestLoadedClips.Contains(m_Player.CurrentAssetItem.ID.Value))
									{
										m_LatestLoadedClips.Remove(m_Player.CurrentAssetItem.ID.Value);
									}
									if (m_LatestLoadedClips.Count > 19)
									{
										m_LatestLoadedClips.RemoveAt(0);
									}
									if (m_Player.CurrentAssetItem.ID.Value != -1)
									{
										m_LatestLoadedClips.Add(m_Player.CurrentAssetItem.ID.Value);
									}

								}

								// An empty name is filled in from a local lookup keyed by
								// GetIDLSMEx, and the result is written back onto the asset item
								// itself.
								if (m_Player.CurrentAssetItem.Name.Value == "")
								{
									// essaie de retrouver le clip name en local
									m_Player.CurrentAssetItem.Name.Value = GetClipName(m_Player.CurrentAssetItem.GetIDLSMEx());
								}

								// sous mutex pour éviter que des delegates ne prennent un changement de clip en cours de route
								lock (m_Player.CurrentAsset)
								{
                                    // The user number is resolved from the LSM serial of the
                                    // current virtual clip ID and sent together with that ID.
                                    RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateClipIDChanged)m_ChannelView.ClipIDChanged, new object[] { CurrentVirtualClipID, GetNumUser(CurrentVirtualClipID.LsmSerialNum.Value) });
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateClipNameChanged)m_ChannelView.ClipNameChanged, new object[] { m_Player.CurrentAsset.Name.Value });
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateClipProtectedStatusChanged)m_ChannelView.ClipProtectedStatusChanged, new object[] { m_Player.CurrentAssetItem.ProtectedStatus.Value });
								}

								// envoi de de l'id du nouveau clip
                                if (this.CLoadedVirtualClip != null)
                                    CLoadedVirtualClip(m_Player.CurrentAssetItem.ID.Value, m_Player.CurrentAssetItem.IsTrain.Value, m_Player.ChannelInfo.LsmSerialNumber, m_Player.ChannelInfo.ChannelNum);

								// clip chargé en liste ou montage chronologique
								if (m_Player.CurrentElemPlaylistID > 0 || (m_Player.CurrentElemIDONAIR > 0 && m_RollEngineMode))
								{
									// on recupere les jog info du current clip = celui en playlist et non celui hors playlist par FO
									m_TcIn = (m_Player.CurrentAsset.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD) ? m_Player.CurrentAssetItem.AssetItemTodTCIn.Value : m_Player.CurrentAssetItem.AssetItemUserTCIn.Value;
									m_TcOut = (m_Player.CurrentAsset.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD) ? m_Player.CurrentAssetItem.AssetItemTodTCOut.Value : m_Player.CurrentAssetItem.AssetItemUserTCOut.Value;

									// il faut mettre a jour le jogging si aussi si in et out sont a null
									if(m_TcIn.IsNull)
									{
										// When the in TC is null, only the in side of the jog is
										// reset. Otherwise the in point is set from the asset's
										// TCIn. The out side below mirrors this, so both ends are
										// always refreshed, even when they are null.
										ResetInOut(true,false);
									}
									else
									{
										SetIn(m_Player.CurrentAsset.TCIn.Value, m_Player.CurrentAsset.PrimaryType.Value, false);
									}

									if(!m_TcOut.IsNull)
									{
										SetOut(m_Player.CurrentAsset.TCOut.Value, m_Player.CurrentAsset.PrimaryType.Value, false);
									}
									else
									{
										ResetInOut(false,true);
									}								
								}
								else if ((m_Player.CurrentAssetItem.LsmID.IsNull == false) && (m_Player.CurrentAssetItem.LsmID.Value == 0) && (m_Player.CurrentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.VIRTUAL_CLIP) && m_DragDropElemFromPL == false)
								{
									// en cas de livep DragDropElem
									m_TcIn = ((TimeCode)infoPlayer.InSetByUser.Value.Clone()); 

									// This branch covers a live virtual clip (LsmID 0,
									// VIRTUAL_CLIP) that was not dragged from a playlist. In and
									// out come from the user-set values in the player info and are
									// cloned, so m_TcIn and m_TcOut are not the player info's own
									// instances.
									if (infoPlayer.InSetByUser.Value == TimeCode.Empty && !m_IsTimeline)
									{
										// The shown in point is cleared only when the user in is
										// empty, the channel is not in timeline mode and TcIN is
										// not already empty. The out side below follows the same
										// rule.
										if (TcIN != TimeCode.Empty)
											ClearIn();
									}

									m_TcOut = ((TimeCode)infoPlayer.OutSetByUser.Value.Clone()); 

									if (infoPlayer.OutSetByUser.Value == TimeCode.Empty && !m_IsTimeline)
									{
										if (TcOUT != TimeCode.Empty)
											ClearOut();
									}

								}
								else
								{
									// Any other item falls back to the TOD-or-user TC choice based
									// on the asset's primary type.
									m_TcIn = (m_Player.CurrentAsset.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD) ? m_Player.CurrentAssetItem.AssetItemTodTCIn.Value : m_Player.CurrentAssetItem.AssetItemUserTCIn.Value;
                                    m_TcOut = (m_Player.CurrentAsset.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD) ? m_Player.CurrentAssetItem.AssetItemTodTCOut.Value : m_Player.CurrentAssetItem.AssetItemUserTCOut.Value;
								}
						
								//#5032
								if (m_TcIn.IsNull)
								{
									// A null TC is given the last known video format whenever its
									// own format differs, so the view receives null TCs in the
									// current format.
									if ((int)m_TcIn.VideoFormat != m_OldVideoFormat)
										m_TcIn.SetVideoFormat(m_OldVideoFormat);
								}

								if (m_TcOut.IsNull)
								{
									if ((int)m_TcOut.VideoFormat != m_OldVideoFormat)
										m_TcOut.SetVideoFormat(m_OldVideoFormat);
								}

								// FIN #5032

								RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateTCInChanged)m_ChannelView.TCInChanged, new object[] { m_TcIn, m_Player.CurrentAssetItem.VideoFormat.Value });
								RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateTCInChanged)m_ChannelView.TCOutChanged, new object[] { m_TcOut, m_Player.CurrentAssetItem.VideoFormat.Value });

								// A live virtual clip gets empty limits and takes its in bound and
								// protect-in from LimitInOnAir. Other clips use the asset limits
								// and the asset item's bounds. m_OldLimitInOnAir is recorded
								// either way for the low-res check in the same-clip branch.
								if (m_Player.CurrentAssetItem.LsmID.IsNull == false && m_Player.CurrentAssetItem.LsmID.Value == 0 && m_Player.CurrentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.VIRTUAL_CLIP)
								{
									// livep on limit = infoPlayer.LimitInOnAir
									m_OldLimitInOnAir = infoPlayer.LimitInOnAir.Value;
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateLimitInChanged)m_ChannelView.LimitInChanged, new object[] { TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty, m_Player.CurrentAssetItem.VideoFormat.Value });
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateLimitOutChanged)m_ChannelView.LimitOutChanged, new object[] { TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty, m_Player.CurrentAssetItem.VideoFormat.Value });
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneInChanged)m_ChannelView.BorneInChanged, new object[] { infoPlayer.LimitInOnAir.Value });
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateProtectInChanged)m_ChannelView.ProtectInChanged, new object[] { infoPlayer.LimitInOnAir.Value });
								}
								else
								{
									// clip chargé en liste ou montage chronologique
									m_OldLimitInOnAir = m_Player.CurrentAssetItem.BorneIn.Value;
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateLimitInChanged)m_ChannelView.LimitInChanged, new object[] { m_Player.CurrentAsset.LimitIn.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateLimitOutChanged)m_ChannelView.LimitOutChanged, new object[] { m_Player.CurrentAsset.LimitOut.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneInChanged)m_ChannelView.BorneInChanged, new object[] { m_Player.CurrentAssetItem.BorneIn.Value });
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateProtectInChanged)m_ChannelView.ProtectInChanged, new object[] { m_Player.CurrentAssetItem.ProtectIn.Value });
								}

								// When the item has no BorneOut, the out bound and protect-out
								// come from the user-set out field in the player info.
								if (!(m_Player.CurrentAssetItem.BorneOut.IsNull))
								{
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneOutChanged)m_ChannelView.BorneOutChanged, new object[] { m_Player.CurrentAssetItem.BorneOut.Value });
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateProtectOutChanged)m_ChannelView.ProtectOutChanged, new object[] { m_Player.CurrentAssetItem.ProtectOut.Value });
								}
								else
								{
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneOutChanged)m_ChannelView.BorneOutChanged, new object[] { infoPlayer.OutSetByUserField.Value });
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateProtectOutChanged)m_ChannelView.ProtectOutChanged, new object[] { infoPlayer.OutSetByUserField.Value });
								}

								if (m_Player.CurrentAssetItem.LsmID.IsNull == false && m_Player.CurrentAssetItem.LsmID.Value == 0 && m_Player.CurrentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.VIRTUAL_CLIP)
								{
									// A live virtual clip shows its name as the live train and
									// clears every linked-clip popup. The menu and loop button
									// updates in the else branch are skipped for it.
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateLiveTrainChanged)m_ChannelView.LiveTrainChanged, new object[] { m_Player.CurrentAsset.Name.Value });
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateClearAllPopupTrain)m_ChannelView.ClearAllPopupLinkedClip, new object[0]);
								}
								else
								{
									if (m_Player.DiffModePlayer == enumDiffModePlayer.CLIP_DIFF || m_Player.DiffModePlayer == enumDiffModePlayer.CLIP_EDIT || m_Player.DiffModePlayer == enumDiffModePlayer.STANDBY)
									{
										SendClipIPInfoToView();
									}

									// Outside a playlist element the loop button is enabled.
									// Inside one it is disabled.
									if (m_Player.CurrentElemPlaylistID > 0)
									{						
										RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateChangeLoopButtonState)m_ChannelView.ChangeLoopButtonState, new object[] { false });
									}
									else
									{
										RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateChangeLoopButtonState)m_ChannelView.ChangeLoopButtonState, new object[] { true });
									}

									// gestion du menu selon le group
									if (UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.ASSET_ITEM_DELETE, new AssetItem[] { m_Player.CurrentAssetItem }))
									{
										RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateEnableMenu)m_ChannelView.EnableMenu, new object[] { true });
									}
									else
									{
										RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateEnableMenu)m_ChannelView.EnableMenu, new object[] { false });
									}
								}

								// rafraichir las feuille d'info si elle est affiché
								RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegatePlayerStateChanged)m_ChannelView.PlayerStateChanged, new object[] { m_OldStatePlayer, infoPlayer });
								// This runs after the loop button update above and can override a
								// queued true. A clip with LsmID 0 outside the PLST_DIFF and
								// PLST_EDIT modes always ends up with the loop button disabled.
								if (infoPlayer != null && infoPlayer.IdClip != null && infoPlayer.IdClip.Value.LsmID.Value == 0)
								{
									if (m_Player.DiffModePlayer != enumDiffModePlayer.PLST_DIFF && m_Player.DiffModePlayer != enumDiffModePlayer.PLST_EDIT)
									{
										//on est pas en playlist donc on peut désactiver le LoopMode
										RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateChangeLoopButtonState)m_ChannelView.ChangeLoopButtonState, new object[] { false });
									}
								}
								// An Int16 speed can never equal Int32.MaxValue, so the speed
								// check below fires in this same pass and re-sends the speed for
								// the new clip.
								m_OldSpeedD = Int32.MaxValue;

								// on replace pour etre sur que l'état est bon puisque le loopmode est change et on a eventuellement perdu l' etat dans le cas
								// de varipage directement dans une playlist
								m_ForceLoopModeRefresh = true;

								// verrou agl périferiques
								Check2ndControlState();

                                // on met a jour le view du master
                                if (bUpdateMemorySource)
                                {
                                    // When the memory source changed, the memory TC and fields are
                                    // sent, followed by the TC in/out and bounds taken from the
                                    // asset. These override the values queued earlier in this
                                    // reload.
                                    RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateTCInChanged)m_ChannelView.MemoryTCInChanged, new object[] { m_Player.CurrentAsset.TCIn.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
                                    RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateTCOutChanged)m_ChannelView.MemoryTCOutChanged, new object[] { m_Player.CurrentAsset.TCOut.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
                                    RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateFieldInChanged)m_ChannelView.MemoryFieldInChanged, new object[] { m_Player.CurrentAssetItem.BorneIn.Value, m_OldVideoFormat });
                                    RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateFieldInChanged)m_ChannelView.MemoryFieldOutChanged, new object[] { m_Player.CurrentAssetItem.BorneOut.Value, m_OldVideoFormat });
                                    RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateTCInChanged)m_ChannelView.TCInChanged, new object[] { m_Player.CurrentAsset.TCIn.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
                                    RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateTCOutChanged)m_ChannelView.TCOutChanged, new object[] { m_Player.CurrentAsset.TCOut.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
                                    RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneInChanged)m_ChannelView.BorneInChanged, new object[] { m_Player.CurrentAssetItem.BorneIn.Value });
                                    RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneOutChanged)m_ChannelView.BorneOutChanged, new object[] { m_Player.CurrentAssetItem.BorneOut.Value });
                                }

								// m_InfoMustChecked is cleared only at the end of a full reload.
								m_InfoMustChecked = false;
							}
							else
							{
								// on a toujours que les clip on la meme id mais avec des variations sur les Jog Info
								if ((infoPlayer.IdClip.Value.LsmID.Value == 0) || m_Player.CurrentAsset.TCOut.IsNull || m_Player.CurrentAssetItem.AssetItemTodLimitOut.IsNull)
								{
									// dans certains cas (controle 2, clip lres avec in out ) le UpdateTrainlimit met beaucoup de temps
									// pour ne pas specialement le mettre la on introduit une decimation des demandes qui est
									// plus precise pour ce cas ci
									if ((m_CptTrainLimit > 50) || (IsLoResPlayer && m_OldLimitInOnAir == 0 && infoPlayer.LimitInOnAir.Value != 0))
									{
										// m_CptTrainLimit throttles the limit reads. It grows by
										// one per same-clip pass and triggers a read once it
										// exceeds 50, so from 0 one read happens about every 52
										// passes. A low-res player also reads at once when its
										// cached in limit was 0 and the player now reports a
										// nonzero one.
										m_CptTrainLimit = 0;

										// on ne reprend pas une mauvaise info limit du player qui n'a pas encore eu le temps de se mettre a jour
										if (!IsLoResPlayer || ((PlayerControler.Player.PlayerOCX)this.m_Player).InfoPlayUpToDate)
										{
											// For a low-res player, the cache moves only once its
											// info is up to date. The 0-to-nonzero trigger above
											// therefore fires again until the player has caught
											// up.
											m_OldLimitInOnAir = infoPlayer.LimitInOnAir.Value;

											if (infoPlayer.LimitInOnAir != UInt32.MaxValue && infoPlayer.CurFieldOutProtectOnAir.Value != UInt32.MaxValue)
											{
												// This stays 0 unless a moved train-in is detected
												// in the master-clip block. The out bound computed
												// further down reuses it.
												UInt32 delayEffectToApply = 0;
												// LsmID 0 marks the master-clip case. Its in bound
												// is handled here, and the block that follows then
												// handles the in and out bounds for every clip.
												if (infoPlayer.IdClip.Value.LsmID.Value == 0)
												{
													// masterclip
													if (infoPlayer.LimitOutOnAir.Value != 0)
													{
														m_LimitInOnAir = infoPlayer.LimitInOnAir.Value;

														// Outside a playlist element, or for a train
														// element, the raw on-air in limit is sent. Inside a
														// playlist, an in bound is sent only for a moved
														// train-in, meaning BorneIn is 0 and there is a
														// train-in delay.
														if (m_Player.CurrentElemPlaylistID <= 0 || m_Player.CurrentPlaylistElem.isTrain == true)
														{
															RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneInChanged)m_ChannelView.BorneInChanged, new object[] { m_LimitInOnAir });
														}
														else
														{
															if (m_Player.CurrentAssetItem.BorneIn.Value == 0 && m_Player.CurrentLoadManagement.CurrentTrainINDelay != 0)
															{
																// gestion des train in déplacés -> il faut gérer le delai du player
																delayEffectToApply = (uint)(m_LimitInOnAir - m_Player.CurrentLoadManagement.CurrentTrainINDelay);
																// Example: with m_LimitInOnAir 5000 and a train in
																// delay of 1200, the in bound sent is 3800.
																RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneInChanged)m_ChannelView.BorneInChanged, new object[] { delayEffectToApply });
															}
														}
														RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateProtectInChanged)m_ChannelView.ProtectInChanged, new object[] { m_LimitInOnAir });
													}
													else
													{
														// An out limit of 0 means no on-air limits. Black or
														// virtual playlist elements use their VideoBorneOut
														// for the in bound and protect-in. Otherwise
														// UInt32.MaxValue is sent: the in bound only outside
														// a playlist, the protect-in always.
														m_LimitInOnAir = UInt32.MaxValue;
														if (m_Player.CurrentPlaylistElem != null && (m_Player.CurrentPlaylistElem.IsBlackClip.Value || m_Player.CurrentPlaylistElem.IsVirtualClip.Value))
														{
															RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneOutChanged)m_ChannelView.BorneInChanged, new object[] { m_Player.CurrentPlaylistElem.VideoBorneOut.Value });
															RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateProtectOutChanged)m_ChannelView.ProtectInChanged, new object[] { m_Player.CurrentPlaylistElem.VideoBorneOut.Value });
														}
														else
														{
															if (m_Player.CurrentElemPlaylistID <= 0)
																RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneInChanged)m_ChannelView.BorneInChanged, new object[] { UInt32.MaxValue });

															RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateProtectInChanged)m_ChannelView.ProtectInChanged, new object[] { UInt32.MaxValue });
														}
													}

												}

												if (infoPlayer.LimitOutOnAir.Value != 0)
												{
													// Both on-air limits are cached here, for every
													// clip, whenever the player reports a nonzero out
													// limit.
													m_LimitInOnAir = infoPlayer.LimitInOnAir.Value;
													m_LimitOutOnAir = infoPlayer.LimitOutOnAir.Value;

													if (m_Player.CurrentElemPlaylistID <= 0 || m_Player.CurrentPlaylistElem.isTrain == true)
													{
														RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneOutChanged)m_ChannelView.BorneInChanged, new object[] { m_LimitInOnAir });
														RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneOutChanged)m_ChannelView.BorneOutChanged, new object[] { infoPlayer.CurFieldOutProtectOnAir.Value });

													}
													else
													{
														// Inside a playlist, the out bound is recomputed
														// only when the asset item's BorneOut is 0. With no
														// TC duration it uses the protect-out field. With a
														// train-in delay it is delay plus duration, for
														// example 3800 + 250 = 4050. Otherwise it is BorneIn
														// plus duration, for example 1000 + 250 = 1250.
														if (m_Player.CurrentAssetItem.BorneOut.Value == 0)
														{
															if (m_Player.CurrentLoadManagement.CurrentAsset.TCDuration.Value == 0)
																RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneOutChanged)m_ChannelView.BorneOutChanged, new object[] { infoPlayer.CurFieldOutProtectOnAir.Value });
															else
															{
																//la duree du tc de l'asset est valide on l'utilise pour recalculer le borneOut
																//On prend compte d'eventuels delai en PL pour recalculer le borneOut correctement
																if (delayEffectToApply != 0)
																	RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneOutChanged)m_ChannelView.BorneOutChanged, new object[] { delayEffectToApply + m_Player.CurrentAsset.TCDuration.Value });
																else
																{
																	//2eme essai en prenant comme base le TC IN Utilisateur
																	RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneOutChanged)m_ChannelView.BorneOutChanged, new object[] { m_Player.CurrentAssetItem.BorneIn.Value + m_Player.CurrentAsset.TCDuration.Value });
																}
															}
														}
													}

													// Protect-in and protect-out are sent on every read
													// that finds a nonzero out limit, whether or not a
													// bound was sent above.
													RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateProtectOutChanged)m_ChannelView.ProtectInChanged, new object[] { m_LimitInOnAir });
													RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateProtectOutChanged)m_ChannelView.ProtectOutChanged, new object[] { infoPlayer.CurFieldOutProtectOnAir.Value });

												}
												else
												{
													// With an out limit of 0, the same black or virtual
													// element fallback as for the in side is applied to
													// the out bound and protect-out.
													m_LimitOutOnAir = UInt32.MaxValue;
													if (m_Player.CurrentPlaylistElem != null && (m_Player.CurrentPlaylistElem.IsBlackClip.Value || m_Player.CurrentPlaylistElem.IsVirtualClip.Value))
													{
														RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneOutChanged)m_ChannelView.BorneOutChanged, new object[] { m_Player.CurrentPlaylistElem.VideoBorneOut.Value });
														RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateProtectOutChanged)m_ChannelView.ProtectOutChanged, new object[] { m_Player.CurrentPlaylistElem.VideoBorneOut.Value });
													}
													else
													{
														if (m_Player.CurrentElemPlaylistID <= 0)
															RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateBorneOutChanged)m_ChannelView.BorneOutChanged, new object[] { UInt32.MaxValue });

														RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateProtectOutChanged)m_ChannelView.ProtectOutChanged, new object[] { UInt32.MaxValue });
													}
												}
											}
											else
											{
												// If the player reports invalid limits, the counter
												// restarts at 40 instead of 0. The read is retried
												// after about a dozen passes instead of about fifty.
												m_CptTrainLimit = 40;
											}
										}
									}
									else
									{
										// Each skipped pass brings the next throttled limit read
										// one step closer.
										m_CptTrainLimit += 1;
									}
								}

								if (m_OldField != infoPlayer.Field.Value)
								{
									// The field value is compared and sent on every same-clip
									// pass, without the throttling applied to the limits.
									m_OldField = infoPlayer.Field.Value;
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateTimeCodeInFieldChanged)m_ChannelView.TimeCodeInFieldChanged, new object[] { infoPlayer.Field.Value });
								}


							}

							// changement de vitesse affiché
							if ((Int16)(infoPlayer.SpeedD.Value) != m_OldSpeedD || (Int16)(infoPlayer.SpeedN.Value) != m_OldSpeedN)
							{
								// Speeds are narrowed to Int16 before comparison and caching. The
								// speed notification also carries the current state, so the view
								// can read the speed in context.
								m_OldSpeedD = (Int16)infoPlayer.SpeedD.Value;
								m_OldSpeedN = (Int16)infoPlayer.SpeedN.Value;

								RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateSpeedChanged)m_ChannelView.SpeedChanged, new object[] { m_OldStatePlayer, m_OldSpeedN, m_OldSpeedD });
							}

							// Playlist states take the loop mode from the LoopPlaylist flag,
							// mapped to 1 or 0. Other states take the clip loop type byte. Low-res
							// players get neither. m_ForceLoopModeRefresh, set during a reload,
							// forces one send and is cleared when used.
							if ((m_OldStatePlayer == PlayerControler.enumStatePlayer.PLAYING_PLST || m_OldStatePlayer == PlayerControler.enumStatePlayer.READY_PLST) && IsLoResPlayer == false)
							{
								// loop playlist
								if ((infoPlayer.LoopPlaylist.Value != (m_OldLoopMode == 1 ? true : false)) | m_ForceLoopModeRefresh == true)
								{
									m_ForceLoopModeRefresh = false;
									m_OldLoopMode = ((infoPlayer.LoopPlaylist.Value == true) ? (byte)1 : (byte)0);
									RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateLoopModeChanged)m_ChannelView.LoopModeChanged, new object[] { m_OldLoopMode }); // (false loop, true infinite)
								}
							}
							else
							{
								if (IsLoResPlayer == false)
								{
									// replay
									if ((infoPlayer.ClipLoopType.Value != m_OldLoopMode) | m_ForceLoopModeRefresh == true)
									{
										m_ForceLoopModeRefresh = false;
										m_OldLoopMode = (byte)infoPlayer.ClipLoopType.Value;
										RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateLoopModeChanged)m_ChannelView.LoopModeChanged, new object[] { m_OldLoopMode }); // (false loop, true infinite)
									}
								}
							}
						}

						// changement type d'image affiché
						if (infoPlayer.ImgMode.Value != (int)m_OldImgMode)
						{
							// The image mode check sits outside the non-idle test, so it is
							// followed even while the player is idle.
							m_OldImgMode = (RenlaNix.CIPRemoteConstants.LsmChannelImgMode)infoPlayer.ImgMode.Value;
							RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateImgModeChanged)m_ChannelView.ImgModeChanged, new object[] { m_OldImgMode });
						}

						// on previent meme si le state ne change pas
						if (m_OldStatePlayer == PlayerControler.enumStatePlayer.ERROR)
						{
							// While in ERROR, the state is re-sent on every pass, not just on
							// change.
							RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegatePlayerStateChanged)m_ChannelView.PlayerStateChanged, new object[] { m_OldStatePlayer, infoPlayer });
						}

						if ((byte)(m_OldLsmChannelMode) != infoPlayer.LsmChannelMode.Value)
						{
							// A change of LSM channel mode is cached and then re-runs CheckLocks,
							// which this pass already ran once before reading the player info.
							m_OldLsmChannelMode = (RenlaNix.CIPRemoteConstants.LsmChannelMode)infoPlayer.LsmChannelMode.Value;
							CheckLocks();
						}
					}
				}
				else
				{
					// Only a channel linked to a program whose LSM is not yet managed is
					// re-checked. The counter must pass 480, so the management check runs on every
					// 481st such pass.
					if (m_IsLinkedToPGM && !m_LsmIsManaged)
					{
						// on est pas encore managé par le pgm regarder si on peut l'etre
						m_CptCheckIfLsmIsManaged++;

						if (m_CptCheckIfLsmIsManaged > 480)
						{
							// toute les 30s
							m_CptCheckIfLsmIsManaged = 0;
							CheckLsmManagementStatus();
						}
					}
				}
			}
			catch (System.Exception Ex)
			{
				// Any exception ends the pass early and is logged with this controller's log type.
				// Caches already updated stay updated, so a change taken into the cache before the
				// failure is not sent again on the next pass.
				CLog.Log.AddException (m_LogType, Ex);
			}
		}
	#endregion
	}
}
