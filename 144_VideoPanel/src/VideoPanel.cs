/*
 * Hosts one video display inside a user control and hands the video work to a VideoDisplayManager
 * built in the constructor and disposed with the control. The manager's current video mode drives
 * three things: which items the right-click menu is rebuilt with on each opening, how the resize
 * handler sizes and centres the inner video panel inside its coloured link panel, and which tags
 * GetLayout writes for InitLayout to replay later. Dragged exchange objects are checked on
 * drag-over and then dispatched on drop to load a clip, preload a playlist or connect to a
 * channel. DesktopSleep saves the mode and item in two fields so that DesktopWakeUp can restart
 * them. Most IChannelView callbacks are accepted and ignored.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TimeCodeGlobalInfo = IpdDataObject.TimeCodeGlobalInfo;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using CLog = Log.CLog;
using PlaylistControler;
using static PlaylistControler.PlaylistElemManager;
using IpdInterfaces;
using RenlaNix;
using IpdDataObject;
using ComponentManager;
using PlayerControler;
using System.Collections.Generic;
using Shortcut;
using JallaDex;
using System.Collections;
using ScreenManager;


namespace VideoPanel
{
    // ===========================================================================================
    /// <summary>
    /// Description résumée de VideoPanel.
    /// </summary>
    public class VideoPanel : System.Windows.Forms.UserControl, IChildForm, IVideoPanel, IChannelView, IChildDesktop
    {
        // ==================================================================================================
        // Events
        // ==================================================================================================
        #region Events
        public event HandlerVideoModeChanged VideoModeChanged;
        /// <summary>
        /// Static, so one subscription hears mode changes from every panel instance; it carries no
        /// arguments, unlike the per-instance VideoModeChanged.
        /// </summary>
        public static event HandlerVideoPanelModeChanged VideoPanelModeChanged;
        #endregion
        // ==================================================================================================
        // Membres
        // ==================================================================================================
        #region Membres

        private bool m_IsActivated = false;
        /// <summary>
        /// Log category passed to every CLog call in this class; the constructor sets it before
        /// anything else so that exceptions during construction are logged under it.
        /// </summary>
        int m_LogType;
        /// <summary>
        /// Created in the constructor and set to null by Dispose; most members call it without a
        /// null check and rely on their catch block to log the resulting exception.
        /// </summary>
        internal VideoDisplayManager m_VideoDisplayManager;
        /// <summary>
        /// Tracks whether the drag handlers are attached to pctBoxVideo so that the setter attaches
        /// or detaches them only once per change.
        /// </summary>
        private bool m_LinkDragAndDropEvents = false;
        /// <summary>
        /// Height-to-width ratio of the video rectangle: 0.75 for 4:3 and 0.5625 for 16:9. File
        /// mode sizing divides or multiplies by it, RatioMode and GetLayout read it back by exact
        /// comparison, and the menu uses it to pick the checked format.
        /// </summary>
        internal double m_ratio;
        /// <summary>
        /// Only stored and returned here; nothing in this class reads it to change behaviour.
        /// </summary>
        private bool m_OCXHasBeenStolen;
        /// <summary>
        /// The single audio configuration window; the click handler reuses it while it is open and
        /// visible and builds a new one otherwise.
        /// </summary>
        private frmOCXConfig m_OcxAudioConf = null;
        /// <summary>
        /// Mode saved by DesktopSleep and read by DesktopWakeUp; its default is whatever the enum's
        /// zero value is until the first sleep.
        /// </summary>
        private CIPRemoteConstants.VideoDisplayMode m_OldVideoDisplayMode;
        /// <summary>
        /// Video item saved by DesktopSleep so that DesktopWakeUp can pass the same item back to
        /// StartVideo.
        /// </summary>
        private CVideoItem m_OldCVideoItem = null;
        #endregion
        // ==================================================================================================
        // Attributs
        // ==================================================================================================
        #region Attributs

        /// <summary>
        /// Gets the panel where the video is displayed
        /// </summary>
        public Panel PctBoxVideo
        {
            get { return (pctBoxVideo); }
        }
        /// <summary>
        /// Gets or sets the current ratio of the rectangle where video is printed
        /// </summary>
        public RenlaNix.CIPRemoteConstants.LsmClipAspectRatio RatioMode
        {
            // Only two values are distinguished: R_4_3 sets the ratio to 0.75, and every other
            // value sets it to 0.5625, i.e. 16:9.
            set
            {
                // Comparing against the getter skips the refresh when the effective ratio would
                // not change, for example when setting 16:9 while m_ratio is already 0.5625.
                if ((RenlaNix.CIPRemoteConstants.LsmClipAspectRatio)value != RatioMode)
                {

                    if ((RenlaNix.CIPRemoteConstants.LsmClipAspectRatio)value == RenlaNix.CIPRemoteConstants.LsmClipAspectRatio.R_4_3)
                        m_ratio = 0.75;
                    else
                        m_ratio = 0.5625;

                    // The refresh is queued with BeginInvoke so that the setter can be called from
                    // any thread while the resize and invalidate run on the control's UI thread;
                    // this needs the control's window handle to exist.
                    BeginInvoke(new CCShowDelegate.DelegateDo(RefreshScreen));
                }
            }

            get
            {
                // Exact double comparison works because m_ratio is only ever assigned the literals
                // 0.75 and 0.5625; any other value would read back as 4:3.
                if (m_ratio == 0.5625)
                    return (RenlaNix.CIPRemoteConstants.LsmClipAspectRatio)RenlaNix.CIPRemoteConstants.LsmClipAspectRatio.R_16_9;
                else
                    return (RenlaNix.CIPRemoteConstants.LsmClipAspectRatio)RenlaNix.CIPRemoteConstants.LsmClipAspectRatio.R_4_3;
            }
        }


        /// <summary>
        /// Gets or sets if the player's OCX has been stolen to allow a loRes video display panel use
        /// </summary>
        public bool OCXHasBeenStolen
        {
            set
            {
                 m_OCXHasBeenStolen = value;
            }

            get
            {
                return m_OCXHasBeenStolen;
            }
        }

        /// <summary>
        /// Gets or sets if the dragover/dragdrop should be handled
        /// </summary>
        public bool LinkDragAndDropEvents
        {
            set
            {
                try
                {
                    // The guard keeps a repeated assignment of the same value from subscribing the
                    // handlers twice, which would make each drag event fire twice.
                    if (m_LinkDragAndDropEvents != value)
                    {
                        m_LinkDragAndDropEvents = value;
                        if (m_LinkDragAndDropEvents)
                        {
                            // Both DragOver and DragDrop are needed: DragOver sets the effect that
                            // allows a drop, and DragDrop performs the action.
                            this.pctBoxVideo.DragOver += new DragEventHandler(pctBoxVideo_DragOver);
                            this.pctBoxVideo.DragDrop += new DragEventHandler(pctBoxVideo_DragDrop);
                        }
                        else
                        {
                            // Removing with a new delegate instance works because delegates that
                            // target the same method on the same object compare equal.
                            this.pctBoxVideo.DragOver -= new DragEventHandler(pctBoxVideo_DragOver);
                            this.pctBoxVideo.DragDrop -= new DragEventHandler(pctBoxVideo_DragDrop);
                        }
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            }

            get
            {
                return m_LinkDragAndDropEvents;
            }
        }

        public bool IsLinkedToChannel
        {
            get
            {
                try
                {
                    // Any exception, including a null manager after Dispose, is logged and turned
                    // into false.
                    return m_VideoDisplayManager.IsLinkedToPGM;
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
                return false;
            }
        }


        /// <summary>
        /// Gets the current video mode for this video display
        /// </summary>
        public RenlaNix.CIPRemoteConstants.VideoDisplayMode CurrentVideoMode
        {
            get
            {
                // Returns None when the manager is null, for example after Dispose, instead of
                // throwing.
                if (m_VideoDisplayManager != null)
                    return m_VideoDisplayManager.CurrentVideoMode;
                return CIPRemoteConstants.VideoDisplayMode.None;
            }
        }

        /// <summary>
        /// Gets this video display machine ID
        /// </summary>
        public uint MachineID
        {
            get
            {
                try
                {
                    // On failure the property returns uint.MaxValue rather than throwing, so
                    // callers must treat that value as "no machine".
                    return m_VideoDisplayManager.MachineID;
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
                return uint.MaxValue;
            }
        }

        /// <summary>
        /// Gets this video display player number
        /// </summary>
        public byte PlayerNumber
        {
            get
            {
                try
                {
                    // On failure the property returns byte.MaxValue as the "no player" value.
                    return m_VideoDisplayManager.PlayerNumber;
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
                return byte.MaxValue;
            }
        }
        #endregion
        // ==================================================================================================
        // Propriétés
        // ==================================================================================================
        #region Propriétés
        
        #endregion
        // ==================================================================================================
        // Constructeur
        // ==================================================================================================
        #region Constructeur
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelLink;
        private System.Windows.Forms.Panel pctBoxVideo;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem oCXAudioConfigurationToolStripMenuItem;
        private ToolStripMenuItem oCXAudioLevelMonitoringToolStripMenuItem;
        /// <summary>
        /// Read by the context menu in OtherSoftwarePlayer mode to decide whether the stop entry is
        /// offered.
        /// </summary>
        public bool CanBeClosed { get; set; }

        /// <summary>
        /// Construction order matters: the designer controls must exist before the manager is built
        /// and before RefreshScreen runs, because the resize logic reads the manager's mode and
        /// sizes panelLink and pctBoxVideo.
        /// </summary>
        public VideoPanel()
        {
            // Set first so that an exception thrown anywhere below is logged under this category.
            m_LogType = 34;

            try
            {
                InitializeComponent();

                // At this point the control has not been added to a form yet, so ParentForm is
                // null and the caption is not touched; WakeUp calls it again later.
                ChangeLanguage();

                this.pctBoxVideo.AllowDrop = true;

                m_IsActivated = false;
                
                // The manager receives this panel so that it can call back into it, for example
                // through CurrentVideoModeChanged and SetPanelLinkColor.
                m_VideoDisplayManager = new VideoDisplayManager(this);
                // The menu on the video area is contextMenuStrip, which is emptied and refilled on
                // each opening; panelLink keeps the designer's contextMenuStrip1.
                this.pctBoxVideo.ContextMenuStrip = this.contextMenuStrip;

                // Starts in 4:3, and RefreshScreen then lays out the panels for the manager's
                // starting mode.
                this.m_ratio = 0.75;
                RefreshScreen();
                // The field starts false, so this assignment passes the change guard and attaches
                // the drag handlers.
                LinkDragAndDropEvents = true; //link drag & drop
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        //==========================================================================================
        /// <summary>
        /// Called when the user control is about to be deleted
        /// </summary>
        public new void Dispose()
        {
            try
            {
                // Forwards to the protected overload with disposing true, so that both the manager
                // and the designer components are released.
                Dispose(true);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        /// <summary>
        /// The manager is released first, inside the try; the finally block makes sure the
        /// components and the base control are disposed even if releasing the manager throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Video line
                if (this.m_VideoDisplayManager != null)
                {
                    m_VideoDisplayManager.Dispose(true);
                    // Cleared so that the null checks in other members see the manager as gone and
                    // do not reuse a disposed object.
                    m_VideoDisplayManager = null;
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            finally
            {
                // VideoPanel
                if (disposing)
                {
                    if (components != null)
                        components.Dispose();
                }
                base.Dispose(disposing);
            }
        }
        /// <summary>
        /// The menu is rebuilt from scratch on every opening, so its entries always match the mode
        /// at the moment of the right-click. OtherSoftwarePlayer gets the audio entries plus an
        /// optional stop, None lists the connectable players and video items, File adds properties,
        /// stop and the two format entries, and OnlyFilter and Capture add properties and stop.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                this.contextMenuStrip.Items.Clear();
                switch (m_VideoDisplayManager.CurrentVideoMode)
                {
                    case CIPRemoteConstants.VideoDisplayMode.OtherSoftwarePlayer:
                        this.contextMenuStrip.Items.Add(oCXAudioConfigurationToolStripMenuItem);
                        this.contextMenuStrip.Items.Add(oCXAudioLevelMonitoringToolStripMenuItem);
                        // Checked is assigned only when it differs, because changing it raises
                        // CheckedChanged, which writes the value back to the manager.
                        if (m_VideoDisplayManager.GetAudioLevelMonitoring() != oCXAudioLevelMonitoringToolStripMenuItem.Checked)
                            oCXAudioLevelMonitoringToolStripMenuItem.Checked = m_VideoDisplayManager.GetAudioLevelMonitoring();

                        if (this.CanBeClosed)
                        {
                            this.contextMenuStrip.Items.Add("-");
                            this.contextMenuStrip.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CCONTEXTUALMENU_VIDEODISPLAY")).Click += new EventHandler(VideoPanel_Stop_Click);
                        }
                        break;
                    // With no video running, the menu offers each lo-res player controler,
                    // labelled with its parent form's caption when there is one, followed by the
                    // manager's video items.
                    case CIPRemoteConstants.VideoDisplayMode.None:
                        Form pform = null;
                        foreach (CPlayerControler plc in CPlayerControler.GetAllLoResPlayerControler())
                        {
                            ToolStripMenuItem ts = new ToolStripMenuItem();
                            ts.Text = JallaDex.JallaDex.RsxMgr.GetString("SOFTWARE_PLAYER");
                            // The controler travels in the Tag; tsOtherSoftwarePlayer_Click reads
                            // it back from there.
                            ts.Tag = plc;

                            pform = plc.GetParentForm();
                            if (pform != null)
                                ts.Text = ts.Text + " - " + pform.Text;

                            ts.Click += new EventHandler(tsOtherSoftwarePlayer_Click);
                            this.contextMenuStrip.Items.Add(ts);
                        }

                        // The items were cleared above, so a non-zero count here means at least
                        // one player entry was added, and the separator then divides the players
                        // from the video items.
                        if (this.contextMenuStrip.Items.Count > 0)
                            this.contextMenuStrip.Items.Add(new ToolStripSeparator());

                        foreach (CVideoItem item in m_VideoDisplayManager.GetVideoItem())
                        {
                            this.contextMenuStrip.Items.Add(item);
                            item.Click += new EventHandler(videoItem_Click);
                        }
                        break;
                    // In File mode the two format entries are added last, 4:3 first and then 16:9;
                    // InitLayout relies on this order when it clicks the last or second-to-last
                    // item.
                    case CIPRemoteConstants.VideoDisplayMode.File:
                        foreach (CPropertiesItem prop in m_VideoDisplayManager.GetProperties())
                        {
                            this.contextMenuStrip.Items.Add(prop);
                            prop.Click += new EventHandler(propertiesItem_Click);
                        }
                        this.contextMenuStrip.Items.Add("-");
                        this.contextMenuStrip.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CCONTEXTUALMENU_VIDEODISPLAY")).Click += new EventHandler(VideoPanel_Stop_Click);
                        this.contextMenuStrip.Items.Add("-");
                        int i = this.contextMenuStrip.Items.Add(new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString("VIDEODISPLAY_MENU_FORMAT46")));
                        int j = this.contextMenuStrip.Items.Add(new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString("VIDEODISPLAY_MENU_FORMAT169")));

                        this.contextMenuStrip.Items[i].Click += new EventHandler(VideoPanel_3_4_Click);
                        this.contextMenuStrip.Items[j].Click += new EventHandler(VideoPanel_9_16_Click);

                        // Marks exactly one of the two format entries as checked: 4:3 when m_ratio
                        // is 0.75, and 16:9 for any other value.
                        if (this.m_ratio == 0.75)
                            ((ToolStripMenuItem)this.contextMenuStrip.Items[i]).Checked = true;
                        else
                            ((ToolStripMenuItem)this.contextMenuStrip.Items[j]).Checked = true;
                        break;

                    // Filter and capture displays share the same menu: properties and stop, with
                    // no format choice, because their sizing uses a fixed 4:3 ratio.
                    case CIPRemoteConstants.VideoDisplayMode.OnlyFilter:
                    case CIPRemoteConstants.VideoDisplayMode.Capture:
                        foreach (CPropertiesItem prop in m_VideoDisplayManager.GetProperties())
                        {
                            this.contextMenuStrip.Items.Add(prop);
                            prop.Click += new EventHandler(propertiesItem_Click);
                        }
                        this.contextMenuStrip.Items.Add("-");
                        this.contextMenuStrip.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CCONTEXTUALMENU_VIDEODISPLAY")).Click += new EventHandler(VideoPanel_Stop_Click);
                        break;

                }
            }
            catch (Exception ex) 
            { 
                CLog.Log.AddException(m_LogType, ex); 
            }
        }
        private void propertiesItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is the CPropertiesItem added in contextMenuStrip_Opening; the manager
                // decides which properties to show from it.
                m_VideoDisplayManager.DisplayProperties((CPropertiesItem)sender);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        void VideoPanel_Stop_Click(object sender, EventArgs e)
        {
            try
            {
                // Stop is requested only while something is displayed; StopVideo is called with
                // true here, unlike Sleep and StopVideo below, which call it without arguments.
                if (m_VideoDisplayManager.CurrentVideoMode != CIPRemoteConstants.VideoDisplayMode.None)
                    m_VideoDisplayManager.StopVideo(true);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        void VideoPanel_3_4_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the 4:3 ratio and refreshes at once; unlike the RatioMode setter, this runs
                // on the UI thread already and does not use BeginInvoke.
                this.m_ratio = 0.75;
                RefreshScreen();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        void VideoPanel_9_16_Click(object sender, EventArgs e)
        {
            try
            {
                // 16:9 is stored as height/width, 9/16 = 0.5625.
                this.m_ratio = 0.5625;
                RefreshScreen();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
         void tsOtherSoftwarePlayer_Click(object sender, EventArgs e)
        {
             try
             {
                 // Both type checks guard the casts; a sender or Tag of another type makes the
                 // click do nothing.
                 if (sender is System.Windows.Forms.ToolStripMenuItem && ((System.Windows.Forms.ToolStripMenuItem)sender).Tag is CPlayerControler)
                 {
                     CPlayerControler plc = (CPlayerControler)((System.Windows.Forms.ToolStripMenuItem)sender).Tag;
                     m_VideoDisplayManager.ConnectToOtherPlayerControler(plc);
                 }
             }
             catch (Exception ex)  { CLog.Log.AddException(m_LogType, ex); }
         }

        void videoItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A video item starts only when nothing is displayed, so clicking an item while
                // another video is running is ignored.
                if (m_VideoDisplayManager.CurrentVideoMode == CIPRemoteConstants.VideoDisplayMode.None)
                {
                    m_VideoDisplayManager.StartVideo((CVideoItem)sender);
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        
        /// <summary>
        /// Sets the drag effect only for a single exchange object. A channel is accepted when the
        /// manager reports it available and the panel is not showing another software player; a
        /// clip or playlist is accepted only when the player lock is Off or Touch and the display
        /// is linked to PGM. In every other case Effect is not set here.
        /// </summary>
        void pctBoxVideo_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Data is looked up by its format string, which must match the name used by the
                // drag source.
                if (e.Data.GetDataPresent("RenlaNix.CExchangeObjects"))
                {
                    CExchangeObjects ExchangeObjects = (CExchangeObjects)e.Data.GetData("RenlaNix.CExchangeObjects");
                    
                    if (ExchangeObjects.Count == 1)
                    {
                        if (ExchangeObjects[0].Type == ExchangeObjectType.PlayerChannel)
                        {
                            // The channel number is cast to byte to match the manager's channel
                            // index parameter.
                            if (m_VideoDisplayManager.IsChannelAvailable(ExchangeObjects[0].Channel_SerialNumber, (byte)ExchangeObjects[0].Channel_Num) &&
                                m_VideoDisplayManager.CurrentVideoMode != CIPRemoteConstants.VideoDisplayMode.OtherSoftwarePlayer)
                            {//if channel is available -> green
                                e.Effect = DragDropEffects.All;
                            }
                        }
                        else if (ExchangeObjects[0].Type == ExchangeObjectType.IPClipMoniker || ExchangeObjects[0].Type == ExchangeObjectType.IPClip)
                        {
                            // A clip can only be loaded when the player is linked to PGM and its
                            // lock allows it; PlayerControler goes through the manager and may
                            // return null.
                            if ((this.PlayerControler.LockType == LockType.Off || this.PlayerControler.LockType == LockType.Touch) && 
                                m_VideoDisplayManager.IsLinkedToPGM)
                            {
                                e.Effect = DragDropEffects.All;
                            }
                        }
                        else if (ExchangeObjects[0].Type == ExchangeObjectType.Playlist)
                        {
                            if (this.PlayerControler.LockType == LockType.Off || this.PlayerControler.LockType == LockType.Touch)
                            {
                                if (m_VideoDisplayManager.IsLinkedToPGM)
                                {
                                    e.Effect = DragDropEffects.All;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        /// <summary>
        /// Dispatches on the type of the first exchange object: a moniker loads a clip through the
        /// manager, a clip loads the asset on the player controler from an empty timecode, a
        /// playlist is preloaded on this panel's player, and a channel connects the display; any
        /// other type does nothing.
        /// </summary>
        void pctBoxVideo_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent("RenlaNix.CExchangeObjects"))
                {
                    CExchangeObjects ExchangeObjects = (CExchangeObjects)e.Data.GetData("RenlaNix.CExchangeObjects");

                    switch (ExchangeObjects[0].Type)
                    {
                        case ExchangeObjectType.IPClipMoniker:
                            m_VideoDisplayManager.LoadClip(ExchangeObjects[0].PrimaryKey);
                            break;
                        case ExchangeObjectType.IPClip:
                            m_VideoDisplayManager.PlayerControler.LoadAsset(ExchangeObjects[0].PrimaryKey, TimeCode.Empty); 
                            break;                       
                        case ExchangeObjectType.Playlist:
                            // The manager's PlayerControler is cast to CPlayerControler because
                            // the playlist manager takes that concrete type.
                            PlaylistElemMgr.PreloadPlaylistOnThisPlayer((CPlayerControler)this.m_VideoDisplayManager.PlayerControler, ExchangeObjects[0].PrimaryKey);
                            break;
                        case ExchangeObjectType.PlayerChannel:
                            m_VideoDisplayManager.ConnectToChannel(ExchangeObjects[0].Channel_SerialNumber, (byte)ExchangeObjects[0].Channel_Num);
                            break;


                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        #endregion
        // ==================================================================================================
        // Player Control property
        // ==================================================================================================
        #region Player Control property

        public CPlayerControler PlayerControler
        {
            // Returns the manager's player controler, or null when the manager is null or the call
            // throws.
            get
            {
                try
                {
                    if (m_VideoDisplayManager != null)
                        return m_VideoDisplayManager.PlayerControler;
                    else
                        return null;
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
                return null;
            }
        }

        #endregion
        // ==================================================================================================
        // IChildForm Members
        // ==================================================================================================
        #region IChildForm Members

        public void Activate()
        {
            try
            {
                // Activate, Close, DeActivate and Leave only toggle this flag, which IsActivated
                // reports; none of them starts or stops video.
                m_IsActivated = true;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        public void AutoConnect()
        {
            
        }
        public void ChangeColors()
        {
        }
        /// <summary>
        /// The caption is changed only for a standalone window: no parent container from the
        /// component manager, a parent form present, and a caption that is not the timeline
        /// visualisation title, so a panel embedded in that window keeps its host's caption.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                //not the same label wether it is integrated in another window or not
                if (ComponentManager.CComponentManager.componentManager.GetParentContainer(this) == null && 
                    this.ParentForm != null && this.ParentForm.Text != JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CAPTION"))
                    this.ParentForm.Text = JallaDex.JallaDex.RsxMgr.GetString("VIDEODISPLAY_CAPTION");
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        public void RefreshScreen()
        {
            try
            {
                // Calls the resize handler directly with null arguments, which it ignores, so that
                // the layout is recomputed for the current mode and ratio without a real resize.
                VideoPanel_Resize(null, null);
                pctBoxVideo.Invalidate();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        public void Close()
        {
            try
            {
                m_IsActivated = false;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        public void DeActivate()
        {
            try
            {
                m_IsActivated = false;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        public void DoShortcut(CShortcutList.CONST _ShortcutListCommand)
        {

        }
        /// <summary>
        /// Writes the panel's state as tags on a LayOutForm of type 20. Nothing is tagged when no
        /// video is running; another software player is tagged as VideoIPClip, and any other mode
        /// stores the current item's moniker as VideoFile, followed by a VideoPanelRatio flag.
        /// </summary>
        public LayOutForm GetLayout()
        {
            try
            {
                LayOutForm f = new LayOutForm();
                f.Type.Value = 20;

                if (m_VideoDisplayManager.CurrentVideoMode != CIPRemoteConstants.VideoDisplayMode.None)
                {
                    if (m_VideoDisplayManager.CurrentVideoMode == CIPRemoteConstants.VideoDisplayMode.OtherSoftwarePlayer)
                    {
                        // Only the fact that a software player was used is stored, not which one;
                        // InitLayout reconnects to the first lo-res controler it finds.
                        f.Tag.Add(new LayOutTag((int)f.ID, (int)LayOutTag.enumType.VideoIPClip, "true"));
                    }
                    else
                        f.Tag.Add(new LayOutTag((int)f.ID, (int)LayOutTag.enumType.VideoFile, m_VideoDisplayManager.CurrentVideoItem.Moniker));


                    // The ratio flag is "true" only for exactly 0.5625, i.e. 16:9. It is written
                    // after the video tag, so InitLayout reads it after it has started the video.
                    if (m_ratio == 0.5625)
                        f.Tag.Add(new LayOutTag((int)f.ID, (int)LayOutTag.enumType.VideoPanelRatio, "true"));
                    else
                        f.Tag.Add(new LayOutTag((int)f.ID, (int)LayOutTag.enumType.VideoPanelRatio, "false"));

                }

                return (f);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }

            // Reached only when building the layout throws; callers get null instead of a partial
            // layout.
            return null;

        }
        public delegate void HandlerVideoModeChanged(RenlaNix.CIPRemoteConstants.VideoDisplayMode _VideoDisplayMode);
        /// <summary>
        /// Called with the new mode; the instance event carries the mode, and the static event
        /// tells every subscriber that some panel changed mode.
        /// </summary>
        public void CurrentVideoModeChanged(RenlaNix.CIPRemoteConstants.VideoDisplayMode _VideoDisplayMode)
        {
            try
            {
                if (VideoModeChanged != null)
                    VideoModeChanged(_VideoDisplayMode);

                if (VideoPanelModeChanged != null)
                    VideoPanelModeChanged();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        public delegate void HandlerVideoPanelModeChanged();
        /// <summary>
        /// Replays the tags written by GetLayout in their stored order. VideoFile starts the video
        /// from its moniker, VideoPanelRatio reapplies the format by clicking a menu entry, and
        /// VideoIPClip connects to the first lo-res player controler, if there is one. A null
        /// layout does nothing.
        /// </summary>
        public void InitLayout(LayOutForm _layOutForm)
        {
            try
            {
                bool testRatio = false;
                if (_layOutForm != null)
                {
                    foreach (LayOutTag lo in _layOutForm.Tag)
                    {
                        switch ((LayOutTag.enumType)lo.Type.Value)
                        {

                            case LayOutTag.enumType.VideoFile:
                                m_VideoDisplayManager.StartVideo((string)lo.Object);
                                break;
                            case LayOutTag.enumType.VideoPanelRatio:
                                // The ratio tag only applies in File mode, the only mode whose
                                // menu carries the two format entries.
                                if (m_VideoDisplayManager != null && m_VideoDisplayManager.CurrentVideoMode == CIPRemoteConstants.VideoDisplayMode.File)
                                {
                                    // The entries exist only after the menu has been built in File
                                    // mode; when it has two or more items, the last two are 4:3
                                    // then 16:9. A value that does not parse as a bool is ignored.
                                    if (this.contextMenuStrip.Items.Count >= 2 && bool.TryParse((string)lo.Object, out testRatio))
                                    {
                                        // "true" clicks the last entry, 16:9; "false" clicks the
                                        // second-to-last, 4:3. PerformClick runs the same handlers
                                        // as a user click, which set m_ratio and refresh.
                                        if (testRatio)
                                            this.contextMenuStrip.Items[this.contextMenuStrip.Items.Count - 1].PerformClick();
                                        else
                                            this.contextMenuStrip.Items[this.contextMenuStrip.Items.Count - 2].PerformClick();
                                    }
                                }
                                break;
                            case LayOutTag.enumType.VideoIPClip:
                                // With no lo-res controler available, nothing is connected and the
                                // tag is skipped.
                                List<CPlayerControler> aplc = CPlayerControler.GetAllLoResPlayerControler();
                                if (aplc.Count > 0)
                                    m_VideoDisplayManager.ConnectToOtherPlayerControler(aplc[0]);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }

        }
        public bool IsActivated
        {
            get { return (m_IsActivated); }
        }
        public void Leave(Control _newFocus)
        {
            try
            {
                m_IsActivated = false;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        /// <summary>
        /// Sleep stops any video unconditionally and remembers nothing, so WakeUp does not restart
        /// it; DesktopSleep and DesktopWakeUp are the pair that restores.
        /// </summary>
        public void Sleep()
        {
            try
            {
                m_VideoDisplayManager.StopVideo();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        /// <summary>
        /// Waking only refreshes the caption, since the panel may have been moved into or out of a
        /// standalone window while asleep.
        /// </summary>
        public void WakeUp()
        {
            try
            {
                ChangeLanguage();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion
        // ==================================================================================================
        // IChildDesktop Interface
        // ==================================================================================================
        #region IChildDesktop Interface
        public void SettingsUpdated()
        {
        }
        #endregion
        // ==================================================================================================
        // IVideoPanel Members
        // ==================================================================================================
        #region IVideoPanel Members

        public void ParentLocationChanged()
        {
            // Called when the parent form moves, so the panel's window can be pushed back from the
            // screen boundary.
            try
            {
                VerifyLocationOnTwoScreen();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Time of the last move made by VerifyLocationOnTwoScreen; the default DateTime is far in
        /// the past, so the first check is never throttled.
        /// </summary>
        private DateTime lastChange = new DateTime();
        /// <summary>
        /// Runs only in SingleScreen mode and only while a video is displayed. If the panel's left
        /// edge lies before ScreenManager's ScreenWidth but its right edge crosses it, the parent
        /// form is shifted so that the panel sits wholly on one side, and shrunk when it would then
        /// extend past the maximum screen area.
        /// </summary>
        private void VerifyLocationOnTwoScreen()
        {
            try
            {
                if (ScreenManager.ScreenManager.S_DualScreenMode == CIPRemoteConstants.ScreenMode.SingleScreen)
                {
                    // Screen position of the panel's top-left corner.
                    Point p = PointToScreen(Point.Empty);

                    Log.CLog.Log.AddLog(m_LogType, string.Format("[VerifyLocationOnTwoScreen] Last change in {0} ms",DateTime.Now.Subtract(lastChange)));
                    // Moves are throttled: a call within 250 ms after the last move returns at
                    // once, so the move triggered by this method's own Location change does not
                    // set off another.
                    if (DateTime.Now.Subtract(lastChange).TotalMilliseconds < 250)
                    {
                        // A zero or negative interval, such as one caused by a clock change, is
                        // not throttled.
                        if (DateTime.Now.Subtract(lastChange).TotalMilliseconds > 0)
                        {
                            Log.CLog.Log.AddLog(m_LogType, string.Format("[VerifyLocationOnTwoScreen] No move needed"));
                            return;
                        }
                    }

                    // Example with ScreenWidth 1920, panel at screen X 1500 and 640 wide, form at
                    // X 1400: the right edge 2140 crosses 1920, and 520 pixels left of the
                    // boundary beat 120 past it, so the form moves left to 1400 - (2140 - 1910) =
                    // 1170, which puts the panel's right edge 10 pixels short of the boundary.
                    // Otherwise the form moves right by 1930 - p.X, which puts the panel's left
                    // edge 10 pixels past it.
                    if (p.X < ScreenManager.ScreenManager.ScreenWidth)
                    {
                        //control is on screen1 but will be greater than screen1
                        if (p.X + Size.Width > ScreenManager.ScreenManager.ScreenWidth && m_VideoDisplayManager.CurrentVideoMode != CIPRemoteConstants.VideoDisplayMode.None)
                        {
                            // On change le panel pour le mettre ?gauche
                            Point newloc;

                            //if the panel has more space
                            if (this.ParentForm.Location.X < ScreenManager.ScreenManager.ScreenWidth && ScreenManager.ScreenManager.ScreenWidth - this.ParentForm.Location.X > (this.ParentForm.Location.X + this.Width) - ScreenManager.ScreenManager.ScreenWidth)
                                newloc = new Point(this.ParentForm.Location.X - (p.X + Size.Width - (ScreenManager.ScreenManager.ScreenWidth - 10)), this.ParentForm.Location.Y);
                            else
                                newloc = new Point(this.ParentForm.Location.X + (ScreenManager.ScreenManager.ScreenWidth + 10 - p.X), this.ParentForm.Location.Y);

                            //if form does not fit in screen areas, resize it
                            Rectangle screensize = new Rectangle(0, 0, ScreenManager.ScreenManager.s_screenManager.MaxSize.Width, ScreenManager.ScreenManager.s_screenManager.MaxSize.Height);
                            // The candidate window bounds: the new location with the parent form's
                            // current size.
                            Rectangle newrect = new Rectangle(newloc, this.ParentForm.Size);
                            // The union equals the screen rectangle only when the new bounds fit
                            // entirely inside it, so any overhang triggers the resize below.
                            if (Rectangle.Union(screensize, newrect) != screensize)
                            {
                                // responsive window
                                int newWidth = newrect.Width;
                                int newHeight = newrect.Height;
                                if (newWidth + newrect.X > screensize.Width)
                                {
                                    // Trims the width so that the right edge ends 2 pixels inside
                                    // the screen; for example, X 1400, width 800 and screen width
                                    // 2000 give a width of 800 - (2200 - 1998) = 598.
                                    newWidth -= ((newWidth + newrect.X) - (screensize.Width - 2));
                                    newrect.Width = newWidth;
                                }
                                if (newHeight + newrect.Y > screensize.Height)
                                {
                                    // Trims the height so that the bottom edge lands exactly on
                                    // the screen height.
                                    newHeight -= ((newHeight + newrect.Y) - (screensize.Height));
                                    newrect.Height = newHeight;
                                }

                                Size newsize = new Size(newWidth, newHeight);
                                // Only the size is changed here; the left or top side of the
                                // window is not moved, so an overhang to the left or top is not
                                // corrected.
                                this.ParentForm.Size = newsize;
                            }
                            Log.CLog.Log.AddLog(m_LogType, string.Format("[VerifyLocationOnTwoScreen] Change location"));
                            // Stamped before setting Location, because moving the form can call
                            // back into this method, and the stamp makes that call return early.
                            lastChange = DateTime.Now;
                            this.ParentForm.Location = newloc;
                        }
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        /// <summary>
        /// This method and the channel methods below forward to the manager when it exists and
        /// return false when it is null or throws.
        /// </summary>
        public bool IsChannelOpenAnyWhere(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                if (m_VideoDisplayManager != null)
                    return m_VideoDisplayManager.IsChannelOpenAnyWhere(_SerialNum, _PlayerChannelIndex);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            return false;
        }
        public bool IsChannelAvailable(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                if (m_VideoDisplayManager != null)
                    return m_VideoDisplayManager.IsChannelAvailable(_SerialNum, _PlayerChannelIndex);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            return false;
        }
        public static Boolean sIsChannelAvailable(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                // The static check has no instance log category, so it logs under the same value,
                // 34, that the constructor assigns to m_LogType.
                return VideoDisplayManager.sIsChannelAvailable(_SerialNum, _PlayerChannelIndex);
            }
            catch (Exception ex) { CLog.Log.AddException(34, ex); }
            return false;
        }
        public bool ConnectToChannel(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                if (m_VideoDisplayManager != null)
                    return m_VideoDisplayManager.ConnectToChannel(_SerialNum, _PlayerChannelIndex);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            return false;
        }
        public bool ConnectToOtherPlayerControler(CPlayerControler _PlayerControler)
        {
            try
            {
                if (m_VideoDisplayManager != null)
                    return m_VideoDisplayManager.ConnectToOtherPlayerControler(_PlayerControler);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            return false;
        }
        public bool DisconnectFromChannel()
        {
            try
            {
                if (m_VideoDisplayManager != null)
                    return m_VideoDisplayManager.DisconnectFromChannel();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            return false;
        }
        /// <summary>
        /// Calls the manager without a null check; after Dispose the exception is caught and
        /// logged.
        /// </summary>
        public void StopVideo()
        {
            try
            {
                m_VideoDisplayManager.StopVideo();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        /// <summary>
        /// Forwarded to the manager as is; this panel keeps no state for it.
        /// </summary>
        public void MoveAVH()
        {
            try
            {
                m_VideoDisplayManager.MoveAVH();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        public string VideoDeviceMoniker
        {
            get
            {
                try
                {
                    // Each link of the chain is checked, so a missing manager, item or moniker all
                    // give an empty string rather than null.
                    if (m_VideoDisplayManager != null && m_VideoDisplayManager.CurrentVideoItem != null && m_VideoDisplayManager.CurrentVideoItem.Moniker != null)
                        return m_VideoDisplayManager.CurrentVideoItem.Moniker;
                    return "";
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
                return "";
            }
        }
        /// <summary>
        /// Same value as CurrentVideoMode, but it relies on the catch block rather than a null
        /// check when the manager is gone.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.VideoDisplayMode VideoDisplayMode
        {
            get
            {
                try
                {
                    return m_VideoDisplayManager.CurrentVideoMode;
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
                return CIPRemoteConstants.VideoDisplayMode.None;
            }
        }
        /// <summary>
        /// Returns an empty string when the manager throws.
        /// </summary>
        public string GetMonikerFromChannel(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                return m_VideoDisplayManager.GetMonikerFromChannel(_SerialNum, _PlayerChannelIndex);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            return "";
        }
        public bool StartVideo(string _Moniker)
        {
            try
            {
                // The location check runs before the start; it moves the window only while the
                // mode is not None.
                VerifyLocationOnTwoScreen();
                return m_VideoDisplayManager.StartVideo(_Moniker);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            return false;
        }
        /// <summary>
        /// Returns false for every input; this panel does not save thumbnails.
        /// </summary>
        public bool SaveThumbnail(int _IPClipID, string _Path, string _FileName)
        {
            try
            {
                return false;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            return false;
        }
        /// <summary>
        /// Null means the manager could not take the picture or threw.
        /// </summary>
        public Image TakePicture()
        {
            try
            {
                return m_VideoDisplayManager.TakePicture();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            return null;
        }
        #endregion
        // ==================================================================================================
        // IChannelView Members
        // ==================================================================================================
        #region IChannelView Members

        public void LinkedChannelChanged()
        {
        }
        /// <summary>
        /// Marks this view as a putative drop target for the drag-and-drop logic that reads this
        /// property.
        /// </summary>
        public RenlaNix.DragDropComponent DragDropComponent
        {
            get { return (DragDropComponent.PUTATIVETARGET); }
        }
        /// <summary>
        /// This and the remaining IChannelView notifications are accepted and ignored; the panel
        /// takes no player or playlist state from them.
        /// </summary>
        public void CurrentElemIDONAIRChanged(int _PlaylistElemID)
        {
        }
        public void NextElemIDChanged(int _PlaylistElemID)
        {
        }
        public void ElemPlsABRollUpdated(int _PlaylistElemID)
        {
        }
        public void ActivateViewPlayer()
        {
        }
        public void LinkToPlaylistFromPlayerControler(int _plID)
        {
        }
        public void AsRunLogSatusChanged(byte _AsRunLogStatus)
        {
        }
        public void PostRollPlayingSatusChanged(byte _PostRollPlaying)
        {
        }
        public void RecStatusChanged(byte _StatusRec)
        {

        }
        public void DiffModePlayerChanged(enumDiffModePlayer _NewState)
        {
        }
        public void CapacityChanged(TimeCode _Tc, byte _RemainingType)
        {
        }
        public void ChangeLoopButtonState(bool _State)
        {
        }
        public void ClearAllPopupLinkedClip()
        {
        }
        public void ClearAllPopupTrain()
        {
        }
        public void ClipIDChanged(IpdDataObject.IDLSMEx _ClipID, byte _MachineID)
        {
        }
        public void ClipIPInfoChanged(CClipIPInfos _ClipIPInfo)
        {
        }
        public void ClipNameChanged(string _ClipName)
        {
        }
        public void ConfigChanged(bool _State)
        {

        }
        public void EmptyGridGC()
        {

        }
        public void EnableMenu(bool _Sate)
        {
        }
        public void FillGridGC(ArrayList _aCh, CChannelInfos _DDChannel, int _group)
        {

        }
        public void GangButtonChange(bool _State)
        {
        }
        public void HighlightCurrentChannel(CChannelInfos _CurrentChannel)
        {

        }
        public void LimitInChanged(TimeCode _Value, byte _VideoFormat)
        {
        }
        public void LimitOutChanged(TimeCode _Value, byte _VideoFormat)
        {

        }
        public void LiveTrainChanged(string _TrainName)
        {
        }
        public void Lock_UnlockButtons(bool _State)
        {
        }
        public void LoopModeChanged(byte _LoopMode)
        {
        }
        public void MemoryTCInChanged(TimeCode _Value, byte _VideoFormat)
        {
        }
        public void MemoryTCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        public void MessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon)
        {
        }

        public void MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
        {
        }

        public void MessageBoxShowWarning(string _texte, string _caption)
        {
        }

        public void PGMPRVMode(bool _State)
        {
        }

        public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
        {
        }

        public void PlayerStateChanged(enumStatePlayer _State, InfoPlayer _InfoPlayer)
        {

        }

        public void PopupLinkedClip(IpdDataObject.IDLSMEx _IDLsm, string _MenuItem, int _nbitem)
        {
        }

        public void PopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem)
        {
        }

        public void PopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem)
        {
        }

        public void SecondControlActif()
        {
        }

        public void ShowGangedChannels(bool _bShow)
        {
        }

        public void ShuttlePro(bool _ShuttleProState)
        {
        }
        public void SpeedChanged(enumStatePlayer _State, int _SpeedN, int _SpeedD)
        {
        }

        public void SpeedFFLabelChanged(string _Speed)
        {
        }

        public void SpeedFRLabelChanged(string _Speed)
        {
        }

        public void TCInChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        public void TCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        public void TimeCodeChanged(TimeCodeGlobalInfo _Tc)
        {
        }

        public void UpdateElemPL(TimeCode _tcIn, TimeCode _tcOut)
        {
        }

        public void VideoFormatChanged(byte _VideoFormat)
        {
        }

        public void LockChanged(LockType _LockType)
        {
        }
        public void OnAirStatusChanged(Boolean _IsChannelOnAir)
        {
        }
        public void UpdateGC_Infos(List<CChannelInfos> _lChInfos)
        {
        }
        public void BorneInChanged(uint _Fields)
        {
        }
        public void BorneOutChanged(uint _Fields)
        {
        }
        public void ProtectInChanged(uint _Fields)
        {
        }
        public void ProtectOutChanged(uint _Fields)
        {
        }
        public void TimeCodeInFieldChanged(uint _Fields)
        {
        }
        public void LatestCreatedClipChanged(CClipSummary _LatestClip)
        {
        }

        public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat)
        {
        }

        public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat)
        {
        }

        public void ImgModeChanged(CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
        }

        public void ClipProtectedStatusChanged(Int16 _protectedStatus)
        {
        }

        public void MakeClipApplied()
        {
        }

        public void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
        }

        public void NextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
        }

        public void EndCueDurationChanged(ushort _duration)
        {
        }

        public void EndCueStateChanged(byte _status)
        {
        }

        public void PostRollDurationChanged(ushort _duration)
        {
        }

        public void PostRollStateChanged(byte _status)
        {
        }

        #endregion

        /// <summary>
        /// Sets the manager's mode directly, without starting or stopping anything, and shows the
        /// red link colour.
        /// </summary>
        internal void ForceCurrentVideoMode(CIPRemoteConstants.VideoDisplayMode _mode)
        {
            try
            {
                m_VideoDisplayManager.CurrentVideoMode = _mode;
                // The link colour is set after the mode; the resize handler also sets red, but
                // only in None mode.
                this.SetPanelLinkColor(Color.Red);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        public void SetPanelLinkColor(Color _Color)
        {
            try
            {
                // panelLink surrounds pctBoxVideo with a visible border, so its back colour shows
                // as the frame colour of the video.
                panelLink.BackColor = _Color;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Lays out panelLink and pctBoxVideo for the current mode. None and OtherSoftwarePlayer
        /// fill the control with margins; File fits the configured ratio; OnlyFilter and Capture
        /// fit 4:3 and then snap to fixed filter or capture sizes. Each fitted case centres
        /// panelLink, 4 pixels larger than the video, inside the control and then centres
        /// pctBoxVideo inside panelLink, giving a 2-pixel frame.
        /// </summary>
        private void VideoPanel_Resize(object sender, EventArgs e)
        {
            try
            {
                CLog.Log.AddLog(m_LogType, string.Format("[VideoPanel_Resize] this.Size : {0}", this.Size.Width));
                // The mode comes from the manager, so this handler needs the manager to exist;
                // before it exists or after Dispose, the exception is caught and logged.
                switch (m_VideoDisplayManager.CurrentVideoMode)
                {
                    case CIPRemoteConstants.VideoDisplayMode.None:
                        double ratio = m_ratio;
                        // Idle layout: for a 161x160 control, panelLink is 145x144 at (8,8) and
                        // the video area is 141x140 at (2,2).
                        panelLink.Height = this.Height - 16;
                        panelLink.Width = this.Width - 16;
                        panelLink.Top = 8;
                        panelLink.Left = 8;
                        // The red frame shows that nothing is displayed; in the other modes the
                        // colour is left as it was set elsewhere.
                        panelLink.BackColor = Color.Red;
                        pctBoxVideo.Height = panelLink.Height - 4;
                        pctBoxVideo.Width = panelLink.Width - 4;
                        pctBoxVideo.Top = 2;
                        pctBoxVideo.Left = 2;
                        pctBoxVideo.BackColor = Color.DarkGray;
                        break;
                    case CIPRemoteConstants.VideoDisplayMode.File:
                        ratio = m_ratio;
                        // width2 is the width the video would have if it used the full height
                        // minus a 10-pixel margin; when the control is wider than that, the height
                        // is the limit, and otherwise the width is.
                        double width2 = ((Convert.ToDouble(this.Height) - (10)) / ratio);
                        int height, width;
                        // Height-limited example: an 800x310 control at ratio 0.75 gives width2 =
                        // 300 / 0.75 = 400, so the video is 400x300.
                        if (this.Width > width2)
                        {
                            height = Convert.ToInt32(this.Height - 10);
                            width = Convert.ToInt32((Convert.ToDouble(this.Height) - (10)) / ratio);
                        }
                        else
                        {
                            // Width-limited example: a 410x400 control at ratio 0.5625 gives
                            // width2 = 390 / 0.5625 ≈ 693, which is more than 410, so the video is
                            // 400 wide and 400 × 0.5625 = 225 high.
                            height = Convert.ToInt32((Convert.ToDouble(this.Width) - (10)) * ratio);
                            width = this.Width - 10;
                        }

                        // For the 400x300 example, panelLink becomes 404x304 at (400 - 202, 155 -
                        // 152) = (198, 3).
                        panelLink.Height = height + 4;
                        panelLink.Width = width + 4;
                        panelLink.Location = new Point((this.Width / 2) - ((width + 4) / 2), (this.Height / 2) - ((height + 4) / 2));
                        pctBoxVideo.Height = height;
                        pctBoxVideo.Width = width;
                        // Centres the video inside panelLink; for 404x304 around 400x300, the
                        // offset is (2, 2).
                        pctBoxVideo.Location = new Point((panelLink.Width / 2) - (width / 2), (panelLink.Height / 2) - (height / 2));
                        break;
                    // Filter mode always uses 4:3 and, unlike File and Capture, takes no 10-pixel
                    // margin off the height.
                    case CIPRemoteConstants.VideoDisplayMode.OnlyFilter:
                        ratio = 0.75;
                        width2 = Convert.ToDouble(this.Height) / ratio;
                        if (this.Width > width2)
                        {
                            height = Convert.ToInt32(this.Height);
                            width = Convert.ToInt32(Convert.ToDouble(this.Height) / ratio);
                        }
                        else
                        {
                            // Convert.ToInt32 rounds to the nearest integer, with halves going to
                            // the even neighbour: 810 × 0.75 = 607.5 becomes 608.
                            height = Convert.ToInt32(Convert.ToDouble(this.Width) * ratio);
                            width = this.Width - 10;
                        }

                        bool isPNV = false;
                        // Walks up the parent chain looking for a host whose runtime type name is
                        // exactly ControlPanel.ControlPanel; renaming that class or namespace
                        // would change the sizing here.
                        Control peer = (Control)this.Parent;
                        while (peer != null)
                        {
                            if (peer.GetType().ToString() == "ControlPanel.ControlPanel")
                            {
                                isPNV = true;
                                break;
                            }

                            peer = peer.Parent;
                        }

                        // Inside that host the video is always half the filter's native size,
                        // whatever the control's size; for example, a 720x576 filter is shown at
                        // 360x288.
                        if (isPNV)
                        {
                            height = m_VideoDisplayManager.CurrentVideoItem.VideoFilterHeight / 2;
                            width = m_VideoDisplayManager.CurrentVideoItem.VideoFilterWidth / 2;
                        }
                        else
                        {
                            // Elsewhere the fitted size is snapped down to the full, half or
                            // quarter native size. An 810x610 control fits 800x608, which exceeds
                            // 720x576, so the full native size is used.
                            if (height > m_VideoDisplayManager.CurrentVideoItem.VideoFilterHeight && width > m_VideoDisplayManager.CurrentVideoItem.VideoFilterWidth)
                            {
                                height = m_VideoDisplayManager.CurrentVideoItem.VideoFilterHeight;
                                width = m_VideoDisplayManager.CurrentVideoItem.VideoFilterWidth;
                            }
                            else if (height > m_VideoDisplayManager.CurrentVideoItem.VideoFilterHeight / 2 && width > m_VideoDisplayManager.CurrentVideoItem.VideoFilterWidth / 2)
                            {
                                height = m_VideoDisplayManager.CurrentVideoItem.VideoFilterHeight / 2;
                                width = m_VideoDisplayManager.CurrentVideoItem.VideoFilterWidth / 2;
                            }
                            else
                            {
                                // Used whenever the fitted size is not larger than half the native
                                // size in both dimensions, even if the quarter size is then larger
                                // than the fitted size.
                                height = m_VideoDisplayManager.CurrentVideoItem.VideoFilterHeight / 4;
                                width = m_VideoDisplayManager.CurrentVideoItem.VideoFilterWidth / 4;
                            }
                        }

                        panelLink.Height = height + 4;
                        panelLink.Width = width + 4;
                        panelLink.Location = new Point((this.Width / 2) - ((width + 4) / 2), (this.Height / 2) - ((height + 4) / 2));
                        pctBoxVideo.Height = height;
                        pctBoxVideo.Width = width;
                        pctBoxVideo.Location = new Point((panelLink.Width / 2) - (width / 2), (panelLink.Height / 2) - (height / 2));
                        break;
                    // Capture mode fits 4:3 with the same 10-pixel margin as File mode and then
                    // snaps to a fixed ladder of sizes chosen by the input format.
                    case CIPRemoteConstants.VideoDisplayMode.Capture:
                        ratio = 0.75;
                        width2 = ((Convert.ToDouble(this.Height) - (10)) / ratio);
                        if (this.Width > width2)
                        {
                            height = Convert.ToInt32(this.Height - 10);
                            width = Convert.ToInt32((Convert.ToDouble(this.Height) - (10)) / ratio);
                        }
                        else
                        {
                            height = Convert.ToInt32((Convert.ToDouble(this.Width) - (10)) * ratio);
                            width = this.Width - 10;
                        }

                        //fixed SD aspect ratio (4/3)
                        bool sd;
                        // With no current capture, the SD ladder is assumed; with a capture, only
                        // an input width of exactly 768 selects it.
                        if (m_VideoDisplayManager.CurrentCapture != null)
                        {
                            // A 768-pixel input width selects the 768x576 ladder; any other width
                            // uses the 640x480 ladder.
                            if (m_VideoDisplayManager.CurrentCapture.VideoCaps.InputSize.Width == 768)
                                sd = true;
                            else
                                sd = false;
                        }
                        else
                            sd = true;

                        if (sd)
                        {

                                // Each rung needs both dimensions strictly inside its bounds.
                                // Example: a 500x400 control fits 490x368, because 390 / 0.75 =
                                // 520 is more than 500, and 490 × 0.75 = 367.5 rounds to 368; that
                                // lies between 384x288 and 768x576, so the video becomes 384x288.
                                // When no rung matches, for example with a dimension exactly on a
                                // bound, the fitted size is kept.
                                if (height > 576 && width > 768)
                                {
                                    height = 576; width = 768; 
                                }
                                else if (height < 576 && width < 768 && height > 288 && width > 384)
                                {
                                    height = 288; width = 384;
                                }
                                else if (height < 288 && width < 384 && height > 216 && width > 288)
                                {
                                    height = 216; width = 288;
                                }
                                else if (height < 216 && width < 288 && height > 144 && width > 192)
                                {
                                    height = 144; width = 192;
                                }
                                else if (height < 144 && width < 192)
                                {
                                    // The last SD rung, 96x72, is taken whenever both dimensions
                                    // are below 192x144, with no lower bound.
                                    height = 72; width = 96;
                                }

                        }
                        else
                        {
                            // The non-SD ladder runs 640x480, 320x240, 240x180, 160x120 and 80x60,
                            // with the same strict bounds as the SD ladder.
                            if (height > 480 && width > 640)
                            {
                                height = 480; width = 640;
                            }
                            else if (height < 480 && width < 640 && height > 240 && width > 320)
                            {
                                height = 240; width = 320;
                            }
                            else if (height < 240 && width < 320 && height > 180 && width > 240)
                            {
                                height = 180; width = 240;
                            }
                            else if (height < 180 && width < 240 && height > 120 && width > 160)
                            {
                                height = 120; width = 160;
                            }
                            else if (height < 120 && width < 160)
                            {
                                height = 60; width = 80;
                            }
                        }

                        // For the 384x288 SD example in a 500x400 control, panelLink is 388x292 at
                        // (250 - 194, 200 - 146) = (56, 54).
                        panelLink.Height = height + 4;
                        panelLink.Width = width + 4;
                        panelLink.Location = new Point((this.Width / 2) - ((width + 4) / 2), (this.Height / 2) - ((height + 4) / 2));
                        pctBoxVideo.Height = height;
                        pctBoxVideo.Width = width;
                        pctBoxVideo.Location = new Point((panelLink.Width / 2) - (width / 2), (panelLink.Height / 2) - (height / 2));
                        break;
                    // Another software player's video fills the control the same way as None mode,
                    // but the frame colour is left unchanged instead of being set to red.
                    case CIPRemoteConstants.VideoDisplayMode.OtherSoftwarePlayer:
                        ratio = m_ratio;
                        panelLink.Height = this.Height - 16;
                        panelLink.Width = this.Width - 16;
                        panelLink.Top = 8;
                        panelLink.Left = 8;
                        pctBoxVideo.Height = panelLink.Height - 4;
                        pctBoxVideo.Width = panelLink.Width - 4;
                        pctBoxVideo.Top = 2;
                        pctBoxVideo.Left = 2;
                        pctBoxVideo.BackColor = Color.DarkGray;
                        break;

                }

                // Logs the final layout for every mode, after the switch.
                CLog.Log.AddLog(m_LogType, "pctBoxVideo.Height = " + pctBoxVideo.Height);
                CLog.Log.AddLog(m_LogType, "pctBoxVideo.Width = " + pctBoxVideo.Width);
                CLog.Log.AddLog(m_LogType, "pctBoxVideo.Location = " + pctBoxVideo.Location);

            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #region members


        #endregion

        /// <summary>
        /// Keeps a single audio configuration window, owned by the parent form. A new one is built
        /// for the current player controler when none exists, the old one has been disposed, or it
        /// is hidden; otherwise the open window is brought to the front.
        /// </summary>
        private void oCXAudioConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_OcxAudioConf == null || m_OcxAudioConf.IsDisposed || !m_OcxAudioConf.Visible)
                {
                    // The closing handler is attached to each new window so that its settings are
                    // saved when it closes.
                    m_OcxAudioConf = new frmOCXConfig(this.PlayerControler);
                    m_OcxAudioConf.FormClosing += new FormClosingEventHandler(m_OcxAudioConf_FormClosing);
                    m_OcxAudioConf.Show(this.ParentForm);
                }
                else
                {
                    m_OcxAudioConf.Focus();
                    m_OcxAudioConf.Activate();
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Saves the audio configuration to ChannelManagement.config in the application's startup
        /// folder each time the window closes, then detaches itself so that the closed window holds
        /// no handler.
        /// </summary>
        void m_OcxAudioConf_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Store configuraton in file 
                m_VideoDisplayManager.saveAvhConfigFile(Application.StartupPath + "\\ChannelManagement.config");

                // The handler is removed from m_OcxAudioConf, the window most recently created,
                // which is the one that is closing.
                if (m_OcxAudioConf != null)
                    m_OcxAudioConf.FormClosing -= new FormClosingEventHandler(m_OcxAudioConf_FormClosing);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        /// <summary>
        /// CheckOnClick toggles the item on each click, and this pushes the new state to the
        /// manager; the menu's opening code writes Checked only when it differs, so it does not
        /// trigger a needless push.
        /// </summary>
        private void oCXAudioLevelMonitoringToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_VideoDisplayManager.SetAudioLevelMonitoring(oCXAudioLevelMonitoringToolStripMenuItem.Checked);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Remembers the current mode and item so that DesktopWakeUp can restore them. Another
        /// software player is not remembered here, and neither is None, so the values saved by an
        /// earlier sleep stay in place in those cases.
        /// </summary>
        public void DesktopSleep()
        {
            try
            {
                if (m_VideoDisplayManager.CurrentVideoMode != CIPRemoteConstants.VideoDisplayMode.None &&
                    m_VideoDisplayManager.CurrentVideoMode != CIPRemoteConstants.VideoDisplayMode.OtherSoftwarePlayer)
                {
                    // Saved before stopping, because stopping can change the manager's current
                    // mode and item.
                    m_OldVideoDisplayMode = m_VideoDisplayManager.CurrentVideoMode;
                    m_OldCVideoItem = m_VideoDisplayManager.CurrentVideoItem;
                    // Only a file or capture video (it has an item) is stopped: DesktopWakeUp starts it again.
                    if (m_OldCVideoItem != null)
                        m_VideoDisplayManager.StopVideo();
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Restores what DesktopSleep saved: a software player mode reconnects to the first lo-res
        /// controler, and any other saved mode restarts the saved item. The saved values are kept
        /// afterwards, so later wake-ups repeat the restore.
        /// </summary>
        public void DesktopWakeUp()
        {
            try
            {
                if (m_OldVideoDisplayMode != CIPRemoteConstants.VideoDisplayMode.None)
                {
                    // The saved mode can only be OtherSoftwarePlayer if it was set outside
                    // DesktopSleep, which never saves that mode.
                    if (m_OldVideoDisplayMode == CIPRemoteConstants.VideoDisplayMode.OtherSoftwarePlayer)
                    {
                        List<CPlayerControler> aplc = CPlayerControler.GetAllLoResPlayerControler();
                        // The first controler in the list is used, as in InitLayout, since the
                        // layout does not record which player was connected.
                        if (aplc.Count > 0)
                            m_VideoDisplayManager.ConnectToOtherPlayerControler(aplc[0]);
                        else
                            m_OldVideoDisplayMode = CIPRemoteConstants.VideoDisplayMode.None; // else clause didn't reset the old videomode and thus preventing other modes to reconnect
                    }
                    else if (m_OldCVideoItem != null)
                        m_VideoDisplayManager.StartVideo(m_OldCVideoItem);
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds two menus. contextMenuStrip starts empty, is filled by contextMenuStrip_Opening
        /// and is attached to pctBoxVideo in the constructor; contextMenuStrip1 holds the two audio
        /// items and stays on panelLink. It also hooks Resize to VideoPanel_Resize, which makes
        /// later size changes go through the mode-based layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panelLink = new System.Windows.Forms.Panel();
            this.pctBoxVideo = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.oCXAudioConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oCXAudioLevelMonitoringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelLink.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // panelLink
            // 
            this.panelLink.BackColor = System.Drawing.Color.Red;
            this.panelLink.ContextMenuStrip = this.contextMenuStrip1;
            this.panelLink.Controls.Add(this.pctBoxVideo);
            this.panelLink.Location = new System.Drawing.Point(3, 3);
            this.panelLink.Name = "panelLink";
            this.panelLink.Size = new System.Drawing.Size(151, 151);
            this.panelLink.TabIndex = 1;
            // 
            // pctBoxVideo
            // 
            this.pctBoxVideo.AllowDrop = true;
            this.pctBoxVideo.BackColor = System.Drawing.Color.DarkGray;
            this.pctBoxVideo.Location = new System.Drawing.Point(4, 4);
            this.pctBoxVideo.Name = "pctBoxVideo";
            this.pctBoxVideo.Size = new System.Drawing.Size(144, 144);
            this.pctBoxVideo.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oCXAudioConfigurationToolStripMenuItem,
            this.oCXAudioLevelMonitoringToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(205, 48);
            // 
            // oCXAudioConfigurationToolStripMenuItem
            // 
            this.oCXAudioConfigurationToolStripMenuItem.Name = "oCXAudioConfigurationToolStripMenuItem";
            this.oCXAudioConfigurationToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.oCXAudioConfigurationToolStripMenuItem.Text = "OCX Audio Configuration";
            this.oCXAudioConfigurationToolStripMenuItem.Click += new System.EventHandler(this.oCXAudioConfigurationToolStripMenuItem_Click);
            // 
            // oCXAudioLevelMonitoringToolStripMenuItem
            // 
            this.oCXAudioLevelMonitoringToolStripMenuItem.Name = "oCXAudioLevelMonitoringToolStripMenuItem";
            this.oCXAudioLevelMonitoringToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.oCXAudioLevelMonitoringToolStripMenuItem.Text = "OCX Audio Level Monitoring";
            this.oCXAudioLevelMonitoringToolStripMenuItem.CheckOnClick = true;
            this.oCXAudioLevelMonitoringToolStripMenuItem.Checked = false;
            this.oCXAudioLevelMonitoringToolStripMenuItem.CheckedChanged += new System.EventHandler(this.oCXAudioLevelMonitoringToolStripMenuItem_CheckedChanged);
            // 
            // VideoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelLink);
            this.Name = "VideoPanel";
            this.Size = new System.Drawing.Size(161, 160);
            this.Resize += new System.EventHandler(this.VideoPanel_Resize);
            this.panelLink.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
