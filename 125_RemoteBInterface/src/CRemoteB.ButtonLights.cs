/*
 * Drives the LEDs on the remote's buttons from the key-to-action maps and the state of the player
 * controller, with every LED change sent as a SetLed command through m_RemoteBController. One
 * handler restores the saved wheel mode by finding the key mapped to that mode's action.
 * ActiveButtonColor colours the Play, PGM and PVW keys, and Toogle lights the channel keys
 * according to which mapped player or source is current. A chaser animation is switched on and off
 * through m_MREChenillard and m_ChenillardProgress: StartChenillard and StopChenillard change
 * them, and DoChenillard's endless loop reads them to step the frames.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Threading;
using RenlaNix;
using EforaiGeneral = RenlaNix.CIPRemoteConstants;
using RemoteController;
using IpdDataObject;
using Log;
using Settings;

namespace RemoteBInterface
{
	public partial class CRemoteB : RenlaNix.IRemoteConfig, PlayerControler.IChannelView, MonitoringManager.IMonitorable, IpdInterfaces.IChildForm
	{
		/// <summary>
		/// Met en place le mode de roulette forcé en ancienne version.
		/// </summary>
		void m_RemoteBCommand_EventSetOldModeWheel(object sender, EventArgs e)
		{
			try
			{
				// Each case searches m_ActionsDico for the first key mapped to the action that
				// matches the saved mode and reactivates that mode on that key. Only the primary
				// map is searched, not m_ShiftActionsDico. If no key carries the action, nothing
				// is sent.
				switch (m_oldWheelMode)
				{
					// With no saved mode, the FastJog key is lit steady red and no jog mode is
					// activated.
					case RemoteController.WheelMode.Nothing:
						{
							Dictionary<RemoteController.RemoteKey, EforaiGeneral.RemoteBAction> dicAction = m_ActionsDico;
							foreach (RemoteController.RemoteKey key in dicAction.Keys)
							{
								if (dicAction[key] == EforaiGeneral.RemoteBAction.FastJog)
								{
									m_RemoteBController.SendCommand(new RemoteController.SetLed(key, LedColor.Red, LedBlink.No));
									break;
								}
							}
							// The inner break only leaves the foreach, so this break is still
							// needed to end the case.
							break;
						}
					case RemoteController.WheelMode.Shuttle:
						{
                            System.Collections.Generic.Dictionary<RemoteController.RemoteKey, RenlaNix.CIPRemoteConstants.RemoteBAction> dicAction = m_ActionsDico;
                            foreach (RemoteController.RemoteKey key in dicAction.Keys)
                            {
                                if (dicAction[key] == EforaiGeneral.RemoteBAction.Shuttle)
                                {
                                    // Shuttle mode is restored through ActiveShuttle on the first
                                    // key mapped to the Shuttle action.
                                    ActiveShuttle(key);
                                    break;
                                }
                            }
						}
						break;
					case RemoteController.WheelMode.Var:
					case RemoteController.WheelMode.VarInv:
						{
							Dictionary<RemoteController.RemoteKey, EforaiGeneral.RemoteBAction> dicAction = m_ActionsDico;
							foreach (RemoteController.RemoteKey key in dicAction.Keys)
							{
								if (dicAction[key] == EforaiGeneral.RemoteBAction.VAR)
								{
									// The flag is set before ActiveVar runs, so it is already
									// raised during that call.
									m_MustResendVarSpeed = true;
                                    // Var and VarInv share this case, and the second argument is
                                    // true only when the saved mode was VarInv.
                                    ActiveVar(key, m_oldWheelMode == RemoteController.WheelMode.VarInv);
									break;
								}
							}
						}
						break;
					case RemoteController.WheelMode.Fast:
						{
							Dictionary<RemoteController.RemoteKey, EforaiGeneral.RemoteBAction> dicAction = m_ActionsDico;
							foreach (RemoteController.RemoteKey key in dicAction.Keys)
							{
								if (dicAction[key] == EforaiGeneral.RemoteBAction.FastJog)
								{
									// Fast mode is restored through ActiveFastJog on the key
									// mapped to FastJog.
									ActiveFastJog(key);
									break;
								}
							}
						}
						break;
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged and swallowed, so the handler never throws, but an LED
				// command already sent stays in effect.
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}
		
		/// <summary>
		/// Met à jour la couleur des boutons de la remote
		/// </summary>
		public void ActiveButtonColor()
		{
			try
			{
				// RemoteKey.Nothing marks an action that has not been found yet, and the sends
				// further down are skipped for any key still set to it.
				RemoteController.RemoteKey pgm = RemoteController.RemoteKey.Nothing;
				RemoteController.RemoteKey pvw = RemoteController.RemoteKey.Nothing;
				RemoteController.RemoteKey play = RemoteController.RemoteKey.Nothing;
				// ledPVW and both blink values are never changed below, so the PVW key is always
				// sent with its colour off and every LED set here is steady.
				RemoteController.LedColor ledPGM = RemoteController.LedColor.No;
				RemoteController.LedColor ledPVW = RemoteController.LedColor.No;
				RemoteController.LedBlink confEff = RemoteController.LedBlink.No;
				RemoteController.LedBlink confEffPvw = RemoteController.LedBlink.No;
				// The primary map is scanned first. If one action is mapped to several keys, the
				// last key seen before all three actions are found is the one kept.
				Dictionary<RemoteController.RemoteKey, EforaiGeneral.RemoteBAction>.Enumerator ie = m_ActionsDico.GetEnumerator();
				while (ie.MoveNext())
				{
					if (ie.Current.Value == EforaiGeneral.RemoteBAction.LinkPGM)
					{
						pgm = ie.Current.Key;
					}
					if (ie.Current.Value == EforaiGeneral.RemoteBAction.DisplayPVW)
					{
						pvw = ie.Current.Key;
					}
					if (ie.Current.Value == EforaiGeneral.RemoteBAction.Play)
					{
						play = ie.Current.Key;
					}
					// Scanning stops as soon as all three keys are known.
					if (pvw != RemoteController.RemoteKey.Nothing &&
						pgm != RemoteController.RemoteKey.Nothing &&
						play != RemoteController.RemoteKey.Nothing)
						break;
				}
				//bouton pas trouvé en définition active, on prend en shift
				if (pgm == RemoteController.RemoteKey.Nothing || pvw == RemoteController.RemoteKey.Nothing || play == RemoteController.RemoteKey.Nothing)
				{
					// The shift map is scanned only when at least one key is still missing.
					// Because the checks are the same, a match in the shift map can overwrite a
					// key that was already found in the primary map.
					ie = m_ShiftActionsDico.GetEnumerator();
					while (ie.MoveNext())
					{
						if (ie.Current.Value == EforaiGeneral.RemoteBAction.LinkPGM)
						{
							pgm = ie.Current.Key;
						}
						if (ie.Current.Value == EforaiGeneral.RemoteBAction.DisplayPVW)
						{
							pvw = ie.Current.Key;
						}
						if (ie.Current.Value == EforaiGeneral.RemoteBAction.Play)
						{
							play = ie.Current.Key;
						}
						if (pvw != RemoteController.RemoteKey.Nothing &&
							pgm != RemoteController.RemoteKey.Nothing &&
							play != RemoteController.RemoteKey.Nothing)
							break;
					}
				}

				// The Play LED is updated only when a Play key exists and InfoPlayer is not null.
				// Otherwise that LED is left as it was.
				if (play != RemoteController.RemoteKey.Nothing)
				{
					if (m_PlayerControler.InfoPlayer != null)
					{
						// For a low-res player in pause-on-mark-start mode, the Play LED is forced
						// off whatever the loop mode is.
						if (m_PlayerControler.IsLoResPlayer && m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ciPauseOnMarkStart)
						{
							m_RemoteBController.SendCommand(new RemoteController.SetLed(play, RemoteController.LedColor.No, RemoteController.LedBlink.No));
						}
						else
						{
							// The loop mode selects the Play colour: 2 gives red, 1 gives green,
							// and any other value turns the LED off.
							if (this.m_LoopMode == 2)
							{
								m_RemoteBController.SendCommand(new RemoteController.SetLed(play, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							}
							else if (this.m_LoopMode == 1)
							{
								m_RemoteBController.SendCommand(new RemoteController.SetLed(play, RemoteController.LedColor.Green, RemoteController.LedBlink.No));
							}
							else
							{
								m_RemoteBController.SendCommand(new RemoteController.SetLed(play, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							}
						}
					}
				}

				// When linked to PGM, a speed numerator of 0 makes PGM green. A moving player in
				// one of the three listed diff modes with ForceMode 0 makes it red. In every other
				// case ledPGM stays off.
				if (m_PlayerControler.IsLinkedToPGM)
				{
					if (m_PlayerControler.InfoPlayer.SpeedN.Value == 0)
					{
						ledPGM = LedColor.Green;
					}
					else
					{
						if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ciRewindOnPause ||
							m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ciSlowOnPause ||
							m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ciPauseOnMarkStart)
						{
							if (m_PlayerControler.InfoPlayer.ForceMode.Value == 0)
							{
								ledPGM = LedColor.Red;							
								// The var-speed limit starts at 100/3 and is passed by ref to the
								// user-setting lookup, which may replace it.
								Settings.VarSpeed varSpeed = new Settings.VarSpeed(100, 3);
								UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.VarSpeedLimit, ref varSpeed);
								// Only when the wheel is not in use, m_NeedBreakWheel is raised if
								// the speed is exactly 1:1 forward (for example 2/2) or equals the
								// var-speed limit (100/3 if the default is kept). A speed such as
								// 0/1 does not raise it.
								if (!m_UsingWheel)
								{
									if ((m_PlayerControler.SpeedN == m_PlayerControler.SpeedD && m_PlayerControler.SpeedN > 0) ||
										(m_PlayerControler.SpeedN == varSpeed.Numerator && m_PlayerControler.SpeedD == varSpeed.Denominator))
									{
										m_NeedBreakWheel = true;
									}
								}
							}
						}
					}
				}

				// PGM is sent even when ledPGM is still off, so a key lit by an earlier call is
				// cleared here.
				if (pgm != RemoteController.RemoteKey.Nothing)
					m_RemoteBController.SendCommand(new RemoteController.SetLed(pgm, ledPGM, confEff));

				if (pvw != RemoteController.RemoteKey.Nothing)
					m_RemoteBController.SendCommand(new RemoteController.SetLed(pvw, ledPVW, confEffPvw));
				
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}

        private void Toogle()
		{
			try
			{
				//viseur, source et initialisation des ID qui permettent de savoir si l'on doit faire clignoter les channels du touchpanel
				int playerLSMSerial = -1, playerNum = -1;
				int sourceLSMSerial = -1;
				int sourceCameraID = -1;

				// On reset les leds des Chanels
				for (int i = 0; i < nbChannelMax; i++)
				{
					// Channel keys are the RemoteKey values i + 2, so with nbChannelMax = 6 keys 2
					// to 7 are cleared before being relit below.
					m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)((byte)i + 2), RemoteController.LedColor.No, RemoteController.LedBlink.No));
				}
				
				// The current player (LSM serial and channel number) and the source (LSM serial
				// and camera ID) are recorded only for a non-low-res player linked to PGM.
				if (m_PlayerControler.IsLinkedToPGM && !m_PlayerControler.IsLoResPlayer)
				{
					playerLSMSerial = m_PlayerControler.CurrentChannelInfo.LsmSerialNumber;
					playerNum = m_PlayerControler.CurrentChannelInfo.ChannelNum;
					sourceLSMSerial = m_PlayerControler.TrainIDLSMEx.LsmSerialNum.Value;
                    sourceCameraID = CUtilities.GetCameraID(m_PlayerControler.TrainIDLSMEx.Camera.Value);
				}
				if (m_PlayerControler.IsLoResPlayer)
				{
					// A low-res player is identified as serial int.MaxValue with channel 0, while
					// the source IDs stay at -1.
					playerLSMSerial = int.MaxValue;
					playerNum = 0;
				}


				// Favourite mode takes its mappings from m_FKeyFavouriteChannelDico and lights key
				// 0 with a slow red blink. Normal mode uses m_FKeyChannelDico and turns key 0 off.
				if (m_IsInFavouriteMode)
				{
					for (int i = 0; i < nbChannelMax; i++)
					{
						if (m_FKeyFavouriteChannelDico.ContainsKey((RemoteController.RemoteKey)((byte)i + 2)))
						{
							// The player item is checked before the source item, so an entry that
							// has both is shown as a player.
							if (m_FKeyFavouriteChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].PlayerItem != null)
							{
								// Player keys are green, and only the key whose serial and number
								// equal the current player blinks slowly.
								if (playerLSMSerial == m_FKeyFavouriteChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].PlayerItem.LsmSerialNum.Value &&
									playerNum == m_FKeyFavouriteChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].PlayerItem.Num.Value)
								{
									m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)((byte)i + 2), RemoteController.LedColor.Green, RemoteController.LedBlink.Slow));
								}
								else
								{
									m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)((byte)i + 2), RemoteController.LedColor.Green, RemoteController.LedBlink.No));
								}
							}
							else if (m_FKeyFavouriteChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].SourceItem != null)
							{
								// Source keys are red, and the key whose serial and camera ID
								// equal the current source blinks slowly.
								if (sourceLSMSerial == m_FKeyFavouriteChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].SourceItem.LsmSerialNum.Value &&
									sourceCameraID == m_FKeyFavouriteChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].SourceItem.Num.Value)
								{
									m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)((byte)i + 2), RemoteController.LedColor.Red, RemoteController.LedBlink.Slow));
								}
								else
								{
									m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)((byte)i + 2), RemoteController.LedColor.Red, RemoteController.LedBlink.No));
								}
							}
						}
					}
					// Key 0 blinking red shows that favourite mode is on.
					m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)0, RemoteController.LedColor.Red, RemoteController.LedBlink.Slow));
				}
				else
				{
					for (int i = 0; i < nbChannelMax; i++)
					{
						// This branch mirrors the favourite one with the same colours and blink
						// rules, but reads the regular channel map.
						if (m_FKeyChannelDico.ContainsKey((RemoteController.RemoteKey)((byte)i + 2)))
						{
							if (m_FKeyChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].PlayerItem != null)
							{
								if (playerLSMSerial == m_FKeyChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].PlayerItem.LsmSerialNum.Value &&
									playerNum == m_FKeyChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].PlayerItem.Num.Value)
								{
									m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)((byte)i + 2), RemoteController.LedColor.Green, RemoteController.LedBlink.Slow));
								}
								else
								{
									m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)((byte)i + 2), RemoteController.LedColor.Green, RemoteController.LedBlink.No));
								}
							}
							else if (m_FKeyChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].SourceItem != null)
							{
								if (sourceLSMSerial == m_FKeyChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].SourceItem.LsmSerialNum.Value &&
									sourceCameraID == m_FKeyChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].SourceItem.Num.Value)
								{
									m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)((byte)i + 2), RemoteController.LedColor.Red, RemoteController.LedBlink.Slow));
								}
								else
								{
									m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)((byte)i + 2), RemoteController.LedColor.Red, RemoteController.LedBlink.No));
								}
							}
						}
					}
					// Outside favourite mode, the key 0 indicator is turned off.
					m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)0, RemoteController.LedColor.No, RemoteController.LedBlink.No));
				}

				if (m_PlayerControler.IsLoResPlayer)
				{
					// For a low-res player, ClipIDChanged is called with the current clip ID and 0
					// after the channel LEDs are set.
					ClipIDChanged(PlayerControler.CurrentClipID, 0);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private bool IsFKeyChannelDicoEmpty()
		{
			// The result is true unless a key in the range 2 to nbChannelMax + 1 has a player or
			// source item. Entries outside that range, or with neither item set, do not count. If
			// an exception is thrown, it is logged and the value reached so far is returned.
			bool isDicoEmpty = true;
			try
			{
				// An empty map skips the scan and returns true directly.
				if (m_FKeyChannelDico.Count > 0)
				{
					for (int i = 0; i < nbChannelMax; i++)
					{
						if (m_FKeyChannelDico.ContainsKey((RemoteController.RemoteKey)((byte)i + 2)))
						{
							if (m_FKeyChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].PlayerItem != null ||
								m_FKeyChannelDico[(RemoteController.RemoteKey)((byte)i + 2)].SourceItem != null)
							{
								isDicoEmpty = false;
								break;;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			return isDicoEmpty;
		}


		private void StartChenillard()
		{
			try
			{
				// The counter is reset before the event is signalled, so the animation starts from
				// its first frame.
				this.m_ChenillardProgress = 0;
				this.m_MREChenillard.Set();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		private void StopChenillard()
		{
			try
			{
				this.m_ChenillardProgress = 0;
				// Resetting the event makes DoChenillard block at its next WaitOne. Keys 2 to 7
				// are then cleared, and SetButtonState is called to redraw the buttons.
				this.m_MREChenillard.Reset();
				m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)2, LedColor.No, LedBlink.No));
				m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)3, LedColor.No, LedBlink.No));
				m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)4, LedColor.No, LedBlink.No));
				m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)5, LedColor.No, LedBlink.No));
				m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)6, LedColor.No, LedBlink.No));
				m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)7, LedColor.No, LedBlink.No));
				SetButtonState();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		private void DoChenillard()
		{
			try
			{
				// The loop never ends on its own and leaves only when a ThreadAbortException is
				// caught.
				while (true)
				{
					try
					{
						// WaitOne blocks while m_MREChenillard is unsignalled, which is how
						// StopChenillard pauses the animation.
						this.m_MREChenillard.WaitOne();
						// The frames move a lit window from key 2 to key 7. Frame 0 lights 2,
						// frames 1 to 5 light the pairs 2-3, 3-4, 4-5, 5-6 and 6-7, and the last
						// frame lights 7 alone. One cycle is seven frames, about 525 ms of sleep.
						if (this.m_ChenillardProgress == 0)
						{
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)2, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)3, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)4, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)5, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)6, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)7, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							this.m_ChenillardProgress++;
						}
						else if (this.m_ChenillardProgress == 1)
						{
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)2, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)3, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)4, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)5, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)6, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)7, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							// Key 8 is cleared only in this frame. No frame ever lights it.
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)8, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							this.m_ChenillardProgress++;
						}
						else if (this.m_ChenillardProgress == 2)
						{
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)2, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)3, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)4, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)5, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)6, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)7, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							this.m_ChenillardProgress++;
						}
						else if (this.m_ChenillardProgress == 3)
						{
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)2, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)3, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)4, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)5, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)6, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)7, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							this.m_ChenillardProgress++;
						}
						else if (this.m_ChenillardProgress == 4)
						{
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)2, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)3, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)4, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)5, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)6, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)7, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							this.m_ChenillardProgress++;
						}
						else if (this.m_ChenillardProgress == 5)
						{
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)2, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)3, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)4, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)5, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)6, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)7, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							this.m_ChenillardProgress++;
						}
						else if (this.m_ChenillardProgress > 5)
						{
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)2, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)3, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)4, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)5, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)6, RemoteController.LedColor.No, RemoteController.LedBlink.No));
							m_RemoteBController.SendCommand(new RemoteController.SetLed((RemoteController.RemoteKey)7, RemoteController.LedColor.Red, RemoteController.LedBlink.No));
							// Any counter value above 5 shows the final frame and wraps the
							// counter back to 0.
							this.m_ChenillardProgress = 0;
						}
						// The 75 ms pause sets the speed of the animation.
						System.Threading.Thread.Sleep(75);
					}
					catch (System.Threading.ThreadAbortException)
					{
						// A thread abort breaks the loop. Because the runtime rethrows
						// ThreadAbortException at the end of the catch, the outer handler absorbs
						// it.
						break;
					}
					catch (Exception ex)
					{
						// Other exceptions are logged and the loop carries on with the next frame.
						CLog.Log.AddException(m_LogType, ex);
					}
				}
			}
			catch (System.Threading.ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				// This outer handler only runs for exceptions that escape the inner try, and it
				// ends the method.
				CLog.Log.AddException(m_LogType, ex);
			}
		}
	}
}
