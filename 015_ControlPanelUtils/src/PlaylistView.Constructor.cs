/*
 * Builds the playlist control: it creates its controller and event catcher, then connects grid,
 * menu, button and text-box events either to the catcher or to handlers in this class. It also
 * loads the user's settings for the transition effect, the row colors and the mode ID. The effect
 * combo box and the stored audio/video effect pair are converted with GetSelectedIndex (stored
 * pair to index) and GetSelectedEffect (index to pair). The recue button either preloads the
 * timeline of the matching program or passes the click to the catcher. All four methods catch and
 * log exceptions instead of rethrowing them.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using IpdContextMenu;
using IpdInterfaces;
using UserManager;
using IpdDataObject;
using StatusPollingII;
using ChannelManager;
using Settings;
using KeywordOperations;
using RenlaNix;

namespace ControlPanelUtils {
    public partial class PlaylistView : UserControl, PlaylistControler.IPlaylistView, IChildDesktop {

        public PlaylistView() {
            try {
                // The scroll timer gets its tick handler and a 2000 ms interval here, but it is
                // not started in this constructor.
                m_TimerScroll = new System.Windows.Forms.Timer();
                m_TimerScroll.Tick += new EventHandler(m_TimerScroll_Tick);
                m_TimerScroll.Interval = 2000;

                // create controler
                m_controller = new PlaylistControler.CPlaylistControler(this);
                m_playlistEventCatcher = new PlaylistControler.PlaylistEventCatcher(m_controller);

                // The designer controls only exist after InitializeComponent, so ChangeLanguage
                // and all the event wiring must come after it.
                InitializeComponent();
                ChangeLanguage();

                // This is a static event, so it holds a reference to this instance for as long as
                // the handler stays subscribed.
                PlaylistControler.PlaylistElemManager.LicencePlaylistStatusChanged += new PlaylistControler.PlaylistElemManager.LicencePlaylistStatusChangedHandler(PlaylistElemManager_LicencePlaylistStatusChanged);

                // The waiting icon fills the waitingIcon container and takes its background color
                // from the panel color.
                m_WaitingIcon.BackColor = IpdColors.PanelBackColor;
                m_WaitingIcon.Dock = DockStyle.Fill;
                m_WaitingIcon.DoubleClick += new EventHandler(m_WaitingIcon_DoubleClick);
                this.waitingIcon.Controls.Add(m_WaitingIcon);

                // Each playlist button gets four image indices from the 32x32 list, one each for
                // enabled, disabled, hover and checked. The empty TextButton leaves only the icon
                // showing.
                btnRecue.MyImageList = IpdImages.ipdImage.ImageList32x32;
                btnRecue.IndexImageEnable = (int)TORBETOR_IPD_ICONS.PLAYLIST_RECUE_ENABLE;
                btnRecue.IndexImageDisable = (int)TORBETOR_IPD_ICONS.PLAYLIST_RECUE_DISABLE;
                btnRecue.IndexImageMouseHover = (int)TORBETOR_IPD_ICONS.PLAYLIST_RECUE_MOUSEHOVER;
                btnRecue.IndexImageChecked = (int)TORBETOR_IPD_ICONS.PLAYLIST_RECUE_CHECK;
                btnRecue.TextButton = "";

                btnSkip.MyImageList = IpdImages.ipdImage.ImageList32x32;
                btnSkip.IndexImageEnable = (int)TORBETOR_IPD_ICONS.PLAYLIST_SKIP_ENABLE;
                btnSkip.IndexImageDisable = (int)TORBETOR_IPD_ICONS.PLAYLIST_SKIP_DISABLE;
                btnSkip.IndexImageMouseHover = (int)TORBETOR_IPD_ICONS.PLAYLIST_SKIP_MOUSEHOVER;
                btnSkip.IndexImageChecked = (int)TORBETOR_IPD_ICONS.PLAYLIST_SKIP_CHECK;
                btnSkip.TextButton = "";

                btnNext.MyImageList = IpdImages.ipdImage.ImageList32x32;
                btnNext.IndexImageEnable = (int)TORBETOR_IPD_ICONS.PLAYLIST_NEXT_ENABLE;
                btnNext.IndexImageDisable = (int)TORBETOR_IPD_ICONS.PLAYLIST_NEXT_DISABLE;
                btnNext.IndexImageMouseHover = (int)TORBETOR_IPD_ICONS.PLAYLIST_NEXT_MOUSEHOVER;
                btnNext.IndexImageChecked = (int)TORBETOR_IPD_ICONS.PLAYLIST_NEXT_CHECK;
                btnNext.TextButton = "";

                // Drag, mouse, double-click and tooltip events on the grid go to the event
                // catcher. Selection, key, column-layout, row-paint and data-error events are
                // handled in this class.
                clipListDataGrid.DragOver += new DragEventHandler(m_playlistEventCatcher.clipListDataGrid_DragOver);
                clipListDataGrid.DragDrop += new DragEventHandler(m_playlistEventCatcher.clipListDataGrid_DragDrop);
                clipListDataGrid.MouseMove += new MouseEventHandler(m_playlistEventCatcher.clipListDataGrid_MouseMove);
                clipListDataGrid.MouseDown += new MouseEventHandler(m_playlistEventCatcher.clipListDataGrid_MouseDown);
                clipListDataGrid.CellDoubleClick += new DataGridViewCellEventHandler(m_playlistEventCatcher.clipListDataGrid_CellDoubleClick);
                clipListDataGrid.SelectionChanged += new EventHandler(clipListDataGrid_SelectionChanged);
                clipListDataGrid.KeyDown += new KeyEventHandler(clipListDataGrid_KeyDown);
                clipListDataGrid.ColumnWidthChanged += new DataGridViewColumnEventHandler(clipListDataGrid_ColumnWidthChanged);
                clipListDataGrid.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(clipListDataGrid_ColumnDisplayIndexChanged);
                clipListDataGrid.RowPrePaint += new DataGridViewRowPrePaintEventHandler(clipListDataGrid_RowPrePaint);
                clipListDataGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(clipListDataGrid_RowPostPaint);

                clipListDataGrid.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(m_playlistEventCatcher.clipListDataGrid_CellToolTipTextNeeded);
                clipListDataGrid.DataError += new DataGridViewDataErrorEventHandler(clipListDataGrid_DataError);

                // This flag is set only after every grid subscription above has been made.
                m_EventGridAlreadyLinked = true;


                // Menu commands are split between the catcher and local handlers. Several items
                // share one catcher handler class but use different methods.
                menuStripPL.MenuActivate += new EventHandler(menuStripPL_MenuActivate);
                tmiDeletePL.Click += new EventHandler(m_playlistEventCatcher.DeleteCurrentPlaylist); // delete type playlist
                tmiDeletePLAndClips.Click += new EventHandler(m_playlistEventCatcher.DeletePlAndClips_Click); // delete type playlist
                tmiRemoveSelected.Click += new EventHandler(m_playlistEventCatcher.Delete_Click); // delete clips from playlist
                tmiCopyLong.Click += new EventHandler(tmiCopyLong_Click);
                tmiCopyShort.Click += new EventHandler(tmiCopyShort_Click);
                tmiPublish.Click += new EventHandler(m_playlistEventCatcher.Publish_Click);
                tmiSetDefaultPL.Click += new EventHandler(m_playlistEventCatcher.SetAsDefaultPL_Click);
                tmiProperties.Click += new EventHandler(m_playlistEventCatcher.Properties_Click);
                tmiExport.Click += new EventHandler(tmiExport_Click);
                tmiRenamePl.Click += new EventHandler(m_playlistEventCatcher.EditPlaylist_Click);
                tmiCopy.Click += new EventHandler(m_playlistEventCatcher.Copy_Click);
                tmiPaste.Click += new EventHandler(m_playlistEventCatcher.Paste_Click);
                tmiCut.Click += new EventHandler(m_playlistEventCatcher.Cut_Click);
                tmiNewPl.Click += new EventHandler(m_playlistEventCatcher.NewPl_Click);
                tmiRemoveAll.Click += new EventHandler(tmiRemoveAll_Click);
                tmiOrganize.Click += new EventHandler(tmiOrganize_Click);
                tmiDeleteUnused.Click += new EventHandler(m_playlistEventCatcher.DeleteUnused_Click);
                tmiOfflineCopy.Click += new EventHandler(m_playlistEventCatcher.OfflineCopy);
                tmiSearchClipsNotInPL.Click += new EventHandler(m_playlistEventCatcher.SearchClipsNotInPL);
                tmiCopyMove.Click += new EventHandler(m_playlistEventCatcher.CopyMove);
                tmiGenerageTCOUTPUT.Click += new EventHandler(tmiGenerageTCOUTPUT_Click);

                //----------real import to playlist
                tmiImport.Click += new EventHandler(tmiImport_Click);

                // Opening has two subscribers. They run in the order they were added, so the local
                // handler runs before the catcher's handler.
                clipListMenuStrip.Opening += new CancelEventHandler(clipListMenuStrip_Opening);
                clipListMenuStrip.Opening += new CancelEventHandler(m_playlistEventCatcher.ClipListMenuStrip_Opening);


                cbEffect.SelectedIndexChanged += new EventHandler(cbEffect_SelectedIndexChanged);
                tbEffectDuration.KeyPress += new KeyPressEventHandler(tbEffectDuration_KeyPress);
                tbEffectDuration.Enter += new EventHandler(tbEffectDuration_Enter);
                tbEffectDuration.Leave += new EventHandler(tbEffectDuration_Leave);


                // Drag-and-drop onto the control itself is handled by the catcher, separately from
                // drops onto the grid.
                this.DragOver += new DragEventHandler(m_playlistEventCatcher.panelView_DragOver);
                this.DragDrop += new DragEventHandler(m_playlistEventCatcher.panelView_DragDrop);


                // Recue goes to a local handler because of its timeline branch. Next and skip go
                // straight to the catcher.
                btnRecue.Click += new EventHandler(btnRecue_Click);
                btnNext.Click += new EventHandler(m_playlistEventCatcher.nextButton_Click);
                btnSkip.Click += new EventHandler(m_playlistEventCatcher.skipButton_Click);

                tbClipListName.KeyPress += new KeyPressEventHandler(tbClipListName_KeyPress);
                tbClipListName.Enter += new EventHandler(tbClipListName_Enter);
                tbClipListName.Leave += new EventHandler(tbClipListName_Leave);
                tbClipListName.MouseUp += new MouseEventHandler(tbClipListName_MouseUp);

                tbLsmIDPL.KeyPress += new KeyPressEventHandler(tbLsmIDPL_KeyPress);
                tbLsmIDPL.Enter += new EventHandler(tbLsmIDPL_Enter);
                tbLsmIDPL.Leave += new EventHandler(tbLsmIDPL_Leave);
                tbLsmIDPL.MouseUp += new MouseEventHandler(tbLsmIDPL_MouseUp);

                // The name box also sends KeyDown to the catcher, in addition to its local
                // KeyPress, Enter, Leave and MouseUp handlers.
                this.tbClipListName.KeyDown += new System.Windows.Forms.KeyEventHandler(m_playlistEventCatcher.connectedChannelLabel_KeyDown);
                // The width is set after InitializeComponent, so it replaces the designer value.
                this.Width = 490;

                // The order of these five entries defines indices 0 to 4, which GetSelectedIndex
                // and GetSelectedEffect depend on. Adding or reordering entries would break both
                // mappings.
                cbEffect.Items.AddRange(new object[]{JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_CUT_CUT"),
                                                     JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_CUT_MIX"),
                                                     JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_MIX"),
                                                     JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPELR"),
                                                     JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPERL")});
                // The flag is cleared while the index is set from stored settings and restored
                // afterwards, so this programmatic change is marked as not coming from the user.
                m_ChangeIndexCbEffectByUser = false;

                Settings.Effects effectsValue = new Settings.Effects();
                // The stored effect pair is read by ref into a freshly constructed Effects.
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_PANELEFFECTWIPE, ref effectsValue);

                // If the stored pair is Audio_Cross with a video effect that has no entry,
                // GetSelectedIndex returns -1, and SelectedIndex -1 leaves the combo box with no
                // selection.
                cbEffect.SelectedIndex = GetSelectedIndex((CIPRemoteConstants.AudioFX)effectsValue.m_AudioFx, (CIPRemoteConstants.VideoFX)effectsValue.m_VideoFX);

                // The duration box is given the current video format from status polling before
                // any text is set, and the same format is used to format the stored duration.
                byte videoFormat = (byte)StatusPollingClient.GetSDTIDate().VideoFormat;
                tbEffectDuration.VideoFormat = videoFormat;
                // With audio Cut_Off there is no transition, so the duration is shown as zero and
                // the box is disabled.
                if (effectsValue.m_AudioFx == (int)CIPRemoteConstants.AudioFX.Cut_Off) {
                    tbEffectDuration.Text = "00s00";
                    tbEffectDuration.Enabled = false;
                } else {
                    // The stored effect time is converted with ToIRQ and then formatted as
                    // field-transition text for the current video format.
                    TimeCode timeCode = new TimeCode();
                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_PANELEFFECTTIME, ref timeCode);
                    tbEffectDuration.Text = TimeCode.TransformFieldTransitionToString((int)timeCode.ToIRQ(), videoFormat);
                    // The box is enabled only when effects are enabled, the licensed playlist is
                    // active, a current playlist exists and the user has the edit-duration right
                    // on that playlist's ID. Otherwise Enabled keeps its designer value.
                    if (m_EffectEnable &&
                        PlaylistControler.PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated &&
                        (m_CurrentPlaylist != null)) {
                        if (CUserManager.UserManager.CanI(PLAYLIST.PLAYLIST_FCT_EDIT_DURATION_FX, new int[] { m_CurrentPlaylist.ID.Value })) {
                            tbEffectDuration.Enabled = true;
                        }
                    }
                }
                m_ChangeIndexCbEffectByUser = true;

                // The highlight tracker is bound to the grid after the grid's events are wired.
                m_ClipListHightLightTracker = new LorviDor.HightLightTracker(clipListDataGrid);

                tbEffectDuration.SelectAllOnEnter = true;

                // The playlist settings supply the first values for the on-air and cued colors.
                // The user-setting reads below pass these same fields by ref, so they can replace
                // those values.
                m_PlSetting = new PlayListSettings.CSettings();
                m_PlayingColor = m_PlSetting.OnairColorBackGround;
                m_PlayingForeColor = m_PlSetting.OnairColorForeGround;
                m_CuedColor = m_PlSetting.CuedColorBackGround;
                m_CuedForeColor = m_PlSetting.CuedColorForeGround;

                // Each read fills its field by ref, including m_ModeIDSetting, which is not a
                // color.
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_PANELCOLORSOURCEONAIR, ref m_PlayingOnAirColor);
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_PANELCOLORPLAYLISTONAIR, ref m_PlayingColor);
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_PANELCOLORPLAYLISTCUED, ref m_CuedColor);
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_PANELCOLORSOURCEONLINE, ref m_OnlineColor);
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_PANELCOLORSOURCEMISSING, ref m_MissingColor);
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_PANELCOLORSOURCEONAIRTEXT, ref m_PlayingOnAirForeColor);
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_PANELCOLOR_PLOnAirFORE, ref m_PlayingForeColor);
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_PANELCOLOR_PLCuedFORE, ref m_CuedForeColor);
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_PANELCOLORSOURCEONLINETEXT, ref m_OnlineForeColor);
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_PANELCOLORSOURCEMISSINGTEXT, ref m_MissingForeColor);
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ST_MODEID, ref m_ModeIDSetting);

                // These five columns form the default set of checked columns: name, status,
                // duration, and primary video TC in and out.
                m_DefaultCheckedColumns.Add(m_DataColumn_name);// name
                m_DefaultCheckedColumns.Add(m_DataColumn_status);// status
                m_DefaultCheckedColumns.Add(m_DataColumn_duration);// duration
                m_DefaultCheckedColumns.Add(m_DataColumn_videoTcINPrimary);// In
                m_DefaultCheckedColumns.Add(m_DataColumn_videoTcOUTPrimary);// Out

                // The Send To menu works on playlist elements. It offers only bin targets, not
                // playlist or archive targets, and only normal targets.
                m_SentoMenu = new SendTo(tmiSendTo, m_IPClipManager, CIPRemoteConstants.GridElementType.GridElementType_Playlist);
                m_SentoMenu.CurrentType = CIPRemoteConstants.GridElementType.GridElementType_Playlist;
                m_SentoMenu.ParentControl = this;
                m_SentoMenu.DisplaySendToBin = true;
                m_SentoMenu.DisplaySendToPL = false;
                m_SentoMenu.DisplaySendToArchive = false;
                m_SentoMenu.OnlyShowNormalTarget = true;
                // The flatten and nearline-backup menus share the same clip manager and playlist
                // element type as Send To.
                m_FlattenToXT = new CopyByGigE(tmiFlattenToXT, m_IPClipManager, CIPRemoteConstants.GridElementType.GridElementType_Playlist);
                m_bckNearline = new BckNearline(tmiBackupToNrl, m_IPClipManager, CIPRemoteConstants.GridElementType.GridElementType_Playlist);

                menuToolStripMenuItem.BackColor = Color.Gray;
                menuToolStripMenuItem.ForeColor = Color.White;
            } catch (Exception lEx) {
                // An exception anywhere above skips all the remaining steps, so the control can be
                // left only partly wired and configured.
                Log.CLog.Log.AddException(m_LogType, lEx);
            }
        }

        /// <summary>
        /// Converts a stored audio/video effect pair into a combo index. For example, Cut_Off gives
        /// 0, Cut_Smooth gives 1 whatever the video effect is, and Audio_Cross with Mix gives 2.
        /// Audio values that have no case also give 0. Audio_Cross with a video effect outside Cut,
        /// Mix, LeftToRight and RightToLeft keeps the initial -1.
        /// </summary>
        private int GetSelectedIndex(CIPRemoteConstants.AudioFX _audioEffect, CIPRemoteConstants.VideoFX _videoEffect) {
            int lResult = -1;
            try {
                switch (_audioEffect) {
                    case CIPRemoteConstants.AudioFX.Cut_Off:
                        lResult = 0;
                        break;
                    case CIPRemoteConstants.AudioFX.Audio_Cross:
                        // With Audio_Cross, the video effect picks the entry: Cut gives 1, Mix 2,
                        // LeftToRight 3 and RightToLeft 4.
                        if (_videoEffect == CIPRemoteConstants.VideoFX.Cut) {
                            lResult = 1;
                        } else if (_videoEffect == CIPRemoteConstants.VideoFX.Mix) {
                            lResult = 2;
                        } else if (_videoEffect == CIPRemoteConstants.VideoFX.LeftToRight) {
                            lResult = 3;
                        } else if (_videoEffect == CIPRemoteConstants.VideoFX.RightToLeft) {
                            lResult = 4;
                        }
                        break;
                    // Cut_Smooth and the Audio_Cross/Cut pair both map to index 1, while
                    // GetSelectedEffect turns index 1 back into Cut_Smooth with Cut.
                    case CIPRemoteConstants.AudioFX.Cut_Smooth:
                        lResult = 1;
                        break;
                    default:
                        lResult = 0;
                        break;
                }
            } catch (Exception lEx) {
                Log.CLog.Log.AddException(m_LogType, lEx);
            }
            // The result is -1 only for an unmatched Audio_Cross video effect, or if an exception
            // was caught before the switch assigned a value.
            return lResult;
        }

        /// <summary>
        /// Converts a combo index into an audio/video effect pair, the reverse of GetSelectedIndex.
        /// For example, index 3 gives Audio_Cross with LeftToRight. An index outside 0 to 4, such
        /// as -1 for no selection, returns a default-constructed Effects with neither field set
        /// here.
        /// </summary>
        private Effects GetSelectedEffect(int _cbIndex) {
            Effects lResult = new Effects();
            try {
                // Index 0 means no audio transition with a video cut, and index 1 means a smooth
                // audio cut with a video cut.
                if (_cbIndex == 0) {
                    lResult.m_AudioFx = (int)CIPRemoteConstants.AudioFX.Cut_Off;
                    lResult.m_VideoFX = (int)CIPRemoteConstants.VideoFX.Cut;
                } else if (_cbIndex == 1) {
                    lResult.m_AudioFx = (int)CIPRemoteConstants.AudioFX.Cut_Smooth;
                    lResult.m_VideoFX = (int)CIPRemoteConstants.VideoFX.Cut;
                } else if (_cbIndex == 2) {
                    lResult.m_AudioFx = (int)CIPRemoteConstants.AudioFX.Audio_Cross;
                    lResult.m_VideoFX = (int)CIPRemoteConstants.VideoFX.Mix;
                } else if (_cbIndex == 3) {
                    lResult.m_AudioFx = (int)CIPRemoteConstants.AudioFX.Audio_Cross;
                    lResult.m_VideoFX = (int)CIPRemoteConstants.VideoFX.LeftToRight;
                } else if (_cbIndex == 4) {
                    lResult.m_AudioFx = (int)CIPRemoteConstants.AudioFX.Audio_Cross;
                    lResult.m_VideoFX = (int)CIPRemoteConstants.VideoFX.RightToLeft;
                }
            } catch (Exception lEx) {
                Log.CLog.Log.AddException(m_LogType, lEx);
            }
            return lResult;
        }

        /// <summary>
        /// In timeline mode, recue searches the timeline info for the program whose number matches
        /// the current channel index and preloads that program's timeline. In any other case,
        /// including a missing controller or player controller, the click goes to the catcher's
        /// recue handler.
        /// </summary>
        private void btnRecue_Click(object sender, EventArgs e) {
            try {
                if ((m_controller != null) && (m_controller.PlayerControler != null) && m_controller.PlayerControler.IsTimeline) {
                    // The timeline info is fetched from status polling for the player's machine
                    // every time the button is clicked.
                    InfoTimeLine infoTimeLine = StatusPollingClient.GetInfoTimeLine(m_controller.PlayerControler.MachineID);
                    // When the program list is null, nothing is preloaded and the catcher is not
                    // called either.
                    if (infoTimeLine.Pgms != null) {
                        foreach (InfoPgm infoPgm in infoTimeLine.Pgms) {
                            // The program number is cast to byte before it is compared with the
                            // channel index, and the loop stops at the first match. If no program
                            // matches, nothing happens.
                            if ((byte)infoPgm.NumPgm == m_controller.PlayerControler.CurrentChannelInfo.ChannelIndex) {
                                // The timeline number comes from the matched program. The other
                                // arguments are fixed literals passed unchanged on every recue.
                                m_controller.PlayerControler.PreloadTimeLine(infoPgm.NumTL.Value, 0, 0, 0, 0, 0, 0, 600, 600, 0, false);
                                break;
                            }
                        }
                    }
                } else {
                    m_playlistEventCatcher.recueButton_Click(sender, e);
                }
            } catch (Exception ex) {
                // A failed status query or preload is logged, and the click does nothing further.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

    }
}
