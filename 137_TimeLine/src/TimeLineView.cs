using System;
using RenlaNix;
using JallaDex;
using System.Drawing;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;
using IpdInterfaces;
using TimeLine_Engine;
using PlayerControler;
using TimeLinePlayer;
using Shortcut;
using TimeLineObjects;
using IpdDataObject;
using IpdDataObject.Interfaces;
using TleDataClasses;
using UserManager;
using IpdClientDB;
using ShuttlePro;
using LanlaVo;
using IpdDataGridControl;
using CIpRemoteDb;
using LorviDor;
using System.Collections.Generic;
using StatusPollingII;
using VideoPanel;
using ComponentManager;
using ScreenManager;
using JalreDor;
using CLog = Log.CLog;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine
{
	/// <summary>
	/// Besides being a UserControl, the class is registered as an application message filter in the
	/// constructor, so PreFilterMessage sees key and wheel messages for the whole application until
	/// Dispose removes it.
	/// </summary>
	public class TimeLineView : UserControl, IChildForm, IMessageFilter, IShuttleProCommandHandler, IContainerForm, IDontCloseForm, IChildDesktop
	{
				
		/// <summary>
		/// Log category passed to CLog by almost every call in this class; the player save and
		/// restore traces in setPlayerActive log under category 22 instead.
		/// </summary>
		private int                     m_LogType                           = 89;

		#region MODEL
		/// <summary>
		/// Built in the constructor with this view as its argument and shared with the controller.
		/// Dispose sets it to null at the end, and Dispose's catch block logs only while it is
		/// still non-null.
		/// </summary>
		private TimeLineModel model;
		#endregion model

		#region FIELDS
		private LayOutForm                                            m_LayOutForm              ;
		private E2APanel                                              m_E2APanel                ;
		private ToolStripStatusLabel                                  m_StatusXTChecksum        ;
		private ToolStripStatusLabel                                  m_StatusGUIChecksum       ;
		private ToolStripStatusLabel                                  m_StatusDBIntegrity       ;
		private ClientDB                                              m_clientDB                ;
		private VideoPanel.VideoPanel                                 m_videoPanel              ;
		/// <summary>
		/// Which child owns keyboard shortcuts and the highlighted border: tleView1 or
		/// timeLinePlayer1. The constructor defaults it to tleView1, setPlayerActive switches it,
		/// and DoShortcut's default branch routes commands by it.
		/// </summary>
		private Control                                               m_activeControl           ;
		/// <summary>
		/// Flag returned by IsActivated. Activate and DeActivate set it, and setPlayerActive(false)
		/// sets it to true when focus returns to the timeline.
		/// </summary>
		private bool                                                  m_IsActiveControl         ;
		/// <summary>
		/// Maps jog-shuttle input to a pair of player controllers. It is disposed and rebuilt
		/// whenever CShuttlePro reports a channel change, and GetShuttleProCommand hands it out.
		/// </summary>
		private ShuttleProCommandTimeLine                             m_ShuttleProCommandTimeLine; 
 		/// <summary>
 		/// Fields from here to m_LastLsmSerialNum form one snapshot of the second player, written
 		/// by setPlayerActive(false) and replayed by setPlayerActive(true, true) and
 		/// setPlayerLastClip. A clip id of 0 or a null timecode means no snapshot, and both restore
 		/// paths skip their work then.
 		/// </summary>
 		private int                                                   m_LastClipIdOnPlayer      ;
		private TimeCode                                              m_LastTcOnPlayer          ;	
		private	ushort                                                m_LastSpeedDPlayer        ;
		/// <summary>
		/// Starts at 600 rather than 0; the restore path passes "speed is non-zero" to LoadClip as
		/// a flag, so before any snapshot stores a real speed that flag is true.
		/// </summary>
		private short                                                 m_LastSpeedNPlayer        = 600;
		private CIPRemoteConstants.TC_PRIMARY                         m_LastPrimaryTcType       ;
		/// <summary>
		/// True when the snapshot was taken while the player was in the LIVE state; the restore
		/// then re-enters live on m_LastCamera and m_LastLsmSerialNum instead of reloading a clip.
		/// </summary>
		private bool                                                  m_IsInLivePlayer          ;
		private enumStatePlayer                                       m_LastPlayerState         ;	
		private bool                                                  m_LastIsTrain             ;
		private string                                                m_LastCamera              ;
		private int                                                   m_LastLsmSerialNum        ;
		/// <summary>
		/// Time of the last Insert key press. A numpad digit within two seconds of it sends a macro
		/// command; DoShortcut and any other key seen by PreFilterMessage reset it to
		/// DateTime.MinValue, which closes that window.
		/// </summary>
		private DateTime															m_lastInsertKey				  ;
		/// <summary>
		/// Channel number saved by DesktopSleep; DesktopWakeUp assigns it back when the main player
		/// has no channel index.
		/// </summary>
		private int																	m_ChannelIndexForDesktop						;
		#endregion

		#region DESIGNER FIELDS
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel TimeLineView_Panel;
		private System.Windows.Forms.TextBox tb_SerialNum;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lb_State;
		private TleView tleView1;
		private System.Windows.Forms.Label lb_nbCmd;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel pnlClientDB;
		private System.Windows.Forms.ContextMenuStrip ContextMenuGal;
		private System.Windows.Forms.ToolStripMenuItem MenuCreateTL;
		private System.Windows.Forms.ToolStripMenuItem MenuCloseTL;
		private System.Windows.Forms.ToolStripMenuItem MenuDelTL;
		private System.Windows.Forms.ToolStripMenuItem MenuDelTLAndClips;
		private System.Windows.Forms.ToolStripMenuItem MenuReloadTL;
		private System.Windows.Forms.ToolStripMenuItem MenuClearTL;
		private System.Windows.Forms.ToolStripMenuItem MenuMergeBlackTL;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem MenuPublishTL;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		public System.Windows.Forms.ToolStripMenuItem MenuSendToTL;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem MenuPropTL;
		private System.Windows.Forms.ToolStripMenuItem MenuSettings;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem MenuCreateOffLineCopy;
		private System.Windows.Forms.ToolStripMenuItem MenuCreateOnLIneCopy;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem MenuCopyClips;
		private System.Windows.Forms.ToolStripMenuItem MenuCopyShort;
		private System.Windows.Forms.ToolStripMenuItem MenuCopyLong;
		private System.Windows.Forms.ToolStripMenuItem MenuInsertBlank;
		private System.Windows.Forms.ToolStripMenuItem MenuFindBlank;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem MenuExportTL;
		private System.Windows.Forms.ToolStripMenuItem MenuImportTL;
		public System.Windows.Forms.ToolStripMenuItem tsmiFlattenToXT;
		public System.Windows.Forms.ToolStripMenuItem tsmiBckNearline;
		public System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripDropDownButton ChannelArea;
		private System.Windows.Forms.ToolStripDropDownButton RecorderArea;
		private System.Windows.Forms.ToolStripStatusLabel ServerConnectionLabel;
		public TimeLinePlayer.TimeLinePlayer timeLinePlayer1;
		private IpdPanel panel1;
		#endregion DESIGNER FIELDS

		#region DELEGATES
		/// <summary>
		/// Delegate types used to pass arguments through StaticMatrixFunction.DoBeginInvoke to the
		/// matching do... methods. Some are reused for a second target with the same signature, for
		/// example the bool one for the recorder area.
		/// </summary>
		private delegate void delegateDisableChannelAssignedArea(bool _online);
		private delegate void delegateSetChannelAssignedArea(string _channels);
		private delegate void delegateSetCursor(Cursor _cursor);
		private delegate void delegateSetIconeAssignedArea(Image _image);
		private delegate void delegateSetMasterSlaveStatusArea(bool _E2A);
		private delegate void delegateSetPlayerControler(CPlayerControler _playerControler);
		private delegate void delegateUpdateNbCmd(int _nb);
		private delegate void delegateUpdateState(string _state, UserMessageType _level);
		#endregion DELEGATES

		#region PROPERTIES
		/// <summary>
		/// Same object that GetShuttleProCommand returns; assigning it here replaces the command
		/// without disposing the previous one.
		/// </summary>
		internal ShuttleProCommandTimeLine ShuttleProCommandTimeLine
		{
			get { return m_ShuttleProCommandTimeLine; }
			set { m_ShuttleProCommandTimeLine = value; }
		}

		#endregion PROPERTIES


		#region PUBLIC MEMBERS
		/// <summary>
		/// Clip id of the saved player snapshot; a non-zero value, together with a saved timecode,
		/// is what lets the restore paths reload a clip.
		/// </summary>
		public	int                          LastClipIdOnPlayer          { get { return m_LastClipIdOnPlayer         ; }   set { m_LastClipIdOnPlayer         = value; } }

		/// <summary>
		/// Controller created in the constructor; it becomes null after Dispose.
		/// </summary>
		public TimeLineController Controller
		{
			get { return controller; }
		}
		#endregion PUBLIC MEMBERS

		#region PRIVATE FIELDS
		private TimeLineController controller;
		#endregion PRIVATE FIELDS

		#region CONSTRUCTORS
		/// <summary>
		/// Order matters here: designer controls first, then model and controller, then the client
		/// grid and edit-to-air panel that later steps call into, then channel assignment and
		/// status labels.
		/// </summary>
		public TimeLineView()
        {
			try
			{
				// Every later step touches designer-created controls, so this must run before
				// anything else.
				InitializeComponent();

				// The controller takes both this view and the model, so the model has to exist
				// first.
				model = new TimeLineModel(this);

				controller = new TimeLineController(this, model);
				// The editor's controller is linked in both directions so each side can call the
				// other, and it gets the same checksum setting the main controller uses.
				controller.TLEController = tleView1.Controller;
				controller.TLEController.SetITimeLineController(controller);
                controller.TLEController.ChecksumActive = controller.ChecksumActive;

                if (!DesignMode)
                {
                    // Static event: the handler rebuilds the shuttle command for the newly chosen
                    // player, and Dispose unsubscribes it so the static event does not keep this
                    // instance alive.
                    CShuttlePro.EventChannelChanged += new CShuttlePro.EventChannelChangedHandler(CShuttlePro_EventChannelChanged);
                }

				// Initial shuttle mapping uses the first and third player controllers, the same
				// pair chosen later when the shuttle reports player index 1 or 4.
				m_ShuttleProCommandTimeLine = new ShuttleProCommandTimeLine(controller.PlayerControler, controller,controller.PlayerControler3);

                if (!DesignMode)
                {
                    // Menu, drag-and-drop and status-strip events go straight to controller
                    // handlers; the opening and closing of ContextMenuGal stay here because they
                    // also switch shortcuts off and on.
                    ContextMenuGal.ItemClicked += new ToolStripItemClickedEventHandler  (controller.ContextMenuGal_ItemClicked);
                    MenuExportTL.Click += new EventHandler(controller.MenuExportTL_Click);
                    MenuImportTL.Click += new EventHandler(controller.MenuImportTL_Click);
                    MenuCopyShort.Click += new EventHandler(controller.MenuCopyShort_Click);
                    MenuCopyLong.Click += new EventHandler(controller.MenuCopyLong_Click);
                    ContextMenuGal.Opening += new CancelEventHandler(ContextMenuGal_Opening);
                    ContextMenuGal.Closing += new ToolStripDropDownClosingEventHandler(ContextMenuGal_Closing);

                    TimeLineView_Panel.DragOver += new DragEventHandler(controller.TimeLineView_DragOver);
                    TimeLineView_Panel.DragDrop += new DragEventHandler(controller.TimeLineView_DragDrop);
                    timeLinePlayer1.btnInsert.Click       += new System.EventHandler(timeLinePlayer1.btnInsert_Click);
                    timeLinePlayer1.btnOverwrite.Click    += new System.EventHandler(timeLinePlayer1.btnOverwrite_Click);
                    timeLinePlayer1.btnReplace.Click      += new System.EventHandler(timeLinePlayer1.btnReplace_Click);
                    timeLinePlayer1.ePlayerControlClick   += new EventHandler(timeLinePlayer1_ePlayerControlClick);
                    // Clicks on the player's control strip and on the editor both run the same
                    // handler, which toggles which child is active.
                    tleView1.ePlayerControlClick          += new EventHandler(timeLinePlayer1_ePlayerControlClick);

                    ChannelArea.DoubleClick               += new EventHandler(controller.ChanelArea_DoubleClick);
                    CMChannel.ItemClicked                 += new ToolStripItemClickedEventHandler(controller.CMChannel_ItemClicked);
                    CMChannel.Opening                     += new CancelEventHandler(controller.CMChannel_Opening);
                    CMRecorder.ItemClicked                += new ToolStripItemClickedEventHandler(controller.CMRecorder_ItemClicked);
                    CMRecorder.Opening                    += new CancelEventHandler(controller.CMRecorder_Opening);

                    timeLinePlayer1.panel1.DragOver       +=new DragEventHandler(controller.TimeLineView_DragOver);
                    timeLinePlayer1.panel1.DragDrop       +=new DragEventHandler(controller.TimeLineView_DragDrop);
                    ServerConnectionLabel.Click += new EventHandler(controller.StatusArea_Click);
                    RecorderArea.DoubleClick              += new EventHandler(controller.RecorderArea_DoubleClick);
                    E2AArea.Click                         += new EventHandler(E2AArea_Click);
                }
				// Client database grid created for timeline use and docked to fill pnlClientDB; it
				// receives the controller so it can act on the timeline.
				m_clientDB = new ClientDB(ClientDBType.DBClientForTimeLine);
				m_clientDB.SetITimeLineController(controller);
				pnlClientDB.Controls.Add(m_clientDB);
			m_clientDB.Dock = DockStyle.Fill;

                if (!DesignMode)
                {
                    m_clientDB.RowDoubleClick += new IpdDataGridViewRowClickEventHandler(m_clientDB_RowDoubleClick);
                }

				// ChangeColors and ChangeLanguage both forward to m_clientDB, so they have to
				// follow its creation.
				ChangeColors();

				ChangeLanguage();

 			// Edit-to-air panel sits at the bottom of pnlClientDB and starts hidden; E2AArea_Click
 			// shows it only after the controller connects.
 			m_E2APanel = new E2APanel();
 			m_E2APanel.Dock = DockStyle.Bottom;
 			setE2APanelVisible(false);
                if (!DesignMode)
                {
                    m_E2APanel.eButtonPressed += new EventHandler<E2APanel.E2AEventArgs>(tleView1.editToAirPanel_eButtonPressed);
                }

				pnlClientDB.Controls.Add(m_E2APanel);
 			tleView1.EditToAirPanel = m_E2APanel;

			// Fills the channel context menu once; WakeUp rebuilds it each time the control wakes.
			InitChannelMenu();

			// When the user has a default player, the view is bound to that channel at once, the
			// player and editor are unlocked and refreshed, and the on-screen display is switched
			// to player mode.
			PlayerItem defaultPLayer = UserManager.CUserManager.UserManager.DefaultPlayer;
			if (defaultPLayer !=null)
			{
				controller.SetChannel(defaultPLayer.LsmSerialNum.Value, defaultPLayer.Num.Value, false);
 				timeLinePlayer1.UnLockForm();
 				controller.TLEController.PerformUnLockForm();
 				controller.TLEController.PerformRefreshControls();
				controller.OSDChangeMode(TimeLineConstants.OSDDisplayMode.Player);
			}

	        // The three checksum labels are added after the designer items, so they appear after
	        // the channel, recorder, edit-to-air and master/slave areas in the status strip.
	        m_StatusXTChecksum = new ToolStripStatusLabel("XT");
            m_StatusGUIChecksum = new ToolStripStatusLabel("GUI");
            m_StatusDBIntegrity = new ToolStripStatusLabel("DB");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { m_StatusXTChecksum, m_StatusGUIChecksum, m_StatusDBIntegrity });

			// All three checks start as passed; the timeline and GUI labels are shown only when
			// the controller has checksum checking on, while the database label starts hidden in
			// every case.
			controller.SetCheckStatus(true, true, true);
            if (controller.ChecksumActive)
            {
                SetCheckStatusVisible(CheckStatusEnum.TimelineCheckSum_State, true);
                SetCheckStatusVisible(CheckStatusEnum.GUICheckSum_State, true);
            }
            else
            {
                SetCheckStatusVisible(CheckStatusEnum.TimelineCheckSum_State, false);
                SetCheckStatusVisible(CheckStatusEnum.GUICheckSum_State, false);
            }
			SetCheckStatusVisible(CheckStatusEnum.DBIntegrityCheckSum_State, false);

			if (m_activeControl == null)
			{
				m_activeControl = tleView1;
			}
            // Registers PreFilterMessage for every message in the application; Dispose removes it
            // first.
            Application.AddMessageFilter(this);
            }
            catch (Exception ex)
            {
                // Construction failures are logged and not rethrown, so the caller still gets an
                // instance even when a step above fails.
                CLog.Log.AddException(m_LogType, ex);
            }
        }
		#endregion CONSTRUCTORS

		/// <summary>
		/// Attached to the host form's FormClosing in WakeUp and detached in Sleep; it forces
		/// Cancel to false so this handler never blocks the form from closing.
		/// </summary>
		private void TimeLineView_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = false;
		}

		/// <summary>
		/// Removes the message filter before anything else, then disposes the shuttle command and
		/// child controls, unhooks the grid and the event handlers added in the constructor,
		/// destroys the controller and drops references.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
                Application.RemoveMessageFilter(this);

				if (m_ShuttleProCommandTimeLine != null)
				{
					// The shuttle command is disposed and nulled so GetShuttleProCommand cannot
					// hand out a disposed object.
					m_ShuttleProCommandTimeLine.Dispose(true);
					m_ShuttleProCommandTimeLine = null;
				}

				timeLinePlayer1.Dispose();
				tleView1.Dispose();
				
				// The grid's double-click handler is removed before the grid is taken out of the
				// panel and disposed.
				m_clientDB.RowDoubleClick -= new IpdDataGridViewRowClickEventHandler(m_clientDB_RowDoubleClick);
				pnlClientDB.Controls.Remove(m_clientDB);
				m_clientDB.Dispose();

				ContextMenuGal.ItemClicked -= new ToolStripItemClickedEventHandler(controller.ContextMenuGal_ItemClicked);
				ContextMenuGal.Opening -= new CancelEventHandler(ContextMenuGal_Opening);
				ContextMenuGal.Closing -= new ToolStripDropDownClosingEventHandler(ContextMenuGal_Closing);
				TimeLineView_Panel.DragOver -= new DragEventHandler(controller.TimeLineView_DragOver);
				TimeLineView_Panel.DragDrop -= new DragEventHandler(controller.TimeLineView_DragDrop);
				timeLinePlayer1.btnInsert.Click       -= new System.EventHandler(timeLinePlayer1.btnInsert_Click);
				timeLinePlayer1.btnOverwrite.Click    -= new System.EventHandler(timeLinePlayer1.btnOverwrite_Click);
				timeLinePlayer1.btnReplace.Click      -= new System.EventHandler(timeLinePlayer1.btnReplace_Click);
				timeLinePlayer1.ePlayerControlClick   -= new EventHandler(timeLinePlayer1_ePlayerControlClick);
				tleView1.ePlayerControlClick          -= new EventHandler(timeLinePlayer1_ePlayerControlClick);

				ChannelArea.DoubleClick               -= new EventHandler(controller.ChanelArea_DoubleClick);

				timeLinePlayer1.panel1.DragOver       -= new DragEventHandler(controller.TimeLineView_DragOver);
				timeLinePlayer1.panel1.DragDrop       -= new DragEventHandler(controller.TimeLineView_DragDrop );
				CShuttlePro.EventChannelChanged       -= new CShuttlePro.EventChannelChangedHandler(CShuttlePro_EventChannelChanged);
				m_E2APanel.eButtonPressed -= new EventHandler<E2APanel.E2AEventArgs>(tleView1.editToAirPanel_eButtonPressed);

				MenuExportTL.Click -= new EventHandler(controller.MenuExportTL_Click);
				MenuImportTL.Click -= new EventHandler(controller.MenuImportTL_Click);

				// The controller is destroyed only after the handlers that point at it have been
				// removed.
				controller.Destroy();

				controller = null;
				model = null;
				tleView1 = null;
			}
			catch (Exception ex)
			{
				// Model is nulled near the end of the try block, so an exception thrown after that
				// point is not logged.
				if (model != null)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}
			// Designer components are disposed only on an explicit Dispose, not on the finalizer
			// path, as the standard WinForms pattern does.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
            
			base.Dispose(disposing);
		}


		/// <summary>
		/// Chooses the player pair behind the shuttle: index 1 or 4 pairs the first and third
		/// controllers, index 2 or 8 pairs the second and third. Any other value leaves the current
		/// command in place. The old command is disposed before its replacement is built.
		/// </summary>
		public void CShuttlePro_EventChannelChanged(byte playerIndex)
		{
			try
			{
				if (playerIndex == 1 || playerIndex == 4)
				{
					if (m_ShuttleProCommandTimeLine != null)
					{
						m_ShuttleProCommandTimeLine.Dispose(true);
						m_ShuttleProCommandTimeLine = null;
					}
					m_ShuttleProCommandTimeLine = new ShuttleProCommandTimeLine(controller.PlayerControler, controller, controller.PlayerControler3);
				}
				else if (playerIndex == 2 || playerIndex == 8)
				{
					if (m_ShuttleProCommandTimeLine != null)
					{
						m_ShuttleProCommandTimeLine.Dispose(true);
						m_ShuttleProCommandTimeLine = null;
					}
					m_ShuttleProCommandTimeLine = new ShuttleProCommandTimeLine(controller.PlayerControler2, controller, controller.PlayerControler3);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Ignored while the editor is in replace mode. Otherwise, when the player is not the
		/// active child it is activated with its saved state restored; when it already is, focus
		/// goes back to the timeline.
		/// </summary>
		private void timeLinePlayer1_ePlayerControlClick(object sender, EventArgs e)
		{
			try
			{
				if (controller.TLEController.IsReplaceMode())
				{
					return;
				}
				if (m_activeControl != timeLinePlayer1)
				{
					setPlayerActive(true, true);
				}
				else if (m_activeControl != tleView1)
				{
					setPlayerActive(false);
				}

			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Clicking the editor gives it the focus and border; no player state is restored.
		/// </summary>
		private void tleView1_Click(object sender, EventArgs e)
		{
			setPlayerActive(false);
		}

		/// <summary>
		/// Shortcut for setPlayerActive(_active, false): activating the player this way does not
		/// replay the saved snapshot.
		/// </summary>
		public void setPlayerActive(bool _active)
		{
			setPlayerActive(_active, false);
		}
		
		/// <summary>
		/// Does work only when the requested state differs from the current one: activation needs
		/// the player to be inactive, deactivation needs it to be active. In both cases it
		/// re-enables shortcuts at the end, because the context menu disables them while open.
		/// </summary>
		public void setPlayerActive(bool _active, bool _restoreConfig)
		{
			try
			{
				if (_active && m_activeControl != timeLinePlayer1)
				{
					CLog.Log.AddLog(m_LogType, "Set PlayerActive true");
						// Outside edit mode the editor is taken out of trim mode at the now-line
						// timecode, and the 250 ms sleep gives that time to settle before the
						// player configuration is applied.
						if (!controller.TLEController.TleModeManager.IsEditMode)
						{
							controller.TLEController.LeaveTrimMode(true, false, controller.TLEController.GetNowLineTC());
							System.Threading.Thread.Sleep(250);
						}
					controller.setConfig(true, false);

					// Restore runs only when asked for and a snapshot exists (non-zero clip id and
					// a saved timecode) with an asset loaded in the second player.
					if(_restoreConfig && controller.PlayerControler != null && controller.PlayerControler2.CurrentAssetItem != null && m_LastClipIdOnPlayer != 0 && m_LastTcOnPlayer != null)
					{
						// Waits while the second player reports live channel mode, up to 10 tries
						// of 100 ms, so at most about one second on the calling thread, before the
						// saved state is replayed.
						for (int i = 0; i < 10 && controller.PlayerControler2.InfoPlayer.LsmChannelMode.Value == (byte)CIPRemoteConstants.LsmChannelMode.LSM_LIVE_MODE; i++)
						{
							CLog.Log.AddLog(22, string.Format(":{0}", i));
							System.Threading.Thread.Sleep(100);
						}
						if (m_IsInLivePlayer)
						{
							// A live snapshot is replayed by going live again on the saved camera
							// and serial number, then letting the player check whether an insert
							// is needed.
							controller.PlayerControler2.Live(m_LastCamera, m_LastLsmSerialNum);
							timeLinePlayer1.checkInsertRequired();
						}
						else
						{
							CLog.Log.AddLog(m_LogType, "LoadClip - lastclip id = " + m_LastClipIdOnPlayer);
							// Both flags are set even when the clip is already loaded, so the
							// player still raises its id-changed handling and returns to the saved
							// timecode.
							controller.PlayerControler2.ForceIDChangedEvent = true;
							timeLinePlayer1.RestoreTC = true;
							// LoadClip is skipped when the saved clip is already on the player.
							// The speed flag is true for any non-zero saved speed, e.g. 600 gives
							// true and 0 gives false.
							if (controller.PlayerControler2.CurrentAssetItem.ID.Value != m_LastClipIdOnPlayer)
							{
								controller.PlayerControler2.LoadClip((CIPRemoteConstants.GridElementType)2, false, m_LastClipIdOnPlayer, !(m_LastSpeedNPlayer == 0), m_LastTcOnPlayer, m_LastPrimaryTcType, false, false);
							}
							timeLinePlayer1.SetPlayerActiveRequired = true;
						}


						// Waits up to 10 tries of 200 ms, about two seconds, for the reloaded
						// asset to get a non-null ClipLouthID before logging the restored state.
						for (int i = 0; i < 10 && controller.PlayerControler2.CurrentAssetItem.ClipLouthID.IsNull; i++)
						{
							CLog.Log.AddLog(22, string.Format(":{0}", i));
							System.Threading.Thread.Sleep(200);
						}

						CLog.Log.AddLog(22,
							string.Format("setPlayerActive: Restore Live:{0} Tc:{1} TcIn:{2} TcOut:{3} on clip:{4} TC_Type:{5} Live:{6} PlayerState:{7} Speed N/P:({8}/{9} Train:{10})"
												, m_IsInLivePlayer
												, m_LastTcOnPlayer
												, timeLinePlayer1.m_LastTCInOnPlayer
												, timeLinePlayer1.m_LastTCOutOnPlayer
												, m_LastClipIdOnPlayer
												, m_LastPrimaryTcType
												, m_IsInLivePlayer
												, m_LastPlayerState
												, m_LastSpeedNPlayer
												, m_LastSpeedDPlayer
												, m_LastIsTrain));
					}
					// Borders are changed through DoInvoke so the paint work runs on the UI thread
					// whatever thread called this method.
					m_activeControl = timeLinePlayer1;
					RenlaNix.StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(timeLinePlayer1.AddBorder));
					RenlaNix.StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(tleView1.RemoveBorder));
				}
				else if (!_active && m_activeControl == timeLinePlayer1)
				{
					CLog.Log.AddLog(m_LogType, "Set PlayerActive False - lastclip id = " + m_LastClipIdOnPlayer);
					// Snapshot begins with the player state; a LIVE state decides below whether
					// camera and serial are kept or cleared.
					m_LastPlayerState = controller.PlayerControler2.StatePlayer;
					if (controller.PlayerControler2 != null)
					{
						if (controller.PlayerControler2.CurrentAssetItem != null)
						{
							m_LastClipIdOnPlayer				= controller.PlayerControler2.CurrentAssetItem.ID.Value;
							m_LastTcOnPlayer					= controller.PlayerControler2.Tc;
							// Mark in and out are cloned so later mark changes on the player do
							// not alter the saved values.
							timeLinePlayer1.m_LastTCInOnPlayer	= (TimeCode)timeLinePlayer1.getMarkInValue().Clone();
							timeLinePlayer1.m_LastTCOutOnPlayer	= (TimeCode)timeLinePlayer1.getMarkOutValue().Clone();
							timeLinePlayer1.m_LastTCType = controller.PlayerControler2.TCToDisplay;
							m_LastSpeedNPlayer = controller.PlayerControler2.SpeedN;
							m_LastSpeedDPlayer = (ushort)controller.PlayerControler2.SpeedD;
							m_LastPrimaryTcType					= controller.PlayerControler2.CurrentAsset.PrimaryType.Value;
							m_LastIsTrain = controller.PlayerControler2.CurrentAssetItem.IsTrain.Value;
						}

						// For a live player the camera and serial are saved for a later Live call;
						// otherwise they are cleared so a restore reloads the saved clip instead.
						if (m_LastPlayerState == enumStatePlayer.LIVE)
						{
							m_IsInLivePlayer					= true;
							m_LastCamera						= Convert.ToString(controller.PlayerControler2.CurrentAssetItem.Camera.Value);
							m_LastLsmSerialNum					= controller.PlayerControler2.CurrentAssetItem.LsmSerialNum.Value;
						}
						else
						{
							m_IsInLivePlayer					= false;
							m_LastCamera						= string.Empty;
							m_LastLsmSerialNum					= 0;
						}
						CLog.Log.AddLog(22,
							string.Format("setPlayerActive: Backup Live:{0} Tc:{1} TcIn:{2} TcOut:{3} on clip:{4} TC_Type:{5} Live:{6} PlayerState:{7} Speed N/P:({8}/{9} Train:{10})"
												, m_IsInLivePlayer
												, m_LastTcOnPlayer
												, timeLinePlayer1.m_LastTCInOnPlayer
												, timeLinePlayer1.m_LastTCOutOnPlayer
												, m_LastClipIdOnPlayer
												,m_LastPrimaryTcType
												, m_IsInLivePlayer
												, m_LastPlayerState
												, m_LastSpeedNPlayer
												, m_LastSpeedDPlayer
												, m_LastIsTrain));
					}
					RenlaNix.StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(tleView1.AddBorder));
					RenlaNix.StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(timeLinePlayer1.RemoveBorder));
					// The editor takes focus back, and in edit mode the edit configuration is
					// reapplied before muted tracks are checked.
					controller.TLEController.setFocus();
					if (controller.TLEController.TleModeManager.IsEditMode)
					{
						controller.setConfig(false, true);
					}
					controller.TLEController.checkMutedTracks();
					// Reload first element
					if (controller.IsE2AMode() && controller.PlayerControler.StatePlayer == enumStatePlayer.PLAY)
					{
						controller.PreloadTimeLine(0);
					}
					m_IsActiveControl = true;
					m_activeControl   = tleView1;
				}
				// Balances DeactivateShortcut in ContextMenuGal_Opening, which calls this method
				// when the timeline is not active.
				StaticMatrixFunction.matrix.ActivateShortcut();
			}
			catch (Exception ex)
			{
 				CLog.Log.AddException(m_LogType, ex);
			}
			}

		/// <summary>
		/// True only when the editor is the active child; false when nothing is active yet, which
		/// holds only before the constructor finishes.
		/// </summary>
		public bool isTimeLineActive()
		{
			if (m_activeControl == null)
			{
				return false;
			}
			if (m_activeControl == tleView1)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when the player is the active child.
		/// </summary>
		public bool isPlayerActive()
		{
			if (m_activeControl == timeLinePlayer1)
			{
				return true;
			}
			return false;
		}

		#region CHANEL AREA
		/// <summary>
		/// Status-strip items and the two context menus created in InitializeComponent; ChannelArea
		/// and RecorderArea keep their menus in their Tag.
		/// </summary>
		private ToolStripStatusLabel LocalStatusState;
		private ToolStripStatusLabel ServerConnectionStatus;
		private ToolStripStatusLabel LocalStatusLabel;
		private ToolStripDropDownButton E2AArea;
		private ContextMenuStrip CMChannel;
		private ContextMenuStrip CMRecorder;

		/// <summary>
		/// A right click opens the channel menu at the click position on the status strip;
		/// double-clicks on the same area go to the controller.
		/// </summary>
		private void ChanelArea_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Right)
				{
					CMChannel.Show(statusStrip1, e.Location);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// The recorder menu opens only once a channel is assigned, tested by comparing the channel
		/// area text with the localized "none" string that doSetChannelAssignedArea writes.
		/// </summary>
		private void RecorderArea_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (ChannelArea.Text != JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_NONE"))
				{
					CMRecorder.Show(statusStrip1, e.Location);
				}
			}
        }

        /// <summary>
        /// Rebuilds the channel menu: a "none" entry with a null Tag first, then one entry per
        /// available player whose timeline is not reported locked. If the controller returns null,
        /// the menu stays empty with no "none" entry either.
        /// </summary>
        public void InitChannelMenu()
        {
            try
            {
                CMChannel.Items.Clear();
                List<PlayerInfo> list = controller.GetAvailablePlayer();
                if (list != null)
                {
					ToolStripMenuItem itemNone = new ToolStripMenuItem();
					itemNone.Tag = null;
					itemNone.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_NONE");
					CMChannel.Items.Add(itemNone);
					IPDirectorZalneVels ipdirectorZalneVels = null;

                    foreach (PlayerInfo pi in list)
                    {
                        uint lsm = (uint)pi.LsmSerialNum.Value;
                        // Lock state comes from status polling per server serial number; players
                        // are kept when there is no polling data, no entry for their channel, or
                        // the entry is not locked.
                        ipdirectorZalneVels = StatusPollingII.StatusPollingClient.GetIpDirectorZalneVels(lsm);
                        if (ipdirectorZalneVels == null
                            || ipdirectorZalneVels != null && (ipdirectorZalneVels.IPDirecorZalneVelList[pi.Num.Value - 1].IsNull || ipdirectorZalneVels.IPDirecorZalneVelList[pi.Num.Value - 1].Value.IsTimeLineLocked == false))
                        {
                            ToolStripMenuItem item = new ToolStripMenuItem();
                            item.Tag = (PlayerInfo)pi;
                            // Label is the server name from GetXTName followed by the player's
                            // channel pair; for example Num 3 gives "... PGM3/PGM4".
                            item.Text = GetXTName(pi.LsmSerialNum.Value) + " PGM" + pi.Num.Value + "/PGM" + (pi.Num.Value + 1).ToString();
                            CMChannel.Items.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Rebuilds the recorder menu the same way: a "none" entry with a null Tag, then one entry
        /// per recorder with the SourceItem as its Tag. A null list leaves the menu empty.
        /// </summary>
        public void InitRecorderMenu()
        {
            try
            {
                CMRecorder.Items.Clear();
                List<SourceItem> list = controller.GetAvailableRecorder();
                if (list != null)
                {
					ToolStripMenuItem itemNone = new ToolStripMenuItem();
					itemNone.Tag = null;
					itemNone.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_NONE");
					CMRecorder.Items.Add(itemNone);
					foreach (SourceItem rec in list)
                    {
                        ToolStripMenuItem item;
                        item = new ToolStripMenuItem();
                        item.Tag = rec;
                        item.Text = rec.Name.Value;
                        CMRecorder.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Looks up the storage row for a serial number and returns its name, prefixed with a
        /// two-digit user number when that number is non-zero; for example NumUser 5 and Name "A"
        /// give "05_A". If several rows match, the last one wins, and no row or any failure returns
        /// "".
        /// </summary>
        private string GetXTName(int _lsmSerailNum)
        {
            CIpRemoteDb.CIpRemoteDb ipdb = null;
            SqlDataReader reader = null;
            string result = "";

            try
            {
                ipdb = new CIpRemoteDb.CIpRemoteDb("GetXTName", m_LogType);
                string cmd = "Select Name, NumUser from Storage where SerialNumber = @1";
                if (ipdb.Select(ref reader, cmd, _lsmSerailNum) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        // Reset for each row, so a row with a null or zero NumUser gives its name
                        // without a prefix.
                        byte num = 0;
                        if (!reader.IsDBNull(0))
                        {
                            result = reader.GetString(0);
                        }
                        if (!reader.IsDBNull(1))
                        {
                            num = reader.GetByte(1);
                        }
                        if (num != 0)
                        {
                            result = num.ToString("00") + "_" + result;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipdb != null)
                    {
                        ipdb.Destroy();
                        ipdb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return result;
        }
		#endregion CHANEL AREA

		#region CLIENTDB
		/// <summary>
		/// Filters the client grid by the timeline timecode only while the grid is in InTimeCode
		/// mode; in any other mode the call does nothing.
		/// </summary>
		public void SetCurrentTimelineTimeCode(TimeCode _TC)
		{
			try
			{
				if (m_clientDB.CurrentTimelineMode == ClientDBTimelineMode.InTimeCode)
				{
					m_clientDB.FilterInTimeCode(_TC);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Filters the client grid by the player timecode only while the grid is in Player mode.
		/// </summary>
		public void SetCurrentPlayerTimeCode(TimeCode _TC)
		{
			try
			{
				if (m_clientDB.CurrentTimelineMode == ClientDBTimelineMode.Player)
				{
					m_clientDB.FilterInTimeCode(_TC);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion CLIENTDB

		/// <summary>
		/// Sets the timeline context menu items from one flag. Create and copy also need the
		/// general USE right (checked with id -1), delete and publish need a loaded timeline and
		/// the matching right on its id, and Settings stays enabled in every case.
		/// MenuDelTLAndClips, MenuImportTL and MenuCreateOffLineCopy are left as they are.
		/// </summary>
		public void EnableContextualMenu(bool _enable)
		{
			try
			{
 				MenuClearTL.Enabled			 = _enable;
				MenuCloseTL.Enabled			 = _enable;
				MenuCopyClips.Enabled		 = _enable;
                MenuCopyShort.Enabled        = _enable;
                MenuCopyLong.Enabled         = _enable;
                MenuInsertBlank.Enabled      = _enable;
                MenuFindBlank.Enabled        = _enable;
				MenuCreateOnLIneCopy.Enabled	 = _enable && CUserManager.UserManager.CanI(UserManager.TIMELINE.USE, -1);
				MenuCreateTL.Enabled			 = _enable && CUserManager.UserManager.CanI(UserManager.TIMELINE.USE, -1);
				MenuDelTL.Enabled				 = _enable && model.TimeLine != null && CUserManager.UserManager.CanI(UserManager.TIMELINE.DEL, model.TimeLine.ID.Value);
				MenuReloadTL.Enabled			 = _enable;
				MenuMergeBlackTL.Enabled		 = _enable;
				MenuPropTL.Enabled			 = _enable;
				MenuSettings.Enabled			 = true;
				MenuPublishTL.Enabled		 = _enable && model.TimeLine != null && CUserManager.UserManager.CanI(UserManager.TIMELINE.SEND, model.TimeLine.ID.Value);
				MenuSendToTL.Enabled			 = _enable;
				MenuExportTL.Enabled = _enable;
				tsmiFlattenToXT.Enabled = _enable;
				tsmiBckNearline.Enabled = _enable;
			}
			catch (Exception ex)
			{
 				CLog.Log.AddException(m_LogType, ex);
			}
		}

 		/// <summary>
 		/// Smaller set used around on-air work: create, clear, close, both delete items, reload and
 		/// merge follow the flag, with rights checked on the current timeline's id for the deletes.
 		/// </summary>
 		public void EnableContextualMenuOnAir(bool _enable)
 		{
 			try
 			{
				MenuCreateTL.Enabled = _enable && CUserManager.UserManager.CanI(UserManager.TIMELINE.USE  , -1);
 				MenuClearTL.Enabled	 = _enable;
 				MenuCloseTL.Enabled	 = _enable;
				MenuDelTL.Enabled = _enable && CUserManager.UserManager.CanI(UserManager.TIMELINE.DEL, model.TimeLine.ID.Value);
				MenuDelTLAndClips.Enabled = _enable && CUserManager.UserManager.CanI(UserManager.TIMELINE.DEL, model.TimeLine.ID.Value);
 				MenuReloadTL.Enabled = _enable;
 				MenuMergeBlackTL.Enabled = _enable;
 			}
 			catch (Exception ex)
 			{
				CLog.Log.AddException(m_LogType, ex);
 			}
 		}

		/// <summary>
		/// Runs each time the timeline menu opens and decides item state here rather than relying
		/// on earlier calls. Shortcuts are turned off while it is open; ContextMenuGal_Closing
		/// turns them back on.
		/// </summary>
		public void ContextMenuGal_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				StaticMatrixFunction.matrix.DeactivateShortcut();
				// Everything but Settings is disabled while the editor holds the mouse, is in
				// replace mode, the second player is not linked to PGM, or either of the first two
				// players lacks control.
				if (controller.TLEController.getLockMouse() ||
					controller.TLEController.IsReplaceMode() ||
					controller.PlayerControler2.IsLinkedToPGM == false ||
					 controller.PlayerControler.HasControl == false ||
					  controller.PlayerControler2.HasControl == false)
				{
					MenuCreateTL.Enabled		     = false;
					MenuClearTL.Enabled			 = false;
					MenuCloseTL.Enabled			 = false;
					MenuDelTL.Enabled				 = false;
					MenuDelTLAndClips.Enabled= false;
					MenuReloadTL.Enabled			 = false;
					MenuPublishTL.Enabled		     = false;
					MenuSendToTL.Enabled			 = false;
					MenuPropTL.Enabled			     = false;
					MenuSettings.Enabled			 = true;
					MenuCreateOffLineCopy.Enabled	 = false;
					MenuCreateOnLIneCopy.Enabled	 = false;
					MenuCopyClips.Enabled		     = false;
					MenuCopyShort.Enabled	         = false;
                    MenuCopyLong.Enabled             = false;
                    MenuMergeBlackTL.Enabled		 = false;
                    MenuInsertBlank.Enabled          = false;
                    MenuFindBlank.Enabled            = false;
                    MenuImportTL.Enabled             = false;
					MenuExportTL.Enabled = false;
					tsmiFlattenToXT.Enabled = false;
					tsmiBckNearline.Enabled = false;
				}
				else
				{
					// Opening the menu on a usable view also moves focus back to the timeline, and
					// create and import are offered even when no timeline is loaded.
					if (!this.isTimeLineActive())
					{
						this.setPlayerActive(false);
					}
					MenuCreateTL.Enabled = true;
					MenuImportTL.Enabled = true;

					if (model.TimeLine == null)
					{
						MenuClearTL.Enabled = false;
						MenuCloseTL.Enabled = false;
						MenuDelTL.Enabled = false;
						MenuDelTLAndClips.Enabled = false;
						MenuReloadTL.Enabled = false;
						MenuPublishTL.Enabled = false;
						MenuSendToTL.Enabled = false;
						MenuPropTL.Enabled = false;
						MenuSettings.Enabled = true;
						MenuCreateOffLineCopy.Enabled = false;
						MenuCreateOnLIneCopy.Enabled = false;
						MenuCopyClips.Enabled = false;
						MenuCopyShort.Enabled = false;
						MenuCopyLong.Enabled = false;
						MenuMergeBlackTL.Enabled = false;
						MenuInsertBlank.Enabled = false;
						MenuFindBlank.Enabled = false;
						MenuExportTL.Enabled = false;
						tsmiFlattenToXT.Enabled = false;
						tsmiBckNearline.Enabled = false;
					}
					else
					{
						// With a timeline loaded, each item follows the user's right on that
						// timeline's id: EDIT for changes, DEL for both deletes, SEND for publish;
						// close, reload, send-to, export, flatten and backup need no right.
						MenuClearTL.Enabled			 = CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value);
						MenuCloseTL.Enabled			 = true;
						MenuDelTL.Enabled			 = CUserManager.UserManager.CanI(UserManager.TIMELINE.DEL, model.TimeLine.ID.Value);
						MenuDelTLAndClips.Enabled = CUserManager.UserManager.CanI(UserManager.TIMELINE.DEL, model.TimeLine.ID.Value);
						MenuReloadTL.Enabled	     = true;
						MenuPublishTL.Enabled		 = CUserManager.UserManager.CanI(UserManager.TIMELINE.SEND, model.TimeLine.ID.Value);
						MenuSendToTL.Enabled		 = true;
						MenuPropTL.Enabled			 = CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value);
						MenuSettings.Enabled		 = true;
						MenuCreateOnLIneCopy.Enabled = CUserManager.UserManager.CanI(UserManager.TIMELINE.USE , -1);
						MenuCopyClips.Enabled		 = CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value);
						MenuCopyShort.Enabled 		 = CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value);
						MenuCopyLong.Enabled         = CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value);
						MenuMergeBlackTL.Enabled     = CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value);
						MenuInsertBlank.Enabled		 = CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value);
						MenuFindBlank.Enabled		 = CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value);
						MenuExportTL.Enabled = true;
						tsmiFlattenToXT.Enabled = true;
						tsmiBckNearline.Enabled = true;
						// The flatten, send-to and backup sub-handlers receive a one-item list
						// with the current timeline id, so they act on this timeline only.
						var id = new List<int>();
						id.Add(model.TimeLine.ID.Value);
						if (controller.FlattenToXT != null)
							controller.FlattenToXT.ListID = id;
						if (controller.SendToMenu != null)
							controller.SendToMenu.ListID = id;
						if (controller.BckNearline != null)
							controller.BckNearline.ListID = id;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// Reactivates the shortcuts that ContextMenuGal_Opening turned off.
		/// </summary>
		public void ContextMenuGal_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
            StaticMatrixFunction.matrix.ActivateShortcut();
		}

		/// <summary>
		/// Routes the change through StaticMatrixFunction.DoInvoke so doEnableCMRecorders sets the
		/// menu state on the UI thread.
		/// </summary>
		public void enableCMRecorders(bool _enable)
		{
			try
			{
				CCShowDelegate.DelegateDoWithBool del = new CCShowDelegate.DelegateDoWithBool(doEnableCMRecorders);
                RenlaNix.StaticMatrixFunction.DoInvoke(del, new object[] { _enable });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
		}

		public void doEnableCMRecorders(bool _enable)
		{
			try
			{
				CMRecorder.Enabled = _enable;
			}
			catch (Exception ex)
			{
                CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Same routing as enableCMRecorders, for the channel menu.
		/// </summary>
		public void enableCMChannels(bool _enable)
		{
			try
			{
				CCShowDelegate.DelegateDoWithBool del = new CCShowDelegate.DelegateDoWithBool(doEnableCMChannels);
				RenlaNix.StaticMatrixFunction.DoInvoke(del, new object[] { _enable });
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void doEnableCMChannels(bool _enable)
		{
			try
			{
				CMChannel.Enabled = _enable;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Clicking the timeline name label gives focus back to the editor.
		/// </summary>
		private void lblTimeLineName_Click(object sender, EventArgs e)
		{
			setPlayerActive(false);
		}

		//========================================
		//
		// Parent form management
		//
		//========================================
		public void SetWindowsTitle(string _title)
		{
 			try
 			{
				if (ParentForm is IParentForm)
				{
					((IParentForm)ParentForm).SetParentLabel(this, _title);
				}
 			}
 			catch (Exception ex)
 			{
				CLog.Log.AddException(m_LogType, ex);
 			}
		}

		/// <summary>
		/// Queued with DoBeginInvoke, so the message is added later on the UI thread and this call
		/// does not wait.
		/// </summary>
		public void setState(string _state, UserMessageType _level)
		{
			delegateUpdateState update = new delegateUpdateState(doSetState);
			StaticMatrixFunction.DoBeginInvoke(update, new object[] { _state, _level });
		}

		public void doSetState(string _state, UserMessageType _level)
		{
			try
			{
				// Each message is stamped with the current time and given the "IpEdit - " prefix
				// before it reaches the user message list.
				StaticMatrixFunction.matrix.AddUserMessage(System.DateTime.Now, "IpEdit - " + _state, _level, -1);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Queued like setState; the label shows the number of waiting commands.
		/// </summary>
		public void setNbCmd(int _nb)
		{
			delegateUpdateNbCmd update = new delegateUpdateNbCmd(doSetNbCmd);
			StaticMatrixFunction.DoBeginInvoke(update, new object[] { _nb });
		}

		public void doSetNbCmd(int _nb)
		{
			try
			{
				lb_nbCmd.Text = Convert.ToString(_nb);
				// Green when no command is waiting, red for any other count, negatives included.
				if (_nb == 0)
				{
					lb_nbCmd.ForeColor = Color.Green;
				}
				else
				{
					lb_nbCmd.ForeColor = Color.Red;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Queued to the UI thread; the text shown is the channel label built by the caller.
		/// </summary>
		public void setChannelAssignedArea(  string _channelStr)
		{
			delegateSetChannelAssignedArea      update = new delegateSetChannelAssignedArea(doSetChannelAssignedArea);
			StaticMatrixFunction.DoBeginInvoke(update, new object[] {                        _channelStr });
		}

		public void doSetChannelAssignedArea(  string _channels)
		{
			try
			{
				ChannelArea.Text = _channels;
				// Red background for the localized "none" text, green for any assigned channel;
				// the recorder menu checks the same text.
				if (_channels == JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_NONE"))
				{
					ChannelArea.BackColor = Color.Red;
				}
				else
				{
					ChannelArea.BackColor = Color.Green;
				}
			}	
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region Slave Master
		/// <summary>
		/// Changes only the channel area colour, green when online and red otherwise; its text is
		/// left alone.
		/// </summary>
		public void DisableChannelAssignedArea(bool _online)
		{
			delegateDisableChannelAssignedArea update = new delegateDisableChannelAssignedArea(doDisableChannelAssignedArea);
			StaticMatrixFunction.DoBeginInvoke(update, new object[] { _online });
		}

		public void doDisableChannelAssignedArea(bool _online)
		{
			try
			{
				if (_online)
				{
					ChannelArea.BackColor = Color.Green;
				}
				else
				{
					ChannelArea.BackColor = Color.Red;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Reuses the bool delegate type declared for the channel area, since the signature is the
		/// same.
		/// </summary>
		public void DisableRecorderAssignedArea(bool _online)
		{
			delegateDisableChannelAssignedArea update = new delegateDisableChannelAssignedArea(doDisableRecorderAssignedArea);
			StaticMatrixFunction.DoBeginInvoke(update, new object[] { _online });
		}

		public void doDisableRecorderAssignedArea(bool _online)
		{
			try
			{
				if (_online)
				{
					RecorderArea.BackColor = Color.Green;
				}
				else
				{
					RecorderArea.BackColor = Color.Red;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Reuses the string delegate type declared for the channel area.
		/// </summary>
		public void setRecorderAssignedArea(string _recorderStr)
		{
			delegateSetChannelAssignedArea update = new delegateSetChannelAssignedArea(doDetRecorderAssignedArea);
			StaticMatrixFunction.DoBeginInvoke(update, new object[] { _recorderStr });
		}

		public void doDetRecorderAssignedArea(string _recorderStr)
		{
			try
			{
				RecorderArea.Text = _recorderStr;
				// An unassigned recorder is shown in DarkSalmon rather than the red used for the
				// channel area.
				if (_recorderStr == JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_NONE"))
				{
					RecorderArea.BackColor = Color.DarkSalmon;
				}
				else
				{
					RecorderArea.BackColor = Color.Green;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void setMasterSlaveStatusArea(bool _E2A)
		{
			delegateSetMasterSlaveStatusArea update = new delegateSetMasterSlaveStatusArea(doSetMasterSlaveStatusArea);
			StaticMatrixFunction.DoBeginInvoke(update, new object[] { _E2A });
		}

		/// <summary>
		/// Fills the master/slave part of the status strip. With edit-to-air off the labels are
		/// hidden. With it on, this server's role and the link to the other server are shown when
		/// both storages are known with serial numbers above 0. The result decides whether the sync
		/// buttons on the edit-to-air panel are enabled.
		/// </summary>
		public void doSetMasterSlaveStatusArea(bool _E2A)
		{
			try
			{
                // Stays true unless this server matches the slave or master serial; the block at
                // the end then shows "undefined" and "not connected", also when the labels are
                // hidden.
                bool statusUndefined = true;
				bool serverConnectionStatus = false;

				if (_E2A == false)
				{
					LocalStatusLabel.Visible = false;
					LocalStatusState.Visible = false;
					ServerConnectionStatus.Visible = false;
					ServerConnectionLabel.Visible = false;
				}
				else if (model != null)
				{
					LocalStatusLabel.Visible = true;
					LocalStatusState.Visible = true;
					ServerConnectionStatus.Visible = true;
					if (model.SlaveStorage != null && model.MasterStorage != null && model.SlaveStorage.SerialNumber > 0 && model.MasterStorage.SerialNumber > 0 )
					{
						// Local is slave: the label names the master, and play-sync is enabled
						// only if the master state is above INVALID and both share an SDTI network
						// id. Example: local 101, slave 101, master 202 valid on the same network
						// gives a green master label and enabled sync.
						if (model.LsmSerialNumber == model.SlaveStorage.SerialNumber.Value)
						{
                            statusUndefined = false;
							LocalStatusState.BackColor = Color.Orange;
							LocalStatusState.ForeColor = Color.Black;
							LocalStatusState.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_MASTER_SLAVE_LOCAL_STATUS_SLAVE");
							ServerConnectionLabel.Visible = true;
							ServerConnectionLabel.Text = model.MasterStorage.Name.Value;
							ServerConnectionLabel.ForeColor = Color.White;
							m_E2APanel.SetBtnPlaySyncEnabled(false);
							if (model.MasterStorage.State.Value > RenlaNix.CIPRemoteConstants.StorageState.INVALID)
							{
								if (model.SlaveStorage.SdtiNetworkId.Value == model.MasterStorage.SdtiNetworkId.Value)
								{
									ServerConnectionLabel.BackColor = Color.Green;
									ServerConnectionStatus.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS") + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS_MASTER");
									serverConnectionStatus = true;
									m_E2APanel.SetBtnPlaySyncEnabled(true);
								}
								else
								{
									ServerConnectionLabel.BackColor = Color.Red;
									ServerConnectionStatus.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS") + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS_NOT_SDTI_S_M");
								}
							}
							else
							{
								ServerConnectionLabel.BackColor = Color.Red;
								ServerConnectionStatus.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS") + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS_NOT_MASTER");
							}
						}
						else
						{
							// Local is master: the label names the slave, and the link counts as
							// up when the slave state is above INVALID, both share an SDTI network
							// id and the slave has AccessOnlyViaSDTI equal to 0.
							if (model.LsmSerialNumber == model.MasterStorage.SerialNumber.Value)
							{
                                statusUndefined = false;
								LocalStatusState.BackColor = Color.Green;
								LocalStatusState.ForeColor = Color.White;
								LocalStatusState.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_MASTER_SLAVE_LOCAL_STATUS_MASTER");
								ServerConnectionLabel.Visible = true;
								ServerConnectionLabel.Text = model.SlaveStorage.Name.Value;
								ServerConnectionLabel.ForeColor = Color.White;
								if (model.SlaveStorage.State.Value > RenlaNix.CIPRemoteConstants.StorageState.INVALID)
								{
									if (model.SlaveStorage.SdtiNetworkId.Value == model.MasterStorage.SdtiNetworkId.Value && model.SlaveStorage.AccessOnlyViaSDTI.Value == 0)
									{
										ServerConnectionLabel.BackColor = Color.Orange;
										ServerConnectionLabel.ForeColor = Color.Black;
										ServerConnectionStatus.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS") + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS_SLAVE");
										serverConnectionStatus = true;
									}
									else
									{
										ServerConnectionLabel.BackColor = Color.Red;
										ServerConnectionStatus.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS") + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS_NOT_SDTI_M_S");
									}
								}
								else
								{
									ServerConnectionLabel.BackColor = Color.Red;
									ServerConnectionStatus.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS") + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS_NOT_SLAVE");
								}
							}
							// Play-sync stays off for the master role and for a serial matching
							// neither storage.
							m_E2APanel.SetBtnPlaySyncEnabled(false);
						}
					}
				}
				if (statusUndefined)
				{
					LocalStatusState.BackColor = Color.DarkGray;
					LocalStatusState.ForeColor = Color.Black;
					LocalStatusState.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_MASTER_SLAVE_LOCAL_STATUS_UNDEFINED");
					ServerConnectionStatus.ForeColor = Color.Black;
					ServerConnectionStatus.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS") + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_CONNECTION_STATUS_NOT_CONNECTED");
					ServerConnectionLabel.Visible = false;
				}
				statusStrip1.Refresh();

				// Both sync buttons follow the connection result computed above.
				if (m_E2APanel != null)
				{
					m_E2APanel.SetSyncButtonState(serverConnectionStatus);
					m_E2APanel.SetSyncPlayButtonState(serverConnectionStatus);
				}

				// When this server is the master, the sync-play button is switched off again even
				// if the link is up.
				if( model.MasterStorage != null)
					if (model.LsmSerialNumber == model.MasterStorage.SerialNumber.Value)
				{
					m_E2APanel.SetSyncPlayButtonState(false);
				}

			}
			catch (Exception ex)
			{
                CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Queued to the UI thread like the other status-area setters.
		/// </summary>
		public void setIconRecorderAssignedArea(Image _image)
		{
			delegateSetIconeAssignedArea update = new delegateSetIconeAssignedArea(doSetIconRecorderAssignedArea);
			StaticMatrixFunction.DoBeginInvoke(update, new object[] { _image });
		}

		public void doSetIconRecorderAssignedArea(Image _image)
		{
			try
			{
				RecorderArea.Image = _image;
			}
			catch (Exception ex)
			{
                CLog.Log.AddException(m_LogType, ex);
			}
		}

		#endregion Slave Master

		#region E2A
		/// <summary>
		/// Edit-to-air state is kept only as the E2AArea background colour: Green means on, so
		/// setEditToAirMode is what keeps that colour in step with the mode.
		/// </summary>
		public bool isEditToAirMode()
		{
			try
			{
				if (E2AArea.BackColor == Color.Green)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				return false;
			}
}

		/// <summary>
		/// Flips the colour-based state; E2AArea_Click calls it only after the controller has
		/// connected or disconnected.
		/// </summary>
		public void changeEditToAirMode()
		{
			try
			{
				if (isEditToAirMode())
				{
					setEditToAirMode(false);
				}
				else
				{
					setEditToAirMode(true);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// After the colours change, the master/slave area is refreshed because its label
		/// visibility depends on this mode.
		/// </summary>
		public void setEditToAirMode(bool _E2A)
		{
			try
			{
				if (_E2A)
				{
					E2AArea.BackColor = Color.Green;
					E2AArea.ForeColor = Color.White;
				}
				else
				{
					E2AArea.BackColor = Color.DarkGray;
					E2AArea.ForeColor = Color.Black;				}

				setMasterSlaveStatusArea(_E2A);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Acts only when the button's Enabled state needs to change: locking sets Enabled false,
		/// unlocking sets it true, and the strip is repainted.
		/// </summary>
		public void lockEditToAirButton(bool _lock)
		{
			try
			{
				if (E2AArea.Enabled == _lock)
				{
					E2AArea.Enabled = !_lock;
					statusStrip1.Refresh();
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Reloads the saved clip at the saved timecode on the second player and puts back clones
		/// of the saved mark in and mark out. Nothing happens without a saved clip id and timecode.
		/// </summary>
		public void setPlayerLastClip()
		{
			try
			{
				if (controller.PlayerControler2 != null && controller.PlayerControler2.CurrentAssetItem != null && m_LastClipIdOnPlayer != 0 && m_LastTcOnPlayer != null)
				{
					controller.PlayerControler2.LoadClip(m_LastClipIdOnPlayer, m_LastTcOnPlayer);
					timeLinePlayer1.CurrentElement.TCIn.Value  = (TimeCode)timeLinePlayer1.m_LastTCInOnPlayer.Clone();
					timeLinePlayer1.CurrentElement.TCOut.Value = (TimeCode)timeLinePlayer1.m_LastTCOutOnPlayer.Clone();
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}


		#endregion E2A
		#region CURSOR


		/// <summary>
		/// Queued to the UI thread; isCursorLocked and DoShortcut read the cursor back as a busy
		/// flag.
		/// </summary>
		public void setMouseCursor(Cursor _cursor)
		{
			try
			{
				delegateSetCursor update = new delegateSetCursor(doSetMouseCursor);
				StaticMatrixFunction.DoBeginInvoke(update, new object[] { _cursor });
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void doSetMouseCursor(Cursor _cursor)
		{
			try
			{
 				Cursor = _cursor;
			}
			catch (Exception ex)
			{
 				CLog.Log.AddException(m_LogType, ex);
			}

		}

		/// <summary>
		/// A wait cursor counts as locked; DoShortcut drops every shortcut except TL_RENDER while
		/// it is shown.
		/// </summary>
		public bool isCursorLocked()
		{
			if (Cursor == Cursors.WaitCursor)
			{
				return true;
			}
 			return false;
		}
		#endregion

		
		/// <summary>
		/// Double-clicking a grid row activates the player without replaying the saved snapshot.
		/// </summary>
		private void m_clientDB_RowDoubleClick(int _RowID, Keys _Keys, MouseEventArgs e)
		{
			try
			{
				setPlayerActive(true, false);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
	
		public bool IsActivated
		{
			get
			{
				return m_IsActiveControl;
			}
			set
			{
				m_IsActiveControl = value;
			}
		}

		/// <summary>
		/// Clears the active flag, passes deactivation to the grid and repaints any visible create
		/// or edit dialog of the controller.
		/// </summary>
		public void DeActivate()
		{
			try
			{
				m_IsActiveControl = false;
				m_clientDB.DeActivate();
				RefreshForms();
			}
			catch (Exception ex)
			{
 				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Mirror of DeActivate: sets the flag, activates the grid and repaints visible dialogs.
		/// </summary>
		public void Activate()
		{
			try
			{
				m_IsActiveControl = true;
				m_clientDB.Activate();
				RefreshForms();
			}
			catch (Exception ex)
			{
 				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Only dialogs that exist and are visible are refreshed; either may be null.
		/// </summary>
		private void RefreshForms()
		{
			try
			{
				if (controller.NewTL != null)
				{
					if (controller.NewTL.Visible)
					{
						controller.NewTL.Refresh();
					}
				}
				if (controller.EditForm != null)
				{
					if (controller.EditForm.Visible)
					{
						controller.EditForm.Refresh();
					}
				}
			}
			catch (Exception ex)
			{
 				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Passes the focus change on to the grid, which is the only child told about it here.
		/// </summary>
		public void Leave(Control _newFocus)
		{
			try
			{
				m_clientDB.Leave(_newFocus);
			}
			catch (Exception ex)
			{
 				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Closes the client grid only; the timeline and player are left as they are.
		/// </summary>
		public void Close()
		{
			m_clientDB.Close();
		}

		public void AutoConnect()
		{
		}

		/// <summary>
		/// Applies the system palette first, then sets panel1's gradient to the same colour at both
		/// ends, which gives a flat background, and passes the colour change to the grid.
		/// </summary>
		public void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
				panel1.BackGroundColorFrom = Color.FromArgb(44, 44, 44);
 				panel1.BackGroundColorTo = Color.FromArgb(44, 44, 44);
				panel1.ForeColor = IpdColors.GroupBoxForeColor;
				statusStrip1.RenderMode = ToolStripRenderMode.System;
				m_clientDB.ChangeColors();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Reloads every menu and status text from the resource managers, resets the recorder area
		/// to the "none" text, refreshes the master/slave area for the current edit-to-air state,
		/// then passes the change to the grid and the editor.
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{
				MenuCreateTL.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_CREATE");
				MenuCloseTL.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_CLOSE");
				MenuClearTL.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_CLEAR");
				MenuDelTL.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_DELETE");
                MenuDelTLAndClips.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_DELETEANDCLIPS");
				MenuReloadTL.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_RELOAD");
				MenuMergeBlackTL.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_MERGEBLACK");
				MenuPublishTL.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_PUBLISH");
				MenuSendToTL.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_SENDTO");
				MenuPropTL.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_PROPERTIES");
				MenuSettings.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_SETTINGS");
				MenuCreateOffLineCopy.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_CREATEOFFLINECOPY");
				MenuCreateOnLIneCopy.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_CREATECOPY");
				MenuCopyClips.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_COPYLOCAL");
				MenuCopyShort.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_COPYSHORT");
				MenuCopyLong.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_COPYLONG");
                MenuInsertBlank.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_ADDBLANK");
                MenuFindBlank.Text = "Find blank elements";
				MenuImportTL.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_IMPORT");
				MenuExportTL.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_EXPORT");
				tsmiFlattenToXT.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CCONTEXTUALMENU_FLATTENTOXT");
				tsmiBckNearline.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_BACKUPTO_NEARLINE");
				// Because WakeUp calls this method, the recorder area text goes back to "none" on
				// every wake.
				RecorderArea.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_NONE");
				LocalStatusLabel.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SB_MASTER_SLAVE_LOCAL_STATUS");

				setMasterSlaveStatusArea(isEditToAirMode());

				m_clientDB.ChangeLanguage();
				controller.TLEController.ChangeLanguage();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Refreshes only the train flag and the live camera and serial of the snapshot; clip id,
		/// timecode and speed keep the values from the last deactivation.
		/// </summary>
		public void PlayerControler2Changed()
		{
			try
			{
				m_LastIsTrain = controller.PlayerControler2.CurrentAssetItem.IsTrain.Value;
				if (controller.PlayerControler2.StatePlayer == enumStatePlayer.LIVE)
				{
					m_LastCamera = Convert.ToString(controller.PlayerControler2.CurrentAssetItem.Camera.Value);
					m_LastLsmSerialNum = controller.PlayerControler2.CurrentAssetItem.LsmSerialNum.Value;
				}
				else
				{
					m_LastCamera = string.Empty;
					m_LastLsmSerialNum = 0;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Points the client grid at the given player controller.
		/// </summary>
		public void SetClientDBChannel(CPlayerControler _playerControler)
		{
			try
			{
				m_clientDB.LinkToExistingPlayerControler(_playerControler);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Runs a shortcut: undo, redo, confirm, speed, insert, overwrite, replace and mode
		/// commands are handled here, the rest go to whichever child is active. Editing commands
		/// need the EDIT right on the current timeline.
		/// </summary>
		public void DoShortcut(CShortcutList.CONST _ShortcutListCommand)
		{
			try
			{
				if (_ShortcutListCommand == CShortcutList.CONST.TL_UNSELECT_ALL)
					CLog.Log.AddLog(m_LogType, "TimelineView - DoShortcut - received TL_UNSELECT_ALL");

				// Any shortcut closes a pending Insert-then-numpad window, so a macro needs the
				// digit to come right after Insert.
				m_lastInsertKey = DateTime.MinValue;

				// While the editor holds the mouse or the wait cursor is up, only TL_RENDER gets
				// through; a locked controller blocks every command.
				if (controller.TLEController.getLockMouse() || Cursor == Cursors.WaitCursor)
				{
					if (_ShortcutListCommand != CShortcutList.CONST.TL_RENDER)
					{
						return;
					}
                }
                if (controller.isLocked())
                {
                    return;
                }
				TimelineElem originalElement = null;

				switch (_ShortcutListCommand)
				{
					case CShortcutList.CONST.TL_UNDO_ALWAYS:
						RenlaNix.StaticMatrixFunction.DoInvoke(new RenlaNix.CCShowDelegate.DelegateDo(controller.Undo));
						break;
					case CShortcutList.CONST.TL_REDO_ALWAYS:
						RenlaNix.StaticMatrixFunction.DoInvoke(new RenlaNix.CCShowDelegate.DelegateDo(controller.Redo));
						break;
					case CShortcutList.CONST.TL_CONFIRM_ALWAYS:
						// Commit, like the speed nudges below, works only while the edit-to-air
						// panel is visible and unlocked.
						if (!UserManager.CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value))
						{
							return;
						}

						if (m_E2APanel.Visible && !m_E2APanel.Locked)
						{
							controller.Commit();
						}
						break;
					case CShortcutList.CONST.TL_SPEED_FORWARD:
						if (m_E2APanel.Visible && !m_E2APanel.Locked)
						{
							controller.SpeedNudging(true);
						}
						break;
					case CShortcutList.CONST.TL_SPEED_BACKWARD:
						if (m_E2APanel.Visible && !m_E2APanel.Locked)
						{
							controller.SpeedNudging(false);
						}
						break;
					case CShortcutList.CONST.TL_INSERT_ALWAYS:
						if (!UserManager.CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value))
						{
							return;
						}

						if (m_activeControl == timeLinePlayer1)
						{
							controller.Insert();
						}
						else
						{
							controller.Insert();
						}
						break;
					case CShortcutList.CONST.TL_OVERWRITE_ALWAYS:
						if (!UserManager.CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value))
						{
							return;
						}

						controller.Overwrite();
						break;
					case CShortcutList.CONST.TL_REPLACE_WITHSRC_ALWAYS:
						if (!UserManager.CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value))
						{
							return;
						}

						// Replace sends a clone of the player's current element with empty
						// timecode in and out, so the timecodes come from the chosen match-frame
						// mode rather than the element.
						originalElement = (TimelineElem)timeLinePlayer1.CurrentElement.Clone();
						originalElement.TCIn.Value = TimeCode.Empty;
						originalElement.TCOut.Value = TimeCode.Empty;
						controller.Overwrite(TimeLineConstants.MatchFrameReplace.OVERWRITE_MATCHFRAMEREPLACE, originalElement);
						break;
					case CShortcutList.CONST.TL_REPLACE_ALWAYS:
						if (!UserManager.CUserManager.UserManager.CanI(UserManager.TIMELINE.EDIT, model.TimeLine.ID.Value))
						{
							return;
						}

						originalElement = (TimelineElem)timeLinePlayer1.CurrentElement.Clone();
						originalElement.TCIn.Value = TimeCode.Empty;
						originalElement.TCOut.Value = TimeCode.Empty;
						// Same as the case above, but this mode keeps the original timecodes.
						controller.Overwrite(TimeLineConstants.MatchFrameReplace.OVERWRITE_MATCHFRAMEREPLACE_WITHORIGINALTC, originalElement);
						break;
					case CShortcutList.CONST.TL_ACTIVATE_TL_PLAYER:
						ActivatePlayerTimeLine();
						break;
					case CShortcutList.CONST.TL_SWITCH_INSERT_OVERWRITE:
						controller.TLEController.ToggleInsertOverwriteMode();
						break;

					default:
						// Unlisted commands go to the editor when it is active, or to the player
						// when it is.
						if (m_activeControl == tleView1)
						{
							// TL_RENDER is dropped in edit mode, except while the main player is
							// in VARIABLE or BACKUPREPLACE state.
							if ((_ShortcutListCommand == CShortcutList.CONST.TL_RENDER) && (controller.PlayerControler.StatePlayer != enumStatePlayer.VARIABLE) &&
								(controller.PlayerControler.StatePlayer != enumStatePlayer.BACKUPREPLACE))
							{
								if (controller.TLEController.TleModeManager.IsEditMode == true)
								{
									return;
								}
							}

							// If the editor's controller does not take the shortcut, focus is
							// handed back to the editor.
							if (tleView1.Controller.ProcessShortcut(_ShortcutListCommand) == false)
							{
								controller.TLEController.setFocus();
							}
						}
						else if (m_activeControl == timeLinePlayer1)
						{
							timeLinePlayer1.ProcessShortcut(_ShortcutListCommand);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#region LayOut
		/// <summary>
		/// Starts from the grid's layout, sets type 14 and adds two tags, type 20 with the server
		/// serial number and type 4 with the channel index, both as strings; InitLayout reads the
		/// same two tag types back. Returns null on failure.
		/// </summary>
		public LayOutForm GetLayout()
		{
			try
			{
				LayOutForm l = m_clientDB.GetLayout();
				l.Type.Value = 14;
				l.Tag.Add(new LayOutTag((int)l.ID, 20, model.LsmSerialNumber.ToString()));
				l.Tag.Add(new LayOutTag((int)l.ID, 4, model.ChannelIndex.ToString()));
				return l;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return null;
		}

		/// <summary>
		/// Restores the grid layout, then, if both tags are present, binds the view to the saved
		/// channel unless the controller reports that player as ganged or locked.
		/// </summary>
		public void InitLayout(LayOutForm _layOutForm)
		{
			try
			{
				int LsmSerialNumber = -1;
				int ChannelIndex = -1;

				m_clientDB.InitLayout(_layOutForm);

				m_LayOutForm = _layOutForm;
				if (m_LayOutForm.Tag != null && m_LayOutForm.Tag.Count > 0)
				{
					foreach (LayOutTag tag in m_LayOutForm.Tag)
					{
						if (tag.Type.Value == 20)
						{
							LsmSerialNumber = Convert.ToInt32(tag.Object.Value);
						}
						if (tag.Type.Value == 4)
						{
							ChannelIndex = Convert.ToInt32(tag.Object.Value);
						}
					}

					if (LsmSerialNumber != -1 && ChannelIndex != -1)
					{						
						CExchangeObject exChannelObj = new CExchangeObject();
						// Channel number is the index plus one, and the ganged value is index+2
						// for even indices and the index itself for odd ones. Example: index 2
						// gives channel 3 and ganged 4; index 3 gives channel 4 and ganged 3.
						exChannelObj.Channel_Num = (byte)(ChannelIndex + 1);
						exChannelObj.Channel_SerialNumber = LsmSerialNumber;
						int gangedChannel = -1;
						if (ChannelIndex % 2 == 0)
						{
							gangedChannel = ChannelIndex + 2;
						}
						else
						{
							gangedChannel = ChannelIndex;
						}
						if (!controller.CheckIfPlayerIsGangedOrLocked(LsmSerialNumber, ChannelIndex + 1, gangedChannel, false))
						{
							controller.SetChannel(exChannelObj);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		/// <summary>
		/// First player controller of the controller; it becomes unavailable once Dispose has
		/// nulled the controller.
		/// </summary>
		public PlayerControler.CPlayerControler PlayerControler
		{
			get
			{
				return controller.PlayerControler;
			}
		}

		/// <summary>
		/// Grid settings are refreshed first, then the editor resets its settings and redraws.
		/// </summary>
		public void SettingsUpdated()
		{
			m_clientDB.SettingsUpdated();
			controller.TLEController.PerformResetSettings();
			controller.TLEController.PerformRender();
		}

		#region IChildDesktop Members

		/// <summary>
		/// Undoes WakeUp: detaches the closing handler, drops the component manager reference and
		/// puts the grid to sleep.
		/// </summary>
		public void Sleep()
		{
			try
			{
				this.FindForm().FormClosing -= new System.Windows.Forms.FormClosingEventHandler(TimeLineView_FormClosing);
				ComponentManager.CComponentManager.componentManager.RemoveReference((IpdInterfaces.IChildForm)this);
				m_clientDB.Sleep();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Reattaches the closing handler and marks the editor's next run as its first, registers
		/// with the component manager, wakes the grid, then resets the title, channel menu, audio
		/// display range and texts.
		/// </summary>
		public void WakeUp()
		{
			try
			{
				this.FindForm().FormClosing += new System.Windows.Forms.FormClosingEventHandler(TimeLineView_FormClosing);
				tleView1.FirstRun = true;
				ComponentManager.CComponentManager.componentManager.AddReference((IpdInterfaces.IChildForm)this);
				m_clientDB.WakeUp();
				SetWindowsTitle(JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_CAPTION"));
				InitChannelMenu();
				controller.TLEController.setAudioDefaultRange(UserManager.CUserManager.UserSetting.TimelineVARMinDisplay, UserManager.CUserManager.UserSetting.TimelineVARMaxDisplay);
				ChangeLanguage();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#endregion

		/// <summary>
		/// Toggles focus; going to the player replays the saved snapshot, while returning to the
		/// timeline saves a new one.
		/// </summary>
		public void ActivatePlayerTimeLine()
		{
			if (m_activeControl == tleView1)
			{
				setPlayerActive(true, true);
			}
			else
			{
				setPlayerActive(false, false);
			}
		}

		//======================================================================
		//	
		// IShuttleProImpulse implementation
		//
		//======================================================================
		#region IShuttleProImpulse Members
		public void KeyPress(int KeyCode)
		{
		}
		#endregion

		#region E2APannel

		/// <summary>
		/// Mode changes only when the controller connects or disconnects successfully; on failure
		/// the panel, colour and editor stay as they were. The panel is shown or hidden before the
		/// colour toggle refreshes the master/slave area.
		/// </summary>
		public void E2AArea_Click(object sender, EventArgs e)
		{
			if (isEditToAirMode() == false)
			{
				if (controller.ConnectE2A())
				{
					setE2APanelVisible(true);
					changeEditToAirMode();
					controller.TLEController.E2AModeChanged(true);
				}
			}
			else
			{
				if (controller.DisconnectE2A())
				{
					setE2APanelVisible(false);
					changeEditToAirMode();
					controller.TLEController.E2AModeChanged(false);
				}
			}
		}

		/// <summary>
		/// Redraws the edit-to-air panel and renders it with a null argument; does nothing before
		/// the panel exists.
		/// </summary>
		public void RefreshE2A()
		{
			try
			{
				if (m_E2APanel != null)
				{
					m_E2APanel.RedrawPanel();
					m_E2APanel.Render(null);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Visibility of the edit-to-air panel also gates commit and speed nudging in DoShortcut.
		/// </summary>
		public void setE2APanelVisible(bool _visible)
		{
			try
			{
				m_E2APanel.Visible = _visible;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region E2APanelControl
		/// <summary>
		/// Wrappers from here to E2A_CheckButtonColors pass calls straight to the edit-to-air panel
		/// and log any exception.
		/// </summary>
		public void E2A_SetLsmChannelImgMode(CIPRemoteConstants.LsmChannelImgMode _LsmChannelImgMode)
		{
			try
			{
				m_E2APanel.SetLsmChannelImgMode(_LsmChannelImgMode);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void E2A_SetButton(bool _playOrPause, bool _enabledOrChecked, bool _value)
		{
			try
			{
				m_E2APanel.SetButton(_playOrPause, _enabledOrChecked, _value);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void E2A_CheckButtonColors()
		{
			try
			{
				m_E2APanel.CheckButtonColors();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Returns false when the panel does not exist yet.
		/// </summary>
		public bool IsE2APannelLocked()
		{
			return m_E2APanel == null ? false : m_E2APanel.Locked;
		}

		#endregion E2APanelControl

		/// <summary>
		/// Sets the play-sync button mode when the panel exists.
		/// </summary>
		public void setPlaySyncMode(E2APanel.E2APlaySyncButtonState _state)
		{
			try
			{
				if (m_E2APanel != null)
				{
					m_E2APanel.SetPlaySyncMode(_state);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region Checksum Management

		/// <summary>
		/// Colours one checksum label: green with black text for a pass, red with white text for a
		/// failure. Values outside the three listed do nothing.
		/// </summary>
		public void SetCheckStatus(CheckStatusEnum _status, bool _value)
		{
			try
			{
                switch (_status)
                {
                    case CheckStatusEnum.TimelineCheckSum_State :
                        m_StatusXTChecksum.BackColor = (_value ? RenlaNix.IpdColors.Green : RenlaNix.IpdColors.Red);
                        m_StatusXTChecksum.ForeColor = (_value ? Color.Black : Color.White);
                        break;
                    case CheckStatusEnum.GUICheckSum_State :
                        m_StatusGUIChecksum.BackColor = (_value ? RenlaNix.IpdColors.Green : RenlaNix.IpdColors.Red);
                        m_StatusGUIChecksum.ForeColor = (_value ? Color.Black : Color.White);
                        break;
                    case CheckStatusEnum.DBIntegrityCheckSum_State :
                        m_StatusDBIntegrity.BackColor = (_value ? RenlaNix.IpdColors.Green : RenlaNix.IpdColors.Red);
                        m_StatusDBIntegrity.ForeColor = (_value ? Color.Black : Color.White);
                        break;
                }
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Shows or hides one checksum label; the constructor uses this to hide the database label
		/// and show the others only when checksum checking is on.
		/// </summary>
		public void SetCheckStatusVisible(CheckStatusEnum _status, bool _value)
		{
			try
			{
                switch (_status)
                {
                    case CheckStatusEnum.TimelineCheckSum_State :
                        m_StatusXTChecksum.Visible = _value;
                        break;
                    case CheckStatusEnum.GUICheckSum_State :
                        m_StatusGUIChecksum.Visible = _value;
                        break;
                    case CheckStatusEnum.DBIntegrityCheckSum_State :
                        m_StatusDBIntegrity.Visible = _value;
                        break;
                }
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Returns false for unlisted values and when reading the label throws.
		/// </summary>
		public bool GetCheckStatusVisible(CheckStatusEnum _status)
		{
			try
			{
                switch (_status)
                {
                    case CheckStatusEnum.TimelineCheckSum_State :
                        return m_StatusXTChecksum.Visible;
                    case CheckStatusEnum.GUICheckSum_State :
                        return m_StatusGUIChecksum.Visible;
                    case CheckStatusEnum.DBIntegrityCheckSum_State :
                        return m_StatusDBIntegrity.Visible;
                }
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return false;
		}

		#endregion Checksum Management

		#region GESTION DE LA MOLETTE

		/// <summary>
		/// Static, so every TimeLineView shares the last location VerifyLocationOnTwoScreen
		/// applied; the same point is not assigned twice in a row.
		/// </summary>
		private static Point s_prevSetPoint = Point.Empty;

		/// <summary>
		/// After default handling, message 522 sent to this control's own handle, with the cursor
		/// strictly inside the editor's bounds, zooms the editor. The sign of WParam's high word
		/// chooses the direction: positive calls PerformZoom(true), negative PerformZoom(false),
		/// and zero does nothing.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);

			if ( m.HWnd == this.Handle && m.Msg == 522 )
			{
				Point point = this.PointToClient(Control.MousePosition);
				if (   point.X > tleView1.Location.X 
					&& point.X < tleView1.Location.X + tleView1.Size.Width 
					&& point.Y > tleView1.Location.Y 
					&& point.Y < tleView1.Location.Y + tleView1.Size.Height )
				{
				   // Example: WParam 0x00780000 shifts to 120, which is positive, so
				   // PerformZoom(true) runs.
				   int delta = (int) m.WParam >> 16;
				   if (delta > 0) {
					  tleView1.Controller.PerformZoom(true);
				   }
				   else if (delta < 0){
					  tleView1.Controller.PerformZoom(false);
				   }
				}
			}
		}

		#endregion GESTION DE LA MOLETTE


		#region IMessageFilter Members

		/// <summary>
		/// Sees messages for the whole application. Message 256 is read as a key press and never
		/// consumed, so the key still reaches its target. Message 522 over the editor while this
		/// control has focus zooms and returns true, which consumes it.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			try
			{
				if ( m.Msg == 256)
				{
					Keys keyData = System.Windows.Forms.Keys.None;
					// Only WParam goes into keyData, with no modifier bits, so a key matches
					// whatever modifiers are held.
					keyData = keyData | ((System.Windows.Forms.Keys)(m.WParam.ToInt32()));
					if ( keyData == Keys.Escape)
					{
						// Escape cancels a pending replace, puts the cursor back to normal and
						// releases the editor's mouse lock.
						controller.cancelReplace();
						setMouseCursor(Cursors.Default);
						controller.TLEController.setLockMouse(false);
					}
					else if (keyData == Keys.Insert)
					{
						m_lastInsertKey = DateTime.Now;
					}
					else if (keyData == Keys.NumPad0)
					{
						// Numpad digits here send macro 20 plus the digit. Example: Insert at 0 s
						// and NumPad3 at 1.5 s send 23, while NumPad3 at 2.5 s sends nothing.
						// Digits do not reset the window, so several digits within the two seconds
						// each send a macro.
						if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
						{
							controller.SendMacroCommand(20);
						}
					}
					else if (keyData == Keys.NumPad1)
					{
						if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
						{
							controller.SendMacroCommand(21);
						}
					}
					else if (keyData == Keys.NumPad2)
					{
						if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
						{
							controller.SendMacroCommand(22);
						}
					}
					else if (keyData == Keys.NumPad3)
					{
						if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
						{
							controller.SendMacroCommand(23);
						}
					}
					else if (keyData == Keys.NumPad4)
					{
						if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
						{
							controller.SendMacroCommand(24);
						}
					}
					else if (keyData == Keys.NumPad5)
					{
						if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
						{
							controller.SendMacroCommand(25);
						}
					}
					else if (keyData == Keys.NumPad6)
					{
						if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
						{
							controller.SendMacroCommand(26);
						}
					}
					else if (keyData == Keys.NumPad7)
					{
						if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
						{
							controller.SendMacroCommand(27);
						}
					}
					else if (keyData == Keys.NumPad8)
					{
						if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
						{
							controller.SendMacroCommand(28);
						}
					}
					else if (keyData == Keys.NumPad9)
					{
						if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
						{
							controller.SendMacroCommand(29);
						}
					}
					else
					{
						// Any other key closes the Insert window.
						m_lastInsertKey = DateTime.MinValue;
					}
				}
				if ( m.Msg == 522 )
				{
					Point point = this.PointToClient(Control.MousePosition);
					if (   point.X > tleView1.Location.X 
						&& point.X < tleView1.Location.X + tleView1.Size.Width 
						&& point.Y > tleView1.Location.Y 
						&& point.Y < tleView1.Location.Y + tleView1.Size.Height
						&& this.Focused ) // On permet le scroll que si la TL a le Focus (sinon ça prend deux lignes alors que timelineView n'est pas Focused
					{
					   int delta = (int) m.WParam >> 16;
					   if (delta > 0) {
						  tleView1.Controller.PerformZoom(true);
					   }
					   else if (delta < 0){
						  tleView1.Controller.PerformZoom(false);
					   }
					   return true;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return false;
		}

		#endregion

		/// <summary>
		/// Same Insert-then-digit scheme for keys routed to this control, here sending macro 0 to
		/// 9. The base handler still runs for every key. keyData includes modifiers here, so only
		/// unmodified Insert and numpad keys match.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				if (keyData == Keys.Insert)
				{
					m_lastInsertKey = DateTime.Now;
				}
				else if (keyData == Keys.NumPad0)
				{
					if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
					{
						controller.SendMacroCommand(0);
					}
				}
				else if (keyData == Keys.NumPad1)
				{
					if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
					{
						controller.SendMacroCommand(1);
					}
				}
				else if (keyData == Keys.NumPad2)
				{
					if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
					{
						controller.SendMacroCommand(2);
					}
				}
				else if (keyData == Keys.NumPad3)
				{
					if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
					{
						controller.SendMacroCommand(3);
					}
				}
				else if (keyData == Keys.NumPad4)
				{
					if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
					{
						controller.SendMacroCommand(4);
					}
				}
				else if (keyData == Keys.NumPad5)
				{
					if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
					{
						controller.SendMacroCommand(5);
					}
				}
				else if (keyData == Keys.NumPad6)
				{
					if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
					{
						controller.SendMacroCommand(6);
					}
				}
				else if (keyData == Keys.NumPad7)
				{
					if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
					{
						controller.SendMacroCommand(7);
					}
				}
				else if (keyData == Keys.NumPad8)
				{
					if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
					{
						controller.SendMacroCommand(8);
					}
				}
				else if (keyData == Keys.NumPad9)
				{
					if	(DateTime.Now - m_lastInsertKey <= TimeSpan.FromSeconds(2))
					{
						controller.SendMacroCommand(9);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

        #region IShuttleProCommandHandler Members

        /// <summary>
        /// Can return null for a moment while the shuttle handler is replacing the command.
        /// </summary>
        public ShuttleProCommand GetShuttleProCommand()
        {
            return m_ShuttleProCommandTimeLine;
        }

        #endregion

        #region IDontCloseForm Members

        /// <summary>
        /// Called before the view closes; returning true keeps it open. If status polling shows no
        /// timeline lock on this channel, it returns false at once with no cleanup. Otherwise the
        /// user may cancel when a player is in BACKUPREPLACE; if not, the lock is cleared on every
        /// player channel, audio is reset and the players go live.
        /// </summary>
        public bool DontClose()
        {
            try
            {
                Log.CLog.Log.AddLog(m_LogType, "DontClose - Start");
                IPDirectorZalneVels ipdirectorZalneVels = StatusPollingII.StatusPollingClient.GetIpDirectorZalneVels((uint)model.LsmSerialNumber);
                // Polling entries are indexed here by the model's channel index, not by a 1-based
                // player number.
                if (ipdirectorZalneVels == null
                    || ipdirectorZalneVels != null && ipdirectorZalneVels.IPDirecorZalneVelList[model.ChannelIndex].Value.IsTimeLineLocked == false)
                {
                    Log.CLog.Log.AddLog(m_LogType, "DontClose - IsTimeLineLocked == false");
                    return false;
                }

				if ((controller.PlayerControler3.StatePlayer == enumStatePlayer.BACKUPREPLACE) || (controller.PlayerControler.StatePlayer == enumStatePlayer.BACKUPREPLACE))
				{
					DialogResult state = TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_EXITQUESTION"), JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_EXITQUESTIONCAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					if (state == DialogResult.No)
						return true;
				}

                uint request = 0;
                IPDirectorZalneVel info = new IPDirectorZalneVel();

                info.IsTimeLineLocked.Value = false;
                ushort bitfieldChannel = 0;

                // Each player's channel is sent as a one-bit mask, e.g. channel index 2 gives 1 <<
                // 2 = 4, with the lock flag false.
                bitfieldChannel = Convert.ToUInt16(1 << controller.PlayerControler.CurrentChannelInfo.ChannelIndex);
                controller.Ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(controller.Ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), 1,
                    bitfieldChannel, info, out request);


                bitfieldChannel = Convert.ToUInt16(1 << controller.PlayerControler2.CurrentChannelInfo.ChannelIndex);
                controller.Ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(controller.Ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), 1,
                    bitfieldChannel, info, out request);

                // When the third player is linked to PGM, both its channel and the next one are
                // unlocked.
                if (controller.PlayerControler3.IsLinkedToPGM)
                {
                    bitfieldChannel = Convert.ToUInt16(1 << controller.PlayerControler3.CurrentChannelInfo.ChannelIndex);
                    controller.Ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(controller.Ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), 1,
                        bitfieldChannel, info, out request);
                    bitfieldChannel = Convert.ToUInt16(1 << (controller.PlayerControler3.CurrentChannelInfo.ChannelIndex + 1));
                    controller.Ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(controller.Ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), 1,
                        bitfieldChannel, info, out request);
                }

                // Reset Numerique et Embedded Out
                TimeLineUtil.SetAudioConfig(model.LsmSerialNumber, model.ChannelIndex, null);
                TimeLineUtil.SetAudioConfig(model.LsmSerialNumber, model.ChannelIndexDiff, null);

                // Players go live one after another with 150 ms pauses between commands.
                System.Threading.Thread.Sleep(150);
                controller.PlayerControler.Live();
                
                System.Threading.Thread.Sleep(150);
                controller.PlayerControler2.Live();
                
                System.Threading.Thread.Sleep(150);
                controller.PlayerControler3.Live();

                Log.CLog.Log.AddLog(m_LogType, "DontClose - Stop");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return false;

        }
        #endregion

		#region IChildDesktop Members
		/// <summary>
		/// Saves the current channel number for DesktopWakeUp, clears the timeline lock on the
		/// first two players' channels, resets audio on the main channel and puts both players live
		/// with 150 ms pauses.
		/// </summary>
		public void DesktopSleep()
		{
			try
			{
				m_ChannelIndexForDesktop = controller.PlayerControler.CurrentChannelInfo.ChannelNum;

				uint request = 0;
                IPDirectorZalneVel info = new IPDirectorZalneVel();

                info.IsTimeLineLocked.Value = false;
                ushort bitfieldChannel = 0;

                bitfieldChannel = Convert.ToUInt16(1 << controller.PlayerControler.CurrentChannelInfo.ChannelIndex);
                controller.Ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(controller.Ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), 1,
                    bitfieldChannel, info, out request);


                bitfieldChannel = Convert.ToUInt16(1 << controller.PlayerControler2.CurrentChannelInfo.ChannelIndex);
                controller.Ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(controller.Ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), 1,
                    bitfieldChannel, info, out request);

				TimeLineUtil.SetAudioConfig(model.LsmSerialNumber, model.ChannelIndex, null);

				System.Threading.Thread.Sleep(150);
                controller.PlayerControler.Live();
                
                System.Threading.Thread.Sleep(150);
                controller.PlayerControler2.Live();
				
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// With a valid channel index, sets the lock on both player channels again, takes timeline
		/// ownership for this server, instance and user, and preloads the timeline at the now line
		/// when the player is not the active child. With index -1 it assigns the channel saved by
		/// DesktopSleep.
		/// </summary>
		public void DesktopWakeUp()
		{
			try
			{
				if (PlayerControler.CurrentChannelInfo.ChannelIndex != -1)
				{
					uint request = 0;
					IPDirectorZalneVel info = new IPDirectorZalneVel();

					info.IsTimeLineLocked.Value = true;
					ushort bitfieldChannel = 0;

					bitfieldChannel = Convert.ToUInt16(1 << controller.PlayerControler.CurrentChannelInfo.ChannelIndex);
					controller.Ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(controller.Ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), 1,
						bitfieldChannel, info, out request);


					bitfieldChannel = Convert.ToUInt16(1 << controller.PlayerControler2.CurrentChannelInfo.ChannelIndex);
					controller.Ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(controller.Ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), 1,
						bitfieldChannel, info, out request);

					LsmSerialNum lsmSerial = new LsmSerialNum(model.LsmSerialNumber);
					controller.Ipdconnection.pAVSP.MulticamTimeLineCommand.SetOwnership(controller.Ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), 1, false, lsmSerial, model.InstanceNumber, (uint)UserManager.CUserManager.UserManager.UserID, out request);
					if (!isPlayerActive())
					{
						controller.PreloadTimeLine(controller.TLEController.GetNowLineIRQ());
					}
				}
				else //on le remet sur le player qu'il avait avant 
				{
					controller.SetChannel(model.LsmSerialNumber, (byte)m_ChannelIndexForDesktop);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#endregion


		/// <summary>
		/// In single-screen mode, shifts the parent form so this control lies fully on one side of
		/// the ScreenWidth boundary, keeping a 10 px margin. The side is chosen by comparing how
		/// much of the form is left or right of that line.
		/// </summary>
		private void VerifyLocationOnTwoScreen()
		{
			try
			{
				if (ScreenManager.ScreenManager.S_DualScreenMode == CIPRemoteConstants.ScreenMode.UNIQUE_SCREEN)
				{
					Point pt = PointToScreen(this.Location);
					Point newPt;
					if (ParentForm.Location.X < ScreenManager.ScreenManager.ScreenWidth && ScreenManager.ScreenManager.ScreenWidth - ParentForm.Location.X > ParentForm.Location.X + Width - ScreenManager.ScreenManager.ScreenWidth )
					{
						// Example: ScreenWidth 1920, parent X 1000, pt.X 1000, Width 1234 gives
						// 1000 - (1000 + 1234 - 1910) = 676, so the control's right edge ends at
						// 1910.
						newPt = new Point(ParentForm.Location.X - (pt.X + Size.Width - (ScreenManager.ScreenManager.ScreenWidth - 10)), ParentForm.Location.Y);
					}
					else
					{
						// Otherwise the form moves right until the control's left edge sits 10 px
						// past ScreenWidth.
						newPt = new Point(ParentForm.Location.X + (ScreenManager.ScreenManager.ScreenWidth + 10 - pt.X), ParentForm.Location.Y);
					}

					if (newPt != s_prevSetPoint)
					{
						ParentForm.Location = newPt;
						s_prevSetPoint = newPt;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region IContainerForm Members

		/// <summary>
		/// Each move of the parent form re-checks its placement against the screen boundary.
		/// </summary>
		public void ParentLocationChanged()
		{
			try
			{
				VerifyLocationOnTwoScreen();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Designer layout: panel1 on the left holds the player, pnlClientDB on the right holds the
		/// grid, tleView1 is docked at the bottom and the status strip holds the channel, recorder,
		/// edit-to-air and master/slave items. Most menu items start disabled;
		/// ContextMenuGal_Opening and the Enable methods set their real state at runtime.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeLineView));
			new CPlayerControler();
			TimeLineView_Panel = new System.Windows.Forms.Panel();
			ContextMenuGal = new System.Windows.Forms.ContextMenuStrip(components);
			MenuCreateTL = new System.Windows.Forms.ToolStripMenuItem();
			MenuCloseTL = new System.Windows.Forms.ToolStripMenuItem();
			MenuClearTL = new System.Windows.Forms.ToolStripMenuItem();
			MenuDelTL = new System.Windows.Forms.ToolStripMenuItem();
			MenuDelTLAndClips = new System.Windows.Forms.ToolStripMenuItem();
			MenuReloadTL = new System.Windows.Forms.ToolStripMenuItem();
			MenuMergeBlackTL = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			MenuPublishTL = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			MenuSendToTL = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			MenuPropTL = new System.Windows.Forms.ToolStripMenuItem();
			MenuSettings = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			MenuCreateOffLineCopy = new System.Windows.Forms.ToolStripMenuItem();
			MenuCreateOnLIneCopy = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			MenuCopyClips = new System.Windows.Forms.ToolStripMenuItem();
			MenuCopyShort = new System.Windows.Forms.ToolStripMenuItem();
			MenuCopyLong = new System.Windows.Forms.ToolStripMenuItem();
			MenuInsertBlank = new System.Windows.Forms.ToolStripMenuItem();
			MenuFindBlank = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			MenuExportTL = new System.Windows.Forms.ToolStripMenuItem();
			MenuImportTL = new System.Windows.Forms.ToolStripMenuItem();
			tsmiFlattenToXT = new System.Windows.Forms.ToolStripMenuItem();
			tsmiBckNearline = new System.Windows.Forms.ToolStripMenuItem();
			panel1 = new IpdPanel();
			timeLinePlayer1 = new TimeLinePlayer.TimeLinePlayer();
			tleView1 = new TleView();
			statusStrip1 = new System.Windows.Forms.StatusStrip();
			ChannelArea = new System.Windows.Forms.ToolStripDropDownButton();
			RecorderArea = new System.Windows.Forms.ToolStripDropDownButton();
			E2AArea = new System.Windows.Forms.ToolStripDropDownButton();
			ServerConnectionLabel = new System.Windows.Forms.ToolStripStatusLabel();
			ServerConnectionStatus = new System.Windows.Forms.ToolStripStatusLabel();
			LocalStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			LocalStatusState = new System.Windows.Forms.ToolStripStatusLabel();
			pnlClientDB = new System.Windows.Forms.Panel();
			label2 = new System.Windows.Forms.Label();
			lb_nbCmd = new System.Windows.Forms.Label();
			tb_SerialNum = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			lb_State = new System.Windows.Forms.Label();
			CMChannel = new System.Windows.Forms.ContextMenuStrip();
			CMRecorder = new System.Windows.Forms.ContextMenuStrip();
			TimeLineView_Panel.SuspendLayout();
			ContextMenuGal.SuspendLayout();
			panel1.SuspendLayout();
			statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// TimeLineView_Panel
			// 
			TimeLineView_Panel.AllowDrop = true;
			TimeLineView_Panel.BackColor = System.Drawing.SystemColors.ControlDark;
			TimeLineView_Panel.Controls.Add(panel1);
			TimeLineView_Panel.Controls.Add(tleView1);
			TimeLineView_Panel.Controls.Add(statusStrip1);
			TimeLineView_Panel.Controls.Add(pnlClientDB);
			TimeLineView_Panel.Controls.Add(label2);
			TimeLineView_Panel.Controls.Add(lb_nbCmd);
			TimeLineView_Panel.Controls.Add(tb_SerialNum);
			TimeLineView_Panel.Controls.Add(label3);
			TimeLineView_Panel.Controls.Add(lb_State);
			TimeLineView_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			TimeLineView_Panel.Location = new System.Drawing.Point(0, 0);
			TimeLineView_Panel.Name = "TimeLineView_Panel";
			TimeLineView_Panel.Size = new System.Drawing.Size(1234, 996);
			TimeLineView_Panel.TabIndex = 4;
			// 
			// ContextMenuGal
			// 
			MenuCopyClips.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				MenuCopyShort,
				MenuCopyLong});
			ContextMenuGal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				MenuCreateTL,
				MenuCloseTL,
				MenuClearTL,
				MenuReloadTL,
				MenuMergeBlackTL,
				MenuInsertBlank,
				MenuFindBlank,
				toolStripSeparator1,
				MenuCreateOffLineCopy,
				MenuCreateOnLIneCopy,
				toolStripSeparator2,
				MenuCopyClips,
				toolStripSeparator3,
				MenuPublishTL,
				MenuPropTL,
				MenuSettings,
				toolStripSeparator4,
				MenuDelTL,
				MenuDelTLAndClips,
				toolStripSeparator5,
				MenuSendToTL,
				tsmiFlattenToXT,
				tsmiBckNearline,
				MenuExportTL,
				MenuImportTL});
			ContextMenuGal.Name = "ContextMenuGal";
			ContextMenuGal.Size = new System.Drawing.Size(197, 254);
			// 
			// MenuCreateTL
			// 
			MenuCreateTL.Name = "MenuCreateTL";
			MenuCreateTL.Size = new System.Drawing.Size(196, 22);
			MenuCreateTL.Text = "Create Timeline";
			MenuCreateTL.Tag = TimeLineConstants.TimeLineManagementItem.Create;
			MenuCreateTL.Enabled = false;
			// 
			// MenuCloseTL
			// 
			MenuCloseTL.Enabled = false;
			MenuCloseTL.Name = "MenuCloseTL";
			MenuCloseTL.Size = new System.Drawing.Size(196, 22);
			MenuCloseTL.Text = "Close Timeline";
			MenuCloseTL.Tag = TimeLineConstants.TimeLineManagementItem.Close;
			MenuCloseTL.Enabled = false;
			// 
			// MenuClearTL
			// 
			MenuClearTL.Name = "MenuClearTL";
			MenuClearTL.Size = new System.Drawing.Size(196, 22);
			MenuClearTL.Text = "Clear Timeline";
			MenuClearTL.Tag = TimeLineConstants.TimeLineManagementItem.Clear;
			MenuClearTL.Enabled = false;
			// 
			// MenuDelTL
			// 
			MenuDelTL.Name = "MenuDelTL";
			MenuDelTL.Size = new System.Drawing.Size(196, 22);
			MenuDelTL.Text = "Delete Timeline";
			MenuDelTL.Tag = TimeLineConstants.TimeLineManagementItem.Delete;
			MenuDelTL.Image = IpdImages.ipdImage.ImageList16x16.Images[21];
			MenuDelTL.Enabled = false;
			// 
			// MenuDelTLAndClips
			// 
			MenuDelTLAndClips.Name = "MenuDelTLAndClips";
			MenuDelTLAndClips.Size = new System.Drawing.Size(196, 22);
			MenuDelTLAndClips.Text = "Delete Timeline and Clips";
			MenuDelTLAndClips.Tag = TimeLineConstants.TimeLineManagementItem.DeleteAndClips;
			MenuDelTLAndClips.Image = IpdImages.ipdImage.ImageList16x16.Images[21];
			MenuDelTL.Enabled = false;
			// 
			// MenuReloadTL
			// 
			MenuReloadTL.Name = "MenuReloadTL";
			MenuReloadTL.Size = new System.Drawing.Size(196, 22);
			MenuReloadTL.Text = "Reload from XT";
			MenuReloadTL.Tag = TimeLineConstants.TimeLineManagementItem.Reload;
			MenuReloadTL.Enabled = false;
			// 
			// MenuMergeBlackTL
			// 
			MenuMergeBlackTL.Name = "MenuMergeBlackTL";
			MenuMergeBlackTL.Size = new System.Drawing.Size(196, 22);
			MenuMergeBlackTL.Text = "Merge blank elements";
			MenuMergeBlackTL.Tag = TimeLineConstants.TimeLineManagementItem.MergeBlack;
			MenuMergeBlackTL.Enabled = false;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
			// 
			// MenuPublishTL
			// 
			MenuPublishTL.Name = "MenuPublishTL";
			MenuPublishTL.Size = new System.Drawing.Size(196, 22);
			MenuPublishTL.Text = "Publish";
			MenuPublishTL.Tag = TimeLineConstants.TimeLineManagementItem.Publish;
			MenuPublishTL.Enabled = false;
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
			// 
			// MenuSendToTL
			// 
			MenuSendToTL.Name = "MenuSendToTL";
			MenuSendToTL.Size = new System.Drawing.Size(196, 22);
			MenuSendToTL.Text = "Send To";
			MenuSendToTL.Enabled = false;
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(193, 6);
			// 
			// MenuPropTL
			// 
			MenuPropTL.Enabled = true;
			MenuPropTL.Name = "MenuPropTL";
			MenuPropTL.Size = new System.Drawing.Size(196, 22);
			MenuPropTL.Text = "Properties";
			MenuPropTL.Tag = TimeLineConstants.TimeLineManagementItem.Properties;
			MenuPropTL.Enabled = false;
			// 
			// MenuSettings
			// 
			MenuSettings.Enabled = true;
			MenuSettings.Name = "MenuSettings";
			MenuSettings.Size = new System.Drawing.Size(196, 22);
			MenuSettings.Text = "Settings";
			MenuSettings.Tag = TimeLineConstants.TimeLineManagementItem.Settings;
			MenuSettings.Enabled = false;
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new System.Drawing.Size(193, 6);
			// 
			// MenuCreateOffLineCopy
			// 
			MenuCreateOffLineCopy.Name = "MenuCreateOffLineCopy";
			MenuCreateOffLineCopy.Size = new System.Drawing.Size(196, 22);
			MenuCreateOffLineCopy.Text = "Create an off-line copy";
			MenuCreateOffLineCopy.Tag = TimeLineConstants.TimeLineManagementItem.OffLineCopy;
			MenuCreateOffLineCopy.Visible = false;
			// 
			// MenuCreateOnLIneCopy
			// 
			MenuCreateOnLIneCopy.Name = "MenuCreateOnLIneCopy";
			MenuCreateOnLIneCopy.Size = new System.Drawing.Size(196, 22);
			MenuCreateOnLIneCopy.Text = "Create a copy";
			MenuCreateOnLIneCopy.Tag = TimeLineConstants.TimeLineManagementItem.OnLineCopy;
			MenuCreateOnLIneCopy.Enabled = true;
			// 
			// toolStripSeparator5
			// 
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
			// 
			// MenuCopyClips
			// 
			MenuCopyClips.Name = "MenuCopyClips";
			MenuCopyClips.Size = new System.Drawing.Size(196, 22);
			MenuCopyClips.Text = "Copy clips locally";
			MenuCopyClips.Tag = TimeLineConstants.TimeLineManagementItem.CopyClips;
			MenuCopyClips.Enabled = false;
			// 
			// MenuCopyShort
			// 
			MenuCopyShort.Name = "MenuCopyShort";
			MenuCopyShort.Size = new System.Drawing.Size(196, 22);
			MenuCopyShort.Text = "Copy Short";
			MenuCopyShort.Tag = TimeLineConstants.TimeLineManagementItem.CopyShort;
			MenuCopyShort.Enabled = false;
			// 
			// MenuCopyLong
			// 
			MenuCopyLong.Name = "MenuCopyLong";
			MenuCopyLong.Size = new System.Drawing.Size(196, 22);
			MenuCopyLong.Text = "Copy Long";
			MenuCopyLong.Tag = TimeLineConstants.TimeLineManagementItem.CopyLong;
			MenuCopyLong.Enabled = false;
			// 
			// MenuInsertBlank
			// 
			MenuInsertBlank.Name = "MenuInsertBlank";
			MenuInsertBlank.Size = new System.Drawing.Size(196, 22);
			MenuInsertBlank.Text = "Add Blank";
			MenuInsertBlank.Tag = TimeLineConstants.TimeLineManagementItem.AddBlank;
			MenuInsertBlank.Enabled = false;
			MenuInsertBlank.Visible = true;
			// 
			// MenuFindBlank
			// 
			MenuFindBlank.Name = "MenuFindBlank";
			MenuFindBlank.Size = new System.Drawing.Size(196, 22);
			MenuFindBlank.Text = "Find Blank Elements";
			MenuFindBlank.Tag = TimeLineConstants.TimeLineManagementItem.FindBlank;
			MenuFindBlank.Enabled = false;
			MenuFindBlank.Visible = true;
			// 
			// toolStripSeparator6
			// 
			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new System.Drawing.Size(193, 6);
			// 
			// tsmiFlattenToXT
			// 
			tsmiFlattenToXT.Name = "tsmiFlattenToXT";
			tsmiFlattenToXT.Size = new System.Drawing.Size(196, 22);
			tsmiFlattenToXT.Text = "Flatten to XT";
			tsmiFlattenToXT.Enabled = false;
			// 
			// tsmiBckNearline
			// 
			tsmiBckNearline.Name = "tsmiBckNearline";
			tsmiBckNearline.Size = new System.Drawing.Size(196, 22);
			tsmiBckNearline.Text = "Backup to Nearline";
			tsmiBckNearline.Enabled = false;
			// 
			// MenuExportTL
			// 
			MenuExportTL.Name = "MenuExportTL";
			MenuExportTL.Size = new System.Drawing.Size(196, 22);
			MenuExportTL.Text = "Export Timeline";
			MenuExportTL.Tag = TimeLineConstants.TimeLineManagementItem.Export;
			MenuExportTL.Enabled = false;
			// 
			// MenuImportTL
			// 
			MenuImportTL.Name = "MenuImportTL";
			MenuImportTL.Size = new System.Drawing.Size(196, 22);
			MenuImportTL.Text = "Import Timeline";
			MenuImportTL.Tag = TimeLineConstants.TimeLineManagementItem.Import;
			MenuImportTL.Enabled = false;
			// 
			// panel1
			// 
			panel1.AllowDrop = true;
			panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			panel1.Controls.Add(timeLinePlayer1);
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(470, 627);
			panel1.TabIndex = 19;
			// 
			// timeLinePlayer1
			// 
			timeLinePlayer1.AllowDrop = true;
			timeLinePlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
			timeLinePlayer1.ForeColor = System.Drawing.SystemColors.ControlText;
			timeLinePlayer1.Location = new System.Drawing.Point(0, 0);
			timeLinePlayer1.Name = "timeLinePlayer1";
			timeLinePlayer1.Size = new System.Drawing.Size(470, 627);
			timeLinePlayer1.TabIndex = 0;
			// 
			// tleView1
			// 
			tleView1.AllowDrop = true;
			tleView1.BackColor = System.Drawing.SystemColors.Control;
			tleView1.Dock = System.Windows.Forms.DockStyle.Bottom;
			tleView1.ForeColor = System.Drawing.SystemColors.ControlText;
			tleView1.Location = new System.Drawing.Point(0, 629);
			tleView1.Name = "tleView1";
			tleView1.Padding = new System.Windows.Forms.Padding(8);
			tleView1.RollMode = false;
			tleView1.Size = new System.Drawing.Size(1234, 345);
			tleView1.TabIndex = 8;
			tleView1.Click += new System.EventHandler(tleView1_Click);
			tleView1.lblTimeLineName.ContextMenuStrip = ContextMenuGal;
			tleView1.lblTimeLineName.Click += new System.EventHandler(lblTimeLineName_Click);
			// 
			// statusStrip1
			// 
			statusStrip1.AllowDrop = true;
			statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				ChannelArea,
				RecorderArea,
				E2AArea,
				LocalStatusLabel,
				LocalStatusState,
				ServerConnectionStatus,
				ServerConnectionLabel});
			statusStrip1.Location = new System.Drawing.Point(0, 974);
			statusStrip1.Name = "statusStrip1";
			statusStrip1.Size = new System.Drawing.Size(500, 22);
			statusStrip1.TabIndex = 18;
			statusStrip1.SizingGrip = false;
			statusStrip1.Text = "statusStrip1";
			// 
			// ChannelArea
			// 
			ChannelArea.RightToLeft = System.Windows.Forms.RightToLeft.No;
			ChannelArea.Alignment = System.Windows.Forms.ToolStripItemAlignment.Left;
			ChannelArea.BackColor = System.Drawing.Color.Red;
			ChannelArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			ChannelArea.DoubleClickEnabled = true;
			ChannelArea.Image = ((System.Drawing.Image)(resources.GetObject("ChanelArea.Image")));
			ChannelArea.ImageTransparentColor = System.Drawing.Color.Magenta;
			ChannelArea.Name = "ChannelArea";
			ChannelArea.ShowDropDownArrow = false;
			ChannelArea.Size = new System.Drawing.Size(36, 20);
			ChannelArea.Text = "None";
			ChannelArea.MouseDown += new System.Windows.Forms.MouseEventHandler(ChanelArea_MouseDown);
			ChannelArea.ForeColor = System.Drawing.Color.White;
			ChannelArea.Tag = CMChannel;
			// 
			// RecorderArea
			// 
			RecorderArea.RightToLeft = System.Windows.Forms.RightToLeft.No;
			RecorderArea.Alignment = System.Windows.Forms.ToolStripItemAlignment.Left;
			RecorderArea.BackColor = System.Drawing.Color.DarkGray;
			RecorderArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			RecorderArea.DoubleClickEnabled = true;
			RecorderArea.Image = ((System.Drawing.Image)(resources.GetObject("ChanelArea.Image")));
			RecorderArea.ImageTransparentColor = System.Drawing.Color.Magenta;
			RecorderArea.Name = "RecorderArea";
			RecorderArea.ShowDropDownArrow = false;
			RecorderArea.Size = new System.Drawing.Size(36, 20);
			RecorderArea.Text = "None";
			RecorderArea.MouseDown += new System.Windows.Forms.MouseEventHandler(RecorderArea_MouseDown);
			RecorderArea.ForeColor = System.Drawing.Color.White;
			RecorderArea.Tag = CMRecorder;
			// 
			// E2AArea
			// 
			E2AArea.RightToLeft = System.Windows.Forms.RightToLeft.No;
			E2AArea.Alignment = System.Windows.Forms.ToolStripItemAlignment.Left;
			E2AArea.BackColor = System.Drawing.Color.DarkGray;
			E2AArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			E2AArea.DoubleClickEnabled = true;
			E2AArea.ImageTransparentColor = System.Drawing.Color.Magenta;
			E2AArea.Name = "E2AArea";
			E2AArea.ShowDropDownArrow = false;
			E2AArea.Size = new System.Drawing.Size(300, 20);
			E2AArea.Text = "Edit To Air";
			// 
			// LocalStatusLabel
			// 
			LocalStatusLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			LocalStatusLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			LocalStatusLabel.BackColor = System.Drawing.Color.DarkGray;
			LocalStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			LocalStatusLabel.Name = "LocalStatusLabel";
			LocalStatusLabel.Size = new System.Drawing.Size(100, 20);
			LocalStatusLabel.Text = "";
			LocalStatusLabel.Visible = false;
			LocalStatusLabel.ForeColor = System.Drawing.Color.Black;
			// 
			// LocalStatusState
			// 
			LocalStatusState.RightToLeft = System.Windows.Forms.RightToLeft.No;
			LocalStatusState.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			LocalStatusState.BackColor = System.Drawing.SystemColors.Control;
			LocalStatusState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			LocalStatusState.Name = "LocalStatusState";
			LocalStatusState.Size = new System.Drawing.Size(50, 20);
			LocalStatusState.Text = "";
			LocalStatusState.Visible = false;
			LocalStatusState.ForeColor = System.Drawing.Color.White;
			// 
			// ServerConnectionStatus
			// 
			ServerConnectionStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			ServerConnectionStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			ServerConnectionStatus.BackColor = System.Drawing.Color.DarkGray;
			ServerConnectionStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			ServerConnectionStatus.Name = "ServerConnectionStatus";
			ServerConnectionStatus.Size = new System.Drawing.Size(100, 20);
			ServerConnectionStatus.Text = "";
			ServerConnectionStatus.Visible = false;
			ServerConnectionStatus.ForeColor = System.Drawing.Color.Black;
			// 
			// ServerConnectionLabel
			// 
			ServerConnectionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			ServerConnectionLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			ServerConnectionLabel.BackColor = System.Drawing.SystemColors.Control;
			ServerConnectionLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			ServerConnectionLabel.Name = "ServerConnectionLabel";
			ServerConnectionLabel.Size = new System.Drawing.Size(50, 20);
			ServerConnectionLabel.Text = "";
			ServerConnectionLabel.Visible = false;
			ServerConnectionLabel.ForeColor = System.Drawing.Color.White;
			// 
			// pnlClientDB
			// 
			pnlClientDB.AllowDrop = true;
			pnlClientDB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pnlClientDB.Location = new System.Drawing.Point(479, 0);
			pnlClientDB.Name = "pnlClientDB";
			pnlClientDB.Size = new System.Drawing.Size(752, 610);
			pnlClientDB.TabIndex = 17;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(861, 64);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(80, 13);
			label2.TabIndex = 3;
			label2.Text = "LsmSerialNum :";
			// 
			// lb_nbCmd
			// 
			lb_nbCmd.AutoSize = true;
			lb_nbCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lb_nbCmd.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			lb_nbCmd.Location = new System.Drawing.Point(764, 222);
			lb_nbCmd.Name = "lb_nbCmd";
			lb_nbCmd.Size = new System.Drawing.Size(14, 13);
			lb_nbCmd.TabIndex = 11;
			lb_nbCmd.Text = "0";
			// 
			// tb_SerialNum
			// 
			tb_SerialNum.Location = new System.Drawing.Point(947, 61);
			tb_SerialNum.Name = "tb_SerialNum";
			tb_SerialNum.Size = new System.Drawing.Size(100, 20);
			tb_SerialNum.TabIndex = 1;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(662, 222);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(95, 13);
			label3.TabIndex = 10;
			label3.Text = "Waiting comands :";
			// 
			// lb_State
			// 
			lb_State.AutoSize = true;
			lb_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lb_State.ForeColor = System.Drawing.Color.Red;
			lb_State.Location = new System.Drawing.Point(683, 64);
			lb_State.Name = "lb_State";
			lb_State.Size = new System.Drawing.Size(69, 13);
			lb_State.TabIndex = 6;
			lb_State.Text = "NO STATE";
			// 
			// TimeLineView
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(TimeLineView_Panel);
			this.Name = "TimeLineView";
			this.Size = new System.Drawing.Size(1234, 996);
			TimeLineView_Panel.ResumeLayout(false);
			TimeLineView_Panel.PerformLayout();
			ContextMenuGal.ResumeLayout(false);
			panel1.ResumeLayout(false);
			statusStrip1.ResumeLayout(false);
			statusStrip1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
