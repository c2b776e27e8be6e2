/*
 * A WinForms control for marking IN and OUT timecodes on the current player, showing the clip
 * duration and limits, and saving, updating or appending a clip. Player events reach it through
 * public callbacks such as MemoryTCInChanged, TCInChanged, PlayerStateChanged and ClipIDChanged.
 * Each callback refreshes the timecode boxes and then recomputes which buttons are enabled through
 * CheckCueAndClearButtons, SetDuration, CheckIfClipIsInUpdateMode and CheckUpdateButtonState.
 * Button clicks go to the CVdrEventCatcher, which is wired when the VdrEventCatcher property is
 * set. playerContainer must be assigned before player events arrive, because most handlers
 * dereference it. Most methods catch every exception and log it through CLog instead of rethrowing
 * it.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RenlaNix;
using LorviDor;
using TimeCodeEdit = LorviDor.TimeCodeEdit;
using IpdDataObject;
using PlayerControler;
using System.Data;
using UserManager;
using System.Drawing.Printing;
using Log;


namespace ControlPanelUtils
{
	/// <summary>
	/// Barre de création de clip.
	/// </summary>
	public class ClipCreationBar : System.Windows.Forms.UserControl
	{
        #region "------------------- Membres -------------------"
        
        // Log constant
        private int m_LogType = 58;

        // Evulation du droit de nouveau clip
        private bool m_CanUserMakeClip;

        // The VdrEventCatcher used
        private CVdrEventCatcher m_VdrEventCatcher;
        
        // Information of the current clip loaded if it exist
        private IDLSMEx m_CurrentClip = new IDLSMEx();

        // Is the current replayer train  represnting an elempls with random out point
        bool m_IsElemPlTrain = false;

        // Is a clip information update in progress
        bool m_ClipInformationUpdateInProgress = false;

        // Is a clip borne update in progress
        bool m_ClipBorneUpdateInProgress = false;

        // Is a clip user fields update in progress
        bool m_ClipUserFieldsUpdateInProgress = false;

        /// <summary>
        /// The clip's own IN bound as last reported by TCInChanged, which is separate from the
        /// memory IN shown in TCInBox. CheckIfClipIsInUpdateMode compares the two to detect an
        /// edited boundary.
        /// </summary>
        TimeCode m_ClipTcIn = new TimeCode();

        /// <summary>
        /// The clip's own OUT bound as last reported by TCOutChanged. CheckIfClipIsInUpdateMode
        /// compares it against the OUT box.
        /// </summary>
        TimeCode m_ClipTcOut = new TimeCode();

        /// <summary>
        /// Assigned only through the playerContainer setter. Many handlers reach PlayerControler
        /// and CurrentAssetItem through it without a null test, so calls made before assignment
        /// throw and end up in the log.
        /// </summary>
        private IPlayerContainer m_PlayerContainer;

        //The clip list control
        private ClipList m_ClipList;

        //La tool tip structure
        private ToolTip m_tooltip = new System.Windows.Forms.ToolTip();

        private int m_Mode = 0;

        private Label lblLastClipCreated;
        private Label lblLimitOut;
        private Label lblLimitIn;
        private Label label11;
        private IpdButton btnClearOUT;
        private IpdButton btnClearIN;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The Enabled state of this button is the outcome of CheckUpdateButtonState. It is copied
        /// to PlayerControler.AnUpdateInViewIsActive and is also what the
        /// ClipInformationUpdateInProgress and ClipBorneUpdateInProgress getters return.
        /// </summary>
        public IpdButton btnUpdate;
        private IpdButton btnNewClip;
        public IpdButton btnOUT;
        public IpdButton btnIN;
        public IpdButton btnCueIN;
        private IpdButton btnCueOUT;
        /// <summary>
        /// A null PrimaryTc value in this box means no IN is marked. That test drives the cue and
        /// clear buttons, the duration, the new-clip button and the append button.
        /// </summary>
        public TimeCodeEdit.IpdTimeCode TCInBox;
        /// <summary>
        /// A null PrimaryTc value means no OUT is marked, and it is used the same way as for
        /// TCInBox.
        /// </summary>
        public TimeCodeEdit.IpdTimeCode TCOutBox;
        private TimeCodeEdit.IpdTimeCode TCDurationBox;
        /// <summary>
        /// A read-only combo whose drop-down hosts m_ClipList. The combo's own text box shows only
        /// the latest clip.
        /// </summary>
        private IpdParametrizedComboBox cbLastestCreatedClips;
        public IpdButton btnAppendClip;

        #endregion

        #region "------------------- Constructors / Destructors -------------------"

        /// <summary>
		/// Constructeur
		/// </summary>
		public ClipCreationBar()
		{
            // InitializeComponent must run before everything below, because each following line
            // touches controls that it creates.
            try
            {
                //
                // Requis pour la prise en charge du Concepteur Windows Forms
                //
                InitializeComponent();

                // On crée la liste des derniers clips créés
                m_ClipList = new ClipList();
                // Picking an entry in the latest-clips list loads that clip into the player.
                // Dragging entries forwards their IDs to the player for drag-and-drop.
                m_ClipList.ClipSelected += new ClipList.ClipSelectedHandler(m_ClipList_ClipSelected);  
                m_ClipList.ClipDD += new ClipList.ClipDDHandler(m_ClipList_ClipDD);          
                // The ClipList becomes the drop-down content of the combo, replacing the null set
                // by the designer.
                this.cbLastestCreatedClips.userControl = m_ClipList;
                
                // Définition des bouttons                
                this.btnCueIN.MyImageList = IpdImages.ipdImage.ImageList16x16;
                // The cue buttons take their icons from the shared 16x16 image list, overriding
                // the designer's settings. Each index is a position in that list.
                this.btnCueIN.IndexImageEnable = 65;
                this.btnCueIN.IndexImageDisable = 64;
                this.btnCueIN.IndexImageMouseHover = -1;
                this.btnCueIN.IndexImageChecked = 63;

                this.btnCueOUT.MyImageList = IpdImages.ipdImage.ImageList16x16;
                this.btnCueOUT.IndexImageEnable = 69;
                this.btnCueOUT.IndexImageDisable = 68;
                this.btnCueOUT.IndexImageMouseHover = -1;
                this.btnCueOUT.IndexImageChecked = 67;

                // The clear IN and clear OUT buttons use identical indices, so they look the same.
                this.btnClearIN.MyImageList = IpdImages.ipdImage.ImageList16x16;
                this.btnClearIN.IndexImageEnable = 61;
                this.btnClearIN.IndexImageDisable = 60;
                this.btnClearIN.IndexImageMouseHover = 62;
                this.btnClearIN.IndexImageChecked = 59;

                this.btnClearOUT.MyImageList = IpdImages.ipdImage.ImageList16x16;
                this.btnClearOUT.IndexImageEnable = 61;
                this.btnClearOUT.IndexImageDisable = 60;
                this.btnClearOUT.IndexImageMouseHover = 62;
                this.btnClearOUT.IndexImageChecked = 59;


                // Germanisation
                ChangeLanguage();
            }
            catch (Exception e)
            {
                // Any failure during construction is logged and swallowed, so the caller still
                // receives a control that may be only partly initialised.
                CLog.Log.AddException(m_LogType, e);
            }
		}

        /// <summary>
        /// This overload chains to the default constructor, so all of the setup above has already
        /// run before the mode is stored.
        /// </summary>
        public ClipCreationBar(int _mode)
            : this()
        {
            try
            {
                this.m_Mode = _mode;

                ChangeLanguage();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region "------------------- Modifiers -------------------"

        /// <summary>
        /// Reads every tooltip and caption from the resource manager by key. Calling it again
        /// resets btnUpdate to the plain update caption, even if ClipIDChanged had switched it to
        /// the playlist-element caption.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                m_tooltip.SetToolTip(this.TCInBox, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_TCINBOX"));
                m_tooltip.SetToolTip(this.TCOutBox, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_TCOUTBOX"));
                m_tooltip.SetToolTip(this.btnCueIN, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_CUEIN"));
                m_tooltip.SetToolTip(this.btnCueOUT, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_CUEOUT"));
                m_tooltip.SetToolTip(this.btnClearIN, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_CLEARIN"));
                m_tooltip.SetToolTip(this.btnClearOUT, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_CLEAROUT"));
                m_tooltip.SetToolTip(this.lblLimitIn, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_SOM"));
                m_tooltip.SetToolTip(this.lblLimitOut, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_EOM"));
                m_tooltip.SetToolTip(this.cbLastestCreatedClips, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_LASTCLIP"));
                // The caption of the latest-clips label reuses the same resource key as the
                // combo's tooltip.
                this.lblLastClipCreated.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_LASTCLIP");
                m_tooltip.SetToolTip(this.TCDurationBox, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_DURATIONTIP"));
                this.label11.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_DURATION");

                m_tooltip.SetToolTip(this.btnUpdate, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_UPDATETIP"));
                this.btnUpdate.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_UPDATE");
                m_tooltip.SetToolTip(this.btnNewClip, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_SAVETIP"));
                this.btnNewClip.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_SAVE");
                m_tooltip.SetToolTip(this.btnOUT, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_MARKOUT"));
                this.btnOUT.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_MARKOUT");
                m_tooltip.SetToolTip(this.btnIN, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_MARKIN"));
                this.btnIN.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_MARKIN");
                m_tooltip.SetToolTip(this.btnAppendClip, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_APPENDTIP"));
                this.btnAppendClip.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_APPEND");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Link of the events of this controler with the ones of the VdrEventCatcher
        /// </summary>
        private void LinkEvents()
        {
            // Each call adds one more subscription per event, because delegates are not
            // de-duplicated. Calling it twice for the same catcher would make each click run its
            // handler twice. The VdrEventCatcher setter calls it once per non-null assignment.
            try
            {
                // Cux
                this.btnIN.Click += new EventHandler(this.m_VdrEventCatcher.IN_Click);
                // After these subscriptions, the mark, clear and cue buttons act only through the
                // catcher. This control never sets the timecodes itself; it waits for the
                // Memory*Changed callbacks.
                this.btnOUT.Click += new EventHandler(this.m_VdrEventCatcher.OUT_Click);
                this.btnClearIN.Click += new EventHandler(this.m_VdrEventCatcher.ClearIN_Click);
                this.btnClearOUT.Click += new EventHandler(this.m_VdrEventCatcher.ClearOUT_Click);
                this.btnCueIN.Click += new EventHandler(this.m_VdrEventCatcher.CueIN_Click);
                this.btnCueOUT.Click += new EventHandler(this.m_VdrEventCatcher.CueOUT_Click);

                // New clip
                this.btnNewClip.Click += new EventHandler(this.m_VdrEventCatcher.NewClip_Click);

                // Update clip
                this.btnUpdate.Click += new EventHandler(this.m_VdrEventCatcher.Update_Click);

                // TC
                this.TCInBox.GotoTC += new TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.m_VdrEventCatcher.TCInBox_GotoTC);
                // Validating a typed timecode (GotoTC) or leaving the box (LeaveTC) is reported to
                // the catcher. The designer also wires these events to GotoTC_LeaveControl and
                // LeaveTC_LeaveControl, so both handlers run.
                this.TCInBox.LeaveTC += new TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.m_VdrEventCatcher.TCInBox_LeaveTC);
                this.TCOutBox.GotoTC += new TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.m_VdrEventCatcher.TCOutBox_GotoTC);
                this.TCOutBox.LeaveTC += new TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.m_VdrEventCatcher.TCOutBox_LeaveTC);

                // Mouse
                this.MouseMove += new MouseEventHandler(this.m_VdrEventCatcher.VDR_MouseMove);

                //Append clip
                this.btnAppendClip.Click += new EventHandler(this.m_VdrEventCatcher.AppendToPlaylist);

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// On a timeline player, this finds the timeline bound to the current channel and preloads
        /// it instead of cueing to the IN point. Any other player falls back to the catcher's
        /// CueIN_Click.
        /// </summary>
        private void btnCueIN_Click(object sender, EventArgs e)
        {
            try
            {                
                // Each link of the chain is tested for null here, unlike most other handlers in
                // this class.
                if (m_PlayerContainer != null && m_PlayerContainer.PlayerControler != null && m_PlayerContainer.PlayerControler.IsTimeline)
                {                   
                    // Fetches the current timeline status for this player's machine from the
                    // status polling client.
                    InfoTimeLine _tl = StatusPollingII.StatusPollingClient.GetInfoTimeLine(m_PlayerContainer.PlayerControler.MachineID);

                    // A null program list means there is nothing to preload, and the click does
                    // nothing.
                    if (_tl.Pgms != null)
                    {
                        foreach (InfoPgm _pg in _tl.Pgms)
                        {
                            // A program matches when its number, cast to byte, equals the channel
                            // index. The break means only the first match is used; if no program
                            // matches, nothing happens.
                            if ( (byte)_pg.NumPgm == m_PlayerContainer.PlayerControler.CurrentChannelInfo.ChannelIndex)
                            {
                                // NumTL is unwrapped through DataPrimitif<byte> to get the
                                // timeline number. The remaining literal arguments are passed to
                                // PreloadTimeLine unchanged.
                                m_PlayerContainer.PlayerControler.PreloadTimeLine(((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>)_pg.NumTL).Value, 0, 0, 0, 0, 0, 0, 600, 600, 0, false);
                                break;
                            }
                        }
                        
                    }
                }
                else
                {
                    // Non-timeline players get the standard cue-to-IN behaviour from the catcher.
                    m_VdrEventCatcher.CueIN_Click(sender, e);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Unlink of the events of this controler with the ones of the VdrEventCatcher
        /// </summary>
        private void UnLinkEvents()
        {
            // Mirrors LinkEvents. Removing a delegate built from the same target and method
            // removes one matching subscription, because delegate equality compares target and
            // method. It is called from Dispose.
            try
            {
                // Cux
                this.btnIN.Click -= new EventHandler(this.m_VdrEventCatcher.IN_Click);
                this.btnOUT.Click -= new EventHandler(this.m_VdrEventCatcher.OUT_Click);
                this.btnClearIN.Click -= new EventHandler(this.m_VdrEventCatcher.ClearIN_Click);
                this.btnClearOUT.Click -= new EventHandler(this.m_VdrEventCatcher.ClearOUT_Click);
                this.btnCueIN.Click -= new EventHandler(this.m_VdrEventCatcher.CueIN_Click);
                this.btnCueOUT.Click -= new EventHandler(this.m_VdrEventCatcher.CueOUT_Click);

                // New clip
                this.btnNewClip.Click -= new EventHandler(this.m_VdrEventCatcher.NewClip_Click);

                // Update clip
                this.btnUpdate.Click -= new EventHandler(this.m_VdrEventCatcher.Update_Click);

                // TC
                this.TCInBox.GotoTC -= new TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.m_VdrEventCatcher.TCInBox_GotoTC);
                this.TCInBox.LeaveTC -= new TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.m_VdrEventCatcher.TCInBox_LeaveTC);
                this.TCOutBox.GotoTC -= new TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.m_VdrEventCatcher.TCOutBox_GotoTC);
                this.TCOutBox.LeaveTC -= new TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.m_VdrEventCatcher.TCOutBox_LeaveTC);

                // Mouse
                this.MouseMove -= new MouseEventHandler(this.m_VdrEventCatcher.VDR_MouseMove);
            }
            catch (Exception _e)
            {
                // If m_VdrEventCatcher is null, building the delegates throws. The exception is
                // logged here and the caller continues.
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Called on PlayerController event when TCMemory In changes
        /// </summary>
        public void MemoryTCInChanged(TimeCode _Value, byte _VideoFormat)
        {
            // Shows the new memory IN first, because the three refresh calls read the box values.
            // CheckCueAndClearButtons and SetDuration then recompute, and
            // CheckIfClipIsInUpdateMode compares the box with the stored clip IN.
            try
            {
                this.TCInBox.SetValue(_Value);

                CheckCueAndClearButtons();
                SetDuration();
                CheckIfClipIsInUpdateMode();

                // The append button is considered only when the user has a default playlist with a
                // positive ID. Otherwise it is disabled.
                if (UserManager.CUserManager.UserManager.DefaultPlayList != null
                        && !UserManager.CUserManager.UserManager.DefaultPlayList.PlaylistID.IsNull
                            && UserManager.CUserManager.UserManager.DefaultPlayList.PlaylistID.Value > 0)
                {
                    // Si l'IN ou l'out est null, on grise le boutton append
                    if (_Value.IsNull)
                    {
                        // The IN was cleared. Append is disabled if an OUT remains, and enabled if
                        // both are empty. For example, clearing IN while OUT holds a value
                        // disables it, while clearing IN with OUT already empty enables it.
                        if (!this.TCOutBox.Value.PrimaryTc.Value.IsNull)
                        {
                            this.btnAppendClip.Enabled = false;
                        }
                        else
                            this.btnAppendClip.Enabled = true;
                    }
                    else
                    {
                        // With a valid IN, append is enabled whether or not an OUT is set.
                        this.btnAppendClip.Enabled = true;
                    }

                }
                else
                {
                    this.btnAppendClip.Enabled = false;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Called on PlayerController event when TCMemory Out changes
        /// </summary>
        public void MemoryTCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
            // Before the OUT is displayed, it may be rewritten: given a date or emptied.
            try
            {
                // Sur un asset hors playlist dont seul l'in de protection est initialisé,
                // on complète la date de l'out ou on le vide s'il est à zéro
                if (m_PlayerContainer.PlayerControler != null && m_PlayerContainer.PlayerControler.CurrentAssetItem != null)
                {
                    // The rewrite applies only when the player has an asset but no playlist
                    // element (element ID of zero or less). The asset must also have a protection
                    // IN but no protection OUT.
                    if( m_PlayerContainer.PlayerControler.CurrentElemPlaylistID <= 0 )
                    {
                        if (!m_PlayerContainer.PlayerControler.CurrentAssetItem.ProtectIn.IsNull 
                            && m_PlayerContainer.PlayerControler.CurrentAssetItem.ProtectOut.IsNull)
                        {
                            // An OUT whose year equals this DateTime's year carries only a time
                            // and no real date. Such values are completed or dropped below.
                            DateTime _dt = new DateTime(1970, 1, 1);
                            if (_Value.Year == _dt.Year)
                            {
                                // A non-zero time keeps its hours, minutes, seconds and frames and
                                // takes the day of the asset's IN. For example, 10:00:05:00 on an
                                // asset whose IN falls on day D becomes 10:00:05:00 on day D.
                                if (_Value.Hour != 0 || _Value.Minute != 0 || _Value.Second != 0 || _Value.Frame != 0)
                                {
                                    // The source of the day follows the asset's primary timecode
                                    // type. A user-timecode asset uses the user TC IN; any other
                                    // type uses the time-of-day TC IN.
                                    if (m_PlayerContainer.PlayerControler.CurrentAssetItem.PrimaryTypeTCSource.Value == CIPRemoteConstants.TC_PRIMARY.PRIMARY_TYPE_TC_USER)
                                    {
                                        _dt = new DateTime(m_PlayerContainer.PlayerControler.CurrentAssetItem.AssetItemUserTCIn.Value.Year, m_PlayerContainer.PlayerControler.CurrentAssetItem.AssetItemUserTCIn.Value.Month, m_PlayerContainer.PlayerControler.CurrentAssetItem.AssetItemUserTCIn.Value.Day);
                                    }
                                    else
                                    {
                                        _dt = new DateTime(m_PlayerContainer.PlayerControler.CurrentAssetItem.AssetItemTodTCIn.Value.Year, m_PlayerContainer.PlayerControler.CurrentAssetItem.AssetItemTodTCIn.Value.Month, m_PlayerContainer.PlayerControler.CurrentAssetItem.AssetItemTodTCIn.Value.Day);
                                    }

                                    _Value.SetDate((uint)_dt.Year, (uint)_dt.Month, (uint)_dt.Day);
                                }
                                else if (_Value.Year == _dt.Year && _Value.Hour == 0 && _Value.Minute == 0 && _Value.Second == 0 && _Value.Frame == 0)
                                {
                                    // A time of exactly 00:00:00:00 in that placeholder year
                                    // counts as no OUT, so the box is cleared instead.
                                    _Value = TimeCode.Empty;
                                }
                            }
                        }
                    }
                }

                // From here the order matches MemoryTCInChanged: show the value, then refresh the
                // cue and clear buttons, the duration and the update mode.
                this.TCOutBox.SetValue(_Value);

                CheckCueAndClearButtons();
                SetDuration();
                CheckIfClipIsInUpdateMode();

                // This mirrors the IN case. Without a default playlist, append is left untouched
                // here, whereas MemoryTCInChanged disables it.
                if (UserManager.CUserManager.UserManager.DefaultPlayList != null
                        && !UserManager.CUserManager.UserManager.DefaultPlayList.PlaylistID.IsNull
                            && UserManager.CUserManager.UserManager.DefaultPlayList.PlaylistID.Value > 0)
                {
                        // Si l'IN ou l'out est null, on grise le boutton append
                        if (!_Value.IsNull)
                        {
                            // A new OUT with an empty IN disables append, and an OUT with an IN
                            // enables it. Clearing the OUT enables it.
                            if (this.TCInBox.Value.PrimaryTc.Value.IsNull)
                            {
                                this.btnAppendClip.Enabled = false;
                            }
                            else
                                this.btnAppendClip.Enabled = true;
                        }
                        else
                        {
                            this.btnAppendClip.Enabled = true;
                        }
                }                
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Called on PlayerController event when TCIn changes
        /// </summary>
        public void TCInChanged(TimeCode _Value, byte _VideoFormat)
        {
            // Stores the clip's stored IN, not the memory mark, then re-evaluates whether the
            // marks differ from it and whether Update should be enabled.
            try
            {
                this.m_ClipTcIn = _Value;

                CheckIfClipIsInUpdateMode();

                CheckUpdateButtonState();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Called on PlayerController event when TCOut changes
        /// </summary>
        public void TCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                // The same as TCInChanged, for the stored OUT.
                this.m_ClipTcOut = _Value;

                CheckIfClipIsInUpdateMode();

                CheckUpdateButtonState();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Called on PlayerController event when LimitIn changes
        /// </summary>
        public void LimitInChanged(TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                // The limit is shown only as text and has no effect on any button state.
                this.lblLimitIn.Text = _Value.ToString();               
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Called on PlayerController event when LimitOut changes
        /// </summary>
        public void LimitOutChanged(TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                // The OUT limit is also display-only.
                this.lblLimitOut.Text = _Value.ToString();                
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Updates display of duration
        /// </summary>
        private void SetDuration()
        {
            try
            {
                // The '@' prefix is only a verbatim identifier and refers to the same field. A
                // duration is computed only when both marks are set. Otherwise the box shows an
                // empty TimeCode, which is what it shows right after a single mark.
                if (!@TCInBox.Value.PrimaryTc.Value.IsNull && !@TCOutBox.Value.PrimaryTc.Value.IsNull)
                {
                    TCDurationBox.SetValue(TimeCode.GetDuration(@TCInBox.Value.PrimaryTc.Value, @TCOutBox.Value.PrimaryTc.Value));
                }
                else
                {
                    TCDurationBox.SetValue(new TimeCode());
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Called on PlayerController event when videoFormat changes
        /// </summary>
        public void VideoFormatChanged(byte _VideoFormat)
        {
        }

        /// <summary>
        /// Called on PlayerController event when player state to change
        /// </summary>
        public void PlayerStateChanged(enumStatePlayer _State, InfoPlayer _InfoPlayer)
        {
            try
            {
                // The enabled state of controls is adjusted per player state. States without a
                // case leave every control unchanged.
                switch (_State)
                {
                    // READY clears the boundary-update flag. Its setter runs
                    // CheckUpdateButtonState, so Update may turn off. Marking is re-enabled.
                    case enumStatePlayer.STATE_PLAYER_READY:
                        // On met a jour l'etat des boutons
                        this.ClipBorneUpdateInProgress = false;
                        this.btnIN.Enabled = true;
                        this.btnOUT.Enabled = true;
                        this.TCInBox.Enabled = true;
                        this.TCOutBox.Enabled = true;
                        break;
                    case enumStatePlayer.STATE_PLAYER_STOP:
                        // On met a jour l'etat des boutons
                        this.btnIN.Enabled = true;
                        this.btnOUT.Enabled = true;                        
                        this.TCInBox.Enabled = true;
                        this.TCOutBox.Enabled = true;
                        // In STOP, append stays enabled unless there is an OUT without an IN. It
                        // is disabled when there is no default playlist.
                        if (UserManager.CUserManager.UserManager.DefaultPlayList != null
                            && UserManager.CUserManager.UserManager.DefaultPlayList.PlaylistID.Value > 0)
                        {
                            if (this.TCInBox.Value.PrimaryTc.Value.IsNull && !this.TCOutBox.Value.PrimaryTc.Value.IsNull)
                            {
                                btnAppendClip.Enabled = false;
                            }
                            else
                            {
                                btnAppendClip.Enabled = true;
                            }
                        }
                        else
                        { 
                            btnAppendClip.Enabled = false; 
                        }
                        break;
                    // MENU disables marking and clearing and empties both boxes. Only the IN box
                    // is disabled; the OUT box keeps its enabled state, unlike in ERROR.
                    case enumStatePlayer.STATE_PLAYER_MENU:
                        this.btnIN.Enabled = false;
                        this.btnOUT.Enabled = false;
                        this.btnClearIN.Enabled = false;
                        this.btnClearOUT.Enabled = false;
                        this.btnNewClip.Enabled = false;
                        this.ClipBorneUpdateInProgress = false;
                        this.TCInBox.SetValue(new TimeCode());
                        this.TCInBox.Enabled = false;
                        this.TCOutBox.SetValue(new TimeCode());

                        break;
                    // While playing, forward or normal, only append is blocked, and marking stays
                    // available.
                    case enumStatePlayer.STATE_PLAYER_PLAYING:
                    case enumStatePlayer.STATE_PLAYER_PLAYING_FW:

                        this.btnAppendClip.Enabled = false;
                        break;

                    // PREVIEW drops any pending boundary update and blocks append.
                    case enumStatePlayer.STATE_PLAYER_PREVIEW:

                        this.ClipBorneUpdateInProgress = false;
                        this.btnAppendClip.Enabled = false;

                         break;
                    // ERROR resets everything: the marks are emptied and every marking, clearing,
                    // saving and append control is disabled.
                    case enumStatePlayer.STATE_PLAYER_ERROR:
                        this.btnIN.Enabled = false;
                        this.btnOUT.Enabled = false;
                        this.btnClearIN.Enabled = false;
                        this.btnClearOUT.Enabled = false;
                        this.btnNewClip.Enabled = false;
                        this.ClipBorneUpdateInProgress = false;
                        this.TCInBox.SetValue(new TimeCode());
                        this.TCInBox.Enabled = false;
                        this.TCOutBox.SetValue(new TimeCode());
                        this.TCOutBox.Enabled = false;
                        btnAppendClip.Enabled = false;
                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Called on PlayerController event when ClipID changes
        /// </summary>
        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineID)
        {
            // Local flag for "a playlist element is loaded". It is kept separate from
            // m_IsElemPlTrain, which also requires LsmID 0.
            bool _bIsElemPlTrain = false;

            try
            {
                // The make-clip right is refreshed first, so later calls of
                // CheckIfClipIsInUpdateMode use the current value for the new-clip button.
                CheckMakeClipRight();

                // A new clip replaces the previous one and discards any pending boundary edit. The
                // setter also re-evaluates the Update button.
                this.m_CurrentClip = _ClipID;
                this.ClipBorneUpdateInProgress = false;

                // A live asset with LsmID 0 is not a clip (see IsAClipLoaded), so cueing to IN is
                // disabled. The call to CheckCueAndClearButtons at the end may override this from
                // the IN box.
                if (_ClipID.LsmID.Value == 0 
                        && m_PlayerContainer.PlayerControler.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSET_TYPE_LIVE)
                {
                    this.btnCueIN.Enabled = false;
                }
                else
                {
                    this.btnCueIN.Enabled = true;
                }

                this.m_IsElemPlTrain = false;

                // A positive element ID means a playlist element is loaded. The Update caption is
                // switched to the element variant, and comparing the text first avoids reassigning
                // an identical caption.
                if (m_PlayerContainer.PlayerControler.CurrentElemPlaylistID > 0)
                {
                    _bIsElemPlTrain = true;
                    if (this.btnUpdate.Text != JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_UPDATE_PL_ELEM"))
                    {
                        this.btnUpdate.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_UPDATE_PL_ELEM");
                    }
                    
                    if(_ClipID.LsmID.Value == 0 )
                    {
                        // With LsmID 0 on an element, CheckIfClipIsInUpdateMode treats any exact
                        // difference between the marks and the stored bounds as an edit.
                        this.m_IsElemPlTrain = true;
                    }
                    else
                    {
                        this.m_IsElemPlTrain = false;
                    }

                    
                }
                else if (this.btnUpdate.Text != JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_UPDATE"))
                {
                    // Outside a playlist element, the plain update caption is restored if another
                    // caption was showing.
                    this.btnUpdate.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPCREATIONBAR_UPDATE");
                }


                // Si l'out de protection n'est pas initialisé et qu'on n'est pas
                // sur un élément de playlist, on grise les TC
                if (m_PlayerContainer.PlayerControler.CurrentAssetItem.ProtectOut.IsNull && !_bIsElemPlTrain)
                {
                    // With no protection OUT and no playlist element, the timecode boxes are
                    // disabled. Nothing here re-enables them; the READY and STOP states of
                    // PlayerStateChanged do.
                    this.TCInBox.Enabled = false;
                    this.TCOutBox.Enabled = false;
                    this.TCDurationBox.Enabled = false;
                }

                // The cue and clear buttons are recomputed last, against the new asset.
                CheckCueAndClearButtons();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Called on PlayerController event when ClipName changes
        /// </summary>
        public void ClipNameChanged(string _ClipName)
        {
            try
            {
                // A name change can only affect Update. CheckUpdateButtonState reads the
                // controller's LogicalNewClipNameUpdated flag.
                CheckUpdateButtonState();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Called when the default playlist changes
        /// </summary>
        public void DefaultPlaylistChanged(int _DefaultPlaylist)
        {
            try
            {
                // Append is enabled when the index is not negative and the player is neither
                // previewing nor playing forward. The user's default playlist must also have a
                // positive ID. The IN and OUT marks are not consulted here.
                if (_DefaultPlaylist > -1
                    && m_PlayerContainer.PlayerControler.StatePlayer != enumStatePlayer.STATE_PLAYER_PREVIEW
                    && m_PlayerContainer.PlayerControler.StatePlayer != enumStatePlayer.STATE_PLAYER_PLAYING_FW
                    && UserManager.CUserManager.UserManager.DefaultPlayList != null
                    && UserManager.CUserManager.UserManager.DefaultPlayList.PlaylistID.Value > 0)
                {
                    this.btnAppendClip.Enabled = true;
                }
                else
                {
                    this.btnAppendClip.Enabled = false;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region "------------------- GUI Events -------------------"

        private void CheckUpdateButtonState()
        {
            try
            {
                // The first tier covers a pending boundary or information edit, or a new clip name
                // reported by the controller. Update is enabled if rights allow it. This tier only
                // ever enables the button and never disables it.
                if (m_ClipBorneUpdateInProgress || m_ClipInformationUpdateInProgress || (m_PlayerContainer != null && m_PlayerContainer.PlayerControler.LogicalNewClipNameUpdated))
                {
                    // Any element ID other than -1 counts as a playlist element here. The element
                    // is loaded from the database to learn which playlist it belongs to.
                    if (m_PlayerContainer != null && m_PlayerContainer.PlayerControler != null && m_PlayerContainer.PlayerControler.CurrentElemPlaylistID != -1)
                    {
                        PlaylistElem _pe = new PlaylistElem();
                        _pe.ID.Value = m_PlayerContainer.PlayerControler.CurrentElemPlaylistID;
                        // If loading fails, the button keeps its current state.
                        if (_pe.LoadFromDB(false))
                        {
                            if (!btnUpdate.Enabled) // On profite de la condition pour gagner du temps
                            {
                                // The rights check runs only while the button is disabled. It
                                // requires ALTER on the element's playlist and an activated
                                // licensed-playlist feature.
                                if (CUserManager.UserManager.CanI(PLAYLIST.ALTER, _pe.PlaylistItemID.Value) && PlaylistControler.PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated)
                                {
                                    this.btnUpdate.Enabled = true;
                                }
                            }
                        }
                    }
                    else if (!btnUpdate.Enabled) // On profite de la condition pour gagner du temps
                    {

                        // A standalone asset needs ALTER rights on that asset. A live asset with
                        // LsmID 0 is never updatable here.
                        if (CUserManager.UserManager.CanI(ASSET_ITEM.ALTER, m_PlayerContainer.PlayerControler.CurrentAssetItem.ID.Value)
                                && !(m_PlayerContainer.PlayerControler.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSET_TYPE_LIVE && m_PlayerContainer.PlayerControler.CurrentAssetItem.LsmID.Value == 0))
                        {
                            this.btnUpdate.Enabled = true;
                        }
                    }

                }
                else if (m_ClipUserFieldsUpdateInProgress)
                {
                    // The second tier covers pending user-field edits, which enable Update only
                    // for a clip whose LsmID, cast to short, is positive.
                    if ((short)m_CurrentClip.LsmID > 0)
                    {
                        this.btnUpdate.Enabled = true;
                    }
                }
                else
                {
                    // With no pending edit of any kind, Update is disabled.
                    if (this.btnUpdate.Enabled) // On profite de la condition pour gagner du temps
                        this.btnUpdate.Enabled = false;
                }
                if (m_PlayerContainer != null)
                {
                    // Dans tous les cas, on transmet l'éat du boutton d'update au PlayerControler
                    m_PlayerContainer.PlayerControler.AnUpdateInViewIsActive = this.btnUpdate.Enabled;
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void CheckMakeClipRight()
        {
            try
            {
                // The right is a two-state check. While the flag is false, a call asks only for
                // the ADD right on asset items. While it is true, a call checks only the clip
                // quota. The quota therefore takes effect on the call after the right is granted.
                if (m_CanUserMakeClip)
                {
                    // on regarde si on a pas atteint le nb max de clip
                    if (CUserManager.UserManager.NbMaxClip != int.MaxValue && CUserManager.UserManager.NbClips >= CUserManager.UserManager.NbMaxClip)
                    {
                        m_CanUserMakeClip = false;
                    }
                }
                else
                {
                    // on regarde si on a les droits
                    m_CanUserMakeClip = CUserManager.UserManager.CanI(ASSET_ITEM.ADD, -1);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void CheckIfClipIsInUpdateMode()
        {
            try
            {                
                // Save is possible as soon as at least one mark is set, and only if the user holds
                // the make-clip right. With both marks empty it is disabled.
                if( !@TCInBox.Value.PrimaryTc.Value.IsNull || !@TCOutBox.Value.PrimaryTc.Value.IsNull)
                {
                    this.btnNewClip.Enabled = m_CanUserMakeClip; //permet o ouvrir la fenetre d'ajout de clip
                }
                else
                {
                    this.btnNewClip.Enabled = false;
                }
                // For a real clip, a boundary edit is flagged when either mark differs from the
                // stored bound by more than one unit of the difference returned by TimeCode
                // subtraction. For example, a difference of 1 is ignored and a difference of 2 is
                // flagged.
                if (IsAClipLoaded)
                {
                    if ((Math.Abs(this.m_ClipTcIn - @TCInBox.Value.PrimaryTc.Value) > 1L) || (Math.Abs(this.m_ClipTcOut - @TCOutBox.Value.PrimaryTc.Value) > 1L))
                    {
                        ClipBorneUpdateInProgress = true;
                    }
                    else
                    {
                        ClipBorneUpdateInProgress = false;
                    }
                }
                else
                {
                    // For a playlist element with LsmID 0, any inequality counts as an edit, with
                    // no tolerance. Any other case never counts as an edit.
                    if (m_IsElemPlTrain)
                    {
                        if ((this.m_ClipTcIn != @TCInBox.Value.PrimaryTc.Value) || (this.m_ClipTcOut != @TCOutBox.Value.PrimaryTc.Value))
                        {
                            // Each assignment goes through the property setter, so
                            // CheckUpdateButtonState runs every time.
                            ClipBorneUpdateInProgress = true;
                        }
                        else
                        {
                            ClipBorneUpdateInProgress = false;
                        }
                    }
                    else
                    {
                        ClipBorneUpdateInProgress = false;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void cbLastestCreatedClips_DroppedDownShowing(object sender, EventArgs e)
        {
            try
            {                
                // The display-mode setting chooses which identifier names each clip. ClipName is
                // the default if the user setting does not replace it.
                Settings.CSettingList.ModeId _Mode = Settings.CSettingList.ModeId.ClipName;
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.DisplayModeForClip, ref _Mode);

                this.cbLastestCreatedClips.textBoxInstance.BackColor = this.cbLastestCreatedClips.BackColor;
                // The list is rebuilt from the controller each time the drop-down opens. A null
                // result leaves the previous items in place.
                CClipSummary[] listCClipSummary = m_PlayerContainer.PlayerControler.GetLastestCreatedClips();
                
                if (listCClipSummary != null)
                {
                    // Construit manuellement le menu
                    ListView.ListViewItemCollection coll = this.m_ClipList.clipListView.Items;
                    // The list is cleared before refilling, so entries are not duplicated across
                    // openings.
                    coll.Clear();

                    for (int i = 0; i < listCClipSummary.Length; i++)
                    {
                        string _name = "";
                        
                        // The first column shows the clip name, LouthID or VarID depending on the
                        // mode. Any other mode leaves it empty. The second column always shows
                        // ClipInfo.
                        if (_Mode == Settings.CSettingList.ModeId.ClipName)
                        {
                            _name = listCClipSummary[i].ClipName;
                        }
                        else if (_Mode == Settings.CSettingList.ModeId.LouthID)
                        {
                            _name = listCClipSummary[i].LouthID;
                        }
                        else if (_Mode == Settings.CSettingList.ModeId.VarID)
                        {
                            _name = listCClipSummary[i].VarID;
                        }
                        

                        ListViewItem _item = new ListViewItem(new string[] { _name, listCClipSummary[i].ClipInfo });
                        _item.BackColor = this.cbLastestCreatedClips.BackColor;
                        // The Tag holds the clip ID, which is what ClipList passes back through
                        // ClipSelected and ClipDD.
                        _item.Tag = listCClipSummary[i].IPClipID;
                        // The combo's background colour is copied to the list, its items and its
                        // host for each item. An empty result leaves the colours unchanged.
                        this.m_ClipList.BackColor = this.cbLastestCreatedClips.BackColor;
                        this.cbLastestCreatedClips.userControl.BackColor = this.cbLastestCreatedClips.BackColor;
                        coll.Add(_item);
                    }                    
                }                
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void m_ClipList_ClipSelected(int _IPClipID)
        {
            try
            {
                // Loading happens in the controller. The resulting ClipIDChanged callback then
                // refreshes this bar.
                m_PlayerContainer.PlayerControler.LoadClip(_IPClipID);                
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void m_ClipList_ClipDD(int[] _IPClipIDs)
        {
            try
            {
                // All dragged clip IDs are forwarded together for the controller to handle.
                m_PlayerContainer.PlayerControler.DragDropAsked(_IPClipIDs);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void ClipCreationBar_Load(object sender, System.EventArgs e)
        {

        }


        #endregion

        #region "------------------- Properties -------------------"

        /// <summary>
        /// Only a live asset with LsmID 0 counts as "no clip". Every other asset, including a
        /// playlist, counts as loaded. If the lookup throws, for example before playerContainer is
        /// set, the exception is logged and the result is false.
        /// </summary>
        public bool IsAClipLoaded
        {
            get
            {
                try
                {
                    // Un asset live sans LSM ID n'est pas un clip
                    if ((this.m_PlayerContainer.PlayerControler.CurrentAssetItem.LsmID.Value == 0  && m_PlayerContainer.PlayerControler.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSET_TYPE_LIVE))

                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
                return false;
            }
        }

        /// <summary>
        /// Assigning a non-null catcher wires all the buttons to it. Assigning a different catcher
        /// does not unlink the previous one, and Dispose unlinks only the catcher held at that
        /// time.
        /// </summary>
        public CVdrEventCatcher VdrEventCatcher
        {
            set
            {
                this.m_VdrEventCatcher = value;
                if (m_VdrEventCatcher != null)
                {
                    LinkEvents();
                }
            }
            get
            {
                return m_VdrEventCatcher;
            }
        }

        /// <summary>
        /// Write-only property. The value must not be null, because the next line dereferences it
        /// outside any try block. The bar also adopts the container's shared context menu.
        /// </summary>
        public IPlayerContainer playerContainer
        {
            set
            {

                m_PlayerContainer = value;
                this.ContextMenuStrip = m_PlayerContainer.GlobalContextualMenu;

            }
        }

        /// <summary>
        /// Setting this sets both the information flag and the user-fields flag, then recomputes
        /// Update. The getter returns the Update button's enabled state, not the stored flag.
        /// </summary>
        public bool ClipInformationUpdateInProgress
        {
            set
            {
                try
                {
                    this.m_ClipInformationUpdateInProgress = value;
                    this.m_ClipUserFieldsUpdateInProgress = value;
                    this.CheckUpdateButtonState();
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            get
            {
                return this.btnUpdate.Enabled;
            }
        }

        /// <summary>
        /// The setter is reached from the player callbacks and from CheckIfClipIsInUpdateMode. The
        /// getter also returns btnUpdate.Enabled rather than m_ClipBorneUpdateInProgress.
        /// </summary>
        public bool ClipBorneUpdateInProgress
        {
            set
            {
                try
                {
                    this.m_ClipBorneUpdateInProgress = value;
                    this.CheckUpdateButtonState();
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            get
            {
                return btnUpdate.Enabled;
            }
        }

        /// <summary>
        /// This is the only update flag whose getter returns the flag itself.
        /// </summary>
        public bool ClipUserFieldsUpdateInProgress
        {
            set
            {
                try
                {
                    m_ClipUserFieldsUpdateInProgress = value;
                    CheckUpdateButtonState();
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            get
            {
                return this.m_ClipUserFieldsUpdateInProgress;
            }
        }

        /// <summary>
        /// These read-only views let the host read the enabled state of a button without accessing
        /// the button.
        /// </summary>
        public bool btnNewClipEnabled
        {
            get
            {
                return this.btnNewClip.Enabled;
            }
        }

        public bool btnUpdateEnabled
        {
            get
            {
                return btnUpdate.Enabled;
            }
        }

        public bool btnAppendClipEnabled
        {
            get
            {
                return this.btnAppendClip.Enabled;
            }
        }



        /// <summary>
        /// Exposes the latest-clips combo itself, including its hosted list.
        /// </summary>
        public IpdParametrizedComboBox cbLastestCreatedClipsInstance
        {
            get
            {
                return this.cbLastestCreatedClips;
            }
        }

        #endregion

        #region "------------------- Méthodes -------------------"
        /// <summary>
        /// The box must have focus before entering edit mode, so that typing goes to it.
        /// </summary>
        public void ActivateTCInBox()
        {
            try
            {
                this.TCInBox.Focus();
                this.TCInBox.EnterInEditMode();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// The same as ActivateTCInBox, for the OUT box.
        /// </summary>
        public void ActivateTCOutBox()
        {
            try
            {
                this.TCOutBox.Focus();
                this.TCOutBox.EnterInEditMode();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

       
        /// <summary>
        /// The right is re-queried directly rather than through CheckMakeClipRight, so no quota
        /// check happens here. The marks, duration and limit labels are emptied and each button's
        /// Checked state is reset. Enabled states are left for the following player callbacks.
        /// </summary>
        public void Reinit()
        {
            try
            {
                m_CanUserMakeClip = CUserManager.UserManager.CanI(ASSET_ITEM.ADD, -1);
                TCDurationBox.SetValue(new TimeCode());
                TCInBox.SetValue(new TimeCode());
                TCOutBox.SetValue(new TimeCode());
                lblLimitIn.Text = new TimeCode().ToString();
                lblLimitOut.Text = new TimeCode().ToString();

                this.btnAppendClip.Checked = false;
                this.btnClearIN.Checked = false;
                this.btnClearOUT.Checked = false;
                this.btnCueIN.Checked = false;
                this.btnCueOUT.Checked = false;
                this.btnIN.Checked = false;
                this.btnAppendClip.Checked = false;
                this.btnNewClip.Checked = false;
                this.btnOUT.Checked = false;
                this.btnUpdate.Checked = false;
               
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        // Toutes les lignes sont pour le dropDown du clip instance combobox (pour les derniers clip crées)
        /// <summary>
        /// Affiche le dernier clip crée
        /// </summary>
        /// <param name="_LatestClip"></param>
        public void LatestCreatedClipChanged(CClipSummary _LatestClip)
        {
            
            // The combo text is refreshed on every call, but shows the clip only when the
            // AutoRefreshTree database parameter is on. Otherwise, or when there is no clip, the
            // text is cleared.
            try
            {
                this.cbLastestCreatedClips.textBoxInstance.BackColor = this.cbLastestCreatedClips.BackColor;
                if (CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.AutoRefreshTree)
                {
                    if (_LatestClip != null)
                    {
                        Settings.CSettingList.ModeId _mode = Settings.CSettingList.ModeId.ClipName;
                        UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.DisplayModeForClip, ref _mode);

                        string _name = "";

                        // The same mode selection as the drop-down. For example, name "Goal" with
                        // info "00:00:10:00" shows "Goal 00:00:10:00". An unknown mode shows only
                        // a leading space and the info.
                        if (_mode == Settings.CSettingList.ModeId.ClipName)
                        {
                            _name = _LatestClip.ClipName;
                        }
                        else if (_mode == Settings.CSettingList.ModeId.LouthID)
                        {
                            _name = _LatestClip.LouthID;
                        }
                        else if (_mode == Settings.CSettingList.ModeId.VarID)
                        {
                            _name = _LatestClip.VarID;
                        }
                        this.cbLastestCreatedClips.textBoxInstance.Text = _name + " " + _LatestClip.ClipInfo;                                               
                    }
                    else
                    {
                        this.cbLastestCreatedClips.textBoxInstance.Text = "";
                    }

                }
                else
                {
                    this.cbLastestCreatedClips.textBoxInstance.Text = "";
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
           
          
        }
        #endregion

        #region "------------------- Protected / Private -------------------"
        /// <summary>
        /// With an IN set, clear IN and cue IN are enabled; without one, both are disabled.
        /// </summary>
        private void CheckCueAndClearButtons()
        {
            try
            {
                if (this.TCInBox.Value.PrimaryTc.Value.IsNull)
                {
                    btnClearIN.Enabled = false;
                    btnCueIN.Enabled = false;
                }
                else
                {
                    btnClearIN.Enabled = true;
                    btnCueIN.Enabled = true;
                }
                if (this.TCOutBox.Value.PrimaryTc.Value.IsNull)
                {
                    btnClearOUT.Enabled = false;
                    // With no OUT, clear OUT is disabled, but cue OUT stays possible in two cases.
                    // The first is an asset that has an LsmID or is a playlist, and has no
                    // time-of-day OUT limit. The second is a current playlist element whose OUT
                    // boundary type is anytime-cut or properties.
                    if( ((m_PlayerContainer.PlayerControler.CurrentAssetItem.LsmID.Value != 0 || m_PlayerContainer.PlayerControler.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSET_TYPE_PLAYLIST)
                        && m_PlayerContainer.PlayerControler.CurrentAssetItem.AssetItemTodLimitOut.IsNull) ||
                        (m_PlayerContainer.PlayerControler.CurrentPlaylistElem != null && ( ((PlaylistElem)m_PlayerContainer.PlayerControler.CurrentPlaylistElem).TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.ELEMPLTYPEBORNEOOUT_ANYTIME_CUT ||
                        ((PlaylistElem)m_PlayerContainer.PlayerControler.CurrentPlaylistElem).TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.ELEMPLTYPEBORNEOOUT_PROPERTIES )))
                    {

                        btnCueOUT.Enabled = true;
                    }
                    else
                    {
                        btnCueOUT.Enabled = false;
                    }
                }
                else
                {
                    // With an OUT set, clearing and cueing to it are always allowed.
                    btnClearOUT.Enabled = true;
                    btnCueOUT.Enabled = true;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Wired by the designer to all three timecode boxes. After a timecode is validated, focus
        /// moves to the matching mark button. The sender is matched by its Name, so the duration
        /// box matches nothing, and renaming a box would stop this from working.
        /// </summary>
        private void GotoTC_LeaveControl(object sender, TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            //Donne le focus aux boutons IN et OUT
            try
            {
                if (((TimeCodeEdit.IpdTimeCode)sender).Name == "TCInBox")
                {
                    this.btnIN.Focus();
                }
                else if (((TimeCodeEdit.IpdTimeCode)sender).Name == "TCOutBox")
                {
                    this.btnOUT.Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The same focus move, triggered when the box is left.
        /// </summary>
        private void LeaveTC_LeaveControl(object sender, TimeCodeEdit.IpdTimeCode.LeaveTCEventArgs e)
        {
            //Donne le focus aux boutons IN et OUT
            try
            {
                if (((TimeCodeEdit.IpdTimeCode)sender).Name == "TCInBox")
                {
                    this.btnIN.Focus();
                }
                else if (((TimeCodeEdit.IpdTimeCode)sender).Name == "TCOutBox")
                {
                    this.btnOUT.Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region "------------------- Régions générées par le Concepteur de composants -------------------"

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Event links to the catcher and the clip list are removed before the base dispose,
            // and the references are dropped. This runs whatever the value of disposing is, and
            // any failure is logged so that disposal continues.
            try
            {
                UnLinkEvents();

                m_ClipList.ClipSelected -= new ClipList.ClipSelectedHandler(m_ClipList_ClipSelected);
                m_ClipList.ClipDD -= new ClipList.ClipDDHandler(m_ClipList_ClipDD);                
                m_PlayerContainer = null;
                m_VdrEventCatcher = null;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            // Designer components are released only on an explicit dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The new display type applies to the IN and OUT boxes, but not the duration box. It is
        /// also passed to the controller, so later values arrive in the same type.
        /// </summary>
        public void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
            try
            {
                this.TCInBox.DisplayTCType = _NewDisplayTCType;
                this.TCOutBox.DisplayTCType = _NewDisplayTCType;
                m_PlayerContainer.PlayerControler.TCToDisplay = _NewDisplayTCType;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #region Code généré par le Concepteur de composants
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblLastClipCreated = new System.Windows.Forms.Label();
            this.lblLimitOut = new System.Windows.Forms.Label();
            this.lblLimitIn = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cbLastestCreatedClips = new LorviDor.IpdParametrizedComboBox();
            this.TCOutBox = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.TCDurationBox = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.TCInBox = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.btnUpdate = new LorviDor.IpdButton();
            this.btnNewClip = new LorviDor.IpdButton();
            this.btnClearOUT = new LorviDor.IpdButton();
            this.btnClearIN = new LorviDor.IpdButton();
            this.btnOUT = new LorviDor.IpdButton();
            this.btnIN = new LorviDor.IpdButton();
            this.btnCueIN = new LorviDor.IpdButton();
            this.btnCueOUT = new LorviDor.IpdButton();
            this.btnAppendClip = new LorviDor.IpdButton();
            this.SuspendLayout();
            // 
            // lblLastClipCreated
            // 
            this.lblLastClipCreated.AutoSize = true;
            this.lblLastClipCreated.ForeColor = System.Drawing.Color.White;
            this.lblLastClipCreated.Location = new System.Drawing.Point(7, 115);
            this.lblLastClipCreated.Name = "lblLastClipCreated";
            this.lblLastClipCreated.Size = new System.Drawing.Size(90, 13);
            this.lblLastClipCreated.TabIndex = 80;
            this.lblLastClipCreated.Text = "Last clips created";
            // 
            // lblLimitOut
            // 
            this.lblLimitOut.AutoSize = true;
            this.lblLimitOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimitOut.ForeColor = System.Drawing.Color.White;
            this.lblLimitOut.Location = new System.Drawing.Point(289, 6);
            this.lblLimitOut.Name = "lblLimitOut";
            this.lblLimitOut.Size = new System.Drawing.Size(64, 13);
            this.lblLimitOut.TabIndex = 76;
            this.lblLimitOut.Text = "10:00:20:22";
            // 
            // lblLimitIn
            // 
            this.lblLimitIn.AutoSize = true;
            this.lblLimitIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimitIn.ForeColor = System.Drawing.Color.White;
            this.lblLimitIn.Location = new System.Drawing.Point(10, 6);
            this.lblLimitIn.Name = "lblLimitIn";
            this.lblLimitIn.Size = new System.Drawing.Size(64, 13);
            this.lblLimitIn.TabIndex = 75;
            this.lblLimitIn.Text = "00:59:55:00";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(155, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 13);
            this.label11.TabIndex = 74;
            this.label11.Text = "Duration";
            // 
            // cbLastestCreatedClips
            // 
            this.cbLastestCreatedClips.DropDownHeight = 200;
            this.cbLastestCreatedClips.Location = new System.Drawing.Point(11, 131);
            this.cbLastestCreatedClips.Name = "cbLastestCreatedClips";
            this.cbLastestCreatedClips.ReadOnly = true;
            this.cbLastestCreatedClips.Size = new System.Drawing.Size(338, 20);
            this.cbLastestCreatedClips.TabIndex = 82;
            this.cbLastestCreatedClips.userControl = null;
            this.cbLastestCreatedClips.DroppedDownShowing += new System.EventHandler(this.cbLastestCreatedClips_DroppedDownShowing);
            // 
            // TCOutBox
            // 
            this.TCOutBox.AcceptedDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_HHMMSSFF | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_HHMMSSFF_DDMMYY)));
            this.TCOutBox.AcceptNullDateTime = false;
            this.TCOutBox.ActiveShortCut = true;
            this.TCOutBox.AllowEditDate = true;
            this.TCOutBox.AllowEditTC = true;
            this.TCOutBox.AllowEditType = true;
            this.TCOutBox.AutoChangeDateNearMidnight = false;
            this.TCOutBox.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_DATE_TIMECODE;
            this.TCOutBox.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_HHMMSSFF_DDMMYY;
            this.TCOutBox.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.PRIMARY_TYPE_TC_NULL;
            this.TCOutBox.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.PRIMARY_TYPE_TC_NULL;
            this.TCOutBox.ForceSetValueEvenEditMode = true;
            this.TCOutBox.GoToTCWhenLoosingFocus = true;
            this.TCOutBox.IsADuration = false;
            this.TCOutBox.IsDisplayNull = false;
            this.TCOutBox.Location = new System.Drawing.Point(240, 18);
            this.TCOutBox.Name = "TCOutBox";
            this.TCOutBox.NextControlToFocus = null;
            this.TCOutBox.PreviousControlToFocus = null;
            this.TCOutBox.SetSmallSize = true;
            this.TCOutBox.ShouldTabAfterEnter = true;
            this.TCOutBox.ShouldTabAfterTab = true;
            this.TCOutBox.ShouldValidateValueOnExit = false;
            this.TCOutBox.ShouldValidateValueOnExitOnlyIfValueEntered = false;
            this.TCOutBox.Size = new System.Drawing.Size(111, 29);
            this.TCOutBox.TabIndex = 81;
            this.TCOutBox.UseStandartColorDependingTCType = true;
            this.TCOutBox.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.GotoTC_LeaveControl);
            this.TCOutBox.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.LeaveTC_LeaveControl);
            // 
            // TCDurationBox
            // 
            this.TCDurationBox.AcceptedDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_DURATION | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_HHMMSSFF) 
            | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_DURATION_DDHHMMSSFF) 
            | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_HHMMSSFF_DDMMYY)));
            this.TCDurationBox.AcceptNullDateTime = false;
            this.TCDurationBox.ActiveShortCut = true;
            this.TCDurationBox.AllowEditDate = true;
            this.TCDurationBox.AllowEditTC = true;
            this.TCDurationBox.AllowEditType = true;
            this.TCDurationBox.AutoChangeDateNearMidnight = false;
            this.TCDurationBox.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_DATE_TIMECODE;
            this.TCDurationBox.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_HHMMSSFF_DDMMYY;
            this.TCDurationBox.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.PRIMARY_TYPE_TC_NULL;
            this.TCDurationBox.Enabled = false;
            this.TCDurationBox.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.PRIMARY_TYPE_TC_NULL;
            this.TCDurationBox.ForceSetValueEvenEditMode = false;
            this.TCDurationBox.GoToTCWhenLoosingFocus = false;
            this.TCDurationBox.IsADuration = true;
            this.TCDurationBox.IsDisplayNull = false;
            this.TCDurationBox.Location = new System.Drawing.Point(126, 18);
            this.TCDurationBox.Name = "TCDurationBox";
            this.TCDurationBox.NextControlToFocus = null;
            this.TCDurationBox.PreviousControlToFocus = null;
            this.TCDurationBox.SetSmallSize = true;
            this.TCDurationBox.ShouldTabAfterEnter = false;
            this.TCDurationBox.ShouldTabAfterTab = true;
            this.TCDurationBox.ShouldValidateValueOnExit = true;
            this.TCDurationBox.ShouldValidateValueOnExitOnlyIfValueEntered = false;
            this.TCDurationBox.Size = new System.Drawing.Size(111, 29);
            this.TCDurationBox.TabIndex = 81;
            this.TCDurationBox.UseStandartColorDependingTCType = true;
            this.TCDurationBox.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.GotoTC_LeaveControl);
            this.TCDurationBox.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.LeaveTC_LeaveControl);
            // 
            // TCInBox
            // 
            this.TCInBox.AcceptedDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_HHMMSSFF | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_HHMMSSFF_DDMMYY)));
            this.TCInBox.AcceptNullDateTime = false;
            this.TCInBox.ActiveShortCut = true;
            this.TCInBox.AllowEditDate = true;
            this.TCInBox.AllowEditTC = true;
            this.TCInBox.AllowEditType = true;
            this.TCInBox.AutoChangeDateNearMidnight = false;
            this.TCInBox.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_DATE_TIMECODE;
            this.TCInBox.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIMECODE_HHMMSSFF_DDMMYY;
            this.TCInBox.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.PRIMARY_TYPE_TC_NULL;
            this.TCInBox.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.PRIMARY_TYPE_TC_NULL;
            this.TCInBox.ForceSetValueEvenEditMode = true;
            this.TCInBox.GoToTCWhenLoosingFocus = true;
            this.TCInBox.IsADuration = false;
            this.TCInBox.IsDisplayNull = false;
            this.TCInBox.Location = new System.Drawing.Point(11, 18);
            this.TCInBox.Name = "TCInBox";
            this.TCInBox.NextControlToFocus = null;
            this.TCInBox.PreviousControlToFocus = null;
            this.TCInBox.SetSmallSize = true;
            this.TCInBox.ShouldTabAfterEnter = true;
            this.TCInBox.ShouldTabAfterTab = true;
            this.TCInBox.ShouldValidateValueOnExit = false;
            this.TCInBox.ShouldValidateValueOnExitOnlyIfValueEntered = false;
            this.TCInBox.Size = new System.Drawing.Size(111, 29);
            this.TCInBox.TabIndex = 81;
            this.TCInBox.UseStandartColorDependingTCType = true;
            this.TCInBox.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.GotoTC_LeaveControl);
            this.TCInBox.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.LeaveTC_LeaveControl);
            // 
            // btnUpdate
            // 
            this.btnUpdate.AutoCheck = false;
            this.btnUpdate.AutoPaintButton = true;
            this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.ButtonColorFrom = System.Drawing.Color.White;
            this.btnUpdate.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnUpdate.Checked = false;
            this.btnUpdate.CheckedState = LorviDor.IpdButton.enumCheckState.Checked_OnMouseLeave;
            this.btnUpdate.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUpdate.DisplayMode = LorviDor.IpdButton.DisplayModes.Action_Button;
            this.btnUpdate.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnUpdate.EnabledColorTo = System.Drawing.Color.White;
            this.btnUpdate.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.ForeColorButton = System.Drawing.Color.Black;
            this.btnUpdate.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnUpdate.IndexImageChecked = -1;
            this.btnUpdate.IndexImageDisable = -1;
            this.btnUpdate.IndexImageEnable = -1;
            this.btnUpdate.IndexImageMouseHover = -1;
            this.btnUpdate.LinkSurroundToAutoCheck = false;
            this.btnUpdate.Location = new System.Drawing.Point(9, 89);
            this.btnUpdate.MyImageList = null;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.NextControlToFocus = null;
            this.btnUpdate.PreviousControlToFocus = null;
            this.btnUpdate.RadiusButton = 10F;
            this.btnUpdate.ResizeSurroundedButton = 4;
            this.btnUpdate.ShowFocus = true;
            this.btnUpdate.Size = new System.Drawing.Size(113, 23);
            this.btnUpdate.SpaceSeparator = false;
            this.btnUpdate.Surround = false;
            this.btnUpdate.SurroundAllow = false;
            this.btnUpdate.SurroundColor = System.Drawing.Color.Empty;
            this.btnUpdate.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
            this.btnUpdate.TabIndex = 78;
            this.btnUpdate.Text = "UPDATE CLIP";
            this.btnUpdate.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnUpdate.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnUpdate.TextButton = "UPDATE CLIP";
            this.btnUpdate.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // btnNewClip
            // 
            this.btnNewClip.AutoCheck = false;
            this.btnNewClip.AutoPaintButton = true;
            this.btnNewClip.BackColor = System.Drawing.Color.Transparent;
            this.btnNewClip.ButtonColorFrom = System.Drawing.Color.White;
            this.btnNewClip.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnNewClip.Checked = false;
            this.btnNewClip.CheckedState = LorviDor.IpdButton.enumCheckState.Checked_OnMouseLeave;
            this.btnNewClip.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNewClip.DisplayMode = LorviDor.IpdButton.DisplayModes.Action_Button;
            this.btnNewClip.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnNewClip.EnabledColorTo = System.Drawing.Color.White;
            this.btnNewClip.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewClip.ForeColorButton = System.Drawing.Color.Black;
            this.btnNewClip.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnNewClip.IndexImageChecked = -1;
            this.btnNewClip.IndexImageDisable = -1;
            this.btnNewClip.IndexImageEnable = -1;
            this.btnNewClip.IndexImageMouseHover = -1;
            this.btnNewClip.LinkSurroundToAutoCheck = false;
            this.btnNewClip.Location = new System.Drawing.Point(241, 89);
            this.btnNewClip.MyImageList = null;
            this.btnNewClip.Name = "btnNewClip";
            this.btnNewClip.NextControlToFocus = null;
            this.btnNewClip.PreviousControlToFocus = null;
            this.btnNewClip.RadiusButton = 10F;
            this.btnNewClip.ResizeSurroundedButton = 4;
            this.btnNewClip.ShowFocus = true;
            this.btnNewClip.Size = new System.Drawing.Size(109, 23);
            this.btnNewClip.SpaceSeparator = false;
            this.btnNewClip.Surround = false;
            this.btnNewClip.SurroundAllow = false;
            this.btnNewClip.SurroundColor = System.Drawing.Color.Empty;
            this.btnNewClip.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
            this.btnNewClip.TabIndex = 77;
            this.btnNewClip.Text = "SAVE CLIP";
            this.btnNewClip.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnNewClip.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnNewClip.TextButton = "SAVE CLIP";
            this.btnNewClip.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // btnClearOUT
            // 
            this.btnClearOUT.AutoCheck = false;
            this.btnClearOUT.AutoPaintButton = true;
            this.btnClearOUT.BackColor = System.Drawing.Color.Transparent;
            this.btnClearOUT.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearOUT.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearOUT.Checked = false;
            this.btnClearOUT.CheckedState = LorviDor.IpdButton.enumCheckState.Checked_OnMouseLeave;
            this.btnClearOUT.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClearOUT.DisplayMode = LorviDor.IpdButton.DisplayModes.Action_Button;
            this.btnClearOUT.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearOUT.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearOUT.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearOUT.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearOUT.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnClearOUT.IndexImageChecked = -1;
            this.btnClearOUT.IndexImageDisable = -1;
            this.btnClearOUT.IndexImageEnable = -1;
            this.btnClearOUT.IndexImageMouseHover = -1;
            this.btnClearOUT.LinkSurroundToAutoCheck = false;
            this.btnClearOUT.Location = new System.Drawing.Point(196, 52);
            this.btnClearOUT.MyImageList = null;
            this.btnClearOUT.Name = "btnClearOUT";
            this.btnClearOUT.NextControlToFocus = null;
            this.btnClearOUT.PreviousControlToFocus = null;
            this.btnClearOUT.RadiusButton = 10F;
            this.btnClearOUT.ResizeSurroundedButton = 4;
            this.btnClearOUT.ShowFocus = true;
            this.btnClearOUT.Size = new System.Drawing.Size(32, 23);
            this.btnClearOUT.SpaceSeparator = false;
            this.btnClearOUT.Surround = false;
            this.btnClearOUT.SurroundAllow = false;
            this.btnClearOUT.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearOUT.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
            this.btnClearOUT.TabIndex = 70;
            this.btnClearOUT.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnClearOUT.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnClearOUT.TextButton = "";
            this.btnClearOUT.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // btnClearIN
            // 
            this.btnClearIN.AutoCheck = false;
            this.btnClearIN.AutoPaintButton = true;
            this.btnClearIN.BackColor = System.Drawing.Color.Transparent;
            this.btnClearIN.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearIN.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearIN.Checked = false;
            this.btnClearIN.CheckedState = LorviDor.IpdButton.enumCheckState.Checked_OnMouseLeave;
            this.btnClearIN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClearIN.DisplayMode = LorviDor.IpdButton.DisplayModes.Action_Button;
            this.btnClearIN.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearIN.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearIN.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearIN.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearIN.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnClearIN.IndexImageChecked = -1;
            this.btnClearIN.IndexImageDisable = -1;
            this.btnClearIN.IndexImageEnable = -1;
            this.btnClearIN.IndexImageMouseHover = -1;
            this.btnClearIN.LinkSurroundToAutoCheck = false;
            this.btnClearIN.Location = new System.Drawing.Point(134, 52);
            this.btnClearIN.MyImageList = null;
            this.btnClearIN.Name = "btnClearIN";
            this.btnClearIN.NextControlToFocus = null;
            this.btnClearIN.PreviousControlToFocus = null;
            this.btnClearIN.RadiusButton = 10F;
            this.btnClearIN.ResizeSurroundedButton = 4;
            this.btnClearIN.ShowFocus = true;
            this.btnClearIN.Size = new System.Drawing.Size(35, 23);
            this.btnClearIN.SpaceSeparator = false;
            this.btnClearIN.Surround = false;
            this.btnClearIN.SurroundAllow = false;
            this.btnClearIN.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearIN.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
            this.btnClearIN.TabIndex = 69;
            this.btnClearIN.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnClearIN.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnClearIN.TextButton = "";
            this.btnClearIN.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // btnOUT
            // 
            this.btnOUT.AutoCheck = false;
            this.btnOUT.AutoPaintButton = true;
            this.btnOUT.BackColor = System.Drawing.Color.Transparent;
            this.btnOUT.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOUT.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOUT.Checked = false;
            this.btnOUT.CheckedState = LorviDor.IpdButton.enumCheckState.Checked_OnMouseLeave;
            this.btnOUT.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOUT.DisplayMode = LorviDor.IpdButton.DisplayModes.Action_Button;
            this.btnOUT.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOUT.EnabledColorTo = System.Drawing.Color.White;
            this.btnOUT.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOUT.ForeColorButton = System.Drawing.Color.Black;
            this.btnOUT.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnOUT.IndexImageChecked = -1;
            this.btnOUT.IndexImageDisable = -1;
            this.btnOUT.IndexImageEnable = -1;
            this.btnOUT.IndexImageMouseHover = -1;
            this.btnOUT.LinkSurroundToAutoCheck = false;
            this.btnOUT.Location = new System.Drawing.Point(234, 52);
            this.btnOUT.MyImageList = null;
            this.btnOUT.Name = "btnOUT";
            this.btnOUT.NextControlToFocus = null;
            this.btnOUT.PreviousControlToFocus = null;
            this.btnOUT.RadiusButton = 10F;
            this.btnOUT.ResizeSurroundedButton = 4;
            this.btnOUT.ShowFocus = true;
            this.btnOUT.Size = new System.Drawing.Size(75, 23);
            this.btnOUT.SpaceSeparator = false;
            this.btnOUT.Surround = false;
            this.btnOUT.SurroundAllow = false;
            this.btnOUT.SurroundColor = System.Drawing.Color.Empty;
            this.btnOUT.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
            this.btnOUT.TabIndex = 68;
            this.btnOUT.Text = "Mark OUT";
            this.btnOUT.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnOUT.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOUT.TextButton = "Mark OUT";
            this.btnOUT.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // btnIN
            // 
            this.btnIN.AutoCheck = false;
            this.btnIN.AutoPaintButton = true;
            this.btnIN.BackColor = System.Drawing.Color.Transparent;
            this.btnIN.ButtonColorFrom = System.Drawing.Color.White;
            this.btnIN.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnIN.Checked = false;
            this.btnIN.CheckedState = LorviDor.IpdButton.enumCheckState.Checked_OnMouseLeave;
            this.btnIN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnIN.DisplayMode = LorviDor.IpdButton.DisplayModes.Action_Button;
            this.btnIN.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnIN.EnabledColorTo = System.Drawing.Color.White;
            this.btnIN.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIN.ForeColorButton = System.Drawing.Color.Black;
            this.btnIN.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnIN.IndexImageChecked = -1;
            this.btnIN.IndexImageDisable = -1;
            this.btnIN.IndexImageEnable = -1;
            this.btnIN.IndexImageMouseHover = -1;
            this.btnIN.LinkSurroundToAutoCheck = false;
            this.btnIN.Location = new System.Drawing.Point(53, 52);
            this.btnIN.MyImageList = null;
            this.btnIN.Name = "btnIN";
            this.btnIN.NextControlToFocus = null;
            this.btnIN.PreviousControlToFocus = null;
            this.btnIN.RadiusButton = 10F;
            this.btnIN.ResizeSurroundedButton = 4;
            this.btnIN.ShowFocus = true;
            this.btnIN.Size = new System.Drawing.Size(75, 23);
            this.btnIN.SpaceSeparator = false;
            this.btnIN.Surround = false;
            this.btnIN.SurroundAllow = false;
            this.btnIN.SurroundColor = System.Drawing.Color.Empty;
            this.btnIN.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
            this.btnIN.TabIndex = 67;
            this.btnIN.Text = "Mark IN";
            this.btnIN.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnIN.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnIN.TextButton = "Mark IN";
            this.btnIN.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // btnCueIN
            // 
            this.btnCueIN.AutoCheck = false;
            this.btnCueIN.AutoPaintButton = true;
            this.btnCueIN.BackColor = System.Drawing.Color.Transparent;
            this.btnCueIN.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCueIN.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCueIN.Checked = false;
            this.btnCueIN.CheckedState = LorviDor.IpdButton.enumCheckState.Checked_OnMouseLeave;
            this.btnCueIN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCueIN.DisplayMode = LorviDor.IpdButton.DisplayModes.Action_Button;
            this.btnCueIN.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCueIN.EnabledColorTo = System.Drawing.Color.White;
            this.btnCueIN.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCueIN.ForeColorButton = System.Drawing.Color.Black;
            this.btnCueIN.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnCueIN.IndexImageChecked = -1;
            this.btnCueIN.IndexImageDisable = -1;
            this.btnCueIN.IndexImageEnable = 4;
            this.btnCueIN.IndexImageMouseHover = -1;
            this.btnCueIN.LinkSurroundToAutoCheck = false;
            this.btnCueIN.Location = new System.Drawing.Point(14, 52);
            this.btnCueIN.MyImageList = null;
            this.btnCueIN.Name = "btnCueIN";
            this.btnCueIN.NextControlToFocus = null;
            this.btnCueIN.PreviousControlToFocus = null;
            this.btnCueIN.RadiusButton = 10F;
            this.btnCueIN.ResizeSurroundedButton = 4;
            this.btnCueIN.ShowFocus = true;
            this.btnCueIN.Size = new System.Drawing.Size(33, 22);
            this.btnCueIN.SpaceSeparator = false;
            this.btnCueIN.Surround = false;
            this.btnCueIN.SurroundAllow = false;
            this.btnCueIN.SurroundColor = System.Drawing.Color.Empty;
            this.btnCueIN.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
            this.btnCueIN.TabIndex = 66;
            this.btnCueIN.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnCueIN.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCueIN.TextButton = "";
            this.btnCueIN.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // btnCueOUT
            // 
            this.btnCueOUT.AutoCheck = false;
            this.btnCueOUT.AutoPaintButton = true;
            this.btnCueOUT.BackColor = System.Drawing.Color.Transparent;
            this.btnCueOUT.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCueOUT.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCueOUT.Checked = false;
            this.btnCueOUT.CheckedState = LorviDor.IpdButton.enumCheckState.Checked_OnMouseLeave;
            this.btnCueOUT.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCueOUT.DisplayMode = LorviDor.IpdButton.DisplayModes.Action_Button;
            this.btnCueOUT.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCueOUT.EnabledColorTo = System.Drawing.Color.White;
            this.btnCueOUT.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCueOUT.ForeColorButton = System.Drawing.Color.Black;
            this.btnCueOUT.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnCueOUT.IndexImageChecked = -1;
            this.btnCueOUT.IndexImageDisable = -1;
            this.btnCueOUT.IndexImageEnable = 8;
            this.btnCueOUT.IndexImageMouseHover = -1;
            this.btnCueOUT.LinkSurroundToAutoCheck = false;
            this.btnCueOUT.Location = new System.Drawing.Point(316, 52);
            this.btnCueOUT.MyImageList = null;
            this.btnCueOUT.Name = "btnCueOUT";
            this.btnCueOUT.NextControlToFocus = null;
            this.btnCueOUT.PreviousControlToFocus = null;
            this.btnCueOUT.RadiusButton = 10F;
            this.btnCueOUT.ResizeSurroundedButton = 4;
            this.btnCueOUT.ShowFocus = true;
            this.btnCueOUT.Size = new System.Drawing.Size(33, 23);
            this.btnCueOUT.SpaceSeparator = false;
            this.btnCueOUT.Surround = false;
            this.btnCueOUT.SurroundAllow = false;
            this.btnCueOUT.SurroundColor = System.Drawing.Color.Empty;
            this.btnCueOUT.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
            this.btnCueOUT.TabIndex = 65;
            this.btnCueOUT.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnCueOUT.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCueOUT.TextButton = "";
            this.btnCueOUT.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // btnAppendClip
            // 
            this.btnAppendClip.AutoCheck = false;
            this.btnAppendClip.AutoPaintButton = true;
            this.btnAppendClip.BackColor = System.Drawing.Color.Transparent;
            this.btnAppendClip.ButtonColorFrom = System.Drawing.Color.White;
            this.btnAppendClip.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnAppendClip.Checked = false;
            this.btnAppendClip.CheckedState = LorviDor.IpdButton.enumCheckState.Checked_OnMouseLeave;
            this.btnAppendClip.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAppendClip.DisplayMode = LorviDor.IpdButton.DisplayModes.Action_Button;
            this.btnAppendClip.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnAppendClip.EnabledColorTo = System.Drawing.Color.White;
            this.btnAppendClip.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAppendClip.ForeColorButton = System.Drawing.Color.Black;
            this.btnAppendClip.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnAppendClip.IndexImageChecked = -1;
            this.btnAppendClip.IndexImageDisable = -1;
            this.btnAppendClip.IndexImageEnable = -1;
            this.btnAppendClip.IndexImageMouseHover = -1;
            this.btnAppendClip.LinkSurroundToAutoCheck = false;
            this.btnAppendClip.Location = new System.Drawing.Point(134, 89);
            this.btnAppendClip.MyImageList = null;
            this.btnAppendClip.Name = "btnAppendClip";
            this.btnAppendClip.NextControlToFocus = null;
            this.btnAppendClip.PreviousControlToFocus = null;
            this.btnAppendClip.RadiusButton = 10F;
            this.btnAppendClip.ResizeSurroundedButton = 4;
            this.btnAppendClip.ShowFocus = true;
            this.btnAppendClip.Size = new System.Drawing.Size(101, 23);
            this.btnAppendClip.SpaceSeparator = false;
            this.btnAppendClip.Surround = false;
            this.btnAppendClip.SurroundAllow = false;
            this.btnAppendClip.SurroundColor = System.Drawing.Color.Empty;
            this.btnAppendClip.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
            this.btnAppendClip.TabIndex = 84;
            this.btnAppendClip.Text = "APPEND CLIP";
            this.btnAppendClip.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnAppendClip.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnAppendClip.TextButton = "APPEND CLIP";
            this.btnAppendClip.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // ClipCreationBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cbLastestCreatedClips);
            this.Controls.Add(this.TCOutBox);
            this.Controls.Add(this.TCDurationBox);
            this.Controls.Add(this.TCInBox);
            this.Controls.Add(this.lblLastClipCreated);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnNewClip);
            this.Controls.Add(this.lblLimitOut);
            this.Controls.Add(this.lblLimitIn);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnClearOUT);
            this.Controls.Add(this.btnClearIN);
            this.Controls.Add(this.btnOUT);
            this.Controls.Add(this.btnIN);
            this.Controls.Add(this.btnCueIN);
            this.Controls.Add(this.btnCueOUT);
            this.Controls.Add(this.btnAppendClip);
            this.Name = "ClipCreationBar";
            this.Size = new System.Drawing.Size(360, 153);
            this.Load += new System.EventHandler(this.ClipCreationBar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
