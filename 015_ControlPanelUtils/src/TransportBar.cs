/*
 * Implements a user control that drives a video player: transport buttons, a jog bar, and labels
 * for speed, image mode and live train. The constructor builds the layout, stores the default X
 * positions of three buttons and loads localized texts. Assigning VdrEventCatcher routes button
 * clicks, jog-bar field changes and mouse moves to that catcher. Assigning playerContainer
 * supplies the player controller that the state handlers, the context-menu builders and the speed
 * menu read from. The host calls the public *Changed methods to update the buttons; each one sets
 * Enabled and Checked and then calls CheckButtonColors to repaint. Most methods catch exceptions
 * and log them under m_LogType, so a failure leaves the bar partly updated instead of throwing.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RenlaNix;
using LorviDor;
using Log;
using PlayerControler;
using UserManager;
using IpdDataObject;
using static PlaylistControler.PlaylistElemManager;
using ScreenManager;
using PlaylistControler;
using Settings;

namespace ControlPanelUtils
{
    /// <summary>User control hosting the transport bar to control the player.</summary>
    public partial class TransportBar : UserControl
    {
        #region Variables

        /// <summary>
        /// Log category passed to every CLog.Log.AddException call in this class; changing it moves
        /// all of this control's logged exceptions to another category.
        /// </summary>
        private int m_LogType = 58;
        /// <summary>
        /// Target of the button, jog-bar and mouse-move subscriptions made in LinkEvents;
        /// LinkedClip_Click also calls PauseOnOtherClip on it directly.
        /// </summary>
        private CVdrEventCatcher m_VdrEventCatcher;
        /// <summary>
        /// One ToolTip instance is shared by all the buttons; ChangeLanguage sets their texts, and
        /// calling it again replaces them.
        /// </summary>
        private ToolTip m_tooltip = new ToolTip();
        /// <summary>
        /// Recomputed from the ViewedXTStructure user setting each time cmsEE or cmsPause builds
        /// its recorder list. When true, each recorder's channels go under a submenu named after
        /// the recorder; when false they are added flat to the menu.
        /// </summary>
        private bool m_ShowXTStruture = false;
        /// <summary>
        /// Set by cmsSpeed_Opening according to which button opened the shared speed menu (true for
        /// FF, false otherwise). tsmiSpeed_Click and tsmiCustomSpeed_Click read it to choose
        /// between the forward and reverse speed settings and the sign of the speed passed to Play.
        /// </summary>
        private bool m_ConfiguringFFSpeed;
        /// <summary>
        /// Set only through the write-only playerContainer property. Most handlers dereference it
        /// without a null test, so it must be assigned before player callbacks arrive or menus
        /// open; CheckButtonColors and CheckclipBorneVisualizationVisible are the only methods that
        /// test it for null.
        /// </summary>
        private IPlayerContainer m_PlayerContainer;
        /// <summary>
        /// Parent form location recorded the last time the tag list window was repositioned. It
        /// starts at (0,0). When the parent form has moved since then, jogBar_MouseOnTag moves the
        /// tag list to the new position.
        /// </summary>
        private Point m_LastLocationOfView = new Point();

        /// <summary>
        /// Signature used to queue opencms through BeginInvoke.
        /// </summary>
        private delegate void DelegateVoidVoid();

        /// <summary>
        /// Designer X positions of btnEE, btnSnap and btnRet. ChangeViewTransportBar offsets from
        /// these stored values rather than from the current positions, so repeated calls do not
        /// accumulate shifts.
        /// </summary>
        private int m_btnEENormalLocation;
        private int m_btnSnapNormalLocation;
        private int m_btnRetNormalLocation;
        /// <summary>
        /// Tag list window, created on the first tag click and reused afterwards; UnLinkEvents
        /// disposes it and sets it back to null.
        /// </summary>
        private TagList m_taglistForm;
        /// <summary>
        /// Written by jogBar_MouseOnTag on the UI thread and read by DoActiveTagWindow on a worker
        /// thread to decide whether the tag window should be shown.
        /// </summary>
        private bool m_IsMouseOverTag = false;
        /// <summary>
        /// Has the same parameters as SpeedChanged and DoSpeedChanged; SpeedChanged wraps
        /// DoSpeedChanged in it so the call can be deferred.
        /// </summary>
        public delegate void SpeedChangedDelegate(enumStatePlayer _State, int _SpeedN, int _SpeedD);


        #endregion

        #region constructors / destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TransportBar()
        {
            // If any step below throws, the exception is only logged; the control is still created
            // but may lack its localized texts or runtime image lists.
            try
            {
                //This call is required by the Windows Form Designer.
                InitializeComponent();

                // These reads must follow InitializeComponent, which sets the designer positions:
                // 100 for EE, 56 for Snap and 12 for Ret.
                m_btnEENormalLocation = btnEE.Location.X;
                m_btnSnapNormalLocation = btnSnap.Location.X;
                m_btnRetNormalLocation = btnRet.Location.X;

                // Replaces the designer placeholder texts (for example "Train Name" and "field")
                // with resource strings.
                ChangeLanguage();

                #region Button style configuration

                // Runtime image lists and indices are applied only when DesignMode is false; in
                // the designer the buttons keep their designer values, with MyImageList null.
                if (!DesignMode)
                {
                    //PAUSE
                    btnPause.MyImageList = LorviDor.IpdImages.ipdImage.ImageList18x18;
                    // These indices point into ImageList18x18 and replace the designer's
                    // IndexImageEnable value. Enabled, disabled, hover and checked states each get
                    // their own entry.
                    btnPause.IndexImageEnable = 13;
                    btnPause.IndexImageDisable = 12;
                    btnPause.IndexImageMouseHover = 14;
                    btnPause.IndexImageChecked = 11;

                    //PLAY
                    btnPlay.MyImageList = LorviDor.IpdImages.ipdImage.ImageList18x18;
                    // DoSpeedChanged later switches IndexImageChecked between 15 and 18, so the
                    // checked image set here is the one used for forward speeds.
                    btnPlay.IndexImageEnable = 16;
                    btnPlay.IndexImageDisable = 37;
                    btnPlay.IndexImageMouseHover = -1;
                    btnPlay.IndexImageChecked = 15;

                    //EE
                    btnEE.MyImageList = LorviDor.IpdImages.ipdImage.imageList24x12;
                    // EE uses the 24x12 list instead of the 18x18 list, because its button is
                    // 44x23 rather than the 32-pixel-high transport buttons.
                    btnEE.IndexImageEnable = 2;
                    btnEE.IndexImageDisable = 1;
                    btnEE.IndexImageMouseHover = 3;
                    btnEE.IndexImageChecked = 0;

                    //FF
                    btnFF.MyImageList = LorviDor.IpdImages.ipdImage.ImageList18x18;
                    btnFF.IndexImageEnable = 2;
                    btnFF.IndexImageDisable = 1;
                    btnFF.IndexImageMouseHover = -1;
                    btnFF.IndexImageChecked = 0;

                    //FR
                    btnFR.MyImageList = LorviDor.IpdImages.ipdImage.ImageList18x18;
                    btnFR.IndexImageEnable = 6;
                    btnFR.IndexImageDisable = 5;
                    btnFR.IndexImageMouseHover = -1;
                    btnFR.IndexImageChecked = 4;

                    //btnGrabToFile
                    btnGrabToFile.MyImageList = LorviDor.IpdImages.ipdImage.ImageList16x16;
                    // Only the enabled image is set for the grab button; its other indices keep
                    // the designer value of -1.
                    btnGrabToFile.IndexImageEnable = 102;

                    // Builds a separate 16x24 list from selected entries of ImageList32x24; the
                    // list is created here inside the constructor.
                    ImageList newList = new ImageList();
                    newList.ImageSize = new Size(16, 24);
                    newList.Images.Add(IpdImages.ipdImage.ImageList32x24.Images[10]);
                    newList.Images.Add(IpdImages.ipdImage.ImageList32x24.Images[9]);
                    newList.Images.Add(IpdImages.ipdImage.ImageList32x24.Images[11]);
                    newList.Images.Add(IpdImages.ipdImage.ImageList32x24.Images[8]);
                    newList.Images.Add(IpdImages.ipdImage.ImageList32x24.Images[14]);
                    newList.Images.Add(IpdImages.ipdImage.ImageList32x24.Images[13]);
                    newList.Images.Add(IpdImages.ipdImage.ImageList32x24.Images[15]);
                    newList.Images.Add(IpdImages.ipdImage.ImageList32x24.Images[12]);
                }

                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Getter / Setter

        /// <summary>Property of the VDR Event Catcher object</summary>
        public CVdrEventCatcher VdrEventCatcher
        {
            // Returns the catcher last assigned; it is null until the host sets one and again
            // after Dispose.
            get
            {
                return m_VdrEventCatcher;
            }

            set
            {
                // Handlers are subscribed only for a non-null catcher; the setter calls LinkEvents
                // but not UnLinkEvents, which runs from Dispose.
                m_VdrEventCatcher = value;

                if (m_VdrEventCatcher != null)
                {
                    LinkEvents();
                }
            }
        }

        /// <summary>
        /// Write-only property with no try/catch. Passing null throws a NullReferenceException on
        /// GlobalContextualMenu, and the hard cast throws if that menu is not a ContextMenuStrip;
        /// either exception reaches the caller.
        /// </summary>
        public IPlayerContainer playerContainer
        {
            set
            {
                m_PlayerContainer = value;
                // The bar and the jog bar share the container's global menu. The buttons keep
                // their own menus: cmsSpeed on FF and FR, cmsPause on Pause, and cmsEE on EE and
                // the grab button.
                this.ContextMenuStrip = (ContextMenuStrip)m_PlayerContainer.GlobalContextualMenu;
                this.jogBar.ContextMenuStrip = (ContextMenuStrip)m_PlayerContainer.GlobalContextualMenu;
            }
        }

        /// <summary>
        /// These getters return the live button instances, so callers can change their state
        /// directly. Colors are recomputed only on the next call that reaches CheckButtonColors.
        /// </summary>
        public IpdButton btnEEInstance
        {
            get
            {
                return btnEE;
            }
        }

        public IpdButton btnSnapInstance
        {
            get
            {
                return btnSnap;
            }
        }
        public IpdButton btnRetInstance
        {
            get
            {
                return btnRet;
            }
        }

        public IpdButton btnPlayInstance
        {
            get
            {
                return btnPlay;
            }
        }

        public IpdButton btnPauseInstance
        {
            get
            {
                return btnPause;
            }
        }

        public IpdButton btnFFInstance
        {
            get
            {
                return btnFF;
            }
        }

        public IpdButton btnFRInstance
        {
            get
            {
                return btnFR;
            }
        }

        public IpdButton btnGrabToFileInstance
        {
            get
            {
                return btnGrabToFile;
            }
        }

        /// <summary>
        /// Reads the jog bar's current field. A failure returns 0, which looks the same as a real
        /// position of field 0.
        /// </summary>
        public uint TimeCodeInField
        {
            get
            {
                try
                {
                    return jogBar.CurrentField;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

                return 0;
            }
        }

        #endregion

        #region Progects methods

        /// <summary>
        /// Change the view of the TransportBar
        /// </summary>
        /// <param name="_withGrabBtn"></param>
        public void ChangeViewTransportBar(bool _withGrabBtn)
        {
            // With the grab button, shows it at width 25 and shifts EE, Snap and Ret 20 px right.
            // For example EE moves 100→120 and Ret 12→32, so Ret clears the grab button, which
            // spans X 4 to 29. Without it, hides the grab button and restores the stored X
            // positions; Y is never changed.
            try
            {
                if (_withGrabBtn)
                {
                    // Replaces the designer width of 35 so the shifted Ret button at X 32 does not
                    // overlap the grab button.
                    this.btnGrabToFile.Size = new System.Drawing.Size(25, 23);
                    this.btnGrabToFile.Visible = true;
                    this.btnEE.Location = new Point(m_btnEENormalLocation + 20, this.btnEE.Location.Y);
                    this.btnSnap.Location = new Point(m_btnSnapNormalLocation + 20, this.btnSnap.Location.Y);
                    this.btnRet.Location = new Point(m_btnRetNormalLocation + 20, this.btnRet.Location.Y);
                }
                else
                {
                    this.btnGrabToFile.Visible = false;
                    this.btnEE.Location = new Point(m_btnEENormalLocation, this.btnEE.Location.Y);
                    this.btnSnap.Location = new Point(m_btnSnapNormalLocation, this.btnSnap.Location.Y);
                    this.btnRet.Location = new Point(m_btnRetNormalLocation, this.btnRet.Location.Y);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>Change texts in current language</summary>
        public void ChangeLanguage()
        {
            // Public and called from the constructor; each text comes from
            // JallaDex.JallaDex.RsxMgr by key. cmsSpeed_Opening later overwrites the speed item
            // texts with fixed strings, so the localized speed labels last only until the speed
            // menu is first opened.
            try
            {
                tsmiCustomSpeed.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CUSTOMSPEED");
                tsmi25pc.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS25PC");
                tsmi33pc.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS33PC");
                tsmi50pc.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS50PC");
                tsmi75pc.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS75PC");
                tsmi100pc.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS100PC");
                tsmi200pc.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS200PC");
                tsmi3x.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS3X");
                tsmi5x.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS5X");
                tsmi10x.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS10X");
                tsmi35x.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS35X");

                // Overwritten by LiveTrainChanged and cleared by Reinit, so this localized text is
                // only the initial placeholder.
                lblLiveTrain.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_TRAINNAME");
                btnSnap.TextButton = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_SNAP");
                btnRet.TextButton = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_RET");
                m_tooltip.SetToolTip(this.btnRet, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_RETTOOLTIP"));
                m_tooltip.SetToolTip(this.btnSnap, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_SNAPTOOLTIP"));
                m_tooltip.SetToolTip(this.btnEE, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_EETOOLTIP"));
                m_tooltip.SetToolTip(this.btnFR, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_FRTOOLTIP"));
                m_tooltip.SetToolTip(this.btnPause, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_PAUSETOOLTIP"));
                m_tooltip.SetToolTip(this.btnPlay, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_PLAYTOOLTIP"));
                m_tooltip.SetToolTip(this.btnFF, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_FFTOOLTIP"));
                // ImgModeChanged later writes the fixed strings "frame" or "field" here, which
                // replaces this localized text.
                lblImgMode.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_FIELD");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Link the events to the event catcher</summary>
        private void LinkEvents()
        {
            // Subscribes handlers but does not check for existing ones; the setter is its only
            // caller. The catcher must be non-null, because reading its methods to build the
            // delegates dereferences it.
            try
            {
                btnPlay.Click += m_VdrEventCatcher.Play_Click;
                btnEE.Click += m_VdrEventCatcher.EE_Click;
                btnFF.Click += m_VdrEventCatcher.FastForward_Click;
                btnFR.Click += m_VdrEventCatcher.FastRewind_Click;
                btnPause.Click += m_VdrEventCatcher.Pause_Click;
                btnSnap.Click += m_VdrEventCatcher.SnapToLive_Click;
                btnRet.Click += m_VdrEventCatcher.Return_Click;

                // Mouse moves over the bar background and the two labels reach the catcher. Moves
                // over the buttons and the jog bar are not forwarded by this method.
                MouseMove += m_VdrEventCatcher.VDR_MouseMove;
                btnGrabToFile.Click += m_VdrEventCatcher.GrabToFile_Click;

                // Both jog-bar field notifications go straight to the catcher; this control does
                // not handle them itself.
                jogBar.FieldChanged += m_VdrEventCatcher.JogBar_FieldChanged;
                jogBar.FieldChangedOnMouseDown += m_VdrEventCatcher.JogBar_FieldChangedOnMouseDown;
                // Tag hover and double-click are handled locally because they need the tag list
                // window and the current playlist element.
                jogBar.MouseOnTag += new IpdJogBar.DelegateMouseOnTag(jogBar_MouseOnTag);
                jogBar.TagDoubleClick += new LorviDor.IpdJogBar.DelegateOnTagDoubleClick(jogBar_TagDoubleClick);

                lblImgMode.MouseMove += m_VdrEventCatcher.VDR_MouseMove;
                lblLiveTrain.MouseMove += m_VdrEventCatcher.VDR_MouseMove;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Remove the links of the events</summary>
        private void UnLinkEvents()
        {
            try
            {
                // The tag window is disposed before the handlers are removed, so this step takes
                // effect even if a later removal throws.
                if (m_taglistForm != null)
                {
                    m_taglistForm.Dispose();
                    m_taglistForm = null;
                }
                // If no catcher was ever assigned, building this first delegate throws on the null
                // reference. The exception is logged, and every removal below is skipped.
                btnPlay.Click -= m_VdrEventCatcher.Play_Click;
                btnEE.Click -= m_VdrEventCatcher.EE_Click;
                btnFF.Click -= m_VdrEventCatcher.FastForward_Click;
                btnFR.Click -= m_VdrEventCatcher.FastRewind_Click;
                btnPause.Click -= m_VdrEventCatcher.Pause_Click;
                btnSnap.Click -= m_VdrEventCatcher.SnapToLive_Click;
                btnRet.Click -= m_VdrEventCatcher.Return_Click;

                MouseMove -= m_VdrEventCatcher.VDR_MouseMove;
                btnGrabToFile.Click -= m_VdrEventCatcher.GrabToFile_Click;

                lblLiveTrain.MouseMove -= m_VdrEventCatcher.VDR_MouseMove;
                lblImgMode.MouseMove -= m_VdrEventCatcher.VDR_MouseMove;

                jogBar.FieldChanged -= m_VdrEventCatcher.JogBar_FieldChanged;
                jogBar.FieldChangedOnMouseDown -= m_VdrEventCatcher.JogBar_FieldChangedOnMouseDown;
                jogBar.MouseOnTag -= jogBar_MouseOnTag;
                // A new delegate instance removes the existing subscription, because delegate
                // equality compares the target and the method, not the instance.
                jogBar.TagDoubleClick -= new LorviDor.IpdJogBar.DelegateOnTagDoubleClick(jogBar_TagDoubleClick);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Called when the name of the current Train changed</summary>
        /// <param name="_TrainName">New name of the current train</param>
        public void LiveTrainChanged(string _TrainName)
        {
            try
            {
                // Replaces the localized "train name" placeholder with the live train name; a null
                // name is passed straight to Label.Text.
                lblLiveTrain.Text = _TrainName;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Called when the TimeCode changed</summary>
        /// <param name="_Tc">The new Timecode Info</param>
        public void TimeCodeChanged(TimeCodeGlobalInfo _Tc)
        {
        }

        /// <summary>Called when the Timecode in field changed</summary>
        /// <param name="_Fields">The new Timecode In field</param>
        public void TimeCodeInFieldChanged(uint _Fields)
        {
            try
            {
                // Moves the jog-bar cursor; TimeCodeInField reads back the same property.
                jogBar.CurrentField = _Fields;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Called when the playing windows status changed into or outof On AIR</summary>
        /// <param name="_IsChannelOnAir">True if the channel is On Air</param>
        public void OnAirStatusChanged(bool _IsChannelOnAir)
        {
        }

        /// <summary>Called when the protect in changed</summary>
        /// <param name="_Fields">The new Protect In field</param>
        public void ProtectInChanged(uint _Fields)
        {
            try
            {
                // These *Changed methods copy field values straight into jog-bar properties
                // without checking their range or order. Reinit shows a consistent set: protect
                // 0..100 around bornes 10..90 and a current field of 50.
                jogBar.ProtectIn = _Fields;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Called when the protect out changed</summary>
        /// <param name="_Fields">The new Protect Out field</param>
        public void ProtectOutChanged(uint _Fields)
        {
            try
            {
                // Sets the end of the protected range on the jog bar, the counterpart of
                // ProtectInChanged.
                jogBar.ProtectOut = _Fields;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Called when the In Borne changed</summary>
        /// <param name="_Fields">The new In Borne field</param>
        public void BorneInChanged(uint _Fields)
        {
            try
            {
                // Sets the in borne of the jog bar; Reinit uses 10 for it.
                jogBar.BorneIn = _Fields;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Called when the Out Borne changed</summary>
        /// <param name="_Fields">The new Out Borne field</param>
        public void BorneOutChanged(uint _Fields)
        {
            try
            {
                // Sets the out borne of the jog bar; Reinit uses 90 for it.
                jogBar.BorneOut = _Fields;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Called when the memory field in changed</summary>
        /// <param name="_Fields">The new memory field in</param>
        /// <param name="_VideoFormat">The current video format</param>
        public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat)
        {
            try
            {
                // Only the field value reaches the jog bar; _VideoFormat is not passed to it.
                jogBar.MemoryFieldIn = _Fields;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>Called when the memory field out changed</summary>
        /// <param name="_Fields">The new memory field out</param>
        /// <param name="_VideoFormat">The current video format</param>
        public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat)
        {
            try
            {
                // Sets the memory out mark; Reinit uses 90, the same as BorneOut.
                jogBar.MemoryFieldOut = _Fields;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Called when the player state changed</summary>
        /// <param name="_State">New state of the player</param>
        /// <param name="_InfoPlayer">Info of the player</param>
        public void PlayerStateChanged(enumStatePlayer _State, InfoPlayer _InfoPlayer)
        {
            try
            {
                // Common pre-pass for every state except Search and None: enables the transport
                // buttons, enables Snap according to the controller, and enables Ret only when
                // FillKeyType is 0. The switch below then adjusts this per state. It needs
                // m_PlayerContainer; if that is null the exception is logged after btnEE has
                // already been enabled.
                if (_State != enumStatePlayer.state_Search && _State != enumStatePlayer.state_None)
                {
                    btnEE.Enabled = true;
                    btnSnap.Enabled = m_PlayerContainer.PlayerControler.IsSnapToLiveAvailable();
                    btnRet.Enabled = m_PlayerContainer.PlayerControler.CurrentChannelInfo.FillKeyType == 0;

                    btnFR.Enabled = true;
                    btnFF.Enabled = true;
                    btnPlay.Enabled = true;
                    btnPause.Enabled = true;
                }

                switch (_State)
                {
                    case enumStatePlayer.state_EE:

                        // FF and FR are made visible again here and in the Stopped state.
                        btnFR.Visible = true;
                        btnFF.Visible = true;

                        btnEE.Enabled = true;
                        // In EE state, EE is checked and Play and Pause are cleared. Snap and Ret
                        // are then forced off, even if the pre-pass enabled them.
                        btnEE.Checked = true;
                        btnPlay.Checked = false;
                        btnPause.Checked = false;

                        btnSnap.Enabled = false;
                        btnRet.Enabled = false;
                        btnEE.Enabled = true;
                        btnFR.Enabled = true;
                        btnFF.Enabled = true;
                        btnPlay.Enabled = true;
                        btnPause.Enabled = true;

                        break;
                    case enumStatePlayer.state_None:

                        // Every button is disabled, but Checked states are left unchanged; the
                        // current colors are kept apart from the repaint done by
                        // CheckButtonColors.
                        btnEE.Enabled = false;
                        btnSnap.Enabled = false;
                        btnRet.Enabled = false;
                        btnFR.Enabled = false;
                        btnFF.Enabled = false;
                        btnPlay.Enabled = false;
                        btnPause.Enabled = false;

                        break;
                    case enumStatePlayer.state_Livepause:

                        btnEE.Enabled = true;
                        btnSnap.Enabled = m_PlayerContainer.PlayerControler.IsSnapToLiveAvailable();
                        // Ret is off for a black clip and on when FillKeyType is 0. Otherwise it
                        // keeps the pre-pass value, which for a non-zero FillKeyType is already
                        // false. For example, a normal clip with FillKeyType 1 leaves Ret
                        // disabled.
                        if (m_PlayerContainer.PlayerControler.CurrentPlaylistElem.IsBlackClip)
                        {
                            btnRet.Enabled = false;
                        }
                        else if (m_PlayerContainer.PlayerControler.CurrentChannelInfo.FillKeyType == 0)
                        {
                            btnRet.Enabled = true;
                        }

                        btnFR.Enabled = true;
                        btnFF.Enabled = true;
                        btnPlay.Enabled = true;
                        btnPause.Enabled = true;

                        break;
                    case enumStatePlayer.state_Stopped:
                        btnFR.Visible = true;
                        btnFF.Visible = true;

                        btnEE.Checked = false;
                        btnSnap.Enabled = m_PlayerContainer.PlayerControler.IsSnapToLiveAvailable();
                        // Ret is enabled for a server asset, or when FillKeyType is 0 and the
                        // asset has a non-zero LsmID. For example, FillKeyType 0 with LsmID 0 on a
                        // non-server asset disables Ret.
                        if ((m_PlayerContainer.PlayerControler.CurrentChannelInfo.FillKeyType == 0 &&
                             m_PlayerContainer.PlayerControler.CurrentAssetItem.LsmID.Value != 0) ||
                             m_PlayerContainer.PlayerControler.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.AssetItemType_Server)
                        {
                            btnRet.Enabled = true;
                        }
                        else
                        {
                            btnRet.Enabled = false;
                        }

                        btnEE.Enabled = true;
                        btnFR.Enabled = true;
                        btnFF.Enabled = true;
                        btnPlay.Enabled = true;
                        btnPause.Enabled = true;

                        break;
                    case enumStatePlayer.state_Search:
                        // While searching, only EE stays enabled, and all five transport buttons
                        // are unchecked so no mode appears active.
                        btnEE.Enabled = true;
                        btnSnap.Enabled = false;
                        btnRet.Enabled = false;
                        btnFR.Enabled = false;
                        btnFF.Enabled = false;
                        btnPlay.Enabled = false;
                        btnPause.Enabled = false;

                        btnEE.Checked = false;
                        btnPlay.Checked = false;
                        btnPause.Checked = false;
                        btnFF.Checked = false;
                        btnFR.Checked = false;
                        break;
                    case enumStatePlayer.state_Ingest:
                        // Only Ret changes here; the other buttons keep the values set by the
                        // pre-pass.
                        btnRet.Enabled = false;
                        break;
                    default:
                        // Repeats the pre-pass for every state not listed above.
                        btnEE.Enabled = true;
                        btnSnap.Enabled = m_PlayerContainer.PlayerControler.IsSnapToLiveAvailable();

                        btnRet.Enabled = m_PlayerContainer.PlayerControler.CurrentChannelInfo.FillKeyType == 0;

                        btnFR.Enabled = true;
                        btnFF.Enabled = true;
                        btnPlay.Enabled = true;
                        btnPause.Enabled = true;
                        break;
                }
                // Runs after every branch so the button gradients match the Checked values just
                // set.
                CheckButtonColors();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Called when the speed changed</summary>
        /// <param name="_State">New state of the player</param>
        /// <param name="_SpeedN">Numerator of the speed</param>
        /// <param name="_SpeedD">Denominator of the speed</param>
        public void SpeedChanged(enumStatePlayer _State, int _SpeedN, int _SpeedD)
        {
            try
            {
                // A zero denominator is dropped before the division in DoSpeedChanged is reached,
                // and no UI update is made for it.
                if (_SpeedD == 0)
                    return;
                // The actual update is done in DoSpeedChanged through
                // RenlaNix.StaticMatrixFunction.DoBeginInvoke; this method only schedules it.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new SpeedChangedDelegate(DoSpeedChanged), _State, _SpeedN, _SpeedD);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Public and can be called directly, but unlike SpeedChanged it does not check _SpeedD for
        /// 0; a division by zero would be caught and logged. The finally block recolors the buttons
        /// after every exit path, including the early returns.
        /// </summary>
        public void DoSpeedChanged(enumStatePlayer _State, int _SpeedN, int _SpeedD)
        {
            try
            {
                try
                {
                    // Default normal play speed, passed by ref so GetUserSetting can replace it
                    // with the user's setting. It is compared as a raw numerator/denominator pair
                    // below.
                    VarSpeed settingsNormalSpeed = new VarSpeed(100, 3);
                    CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.VariableSpeedNormal, ref settingsNormalSpeed);

                    // Speed as a truncated integer percentage; for example 1/3 gives 33 and -7/2
                    // gives -350. Values from -200 to 200 are shown as a plain number. Larger
                    // magnitudes are shown as a multiple truncated by integer division: 350 gives
                    // "3x" and -350 gives "-3x".
                    int intspeed = _SpeedN * 100 / _SpeedD;
                    if (intspeed < 201 && intspeed > -201)
                        lblSpeed.Text = intspeed.ToString();
                    else
                        lblSpeed.Text = (intspeed / 100).ToString() + "x";

                    // Zero speed means paused: Pause is the only checked button, and Play's
                    // checked image is reset to the forward index.
                    if (intspeed == 0)
                    {
                        btnPause.Checked = true;
                        btnEE.Checked = false;
                        btnFR.Checked = false;
                        btnFF.Checked = false;
                        btnPlay.Checked = false;
                        btnPlay.IndexImageChecked = 15;
                    }
                    else
                    {
                        // Any non-zero speed clears Pause and keeps it enabled.
                        btnPause.Checked = false;
                        btnPause.Enabled = true;

                        // Matches only the exact stored pair. For example, with a normal speed of
                        // 1/3, a reported 2/6 gives the same 33 % but does not match, and falls
                        // through to the threshold logic below.
                        if (_SpeedN == settingsNormalSpeed.Numerator && _SpeedD == settingsNormalSpeed.Denominator)
                        {
                            btnPlay.IndexImageChecked = 15;
                            btnEE.Checked = false;
                            btnFR.Checked = false;
                            btnFF.Checked = false;
                            btnPlay.Checked = true;
                            btnPause.Checked = false;
                            return;
                        }
                        // Reverse play at normal speed: Play is checked with checked image 18
                        // instead of the forward index 15.
                        if (_SpeedN == -settingsNormalSpeed.Numerator && _SpeedD == settingsNormalSpeed.Denominator)
                        {
                            btnPlay.IndexImageChecked = 18;
                            btnEE.Checked = false;
                            btnFR.Checked = false;
                            btnFF.Checked = false;
                            btnPlay.Checked = true;
                            btnPause.Checked = false;
                            return;
                        }

                        // Reverse speeds compare against the search-back setting. Play is checked
                        // at exactly -100 %, or when |speed| is below the setting's percentage and
                        // differs from MaxBrowseSpeed; otherwise FR is checked.
                        if (intspeed < 0)
                        {
                            btnPlay.IndexImageChecked = 18;
                            btnFR.Enabled = true;
                            btnFF.Enabled = true;
                            btnPlay.Enabled = true;

                            FFSpeed FastBack = new FFSpeed(100, 3);
                            CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.VariableSpeedSearchBack, ref FastBack);
                            // Example with a search-back setting of 1800/600 (300): -150 gives 300
                            // > 150, so Play is checked unless MaxBrowseSpeed is 150; -300 fails
                            // 300 > 300, so FR is checked. Convert.ToInt16 throws
                            // OverflowException when |speed| exceeds 32767, and that exception is
                            // logged.
                            if (intspeed == -100 || (FastBack.Numerator * 100 / FastBack.Denominator > -intspeed && 
                                                     CUserManager.UserManager.MaxBrowseSpeed != Convert.ToInt16(-intspeed)))
                            {
                                btnFR.Checked = false;
                                btnPlay.Checked = true;
                                btnPause.Checked = false;
                            }
                            else
                            {
                                btnPlay.Checked = false;
                                btnPause.Checked = false;
                                btnFR.Checked = true;
                            }
                            btnFF.Checked = false;
                        }
                        else if (intspeed == 100)
                        {
                            // At exactly 100 %, Play (or EE in EE state) is lit only in the
                            // Linked, SoloBusy or GangBusy diff modes with ForceMode 0. In any
                            // other case execution falls through and FF is checked instead.
                            if ((m_PlayerContainer.PlayerControler.ChannelDiffMode == enumDiffModePlayer.Linked) ||
                                (m_PlayerContainer.PlayerControler.ChannelDiffMode == enumDiffModePlayer.SoloBusy) ||
                                (m_PlayerContainer.PlayerControler.ChannelDiffMode == enumDiffModePlayer.GangBusy))
                            {
                                if (m_PlayerContainer.PlayerControler.InfoPlayer.ForceMode.Value == 0)
                                {
                                    btnPlay.IndexImageChecked = 15;
                                    btnPlay.Enabled = true;
                                    btnFR.Enabled = true;
                                    btnFF.Enabled = true;
                                    btnFR.Checked = false;
                                    btnFF.Checked = false;
                                    if (_State == enumStatePlayer.state_EE)
                                    {
                                        btnEE.Checked = true;
                                        btnPlay.Checked = false;
                                        btnPause.Checked = false;
                                    }
                                    else
                                    {
                                        btnEE.Checked = false;
                                        btnPlay.Checked = true;
                                        btnPause.Checked = false;
                                    }
                                    return;
                                }
                            }

                            // Reached for 100 % outside the conditions above, so in those cases a
                            // 100 % speed shows FF rather than Play.
                            btnFF.Checked = true;
                            btnPlay.Checked = false;
                            btnPause.Checked = false;
                        }
                        else
                        {
                            // Forward speeds other than 100 use the search-forward setting as the
                            // threshold between lighting Play and lighting FF.
                            btnPlay.IndexImageChecked = 15;
                            FFSpeed FastFor = new FFSpeed(100, 3);
                            CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.VariableSpeedSearchFor, ref FastFor);
                            btnFF.Enabled = true;
                            btnFR.Enabled = true;
                            btnPlay.Enabled = true;
                            // Example with a setting of 1800/600 (300): 200 gives Play, while 300
                            // or 500 gives FF. Play is set only if it is not already checked;
                            // Pause was already cleared above.
                            if (FastFor.Numerator * 100 / FastFor.Denominator > intspeed && 
                                                         CUserManager.UserManager.MaxBrowseSpeed != Convert.ToInt16(intspeed))
                            {
                                btnFF.Checked = false;
                                if (!btnPlay.Checked)
                                {
                                    btnPlay.Checked = true;
                                    btnPause.Checked = false;
                                }
                            }
                            else
                            {
                                btnFF.Checked = true;
                                btnPlay.Checked = false;
                                btnPause.Checked = false;
                            }
                            btnFR.Checked = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            finally
            {
                // Colors are recomputed after every exit path: normal completion, the early
                // returns, and logged exceptions.
                try
                {
                    CheckButtonColors();
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>Open the context menu</summary>
        public void openContextMenu()
        {
            try
            {
                // Defers opencms through the control's message loop; BeginInvoke throws when the
                // control has no window handle, and that exception is logged.
                this.BeginInvoke(new DelegateVoidVoid(opencms));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void opencms()
        {
            try
            {
                // The point is in this control's client coordinates, so the menu opens at the EE
                // button's top-left corner, including any shift applied by ChangeViewTransportBar.
                // Showing the menu raises Opening, which rebuilds its items.
                cmsEE.Show(this, btnEE.Location, ToolStripDropDownDirection.BelowRight);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Rebuilds the EE menu from the recorder channels each time it opens. The current
        /// recorder's channels come first, then a separator, then the other recorders, either flat
        /// or grouped according to the XT structure setting. When the player is not linked to PGM,
        /// the items are cleared and nothing is added; Cancel is not set here.
        /// </summary>
        private void cmsEE_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                CSettingList.ViewXTStructure viewXtstructure = CSettingList.ViewXTStructure.XTSimplify;
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.ViewedXTStructure, ref viewXtstructure);
                if (viewXtstructure == CSettingList.ViewXTStructure.XTComplete)
                {
                    m_ShowXTStruture = true;
                }
                else
                {
                    m_ShowXTStruture = false;
                }
                ToolStripMenuItem itemToAdd;
                // Recorders are fetched before Clear, so if this call throws, the previous items
                // stay in the menu, including the designer's single placeholder item.
                CLsmInfo[] aRecorders = m_PlayerContainer.PlayerControler.getRecorderChannels();
                cmsEE.Items.Clear();
                if (m_PlayerContainer.PlayerControler.IsLinkedToPGM)
                {
                    int idToDelete = -1;
                    for (int i = 0; i < aRecorders.Length; i++)
                    {
                        // Only the first recorder whose serial matches the current channel is
                        // taken. If none matches, idToDelete stays -1 and every recorder is listed
                        // by the second loop.
                        if (aRecorders[i].LsmSerialNum == m_PlayerContainer.PlayerControler.CurrentChannelInfo.LsmSerialNumber)
                        {
                            idToDelete = i;
                            for (int j = 0; j < aRecorders[i].Channels.Length; j++)
                            {
                                itemToAdd = new ToolStripMenuItem(aRecorders[i].Channels[j].ChannelName);
                                itemToAdd.Tag = aRecorders[i].Channels[j];
                                itemToAdd.Click += RecorderItem_Click;
                                cmsEE.Items.Add(itemToAdd);
                            }
                            cmsEE.Items.Add(new ToolStripSeparator());
                            break;
                        }
                    }
                    ToolStripMenuItem subItem = null;
                    for (int i = 0; i < aRecorders.Length; i++)
                    {
                        if (i != idToDelete)
                        {
                            if (m_ShowXTStruture)
                            {
                                // One submenu per recorder is added even when the recorder has no
                                // channels, which gives an empty submenu.
                                subItem = new ToolStripMenuItem(aRecorders[i].Name);
                                cmsEE.Items.Add(subItem);
                            }
                            for (int j = 0; j < aRecorders[i].Channels.Length; j++)
                            {
                                itemToAdd = new ToolStripMenuItem(aRecorders[i].Channels[j].ChannelName);
                                itemToAdd.Tag = aRecorders[i].Channels[j];
                                itemToAdd.Click += RecorderItem_Click;
                                if (m_ShowXTStruture)
                                {
                                    subItem.DropDownItems.Add(itemToAdd);
                                }
                                else
                                {
                                    cmsEE.Items.Add(itemToAdd);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void RecorderItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only items whose Tag is a CChannelSummaryInfos are handled; cmsEE_Opening sets
                // that Tag from each recorder channel. Other senders are ignored.
                if (sender != null && sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).Tag is CChannelSummaryInfos)
                {
                    CChannelSummaryInfos cs = (CChannelSummaryInfos)((ToolStripMenuItem)sender).Tag;
                    // Switches the player to live on the chosen channel's camera and recorder
                    // serial.
                    m_PlayerContainer.PlayerControler.Live(cs.Camera, cs.LsmSerialNum);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cmsSpeed_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // FF and FR share this menu, so SourceControl decides the direction. Any source
                // other than btnFF is treated as reverse.
                if (((ContextMenuStrip)sender).SourceControl == btnFF)
                {
                    // Each Tag is numerator/denominator with a positive value; the sign is applied
                    // at click time. For example 150/600 is 0.25, matching "25 %", and 35/1 is
                    // 35x.
                    m_ConfiguringFFSpeed = true;

                    // These fixed texts overwrite the localized ones set by ChangeLanguage each
                    // time the menu opens.
                    tsmi25pc.Text = "25 %";
                    tsmi25pc.Tag = new FFSpeed(150, 600);
                    tsmi33pc.Text = "33 %";
                    tsmi33pc.Tag = new FFSpeed(200, 600);
                    tsmi50pc.Text = "50 %";
                    tsmi50pc.Tag = new FFSpeed(300, 600);
                    tsmi75pc.Text = "75 %";
                    tsmi75pc.Tag = new FFSpeed(450, 600);
                    tsmi100pc.Text = "100 %";
                    tsmi100pc.Tag = new FFSpeed(600, 600);
                    tsmi200pc.Text = "200 %";
                    tsmi200pc.Tag = new FFSpeed(1200, 600);
                    tsmi3x.Text = "3 x";
                    tsmi3x.Tag = new FFSpeed(1800, 600);
                    tsmi5x.Text = "5 x";
                    tsmi5x.Tag = new FFSpeed(3000, 600);
                    tsmi10x.Text = "10 x";
                    tsmi10x.Tag = new FFSpeed(6000, 600);
                    tsmi35x.Text = "35 x";
                    tsmi35x.Tag = new FFSpeed(35, 1);
                }
                else
                {
                    // Same speeds as forward; only the labels carry the minus sign, and
                    // tsmiSpeed_Click negates the numerator.
                    m_ConfiguringFFSpeed = false;

                    tsmi25pc.Text = "-25 %";
                    tsmi25pc.Tag = new FFSpeed(150, 600);
                    tsmi33pc.Text = "-33 %";
                    tsmi33pc.Tag = new FFSpeed(200, 600);
                    tsmi50pc.Text = "-50 %";
                    tsmi50pc.Tag = new FFSpeed(300, 600);
                    tsmi75pc.Text = "-75 %";
                    tsmi75pc.Tag = new FFSpeed(450, 600);
                    tsmi100pc.Text = "-100 %";
                    tsmi100pc.Tag = new FFSpeed(600, 600);
                    tsmi200pc.Text = "-200 %";
                    tsmi200pc.Tag = new FFSpeed(1200, 600);
                    tsmi3x.Text = "-3 x";
                    tsmi3x.Tag = new FFSpeed(1800, 600);
                    tsmi5x.Text = "-5 x";
                    tsmi5x.Tag = new FFSpeed(3000, 600);
                    tsmi10x.Text = "-10 x";
                    tsmi10x.Tag = new FFSpeed(6000, 600);
                    tsmi35x.Text = "-35 x";
                    tsmi35x.Tag = new FFSpeed(35, 1);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tsmiCustomSpeed_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is created on every click and disposed after ShowDialog returns.
                CustomSpeed frm = new CustomSpeed();

                if (m_ConfiguringFFSpeed)
                {
                    // Preloads the dialog with the stored search-forward speed, starting from 0/0
                    // if GetUserSetting leaves the value unchanged.
                    FFSpeed speed = new FFSpeed(0, 0);
                    CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.VariableSpeedSearchFor, ref speed);
                    frm.Speed = speed;
                }
                else
                {
                    FFSpeed speed = new FFSpeed(0, 0);
                    CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.VariableSpeedSearchBack, ref speed);
                    frm.Speed = speed;
                }

                // Centers the dialog on the parent form. For example, a parent at (100,50) sized
                // 800x600 with a 300x200 dialog gives (100+400-150, 50+300-100) = (350,250).
                // ParentForm must be non-null, or the exception is logged.
                frm.Location = new Point(ParentForm.Location.X + ParentForm.Width / 2 - frm.Width / 2,
                                         ParentForm.Location.Y + ParentForm.Height / 2 - frm.Height / 2);

                if (frm.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    if (m_ConfiguringFFSpeed)
                    {
                        // On OK, the chosen speed is saved as the user's forward setting and then
                        // played at once; the reverse branch saves it as FR and plays it negated.
                        CUserManager.UserManager.UpdateFFSpeed((ushort)frm.Speed.Numerator, (ushort)frm.Speed.Denominator);
                        m_PlayerContainer.PlayerControler.Play((short)frm.Speed.Numerator, (ushort)frm.Speed.Denominator, true);
                    }
                    else
                    {
                        CUserManager.UserManager.UpdateFRSpeed((ushort)frm.Speed.Numerator, (ushort)frm.Speed.Denominator);
                        m_PlayerContainer.PlayerControler.Play((short)(-frm.Speed.Numerator), (ushort)frm.Speed.Denominator, true);
                    }
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tsmiSpeed_Click(object sender, EventArgs e)
        {
            try
            {
                // Tags come from cmsSpeed_Opening; an item without an FFSpeed tag does nothing.
                if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).Tag is FFSpeed)
                {
                    if (m_ConfiguringFFSpeed)
                    {
                        // Saves the preset as the forward search speed, then plays it; for example
                        // the 75 % item stores 450/600 and calls Play(450, 600, false).
                        CUserManager.UserManager.UpdateFFSpeed((ushort)((FFSpeed)((ToolStripMenuItem)sender).Tag).Numerator,
                                                               (ushort)((FFSpeed)((ToolStripMenuItem)sender).Tag).Denominator);
                        m_PlayerContainer.PlayerControler.Play((short)((FFSpeed)((ToolStripMenuItem)sender).Tag).Numerator,
                                                               (ushort)((FFSpeed)((ToolStripMenuItem)sender).Tag).Denominator, false);
                    }
                    else
                    {
                        // Reverse presets store the positive pair and play it negated; for example
                        // the 75 % item gives Play(-450, 600, false).
                        CUserManager.UserManager.UpdateFRSpeed((ushort)((FFSpeed)((ToolStripMenuItem)sender).Tag).Numerator,
                                                               (ushort)((FFSpeed)((ToolStripMenuItem)sender).Tag).Denominator);
                        m_PlayerContainer.PlayerControler.Play((short)(-((FFSpeed)((ToolStripMenuItem)sender).Tag).Numerator),
                                                               (ushort)((FFSpeed)((ToolStripMenuItem)sender).Tag).Denominator, false);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cmsPause_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The menu is built only when the player is linked to PGM; otherwise its opening
                // is cancelled.
                if (m_PlayerContainer.PlayerControler.IsLinkedToPGM)
                {
                    //kill previous tox structure
                    cmsPause.Items.Clear();
                    //tout mettre ds le context menu 
                    ToolStripMenuItem ctxMnuItem = new ToolStripMenuItem();
                    //pause on field / frame always
                    ctxMnuItem.Text = "Pause on field";
                    // Each rebuild subscribes handlers on new items; the items removed by Clear
                    // take their subscriptions with them.
                    ctxMnuItem.Click += new EventHandler(PauseOnField_Click);
                    // "Pause on field" is checked for any image mode other than FrameMode, and
                    // "Pause on frame" only for FrameMode. Frame mode is disabled for a lo-res
                    // player.
                    if (m_PlayerContainer.PlayerControler.ImgMode != CIPRemoteConstants.LsmChannelImgMode.FrameMode)
                        ctxMnuItem.Checked = true;
                    cmsPause.Items.Add(ctxMnuItem);
                    ctxMnuItem = new ToolStripMenuItem();
                    ctxMnuItem.Text = "Pause on frame";
                    ctxMnuItem.Click += new EventHandler(PauseOnFrame_Click);
                    if (m_PlayerContainer.PlayerControler.ImgMode == CIPRemoteConstants.LsmChannelImgMode.FrameMode)
                        ctxMnuItem.Checked = true;
                    if (m_PlayerContainer.PlayerControler.IsLoResPlayer)
                        ctxMnuItem.Enabled = false;
                    cmsPause.Items.Add(ctxMnuItem);

                    cmsPause.Items.Add(new ToolStripSeparator());

                    // With a current clip, its linked clips are listed. Without one, recorder
                    // channels are listed instead, wrapped as CClipSummary with LsmID 0. Both
                    // kinds of item go to LinkedClip_Click.
                    if (m_PlayerContainer.PlayerControler.CurrentClipID.LsmID != 0)
                    {
                        CClipSummary[] linkedClips = m_PlayerContainer.PlayerControler.GetLinkedClips();

                        for (int i = 0; i < linkedClips.Length; i++)
                        {
                            ctxMnuItem = new ToolStripMenuItem();
                            ctxMnuItem.Text = linkedClips[i].ToString();
                            ctxMnuItem.Tag = linkedClips[i];
                            ctxMnuItem.Click += new EventHandler(LinkedClip_Click);
                            cmsPause.Items.Add(ctxMnuItem);
                        }
                    }
                    else
                    {
                        // Same XT-structure lookup as in cmsEE_Opening, repeated here because this
                        // menu can open independently.
                        CSettingList.ViewXTStructure viewXtstructure = CSettingList.ViewXTStructure.XTSimplify;
                        CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.ViewedXTStructure, ref viewXtstructure);
                        if (viewXtstructure == CSettingList.ViewXTStructure.XTComplete)
                        {
                            m_ShowXTStruture = true;
                        }
                        else
                        {
                            m_ShowXTStruture = false;
                        }
                        CClipSummary infos;
                        CLsmInfo[] aRecorders = m_PlayerContainer.PlayerControler.getRecorderChannels();

                        int idToDelete = -1;
                        for (int i = 0; i < aRecorders.Length; i++)
                        {
                            // The current recorder's channels are listed first, as in
                            // cmsEE_Opening; idToDelete then stops the second loop from listing
                            // them again.
                            if (aRecorders[i].LsmSerialNum == m_PlayerContainer.PlayerControler.CurrentChannelInfo.LsmSerialNumber)
                            {
                                idToDelete = i;
                                for (int j = 0; j < aRecorders[i].Channels.Length; j++)
                                {
                                    ctxMnuItem = new ToolStripMenuItem(aRecorders[i].Channels[j].ChannelName);
                                    infos = new CClipSummary();
                                    infos.Camera = aRecorders[i].Channels[j].Camera;
                                    // Only camera and serial describe a live channel; an LsmID of
                                    // 0 separates these entries from real linked clips.
                                    infos.LsmID = 0;
                                    infos.LsmSerialNum = aRecorders[i].Channels[j].LsmSerialNum;
                                    ctxMnuItem.Tag = infos;
                                    ctxMnuItem.Click += new EventHandler(LinkedClip_Click);
                                    cmsPause.Items.Add(ctxMnuItem);
                                }
                                cmsPause.Items.Add(new ToolStripSeparator());
                                break;
                            }
                        }
                        ToolStripMenuItem subItem = null;
                        for (int i = 0; i < aRecorders.Length; i++)
                        {
                            if (i != idToDelete)
                            {
                                if (m_ShowXTStruture)
                                {
                                    // A submenu is created per recorder only in XT-complete view;
                                    // otherwise channels are added straight to cmsPause.
                                    subItem = new ToolStripMenuItem(aRecorders[i].Name);
                                    cmsPause.Items.Add(subItem);
                                }
                                for (int j = 0; j < aRecorders[i].Channels.Length; j++)
                                {
                                    ctxMnuItem = new ToolStripMenuItem(aRecorders[i].Channels[j].ChannelName);
                                    infos = new CClipSummary();
                                    infos.Camera = aRecorders[i].Channels[j].Camera;
                                    infos.LsmID = 0;
                                    infos.LsmSerialNum = aRecorders[i].Channels[j].LsmSerialNum;
                                    ctxMnuItem.Tag = infos;
                                    ctxMnuItem.Click += new EventHandler(LinkedClip_Click);
                                    if (m_ShowXTStruture)
                                    {
                                        subItem.DropDownItems.Add(ctxMnuItem);
                                    }
                                    else
                                    {
                                        cmsPause.Items.Add(ctxMnuItem);
                                    }
                                }
                            }
                        }
                    }
                    // Cancels an empty menu so that it does not open.
                    if (cmsPause.Items.Count == 0)
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void LinkedClip_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag must be a CClipSummary, either a linked clip or a channel entry built in
                // cmsPause_Opening.
                if (sender != null && sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).Tag is CClipSummary)
                {
                    CClipSummary linkedClip = (CClipSummary)((ToolStripMenuItem)sender).Tag;
                    // Needs a catcher; a null m_VdrEventCatcher causes a NullReferenceException,
                    // which is logged.
                    m_VdrEventCatcher.PauseOnOtherClip(linkedClip);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void PauseOnField_Click(object sender, EventArgs e)
        {
            try
            {
                // The image mode is set before Pause so the pause happens in the chosen mode;
                // PauseOnFrame_Click follows the same order with FrameMode.
                m_PlayerContainer.PlayerControler.SetImgMode(CIPRemoteConstants.LsmChannelImgMode.FieldMode);
                m_PlayerContainer.PlayerControler.Pause();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void PauseOnFrame_Click(object sender, EventArgs e)
        {
            try
            {
                // Same sequence as PauseOnField_Click, but with frame mode.
                m_PlayerContainer.PlayerControler.SetImgMode(CIPRemoteConstants.LsmChannelImgMode.FrameMode);
                m_PlayerContainer.PlayerControler.Pause();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Reset the transportbar to the initial position</summary>
        public void Reinit()
        {
            try
            {
                // Clears the labels and every checked state, then recolors. Enabled and Visible
                // states are left as they were.
                lblSpeed.Text = "";
                lblLiveTrain.Text = "";

                btnEE.Checked = false;
                btnFF.Checked = false;
                btnFR.Checked = false;
                btnPause.Checked = false;
                btnPlay.Checked = false;
                btnRet.Checked = false;
                btnSnap.Checked = false;
                CheckButtonColors();

                // Jog-bar values are set so that in and out sit inside the protected range:
                // protect 0..100, borne and memory 10..90, cursor at 50.
                jogBar.BorneIn = 10;
                jogBar.BorneOut = 90;
                jogBar.CurrentField = 50;
                jogBar.MemoryFieldIn = 10;
                jogBar.MemoryFieldOut = 90;
                jogBar.ProtectIn = 0;
                jogBar.ProtectOut = 100;

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void CheckButtonColors()
        {
            try
            {
                // Checked buttons get a CornflowerBlue-to-White gradient; unchecked ones get White
                // to Gray. Ret and Snap are not recolored here.
                if (btnEE.Checked)
                {
                    btnEE.ButtonColorFrom = Color.CornflowerBlue;
                    btnEE.ButtonColorTo = Color.White;
                }
                else
                {
                    btnEE.ButtonColorFrom = Color.White;
                    btnEE.ButtonColorTo = Color.Gray;
                }

                if (btnFF.Checked)
                {
                    btnFF.ButtonColorFrom = Color.CornflowerBlue;
                    btnFF.ButtonColorTo = Color.White;
                }
                else
                {
                    btnFF.ButtonColorFrom = Color.White;
                    btnFF.ButtonColorTo = Color.Gray;
                }

                if (btnFR.Checked)
                {
                    btnFR.ButtonColorFrom = Color.CornflowerBlue;
                    btnFR.ButtonColorTo = Color.White;
                }
                else
                {
                    btnFR.ButtonColorFrom = Color.White;
                    btnFR.ButtonColorTo = Color.Gray;
                }

                // Checked Pause changes only ButtonColorFrom: Yellow in frame mode, DarkOrange
                // otherwise or when no container is set. ButtonColorTo keeps its previous value,
                // normally Gray, so a freshly paused button shows DarkOrange to Gray.
                if (btnPause.Checked)
                {
                    if (m_PlayerContainer != null && m_PlayerContainer.PlayerControler.ImgMode == CIPRemoteConstants.LsmChannelImgMode.FrameMode)
                    {
                        btnPause.ButtonColorFrom = Color.Yellow;
                    }
                    else
                    {
                        btnPause.ButtonColorFrom = Color.DarkOrange;
                    }
                }
                else
                {
                    btnPause.ButtonColorFrom = Color.White;
                    btnPause.ButtonColorTo = Color.Gray;
                }

                if (btnPlay.Checked)
                {
                    btnPlay.ButtonColorFrom = Color.LimeGreen;
                    btnPlay.ButtonColorTo = Color.White;
                }
                else
                {
                    btnPlay.ButtonColorFrom = Color.White;
                    btnPlay.ButtonColorTo = Color.Gray;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void FillGridGC(ArrayList _aCh, CChannelInfos _DDChannel, int _group)
        {
            try
            {
                // The grid content is not used here; only the jog-bar visibility is rechecked, as
                // in EmptyGridGC.
                CheckclipBorneVisualizationVisible();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void EmptyGridGC()
        {
            try
            {
                // Same effect as FillGridGC: only the jog-bar visibility is rechecked.
                CheckclipBorneVisualizationVisible();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineID)
        {
            try
            {
                // Every clip change resets the zoom and clears the tags, even when no playlist
                // element is loaded afterwards.
                jogBar.ResetZoomFactor();
                // For a lo-res player the cursor does not follow the real position; other players
                // have it follow the real position.
                if (m_PlayerContainer.PlayerControler.IsLoResPlayer)
                {
                    jogBar.CursorRefletRealPosition = false;
                }
                else
                {
                    jogBar.CursorRefletRealPosition = true;
                }

                jogBar.ClearTagList();
                // Tags are loaded only for a positive playlist element id; otherwise the jog bar
                // keeps no tags and its visibility is not changed.
                if (m_PlayerContainer.PlayerControler.CurrentElemPlaylistID > 0)
                {
                    //Create a new Playlistelem
                    PlaylistCtrlPlaylistElem playlist = new PlaylistCtrlPlaylistElem();
                    //Fill the id in the playlistelem.
                    playlist.ID.Value = m_PlayerContainer.PlayerControler.CurrentElemPlaylistID;

                    //load informations
                    playlist.LoadFromDBEx();

                    //Check if the current element have tags.
                    if (playlist.tags != null && playlist.tags.Count != 0)
                    {
                        //Take all the tags. Order them by time code.
                        foreach (TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistTag> tag in PlaylistControler.CPlaylistControler.OrderTagsByTC(playlist.tags))
                        {
                            //Don't show some specific tags
                            if (tag.Value.Command.Value != 18 &&
                                tag.Value.Command.Value != 50 &&
                                tag.Value.Command.Value != 49)
                            {
                                // Tags are added in time-code order. Entries whose Command is 18,
                                // 49 or 50 are left out by the test above.
                                jogBar.AddTag(tag);
                            }
                        }
                    }
                    // Shows the jog bar again unless the player is ganged, so loading a clip
                    // cannot undo the ganged hiding done by CheckclipBorneVisualizationVisible.
                    if (!jogBar.Visible && !m_PlayerContainer.PlayerControler.IsGanged) 
                        jogBar.Visible = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
        {
            try
            {
                // Reevaluates jog-bar visibility whenever the channel info changes.
                CheckclipBorneVisualizationVisible();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void CheckclipBorneVisualizationVisible()
        {
            try
            {
                // Does nothing until a player container is set.
                if (m_PlayerContainer != null)
                {
                    if (m_PlayerContainer.PlayerControler.IsGanged)
                    {
                        if (jogBar.Visible)
                        {
                            // The jog bar is hidden when the player is ganged and shown otherwise.
                            // The parent is repainted only on the transition from visible to
                            // hidden.
                            jogBar.Visible = false;
                            // Bounds is in the parent's client coordinates. It is converted to
                            // screen coordinates and then to ParentForm client coordinates, so the
                            // form invalidates exactly the bar's area, including child controls.
                            this.ParentForm.Invalidate(this.ParentForm.RectangleToClient(this.Parent.RectangleToScreen(this.Bounds)), true);
                        }
                    }
                    else
                    {
                        if (!jogBar.Visible)
                        {
                            jogBar.Visible = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ImgModeChanged(CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
            try
            {
                // Only FrameMode is shown as "frame"; every other mode is shown as "field".
                switch (_ImgMode)
                {
                    case CIPRemoteConstants.LsmChannelImgMode.FrameMode:
                        this.lblImgMode.Text = "frame";
                        break;
                    default:
                        this.lblImgMode.Text = "field";
                        break;
                }

                // Pause's color depends on image mode, but CheckButtonColors reads the mode from
                // the controller, not from _ImgMode.
                CheckButtonColors();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        internal Rectangle GetJogBarRectangle()
        {
            // Starts from the jog-bar bounds in this control's coordinates. If the conversion
            // below fails, those client-relative bounds are returned instead of screen bounds.
            Rectangle lJogBarRectangle = jogBar.Bounds;

            try
            {
                lJogBarRectangle = this.RectangleToScreen(jogBar.Bounds);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return lJogBarRectangle;
        }

        internal void JogBarMouseWheel(int _Delta, uint _FieldIn, uint _FieldOut)
        {
            try
            {
                // Passes the wheel delta and the field range straight to the jog bar.
                jogBar.MouseWheel(_Delta, _FieldIn, _FieldOut);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void jogBar_MouseOnTag(List<TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistTag>> _tags, Point _position, bool _MouseClick)
        {
            try
            {
                //if element isn't blank
                if (m_PlayerContainer.PlayerControler.CurrentElemPlaylistID > 0)
                {
                    // Non-empty tags mark the mouse as over a tag. An empty or null list clears
                    // the flag without hiding an open tag window.
                    if (_tags != null && _tags.Count > 0)
                    {
                        m_IsMouseOverTag = true;
                        // A plain hover does nothing until the window exists and is visible; a
                        // click opens or updates it.
                        if (_MouseClick || (m_taglistForm != null && m_taglistForm.Visible))
                        {
                            //Create a new Playlistelem
                            PlaylistCtrlPlaylistElem playlist = new PlaylistCtrlPlaylistElem();

                            playlist.ID.Value = m_PlayerContainer.PlayerControler.CurrentElemPlaylistID;
                            //load informations
                            playlist.LoadFromDBEx();

                            // The window is placed 10 px below the jog bar's top edge in screen
                            // coordinates and 10 px left of the mouse.
                            _position.Y = this.PointToScreen(jogBar.Location).Y + 10;
                            _position.X -= 10;

                            //Check if tag form as been created.
                            if (m_taglistForm == null)
                            {
                                // The window is created once, at the current position; later calls
                                // reuse it.
                                m_taglistForm = new TagList();

                                m_taglistForm.Location = _position;
                            }

                            //Call the eventHandler of the tagList.
                            // If the current eleme is different from the one shown
                            // the new item are displayed and the TagList window is move.
                            if (m_taglistForm.UpdateTagList(playlist, _tags, m_PlayerContainer.PlayerControler, true) ||
                                (m_LastLocationOfView != this.ParentForm.Location))
                            {
                                // If the content changed or the parent form moved, the new parent
                                // location is recorded and the window is moved to the mouse
                                // position.
                                m_LastLocationOfView = this.ParentForm.Location;
                                if (m_taglistForm.Location != _position)
                                {
                                    m_taglistForm.Location = _position;
                                }
                            }
                            else
                            {
                                // Otherwise the window is moved only when its position differs,
                                // and is clamped to the matrix width.
                                if (m_taglistForm.Location != _position)
                                {
                                    if (_position.X + m_taglistForm.Size.Width <= ScreenManager.ScreenManager.GetMatrixSize().Width)
                                    {
                                        m_taglistForm.Location = _position;
                                    }
                                    else
                                    {
                                        // Shifts left by the overflow plus 10. For example, with a
                                        // width of 1920, a 300-wide form and X 1700, the overflow
                                        // is 80 and the new X is 1610.
                                        m_taglistForm.Location = new Point(_position.X - 10 - (_position.X + m_taglistForm.Size.Width - ScreenManager.ScreenManager.GetMatrixSize().Width), _position.Y);
                                    }
                                }
                            }

                            // Final clamp for the other branch as well: after moving, the right
                            // edge must lie within the screen matrix width.
                            if (m_taglistForm.Location.X + m_taglistForm.Size.Width > ScreenManager.ScreenManager.GetMatrixSize().Width)
                            {
                                m_taglistForm.Location = new Point(m_taglistForm.Location.X - 10 - (m_taglistForm.Location.X + m_taglistForm.Size.Width - ScreenManager.ScreenManager.GetMatrixSize().Width), m_taglistForm.Location.Y);
                            }

                            // Shows the window through a worker thread that checks
                            // m_IsMouseOverTag again.
                            ActiveTagWindow();
                        }
                    }
                    else
                    {
                        m_IsMouseOverTag = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void jogBar_TagDoubleClick(List<TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistTag>> _tag)
        {
            try
            {
                // Jumps only when a playlist element is loaded. Only the first tag in the list is
                // used; an empty list throws, and that exception is logged.
                if (m_PlayerContainer.PlayerControler.CurrentElemPlaylistID > 0)
                {
                    //Create a new Playlistelem
                    PlaylistCtrlPlaylistElem playlist = new PlaylistCtrlPlaylistElem();

                    // The element is reloaded so that GotoTC receives fresh data for the current
                    // element, together with the tag's TcField.
                    playlist.ID.Value = m_PlayerContainer.PlayerControler.CurrentElemPlaylistID;
                    //load informations
                    playlist.LoadFromDBEx();
                    //call the goto tc public method.
                    PlaylistElemMgr.GotoTC(playlist, _tag[0].Value.TcField.Value, m_PlayerContainer.PlayerControler, true);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ActiveTagWindow()
        {
            try
            {
                // A new thread with a 10240-byte maximum stack is started on each call; it is a
                // foreground thread, since IsBackground is not set.
                Thread showTag = new Thread(DoActiveTagWindow, 10240);
                showTag.Start();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DoActiveTagWindow()
        {
            try
            {
                // The flag is read on the worker thread. If the mouse has left the tags by then,
                // the window is not shown.
                if (m_IsMouseOverTag)
                {
                    // Invoke blocks the worker until DisplayTagWindow runs on the control's
                    // thread; it throws if the handle is gone, and that exception is logged.
                    this.Invoke(new RenlaNix.CCShowDelegate.DelegateDo(DisplayTagWindow));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DisplayTagWindow()
        {
            try
            {
                // Only makes the window visible and does not move it. If UnLinkEvents has already
                // cleared m_taglistForm, the null reference is logged.
                if (!m_taglistForm.Visible)
                {
                    m_taglistForm.Visible = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Dispose

        /// <summary>Release the unmanaged resources</summary>
        /// <param name="disposing">True to release the managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // Runs on every Dispose call, whatever the value of disposing. It unsubscribes the
            // catcher and disposes the tag window before the references are dropped.
            UnLinkEvents();

            // Clearing these references makes any later callback on this control throw, and those
            // exceptions are logged.
            m_PlayerContainer = null;
            m_VdrEventCatcher = null;

            if (disposing && (components != null))
            {
                // The components container holds the three context menus created with it in
                // InitializeComponent; base.Dispose then disposes the child controls.
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
