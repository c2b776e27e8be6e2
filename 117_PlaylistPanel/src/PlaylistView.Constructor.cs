/*
 * Builds a PlaylistView in three phases. First it fills its fields with defaults: selection lists,
 * row colours, icon sizes and empty column-name strings. Then, inside one try block, it creates
 * the playlist controller and the event catcher that wraps it, runs InitializeComponent and sets
 * up the designer controls. Finally it wires almost every button, menu item, grid and label event,
 * either to the event catcher or to handlers of this partial class. The controller must exist
 * before the catcher that receives it, and the catcher must exist before any handler delegate is
 * taken from it. Any exception in the try block is logged and swallowed, so the steps after it are
 * left undone.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using RenlaNix;
using LorviDor;
using Log.CLog;
using RemoteManager;
using RemoteBInterface;
using VideoPanel;
using PlayerControler;
using PlaylistControler;
using PlaylistControler.GUI;
using IpdInterfaces;
using ShuttlePro;

namespace PlaylistPanel
{
	public partial class PlaylistView : UserControl, IContainerForm, IResettableChildForm, IChildForm, IPlaylistView, IShuttleProCommandHandler, IRemotePCommandsHandler, IChildDesktop, IRemoteBCommandHandler
	{
		public PlaylistView()
		{
			// The log category is set first, so the catch block at the end of the constructor can
			// log under it even when setup fails at its very first step.
			m_LogType = 38;
			// Selection starts flagged as changed, so the first selection check treats the grid as
			// new.
			m_SelectionHasChanged = true;
			// These collections are created outside the try block, so they are non-null even if
			// the later setup throws.
			m_ListSelectedRow = new List<int>();
			m_listSelectedRowID = new List<Guid>();
			m_DisplayDefaultColumn = true;
			// The loop pen is dark blue and three units wide.
			LoopPen = new Pen(Color.DarkBlue, 3f);
			m_oldSelectedRowIndex = new List<int>();
			// Every playback state starts with a white background and black text. The status cells
			// differ: missing media gets red with white text, and online media gets forest green
			// with white text.
			m_PlayingOnAirColor = Color.White;
			m_PlayingColor = Color.White;
			m_CuedColor = Color.White;
			m_OnlineColor = Color.White;
			m_MissingColor = Color.White;
			m_PlayingOnAirForeColor = Color.Black;
			m_PlayingForeColor = Color.Black;
			m_CuedForeColor = Color.Black;
			m_OnlineForeColor = Color.Black;
			m_MissingForeColor = Color.Black;
			m_MissingStatusColor = Color.Red;
			m_MissingStatusForeColor = Color.White;
			m_OnlineStatusColor = Color.ForestGreen;
			m_OnlineStatusForeColor = Color.White;

			// evol3.3
			m_tagImageSize = (int)enm_TagImageSize.MEDIUM;
			m_startModeImageSize = (int)enm_StartmodeImageSize.MEDIUM;
			m_LoopImageSize = (int)enm_LoopImageSize.MEDIUM;
			m_tagImageSizeDico = new Dictionary<int, int>();
			m_startModeImageSizeDico = new Dictionary<int, int>();
			m_LoopImageSizeDico = new Dictionary<int, int>();
            
            // TSE
            m_OldIndexElemOnAir = -1;
			m_OldIndexElemCued = -1;

			// LVE198
			m_tooltip = new ToolTip();

			m_DefaultColumns = new List<CColumnsView>();

			m_DefaultCheckedColumns = new List<string>();
            // -1 is not a valid column index, so no column counts as selected at start.
            m_selectedColumnIndex = -1;
            
            // The previous view size starts at 0 x 0.
            m_oldViewSize = new Size();

			// The loop offset starts at its constant value, and -1 marks that no loop GPI number
			// has been stored yet.
			m_loopOffset = m_loopOffsetConst;
			m_OldLoopGPINum = -1;

            m_columns = new List<CColumnsView>();

			m_FirstTimeOnTop = true;
			// Both waiting icons are created here but only placed into their buttons later, after
			// InitializeComponent has created those buttons.
			m_WaitingIcon = new IpdWaitingIcon();
			m_WaitingIconSWP = new IpdWaitingIcon();
			// FUNCTIONS_1 is the default menu mode. It is switched further down when running as a
			// thin client.
			m_MenuMode = RenlaNix.CIPRemoteConstants.ContextMenuMode.TOOLSTRIP_FUNCTIONS_1;
			gapBetweenAssetItemIcon = 5;

			// Every data-column name and both effect-duration header texts start as empty strings.
			// The six custom-field column names get fixed defaults, CustomField1 to CustomField6.
			m_DataColumn_videoEffect = "";
			m_DataColumn_videoEffectDuration = "";
			m_DataColumn_startMode = "";
			m_DataColumn_status = "";
			m_DataColumn_tags = "";
			m_DataColumn_thumbnail = "";
			m_DataColumn_name = "";
			m_DataColumn_tcTrack = "";
			m_DataColumn_duration = "";
			m_DataColumn_source = "";
			m_DataColumn_lsmId = "";
			m_DataColumn_Speed = "";
			m_DataColumn_SplitAudio = "";
			m_DataColumn_AudioEffect = "";
			m_DataColumn_audioEffectDuration = "";
			m_DataColumn_OnAirDate = "";
			m_DataColumn_videoTcINLTC = "";
			m_DataColumn_videoTcOUTLTC = "";
			m_DataColumn_videoTcINUSER = "";
			m_DataColumn_videoTcOUTUSER = "";
			m_DataColumn_videoTcINPrimary = "";
			m_DataColumn_videoTcOUTPrimary = "";
			m_DataColumn_videoTcINDateLTC = "";
			m_DataColumn_videoTcOUTDateLTC = "";
			m_DataColumn_videoTcINDateUSER = "";
			m_DataColumn_videoTcOUTDateUSER = "";
			m_DataColumn_videoTcINDatePrimary = "";
			m_DataColumn_videoTcOUTDatePrimary = "";
			m_DataColumn_umID = "";
			m_DataColumn_varID = "";
			m_DataColumn_loop = "";
			m_DataColumn_type = "";
			m_VFXDurationHeaderText = "";
			m_AFXDurationHeaderText = "";
			m_DataColumn_AssetItem = "";
			m_DataColumn_AudioLevel = "";
			m_DataColumn_CustomField1 = string.Empty;
			m_DataColumn_CustomField2 = string.Empty;
			m_DataColumn_CustomField3 = string.Empty;
			m_DataColumn_CustomField4 = string.Empty;
			m_DataColumn_CustomField5 = string.Empty;
			m_DataColumn_CustomField6 = string.Empty;
			m_CustomField1ColName = "CustomField1";
			m_CustomField2ColName = "CustomField2";
			m_CustomField3ColName = "CustomField3";
			m_CustomField4ColName = "CustomField4";
			m_CustomField5ColName = "CustomField5";
			m_CustomField6ColName = "CustomField6";
			// Two empty cell styles are created before InitializeComponent runs.
			dataGridViewCellStyle1 = new DataGridViewCellStyle();
			dataGridViewCellStyle2 = new DataGridViewCellStyle();

            // Everything that depends on the controller, the designer controls or the shared image
            // lists runs inside this try block. On the first exception, all remaining steps below
            // it are skipped.
            try
            {
				// The scroll timer ticks every 2000 ms, that is every 2 seconds. This constructor
				// never starts it.
				m_TimerScroll = new Timer();
				m_TimerScroll.Tick += new EventHandler(m_TimerScroll_Tick);
				m_TimerScroll.Interval = 2000;

				// The controller is given this view, and the event catcher is given that same
				// controller. Both are created before InitializeComponent and before any handler
				// below is taken from the catcher; a null catcher would throw as soon as the first
				// handler delegate is created.
				m_controller = new CPlaylistControler(this);
				m_playlistEventCatcher = new PlaylistEventCatcher(m_controller);
				InitializeComponent();
				
				// The three status bitmaps are taken from the shared 16x16 image list by their
				// enum index and cast to Bitmap.
				m_SatusMissingBitmap = (Bitmap)LorviDor.IpdImages.ipdImage.ImageList16x16.Images[(int)(enm_STATUSIMAGEINDEX16x16.STATUS_MISSING)];
				m_SatusOnlineLocalBitmap = (Bitmap)LorviDor.IpdImages.ipdImage.ImageList16x16.Images[(int)(enm_STATUSIMAGEINDEX16x16.STATUS_ONLINE_LOCAL)];
				m_SatusOnlineNetworkBitmap = (Bitmap)LorviDor.IpdImages.ipdImage.ImageList16x16.Images[(int)(enm_STATUSIMAGEINDEX16x16.STATUS_ONLINE_NETWORK)];

				// The video display and the go-to zone start hidden, and m_GoToPanelVisible is
				// kept in step with the go-to zone's visibility.
				pnlVideoDisplay.Visible = false;
                // The lock panel is given a fixed size of 380 x 88.
                lockPanel.Size = new Size(380, 88);
                panelGoToZone.Visible = false;
				m_GoToPanelVisible = false;

				// On a thin client, m_MenuMode becomes FUNCTIONS_2. The playlist context menu
				// built just below is created with FUNCTIONS_1 in either case.
				if (CUtilities.s_IsThinClient)
				{
					m_MenuMode = RenlaNix.CIPRemoteConstants.ContextMenuMode.TOOLSTRIP_FUNCTIONS_2;
				}
				// One menu instance serves both the name box and the view itself. Right-clicking
				// either one opens the same menu and raises the same events wired further down.
				m_PlaylistContextMenu = new ContextualMenu(RenlaNix.CIPRemoteConstants.ContextMenuMode.TOOLSTRIP_FUNCTIONS_1);
				tbPlaylistName.ContextMenuStrip = m_PlaylistContextMenu;

				ContextMenuStrip = m_PlaylistContextMenu;

                cmsGoto.Opening += new CancelEventHandler(cmsGoto_Opening);

				// Colours are applied before language. After that, the make-online progress bar is
				// hidden and the end-cue zone is set to state 0 with empty text.
				ChangeColors();
				ChangeLanguage();
				
				ProgressBarMakeOnline.Visible = false;
				DoChangeStateEndCueZone(0, "");

				// evol 3.3 trackerHightLight
				m_ClipListHightLightTracker = new HightLightTracker(clipListDataGrid);

				// Each image button gets an image list plus the image index to show for each
				// state. TextButton is set empty so only the image is drawn. For example, btnPlay
				// shows PLAY when enabled, PLAY_DISABLE when disabled, PLAY_OVER on hover and
				// PLAY_CHECKED when checked.
				btnRecue.MyImageList             = LorviDor.IpdImages.ipdImage.ImageList32x32;
				btnRecue.IndexImageEnable        = (int)(enm_IMAGEINDEX32x32.RECUE);
				btnRecue.IndexImageDisable       = (int)(enm_IMAGEINDEX32x32.RECUE_DISABLE);
				btnRecue.IndexImageMouseHover    = (int)(enm_IMAGEINDEX32x32.RECUE_OVER);
				btnRecue.IndexImageChecked       = (int)(enm_IMAGEINDEX32x32.RECUE_CHECKED);
				btnRecue.TextButton              = "";

				// btnLock shows LOCK when enabled and UNLOCK when checked. No disabled or hover
				// index is set for it here.
				btnLock.MyImageList              = LorviDor.IpdImages.ipdImage.ImageList16x16;
				btnLock.IndexImageEnable         = (int)(enm_IMAGEINDEX16x16.LOCK);
				btnLock.IndexImageChecked        = (int)(enm_IMAGEINDEX16x16.UNLOCK);
				btnLock.TextButton               = "";

				// btnLockOnAir uses LOCK_ON_AIR for enabled, checked and disabled alike, so its
				// image does not change with state.
				btnLockOnAir.MyImageList           = LorviDor.IpdImages.ipdImage.ImageList24x24;
				btnLockOnAir.IndexImageEnable      = (int)(enm_IMAGEINDEX24x24.LOCK_ON_AIR);
				btnLockOnAir.IndexImageChecked     = (int)(enm_IMAGEINDEX24x24.LOCK_ON_AIR);
				btnLockOnAir.IndexImageDisable     = (int)(enm_IMAGEINDEX24x24.LOCK_ON_AIR);
				btnLockOnAir.TextButton            = "";

				btnPlay.MyImageList              = LorviDor.IpdImages.ipdImage.ImageList32x32;
				btnPlay.IndexImageEnable         = (int)(enm_IMAGEINDEX32x32.PLAY);
				btnPlay.IndexImageDisable        = (int)(enm_IMAGEINDEX32x32.PLAY_DISABLE);
				btnPlay.IndexImageMouseHover     = (int)(enm_IMAGEINDEX32x32.PLAY_OVER);
				btnPlay.IndexImageChecked        = (int)(enm_IMAGEINDEX32x32.PLAY_CHECKED);
				btnPlay.TextButton               = "";

				btnPause.MyImageList             = LorviDor.IpdImages.ipdImage.ImageList32x32;
				btnPause.IndexImageEnable        = (int)(enm_IMAGEINDEX32x32.PAUSE);
				btnPause.IndexImageDisable       = (int)(enm_IMAGEINDEX32x32.PAUSE_DISABLE);
				btnPause.IndexImageMouseHover    = (int)(enm_IMAGEINDEX32x32.PAUSE_OVER);
				btnPause.IndexImageChecked       = (int)(enm_IMAGEINDEX32x32.PAUSE_CHECKED);
				btnPause.TextButton              = "";

				btnSkip.MyImageList              = LorviDor.IpdImages.ipdImage.ImageList32x32;
				btnSkip.IndexImageEnable         = (int)(enm_IMAGEINDEX32x32.SKIP);
				btnSkip.IndexImageDisable        = (int)(enm_IMAGEINDEX32x32.SKIP_DISABLE);
				btnSkip.IndexImageMouseHover     = (int)(enm_IMAGEINDEX32x32.SKIP_OVER);
				btnSkip.IndexImageChecked        = (int)(enm_IMAGEINDEX32x32.SKIP_CHECKED);
				btnSkip.TextButton               = "";

				btnNext.MyImageList              = LorviDor.IpdImages.ipdImage.ImageList32x32;
				btnNext.IndexImageEnable         = (int)(enm_IMAGEINDEX32x32.NEXT);
				btnNext.IndexImageDisable        = (int)(enm_IMAGEINDEX32x32.NEXT_DISABLE);
				btnNext.IndexImageMouseHover     = (int)(enm_IMAGEINDEX32x32.NEXT_OVER);
				btnNext.IndexImageChecked        = (int)(enm_IMAGEINDEX32x32.NEXT_CHECKED);
				btnNext.TextButton               = "";

				// The loop button is the only one here that takes its images from the 32x16 list.
				btnLoop.MyImageList              = LorviDor.IpdImages.ipdImage.ImageList32x16;
				btnLoop.IndexImageEnable         = (int)(enm_IMAGEINDEX32x16.LOOP);
				btnLoop.IndexImageDisable        = (int)(enm_IMAGEINDEX32x16.LOOP_DISABLE);
				btnLoop.IndexImageMouseHover     = (int)(enm_IMAGEINDEX32x16.LOOP_OVER);
				btnLoop.IndexImageChecked        = (int)(enm_IMAGEINDEX32x16.LOOP_CHECKED);
				btnLoop.TextButton               = "";

				// The preview-transition button shows PREVIEW in all four states.
				btnPreviewTransition.MyImageList           = LorviDor.IpdImages.ipdImage.ImageList32x32;
                btnPreviewTransition.IndexImageEnable      = (int)(enm_IMAGEINDEX32x32.PREVIEW);
                btnPreviewTransition.IndexImageDisable     = (int)(enm_IMAGEINDEX32x32.PREVIEW);
                btnPreviewTransition.IndexImageMouseHover  = (int)(enm_IMAGEINDEX32x32.PREVIEW);
                btnPreviewTransition.IndexImageChecked     = (int)(enm_IMAGEINDEX32x32.PREVIEW);
				btnPreviewTransition.TextButton            = "";

                // btnChannelName's list is the same ImageList16x16 object, so Images.Add appends
                // SERVER_CHANNEL_OVER and SERVER_CHANNEL_WARNING at the end of that shared list.
                // The indices of the images already in it stay unchanged.
                btnChannelName.MyImageList = LorviDor.IpdImages.ipdImage.ImageList16x16;
                btnChannelName.MyImageList.Images.Add(LorviDor.IpdImages.ipdImage.ImageList16x16.Images[(int)(enm_IMAGEINDEX16x16.SERVER_CHANNEL_OVER)]);
                btnChannelName.MyImageList.Images.Add(LorviDor.IpdImages.ipdImage.ImageList16x16.Images[(int)(enm_IMAGEINDEX16x16.SERVER_CHANNEL_WARNING)]);
                
				// The go-to button uses GOTO for enabled, disabled and hover, and gets no checked
				// index.
				btnGoto.MyImageList              = LorviDor.IpdImages.ipdImage.ImageList32x32;
				btnGoto.IndexImageEnable         = (int)(enm_IMAGEINDEX32x32.GOTO);
				btnGoto.IndexImageDisable        = (int)(enm_IMAGEINDEX32x32.GOTO);
				btnGoto.IndexImageMouseHover     = (int)(enm_IMAGEINDEX32x32.GOTO);
				btnGoto.TextButton               = "";

				// btnLive shows LIVE_OVER when enabled, LIVE when disabled and LIVE_MOUSE_OVER on
				// hover.
				btnLive.MyImageList              = LorviDor.IpdImages.ipdImage.ImageList32x32;
				btnLive.IndexImageEnable         = (int)(enm_IMAGEINDEX32x32.LIVE_OVER);
				btnLive.IndexImageDisable        = (int)(enm_IMAGEINDEX32x32.LIVE);
				btnLive.IndexImageMouseHover     = (int)(enm_IMAGEINDEX32x32.LIVE_MOUSE_OVER);
				btnLive.TextButton               = "";

				// GoToTc draws from the 20x20 list and shows GOTO in every state.
				GoToTc.MyImageList               = LorviDor.IpdImages.ipdImage.ImageList20x20;
				GoToTc.IndexImageEnable          = (int)(enm_IMAGEINDEX20x20.GOTO);
				GoToTc.IndexImageDisable         = (int)(enm_IMAGEINDEX20x20.GOTO);
				GoToTc.IndexImageMouseHover      = (int)(enm_IMAGEINDEX20x20.GOTO);
				GoToTc.IndexImageChecked         = (int)(enm_IMAGEINDEX20x20.GOTO);
				GoToTc.TextButton				 = "";

				// Both waiting icons use the panel back colour and fill their parent. Only the
				// first one is named and reacts to double-click.
				m_WaitingIcon.Name = "WaitingIcon";
                m_WaitingIcon.BackColor          = IpdColors.PanelBackColor;
                m_WaitingIcon.Dock               = DockStyle.Fill;

                m_WaitingIconSWP.BackColor       = IpdColors.PanelBackColor;
                m_WaitingIconSWP.Dock            = DockStyle.Fill;

                m_WaitingIcon.DoubleClick        += new EventHandler(m_WaitingIcon_DoubleClick); 

                // The first icon becomes a child of btnLockOnAir and the SWP icon a child of
                // btnLock. Because they are docked to fill, each covers its button's area whenever
                // it is visible.
                btnLockOnAir.Controls.Add(m_WaitingIcon);
                btnLock.Controls.Add(m_WaitingIconSWP);

                // The transport buttons are routed to the event catcher, which holds the
                // controller built above.
                btnLock.Click                    += m_playlistEventCatcher.lockButton_Click;
                btnRecue.Click                   += m_playlistEventCatcher.recueButton_Click;
                btnPause.Click                   += m_playlistEventCatcher.pauseButton_Click;
                btnPlay.Click                    += m_playlistEventCatcher.playButton_Click;
                btnNext.Click                    += m_playlistEventCatcher.nextButton_Click;
                btnSkip.Click                    += m_playlistEventCatcher.skipButton_Click;
                btnLoop.Click                    += m_playlistEventCatcher.loopButton_Click;

                // The channel button's key presses also go to the catcher.
                btnChannelName.KeyDown			 += m_playlistEventCatcher.btnChannelName_KeyDown;

				btnPreviewTransition.Click       += m_playlistEventCatcher.btnPreviewTransition_Click;
				// The five preview-duration items (1, 2, 3, 5 and 10) each have their own handler
				// in this class rather than in the catcher.
				tmi1PrvTranssec.Click += new System.EventHandler(this.tmi1PrvTranssec_Click);
				tmi2PrvTranssec.Click += new System.EventHandler(this.tmi2PrvTranssec_Click);
				tmi3PrvTranssec.Click += new System.EventHandler(this.tmi3PrvTranssec_Click);
				tmi5PrvTranssec.Click += new System.EventHandler(this.tmi5PrvTranssec_Click);
				tmi10PrvTranssec.Click += new System.EventHandler(this.tmi10PrvTranssec_Click);

                btnLive.Click                    += m_playlistEventCatcher.liveButton_Click;
                btnGoto.Click                    += m_playlistEventCatcher.btnGoto_Click;

                cmsPreviewTrans.Opening          += new CancelEventHandler(cmsPreviewTrans_Opening);
				tmiRemoveElem.Click += m_playlistEventCatcher.Delete_Click;

				// The seven speed items each go to their own catcher handler.
				tmivitesse25.Click += m_playlistEventCatcher.Tmivitesse25_Click;
				tmivitesse33.Click += m_playlistEventCatcher.Tmivitesse33_Click;
				tmivitesse100.Click += m_playlistEventCatcher.Tmivitesse100_Click;
				tmivitesse200.Click += m_playlistEventCatcher.Tmivitesse200_Click;
				tmivitesse75.Click += m_playlistEventCatcher.Tmivitesse75_Click;
				tmivitesse50.Click += m_playlistEventCatcher.Tmivitesse50_Click;
				tmivitesse300.Click += m_playlistEventCatcher.Tmivitesse300_Click;

                tmiUnknown.Click                        += m_playlistEventCatcher.TmiUnknown_Click;
                tmiDefineEffect.Click                   += m_playlistEventCatcher.AudioVideoEffect_Click;
				tmiDefineStartMode.Click += m_playlistEventCatcher.StartMode_Click;
				tmiResetTransition.Click				+= m_playlistEventCatcher.TmiResetTransition_Click;
		        tmiCustomSpeed.Click += m_playlistEventCatcher.CustomSpeed_Click; 
                tmiInsertTag.Click                      += m_playlistEventCatcher.InsertTag_Click;
                // The linked-clip menus use DropDownItemClicked, so the handler receives the
                // chosen sub-item through the event's ClickedItem.
                tmiInsertLinkedClip.DropDownItemClicked += m_playlistEventCatcher.InsertLinkedClip;
                tmiReplaceLinkedClip.DropDownItemClicked += m_playlistEventCatcher.ReplacebyLinkedClip; 
                tmiPreviewLinkedClip.DropDownItemClicked += m_playlistEventCatcher.PreviewLinkedClip;
                tmiInsertLive.Click                     += m_playlistEventCatcher.InsertLive_Click;
                tmiInsertComment.Click					+= m_playlistEventCatcher.InsertComment_Click;
                tmiGroup.Click                          += m_playlistEventCatcher.Group_Click;
                tmiUngroup.Click                        += m_playlistEventCatcher.Ungroup_Click;
                tmiLoop.Click                           += m_playlistEventCatcher.tmiLoop_Click;
                tmiUnLoop.Click                         += m_playlistEventCatcher.tmiUnLoop_Click;
                tmiEditLoop.Click                       += m_playlistEventCatcher.tmiEditLoop_Click;
                tmiFullRestoreElem.Click                += m_playlistEventCatcher.FullRestoreElem_Click;
                tmiPartialRestoreElem.Click += m_playlistEventCatcher.PartialRestoreElem_Click; 
				tmiInsertFreeze.Click	+= m_playlistEventCatcher.InsertFreeze_Click;
				tmiInsertSwapAudio.Click += m_playlistEventCatcher.InsertSwapAudio_Click;
				// Of the playlist context menu's events, copy long, copy short, export, import,
				// opening, TC output regeneration, the clip search and the video display toggle
				// are handled in this class. The rest go to the catcher.
				m_PlaylistContextMenu.CopyLong                  += tmiCopyLong_Click;
                m_PlaylistContextMenu.CopyShort                 += tmiCopyShort_Click;
                m_PlaylistContextMenu.ConvertToTimeline         += m_playlistEventCatcher.ConvertToTimeline_Click;
                m_PlaylistContextMenu.Publish                   += m_playlistEventCatcher.Publish_Click;
                m_PlaylistContextMenu.SendDefaultBin            += m_playlistEventCatcher.SendToDefaultBin_Click;
                m_PlaylistContextMenu.SetAsDef                  += m_playlistEventCatcher.SetAsDefaultPL_Click;
                m_PlaylistContextMenu.Properties                += m_playlistEventCatcher.Properties_Click;
                m_PlaylistContextMenu.Export                    += tmiExport_Click;
                m_PlaylistContextMenu.Import                    += m_PlaylistContextMenu_Import;
                m_PlaylistContextMenu.NewPl                     += m_playlistEventCatcher.NewPl_Click;
                m_PlaylistContextMenu.Opening                   += PlaylistContextMenu_Opening;
                m_PlaylistContextMenu.Rename                    += m_playlistEventCatcher.EditPlaylist_Click;
                m_PlaylistContextMenu.DeleteUnused              += m_playlistEventCatcher.DeleteUnused_Click;
                m_PlaylistContextMenu.Deleteplaylist            += m_playlistEventCatcher.DeleteCurrentPlaylist;
                m_PlaylistContextMenu.OfflineCopy               += m_playlistEventCatcher.OfflineCopy;
                m_PlaylistContextMenu.CopyMove                  += m_playlistEventCatcher.CopyMove;
                m_PlaylistContextMenu.RegenerateTCOutput        += m_PlaylistContextMenu_RegenerateTCOutput;
                m_PlaylistContextMenu.SearchClipsNotInPL        += m_PlaylistContextMenu_SearchClipsNotInPL; 
                m_PlaylistContextMenu.ShowHideVideoDisplay      += m_PlaylistContextMenu_ShowHideVideoDisplay; 
				m_PlaylistContextMenu.DefineAudioOutput         += m_playlistEventCatcher.DefAudioOutput_Click;
				tmiCut.Click += m_playlistEventCatcher.Cut_Click;
				tmiCopy.Click += m_playlistEventCatcher.Copy_Click;
				tmiPaste.Click += m_playlistEventCatcher.Paste_Click;
				// Grid drag, mouse-down, mouse-move and double-click go to the catcher. Selection,
				// column width and order, row painting, editing, data errors, scrolling and keys
				// are handled in this class.
				clipListDataGrid.DragOver       += m_playlistEventCatcher.clipListDataGrid_DragOver;
                clipListDataGrid.DragDrop       += m_playlistEventCatcher.clipListDataGrid_DragDrop;
                clipListDataGrid.MouseMove      += m_playlistEventCatcher.clipListDataGrid_MouseMove;
                clipListDataGrid.MouseDown      += m_playlistEventCatcher.clipListDataGrid_MouseDown;
                clipListDataGrid.CellDoubleClick += m_playlistEventCatcher.clipListDataGrid_CellDoubleClick;
                clipListDataGrid.SelectionChanged += clipListDataGrid_SelectionChanged;
                clipListDataGrid.ColumnWidthChanged += clipListDataGrid_ColumnWidthChanged;
                clipListDataGrid.ColumnDisplayIndexChanged += clipListDataGrid_ColumnDisplayIndexChanged;
                clipListDataGrid.RowPrePaint += clipListDataGrid_RowPrePaint;
                clipListDataGrid.RowPostPaint += clipListDataGrid_RowPostPaint;

                //LVE198
                clipListDataGrid.CellToolTipTextNeeded += m_playlistEventCatcher.clipListDataGrid_CellToolTipTextNeeded;
                // SVO52236
                clipListDataGrid.EditingControlShowing += clipListDataGrid_EditingControlShowing;
                clipListDataGrid.CellBeginEdit += clipListDataGrid_CellBeginEdit;
                // With a DataError handler attached, DataGridView does not show its default error
                // dialog when a cell value fails.
                clipListDataGrid.DataError += clipListDataGrid_DataError;
                clipListDataGrid.Scroll += clipListDataGrid_Scroll;
                clipListDataGrid.KeyDown += clipListDataGrid_KeyDown;

				// This flag is set only after all the grid handlers above have been attached. An
				// exception earlier in the try block leaves it unset here.
				m_EventGridAlreadyLinked = true;

                // The element context menu's Opening event goes to the catcher, so it can prepare
                // its items before the menu is shown.
                ElemPlContextMenu.Opening += m_playlistEventCatcher.ClipListMenuStrip_Opening;

				// The auxiliary clip list and the append zone each have both DragOver and DragDrop
				// routed to the catcher.
				lbAuxClip.DragOver              += m_playlistEventCatcher.Auxclip_DragOver;
                lbAuxClip.DragDrop              += m_playlistEventCatcher.Auxclip_DragDrop;
                lbAuxClip.DoubleClick           += m_playlistEventCatcher.Auxclip_DoubleClick;

                AppendZone.DragOver             += m_playlistEventCatcher.AppendZone_DragOver;
                AppendZone.DragDrop             += m_playlistEventCatcher.AppendZone_DragDrop;

				// The playlist name box and, further down, the LSM ID box each get KeyPress,
				// Enter, Leave and MouseUp handlers from this class.
				tbPlaylistName.KeyPress         +=new KeyPressEventHandler(tbPlaylistName_KeyPress);
				tbPlaylistName.Enter            +=new EventHandler(tbPlaylistName_Enter);
				tbPlaylistName.Leave            +=new EventHandler(tbPlaylistName_Leave);
				tbPlaylistName.MouseUp			+=new MouseEventHandler(tbPlaylistName_MouseUp);

                // Double-clicks on the end-cue and post-roll labels go to the catcher. Mouse moves
                // on these two labels and on the run-log label are handled here.
                tsslEndCue.DoubleClick          += m_playlistEventCatcher.EndCue_DoubleClick;
                tsslPostRoll.DoubleClick        += m_playlistEventCatcher.PostRoll_DoubleClick;
				tsslEndCue.MouseMove += tsslEndCue_MouseMove;
				tsslPostRoll.MouseMove += tsslPostRoll_MouseMove;
				tsslRunLog.MouseMove += tsslRunLog_MouseMove;

				tbLsmIDPL.KeyPress				+=new KeyPressEventHandler(tbLsmIDPL_KeyPress);
				tbLsmIDPL.Enter                 +=new EventHandler(tbLsmIDPL_Enter);
				tbLsmIDPL.Leave                 +=new EventHandler(tbLsmIDPL_Leave);
				tbLsmIDPL.MouseUp				+=new MouseEventHandler(tbLsmIDPL_MouseUp);
				// Inserting black and virtual clips, and the GotoTC events of both timecode boxes,
				// are routed to the catcher.
				tmiInsertBlackClip.Click        += m_playlistEventCatcher.tmiInsertBlackClip_Click;
                tmiInsertVirtualClip.Click		+= m_playlistEventCatcher.tmiInsertVirtualClip_Click;
                tcGoTo.GotoTC                   += m_playlistEventCatcher.tcGoTo_GotoTC;
                tcUntilNextTransition.GotoTC    += m_playlistEventCatcher.tcUntilNextTransition_GotoTC;

                // The end-cue and post-roll label menus prepare their items through the catcher
                // when they open.
                cmsEndCue.Opening += m_playlistEventCatcher.cmsEndCue_Opening;
                cmsPostRoll.Opening += m_playlistEventCatcher.cmsPostRoll_Opening;

                tsmiActivate.Click              += m_playlistEventCatcher.tsmiActivate_Click;
                tsmiDeactivate.Click            += m_playlistEventCatcher.tsmiDeactivate_Click;
                tsmiConfigure.Click             += m_playlistEventCatcher.tsmiConfigure_Click;

                tsmiActivatePostRoll.Click         += m_playlistEventCatcher.tsmiActivatePostRoll_Click;
                tsmiActivatePostRollNextTrans.Click += m_playlistEventCatcher.tsmiActivatePostRollNextTrans_Click;
                tsmiDeactivatePostRoll.Click       += m_playlistEventCatcher.tsmiDeactivatePostRoll_Click;
                tsmiCustmDuration.Click            += m_playlistEventCatcher.tsmiCustmDuration_Click;

				// The four post-roll duration items share one handler, tsmiPostRoll_Click.
				// Clicking the run-log label goes to the catcher's SetAsRunLog.
				tsmiPostRoll1s.Click += new EventHandler(tsmiPostRoll_Click);
				tsslRunLog.Click += m_playlistEventCatcher.SetAsRunLog;
				tsmiPostRoll5s.Click += new EventHandler(tsmiPostRoll_Click);
				tsmiPostRollChannelDur.Click += new EventHandler(tsmiPostRoll_Click);
				tsmiPostRollSettingDur.Click += new EventHandler(tsmiPostRoll_Click);

				// AllowDrop must be true for the view itself to raise DragOver and DragDrop.
				AllowDrop = true;
				DragOver += m_playlistEventCatcher.panelView_DragOver;
                DragDrop += m_playlistEventCatcher.panelView_DragDrop;

				//LVE83 : ChannelSelectionMenu creation
				m_ChannelSelectionMenu = new IpdContextMenu.ChannelSelection(this.components, this, m_controller.PlayerControler);
				m_ChannelSelectionMenu.Opening += m_ChannelSelectionMenu_Opening;

				btnChannelName.ContextMenuStrip = m_ChannelSelectionMenu;
                //SVO52236 : New Columns
				m_DefaultCheckedColumns.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_NAME"));
				m_DefaultCheckedColumns.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_STATUS"));
				m_DefaultCheckedColumns.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_DURATION"));
				m_DefaultCheckedColumns.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINPRIMARY"));
				m_DefaultCheckedColumns.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTPRIMARY"));

				// eMC-2965
				lockPanel.MouseMove += m_playlistEventCatcher.lockPanel_MouseMove;
				panelTransport.MouseMove += m_playlistEventCatcher.lockPanel_MouseMove;
				this.MouseMove += m_playlistEventCatcher.lockPanel_MouseMove;
				pnlTransportBar.MouseMove += m_playlistEventCatcher.lockPanel_MouseMove;
				pnlChannelLabel.MouseMove += m_playlistEventCatcher.lockPanel_MouseMove;

				// eMC-18157
				m_TimerOnAirFlash = new Timer();
				m_TimerOnAirFlash.Interval = 1000;
				m_TimerOnAirFlash.Tick += new EventHandler(m_TimerOnAirFlash_Tick);

				// The post-roll playing indicator starts hidden.
				postRollPlaying.Visible = false;

				// The view listens for video mode changes raised by the player controller held by
				// m_controller.
				m_controller.PlayerControler.VideoModeChanged += new VideoPanel.VideoPanel.HandlerVideoModeChanged(m_videoPanel_VideoModeChanged);

				tbLsmIDPL.Focus();
			}
            catch (Exception ex)
            {
                // The exception is logged under m_LogType and not rethrown, so the caller still
                // gets a control, possibly only partly set up.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
		}
	}
}
