/*
 * Sends the timeline's commit, merge, pull and growing-clip requests to the remote server through
 * the IP connection. It also answers the channel-view callbacks from the player controllers and
 * runs database lookups for linked clips, media items and master/slave storage. Each remote
 * command builds a LsmSerialNum from the model, asks SdtiNetworkClient for the routing number of
 * the synchro DB that manages that server, fills an argument object and sends it; if no route is
 * found, nothing is sent. Merge and the pull in sync show a wait cursor and lock the mouse after
 * sending, and sync does nothing while the cursor is locked. The edit-to-air methods read
 * model.MasterStorage and model.SlaveStorage, which GetMasterSlaveStorage fills or clears. Most
 * methods catch exceptions and log them to m_LogType rather than letting them escape.
 */
#region
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using TorvoLinReturnCode;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;

using CLog = Log.CLog;
using VideoPanel;
using UndoManager;
using TimeLine_Engine;

using PlayerControler;
using JalreDor;
using CIpRemoteDb;
using IpdConnection;
using IpdDataObject;
using BinManager;
using TleDataClasses;
using TimeLineObjects;
using MagicManager;
using IpdDataObject.Classes;
using TimeLineObjects.Commands;
using ComponentManager;
using ChannelManager;
using StatusPollingII;
using RecorderControler;
#endregion

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using CChannelInfos = PlayerControler.CChannelInfos;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TimeCodeGlobalInfo = IpdDataObject.TimeCodeGlobalInfo;
namespace TimeLine
{
	public partial class TimeLineController : TleDataClasses.ITimeLineController, ITimelineControllerDialog, IChannelView
	{
		/// <summary>
		/// Command DBIpReplicator
		/// </summary>
		public void Commit()
		{
			try
			{
				// numRoutage receives the routing number that the send call returns; numRoutage2
				// is the route to the synchro DB and is filled by the lookup below.
				uint numRoutage = 0;
				uint numRoutage2 = 0;
				LsmSerialNum lsmSerialNumber = new LsmSerialNum(model.LsmSerialNumber);
				// A hard lock on the third player controller blocks the commit entirely: the user
				// sees a message, and neither the remote commit nor the local commit runs.
				if (m_PlayerControler3.LockType == LockType.HardLock)
					TORVOLINMessageBox.ZensaRo.MessageBox.Show(view, "Cannot commit - Channel is locked");
				else if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out numRoutage2))
				{
					// TLVersion is always 1, and NumTimeline carries the diff-side timeline id,
					// narrowed to a byte.
					TimelineCommitArg arg = new TimelineCommitArg();
					arg.TLVersion.Value		= (byte)1;
					arg.NumTimeline.Value	= (byte)model.TimelineDiffLsmId;
					// With no timeline loaded, EditTL cannot be filled and no remote commit is
					// sent, but the local commit below still runs as long as a route was found.
					if (model.TimeLine != null) // Normal mode
					{
						arg.EditTL.Value = (byte)model.TimeLine.LsmTimeLineNum.Value;
						// Unlike Merge and the other commands, this call passes
						// model.InstanceNumberDiff rather than model.InstanceNumber.
						m_ipdconnection.pAVSP.IpClientTimeLineCommand.Commit(numRoutage2, (byte)CIPRemoteConstants.MachineType.LAKELSM, true, lsmSerialNumber
							, model.InstanceNumberDiff
							, arg
							, UserManager.CUserManager.UserManager.UserID
							, out numRoutage);
					}
					// The local engine commit runs after the remote request is sent, not after any
					// reply arrives.
					m_TLEController.PerformTimeLineCommit();
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}


