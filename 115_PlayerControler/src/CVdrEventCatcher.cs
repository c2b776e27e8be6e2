/*
 * Routes user actions on the player panel, such as button clicks, timecode box entries, jog bar
 * moves, mouse and drag-and-drop events, to the CPlayerControler passed to the constructor. Each
 * handler forwards to one controller method inside its own try/catch and logs any exception
 * through CLog, so a failing command does not propagate back into the Windows Forms event that
 * raised it. A few handlers do more than forward: they unpack GotoTCEventArgs, validate IN against
 * OUT before setting, choose a playlist call by asset kind, or read drag data. After Destroy
 * clears the controller reference, each handler that uses it only logs a NullReferenceException.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
//
using IpdUtilities;
using IpdSPWrapper;
using CIpDbParamManager;
using PriorityManager;
using CIpRemoteDb;
using RenlaNix;
using PlayerControler.Players;
using IpdDataObject;
using LorviDor.TimeCodeEdit;
using Log.CLog;
using ComponentManager;
using CIpRemoteCom;
using MonitoringManager;
using static RenlaNix.CIPRemoteConstants;

namespace PlayerControler
{
	public class CVdrEventCatcher
	{
		/// <summary>
		/// Player control module, this class deals with the command given by the user.
		/// </summary>
		private CPlayerControler m_PlayerControler;

		/// <summary>
		/// Log category passed to every CLog.Log.AddException call in this class, so changing it
		/// moves all of these logged errors together.
		/// </summary>
		private int m_LogType = 45;

		/// <summary>
		/// Constructor for VDR catcher
		/// </summary>
		/// <param name="_PlayerControler">The associated player control module</param>
		public CVdrEventCatcher(CPlayerControler _PlayerControler)
		{
			try
			{
				// Stored as given without a null check; a null controller makes each later
				// forwarding handler fail inside its try and only log the exception.
				m_PlayerControler = _PlayerControler;
			}
			catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
		}

		/// <summary>
		/// Only clears the controller reference; handlers still wired to controls keep running, and
		/// each call into the controller then throws and is logged.
		/// </summary>
		public void Destroy()
		{
			try
			{
				m_PlayerControler = null;
			}
			catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
		}

		public void Update_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.UpdateClip();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void NewClip_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.DoNewClip();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void ClearOUT_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.ClearOut();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}
		public void OUT_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.MarkOut();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void ClearIN_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.ClearIn();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}


		public void CueIN_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.CueIn();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void SecondCtrl_Click(System.Object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.Switch2ndControl();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void Unlink_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.UnLink();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void Take_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.Take();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void CueOUT_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.CueOut();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void IN_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.MarkIn();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}



		/// <summary>
		/// Single-step jog; the held-button repeating jog goes through the MouseDown/MouseUp
		/// handlers further down instead.
		/// </summary>
		public void Jog1FrameForward_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.JogForward();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void Jog1FrameBack_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.JogBack();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}


		public void Loop_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.ChangeLoopMode();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void Pause_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.Pause();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void Play_Click(object sender, EventArgs e)
		{
			try
			{
				// The fixed argument 100 is passed to the one-argument Play; ChangeSpeed instead
				// passes a caller-chosen value through the two-argument overload.
				m_PlayerControler.Play(100);
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }

		}
		public void FastForward_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.FastForward();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}
		public void FastRewind_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.FastRewind();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}
		public void Return_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.Return();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void SnapToLive_Click(System.Object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.SnapToLive();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		/// <summary>
		/// Ask to go to live
		/// !!! Attention, adding arguments here will probably break the CLIP EDITOR !!!
		/// </summary>
		public void EE_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.Live();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		/// <summary>
		/// Handle the time code box with a time like this  0010:01:20:00
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void TimeCodeBox_GotoTC(System.Object sender, EventArgs e)
		{
			try
			{
				// Event args of any other type are ignored; both the timecode and its type are
				// read through .Value from TimeCodeGlobalInfo, so the type used for the goto
				// follows the one the box reports.
				if (e is IpdTimeCode.GotoTCEventArgs)
				{
					m_PlayerControler.GotoTc(((IpdTimeCode.GotoTCEventArgs)e).TimeCodeGlobalInfo.PrimaryTc.Value,
						((IpdTimeCode.GotoTCEventArgs)e).TimeCodeGlobalInfo.PrimaryTcType.Value);
				}
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void GotoTC(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Tc)
		{
			try
			{
				// Unlike TimeCodeBox_GotoTC, the timecode type is not taken from a box but always
				// fixed to TC_PRIMARY.ORIGINATE.
				m_PlayerControler.GotoTc(_Tc, TC_PRIMARY.ORIGINATE);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		/// Change the TC type displayed on TC box.
		/// </summary>
		public void TimeCodeBox_DisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
		{
			try
			{
				m_PlayerControler.ChangeDisplayTCType(_NewDisplayTCType);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		public void GotoField(uint _Field)
		{
			try
			{
				// Passes true as the second GotoField argument, as JogBar_FieldChangedOnMouseDown
				// does; only JogBar_FieldChanged passes false.
				m_PlayerControler.GotoField(_Field, true);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		/// JogBar of instance .JogBarChanged event.
		/// </summary>
		/// <param name="_NewField">The new field on wich LSM have to go.</param>
		public void JogBar_FieldChanged(System.UInt32 _NewField)
		{
			try
			{
				// The only field handler that passes false to GotoField, so the plain jog bar
				// change path differs from the mouse-down and direct GotoField paths.
				m_PlayerControler.GotoField(_NewField, false);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		/// JogBar of instance .JogBarChangedOnMouseDown event.
		/// </summary>
		public void JogBar_FieldChangedOnMouseDown(System.UInt32 _NewField)
		{
			try
			{
				m_PlayerControler.GotoField(_NewField, true);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		///		Handle the Remaining time box with a time like this 0010:01:20:00
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void RemainingTimeBox_GotoTC(System.Object sender, EventArgs e)
		{
			try
			{
				if (e is IpdTimeCode.GotoTCEventArgs)
				{
					// Same unpacking as TimeCodeBox_GotoTC, but the entered value goes to
					// GotoRemainingTime instead of GotoTc.
					m_PlayerControler.GotoRemainingTime(((IpdTimeCode.GotoTCEventArgs)e).TimeCodeGlobalInfo.PrimaryTc.Value,
						((IpdTimeCode.GotoTCEventArgs)e).TimeCodeGlobalInfo.PrimaryTcType.Value);
				}
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		/// <summary>
		/// Make a step forward or backward on the clip
		/// </summary>
		public void Step(int _Step)
		{
			try
			{
				m_PlayerControler.DoStep(_Step);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		/// Handle the in time box
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void TCInBox_GotoTC(System.Object sender, EventArgs e)
		{
			try
			{
				// Stays null; SetIn always receives null as its player-info argument from this
				// handler.
				IpdDataObject.InfoPlayer p_InfoPlayerInstance = null;

				if (e is IpdTimeCode.GotoTCEventArgs)
				{
					// The entered timecode is cloned, so SetIn gets a separate object from the one
					// in the event args; the IN is set only when CheckTCInAgainstTCOut accepts it,
					// otherwise the entry is dropped without any action here.
					TimeCode tcIn = (TimeCode)((IpdTimeCode.GotoTCEventArgs)e).TimeCodeGlobalInfo.
						PrimaryTc.Value.Clone();                    

					// set the TCIn
					if (m_PlayerControler.CheckTCInAgainstTCOut(tcIn))
						m_PlayerControler.SetIn(tcIn, 0, p_InfoPlayerInstance,
						((IpdTimeCode.GotoTCEventArgs)e).TimeCodeGlobalInfo.PrimaryTcType.Value);
				}
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		/// <summary>
		/// Set the LayoutState of LSM.
		/// </summary>
		public void TCInBox_LeaveTC(System.Object sender, IpdTimeCode.LeaveTCEventArgs e)
		{
			try
			{
				// The condition reduces to "PrimaryTc is not null"; on leaving the box the IN is
				// set without the CheckTCInAgainstTCOut test and without cloning, unlike
				// TCInBox_GotoTC.
				if (!e.TimeCodeGlobalInfo.PrimaryTc.Value.IsNull == true)
				{
					IpdDataObject.InfoPlayer p_InfoPlayerInstance = null;
					m_PlayerControler.SetIn(e.TimeCodeGlobalInfo.
						PrimaryTc.Value, 0, p_InfoPlayerInstance,
						e.TimeCodeGlobalInfo.PrimaryTcType.Value);
				}
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		/// <summary>
		/// Handle the out time box
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void TCOutBox_GotoTC(System.Object sender, EventArgs e)
		{
			try
			{
				IpdDataObject.InfoPlayer p_InfoPlayerInstance = null;

				if (e is IpdTimeCode.GotoTCEventArgs)
				{
					// Mirror of TCInBox_GotoTC: the cloned OUT is applied only when
					// CheckTCOutAgainstTCIn accepts it.
					TimeCode tcOut = (TimeCode)((IpdTimeCode.GotoTCEventArgs)e).TimeCodeGlobalInfo.
						PrimaryTc.Value.Clone();					
					
					// Set the TCOut
					if (m_PlayerControler.CheckTCOutAgainstTCIn(tcOut))
						m_PlayerControler.SetOut(tcOut, 0, p_InfoPlayerInstance,
						((IpdTimeCode.GotoTCEventArgs)e).TimeCodeGlobalInfo.PrimaryTcType.Value);
				}
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		/// <summary>
		/// Set the LayoutState of LSM.
		/// </summary>
		public void TCOutBox_LeaveTC(System.Object sender, IpdTimeCode.LeaveTCEventArgs e)
		{
			try
			{
				// Same non-null test as TCInBox_LeaveTC; the OUT is set without being checked
				// against the IN.
				if (!e.TimeCodeGlobalInfo.PrimaryTc.Value.IsNull == true)
				{
					IpdDataObject.InfoPlayer p_InfoPlayerInstance = null;
					m_PlayerControler.SetOut(e.TimeCodeGlobalInfo.
						PrimaryTc.Value, 0, p_InfoPlayerInstance,
						e.TimeCodeGlobalInfo.PrimaryTcType.Value);
				}
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		/// <summary>
		/// Thread Start function to load the playlist.
		/// </summary>
		/// <param name="_parameter"></param>
		private void thLoadPlaylist(Object _parameter)
		{
			try
			{
				// Shaped as a ParameterizedThreadStart callback: it acts only when the parameter
				// is a boxed int, which becomes LoadPlayList's first argument, with -1 always
				// passed as the second.
				if (_parameter != null && _parameter is int)
				{
					m_PlayerControler.LoadPlayList((int)_parameter,-1);
				}
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); } ;
		}

		/// <summary>
		/// Reorder the selected items so their order correspond to their previous order in the playlist
		/// </summary>
		private void ReorderSelectedItems(List<PlaylistCtrlPlaylistElem> _Items)
		{
			// In-place selection sort by ascending Position: each pass finds the smallest Position
			// from index p_j onward and swaps it into p_j. Example: positions [5,2,9,1] become
			// [1,2,9,5] after the first pass, the second pass keeps 2, and the third gives
			// [1,2,5,9]. An empty list leaves both loops unentered; a null list throws and is
			// logged.
			try
			{
				PlaylistCtrlPlaylistElem p_PlaylistTmp;
				int p_j, p_k, p_PositionSmallest = 0;

				for (p_j = 0; p_j < _Items.Count; p_j++)
				{
					p_PositionSmallest = p_j;
					p_k = p_j + 1;
					p_PlaylistTmp = _Items[p_j];

					for (; p_k < _Items.Count; p_k++)
					{
						// Strict comparison, so among equal Positions the first one found stays
						// the candidate.
						if (p_PlaylistTmp.Position > _Items[p_k].Position)
						{
							p_PlaylistTmp = _Items[p_k];
							p_PositionSmallest = p_k;
						}
					}
					// Swap of the smallest candidate into position p_j; when p_PositionSmallest
					// equals p_j this writes the element back onto itself.
					_Items[p_PositionSmallest] = _Items[p_j];
					_Items[p_j] = p_PlaylistTmp;
				}

			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

#pragma warning disable 618
        /// <summary>
        /// This is ugly a new function should be created to avoid this obsolete dragdropchannel type
        /// Open a channel to record/preview on PlayerControler instance 
        /// </summary>
        /// <param name="_Channel">the channel to open</param>
        [Obsolete("This method is deprecated; use OpenChannel(int _SerialNumber, RenlaNix.CIPRemoteConstants.LsmChannelType _Type, byte _Num) instead", true)]
		public void OpenChannel(RenlaNix.DragDropChannel _Channel)
		{
			try
			{
				// Converts the DragDropChannel fields into the arguments of the three-argument
				// overload, casting ChannelType to LsmChannelType.
				m_PlayerControler.OpenChannel(_Channel.SerialNumber, (RenlaNix.CIPRemoteConstants.LsmChannelType)_Channel.ChannelType, _Channel.ChannelNum);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

        public void OpenChannel(int _SerialNumber, RenlaNix.CIPRemoteConstants.LsmChannelType _Type, byte _Num)
        {
            try
            {
                m_PlayerControler.OpenChannel(_SerialNumber, _Type, _Num);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
#pragma warning restore 618
        public void VDR_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Runs on every mouse move while the left button is held, so DragDropAsked can be
				// called many times during one drag gesture.
				if (e.Button == MouseButtons.Left)
				{
					m_PlayerControler.DragDropAsked();
				}
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		/// <summary>
		/// edit clip action
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void MenuItemEditClip_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_PlayerControler.EditClip();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void btnLockPanel_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_PlayerControler.LockPanel();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void btnSync_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_PlayerControler.SyncChannel();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		/// <summary>
		/// call back from LoadClip button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void btnNext_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.Next();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		/// <summary>
		/// skip action
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void btnSkip_Click(object sender, EventArgs e)
		{
			try
			{
				m_PlayerControler.Skip();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		/// <summary>
		/// Call back from MenuItemPhoto
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void MenuItemPhoto_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_PlayerControler.DoPhoto();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void GrabToFile_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_PlayerControler.Grab();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void ChangeSpeed(int _RealSpeed)
		{
			try
			{
				// The clip limits are changed before the speed is applied. The cast to short wraps
				// out-of-range values in an unchecked context, e.g. 40000 becomes -25536.
				m_PlayerControler.ChangeClipLimit(true, true);
				m_PlayerControler.Play((short)_RealSpeed, false);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		public void DialoResultReceived(Boolean _Result)
		{
			try
			{
				m_PlayerControler.DialoResultReceived(_Result);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		public void ChangeGangedUnGang(DataGridView _Grid, bool _GangorUngang)
		{
			try
			{
				m_PlayerControler.GangAll_UnGang(_Grid, _GangorUngang);

			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		public void StateMenuGang(bool _GangedChannelsVisible, int _group)
		{
			try
			{
				if (_GangedChannelsVisible)
				{
					m_PlayerControler.UpdateDataGC(_group);
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		public void RemoveGC(CChannelInfos _ci)
		{
			try
			{
				m_PlayerControler.RemoveGC(_ci);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		public Boolean LoadClipInfoBasedOnLsmID(string _LSMID)
		{
			Boolean b_Return = false;

			try
			{
				// An empty TimeCode is passed as the second argument; if the call throws, b_Return
				// is still false, so failure and a false result look the same to the caller.
				b_Return = m_PlayerControler.LoadClipInfoBasedOnLsmID(_LSMID, new TimeCode());
				return b_Return;
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); return b_Return; }
		}

		public Boolean LoadClipInfoBasedOnClipName(string _ClipName)
		{
			Boolean b_Return = false;

			try
			{
				// Same pattern as LoadClipInfoBasedOnLsmID: an exception yields false.
				b_Return = m_PlayerControler.LoadClipInfoBasedOnClipName(_ClipName);
				return b_Return;
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); return b_Return; }
		}

		public Boolean LoadClipInfoBasedOnClipVarID(string _ClipVarID)
		{
			Boolean b_Return = false;

			try
			{
				b_Return = m_PlayerControler.LoadClipInfoBasedOnClipVarID(_ClipVarID);
				return b_Return;
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); return b_Return; }
		}

		public Boolean LoadClipInfoBasedOnClipLouthID(string _ClipLouthID)
		{
			Boolean b_Return = false;

			try
			{
				b_Return = m_PlayerControler.LoadClipInfoBasedOnClipLouthId(_ClipLouthID);
				return b_Return;
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); return b_Return; }
		}

		public void ChangeSelectedTrain(CChannelInfos _SelectedTrain, bool _live)
		{
			try
			{
				m_PlayerControler.GotoTrain(_SelectedTrain, _live);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

        public void ChangeSelectedClip(IDLSMEx _SelectedClip)
        {
            try
            {
                m_PlayerControler.GotoLinkedClip(_SelectedClip);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }

        }
        /// <summary>
        /// Only SelectedAssetMixedLSM is handled, by passing its Clip to the IDLSMEx overload,
        /// whose try/catch covers the controller call; any other selected asset type is ignored.
        /// </summary>
        public void ChangeSelectedClip(SelectedAssetBase _SelectedClip)
        {
            if(_SelectedClip is SelectedAssetMixedLSM)
            {
                ChangeSelectedClip(((SelectedAssetMixedLSM)_SelectedClip).Clip);
            }
        }

        public void PauseOnOtherClip(CClipSummary _ClipSummary)
		{
			// Defaults _resetInOut to true.
			PauseOnOtherClip(_ClipSummary, true);
		}

		public void PauseOnOtherClip(CClipSummary _ClipSummary, bool _resetInOut)
		{
			try
			{
				m_PlayerControler.PauseOnOtherClip(_ClipSummary, _resetInOut);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		public void btnOnAir_Click(object sender, EventArgs e)
		{
			try
			{
				// Toggles by reading OnAir and writing back its negation, so each click flips the
				// current state.
				m_PlayerControler.OnAir = !m_PlayerControler.OnAir;
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		public void Jog1FrameBack_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Starts repeated back-jogging while the button is held; both MouseUp handlers
				// call the same StopJogLoop, so the loop only stops when a MouseUp reaches one of
				// them.
				m_PlayerControler.JogBackInLoop();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void Jog1FrameBack_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				m_PlayerControler.StopJogLoop();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void Jog1FrameForward_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				m_PlayerControler.JogForwardInLoop();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void Jog1FrameForward_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				m_PlayerControler.StopJogLoop();
			}
			catch (Exception x) { CLog.Log.AddException(m_LogType, x); }
		}

		public void AppendToPlaylist(object sender, EventArgs e)
		{
			try 
			{
				// Does nothing unless the user has a default playlist and the player has a current
				// asset. A train asset is appended as live with only the playlist id; any other
				// asset is appended as a clip by its ID.
				if (UserManager.CUserManager.UserManager.DefaultPlayList != null && m_PlayerControler.CurrentAssetItem != null)
				{
					if (!m_PlayerControler.CurrentAssetItem.IsTrain)
					{
						m_PlayerControler.AppendClipToPlaylist(
							UserManager.CUserManager.UserManager.DefaultPlayList.ID.Value,
							m_PlayerControler.CurrentAssetItem.ID.Value);
					}
					else
					{
						m_PlayerControler.AppendLiveToPlaylist(
							UserManager.CUserManager.UserManager.DefaultPlayList.ID.Value);
					}
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}
	
		#region drag and drop on the panel
		/// <summary>Clips and channels dragged from the other panels can be dropped on the player.</summary>
		public void VDR_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			RenlaNix.CExchangeObjects objects;
			// Shows Copy only when GetData, called with false as its last argument, succeeds. This
			// handler has no try/catch, so an exception from GetData reaches the Windows Forms
			// caller.
			e.Effect = DragDropManager.CDragDropManager.Instance.GetData(e, out objects, false) ? System.Windows.Forms.DragDropEffects.Copy : System.Windows.Forms.DragDropEffects.None;
		}

		/// <summary>A dropped clip is loaded on the player, at the dropped timecode when there is one.</summary>
		public void VDR_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				RenlaNix.CExchangeObjects objects;
				// Failed extraction or an empty list ends the drop; only the first exchanged
				// object is looked at, and any others are ignored.
				if (!DragDropManager.CDragDropManager.Instance.GetData(e, out objects, false) || objects.Count == 0)
					return;
				RenlaNix.CExchangeObject first = objects[0];
				if (first.Type == RenlaNix.ExchangeObjectType.AssetItem)
				{
					// A dropped AssetItem loads at its timecode when that is neither null nor
					// TimeCode.Empty, otherwise with the one-argument LoadClip; objects of other
					// types are ignored.
					if (first.TimeCode != null && first.TimeCode != TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty)
						m_PlayerControler.LoadClip(first.PrimaryKey, first.TimeCode);
					else
						m_PlayerControler.LoadClip(first.PrimaryKey);
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		/// Reuses the player's acceptance test, which calls GetData with false, while
		/// gridGC_DragDrop extracts with true.
		/// </summary>
		public void gridGC_DragOver(object sender, System.Windows.Forms.DragEventArgs e) { VDR_DragOver(sender, e); }

		/// <summary>Channels dropped on the ganged-channels grid go to the player's gang.</summary>
		public void gridGC_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				RenlaNix.CExchangeObjects objects;
				// Unlike VDR_DragDrop, the whole exchanged collection goes to DropGangedChannels,
				// not just its first element.
				if (DragDropManager.CDragDropManager.Instance.GetData(e, out objects, true))
					m_PlayerControler.DropGangedChannels(objects);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}
		#endregion
}
}
