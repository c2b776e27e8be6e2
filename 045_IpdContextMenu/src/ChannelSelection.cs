/*
 * Builds a context menu for choosing which channel a player controller drives, or which channel
 * becomes the user's default player. Each call to RefreshMenu clears the items and rebuilds them
 * in a fixed order: low-res or software player entries, then controller, mode, on-air and idle
 * entries (only when not in default-player mode), then None and workstation channel, then the
 * channels of the local product, then every other product. Fixed items are created once in
 * InitToolStrip and reused by every refresh, while channel and software-player entries are created
 * fresh each time. Clicks go through two handlers that either change the default player through
 * the channel manager or act on the held CPlayerControler.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

using JallaDex;
using TorvoLinReturnCode;
using RenlaNix;
using CIpRemoteCom;
using CIpRemoteDb;
using ErrorManager;
using IpdDataObject;
using PlayerControler;
using Settings;
using StatusPollingII;
using UserManager;

using CLog = Log.CLog;

namespace IpdContextMenu
{
    /// <summary>
    /// Three constructor flags shape the menu: m_AcceptLoResPlayer, m_ListOpenedLoResPlayer and
    /// m_ForDefaultPlayer. When m_ForDefaultPlayer is true, selections change the user's default
    /// player instead of the channel opened on m_PlayerControler.
    /// </summary>
    public class ChannelSelection : ContextMenuBase, IDisposable
    {
        #region Consts

		/// <summary>
		/// Identifiers for the fixed items, passed to NewTSMenuItem in InitToolStrip. The click
		/// handler tells these items from channel entries by finding a MenuItem value in the
		/// sender's Tag.
		/// </summary>
		public enum MenuItem
		{
			LowResPlayer,
			SecondControler,
			OnePgm,
			PgmPrv,
			None,
			WorkstationChannel,
			SetToIdle,
			OnAir
		};
        #endregion

        #region Members
        /// <summary>
        /// When true, RefreshMenu skips the whole low-res and software player section at the top of
        /// the menu.
        /// </summary>
        private bool m_DisplayOnlyXT = false;
        /// <summary>
        /// The player whose state sets the check and enable marks, and which receives most click
        /// actions. It is also the source for the channel list read on each refresh.
        /// </summary>
        private CPlayerControler m_PlayerControler;
        /// <summary>
        /// Only consulted when m_AcceptLoResPlayer is false. It then lists every open low-res
        /// player controller as a separate entry.
        /// </summary>
        private bool m_ListOpenedLoResPlayer;
        /// <summary>
        /// Handles the second-controller and unlink clicks for m_PlayerControler. It is built in
        /// the constructor and destroyed in Dispose.
        /// </summary>
        private CVdrEventCatcher m_VdrEventCatcher;

        /// <summary>
        /// These fixed items live for the whole menu and are re-added on every refresh. Check and
        /// enable marks set on them in RefreshMenu therefore carry over until the next refresh
        /// overwrites them.
        /// </summary>
        private ToolStripMenuItem tsmiLowResPlayer;
        private ToolStripMenuItem tsmiSecondControler;
        /// <summary>
        /// Parent submenu for the two PGM mode items. It has no click handler of its own, and its
        /// dropdown is refilled on each refresh.
        /// </summary>
        private ToolStripMenuItem tsmiMode;
        private ToolStripMenuItem tsmiWithOutEffect;
        private ToolStripMenuItem tsmiWithEffect;

        private ToolStripMenuItem tsmiNone;

        private ToolStripMenuItem tsmiSetToIDLE;
        private ToolStripMenuItem tsmiOnAir;

        /// <summary>
        /// InitToolStrip does not create tsmiSeparator4. RefreshMenu creates it lazily the first
        /// time a local product is found.
        /// </summary>
        private ToolStripSeparator tsmiSeparator1;
        private ToolStripSeparator tsmiSeparator2;
        private ToolStripSeparator tsmiSeparator3;
        private ToolStripSeparator tsmiSeparator4;
        private ToolStripSeparator tsmiSeparator5;
        private ToolStripSeparator tsmiSeparator6;

        private ToolStripMenuItem tsmiWorkstationChannel;
        #endregion

        #region Properties
        /// <summary>
        /// Only a false value touches the menu: it hides the low-res player entry and its
        /// separator. A true value just stores the flag, so anything already hidden stays hidden.
        /// </summary>
        public bool SoftwarePlayerEnabled
        {
            get { return m_SoftwarePlayerEnabled; }
            set
            {
                m_SoftwarePlayerEnabled = value;
                if (!m_SoftwarePlayerEnabled)
                {
                    tsmiSeparator1.Visible = false;
                    tsmiLowResPlayer.Visible = false;
                }
            }
        }

        /// <summary>
        /// Read by RefreshMenu on every refresh, so a change takes effect the next time the menu is
        /// rebuilt.
        /// </summary>
        public bool DisplayOnlyXT
        {
            get { return m_DisplayOnlyXT; }
            set { m_DisplayOnlyXT = value; }
        }
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// Defaults: the low-res player entry is shown, open software players are not listed, and
        /// selections act on the given controller rather than on the default player.
        /// </summary>
        public ChannelSelection(IContainer _Container, Control _ParentControl, CPlayerControler _PlayerControler)
            : this(_Container, _ParentControl, _PlayerControler, true, false, false)
        {
        }
        /// <summary>
        /// Same as the full constructor with _ForDefaultPlayer set to false.
        /// </summary>
        public ChannelSelection(IContainer _Container, Control _ParentControl, CPlayerControler _PlayerControler, bool _AcceptLoResPlayer, bool _ListOpenedLoResPlayer)
            : this(_Container, _ParentControl, _PlayerControler, _AcceptLoResPlayer, _ListOpenedLoResPlayer, false)
        {
        }
        /// <summary>
        /// Field defaults. They stay in force if the full constructor throws before overwriting
        /// them.
        /// </summary>
        private bool m_AcceptLoResPlayer = true;
        private bool m_ForDefaultPlayer = true;
        private bool m_SoftwarePlayerEnabled = true;
        /// <summary>
        /// Stores the flags and builds the event catcher on the given controller. Any exception is
        /// logged and swallowed, so construction never fails and leaves the remaining fields at
        /// their defaults.
        /// </summary>
        public ChannelSelection(IContainer _Container, Control _ParentControl, CPlayerControler _PlayerControler, bool _AcceptLoResPlayer, bool _ListOpenedLoResPlayer, bool _ForDefaultPlayer)
            : base(_Container, _ParentControl)
        {
            try
            {
                m_AcceptLoResPlayer = _AcceptLoResPlayer;
                m_ListOpenedLoResPlayer = _ListOpenedLoResPlayer;
                m_PlayerControler = _PlayerControler;
                m_VdrEventCatcher = new CVdrEventCatcher(m_PlayerControler);
                m_ForDefaultPlayer = _ForDefaultPlayer;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(d, e);
            }
        }
        #endregion

        #region Methods
        #region Public
        /// <summary>
        /// Fills the fixed items' texts from the resource manager. Channel entries take ChannelName
        /// and software player entries take their text when created, so neither depends on this
        /// call.
        /// </summary>
        public override void ChangeLanguage()
        {
            try
            {
                tsmiLowResPlayer.Text = JallaDex.JallaDex.RsxMgr.GetString("SOFTWARE_PLAYER");
                tsmiSecondControler.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_SECOND_CONTROLER");
                tsmiMode.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CONTINUOUS_TC_MODE");
                tsmiWithOutEffect.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_PGM1");
                tsmiWithEffect.Text = JallaDex.JallaDex.RsxMgr.GetString("CH_EXPL_VIEW_MENU_PGMPRV");

                tsmiWorkstationChannel.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_WORKSTATIONCHANNEL");

                tsmiNone.Text = JallaDex.JallaDex.RsxMgr.GetString("NONE");

                tsmiSetToIDLE.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SET_TO_IDLE");
                tsmiOnAir.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_ONAIR");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(d, e);
            }
        }
        #endregion
        #region Protected
        /// <summary>
        /// Rebuilds the whole menu from the current user setting, the controller's state and the
        /// channel list. Any exception is logged and leaves the menu as far as it was built.
        /// </summary>
        protected override void RefreshMenu()
        {
            bool DisplayLevel2 = false;
            ToolStripMenuItem tsmiMenuItem = null;
            try
            {
                base.RefreshMenu();

                // Reads the user's XT structure setting. Level2 nests each non-local product's
                // channels under a submenu named after that product; any other value lists them
                // flat.
                CSettingList.ViewXTStructure XTStructure = default(CSettingList.ViewXTStructure);
                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.ViewXTStructure, ref XTStructure);
                if (XTStructure == CSettingList.ViewXTStructure.Level2)
                {
                    DisplayLevel2 = true;
                }

                // Each CLsmInfo is one product, with its own Channels array and LsmSerialNum.
                // These drive both channel sections further down.
                CLsmInfo[] Channels = m_PlayerControler.getPlayerChannels(true);

                // Items are cleared because every refresh re-adds the fixed items and recreates
                // the channel entries. Without this the menu would grow on each opening.
                if(Items.Count > 0)
                {
                    Items.Clear();
                }

                if (!m_DisplayOnlyXT)
                {
                    // The low-res player entry is checked only when the controller is linked to
                    // PGM and is itself a low-res player.
                    if (m_AcceptLoResPlayer)
                    {
                        // Lo-Res Player
                        this.Items.Add(this.tsmiLowResPlayer);
                        if (m_PlayerControler.IsLinkedToPGM && m_PlayerControler.IsLoResPlayer)
                            tsmiLowResPlayer.Checked = true;
                        else
                            tsmiLowResPlayer.Checked = false;

                        this.Items.Add(tsmiSeparator1);
                    }
                    else if (m_ListOpenedLoResPlayer)
                    {
                        // Soft players
                        Form parentForm = null;
                        // Each open low-res controller gets its own entry, tagged with that
                        // controller and handled by tsOtherSoftwarePlayer_Click. The parent form's
                        // caption is appended after " - " when there is a parent form, so entries
                        // for different windows can be told apart.
                        foreach (CPlayerControler control in CPlayerControler.GetAllLoResPlayerControler())
                        {
                            tsmiMenuItem = new ToolStripMenuItem();
                            // Item name
                            tsmiMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("SOFTWARE_PLAYER");
                            // Item tag
                            tsmiMenuItem.Tag = control;
                            parentForm = control.GetParentForm();
                            if (parentForm != null)
                                tsmiMenuItem.Text += " - " + parentForm.Text;
                            // Item event
                            tsmiMenuItem.Click += tsOtherSoftwarePlayer_Click;
                            // Item add
                            this.Items.Add(tsmiMenuItem);
                        }
                        this.Items.Add(tsmiSeparator1);
                    }
                }

                #region Controlers
                // The controller, mode, on-air and idle entries exist only when the menu acts on a
                // specific player, not on the default player.
                if (!m_ForDefaultPlayer)
                {
                    this.Items.Add(tsmiSecondControler);
                    // Checked when this controller does not hold control of the channel.
                    tsmiSecondControler.Checked = !m_PlayerControler.HasControl;

                    // Enabled only for a PGM-linked, non-low-res channel in exclusive
                    // configuration whose channel lock is neither SDTI nor cue.
                    if (m_PlayerControler.IsLinkedToPGM &&
                        !m_PlayerControler.IsLoResPlayer &&
                        m_PlayerControler.ChannelIsInExclusiveConfig &&
                        m_PlayerControler.ChannelLockType != LockType.SdtiLocked &&
                        m_PlayerControler.ChannelLockType != LockType.CueLocked
                        )
                        tsmiSecondControler.Enabled = true;
                    else
                        tsmiSecondControler.Enabled = false;

                    // Управление
                    if (!m_PlayerControler.IsLoResPlayer)
                        this.Items.Add(tsmiMode);
                    // The dropdown is cleared and refilled each time. For a low-res player
                    // tsmiMode is neither added to the menu nor given children.
                    tsmiMode.DropDownItems.Clear();
                    if (!m_PlayerControler.IsLoResPlayer)
                    {
                        tsmiMode.DropDownItems.Add(tsmiWithOutEffect);
                        tsmiMode.DropDownItems.Add(tsmiWithEffect);

                        tsmiWithOutEffect.Enabled = true;
                        tsmiWithEffect.Enabled = true;

                        // "Without effect" is checked when there is no channel info or the channel
                        // is PGM only. Any other PgmPrv type checks "with effect".
                        if (m_PlayerControler.CurrentChannelInfo == null || m_PlayerControler.CurrentChannelInfo.PgmPrvType == (byte)CIPRemoteConstants.LsmChannelPgmPrv.PgmOnly)
                        {
                            tsmiWithOutEffect.Checked = true;
                            tsmiWithEffect.Checked = false;
                        }
                        else
                        {
                            tsmiWithOutEffect.Checked = false;
                            tsmiWithEffect.Checked = true;
                        }
                    }

                    tsmiMode.Enabled = true;

                    // Further gating for PGM-linked, non-low-res players. Mode changes stay
                    // possible in any diffusion mode other than direct, and in direct mode only
                    // while the player speed is 0.
                    if (m_PlayerControler.IsLinkedToPGM && !m_PlayerControler.IsLoResPlayer)
                    {
                        if (m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.diffDirect || (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.diffDirect && m_PlayerControler.InfoPlayer.SpeedN == 0))
                        {
                            // The channel must allow control and must not be SDTI, cue or prune
                            // locked. Otherwise both mode items are disabled.
                            if (m_PlayerControler.CurrentChannelInfo.CanIControl && m_PlayerControler.ChannelLockType != LockType.SdtiLocked && m_PlayerControler.ChannelLockType != LockType.CueLocked && m_PlayerControler.ChannelLockType != LockType.PruneInUse)
                            {
                                IPDirectorZalneVel IPZalneVel = null;
                                int LockUserID = 0;
                                // An even channel number is the second channel of a pair, so "with
                                // effect" is disabled outright. The checks then look at the
                                // partner entry at PlayerIndex - 1; for channel 2, for example,
                                // rights and secondary control are tested on ChannelIndex - 1 and
                                // player 1.
                                if (m_PlayerControler.CurrentChannelInfo.ChannelNum % 2 != 1)
                                {
                                    tsmiWithEffect.Enabled = false;
                                    IPDirectorZalneVels Chs = StatusPollingII.StatusPollingClient.GetIpDirectorZalneVels(m_PlayerControler.MachineID);
                                    if ((Chs != null) && Chs.IPDirecorZalneVelList.Length > (m_PlayerControler.PlayerIndex - 1))
                                    {
                                        IPZalneVel = Chs.IPDirecorZalneVelList[m_PlayerControler.PlayerIndex - 1];
                                    }
                                    LockUserID = IPZalneVel.LockUserID;
                                    // && binds tighter than ||, so the first clause means "locked
                                    // by a user other than the current one". Any single clause
                                    // disables both mode items: that lock, the Lock flag, missing
                                    // view rights, or secondary control.
                                    if (LockUserID != 0 && LockUserID != UserManager.CUserManager.UserManager.UserID || IPZalneVel.Lock == true || !UserManager.CUserManager.UserManager.CanViewRessource(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber, CIPRemoteConstants.LsmChannelType.External, (byte)(m_PlayerControler.CurrentChannelInfo.ChannelIndex - 1), true) || this.IsSecondaryControlled((byte)(m_PlayerControler.CurrentChannelInfo.ChannelNum - 1)))
                                    {
                                        tsmiWithEffect.Enabled = false;
                                        tsmiWithOutEffect.Enabled = false;
                                    }
                                }
                                else
                                {
                                    // An odd channel number is the first channel of a pair, so the
                                    // checks target the partner at PlayerIndex + 1. For channel 3,
                                    // the partner must exist online as Num 4, and secondary
                                    // control is tested on player 4.
                                    IPDirectorZalneVels Chs = StatusPollingII.StatusPollingClient.GetIpDirectorZalneVels(m_PlayerControler.MachineID);
                                    if ((Chs != null) && Chs.IPDirecorZalneVelList.Length > (m_PlayerControler.PlayerIndex + 1))
                                    {
                                        IPZalneVel = Chs.IPDirecorZalneVelList[m_PlayerControler.PlayerIndex + 1];
                                    }
                                    LockUserID = IPZalneVel.LockUserID;
                                    if (!IsPrvExist(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber, m_PlayerControler.CurrentChannelInfo.ChannelNum + 1) || LockUserID != 0 && LockUserID != UserManager.CUserManager.UserManager.UserID || IPZalneVel.Lock == true || !UserManager.CUserManager.UserManager.CanViewRessource(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber, CIPRemoteConstants.LsmChannelType.External, (byte)(m_PlayerControler.CurrentChannelInfo.ChannelIndex + 1), true) || this.IsSecondaryControlled((byte)(m_PlayerControler.CurrentChannelInfo.ChannelNum + 1)))
                                    {
                                        tsmiWithEffect.Enabled = false;
                                        tsmiWithOutEffect.Enabled = false;
                                    }
                                }
                            }
                            else
                            {
                                tsmiWithOutEffect.Enabled = false;
                                tsmiWithEffect.Enabled = false;
                            }
                        }
                        else
                        {
                            tsmiWithOutEffect.Enabled = false;
                            tsmiWithEffect.Enabled = false;
                        }
                    }

                    #region On Air
                    // The on-air and idle entries each sit between their own separators after the
                    // mode submenu.
                    this.Items.Add(tsmiSeparator2);
                    // On Air
                    this.Items.Add(tsmiOnAir);
                    this.Items.Add(tsmiSeparator6);

                    // Set to idle
                    this.Items.Add(tsmiSetToIDLE);
                    this.Items.Add(tsmiSeparator5);

                    // On air needs a PGM-linked, non-low-res player that is not cue, prune or SDTI
                    // locked. This test reads the player's LockType, whereas the mode checks above
                    // read ChannelLockType.
                    if (m_PlayerControler.IsLinkedToPGM && !m_PlayerControler.IsLoResPlayer && m_PlayerControler.LockType != LockType.CueLocked && m_PlayerControler.LockType != LockType.PruneInUse && m_PlayerControler.LockType != LockType.SdtiLocked)
                        tsmiOnAir.Enabled = true;
                    else
                        tsmiOnAir.Enabled = false;

                    // Idle adds two more conditions to the on-air ones: the current channel must
                    // not be a preview channel, and the player must not be Busy.
                    if (m_PlayerControler.IsLinkedToPGM && !m_PlayerControler.IsLoResPlayer && m_PlayerControler.LockType != LockType.CueLocked && m_PlayerControler.LockType != LockType.PruneInUse && m_PlayerControler.LockType != LockType.SdtiLocked && !m_PlayerControler.CurrentChannelInfo.IsPrvChannel() && !(m_PlayerControler.StatePlayer == enumStatePlayer.Busy))
                        tsmiSetToIDLE.Enabled = true;
                    else
                        tsmiSetToIDLE.Enabled = false;

                    // The check mark follows the controller's OnAir flag, but only while it is
                    // linked to PGM.
                    if (m_PlayerControler.IsLinkedToPGM && m_PlayerControler.OnAir)
                        tsmiOnAir.Checked = true;
                    else
                        tsmiOnAir.Checked = false;

                    #endregion
                }
                #endregion

                #region None and WorkstationChannel on channel
                // None is always present. Its click clears the default player or unlinks the
                // controller, depending on the mode.
                this.Items.Add(tsmiNone);

                // The workstation channel entry appears only when the user has one configured.
                if (UserManager.CUserManager.UserManager.WorkstationChannel != null)
                {
                    // In default-player mode the entry is checked when the workstation channel's
                    // serial and number both match the default player's. With no default player it
                    // stays unchecked.
                    if (m_ForDefaultPlayer)
                    {
                        if (UserManager.CUserManager.UserManager.DefaultPlayer != null)
                        {
                            if (UserManager.CUserManager.UserManager.WorkstationChannel.LsmSerialNum == UserManager.CUserManager.UserManager.DefaultPlayer.LsmSerialNum && UserManager.CUserManager.UserManager.WorkstationChannel.Num == UserManager.CUserManager.UserManager.DefaultPlayer.Num)            
                                tsmiWorkstationChannel.Checked = true;
                            else
                                tsmiWorkstationChannel.Checked = false;
                        }
                        else
                            tsmiWorkstationChannel.Checked = false;
                    }
                    else
                        tsmiWorkstationChannel.Checked = m_PlayerControler.IsWorkstationChannel;
                    // A checked workstation entry is disabled so the channel already in use cannot
                    // be selected again.
                    tsmiWorkstationChannel.Enabled = !(tsmiWorkstationChannel.Checked);
                    this.Items.Add(tsmiWorkstationChannel);
                }
                #endregion

                #region Channels
                this.Items.Add(tsmiSeparator3);

                // Index in Channels of the product listed flat at the top, or -1 when no local
                // product is found.
                int ProductToDisplay = -1;

                bool bLocalPlayer = false;

                for (int i = 0; i < Channels.Length; i++)
                {

                    bLocalPlayer = false;

                    // If the global context if we are working on default Player (for the Smart-ICH for example)
                    // warning, default player structure could be null
                    if (m_ForDefaultPlayer && UserManager.CUserManager.UserManager.DefaultPlayer != null && !tsmiWorkstationChannel.Checked)
                    {
                        if (UserManager.CUserManager.UserManager.DefaultPlayer.LsmSerialNum == Channels[i].LsmSerialNum)
                            bLocalPlayer = true;
                    }
                    else if (m_PlayerControler.CurrentChannelInfo != null && (!m_PlayerControler.IsLoResPlayer && Channels[i].LsmSerialNum == m_PlayerControler.CurrentChannelInfo.LsmSerialNumber))
                        bLocalPlayer = true;

                    if (bLocalPlayer)
                    {
                        ProductToDisplay = i;
                        // Channels
                        for (int j = 0; j < Channels[i].Channels.Length; j++)
                        {
                            tsmiMenuItem = new ToolStripMenuItem(Channels[i].Channels[j].ChannelName);
                            tsmiMenuItem.Tag = Channels[i].Channels[j];
                            tsmiMenuItem.Click += toolStripMenuItem_Click;
                            // The channel the player is on is shown checked and disabled. Num is
                            // compared with PlayerIndex + 1, so PlayerIndex 0 marks channel Num 1.
                            // In default-player mode the default player's channel number is marked
                            // instead.
                            if (!m_PlayerControler.IsWorkstationChannel &&
                                m_PlayerControler.IsLinkedToPGM &&
                                !m_PlayerControler.IsLoResPlayer &&
                                Channels[i].Channels[j].Num == (m_PlayerControler.PlayerIndex + 1)
                                )
                            {
                                tsmiMenuItem.Checked = true;
                                tsmiMenuItem.Enabled = false;
                            }
                            else if (m_ForDefaultPlayer && UserManager.CUserManager.UserManager.DefaultPlayer != null && Channels[i].Channels[j].Num == UserManager.CUserManager.UserManager.DefaultPlayer.Num)
                            {
                                tsmiMenuItem.Checked = true;
                                tsmiMenuItem.Enabled = false;
                            }
                            this.Items.Add(tsmiMenuItem);
                        }
                        // Only the first matching product is listed here. Every other product,
                        // including any further match, falls into the product loop below.
                        break;
                    }
                }

                // The separator only appears when a local product was listed above it.
                if (ProductToDisplay >= 0)
                {
                    if (this.tsmiSeparator4 == null)
                        tsmiSeparator4 = new ToolStripSeparator();
                    this.Items.Add(this.tsmiSeparator4);
                }

                // Products
                ToolStripMenuItem tsMenuLevel2 = null;
                // Lists every product except the local one. With Level2 each product becomes a
                // submenu of its channels; otherwise the channels are appended flat to the menu.
                for (int i = 0; i < Channels.Length; i++)
                {
                    if (i != ProductToDisplay)
                    {
                        if (DisplayLevel2)
                        {
                            tsMenuLevel2 = new ToolStripMenuItem(Channels[i].Name);
                            this.Items.Add(tsMenuLevel2);
                        }
                        for (int j = 0; j < Channels[i].Channels.Length; j++)
                        {
                            tsmiMenuItem = new ToolStripMenuItem(Channels[i].Channels[j].ChannelName);
                            tsmiMenuItem.Tag = Channels[i].Channels[j];
                            tsmiMenuItem.Click += toolStripMenuItem_Click;
                            if (DisplayLevel2)
                                tsMenuLevel2.DropDownItems.Add(tsmiMenuItem);
                            else
                                this.Items.Add(tsmiMenuItem);
                        }
                    }
                }
                #endregion

                // Applied last, after all earlier enable decisions, so a controller not linked to
                // PGM can never change mode.
                if (!m_PlayerControler.IsLinkedToPGM)
                {
                    tsmiWithEffect.Enabled = false;
                    tsmiWithOutEffect.Enabled = false;
                }
            }
            catch(Exception e)
            {
                CLog.Log.AddException(d, e);
            }
        }

        /// <summary>
        /// Creates the fixed items once, each tied to a MenuItem identifier and to the shared click
        /// handler. RefreshMenu clears and rebuilds Items, so this initial layout only lasts until
        /// the first refresh.
        /// </summary>
        protected override void InitToolStrip()
        {
            try
            {
                tsmiLowResPlayer = this.NewTSMenuItem<MenuItem>("tsmiLowResPlayer", MenuItem.LowResPlayer, new EventHandler(toolStripMenuItem_Click));
                tsmiSecondControler = this.NewTSMenuItem<MenuItem>("tsmiSecondControler", MenuItem.SecondControler, new EventHandler(toolStripMenuItem_Click));
                tsmiNone = this.NewTSMenuItem<MenuItem>("tsmiNone", MenuItem.None, new EventHandler(toolStripMenuItem_Click));
                tsmiOnAir = this.NewTSMenuItem<MenuItem>("tsmiOnAir", MenuItem.OnAir, new EventHandler(toolStripMenuItem_Click));
                tsmiSetToIDLE = this.NewTSMenuItem<MenuItem>("tsmiSetToIDLE", MenuItem.SetToIdle, new EventHandler(toolStripMenuItem_Click));
                tsmiWithOutEffect = this.NewTSMenuItem<MenuItem>("tsmiWithOutEffect", MenuItem.OnePgm, new EventHandler(toolStripMenuItem_Click));
                tsmiWithEffect = this.NewTSMenuItem<MenuItem>("tsmiWithEffect", MenuItem.PgmPrv, new EventHandler(toolStripMenuItem_Click));
                tsmiWorkstationChannel = this.NewTSMenuItem<MenuItem>("tsmiWorkstationChannel", MenuItem.WorkstationChannel, new EventHandler(toolStripMenuItem_Click));

                tsmiMode = new ToolStripMenuItem();
                tsmiMode.Name = "tsmiMode";

                tsmiSeparator1 = new ToolStripSeparator();
                tsmiSeparator2 = new ToolStripSeparator();
                tsmiSeparator3 = new ToolStripSeparator();
                tsmiSeparator5 = new ToolStripSeparator();
                tsmiSeparator6 = new ToolStripSeparator();


                #region Add the toolstripitems
                this.Items.AddRange(new ToolStripItem[]
                {
                    
                    // Channel selection
                    tsmiLowResPlayer,
                    tsmiSeparator1,
                    tsmiSecondControler,

                    tsmiSeparator2,
                    tsmiNone,
                    tsmiWorkstationChannel
                });
                #endregion
            }
            catch (Exception e)
            {
                CLog.Log.AddException(d, e);
            }
        }

        #endregion

        #region Private
        /// <summary>
        /// Applies only in multicam mode, meaning the machine reports application info for the
        /// multicam app type. It reads the UserCtrlPlay bit mask of the IPDP user's entry and
        /// returns true when that mask shares a bit with this controller's PlayerNumber but none
        /// with _player. For example, mask 3, PlayerNumber 1 and _player 4 give 3&amp;1=1 and
        /// 3&amp;4=0, so the result is true. Any exception yields false.
        /// </summary>
        bool IsSecondaryControlled(byte _player)
        {
            bool Result = false;
            try
            {
                CInfoApplication info = m_PlayerControler.Avsp.GetInfoApplication(m_PlayerControler.MachineID, (byte)CIPRemoteConstants.AppType.AppMultiCam);
                if (info != null)
                {
                    // Multicam mode
                    ConfigMulticam config = new ConfigMulticam();
                    config = StatusPollingII.StatusPollingClient.GetConfigMulticam(m_PlayerControler.MachineID);
                    if (config != null
                        && (config.InfoUsers.Value.InfoUserList[(int)config.IPDP_UserNum.Value].Value.UserCtrlPlay.Value & m_PlayerControler.PlayerNumber) != 0
                      && (config.InfoUsers.Value.InfoUserList[(int)config.IPDP_UserNum.Value].Value.UserCtrlPlay.Value & _player) == 0
                        )
                    {
                        Result = true;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(d, e);
            }

            return Result;
        }

        /// <summary>
        /// Applies to the current channel and its pair partner; an odd channel n pairs with n+1 and
        /// an even channel n with n-1. _WithoutEffect true resets PGM/preview on both channels, so
        /// channel 4 resets {4,3}. False sets n as PGM and n+1 as preview, but only from an odd
        /// channel whose partner is online. From an even channel it does nothing. With no current
        /// channel info the method does nothing.
        /// </summary>
        void ChangeLSMPlayerTypes(bool _WithoutEffect)
        {
            try
            {
                if (m_PlayerControler.CurrentChannelInfo != null)
                {
                    if (_WithoutEffect)
                    {
                        if (m_PlayerControler.CurrentChannelInfo.ChannelNum % 2 == 1)
                            ChannelManager.CChannelManager.ChannelManager.ResetPgmPreviewOnChannel(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber, new byte[] { (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum, (byte)(m_PlayerControler.CurrentChannelInfo.ChannelNum + 1) });
                        else
                            ChannelManager.CChannelManager.ChannelManager.ResetPgmPreviewOnChannel(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber, new byte[] { (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum, (byte)(m_PlayerControler.CurrentChannelInfo.ChannelNum - 1) });
                    }
                    else
                    {
                        if (m_PlayerControler.CurrentChannelInfo.ChannelNum % 2 == 1)
                        {
                            CIpRemoteDb.CIpRemoteDb IpDb = new CIpRemoteDb.CIpRemoteDb("RefreshMenu", d);
                            object Count = null;
                            // Counts online PlayerItem rows for the partner channel n+1. Preview
                            // is set only when the query returns OK and the count is positive.
                            if (IpDb.Scalar(ref Count, @"SELECT COUNT(*) FROM PlayerItem WHERE LsmSerialNum=@1 AND Num=@2 AND Online=@3"
                                        , m_PlayerControler.CurrentChannelInfo.LsmSerialNumber
                                        , m_PlayerControler.CurrentChannelInfo.ChannelNum + 1
                                        , CIPRemoteConstants.OnlineStatus.Online) == TorvoLinReturnCode.General.Default.OK)
                            {
                                if ((int)Count > 0)
                                    ChannelManager.CChannelManager.ChannelManager.SetPgmPreviewOnChannel(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber, (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum, (byte)(m_PlayerControler.CurrentChannelInfo.ChannelNum + 1));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(d, e);
            }
        }

        /// <summary>
        /// Returns true only when the count query succeeds and yields a positive int for an online
        /// PlayerItem with the given serial and number. DBNull, null, a non-int result, a failed
        /// call or an exception all give false. The database object is destroyed in finally on
        /// every path.
        /// </summary>
        bool IsPrvExist(int _lsmSerialNum, int _num)
        {
            #region Local vars
            SqlDataReader sqlReader = null;

            CIpRemoteDb.CIpRemoteDb IpDb = null;
            object IpdChannelType = null;
            bool Result = false;
            #endregion

            try
            {
                IpDb = new CIpRemoteDb.CIpRemoteDb("IsPrvExist", d);
                string query = @"Select count(*) from PlayerItem where LsmSerialNum = @1 and Num = @2 and Online =@3";
                if (IpDb.Scalar(ref IpdChannelType, query, new object[] { _lsmSerialNum, _num, (byte)CIPRemoteConstants.OnlineStatus.Online }) == TorvoLinReturnCode.General.Default.OK
                    && IpdChannelType != System.DBNull.Value
                    && IpdChannelType != null
                    && IpdChannelType is int
                    && (int)IpdChannelType > 0
                    )
                    Result = true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(d, e);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }

                    if (IpDb != null)
                    {
                        IpDb.Destroy();
                        IpDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(d, e);
                }
            }
            return Result;
        }

        #region Events
        /// <summary>
        /// A null _player is passed through to the channel manager as a null PlayerInfo. Otherwise
        /// only the serial and channel number are copied over.
        /// </summary>
        public void SetDefaultPlayer(CChannelSummaryInfos _player)
        {
            try
            {
                PlayerInfo playerInfo = null;
                if (_player != null)
                {
                    playerInfo = new PlayerInfo();
                    playerInfo.LsmSerialNum.Value = _player.LsmSerialNum;
                    playerInfo.Num.Value = _player.Num;
                }
                ChannelManager.CChannelManager.ChannelManager.SetDefaultPlayer(playerInfo);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(d, e);
            }
        }

        /// <summary>
        /// Fixed items carry a MenuItem tag and channel entries carry a CChannelSummaryInfos tag.
        /// Any other tag is ignored.
        /// </summary>
        void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    if (((ToolStripMenuItem)sender).Tag is MenuItem)
                    {
                        // Mode
                        MenuItem menu = (MenuItem)((ToolStripMenuItem)sender).Tag;
                        // Raises the base menu event with the identifier before this class
                        // performs its own action for the item.
                        this.PerformMenuClick<MenuItem>(sender, new ContextMenuEventArgs<MenuItem>(menu));
                        switch (menu)
                        {
                            case MenuItem.LowResPlayer:
                                {
                                    if (m_PlayerControler != null)
                                        m_PlayerControler.LinkToLoRes();
                                    break;
                                }
                            case MenuItem.SecondControler:
                                {
                                    m_VdrEventCatcher.SecondCtrl_Click(sender, e);
                                    break;
                                }
                            case MenuItem.OnePgm:
                                {
                                    ChangeLSMPlayerTypes(true);
                                    break;
                                }
                            case MenuItem.PgmPrv:
                                {
                                    ChangeLSMPlayerTypes(false);
                                    break;
                                }
                            case MenuItem.None:
                                {
                                    // In default-player mode, None passes null to
                                    // SetDefaultPlayer. Otherwise the event catcher unlinks the
                                    // controller.
                                    if (m_ForDefaultPlayer)
                                        SetDefaultPlayer(null);
                                    else
                                        m_VdrEventCatcher.Unlink_Click(sender, e);
                                    break;
                                }
                            case MenuItem.SetToIdle:
                                {
                                    // Set to idle is carried out by turning the player's black
                                    // screen on.
                                    m_PlayerControler.SetBlackScreen(true);
                                    break;
                                }
                            case MenuItem.WorkstationChannel:
                                {
                                    if (m_PlayerControler != null)
                                    {
                                        if (!m_ForDefaultPlayer)
                                            m_PlayerControler.LinkToWorkstationChannel();
                                        else
                                        {
                                            // Builds a summary from the workstation channel,
                                            // casting its serial to int and its number to byte.
                                            // SetDefaultPlayer uses only those two fields.
                                            CChannelSummaryInfos cInfo = new CChannelSummaryInfos();
                                            cInfo.LsmSerialNum = (int)UserManager.CUserManager.UserManager.WorkstationChannel.LsmSerialNum;
                                            cInfo.Num = (byte)UserManager.CUserManager.UserManager.WorkstationChannel.Num;
                                            SetDefaultPlayer(cInfo);
                                        }
                                    }
                                    break;
                                }
                            case MenuItem.OnAir:
                                {
                                    if (m_PlayerControler != null)
                                    {
                                        // Each click flips the controller's OnAir state.
                                        // RefreshMenu shows the new state as the check mark on the
                                        // next opening.
                                        m_PlayerControler.OnAir = !(m_PlayerControler.OnAir);
                                    }
                                    break;
                                }
                        }
                    }
                    else if (((ToolStripMenuItem)sender).Tag is CChannelSummaryInfos)
                    {
                        // Selection channel
                        CChannelSummaryInfos menu = (CChannelSummaryInfos)((ToolStripMenuItem)sender).Tag;
                        // A channel entry either becomes the default player or is opened on the
                        // controller using its serial, type and number.
                        if (m_ForDefaultPlayer)
                            SetDefaultPlayer(menu);
                        else
                            m_PlayerControler.OpenChannel(menu.LsmSerialNum, menu.Type, menu.Num);
                    }

                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(d, ex);
            }
        }

        /// <summary>
        /// Handles the per-controller software player entries. In default-player mode every entry
        /// sets the same summary, serial -2 and number 0, whichever controller was clicked.
        /// Otherwise this controller links to the one stored in the entry's Tag.
        /// </summary>
        void tsOtherSoftwarePlayer_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    if (((ToolStripMenuItem)sender).Tag is CPlayerControler)
                    {
                        if (m_ForDefaultPlayer)
                        {
                            CChannelSummaryInfos cInfo = new CChannelSummaryInfos();
                            cInfo.LsmSerialNum = -2;
                            cInfo.Num = 0;
                            SetDefaultPlayer(cInfo);
                        }
                        else
                        {
                            CPlayerControler control = (CPlayerControler)((ToolStripMenuItem)sender).Tag;
                            m_PlayerControler.LinkToExistingPlayerControler(control);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(d, ex);
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Runs base disposal first, then destroys the event catcher. The player controller was
        /// supplied by the caller, so its reference is only dropped, not destroyed.
        /// </summary>
        public void Dispose()
        {
            try
            {
                base.Dispose();

                if (m_VdrEventCatcher != null)
                {
                    m_VdrEventCatcher.Destroy();
                    m_VdrEventCatcher = null;
                }

                if (m_PlayerControler != null)
                    m_PlayerControler = null;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(d, e);
            }
        }

        #endregion
        #endregion
        #endregion
    }
}