		/// <summary>
		/// Command DBIpReplicator
		/// </summary>
		/// <param name="_tlId"></param>
		/// <param name="_tcForLastTransition"></param>
		public void Merge(int _tlId, TimeCode _tcForLastTransition)
		{
			// The client-side checks need the target timeline in the database. If it is missing,
			// an error is set and nothing is sent.
			try
			{
				uint numRoutage = 0;
				uint numRoutage2 = 0;
				LsmSerialNum lsmSerialNumber = new LsmSerialNum(model.LsmSerialNumber);

				// Verification client-side
				Timeline tl = TimeLineDBManager.TimeLineDBMgr.getTimeLineInfo(_tlId);
				// A null result means the timeline id was not found in the database; the error is
				// set and the method returns before anything is sent.
				if (tl == null)
				{
					SetError("Timeline cannot be merged");
					return;
				}
				if (tl != null)
				{
					// The checks run in order, and the first one that fails sets its message and
					// returns: the timeline must be on this same server, it must differ from the
					// one being edited, and both must have the same audio configuration.
					if (tl.LsmSerialNum.Value != model.LsmSerialNumber)
					{
						SetError("Distant Timeline cannot be merged");
						return;
					}
					else if (tl.LsmTimeLineNum.Value == model.TimeLine.LsmTimeLineNum.Value)
					{
						SetError("Timeline cannot be merged on itself");
						return;
					}
					else if (tl.AudioConfiguration.Value != model.TimeLine.AudioConfiguration.Value)
					{
						SetError("Wrong timeline configuration");
						return;
					}
				}
					
				// The backup is taken and LastEditedTransition is set before the merge is sent, so
				// the engine state holds the pre-merge timeline and the caller's transition time
				// code when the server replies.
				if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out numRoutage2))
				{
					((TleController)m_TLEController).PerformTimeLineBackup(true);
					((TleController)m_TLEController).getTimeline().LastEditedTransition = _tcForLastTransition;

					// The merge targets the timeline being edited. Timeline, player and sync
					// tracks all take model.MaxTrackSelected, and NumTLineToAppend names the
					// timeline to append.
					TimelineMergeArg arg = new TimelineMergeArg();
					arg.TLVersion.Value				= (byte)1;
					arg.NumTimeline.Value			= (byte)model.TimeLine.LsmTimeLineNum.Value;
					Timeline tlMerge = TimeLineDBManager.TimeLineDBMgr.getTimeLineInfo(_tlId);
					arg.TimelineTracks.Value		= model.MaxTrackSelected;
					arg.PlayerTracks.Value			= model.MaxTrackSelected;
					arg.SyncTracks.Value			= model.MaxTrackSelected;
					// The player tracks are derived from the channel index through
					// TimeLineUtil.ToTracks and narrowed to Int16.
					arg.CmdPlayer.Value = (Int16)TimeLineUtil.ToTracks(model.ChannelIndex);
					arg.NumTLineToAppend.Value		= (byte)tlMerge.LsmTimeLineNum.Value;

					// The append is recorded as an undoable command, with the appended timeline's
					// number, before the merge request goes out.
					AppendCommand command = new AppendCommand((int)tlMerge.LsmTimeLineNum.Value);
					AddCommand(command, true, true);

					m_ipdconnection.pAVSP.IpClientTimeLineCommand.MergeTimeline(numRoutage2, (byte)CIPRemoteConstants.MachineType.LAKELSM, true, lsmSerialNumber, 
						model.InstanceNumber, arg, UserManager.CUserManager.UserManager.UserID, out numRoutage);

					// The wait cursor and mouse lock stay on after this method returns; sync
					// checks the locked cursor and refuses to start a pull while it is set.
					view.setMouseCursor(Cursors.WaitCursor);
					((TleController)m_TLEController).setLockMouse(true);
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		/// IsE2AMode
		/// </summary>
		public bool IsE2AMode()
		{
			// Edit-to-air mode is read from the view on every call, so the answer follows the
			// view's current state.
			return this.View.isEditToAirMode();
		}

		/// <summary>
		/// Get TrainTC
		/// </summary>
		/// <param name="_b"></param>
		public TimeCode GetTrainTC(TleBlock _b)
		{
			try
			{
				// The block's clip is mapped to the index of its source recorder; -1 means no
				// recorder was found, and the method then returns TimeCode.Empty.
				int _rec = TimeLineDBManager.TimeLineDBMgr.getSourceRecorderForClip(_b.Elem.ClipLouthID.Value);
				if (_rec != -1)
					return GetTrainTC(_rec);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }

			return TimeCode.Empty;
		}

		/// <summary>
		/// Get TrainTC
		/// </summary>
		/// <param name="_rec"></param>
		public TimeCode GetTrainTC(int _rec)
		{
			try
			{
				// The recorder index is used directly as an array position. An index outside the
				// polled array throws; the exception is logged and TimeCode.Empty is returned.
				InfoRecorderCalculcated[] r = StatusPollingClient.GetInfoRecordersCalculated(m_PlayerControler.MachineID);
				// The calculated primary time code is read through DataPrimitif<TimeCode>, and the
				// result of its Clone() is returned instead of the polled object itself.
				return (TimeCode)((DataPrimitif<TimeCode>)r[_rec].TC_Calculated.PrimaryTc).Value.Clone();
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }

			return TimeCode.Empty;
		}

		/// <summary>
		/// Command AskGCNotif
		/// </summary>
		/// <param name="_louthIds">Louth ids</param>
		public void AskGCNotif(string[] _louthIds)
		{
			try
			{
				uint numRoutage = 0;
				uint numRoutage2 = 0;
				LsmSerialNum lsmSerialNumber = new LsmSerialNum(model.LsmSerialNumber);

				if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out numRoutage2))
				{
					TimelineGrowingClipArg arg = new TimelineGrowingClipArg();
					// A null array sends a request with a count of zero and leaves LouthIDs unset.
					if (_louthIds != null)
					{
						// The count is narrowed to a byte, so it holds the id count modulo 256;
						// for example, 300 ids give 44, while LouthIDs still carries all 300.
						arg.NbIdLouth.Value = (byte)_louthIds.Length;
						arg.LouthIDs = _louthIds;
					}
					else
						arg.NbIdLouth.Value = 0;
					m_ipdconnection.pAVSP.IpClientTimeLineCommand.RequestGCProgress(numRoutage2, (byte)CIPRemoteConstants.MachineType.LAKELSM, true, lsmSerialNumber, 
						model.InstanceNumber, arg, UserManager.CUserManager.UserManager.UserID, out numRoutage);
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		/// IWin32Window
		/// </summary>
		public IWin32Window IWin32Window { get { return view; } }

		/// <summary>
		/// Can I modify the current timeline ?
		/// </summary>
		public bool CanIModify()
		{
			try
			{
				// Write permission is checked against the loaded timeline's database ID. With no
				// timeline, or if the check throws, the answer is false.
				if (model.TimeLine != null)
					return UserManager.CUserManager.UserManager.CanI(UserManager.TIMELINE.WRITE, model.TimeLine.ID.Value);

				return false;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return false;
		}

		/// <summary>
		/// Perform checksum
		/// </summary>
		public void performCheckSumDBXT(out ulong _checkSumXT, out ulong _checkSumDB)
		{
			try
			{
				// The outs are zeroed before the call because C# requires every out to be assigned
				// on every path. The catch zeroes them again, so a failure part way through the
				// call, or a null timeline, always yields 0 and 0.
				_checkSumXT = 0;
				_checkSumDB = 0;
				TimeLineDBManager.TimeLineDBMgr.performCheckSumTimeline(model.LsmSerialNumber, model.TimeLine.LsmTimeLineNum.Value, out _checkSumXT, out _checkSumDB);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				_checkSumXT = 0;
				_checkSumDB = 0;
			}
		}

		/// <summary>
		/// Sync
		/// </summary>
		public void sync()
		{
			try
			{
				uint numRoutage = 0;
				uint numRoutage2 = 0;
				LsmSerialNum lsmSerialNumber = new LsmSerialNum(model.LsmSerialNumber);

				// A locked cursor means an earlier merge or pull has not finished, so no new sync
				// starts.
				if (view.isCursorLocked())
					return;
				// The branch depends on this server's role. If it is the master, the slave is told
				// to sync through a broadcast. Otherwise this server pulls the master's timeline
				// itself.
				if (model.MasterStorage.SerialNumber.Value == model.LsmSerialNumber)
				{
					if (model.TimeLine == null)
					{
						SetError("No timeline on Master Server - Sync impossible");
						return;
					}
					else if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.SlaveStorage.SerialNumber.Value, out numRoutage2))
					{
						// The flag is cleared before the broadcast so that the slave's later pull
						// completion can be seen as new.
						m_pullDoneOnSlave = false;
						m_ipdconnection.pAVSP.IpClientTimeLineNotify.BroadcastE2ASyncSlave(model.SlaveStorage.SerialNumber.Value);
					}
				}
				else
				{
					// On the slave side, NumTimelineMaster equal to 0 means no master timeline is
					// known, so the pull is refused.
					if (model.NumTimelineMaster == 0)
					{
						SetError("No timeline on Master Server - Sync impossible");
						return;
					}
					else if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out numRoutage2))
					{
						TimelinePullArg arg = new TimelinePullArg();
						arg.TLVersion.Value			= (byte)1;
						// The source is the master server's network number, taken from its serial
						// number, together with the master timeline number. The destination is the
						// timeline edited here, and player A is forced.
						arg.NetNumberSrc.Value = TimeLineDBManager.TimeLineDBMgr.getNumUser(model.MasterStorage.SerialNumber.Value);
						arg.NumTimeLineSrc.Value	= model.NumTimelineMaster;
						arg.NumTimeline.Value		= (byte)model.TimeLine.LsmTimeLineNum.Value;
						arg.CmdPlayer.Value			= (Int16)CIPRemoteConstants.PlayOption.FORCE_PLAYER_A;
						// DuplicateRec is a bit mask: bit 1 is set when the master's first
						// slave-record flag is true or unset, and bit 2 when the second flag is
						// true. Both true gives 3, and only the second gives 2.
						if (model.MasterStorage.E2aSlaveRec1.IsNull || model.MasterStorage.E2aSlaveRec1==true)
							arg.DuplicateRec.Value = (byte)1;
						if (model.MasterStorage.E2aSlaveRec2==true)
							arg.DuplicateRec.Value |= (byte)2;

						// The master's serial number is passed so that the routed pull can reach
						// the source server.
						m_ipdconnection.pAVSP.IpClientTimeLineCommand.Pull(numRoutage2, (byte)CIPRemoteConstants.MachineType.LAKELSM, true, lsmSerialNumber,
							model.InstanceNumber, arg, model.MasterStorage.SerialNumber.Value, UserManager.CUserManager.UserManager.UserID, out numRoutage);
						// The status text, wait cursor and mouse lock are applied only after the
						// pull has been sent.
						view.setState("Syncing from master", UserMessageType.Status);

						view.setMouseCursor(Cursors.WaitCursor);
						((TleController)m_TLEController).setLockMouse(true);
					}
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		/// Starts a synchronized multicam play of players A and B on the slave, offset by the last
		/// delta received from the master.
		/// </summary>
		public void playSync()
		{
			try
			{
				uint numRoutage = 0;
				// Runs only when this server is the slave and a delta has been received;
				// uint.MaxValue in m_LastDeltaMaster means no delta yet.
				if (model.SlaveStorage.SerialNumber.Value == model.LsmSerialNumber && m_LastDeltaMaster != uint.MaxValue)
				{
					// The play target is LAKELSM, with PLAY and MULTICAM combined in one command
					// byte and both player-forcing options combined in the option byte.
					m_ipdconnection.pAVSP.MulticamPlayCommand.PlaySync(m_ipdconnectionAVSP.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)CIPRemoteConstants.PlayTarget.LAKELSM, 
						(byte)(CIPRemoteConstants.PlayCommand.PLAY | CIPRemoteConstants.PlayCommand.MULTICAM), (byte)(CIPRemoteConstants.PlayOption.FORCE_PLAYER_A 
							| CIPRemoteConstants.PlayOption.FORCE_PLAYER_B), m_LastDeltaMaster, 0, 1, out numRoutage);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region IChannelView
		/// <summary>
		/// The timeline view takes part in no drag and drop, and the empty handlers below ignore
		/// those channel-view notifications. Only ConfigChanged, PlayerStateChanged and the action
		/// methods do work.
		/// </summary>
		public DragDropComponent DragDropComponent { get { return DragDropComponent.NONE; } }
		public void LinkToPlaylistFromPlayerControler(int _plID)
		{ }
		public void AsRunLogSatusChanged(byte _AsRunLogStatus)
		{ }
		public void PostRollPlayingSatusChanged(byte _PostRollPlaying)
		{ }
		public void RecStatusChanged(byte _StatusRec)
		{ }
		public void DiffModePlayerChanged(enumDiffModePlayer _NewState)
		{ }
		public void BorneInChanged(uint _Fields)
		{ }
		public void BorneOutChanged(uint _Fields)
		{ }
		public void CapacityChanged(TimeCode _Tc, byte _RemainingType)
		{ }
		public void ChangeLoopButtonState(bool _State)
		{ }
		public void ClearAllPopupLinkedClip()
		{ }
		public void ClearAllPopupTrain()
		{ }
		public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineID)
		{ }
		public void ClipProtectedStatusChanged(Int16 _protectedStatus)
		{ }
		public void ClipIPInfoChanged(CClipIPInfos _ClipIPInfo)
		{ }
		public void ClipNameChanged(string _ClipName)
		{ }
		/// <summary>
		/// Acts only when at least one of the two main controllers has gained or lost control since
		/// the last call. The cached flags are then updated, so repeated calls with the same state
		/// do nothing.
		/// </summary>
		public void ConfigChanged(bool _State)
		{
			try
			{
				// Both controllers must be present, or nothing changes.
				if (m_PlayerControler != null && m_PlayerControler2 != null && (m_PlayerControler.HasControl != this.m_HasControl || m_PlayerControler2.HasControl != m_HasControl2))
				{
					m_HasControl = m_PlayerControler.HasControl;
					m_HasControl2 = m_PlayerControler2.HasControl;
					// The form is unlocked only when both controllers have control. Losing control
					// on either one locks both the player form and the engine form.
					if (m_PlayerControler.HasControl && m_PlayerControler2.HasControl)
					{
						view.timeLinePlayer1.UnLockForm();
						((TleController)m_TLEController).PerformUnLockForm();
						((TleController)m_TLEController).PerformRefreshControls();
						OSDChangeMode(TimeLineConstants.OSDDisplayMode.OSD);
						// While the player is active, the audio configuration is set without a
						// timeline. Otherwise it is set from the loaded timeline.
						if (view.isPlayerActive())
							TimeLineUtil.SetAudioConfig(model.LsmSerialNumber, model.ChannelIndex, null, true, m_ipdconnectionAVSP.pAVSP);
						else
                            TimeLineUtil.SetAudioConfig(model.LsmSerialNumber, model.ChannelIndex, model.TimeLine, true, m_ipdconnectionAVSP.pAVSP);
					}
					else
					{
						view.timeLinePlayer1.LockForm();
						((TleController)m_TLEController).PerformLockForm();
					}
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}
		public void EmptyGridGC()
		{ }
		public void EnableMenu(bool _Sate)
		{ }
		public void FillGridGC(ArrayList _aCh, CChannelInfos _DDChannel, int _group)
		{ }
		public void GangButtonChange(bool _State)
		{ }
		public void HighlightCurrentChannel(CChannelInfos _CurrentChannel)
		{ }
		public void LatestCreatedClipChanged(CClipSummary _LatestClip)
		{ }
		public void LimitInChanged(TimeCode _Value, byte _VideoFormat)
		{ }
		public void LimitOutChanged(TimeCode _Value, byte _VideoFormat)
		{ }
		public void LinkedChannelChanged()
		{ }
		public void LiveTrainChanged(string _TrainName)
		{ }
		public void LockChanged(LockType _LockType)
		{ }
		public void LoopModeChanged(byte _LoopMode)
		{ }
		public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat)
		{ }
		public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat)
		{ }
		public void MemoryTCInChanged(TimeCode _Value, byte _VideoFormat)
		{ }
		public void MemoryTCOutChanged(TimeCode _Value, byte _VideoFormat)
		{ }
		public void MessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon)
		{ }
		public void MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
		{ }
		public void MessageBoxShowWarning(string _texte, string _caption)
		{ }
		public void OnAirStatusChanged(bool _IsChannelOnAir)
		{ }
		public void PGMPRVMode(bool _State)
		{ }
		public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
		{ }
		public void PlayerStateChanged(enumStatePlayer _State, InfoPlayer _InfoPlayer)
		{
			try
			{
				// Reacts only in edit-to-air mode, when the third controller is linked to PGM and
				// the notification is for the same playlist number that it plays.
				if (m_PlayerControler3 != null && m_PlayerControler3.IsLinkedToPGM
				&& m_PlayerControler3.InfoPlayer.NumPLst == _InfoPlayer.NumPLst && IsE2AMode())
				{
					// Each state sets all four combinations of the first two E2A_SetButton flags.
					// Paused gives the third flag true for every combination except first true and
					// second false. Recording gives it true for every combination except both
					// false. Any other state clears all four. Unknown changes no button, but the
					// image mode and colour refresh below still run.
					switch(_State)
					{
						case enumStatePlayer.Paused:
							view.E2A_SetButton(true, true, true);
							view.E2A_SetButton(false, true, true);
							view.E2A_SetButton(true, false, false);
							view.E2A_SetButton(false, false, true);
							break;
						case enumStatePlayer.Recording:
							view.E2A_SetButton(true, true, true);
							view.E2A_SetButton(false, true, true);
							view.E2A_SetButton(true, false, true);
							view.E2A_SetButton(false, false, false);
							break;
						case enumStatePlayer.Unknown:
							break;
						case enumStatePlayer.Playing:
						case enumStatePlayer.Trimming:
						case enumStatePlayer.Stopped:
						case enumStatePlayer.Pausing:
						case enumStatePlayer.Paused_Scrubbing:
						default:
							view.E2A_SetButton(true, true, false);
							view.E2A_SetButton(true, false, false);
							view.E2A_SetButton(false, true, false);
							view.E2A_SetButton(false, false, false);
							break;
					}
					// The image mode and colour check run after every handled state change, so the
					// buttons follow the new settings.
					view.E2A_SetLsmChannelImgMode(m_PlayerControler3.ImgMode);
					view.E2A_CheckButtonColors();
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}
		public void PopupLinkedClip(IDLSMEx _IDLsm, string _MenuItem, int _nbitem)
		{ }
		public void PopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem)
		{ }
		public void PopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem)
		{ }
		public void ProtectInChanged(uint _Fields)
		{ }
		public void ProtectOutChanged(uint _Fields)
		{ }
		public void SecondControlActif()
		{ }
		public void ShowGangedChannels(bool _bShow)
		{ }
		public void ShuttlePro(bool _ShuttleProState)
		{ }
		public void SpeedChanged(enumStatePlayer _State, int _SpeedN, int _SpeedD)
		{ }
		public void SpeedFFLabelChanged(string _Speed)
		{ }
		public void SpeedFRLabelChanged(string _Speed)
		{ }
		public void TCInChanged(TimeCode _Value, byte _VideoFormat)
		{ }
		public void TCOutChanged(TimeCode _Value, byte _VideoFormat)
		{ }
		public void TimeCodeChanged(TimeCodeGlobalInfo _Tc)
		{ }
		public void TimeCodeInFieldChanged(uint _Fields)
		{ }
		public void UpdateElemPL(TimeCode _tcIn, TimeCode _tcOut)
		{ }
		public void UpdateGC_Infos(System.Collections.Generic.List<CChannelInfos> _lChInfos)
		{ }
		public void VideoFormatChanged(byte _VideoFormat)
		{ }
		public void MakeClipApplied()
		{ }
		public void ImgModeChanged(LsmChannelImgMode _ImgMode)
		{ }
		public void DisplayTCTypeChanged(TC_PRIMARY _NewDisplayTCType)
		{ }

		public void NextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
		{ }

		/// <summary>
		/// Sends a multicam timeline undo straight to the server owning this serial number. It
		/// skips the routing lookup the other commands use and passes a fixed 1 as the second
		/// argument.
		/// </summary>
		public void UndoMulticam()
		{
			try
			{
				uint numRoutage = 0;
				LsmSerialNum lsmSerialNumber = new LsmSerialNum(model.LsmSerialNumber);
				m_ipdconnection.pAVSP.MulticamTimeLineCommand.Undo(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)1, true, lsmSerialNumber, 
					model.InstanceNumber,
					out numRoutage);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}
		public void EndCueDurationChanged(UInt16 _duration) { }
		public void EndCueStateChanged(byte _status) { }
		public void PostRollDurationChanged(UInt16 _duration) { }
		public void PostRollStateChanged(byte _status) { }
		/// <summary>
		/// Runs the user macro stored under the given number, provided the macro dictionary exists
		/// and is not empty.
		/// </summary>
		public void SendMacroCommand(int _cmdNum)
		{
			try
			{
				if (StaticMatrixFunction.matrix.UserMacroCommand.CommandesDico == null || StaticMatrixFunction.matrix.UserMacroCommand.CommandesDico.Count == 0)
					return;
				object command = StaticMatrixFunction.matrix.UserMacroCommand.CommandesDico[_cmdNum];
				// Only three macro kinds are handled. A GPI macro inserts a GPI tag, and an
				// effects macro sets an effect on a block, both at the current now-line time code.
				// A replace macro starts a replace. Any other kind is ignored.
				if (command is MacroCommandes.IpdTimelineGPI)
				{
					MacroCommandes.IpdTimelineGPI cmd = (MacroCommandes.IpdTimelineGPI)command;
					TleClipGPI gpi = new TleClipGPI(cmd.SelectedTrack, cmd.NumGPI, cmd.TypeGpi, cmd.PulseDuration);
					((TleController)m_TLEController).PerformInsertTagGPIFromMacro(gpi, ((TleController)TLEController).GetNowLineTC());
				}
				else if (command is MacroCommandes.IpdTimelineEffects)
				{
					MacroCommandes.IpdTimelineEffects cmd = (MacroCommandes.IpdTimelineEffects)command;
					((TleController)m_TLEController).PerformSetEffectOnBlockFromMacro(cmd, ((TleController)m_TLEController).GetNowLineTC());
				}
				else if (command is MacroCommandes.IpdReplace)
				{
					MacroCommandes.IpdReplace cmd = (MacroCommandes.IpdReplace)command;
					((TleController)m_TLEController).PerformInitReplace(cmd);
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}	

		/// <summary>
		/// Returns the linked clips from the timeline database, or null when the lookup throws.
		/// </summary>
		public System.Collections.Generic.List<AssetItem> getLinkedClips(int _clipID, bool _isMsListID)
		{
			try
			{
				List<AssetItem> list = TimeLineDBManager.TimeLineDBMgr.GetLinkedClips(_clipID, _isMsListID);
				return list;
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
			return null;
		}

		/// <summary>
		/// Returns the recorder tree from the channel manager, or null when the call throws.
		/// </summary>
		public List<Storage> getRecordersTree()
		{
			try
			{
				List<Storage> _tree = CChannelManager.ChannelManager.getLsmRecords();
				return _tree;
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
			return null;
		}

		/// <summary>
		/// Returns the IDs of every MediaItem row whose SourceItemID equals the given source item's
		/// ID, read through a parameterized query. A failed select or an exception gives an empty
		/// list, never null.
		/// </summary>
		public List<int> GetMediaItemsFromSourceItem(SourceItem _sourceItem)
		{
			List<int> itemList = new List<int>();

			CIpRemoteDb.CIpRemoteDb mdb = null;
			SqlDataReader rdr = null;
			try
			{
				mdb = new CIpRemoteDb.CIpRemoteDb("GetMediaItemsFromSourceItem", m_LogType);

				string req = "Select ID from MediaItem where SourceItemID = @1";
				if (mdb.Select(ref rdr, req, _sourceItem.ID.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					while (rdr.Read())
					{
						itemList.Add(rdr.GetInt32(0));
					}
					// The reader is closed and nulled here so that the finally block does not
					// close it a second time. The finally block still closes it if reading throws.
					rdr.Close();
					rdr = null;
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
			finally
			{
				try
				{
					if (rdr != null)
					{
						rdr.Close();
						rdr = null;
					}
					if (mdb != null)
					{
						// The database object is destroyed on every path, and a failure during
						// cleanup is logged rather than thrown.
						mdb.Destroy();
						mdb = null;
					}
				}
				catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
			}
			return itemList;
		}

		public List<int> GetAssetItemsFromMediaItemIDs(List<int> _mediaItemIDs)
		{
			List<int> itemList = new List<int>();

			CIpRemoteDb.CIpRemoteDb mdb = null;
			SqlDataReader rdr = null;
			try
			{
				mdb = new CIpRemoteDb.CIpRemoteDb("GetAssetItemsFromMediaItemIDs", m_LogType);

				// Builds one numbered placeholder per ID. For IDs 10, 20 and 30, the loop adds
				// "@1, @2, " and the last step adds "@3)", with parameters 10, 20 and 30 in that
				// order. One ID gives "IN (@1)".
				string req = "Select ID from AssetItem where MediaItemID IN (";
				List<object> parameters = new List<object>();
				int i = 0;
				// The loop stops one short of the end because the last ID closes the list. With an
				// empty list the loop never runs, i stays 0, and reading element 0 throws. That
				// exception is logged, and the empty list is returned.
				for (i = 0; i < _mediaItemIDs.Count - 1 ; i++)
				{
					req += "@" + (i + 1) + ", ";
					parameters.Add(_mediaItemIDs[i]);
				}
				req += "@" + (i + 1) + ")";
				parameters.Add(_mediaItemIDs[i]);
				
				if (mdb.Select(ref rdr, req, parameters.ToArray()) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					while (rdr.Read())
					{
						itemList.Add(rdr.GetInt32(0));
					}
					rdr.Close();
					rdr = null;
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
			finally
			{
				try
				{
					if (rdr != null)
					{
						rdr.Close();
						rdr = null;
					}
					if (mdb != null)
					{
						mdb.Destroy();
						mdb = null;
					}
				}
				catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
			}
			return itemList;
		}
		#endregion

		/// <summary>
		/// A non-zero m_ticketReplace marks a replace in progress.
		/// </summary>
		public bool IsReplacing()
		{
			if (m_ticketReplace != 0)
				return true;
			return false;
		}

        /// <summary>
        /// Finds the edit-to-air pair for this server in the Storage table and loads it into
        /// model.MasterStorage and model.SlaveStorage, or sets both to null. The local variables
        /// are named the other way round from what they hold: E2aSlaveServerSN ends up with the
        /// master storage row ID, and E2aMasterServerSN with the slave storage row ID.
        /// </summary>
        private void GetMasterSlaveStorage()
        {
            CIpRemoteDb.CIpRemoteDb mdb = null;
            SqlDataReader rdr = null;
            try
            {
                // With no model or a serial number of 0, nothing is looked up and the model's
                // storages stay as they were.
                if (model != null && model.LsmSerialNumber != 0)
                {
                    int E2aMasterServerSN = -1;
                    int E2aSlaveServerSN = -1;

                    mdb = new CIpRemoteDb.CIpRemoteDb("GetRecorderId", m_LogType);

                    // First try to find on serial number
                    string req = "SELECT ID FROM Storage WHERE E2aSlaveServerSN = @1 AND Type=@2 AND TypeMachine = @3";
                    // First lookup: an LSM recorder row that names this server in its
                    // E2aSlaveServerSN column. If one exists, that row is the master and this
                    // server is the slave.
                    if (mdb.Select(ref rdr, req, model.LsmSerialNumber, (byte)Storage.STORAGE_TYPE.RECORDER, (byte)Storage.TYPE_MACHINE.LSM) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (rdr.Read())
                        {
                            E2aSlaveServerSN = rdr.GetInt32(0);
                        }
                        rdr.Close();
                        rdr = null;
                    }

                    // No row names this server as its slave, so this server's own row is read
                    // instead. If its E2aSlaveServerSN column is set and non-zero, this server is
                    // the master, and that column holds the slave's serial number.
                    if (E2aSlaveServerSN == -1)
                    {
                        int rec2SN = 0;
                        /*rec1 is master*/
                        req = req = "SELECT ID, E2aSlaveServerSN FROM Storage WHERE SerialNumber = @1 AND Type=@2 AND TypeMachine = @3";
                        if (mdb.Select(ref rdr, req, model.LsmSerialNumber, (byte)Storage.STORAGE_TYPE.RECORDER, (byte)Storage.TYPE_MACHINE.LSM) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            if (rdr.Read())
                                if (!rdr.IsDBNull(1)) 
                                {
                                    rec2SN = rdr.GetInt32(1);
                                    if (rec2SN != 0)
                                    {
                                        E2aSlaveServerSN = rdr.GetInt32(0);
                                    }
                                }
                            rdr.Close();
                            rdr = null;
                        }
                        
                        // The partner's row is looked up by the serial number found above. Its ID
                        // is the slave storage.
                        if (E2aSlaveServerSN > 0 && rec2SN > 0)
                        {
                            /*rec2 is master*/
                            req = req = "SELECT ID FROM Storage WHERE SerialNumber = @1 AND Type=@2 AND TypeMachine = @3";
                            if (mdb.Select(ref rdr, req, rec2SN, (byte)Storage.STORAGE_TYPE.RECORDER, (byte)Storage.TYPE_MACHINE.LSM) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                if (rdr.Read())
                                    if (!rdr.IsDBNull(0)) E2aMasterServerSN = rdr.GetInt32(0);
                                rdr.Close();
                                rdr = null;
                            }
                        }
                    }
                    else
                    {
                        // This server was found to be the slave, so its own row ID is the slave
                        // storage.
                        req = req = "SELECT ID FROM Storage WHERE SerialNumber = @1 AND Type=@2 AND TypeMachine = @3";
                        if (mdb.Select(ref rdr, req, model.LsmSerialNumber, (byte)Storage.STORAGE_TYPE.RECORDER, (byte)Storage.TYPE_MACHINE.LSM) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            if (rdr.Read())
                                if (!rdr.IsDBNull(0)) E2aMasterServerSN = rdr.GetInt32(0);
                            rdr.Close();
                            rdr = null;
                        }
                    }

                    // Both IDs must be positive. For example, if row 12 names this server, whose
                    // own row is 7, then master is 12 and slave is 7. If either ID is missing,
                    // both storages are cleared.
                    if (E2aMasterServerSN > 0 && E2aSlaveServerSN > 0)
                    {
                        // Each Storage is given its ID and then loaded from the database, so the
                        // ID must be set before LoadFromDB.
                        model.MasterStorage = new Storage();
                        model.MasterStorage.ID.Value = E2aSlaveServerSN;
                        model.MasterStorage.LoadFromDB(false);
                        model.SlaveStorage = new Storage();
                        model.SlaveStorage.ID.Value = E2aMasterServerSN;
                        model.SlaveStorage.LoadFromDB(false);
                    }
                    else
                    {
                        model.MasterStorage = null;
                        model.SlaveStorage = null;
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            finally
            {
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }
                    if (mdb != null)
                    {
                        mdb.Destroy();
                        mdb = null;
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            }
        }
	};
};
