/*
 * Handles a playlist channel's navigation and edit commands and forwards them to the player
 * controller or the playlist store. Moving back or forward picks a target element from the on-air
 * element's position, skips to a usable video element, and then either recues, steps or jumps the
 * player, depending on the diffusion mode, playback speed, player type and loop mode. Clearing in
 * or out edits a clone of the on-air element and sends it to the store with its original. Every
 * command logs its exceptions instead of throwing, so a failed command returns false or does
 * nothing.
 */
namespace PlaylistControler
{
    using System;
    using StatePlayer = PlayerControler.enumStatePlayer;

    public partial class CPlaylistControler: MonitoringManager.IMonitorable,PlayerControler.IChannelView
	{
		/// <summary>
		/// Returns true when the command was handled, even where nothing was sent to the player. If
		/// playback has left the in point of the on-air element, the player is recued to that
		/// element's start instead of going back. Otherwise it moves back _step elements.
		/// Int32.MaxValue is treated as a single step.
		/// </summary>
		internal bool GotoPrevious(int _step)
		{
			bool retVal=false;
			bool bVideoInChanged=false;
			bool bAudioInChanged=false;
			try
			{
				if(VerifyLockAndRight(false,false)==true)
				{
					if(m_elemOnAir!=null)
					{
						// Primary timecodes are compared exactly, except for virtual clips, where
						// both sides are first converted with ToIRQ.
						bVideoInChanged=(m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value!=m_elemOnAir.VideoTCInPrimary.Value);
						bAudioInChanged=(m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value!=m_elemOnAir.AudioTCInPrimary.Value);
						if(m_elemOnAir.ClipLouthID.Value==RenlaNix.CUtilities.s_VirtualClipLouthID)
						{
							bVideoInChanged=!(m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value.ToIRQ()==m_elemOnAir.VideoTCInPrimary.Value.ToIRQ());
							bAudioInChanged=!(m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value.ToIRQ()==m_elemOnAir.AudioTCInPrimary.Value.ToIRQ());
						}
						if(m_PlayerControler.CurrentAssetItem.ID.Value>0)
						{
							// The track whose in point is the later one decides the outcome. When
							// video starts at or after audio, the video in point is checked.
							// Otherwise the audio in point is checked.
							if((m_elemOnAir.VideoBorneIn.Value>=m_elemOnAir.AudioBorneIn.Value && bVideoInChanged==true) || 
								(m_elemOnAir.VideoBorneIn.Value<m_elemOnAir.AudioBorneIn.Value && bAudioInChanged==true))
							{
								// Train elements skip the recue and fall through to the normal
								// step-back path.
								if(!m_elemOnAir.isTrain.Value)
								{
									retVal=true;
									// Preloading only happens when the on-air element still refers
									// to the loaded asset. If it does not, true is returned with
									// no player action.
									if(m_elemOnAir.AssetID.Value==m_PlayerControler.CurrentAsset.ID.Value)
									{
										if(m_elemOnAir.VideoBorneIn.Value>=m_elemOnAir.AudioBorneIn.Value)
										{
											m_PlayerControler.PreloadPlaylist(m_PlaylistItem,(ushort)m_elemOnAir.Position.Value,m_elemOnAir.VideoBorneIn.Value,0,Convert.ToByte(255),Convert.ToByte(255),m_elemOnAir.VideoTCInPrimary.Value,true,false,m_elemOnAir.ElemGuid.Value);
											retVal=true;
											return retVal;
										}
										else
										{
											m_PlayerControler.PreloadPlaylist(m_PlaylistItem,(ushort)m_elemOnAir.Position.Value,m_elemOnAir.AudioBorneIn.Value,0,Convert.ToByte(255),Convert.ToByte(255),m_elemOnAir.AudioTCInPrimary.Value,true,false,m_elemOnAir.ElemGuid.Value);
											retVal=true;
											return retVal;
										}
									}
									return retVal;
								}
							}
						}
						if(_step==Int32.MaxValue)
						{
							_step=1;
						}
						if(m_PlayerControler.IsLoResPlayer==true)
						{
							m_PlayerControler.GotoPreviousPlaylist(_step);
						}
						else
						{
							// Starts at the last element, so stepping back from position 0 wraps
							// to the end of the list.
							int indexOnAir=PlaylistItem.PlaylistElems.Count-1;
							if(m_elemOnAir.IpdPosition.Value>0)
							{
								// For example, position 5 with _step 2 gives index 3, and position
								// 1 with _step 4 is clamped to 0.
								indexOnAir=m_elemOnAir.IpdPosition.Value-_step;
								if(indexOnAir<0)
								{
									indexOnAir=0;
								}
								if(PlaylistElem[indexOnAir].Value.ElemType.Value!=RenlaNix.CIPRemoteConstants.ElemPlsType.eElemPlsTypeVideo ||
									(PlaylistElem[indexOnAir].Value.Status.Value==RenlaNix.CIPRemoteConstants.ElemPlsStatus.ePlsElemStatusPending && PlaylistElem[indexOnAir].Value.ClipLouthID.Value!=RenlaNix.CUtilities.s_VirtualClipLouthID && PlaylistElem[indexOnAir].Value.IsBlackClip==false))
								{
									// Scans backward from the index for the nearest video element
									// that is not a pending, non-virtual, non-black clip. If none
									// matches, the clamped index is kept.
									bool bSrcVideoFound=false;
									for(int i=indexOnAir;i>=0;i--)
									{
										bSrcVideoFound=false;
										if(PlaylistElem[i].Value.Status.Value==RenlaNix.CIPRemoteConstants.ElemPlsStatus.ePlsElemStatusPending && PlaylistElem[i].Value.ClipLouthID.Value!=RenlaNix.CUtilities.s_VirtualClipLouthID && PlaylistElem[i].Value.IsBlackClip==false)
										{
											bSrcVideoFound=true;
										}
										if(PlaylistElem[i].Value.ElemType.Value==RenlaNix.CIPRemoteConstants.ElemPlsType.eElemPlsTypeVideo && bSrcVideoFound==false)
										{
											indexOnAir=PlaylistElem[i].Value.IpdPosition.Value;
											break;
										}
									}
								}
							}
							// Landing on the last element only moves the player when m_oldLoopMode
							// is set. Otherwise the command is reported as handled and nothing
							// moves.
							if(indexOnAir==PlaylistItem.PlaylistElems.Count-1)
							{
								if(m_oldLoopMode==true)
								{
									if(m_PlayerControler.ChannelDiffMode==global::PlayerControler.enumDiffModePlayer.ePlay)
									{
										// A train element entered by head-out is reached with Next
										// on that element rather than a recue.
										if(m_PlaylistItem.PlaylistElems[indexOnAir].Value.isTrain.Value==true &&
											m_PlaylistItem.PlaylistElems[indexOnAir].Value.TypeBorneIn.Value==RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.eTypeElemPlsHeadOut)
										{
											m_PlayerControler.Next(PlaylistElem[indexOnAir].Value);
											retVal=true;
										}
										else
										{
											recue(indexOnAir);
											retVal=true;
										}
									}
									else
									{
										m_PlayerControler.GotoPlayListElem(PlaylistElem[indexOnAir].Value);
										retVal=true;
									}
								}
								else
								{
									retVal=true;
								}
							}
							else
							{
								// Jumps directly to the element when not in play mode. In play
								// mode it recues, unless the element is a head-out train.
								if(m_PlayerControler.ChannelDiffMode==global::PlayerControler.enumDiffModePlayer.ePlay)
								{
									if(m_PlaylistItem.PlaylistElems[indexOnAir].Value.isTrain.Value==true &&
										m_PlaylistItem.PlaylistElems[indexOnAir].Value.TypeBorneIn.Value==RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.eTypeElemPlsHeadOut)
									{
										m_PlayerControler.Next(PlaylistElem[indexOnAir].Value);
										retVal=true;
									}
									else
									{
										recue(indexOnAir);
										retVal=true;
									}
								}
								else
								{
									m_PlayerControler.GotoPlayListElem(PlaylistElem[indexOnAir].Value);
									retVal=true;
								}
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
			return retVal;
		}
		/// <summary>
		/// Only acts in play or loop mode with an element on air. Once those hold it returns true,
		/// whatever the player then does. Int32.MaxValue is treated as a single step.
		/// </summary>
		internal bool GotoNext(int _step)
		{
			bool retVal=false;
			try
			{
				if(VerifyLockAndRight(false,false)==true)
				{
					if(m_PlayerControler.ChannelDiffMode==global::PlayerControler.enumDiffModePlayer.ePlay 
						|| m_PlayerControler.ChannelDiffMode==global::PlayerControler.enumDiffModePlayer.eLoop )
					{
						if(m_elemOnAir!=null)
						{
							retVal=true;
							int indexOnAir=0;

							if(_step==Int32.MaxValue)
							{
								_step=1;
							}
							// An index of 0 marks "no next element": either the on-air element is
							// last, or the forward step starts from there.
							if(m_elemOnAir.IpdPosition.Value<PlaylistItem.PlaylistElems.Count-1)
							{
								// For example, position 3 with _step 2 in a 4-element list gives
								// 5, which is clamped to 3.
								indexOnAir=m_elemOnAir.IpdPosition.Value+_step;
								if(indexOnAir>PlaylistItem.PlaylistElems.Count-1)
								{
									indexOnAir=PlaylistItem.PlaylistElems.Count-1;
								}
								// Scans forward for the next video element. If none exists, the
								// clamped index stays.
								if(PlaylistElem[indexOnAir].Value.ElemType.Value!=RenlaNix.CIPRemoteConstants.ElemPlsType.eElemPlsTypeVideo)
								{
									for(int i=indexOnAir;i<PlaylistItem.PlaylistElems.Count;i++)
									{
										if(PlaylistElem[i].Value.ElemType.Value==RenlaNix.CIPRemoteConstants.ElemPlsType.eElemPlsTypeVideo)
										{
											indexOnAir=PlaylistElem[i].Value.IpdPosition.Value;
											break;
										}
									}
								}
							}
							if(indexOnAir==0)
							{
								// At the end of the list, a paused or reversed full-resolution
								// player in play mode recues to element 0, but only in old loop
								// mode. Any other case calls Next.
								if(m_PlayerControler.ChannelDiffMode==global::PlayerControler.enumDiffModePlayer.ePlay	
									&& m_PlayerControler.SpeedN<=0 && m_PlayerControler.IsLoResPlayer==false)
								{
									if(m_oldLoopMode==true)
									{
										recue(indexOnAir);
									}
								}
								else
								{
									m_PlayerControler.Next();
								}
							}
							else
							{
								// When paused or reversed in play mode, the element is recued,
								// except for head-out trains, which use Next. A low-resolution
								// player instead calls Next with the step count.
								if(m_PlayerControler.ChannelDiffMode==global::PlayerControler.enumDiffModePlayer.ePlay 
									&& m_PlayerControler.SpeedN<=0)
								{
									if(m_PlaylistItem.PlaylistElems[indexOnAir].Value.isTrain.Value==true &&
										m_PlaylistItem.PlaylistElems[indexOnAir].Value.TypeBorneIn.Value==RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.eTypeElemPlsHeadOut)
									{
										m_PlayerControler.Next();
									}
									else
									{
										if(m_PlayerControler.IsLoResPlayer)
										{
											m_PlayerControler.Next(_step);
										}
										else
										{
											recue(indexOnAir);
										}
									}
								}
								else
								{
									m_PlayerControler.Next();
								}
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
			return retVal;
		}
		/// <summary>
		/// Returns true only when the player is in preview, speed ramp or effect mode and an
		/// element is on air. An exception yields false.
		/// </summary>
		internal bool PrefilterCommand()
		{
			bool retVal=false;
			try
			{
				if(m_PlayerControler.StatePlayer==global::PlayerControler.enumStatePlayer.eStatePlayerPreview
					|| m_PlayerControler.StatePlayer==global::PlayerControler.enumStatePlayer.eStatePlayerSpeedRampMode
					|| m_PlayerControler.StatePlayer==global::PlayerControler.enumStatePlayer.eStatePlayerEffectMode )					
				{
					if(m_elemOnAir!=null)
					{
						retVal=true;
					}
				}
			}
			catch (System.Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
			return retVal;
		}
		/// <summary>
		/// Resets the on-air element's out point to its protected out and pushes the edit. Requires
		/// an active playlist licence, play or loop mode, and a passed lock and rights check. Black
		/// clips are left untouched.
		/// </summary>
		public void ClearOut()
		{
			// One operation id ties this update together in the playlist store.
			System.Guid op=System.Guid.NewGuid();
			try
			{
				if(PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated==true)
					if(m_PlayerControler.ChannelDiffMode==global::PlayerControler.enumDiffModePlayer.ePlay 
						|| m_PlayerControler.ChannelDiffMode==global::PlayerControler.enumDiffModePlayer.eLoop )
					{
						if(m_elemOnAir!=null && VerifyLockAndRight(true))
						{
							// Edits a clone so that m_elemOnAir stays unchanged and can be passed
							// as the original to UpdateElem.
							IpdDataObject.PlaylistCtrlPlaylistElem elem=(IpdDataObject.PlaylistCtrlPlaylistElem)m_elemOnAir.Clone();
							if(elem.IsBlackClip==false)
							{
								// Clears every change flag, then flags ID explicitly before the
								// boundary fields are set.
								elem.ResetAllWasChanged();
								elem.ID.WasChanged=true;
								elem.VideoBorneOut.Value=elem.ProtectOut.Value;
								elem.AudioBorneOut.Value=elem.ProtectOut.Value;
								// Virtual in is the limit-in timecode offset by the distance of
								// the in point past the protected in. For example, a limit-in of
								// 10:00:00:00, an in of 00:00:05:00 and a protect-in of
								// 00:00:02:00 give 10:00:03:00.
								elem.INVirtual.Value=elem.LimitInPrimary.Value+elem.VideoBorneIn.Value-elem.ProtectIn.Value;
								// The virtual out is only recomputed when the element has a
								// limit-out timecode.
								if(elem.LimitOutPrimary.Value!=TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty)
								{
									elem.OUTVirtual.Value=elem.LimitInPrimary.Value+elem.VideoBorneOut.Value-elem.ProtectIn.Value;
								}
								// Absolute boundaries keep their mode with the date part cleared.
								// Any other mode is forced to relative.
								if(elem.BoundariesMode.Value==RenlaNix.CIPRemoteConstants.BoundariesMode.eAbsoluteBoundaries)
								{
									elem.INVirtual.Value.SetDateToNull();
									elem.OUTVirtual.Value.SetDateToNull();
								}
								else
								{
									elem.BoundariesMode.Value=RenlaNix.CIPRemoteConstants.BoundariesMode.eRelativeBoundaries;
								}
								m_PlaylistsXT.UpdateElem(elem,m_elemOnAir,op);
							}
						}
					}
			}
			catch (System.Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
		}
		/// <summary>
		/// Mirrors ClearOut for the in point, resetting both tracks to the protected in, so
		/// INVirtual equals LimitInPrimary. In loop mode it only acts while the player speed is 0.
		/// </summary>
		public void ClearIn()
		{
			System.Guid op=System.Guid.NewGuid();
			try
			{
				if(PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated==true)
					if(m_PlayerControler.ChannelDiffMode==global::PlayerControler.enumDiffModePlayer.ePlay 
						|| (m_PlayerControler.ChannelDiffMode==global::PlayerControler.enumDiffModePlayer.eLoop && m_PlayerControler.InfoPlayer.SpeedN==0) )
					{
						if(m_elemOnAir!=null && VerifyLockAndRight(true))
						{
							IpdDataObject.PlaylistCtrlPlaylistElem elem=(IpdDataObject.PlaylistCtrlPlaylistElem)m_elemOnAir.Clone();
							if(elem.IsBlackClip==false)
							{
								elem.ResetAllWasChanged();
								elem.ID.WasChanged=true;
								elem.VideoBorneIn.Value=elem.ProtectIn.Value;
								elem.AudioBorneIn.Value=elem.ProtectIn.Value;
								elem.INVirtual.Value=elem.LimitInPrimary.Value+elem.VideoBorneIn.Value-elem.ProtectIn.Value;
								if(elem.LimitOutPrimary.Value!=TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty)
								{
									elem.OUTVirtual.Value=elem.LimitInPrimary.Value+elem.VideoBorneOut.Value-elem.ProtectIn.Value;
								}
								if(elem.BoundariesMode.Value==RenlaNix.CIPRemoteConstants.BoundariesMode.eAbsoluteBoundaries)
								{
									elem.INVirtual.Value.SetDateToNull();
									elem.OUTVirtual.Value.SetDateToNull();
								}
								else
								{
									elem.BoundariesMode.Value=RenlaNix.CIPRemoteConstants.BoundariesMode.eRelativeBoundaries;
								}
								m_PlaylistsXT.UpdateElem(elem,m_elemOnAir,op,true,false,false);
							}
						}
					}
			}
			catch (System.Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
		}
		/// <summary>
		/// Deletes the main playlist under a pending operation keyed by uint.MaxValue.
		/// </summary>
		public void DeletePlaylist(int _playlistID)
		{
			try
			{
				m_PlaylistsXT.AddTicketOpPending(uint.MaxValue,"DeletePlaylist");
				m_PlaylistsXT.DeletePlaylist(false);
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
			finally
			{
				try
				{
					if(m_PlaylistsXT!=null && m_PlaylistsXT.MainPlaylist != null)
					{
						// Runs in finally, so the pending operation under the same key is closed
						// even when the delete threw, as long as a main playlist is still present.
						m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
					}
				}
				catch(Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType,ex);
				}
			}
		}
		/// <summary>
		/// Creating an offline copy needs playlist-create permission. Without it, an error is shown
		/// on the view instead.
		/// </summary>
		internal void OfflineCopy()
		{
			try
			{
				if(UserManager.CanI(global::UserManager.PLAYLIST.ePLAYLIST_CREATE,-1)==true)
				{
					bool WithData=true;
					// A playlist with a positive LsmSerialNum is copied without its data.
					if( m_PlaylistItem.LsmSerialNum.Value>0)
					{
						WithData=false;
					}
					m_PlaylistsXT.CreateOfflineCopy(WithData);
				}
				else
				{
					ErrorManager.CErrorManager.ErrorManager.AddError((System.Windows.Forms.Control)m_View,"GENERAL_ERROR_NOTALLOWED");
				}
			}
			catch (System.Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
		}

		/// <summary>
		/// Passes the current playlist id as a one-item list to the shared copy/move handler.
		/// </summary>
		internal void CopyMove()
		{
			try
			{
				System.Collections.Generic.List<int> array=new System.Collections.Generic.List<int>();
				array.Add(m_PlaylistItem.ID.Value);
				PlaylistElemManager.PlaylistElemMgr.CopyMove(array,(System.Windows.Forms.Control)m_View);
			}
			catch (System.Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
			finally
			{
				try
				{ 
					// Re-activates this view whether the copy/move succeeded or failed.
					ActivateView();
				}
				catch (System.Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType,ex);
				}
			}
		}
		public void ExecuteCommand(int _IDSession,MonitoringManager.ICommand _Command)
		{
		}
	}
}
