/*
 * Shows the live state of one player channel in a WinForms user control, built from child bars for
 * channel info, time, transport, clip creation, ganged channels, clip information, metadata and a
 * playlist view. The constructor creates a CPlayerControler that gets this control as its
 * IChannelView, plus one CVdrEventCatcher that all the child bars share for their user actions.
 * The controller calls back through the IChannelView methods, and most of those just pass the data
 * on to the matching child bars. SetViewMode resizes the parent form, shows or hides panels and
 * moves the lower panels by 300 pixels depending on whether video is linked. CheckLockState then
 * cuts holes in a LockForm overlay so that only the controls the current LockType allows stay
 * usable. GetLayout and InitLayout save and restore the layout as tags, and the pairs Sleep/WakeUp
 * and DesktopSleep/DesktopWakeUp undo each other's registrations.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;

namespace ControlPanel
{
    /////////////////////////////////////////////////////////////////////////////
    /// ControlPanel :
    /// Cette consiste à afficher l'état en cours du PGM pour un LSM ou affiche 
    /// des informations sur le fichier sélectionné pour le player lo-res
    /////////////////////////////////////////////////////////////////////////////
    [System.ComponentModel.DesignerCategoryAttribute("UserControl")]
    public class ControlPanel : System.Windows.Forms.UserControl, 
        IpdInterfaces.IResettableChildForm, IpdInterfaces.IChildForm,
        PlayerControler.IChannelView, ControlPanelUtils.IPlayerContainer, 
        IpdInterfaces.IKeywordListener, 
        IpdInterfaces.IControlPanel, IpdInterfaces.IContainerForm, IMessageFilter, 
        ShuttlePro.IShuttleProCommandHandler, RemoteManager.IRemotePCommandsHandler, 
        MetadataII.IMetadataControllerProvider, IpdInterfaces.IChildDesktop, 
        RemoteBInterface.IRemoteBCommandHandler
    {
        #region Internal Members

        /// <summary>
        /// Type des logs pour la ControlPanel
        /// </summary>
        private int m_LogType = 58;

        /// <summary>
        /// Variable membre de lien du player avec le videopanel
        /// </summary>
        private bool m_KeepVideoPanel = false;

        /// <summary>
        /// Variable membre de lien du player avec le videopanel
        /// </summary>
        private bool m_VideoDisplayIsLinkedToPlayer = false;

        /// <summary>
        /// Has the same signature as an EventHandler.
        /// </summary>
        private delegate void DelegateEvents(object obj, EventArgs _args);

        /// <summary>
        /// Variable membre du Mode de la ControlPanel
        /// </summary>
        private byte m_ViewMode = 2;


        /// <summary>
        /// Variable membre pour informer de l'affichage du VideoPanel
        /// </summary>
        private bool m_VerifyVideoPanel = true;

        /// <summary>
        /// Variable membre pour informer du changement de l'onglet des ganged channel
        /// </summary>
        private bool m_VerifyGangChannel = true;

        /// <summary>
        /// Variable du lien du ChannelView au player
        /// </summary>
        private PlayerControler.CPlayerControler m_PlayerControler = null;

        /// <summary>
        /// Variable du lien du ChannelView au player
        /// </summary>
        private PlayerControler.CVdrEventCatcher m_CVdrEventCatcher = null;

        /// <summary>
        /// Lock du formulaire lorsque le player est verrouillé par un autre utilisateur
        /// </summary>
        private LorviDor.LockForm m_LockForm = null;

        /// <summary>
        /// Variable d'affichage du display lorsqu'il est à Show depuis le fichier d'init
        /// </summary>
        private bool m_ShowDisplayFromInit = false;

        /// <summary>
        /// Variable d'affichage du display lorsqu'il est à Show depuis le fichier d'init
        /// </summary>
        private bool m_ShowAudioLevelMotitoringFromInit = false;

        /// <summary>
        /// Variable si le player était lo-res lorsqu'on a mis la window to sleep
        /// </summary>
        private bool m_WasLoresPlayer = false;

        /// <summary>
        /// Variable si la vue est active ou non
        /// </summary>
        private bool m_IsActiveControl = false;

        /// <summary>
        /// ContextMenu du DataGridView
        /// </summary>
        private IpdContextMenu.AssetGridView m_GlobalContextualMenu = null;

        /// <summary>
        /// Variable du mode Clip Editor
        /// </summary>
        private bool m_ClipEditorMode = false;

        /// <summary>
        /// Container du Control Panel
        /// </summary>
        private IpdInterfaces.IContainerForm m_ContainerForm = null;

        /// <summary>
        /// ToolTip qui sert à afficher les horaires
        /// </summary>
        private ToolTip m_tooltip = new ToolTip();

        #region matrix
        /// <summary>
        /// Set by PlayerStateChanged when it sees an LSM serial or channel number different from
        /// m_oldChannel, or when the player is unlinked. It is cleared as soon as a tab has been
        /// picked automatically, so the automatic tab switch happens once per channel change.
        /// </summary>
        private bool m_ChannelChanged = false;
        /// <summary>
        /// Last channel info seen by PlayerStateChanged. It is compared only by LsmSerialNumber and
        /// ChannelNum. Unlinking sets it to null, so the next link always counts as a change.
        /// </summary>
        private PlayerControler.CChannelInfos m_oldChannel = null;
        /// <summary>
        /// Right-hand column that holds tabControl. SetViewMode shows it only in modes 4 and 5 and
        /// in clip editor mode. Its location is the start of the second rounded rectangle in the
        /// custom region and in the lock region.
        /// </summary>
        private Panel pnlInfos;

        /// <summary>
        /// Built in the constructor, not by the designer, and added to tabPageClipList. Dispose
        /// destroys it and sets it to null. Most members use it without a null check, so they must
        /// not be called after Dispose.
        /// </summary>
        private ControlPanelUtils.PlaylistView playlistView;
        #endregion
        /// <summary>
        /// Time of the last Insert key seen by ProcessCmdKey. MinValue means no Insert is pending.
        /// DoShortcut and any non-digit key in ProcessCmdKey put it back to MinValue.
        /// </summary>
        private DateTime m_lastInsertKey = DateTime.MinValue;

        /// <summary>
        /// Variable du type de lock du player
        /// </summary>
        private PlayerControler.LockType m_LockType = global::PlayerControler.LockType.Free;


        /// <summary>
        /// The playlist view built in the constructor. It is null once Dispose has run.
        /// </summary>
        public ControlPanelUtils.PlaylistView PlaylistView
        {
            get
            {
                return playlistView;
            }
        }

        /// <summary>
        /// La ControlPanel du côté player La ControlPanel du côté player
        /// </summary>
        public PlayerControler.CPlayerControler PlayerControler
        {
            get { return m_PlayerControler; }
        }

        public bool IsLinkedToPGM
        {
            // Checks for null first, so the property gives false after Dispose has cleared the
            // controller instead of throwing.
            get { return m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM; }
        }

        /// <summary>
        /// The event catcher shared by every child bar. The same instance is used for the drag
        /// handlers on this control and on the lock overlay.
        /// </summary>
        public PlayerControler.CVdrEventCatcher VdrEventCatcher
        {
            get { return m_CVdrEventCatcher; }
        }

        /// <summary>
        /// Null until ControlPanel_Load has created the menu, and null again after Dispose.
        /// </summary>
        public IpdContextMenu.AssetGridView GlobalContextualMenu
        {
            get { return m_GlobalContextualMenu; }
        }

        /// <summary>
        /// Propriété d'affichage de video
        /// </summary>
        internal bool VideoDisplayIsLinkedToPlayer
        {
            get
            {
                return m_VideoDisplayIsLinkedToPlayer;
            }
            set
            {
                try
                {
                    // The relayout runs only when the value really changes. The context menu's
                    // copy below is refreshed on every set.
                    if (m_VideoDisplayIsLinkedToPlayer != value)
                    {
                        // Sert à éviter que le delegate SetViewMode ne soit pas dejà executé par un event 
                        // video mode changed
                        m_VideoDisplayIsLinkedToPlayer = value;
                        // SetViewMode touches controls and the parent form, so when the caller is
                        // on another thread the call is posted to the thread of FormMatrix through
                        // DoBeginInvoke. Otherwise it runs directly.
                        if (RenlaNix.StaticMatrixFunction.FormMatrix.InvokeRequired)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidByte(SetViewMode), m_ViewMode);
                        }
                        else
                        {
                            SetViewMode(m_ViewMode);
                        }
                    }
                    // The menu is created in ControlPanel_Load. A set made before that throws
                    // here, and the catch below logs it.
                    m_GlobalContextualMenu.VideoDisplayIsLinkedToPlayer = m_VideoDisplayIsLinkedToPlayer;
                }
                catch (Exception _Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _Ex);
                }
            }
        }

        /// <summary>
        /// Le numéro du machine issu du dernier link LSM 
        /// </summary>
        public uint MachineID
        {
            get
            {
                try
                {
                    // Any exception, such as the one from a controller cleared by Dispose, is
                    // logged and 0 is returned.
                    return m_PlayerControler.MachineID;
                }
                catch (Exception _Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _Ex);
                }
                return 0;
            }
        }

        /// <summary>
        /// The form parent
        /// </summary>
        public System.Windows.Forms.Form FormParent
        {
            get
            {
                try
                {
                    // ParentForm is null while the control is not placed on a form, so callers
                    // must expect null.
                    return ParentForm;
                }
                catch (Exception _Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _Ex);
                }
                return null;
            }
        }

        public byte PlayerIndex
        {
            get
            {
                try
                {
                    // The controller's index is cast to a byte. 255 is returned on failure, which
                    // is the same value GetLayout treats as having no player index.
                    return (byte)m_PlayerControler.PlayerIndex;
                }
                catch (Exception _Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _Ex);
                }
                return 255;
            }
        }

        public byte PlayerNumber
        {
            get
            {
                try
                {
                    // On failure 255 is returned, as for PlayerIndex.
                    return (byte)m_PlayerControler.PlayerNumber;
                }
                catch (Exception _Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _Ex);
                }
                return 255;
            }
        }

        public int PlayerSerialNumber
        {
            get
            {
                try
                {
                    // On failure -1 is returned rather than 0, so callers can tell a failure from
                    // a real serial number.
                    return m_PlayerControler.PlayerSerialNumber;
                }
                catch (Exception _Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _Ex);
                }
                return -1;
            }
        }

        public bool ClipInformationUpdateInProgress
        {
            // The flag lives in clipCreationBar. The metadata controller handlers below set it to
            // true when the user edits values for a clip that is not a train.
            get { return clipCreationBar.ClipInformationUpdateInProgress; }
            set { clipCreationBar.ClipInformationUpdateInProgress = value; }
        }

        internal bool ClipEditorMode
        {
            get
            {
                return m_ClipEditorMode;
            }
            set
            {
                try
                {
                    // Nothing happens when the value does not change, so setting the same value
                    // twice does not reset the layout.
                    if (m_ClipEditorMode != value)
                    {
                        m_ClipEditorMode = value;
                        // Editor mode hides the five view buttons and asks for mode 4. SetViewMode
                        // then takes its editor branch instead of the per-mode switch, and
                        // CheckLockState uses its editor lock branch.
                        if (m_ClipEditorMode)
                        {
                            btnViewMode1.Visible = false;
                            btnViewMode2.Visible = false;
                            btnViewMode3.Visible = false;
                            btnViewMode4.Visible = false;
                            btnViewMode5.Visible = false;
                            SetViewMode((byte)4);
                        }
                        else
                        {
                            // Leaving editor mode shows buttons 1 to 4 again. Button 5 stays
                            // hidden here.
                            btnViewMode1.Visible = true;
                            btnViewMode2.Visible = true;
                            btnViewMode3.Visible = true;
                            btnViewMode4.Visible = true;
                            btnViewMode5.Visible = false;
                            // The mode stored before or during editor mode is asked for again.
                            SetViewMode(m_ViewMode);
                        }
                    }
                }
                catch (Exception _Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _Ex);
                }
            }
        }

        public PlayerControler.LockType LockType
        {
            get { return m_LockType; }
        }
        #endregion

        #region events and delegates
        /// <summary>
        /// Used to post parameterless calls, such as focusing a box or PerformClick, to the UI
        /// thread through DoBeginInvoke or DoInvoke.
        /// </summary>
        private delegate void DelegateVoidVoid();
        /// <summary>
        /// Used to post SetViewMode(byte) from the VideoDisplayIsLinkedToPlayer setter.
        /// </summary>
        private delegate void DelegateVoidByte(byte _ByteArg);
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ControlPanel class.
        /// </summary>
        public ControlPanel()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ControlPanel class inside a container.
        /// </summary>
        public ControlPanel(IpdInterfaces.IContainerForm _ContainerForm)
        {
            // Every step runs inside one try. A failure part way is logged and leaves the control
            // half wired, without rethrowing.
            try
            {
                // The container is optional. Without it, the lock overlay is only recomputed from
                // the other triggers.
                m_ContainerForm = _ContainerForm;
                // When the container moves or resizes, ControlPanel_Resize recomputes both lock
                // states so the overlay follows the panel. Dispose removes these two handlers.
                if (m_ContainerForm != null && m_ContainerForm is Control)
                {
                    ((Control)m_ContainerForm).Resize +=
                        new EventHandler(ControlPanel_Resize);
                    ((Control)m_ContainerForm).LocationChanged +=
                        new EventHandler(ControlPanel_Resize);
                }
                // Must run first, because every line below uses controls that the designer
                // creates.
                InitializeComponent();
                // The controller gets this control as its IChannelView and reports every player
                // change through the callback methods further down.
                m_PlayerControler = new PlayerControler.CPlayerControler(this);
                // Taken from metadataValuesPanel1, which only exists after InitializeComponent.
                m_PlayerControler.MetadataController = MetadataController;
                // One catcher wraps the controller. Each child bar gets the same instance, so
                // their user actions all go through it.
                m_CVdrEventCatcher = new PlayerControler.CVdrEventCatcher(m_PlayerControler);
                transportBar.VdrEventCatcher = m_CVdrEventCatcher;
                channelInfo.VdrEventCatcher = m_CVdrEventCatcher;
                timeInformation.VdrEventCatcher = m_CVdrEventCatcher;
                clipCreationBar.VdrEventCatcher = m_CVdrEventCatcher;
                gangedChannels.VdrEventCatcher = m_CVdrEventCatcher;
                // Mouse moves over clipInformation and over the panel go to the catcher, which can
                // start drags from there.
                clipInformation.MouseMove += new MouseEventHandler(m_CVdrEventCatcher.VDR_MouseMove);
                // DragDrop gets two handlers, the catcher here and
                // playlistView.DoDragDropControlPanel further down. They run in that order for
                // each drop.
                AllowDrop = true;
                DragOver += new DragEventHandler(m_CVdrEventCatcher.VDR_DragOver);
                DragDrop += new DragEventHandler(m_CVdrEventCatcher.VDR_DragDrop);

                MouseMove += new MouseEventHandler(m_CVdrEventCatcher.VDR_MouseMove);
                // When the video panel mode changes, m_videoPanel_VideoModeChanged updates the
                // video link flag and lays out the panels again. Dispose removes this handler
                // before it destroys the controller.
                m_PlayerControler.VideoModeChanged +=new VideoPanel.VideoPanel.HandlerVideoModeChanged(m_videoPanel_VideoModeChanged);

                #region matrix
                // The playlist view is built in code with a fixed 440 by 280 size at (0, 9).
                // SetViewMode resizes it for modes 4, 5 and editor mode.
                playlistView = new ControlPanelUtils.PlaylistView();
                playlistView.BackColor = Color.Transparent;
                playlistView.Location = new Point(0, 9);
                playlistView.Name = "playlistView";
                playlistView.Size = new Size(440, 280);
                playlistView.TabIndex = 0;
                this.tabPageClipList.Controls.Add(playlistView);
                this.DragDrop += new DragEventHandler(playlistView.DoDragDropControlPanel);
                // Runs after playlistView exists. m_GlobalContextualMenu is still null at this
                // point, which is why ChangeLanguage checks it for null.
                ChangeLanguage();
                ChangeColors();
                #endregion
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Runs when the control is loaded. The context menu and the parent form handlers need the
        /// hosting form and the designer's components container, so they are set up here and not in
        /// the constructor.
        /// </summary>
        private void ControlPanel_Load(object sender, EventArgs e)
        {

            try
            {
                // The menu works on the grid type Asset and is given the controller so its
                // commands act on the current clip.
                m_GlobalContextualMenu = new IpdContextMenu.AssetGridView(components, this,
                    m_PlayerControler, RenlaNix.CIPRemoteConstants.GridElementType.Asset);
                // Starts in control panel mode. ClipIDChanged turns this off while the current
                // element belongs to a playlist.
                m_GlobalContextualMenu.ControlPanelMode = true;
                // Gives each child bar a back reference to this control for its container calls.
                clipInformation.controlPanel = this;
                channelInfo.playerContainer = this;
                clipCreationBar.playerContainer = this;
                transportBar.playerContainer = this;
                gangedChannels.playerContainer = this;
                timeInformation.playerContainer = this;

                timeInformation.ContextMenuStrip = m_GlobalContextualMenu;
                // ParentForm must already exist at Load, because these lines would throw otherwise
                // and the catch would skip the first SetViewMode. Dispose removes these handlers.
                ParentForm.Resize += new System.EventHandler(ParentForm_Resize);
                ParentForm.RegionChanged += new System.EventHandler(ParentForm_RegionChanged);
                ParentForm.LocationChanged += new System.EventHandler(ParentForm_LocationChanged);
                // Forced because m_ViewMode already starts at 2, and a call without the force flag
                // would skip the whole layout.
                SetViewMode(2, true);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        private void ParentForm_LocationChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Each move of the parent form starts a new worker thread with a maximum stack of
                // 10240 bytes. The worker waits 50 ms and then posts playlistView.CheckLockState
                // to the UI thread.
                System.Threading.Thread _doCheckLockStateOfPlaylistView = new System.Threading.Thread(new System.Threading.ThreadStart(doCheckLockStateOfPlaylistView), 10240);
                _doCheckLockStateOfPlaylistView.Start();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }



        /// <summary>
        /// La méthode est déclchée avant que les valeurs métadonnées soient modifiées par l'utilisateur
        /// Change de couleur du label du clip information et afficher le bouton Update
        /// </summary>
        private void Controller_ValuesChanging(MetadataII.MetadataController _ucprofile)
        {
            // If CurrentAssetItem is not a train, clipCreationBar is told that clip information is
            // being edited. The three handlers below have the same body.
            try
            {
                if (!m_PlayerControler.CurrentAssetItem.IsTrain.Value)
                {
                    ClipInformationUpdateInProgress = true;
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }
        private void Controller_ValuesChangedFromUserOperation(MetadataII.MetadataController _Sender)
        {
            // Subscribed in WakeUp and removed in Sleep and Dispose. A value the user edits on a
            // clip that is not a train marks the clip information as being updated.
            try
            {
                if (!m_PlayerControler.CurrentAssetItem.IsTrain.Value)
                {
                    ClipInformationUpdateInProgress = true;
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }


        private void Controller_ProfileChangedFromUserOperation(MetadataII.MetadataController _Sender)
        {
            // Subscribed in WakeUp and removed in Sleep and Dispose. When the user picks another
            // profile, the same flag is set as for a value edit.
            try
            {
                if (!m_PlayerControler.CurrentAssetItem.IsTrain.Value)
                {
                    ClipInformationUpdateInProgress = true;
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void Controller_ProfileChanged(MetadataII.MetadataController _Sender)
        {
            // Has the same body as the handlers above, for profile changes that do not come from a
            // user operation.
            try
            {
                if (!m_PlayerControler.CurrentAssetItem.IsTrain.Value)
                {
                    ClipInformationUpdateInProgress = true;
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }
        
        /// <summary>
        /// Buttons 1 to 4 only call SetViewMode with their own number. The call is not forced, so
        /// clicking the button of the current mode does nothing.
        /// </summary>
        private void btnViewMode1_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetViewMode(1);
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void btnViewMode2_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetViewMode(2);
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void btnViewMode3_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetViewMode(3);
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void btnViewMode4_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetViewMode(4);
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void btnViewMode5_Click(object sender, System.EventArgs e)
        {
            try
            {

                // Mode 5 also starts a worker that asks playlistView to check its lock state again
                // 50 ms later, after the new layout has been applied.
                SetViewMode(5);
                System.Threading.Thread _doCheckLockStateOfPlaylistView = new System.Threading.Thread(new System.Threading.ThreadStart(doCheckLockStateOfPlaylistView), 10240);
                _doCheckLockStateOfPlaylistView.Start();
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void doCheckLockStateOfPlaylistView()
        {
            try
            {
                // The delay lets the layout or the move that is running on the UI thread finish
                // before the playlist recomputes its lock state.
                System.Threading.Thread.Sleep(50);
                // DoBeginInvoke posts the call to the UI thread. This worker returns at once and
                // does not wait for the check to run.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(playlistView.CheckLockState));
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }



        private void SetViewMode(byte _Mode)
        {
            try
            {
                // Not forced, so asking for the mode already shown does nothing.
                SetViewMode(_Mode, false);
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void SetViewMode(byte _Mode, bool _ForceChangeMode)
        {
            try
            {
                #region Mode Normal
                try
                {
                    // RepaintInProgress stays true for the whole relayout. The finally at the end
                    // sets it back to false, even when an exception is logged.
                    if (playlistView != null)
                    {
                        playlistView.RepaintInProgress = true;
                    }
                    // The body runs only for a different mode or when forced. Callers that must
                    // apply a new video state or a new title bar pass true.
                    if (_ForceChangeMode || m_ViewMode != _Mode)
                    {
                        #region Set visibilité des panels
                        // The requested mode is stored before anything else, so GetLayout and the
                        // other event handlers see the new value even if a later step throws.
                        m_ViewMode = _Mode;

                        // Mode 4 cannot be shown with linked video, so it is stored as 5. For
                        // example, clicking button 4 with video linked leaves m_ViewMode at 5 and
                        // lights button 5.
                        if (m_ViewMode == 4 && m_VideoDisplayIsLinkedToPlayer)
                        {
                            m_ViewMode = 5;
                        }
                        // Clip editor mode uses the single layout in the else branch below and
                        // ignores which mode was asked for.
                        if (!m_ClipEditorMode)
                        {
                            // Each case sets which panels are visible, the parent form size, the
                            // vertical offset of the lower panels and the button highlight.
                            switch (m_ViewMode)
                            {
                                #region VIEW 1
                                case 1:
                                    // A null region gives the parent its plain rectangular shape
                                    // again. Only modes 4 and 5 without video set a custom one.
                                    if (ParentForm != null)
                                    {
                                        ((RenlaNix.IParentForm)ParentForm).region = null;
                                    }

                                    // Modes 1 to 3 do not show the info tabs, so the controller is
                                    // told not to send clip IP info. Modes 4, 5 and editor mode
                                    // set this back to true.
                                    m_PlayerControler.NotifyClipIPInfo = false;
                                    // Mode 1 shows only the time information under the channel
                                    // info and hides the transport, clip creation and info panels.
                                    if (!pnlTimeInformation.Visible)
                                    {
                                        pnlTimeInformation.Visible = true;
                                    }
                                    if (pnlTransportFunctions.Visible)
                                    {
                                        pnlTransportFunctions.Visible = false;
                                    }
                                    if (pnlClipCreation.Visible)
                                    {
                                        pnlClipCreation.Visible = false;
                                    }
                                    if (pnlInfos.Visible)
                                    {
                                        pnlInfos.Visible = false;
                                    }

                                    // With video linked, the 300 pixel high pnlVideoDisplay sits
                                    // at Y 70 and pushes the lower panels down. The form is made
                                    // 370 by 464.
                                    if (m_VideoDisplayIsLinkedToPlayer)
                                    {
                                        if (!pnlVideoDisplay.Visible)
                                        {
                                            pnlVideoDisplay.Visible = true;
                                        }
                                        if (ParentForm != null)
                                        {
                                            ParentForm.Size = new Size(370, 464);
                                        }
                                        // Time information is at Y 370 with video and at Y 70
                                        // without it, which is the designer position minus 300.
                                        // The check stops the three panels from being moved twice.
                                        // The three panels must always move together, because only
                                        // the first one is checked.
                                        if (pnlTimeInformation.Location.Y != 370)
                                        {
                                            pnlTimeInformation.Location = new Point(pnlTimeInformation.Location.X, pnlTimeInformation.Location.Y + 300);
                                            pnlTransportFunctions.Location = new Point(pnlTransportFunctions.Location.X, pnlTransportFunctions.Location.Y + 300);
                                            pnlClipCreation.Location = new Point(pnlClipCreation.Location.X, pnlClipCreation.Location.Y + 300);
                                        }
                                    }
                                    else
                                    {
                                        // Without video, the lower panels go up by 300. For
                                        // example, from the designer layout the time panel moves
                                        // from 370 to 70, transport from 410 to 110 and clip
                                        // creation from 485 to 185.
                                        if (pnlVideoDisplay.Visible)
                                        {
                                            pnlVideoDisplay.Visible = false;
                                        }
                                        if (ParentForm != null)
                                        {
                                            ParentForm.Size = new Size(370, 135);
                                        }
                                        if (pnlTimeInformation.Location.Y != 70)
                                        {
                                            pnlTimeInformation.Location = new Point(pnlTimeInformation.Location.X, pnlTimeInformation.Location.Y - 300);
                                            pnlTransportFunctions.Location = new Point(pnlTransportFunctions.Location.X, pnlTransportFunctions.Location.Y - 300);
                                            pnlClipCreation.Location = new Point(pnlClipCreation.Location.X, pnlClipCreation.Location.Y - 300);
                                        }
                                    }
                                    // Buttons up to the current mode get the light grey gradient
                                    // from 220 to 175, and the higher ones keep DimGray to
                                    // RoyalBlue. The row of buttons works as a level gauge.
                                    btnViewMode1.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode1.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode2.ButtonColorFrom = Color.DimGray;
                                    btnViewMode2.ButtonColorTo = Color.RoyalBlue;
                                    btnViewMode3.ButtonColorFrom = Color.DimGray;
                                    btnViewMode3.ButtonColorTo = Color.RoyalBlue;
                                    btnViewMode4.ButtonColorFrom = Color.DimGray;
                                    btnViewMode4.ButtonColorTo = Color.RoyalBlue;
                                    btnViewMode5.ButtonColorFrom = Color.DimGray;
                                    btnViewMode5.ButtonColorTo = Color.RoyalBlue;
                                    break;
                                #endregion

                                #region VIEW 2
                                // Mode 2 adds the transport functions to mode 1. The form is 370
                                // by 514 with video and 370 by 204 without.
                                case 2:
                                    if (ParentForm != null)
                                    {
                                        ((RenlaNix.IParentForm)ParentForm).region = null;
                                    }

                                    m_PlayerControler.NotifyClipIPInfo = false;
                                    if (!pnlTimeInformation.Visible)
                                    {
                                        pnlTimeInformation.Visible = true;
                                    }
                                    if (!pnlTransportFunctions.Visible)
                                    {
                                        pnlTransportFunctions.Visible = true;
                                    }
                                    if (pnlClipCreation.Visible)
                                    {
                                        pnlClipCreation.Visible = false;
                                    }
                                    if (pnlInfos.Visible)
                                    {
                                        pnlInfos.Visible = false;
                                    }
                                    // The video panel and the 300 pixel move follow the same rule
                                    // as in mode 1.
                                    if (m_VideoDisplayIsLinkedToPlayer)
                                    {
                                        if (!pnlVideoDisplay.Visible)
                                        {
                                            pnlVideoDisplay.Visible = true;
                                        }
                                        if (ParentForm != null)
                                        {
                                            ParentForm.Size = new Size(370, 514);
                                        }
                                        if (pnlTimeInformation.Location.Y != 370)
                                        {
                                            pnlTimeInformation.Location = new Point(pnlTimeInformation.Location.X, pnlTimeInformation.Location.Y + 300);
                                            pnlTransportFunctions.Location = new Point(pnlTransportFunctions.Location.X, pnlTransportFunctions.Location.Y + 300);
                                            pnlClipCreation.Location = new Point(pnlClipCreation.Location.X, pnlClipCreation.Location.Y + 300);
                                        }
                                    }
                                    else
                                    {
                                        if (pnlVideoDisplay.Visible)
                                        {
                                            pnlVideoDisplay.Visible = false;
                                        }
                                        if (ParentForm != null)
                                        {
                                            ParentForm.Size = new Size(370, 204);
                                        }
                                        if (pnlTimeInformation.Location.Y != 70)
                                        {
                                            pnlTimeInformation.Location = new Point(pnlTimeInformation.Location.X, pnlTimeInformation.Location.Y - 300);
                                            pnlTransportFunctions.Location = new Point(pnlTransportFunctions.Location.X, pnlTransportFunctions.Location.Y - 300);
                                            pnlClipCreation.Location = new Point(pnlClipCreation.Location.X, pnlClipCreation.Location.Y - 300);
                                        }
                                    }
                                    // Buttons 1 and 2 are lit.
                                    btnViewMode1.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode1.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode2.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode2.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode3.ButtonColorFrom = Color.DimGray;
                                    btnViewMode3.ButtonColorTo = Color.RoyalBlue;
                                    btnViewMode4.ButtonColorFrom = Color.DimGray;
                                    btnViewMode4.ButtonColorTo = Color.RoyalBlue;
                                    btnViewMode5.ButtonColorFrom = Color.DimGray;
                                    btnViewMode5.ButtonColorTo = Color.RoyalBlue;
                                    break;

                                #endregion

                                #region VIEW 3
                                // Mode 3 shows time, transport and clip creation. The form is 370
                                // by 655 with video and 370 by 355 without.
                                case 3:
                                    if (ParentForm != null)
                                    {
                                        ((RenlaNix.IParentForm)ParentForm).region = null;
                                    }

                                    m_PlayerControler.NotifyClipIPInfo = false;
                                    if (!pnlTimeInformation.Visible)
                                    {
                                        pnlTimeInformation.Visible = true;
                                    }
                                    if (!pnlTransportFunctions.Visible)
                                    {
                                        pnlTransportFunctions.Visible = true;
                                    }
                                    if (!pnlClipCreation.Visible)
                                    {
                                        pnlClipCreation.Visible = true;
                                    }
                                    if (pnlInfos.Visible)
                                    {
                                        pnlInfos.Visible = false;
                                    }
                                    if (m_VideoDisplayIsLinkedToPlayer)
                                    {
                                        if (!pnlVideoDisplay.Visible)
                                        {
                                            pnlVideoDisplay.Visible = true;
                                        }
                                        if (ParentForm != null)
                                        {
                                            ParentForm.Size = new Size(370, 655);
                                        }
                                        if (pnlTimeInformation.Location.Y != 370)
                                        {
                                            pnlTimeInformation.Location = new Point(pnlTimeInformation.Location.X, pnlTimeInformation.Location.Y + 300);
                                            pnlTransportFunctions.Location = new Point(pnlTransportFunctions.Location.X, pnlTransportFunctions.Location.Y + 300);
                                            pnlClipCreation.Location = new Point(pnlClipCreation.Location.X, pnlClipCreation.Location.Y + 300);
                                        }
                                    }
                                    else
                                    {
                                        if (pnlVideoDisplay.Visible)
                                        {
                                            pnlVideoDisplay.Visible = false;
                                        }
                                        if (ParentForm != null)
                                        {
                                            ParentForm.Size = new Size(370, 355);
                                        }
                                        if (pnlTimeInformation.Location.Y != 70)
                                        {
                                            pnlTimeInformation.Location = new Point(pnlTimeInformation.Location.X, pnlTimeInformation.Location.Y - 300);
                                            pnlTransportFunctions.Location = new Point(pnlTransportFunctions.Location.X, pnlTransportFunctions.Location.Y - 300);
                                            pnlClipCreation.Location = new Point(pnlClipCreation.Location.X, pnlClipCreation.Location.Y - 300);
                                        }
                                    }
                                    // Buttons 1 to 3 are lit.
                                    btnViewMode1.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode1.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode2.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode2.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode3.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode3.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode4.ButtonColorFrom = Color.DimGray;
                                    btnViewMode4.ButtonColorTo = Color.RoyalBlue;
                                    btnViewMode5.ButtonColorFrom = Color.DimGray;
                                    btnViewMode5.ButtonColorTo = Color.RoyalBlue;
                                    break;
                                #endregion

                                #region VIEW 4
                                // Mode 4 adds the info tabs on the right and makes the form 845 by
                                // 360.
                                case 4:
                                    // The info tabs are visible, so the controller is asked again
                                    // to send clip IP info.
                                    m_PlayerControler.NotifyClipIPInfo = true;
                                    if(ParentForm != null)
                                    {
                                        // With a 360 high form the playlist is 470 by 310, its
                                        // grid is 180 high, the tab page is 480 wide, pnlInfos is
                                        // 333 high and tabControl is 331 high. The sizes are set
                                        // only when a parent form exists.
                                        ParentForm.Size = new Size(845, 360);
                                        playlistView.Width = 470;
                                        playlistView.Height = ParentForm.Height - 50;
                                        playlistView.GridInstance.Height = 180;
                                        tabPageClipList.Width = playlistView.Width + 10;
                                        pnlInfos.Height = ParentForm.Height - 27;
                                        tabControl.Height = ParentForm.Height - 29;
                                    }
                                    
                                    // All four panels are made visible in this mode.
                                    if (!pnlTimeInformation.Visible)
                                    {
                                        pnlTimeInformation.Visible = true;
                                    }
                                    if (!pnlTransportFunctions.Visible)
                                    {
                                        pnlTransportFunctions.Visible = true;
                                    }
                                    if (!pnlClipCreation.Visible)
                                    {
                                        pnlClipCreation.Visible = true;
                                    }
                                    if (!pnlInfos.Visible)
                                    {
                                        pnlInfos.Visible = true;
                                    }
                                    // With video, the lower panels go down and the region is
                                    // cleared. In practice this path only runs when video became
                                    // linked after mode 4 was stored, because mode 4 with video is
                                    // stored as 5.
                                    if (m_VideoDisplayIsLinkedToPlayer)
                                    {
                                        if (!pnlVideoDisplay.Visible)
                                        {
                                            pnlVideoDisplay.Visible = true;
                                        }
                                        if (pnlTimeInformation.Location.Y != 370)
                                        {
                                            pnlTimeInformation.Location = new Point(pnlTimeInformation.Location.X, pnlTimeInformation.Location.Y + 300);
                                            pnlTransportFunctions.Location = new Point(pnlTransportFunctions.Location.X, pnlTransportFunctions.Location.Y + 300);
                                            pnlClipCreation.Location = new Point(pnlClipCreation.Location.X, pnlClipCreation.Location.Y + 300);
                                        }
                                        ((RenlaNix.IParentForm)ParentForm).region = null;
                                    }
                                    else
                                    {
                                        // Without video, the form gets a custom region made of two
                                        // rounded rectangles. One covers the left column of panels
                                        // and one covers the info column.
                                        if (pnlVideoDisplay.Visible)
                                        {
                                            pnlVideoDisplay.Visible = false;
                                        }
                                        if (pnlTimeInformation.Location.Y != 70)
                                        {
                                            pnlTimeInformation.Location = new Point(pnlTimeInformation.Location.X,
                                                pnlTimeInformation.Location.Y - 300);
                                            pnlTransportFunctions.Location = new Point(pnlTransportFunctions.Location.X,
                                                pnlTransportFunctions.Location.Y - 300);
                                            pnlClipCreation.Location = new Point(pnlClipCreation.Location.X, 
                                                pnlClipCreation.Location.Y - 300);
                                        }
                                        System.Drawing.Drawing2D.GraphicsPath _graphicsPath;
                                        // The form's own location turned into its client
                                        // coordinates is used as the top left corner of the first
                                        // rectangle.
                                        Point _ParentFormLocation = ParentForm.PointToClient(ParentForm.Location);
                                        Point _OffSetControlPanel = pnlInfos.Location;

                                        // With a visible title bar, 20 pixels are added to the
                                        // left rectangle's height. Without one, both rectangles
                                        // move down 17 pixels and only 3 are added.
                                        int _HeightValue = 20;
                                        if (!((RenlaNix.IParentForm)ParentForm).IsTitleBarVisible)
                                        {
                                            _ParentFormLocation.Y = _ParentFormLocation.Y + 17;
                                            _OffSetControlPanel.Y = _OffSetControlPanel.Y + 17;
                                            _HeightValue = 3;
                                        }
                                        // The left rectangle is as wide as the form and reaches
                                        // the bottom of pnlClipCreation plus the extra height plus
                                        // 3. For example, with clip creation at Y 185 and 153
                                        // high, and a title bar, the height is 20 + 338 + 3 = 361.
                                        // The corner radius is 5.
                                        _graphicsPath = new LorviDor.RoundedRectangle(
                                            _ParentFormLocation
                                            ,
                                            new Size(ParentForm.Width,
                                            _HeightValue + new Point(0, pnlClipCreation.Location.Y + pnlClipCreation.Height).Y + 3),
                                            LorviDor.RoundedCorner.All,
                                            5
                                            ).ToGraphicsPath();
                                        // The right rectangle starts 2 pixels to the right of
                                        // pnlInfos, runs to the form's right edge, is the form
                                        // height minus 10 high and also has radius 5.
                                        _graphicsPath.AddPath(new LorviDor.RoundedRectangle(
                                            new Point(_OffSetControlPanel.X + 2, _OffSetControlPanel.Y),
                                            new Size(new Point(this.ParentForm.Width - _OffSetControlPanel.X, 0).X,
                                            this.ParentForm.Height - 10),
                                            LorviDor.RoundedCorner.All,
                                            5
                                            ).ToGraphicsPath(), true);
                                        // Winding fill makes the two overlapping shapes fill as
                                        // their union. The result becomes the form's region.
                                        _graphicsPath.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
                                        ((RenlaNix.IParentForm)ParentForm).region = new Region(_graphicsPath);
                                    }
                                    // Buttons 1 to 4 are lit.
                                    btnViewMode1.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode1.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode2.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode2.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode3.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode3.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode4.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode4.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode5.ButtonColorFrom = Color.DimGray;
                                    btnViewMode5.ButtonColorTo = Color.RoyalBlue;
                                    break;

                                #endregion

                                #region VIEW 5
                                // Mode 5 is the tall layout with the info tabs, and also the mode
                                // used for 4 with video. The form is 845 by 665.
                                case 5:
                                    m_PlayerControler.NotifyClipIPInfo = true;
                                    if (ParentForm != null)
                                    {
                                        // For a 665 high form the playlist is 615 high, its grid
                                        // is 486, pnlInfos is 635 and tabControl is 633, which is
                                        // pnlInfos minus 2.
                                        ParentForm.Size = new Size(845, 665);
                                        playlistView.Width = 470;
                                        playlistView.Height = ParentForm.Height - 50;
                                        playlistView.GridInstance.Height = 486;
                                        tabPageClipList.Width = playlistView.Width + 10;
                                        pnlInfos.Height = ParentForm.Height - 30;
                                        tabControl.Height = pnlInfos.Height - 2;
                                    }
                                    if (!pnlTimeInformation.Visible)
                                    {
                                        pnlTimeInformation.Visible = true;
                                    }
                                    if (!pnlTransportFunctions.Visible)
                                    {
                                        pnlTransportFunctions.Visible = true;
                                    }
                                    if (!pnlClipCreation.Visible)
                                    {
                                        pnlClipCreation.Visible = true;
                                    }
                                    if (!pnlInfos.Visible)
                                    {
                                        pnlInfos.Visible = true;
                                    }
                                    // The video and region rules are the same as in mode 4.
                                    if (m_VideoDisplayIsLinkedToPlayer)
                                    {
                                        if (!pnlVideoDisplay.Visible)
                                        {
                                            pnlVideoDisplay.Visible = true;
                                        }
                                        if (pnlTimeInformation.Location.Y != 370)
                                        {
                                            pnlTimeInformation.Location = new Point(pnlTimeInformation.Location.X, pnlTimeInformation.Location.Y + 300);
                                            pnlTransportFunctions.Location = new Point(pnlTransportFunctions.Location.X, pnlTransportFunctions.Location.Y + 300);
                                            pnlClipCreation.Location = new Point(pnlClipCreation.Location.X, pnlClipCreation.Location.Y + 300);
                                        }
                                        ((RenlaNix.IParentForm)ParentForm).region = null;
                                    }
                                    else
                                    {
                                        if (pnlVideoDisplay.Visible)
                                        {
                                            pnlVideoDisplay.Visible = false;
                                        }
                                        if (pnlTimeInformation.Location.Y != 70)
                                        {
                                            pnlTimeInformation.Location = new Point(pnlTimeInformation.Location.X, 
                                                pnlTimeInformation.Location.Y - 300);
                                            pnlTransportFunctions.Location = new Point(pnlTransportFunctions.Location.X, 
                                                pnlTransportFunctions.Location.Y - 300);
                                            pnlClipCreation.Location = new Point(pnlClipCreation.Location.X, 
                                                pnlClipCreation.Location.Y - 300);
                                        }

                                        // Builds the same two-rectangle region as mode 4, using
                                        // the heights of the tall layout.
                                        System.Drawing.Drawing2D.GraphicsPath _graphicsPath;
                                        Point _ParentFormLocation = ParentForm.PointToClient(ParentForm.Location);
                                        Point _OffSetControlPanel = pnlInfos.Location;

                                        int _HeightValue = 20;
                                        if (!((RenlaNix.IParentForm)ParentForm).IsTitleBarVisible)
                                        {
                                            _ParentFormLocation.Y = _ParentFormLocation.Y + 17;
                                            _OffSetControlPanel.Y = _OffSetControlPanel.Y + 17;
                                            _HeightValue = 3;
                                        }
                                        _graphicsPath = new LorviDor.RoundedRectangle(
                                            _ParentFormLocation
                                            ,
                                            new Size(ParentForm.Width,
                                            _HeightValue + new Point(0, pnlClipCreation.Location.Y + pnlClipCreation.Height).Y + 3),
                                            LorviDor.RoundedCorner.All,
                                            5
                                            ).ToGraphicsPath();
                                        _graphicsPath.AddPath(new LorviDor.RoundedRectangle(
                                            new Point(_OffSetControlPanel.X + 2, _OffSetControlPanel.Y),
                                            new Size(new Point(this.ParentForm.Width - _OffSetControlPanel.X, 0).X,
                                            this.ParentForm.Height - 10),
                                            LorviDor.RoundedCorner.All,
                                            5
                                            ).ToGraphicsPath(), true);
                                        _graphicsPath.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
                                        ((RenlaNix.IParentForm)ParentForm).region = new Region(_graphicsPath);
                                    }


                                    // All five buttons are lit.
                                    btnViewMode1.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode1.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode2.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode2.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode3.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode3.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode4.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode4.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    btnViewMode5.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                                    btnViewMode5.ButtonColorTo = Color.FromArgb(175, 175, 175);
                                    break;
                                #endregion
                            }
                        }
                        else
                        {
                            // In editor mode the panels are not shown or hidden one by one and the
                            // form is not resized. The video move still applies, and the info
                            // column is sized for the clip list.
                            m_PlayerControler.NotifyClipIPInfo = true;
                            if (m_VideoDisplayIsLinkedToPlayer)
                            {
                                if (!pnlVideoDisplay.Visible)
                                {
                                    pnlVideoDisplay.Visible = true;
                                }
                                if (pnlTimeInformation.Location.Y != 370)
                                {
                                    pnlTimeInformation.Location = new Point(pnlTimeInformation.Location.X,
                                        pnlTimeInformation.Location.Y + 300);
                                    pnlTransportFunctions.Location = new Point(pnlTransportFunctions.Location.X,
                                        pnlTransportFunctions.Location.Y + 300);
                                    pnlClipCreation.Location = new Point(pnlClipCreation.Location.X,
                                        pnlClipCreation.Location.Y + 300);
                                }
                            }
                            else
                            {
                                if (pnlVideoDisplay.Visible)
                                {
                                    pnlVideoDisplay.Visible = false;
                                }
                                if (pnlTimeInformation.Location.Y != 70)
                                {
                                    pnlTimeInformation.Location = new Point(pnlTimeInformation.Location.X,
                                        pnlTimeInformation.Location.Y - 300);
                                    pnlTransportFunctions.Location = new Point(pnlTransportFunctions.Location.X,
                                        pnlTransportFunctions.Location.Y - 300);
                                    pnlClipCreation.Location = new Point(pnlClipCreation.Location.X,
                                        pnlClipCreation.Location.Y - 300);
                                }
                            }

                            // The playlist is 470 wide, 60 less than the form in height, and its
                            // grid is 480 high. The tab page and pnlInfos are 480 wide, and the
                            // control itself is 840 wide.
                            playlistView.Width = 470;
                            if (ParentForm != null)
                            {
                                playlistView.Height = ParentForm.Height - 60;
                            }
                            playlistView.GridInstance.Height = 480;
                            tabControl.Width = playlistView.Width;
                            tabPageClipList.Width = playlistView.Width + 10;
                            pnlInfos.Width = playlistView.Width + 10;

                            // pnlInfos is made 10 pixels taller than tabControl, whose height this
                            // branch leaves unchanged.
                            pnlInfos.Height = tabControl.Height + 10;
                            Width = 840;
                        }
                        #endregion
                        #region Set region des controles lockés
                        // The parent's VerifyLayout is skipped only when the form sits exactly at
                        // (4000, 4000).
                        if (ParentForm != null && ParentForm.Location != new Point(4000, 4000))
                        {
                            ((RenlaNix.IParentForm)ParentForm).VerifyLayout();
                        }
                        #endregion
                        // Panels have moved or changed visibility, so both lock overlays are
                        // recomputed from the new positions.
                        CheckLockState();
                        //ChecklockState de PlaylistView
                        playlistView.CheckLockState();
                    }
                }
                catch (Exception _Ex)
                {
                    // Failures in the layout are logged here. The outer try only has the finally
                    // that resets RepaintInProgress.
                    Log.CLog.Log.AddException(m_LogType, _Ex);
                }
                #endregion
            }
            finally
            {
                if (playlistView != null)
                {
                    playlistView.RepaintInProgress = false;
                }
            }
        }

        public void Activate()
        {
            try
            {
                // Marks this panel as the active view. IsActivated reports this flag, and
                // DeActivate clears it.
                m_IsActiveControl = true;
                if (MetadataController != null)
                {
                    // Makes this panel's metadata controller the current one, so metadata actions
                    // that go through the shared controller act on this panel.
                    MetadataController.SetAsCurrentController();
                }
                playlistView.m_IsActiveControl = true;
                // Activates clipInformation and moves the focus to the channel info panel.
                clipInformation.Activate();
                pnlChannelInfo.Focus();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void AutoConnect()
        {
        }


        /////////////////////////////////////////////////////////////////////////////////////
        /// ChangeColors
        /// Mettre à jour les couleurs de tous les objets de la ControlPanel
        /////////////////////////////////////////////////////////////////////////////////////
        public void ChangeColors()
        {
            try
            {
                // Applies the colour scheme to this control's whole tree, then reinitialises
                // channelInfo with true.
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
                channelInfo.Reinit(true);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /////////////////////////////////////////////////////////////////////////////
        /// ChangeLanguage : 
        /// Cette méthode est appelée à chaque fois qu l’application change de langue. 
        /// Elle permet d’appliquer traduire les textes et/ou les tooltips selon la langue choisie.
        /////////////////////////////////////////////////////////////////////////////
        public void ChangeLanguage()
        {
            try
            {
                #region matrix
                // Tab titles and tooltips come from the resource manager. Only buttons 1 to 4 get
                // the tooltip.
                tabPageClipInfo.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPINFO");
                tabPageGangedChannels.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_GANGEDCHAN");
                tabPageMetadata.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_METADATA");
                tabPageClipList.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPLIST");
                m_tooltip.SetToolTip(this.btnViewMode1,
                JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CHANGEPANELDISPLAY"));
                m_tooltip.SetToolTip(this.btnViewMode2,
                JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CHANGEPANELDISPLAY"));
                m_tooltip.SetToolTip(this.btnViewMode3,
                JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CHANGEPANELDISPLAY"));
                m_tooltip.SetToolTip(this.btnViewMode4,
                JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CHANGEPANELDISPLAY"));
                // Each child bar then translates its own texts.
                clipInformation.ChangeLanguage();
                clipCreationBar.ChangeLanguage();
                transportBar.ChangeLanguage();
                gangedChannels.ChangeLanguage();
                // timeInformation and the context menu are checked for null because the
                // constructor calls this method before Load has created the menu.
                if (timeInformation != null)
                {
                    timeInformation.ChangeLanguage();
                }
                if (m_GlobalContextualMenu != null)
                {
                    ((IpdContextMenu.ContextMenuBase)m_GlobalContextualMenu).ChangeLanguage();
                }
                // The window caption is set only when the panel is not inside a container known to
                // the component manager and has a parent form. Editor mode uses its own caption.
                if (ComponentManager.CComponentManager.componentManager.GetParentContainer(this) == null && ParentForm != null)
                {
                    if (!m_ClipEditorMode)
                    {
                        ((RenlaNix.IParentForm)ParentForm).SetParentLabel(this,
                                JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CAPTION"));
                    }
                    else
                    {
                        ((RenlaNix.IParentForm)ParentForm).SetParentLabel(this,
                                JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPEDITOR_CAPTION"));
                    }
                }
                #endregion
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void Close()
        {
        }



        public void DeActivate()
        {
            try
            {
                m_IsActiveControl = false;
                playlistView.m_IsActiveControl = false;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        //traitement des raccourcis servant à la couche
        //du côté IP
        public void DoShortcut(Shortcut.CShortcutList.CONST _Command)
        {
            try
            {
                // Any shortcut cancels a pending Insert, so a digit that comes later cannot send a
                // macro.
                m_lastInsertKey = DateTime.MinValue;
                // playlistView is first given a command built from int.MinValue. This happens
                // before the activation check, so it runs for every shortcut.
                playlistView.DoShortcut((Shortcut.CShortcutList.CONST)int.MinValue);
                // When shortcuts are turned off, nothing else is done.
                if (!RenlaNix.StaticMatrixFunction.matrix.IsShortcutActivated())
                {
                    return;
                }
                // Most commands need LockType Locker. Remove, sync, gang all and ungang also
                // accept PartialLock. The view mode shortcuts are not checked at all.
                switch (_Command)
                {
                    case Shortcut.CShortcutList.CONST.SHORT_CLIPLIST_REMOVE:
                        // The remove shortcut opens the transport bar's context menu and does not
                        // delete anything itself.
                        if (m_LockType == global::PlayerControler.LockType.Locker || m_LockType == global::PlayerControler.LockType.PartialLock)
                        {
                            transportBar.openContextMenu();
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_DURATIONCUEIN:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            // Focusing an edit box is posted to the UI thread through
                            // DoBeginInvoke, so the shortcut returns before the box has the focus.
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(timeInformation.ActivateRemainingTimeBox));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_TIMECODECUEIN:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(timeInformation.ActivateTimeCodeBox));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_SYNC:
                        if (m_LockType == global::PlayerControler.LockType.Locker || m_LockType == global::PlayerControler.LockType.PartialLock)
                        {
                            // Calls the catcher's sync click handler directly, with null sender
                            // and null arguments.
                            m_CVdrEventCatcher.btnSync_Click(null, null);
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_UPDATE_METADATA:
                        // Besides Locker, the update button of clipCreationBar must be enabled.
                        if (m_LockType == global::PlayerControler.LockType.Locker && clipCreationBar.btnUpdateEnabled)
                        {
                            m_CVdrEventCatcher.Update_Click(null, null);
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CLIPNAME:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(channelInfo.ActivateName));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_DURATIONFAIL:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(channelInfo.ActivateLsmID));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_BORNEIN:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(clipCreationBar.ActivateTCInBox));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_BORNEOUT:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(clipCreationBar.ActivateTCOutBox));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_GANGALL:
                        if (m_LockType == global::PlayerControler.LockType.Locker || m_LockType == global::PlayerControler.LockType.PartialLock)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(gangedChannels.GangAll));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_UNGANG:
                        if (m_LockType == global::PlayerControler.LockType.Locker || m_LockType == global::PlayerControler.LockType.PartialLock)
                        {
                            // Ungangs through the controller with null and two false flags.
                            m_PlayerControler.GangUnGang(null, false, false);
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_RB_BINPROGRAM_BIN:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            // The bin, fill, key and level shortcuts post a PerformClick of the
                            // matching clipInformation button, so they go through the button's own
                            // click logic.
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(clipInformation.btnClipNormal.PerformClick));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_RB_BINPROGRAM_FILL:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(clipInformation.btnClipFill.PerformClick));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_RB_BINPROGRAM_KEY:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(clipInformation.btnClipKey.PerformClick));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_TAG_AIRPROGRAM_LEVEL0:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(clipInformation.btnLevel0.PerformClick));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_TAG_AIRPROGRAM_LEVEL1:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(clipInformation.btnLevel1.PerformClick));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_TAG_AIRPROGRAM_LEVEL2:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(clipInformation.btnLevel2.PerformClick));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_TAG_PROGRAM_LEVEL3:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(clipInformation.btnLevel3.PerformClick));
                        }
                        break;

                    case Shortcut.CShortcutList.CONST.SHORT_CP_BIN_COPYTODEFAULTBIN:
                        // Runs only when the user has a default bin. The current asset item's ID
                        // is inserted into that bin.
                        if (m_LockType == global::PlayerControler.LockType.Locker &&
                            UserManager.CUserManager.UserManager.DefaultBin != null)
                        {
                            BinManager.BinManager.Instance.InsertAssetItemInBin(
                                (int)UserManager.CUserManager.UserManager.DefaultBin.ID,
                                new int[] { m_PlayerControler.CurrentAssetItem.ID.Value });
                        }
                        break;

                    case Shortcut.CShortcutList.CONST.SHORT_CP_COPYCLIP_TO_IPPLAYLIST:
                        // Needs Locker, a default playlist and an enabled append button. The
                        // current asset item is appended to the default playlist.
                        if (m_LockType == global::PlayerControler.LockType.Locker && UserManager.CUserManager.UserManager.DefaultPlayList != null
                            && clipCreationBar.btnAppendClipEnabled)
                        {
                            m_PlayerControler.AppendClipToPlaylist((int)UserManager.CUserManager.UserManager.DefaultPlayList.ID,
                                m_PlayerControler.CurrentAssetItem.ID.Value);
                        }
                        break;

                    case Shortcut.CShortcutList.CONST.SHORT_CP_ASSET_COPYTOARCHIVE:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            // Archives the current asset item through the file manager's default
                            // archive.
                            XFileManager.CXFileManager.XFileManager.ArchiveDefault(true,
                                new int[] { m_PlayerControler.CurrentAssetItem.ID.Value });
                        }
                        break;

                    case Shortcut.CShortcutList.CONST.SHORT_CP_GRAB:
                        if (m_LockType == global::PlayerControler.LockType.Locker)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(clipInformation.btnGrab.PerformClick));
                        }
                        break;

                    // The view shortcuts click the matching button, so they run the same handlers
                    // as a mouse click, including the delayed playlist check of mode 5.
                    case Shortcut.CShortcutList.CONST.SHORT_VIEWMODE_NORMAL:
                        RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(btnViewMode1.PerformClick));
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_VIEWMODE_FULL:
                        RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(btnViewMode2.PerformClick));
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_VIEWMODE_COMPLETE:
                        RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(btnViewMode3.PerformClick));
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_VIEWMODE_AIROPEN:
                        RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(btnViewMode4.PerformClick));
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_VIEWMODE_AIROPEN_VIDEO:
                        RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(btnViewMode5.PerformClick));
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_CRASH_FORWARD:
                        // Crash forward clicks the recue button when it is enabled. Under
                        // PartialLockWithAddClip it first enables the button and then clicks it.
                        if (playlistView.btnRecueInstance.Enabled)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(playlistView.btnRecueInstance.PerformClick));
                        }
                        else if (m_LockType == global::PlayerControler.LockType.PartialLockWithAddClip)
                        {
                            playlistView.btnRecueInstance.Enabled = true;
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(playlistView.btnRecueInstance.PerformClick));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_CRASH_STOP:
                        if (playlistView.btnSkipInstance.Enabled)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(playlistView.btnSkipInstance.PerformClick));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_CP_CRASH_NEXT:
                        if (playlistView.btnNextInstance.Enabled)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(playlistView.btnNextInstance.PerformClick));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_GRABTODEFAULTFILE:
                        // The grab shortcuts work only when the transport bar shows an enabled
                        // grab-to-file button. They use DoInvoke rather than DoBeginInvoke.
                        if (transportBar.btnGrabToFileInstance.Visible && transportBar.btnGrabToFileInstance.Enabled)
                        {
                            RenlaNix.StaticMatrixFunction.DoInvoke(new DelegateVoidVoid(m_PlayerControler.GrabInDefaultPath));
                        }
                        break;
                    case Shortcut.CShortcutList.CONST.SHORT_GRABTOSPECIFICFILE:
                        if (transportBar.btnGrabToFileInstance.Visible && transportBar.btnGrabToFileInstance.Enabled)
                        {
                            RenlaNix.StaticMatrixFunction.DoInvoke(new DelegateVoidVoid(m_PlayerControler.GrabwithSpecificFile));
                        }
                        break;
                    // Playlist navigation and help shortcuts go to playlistView unchanged.
                    case Shortcut.CShortcutList.CONST.SHORT_CP_CHGPLAYLIST_LAST:
                    case Shortcut.CShortcutList.CONST.SHORT_CP_CHGPLAYLIST_FIRST:
                    case Shortcut.CShortcutList.CONST.SHORT_CP_CHGPLAYLIST_PREVIOUS:
                    case Shortcut.CShortcutList.CONST.SHORT_CP_CHGPLAYLIST_NEXT:
                    case Shortcut.CShortcutList.CONST.SHORT_CP_CHGPLAYLIST_CTRLPLIST:
                    case Shortcut.CShortcutList.CONST.SHORT_CP_AIRCROSHELP:

                        playlistView.DoShortcut(_Command);
                        break;
                    // Any other command is logged as an error and does nothing else.
                    default:
                        Log.CLog.Log.AddError(m_LogType, string.Format("Shortcut {0} is currently not handled by control {1}", _Command, this));
                        break;
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public bool IsActivated
        {
            get 
            {
                return m_IsActiveControl;
            }
        }

        public void Leave(Control _newFocus)
        {
        }
        /// <summary>
        /// Récupérer le Layout du module correspondant depuis la base de données
        /// </summary>
        /// <returns></returns>
        public IpdDataObject.LayOutForm GetLayout()
        {
            try
            {
                // The type marks the layout as a control panel view. Each setting follows as one
                // tag, and InitLayout reads the same tag types back.
                IpdDataObject.LayOutForm _LayOutForm = new IpdDataObject.LayOutForm();
                _LayOutForm.Type.Value = (byte)IpdDataObject.LayOutForm.LayOutFormType.VIEW_CONTROLPANEL;

                // A workstation channel is saved as a fixed marker string. A channel linked to PGM
                // is saved as a machine serial plus a player index.
                if (m_PlayerControler.IsWorkstationChannel)
                {
                    _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID, (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDWORKSTATION_CHANNEL, "#workstation_channel#"));
                }
                else if (m_PlayerControler.IsLinkedToPGM)
                {
                    _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID,
                        (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDLSM_SERIALNUMBER,
                        m_PlayerControler.MachineID.ToString()));
                    // The saved index is 1-based, so index 0 becomes "1". 255 is saved unchanged,
                    // and when paired with a serial of UInt32.MaxValue, InitLayout reads this pair
                    // as lo-res.
                    if (m_PlayerControler.PlayerIndex != 255)
                    {
                        _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID,
                            (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDTC_PRIMARY, 
                            (m_PlayerControler.PlayerIndex + 1).ToString()));
                    }
                    else
                    {
                        _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID,
                            (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDTC_PRIMARY,
                            m_PlayerControler.PlayerIndex.ToString()));
                    }
                }
                // The stored view mode is saved, so a mode 4 that became 5 because of video is
                // saved as 5.
                _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID, (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDW, m_ViewMode.ToString()));
                // Only for channels
                if (tabControl.SelectedTab == tabPageClipInfo)
                {
                    // The selected tab is saved as a code: clip info 1, metadata 2, ganged
                    // channels 3, and clip list or any other tab 4.
                    _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID,
                        (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGCLIPINFO,
                        1.ToString()));
                }
                else if (tabControl.SelectedTab == tabPageMetadata)
                {
                    _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID,
                        (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGCLIPINFO,
                        2.ToString()));
                }
                else if (tabControl.SelectedTab == tabPageGangedChannels)
                {
                    _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID,
                        (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGCLIPINFO,
                        3.ToString()));
                }
                else
                {
                    _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID,
                        (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGCLIPINFO,
                        4.ToString()));
                }
                // Booleans are saved with ToString, as "True" or "False", which is what
                // bool.TryParse in InitLayout accepts.
                _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID,
                    (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGVIDEOON,
                    m_VideoDisplayIsLinkedToPlayer.ToString()));

                _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID,
                    (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGAUDIOMONITORINGON,
                    m_PlayerControler.AudioLevelMonitoring.ToString()));

                // The display modes of the three timecode boxes are saved as integer strings.
                _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID,
                    (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGTCDISPLAYTYPETIMECODEBOX,
                    ((int)timeInformation.tcTimeCode.DisplayMode).ToString()));
                _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID,
                    (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGTCDISPLAYTYPEBORNEBOX,
                    ((int)clipCreationBar.TCInBox.DisplayMode).ToString()));
                _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID,
                    (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGTCDISPLAYTYPETIMECODEBORNEOUTBOX,
                    ((int)clipCreationBar.TCOutBox.DisplayMode).ToString()));

                //
                // QueryControl Interface Start

                // Get the ClipList Datagrid as datagrid :
                DataGridView _DG = playlistView.GridInstance;

                // Add the ClipList Layout
                String _GridClipListLayout = "";
                // Goes through each display position in turn and looks for the column showing
                // there, so the list ends up in display order. A position that no column has is
                // skipped.
                List<DataGridViewColumn> _ColumnList = new List<DataGridViewColumn>();
                for (Int32 _Index = 0; _Index < _DG.Columns.Count; _Index++)
                {
                    for (Int32 _indexColumn = 0; _indexColumn < _DG.Columns.Count; _indexColumn++)
                    {
                        if (_DG.Columns[_indexColumn].DisplayIndex == _Index)
                        {
                            _ColumnList.Add(_DG.Columns[_indexColumn]);
                            break;
                        }
                    }
                }
                foreach (DataGridViewColumn _Column in _ColumnList)
                {
                    // Each column becomes "Name|Visible|Width", joined by "||". For example, two
                    // columns give "Clip|True|120||Dur|False|80". With no columns the string stays
                    // empty.
                    if (_GridClipListLayout != "")
                    {
                        _GridClipListLayout = _GridClipListLayout + "||";
                    }
                    _GridClipListLayout = _GridClipListLayout + _Column.Name + "|" +
                        _Column.Visible.ToString() + "|" +
                        _Column.Width.ToString();
                }
                // The string is saved even when empty. InitLayout ignores an empty one and then
                // reads the grid layout from the database.
                _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID, (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGCLIPLISTLAYOUT, _GridClipListLayout));

                // Add the ClipList ID
                if (playlistView.getCurrentPlaylistID() != 0)
                {
                    // The playlist ID is saved only when it is not 0.
                    _LayOutForm.Tag.Add(new IpdDataObject.LayOutTag(_LayOutForm.ID, (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGCLIPLISTID, playlistView.getCurrentPlaylistID().ToString()));
                }
                // QueryControl Interface Stop

                return _LayOutForm;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            // On failure a layout with no tags is returned, and InitLayout treats that as a layout
            // with no saved settings.
            return new IpdDataObject.LayOutForm();
        }

        /// <summary>
        /// Initialiser le Layout récupéré depuis la base de données
        /// </summary>
        /// <param name="_layOutForm"></param>
        public void InitLayout(IpdDataObject.LayOutForm _layOutForm)
        {
            // Declared outside the try so the finally can release the database object even after
            // an exception.
            CIpRemoteDb.CIpRemoteDb _Db = null;
            try
            {
                // Defaults used for tags that are missing: no link, view mode 2, tab 1 and no
                // video or audio.
                uint? _LinkedChannelLSM = null;
                byte? _LinkedChannelIndex = null;
                byte _LinkedChannelViewMode = 2;
                int _LinkedTabPageIndex = 1;
                bool _VideoONUsed = false;
                bool _AudioMonitoringUsed = false;
                int _ClipListID = 0;
                bool _ClipListSelected = false;
                bool _VerifyMetadata = false;
                string _ChannelName = "";
                LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode _BoxesDisplayMode =
                    LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.BoxTimeCode;

                // Both checks are turned on again before the tags are read, and the tags below can
                // turn them off.
                m_VerifyVideoPanel = true;
                m_VerifyGangChannel = true;
                Int32 _Index;
                int _DisplayModeValue;
                // Tags are applied in their list order. For a repeated type the last value is the
                // one kept, but tab selections and column layouts take effect each time they
                // appear.
                for (_Index = 0; _Index < _layOutForm.Tag.Count; _Index++)
                {
                    if (_layOutForm.Tag[_Index].Type == (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDWORKSTATION_CHANNEL)
                    {
                        _ChannelName = _layOutForm.Tag[_Index].Object.Value;
                    }
                    else if (_layOutForm.Tag[_Index].Type == (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDLSM_SERIALNUMBER)
                    {
                        uint _TempValue;
                        // A serial that does not parse leaves the LSM null, so no PGM link is made
                        // below.
                        if (!UInt32.TryParse(_layOutForm.Tag[_Index].Object.Value, out _TempValue))
                        {
                            _LinkedChannelLSM = null;
                        }
                        else
                        {
                            _LinkedChannelLSM = _TempValue;
                        }
                    }
                    else if (_layOutForm.Tag[_Index].Type == (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDTC_PRIMARY)
                    {
                        byte _TempValue;
                        if (!byte.TryParse(_layOutForm.Tag[_Index].Object.Value, out _TempValue))
                        {
                            _LinkedChannelIndex = null;
                        }
                        else
                        {
                            _LinkedChannelIndex = _TempValue;
                        }
                    }
                    else if (_layOutForm.Tag[_Index].Type == (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDW)
                    {
                        // A view mode that does not parse falls back to 2.
                        if (!byte.TryParse(_layOutForm.Tag[_Index].Object.Value, out _LinkedChannelViewMode))
                        {
                            _LinkedChannelViewMode = 2;
                        }
                    }
                    else if (_layOutForm.Tag[_Index].Type == (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGCLIPINFO)
                    {
                        // The boolean form is tried first, with true for the clip list and false
                        // for ganged channels. Otherwise the integer codes written by GetLayout
                        // are used.
                        if (bool.TryParse(_layOutForm.Tag[_Index].Object.Value, out _VerifyMetadata))
                        {
                            if (_VerifyMetadata)
                            {
                                tabControl.SelectTab(tabPageClipList);
                            }
                            else
                            {
                                tabControl.SelectTab(tabPageGangedChannels);
                            }
                        }
                        else if (int.TryParse(_layOutForm.Tag[_Index].Object.Value, out _LinkedTabPageIndex))
                        {
                            switch (_LinkedTabPageIndex)
                            {
                                case 1:
                                    tabControl.SelectTab(tabPageClipInfo);
                                    // Any tab other than ganged channels turns off
                                    // m_VerifyGangChannel, so PlayerStateChanged will not jump to
                                    // the ganged tab on its own.
                                    m_VerifyGangChannel = false;
                                    break;
                                case 2:
                                    tabControl.SelectTab(tabPageMetadata);
                                    m_VerifyGangChannel = false;
                                    break;
                                case 3:
                                    tabControl.SelectTab(tabPageGangedChannels);
                                    break;
                                case 4:
                                    tabControl.SelectTab(tabPageClipList);
                                    m_VerifyGangChannel = false;
                                    break;
                                default:
                                    tabControl.SelectTab(tabPageClipInfo);
                                    m_VerifyGangChannel = false;
                                    break;
                            }
                        }
                    }
                    else if (_layOutForm.Tag[_Index].Type == (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGVIDEOON)
                    {
                        if (bool.TryParse(_layOutForm.Tag[_Index].Object.Value, out _VideoONUsed))
                        {
                            // Video on is kept in m_ShowDisplayFromInit for LinkedChannelChanged.
                            // Video off turns off m_VerifyVideoPanel, so a VideoModeChanged event
                            // cannot link video again.
                            m_ShowDisplayFromInit = _VideoONUsed;
                            if (!_VideoONUsed)
                            {
                                m_VerifyVideoPanel = false;
                            }
                        }
                    }
                    else if (_layOutForm.Tag[_Index].Type == (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGAUDIOMONITORINGON)
                    {
                        if (bool.TryParse(_layOutForm.Tag[_Index].Object.Value, out _AudioMonitoringUsed))
                        {
                            // The audio monitoring flag is applied once, by LinkedChannelChanged.
                            m_ShowAudioLevelMotitoringFromInit = _AudioMonitoringUsed;
                        }
                    }

                    else if (_layOutForm.Tag[_Index].Type == (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGCLIPLISTLAYOUT)
                    {
                        // A non-empty column layout is applied to the playlist grid, and the
                        // database fallback below is then skipped.
                        if (_layOutForm.Tag[_Index].Object.Value.ToString() != "")
                        {
                            playlistView.InitColumnClipListDatagrid(_layOutForm.Tag[_Index].Object.Value.ToString());
                            _ClipListSelected = true;
                        }
                    }
                    else if (_layOutForm.Tag[_Index].Type == (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGCLIPLISTID)
                    {
                        // The saved clip list is loaded by its playlist ID.
                        if (int.TryParse(_layOutForm.Tag[_Index].Object.Value, out _ClipListID))
                        {
                            playlistView.LoadPlaylistBasedOnPlIPID(_ClipListID);
                        }
                    }

                    else if (_layOutForm.Tag[_Index].Type == (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGTCDISPLAYTYPETIMECODEBOX)
                    {
                        // The integer is cast to a byte before the enum, so a value above 255
                        // wraps around, for example 257 becomes 1.
                        if (int.TryParse(_layOutForm.Tag[_Index].Object.Value, out _DisplayModeValue))
                        {
                            _BoxesDisplayMode = (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(byte)_DisplayModeValue;
                            timeInformation.tcTimeCode.DisplayMode = _BoxesDisplayMode;
                        }
                    }
                    else if (_layOutForm.Tag[_Index].Type == (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGTCDISPLAYTYPEBORNEBOX)
                    {
                        if (int.TryParse(_layOutForm.Tag[_Index].Object.Value, out _DisplayModeValue))
                        {
                            _BoxesDisplayMode = (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(byte)_DisplayModeValue;
                            clipCreationBar.TCInBox.DisplayMode = _BoxesDisplayMode;
                        }
                    }
                    else if (_layOutForm.Tag[_Index].Type == (byte)IpdDataObject.TagType.ELEMENTCOMMAND_CLASSKEYWORDARGTCDISPLAYTYPETIMECODEBORNEOUTBOX)
                    {
                        if (int.TryParse(_layOutForm.Tag[_Index].Object.Value, out _DisplayModeValue))
                        {
                            _BoxesDisplayMode = (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(byte)_DisplayModeValue;
                            clipCreationBar.TCOutBox.DisplayMode = _BoxesDisplayMode;
                        }
                    }
                }

                // When there are no tags or no column layout, the user's ClipListGridParams are
                // read from UserParams, keyed by the current UserID.
                if (_layOutForm.Tag.Count == 0 || !_ClipListSelected)
                {
                    _Db = new CIpRemoteDb.CIpRemoteDb("ControlPanel IniyLayout", m_LogType);
                    if (_Db.Status == 1)
                    {
                        object _Result = null;
                        string _Query = "SELECT ClipListGridParams FROM UserParams WHERE UserID=@1";

                        // The stored string is applied only when the query returns OK and gives a
                        // value that is not null, not DBNull and not blank.
                        if (_Db.Scalar(ref _Result, _Query, UserManager.CUserManager.UserManager.UserID) ==
                                TorvoLinReturnCode.General.Default.OK && _Result != null && _Result != DBNull.Value &&
                                ((string)_Result).Trim() != "")
                        {
                            playlistView.InitColumnClipListDatagrid((string)_Result);
                        }
                    }
                    _Db.Destroy();
                }

                // Clears all child bars, ganged channels included, before linking, so no values
                // from the previous channel remain.
                Reinit();

                // The workstation marker wins over any serial and index tags.
                if (_ChannelName.Length > 0 && _ChannelName == "#workstation_channel#")
                {
                    // workstation channel;
                    m_PlayerControler.LinkToWorkstationChannel();
                }
                else
                {
                    if (_LinkedChannelLSM != null && _LinkedChannelIndex != null)
                    {
                        // A serial of UInt32.MaxValue with index 255 means lo-res. Any other pair
                        // is passed to LinkToPGM, with the index as GetLayout saved it.
                        if (_LinkedChannelLSM == UInt32.MaxValue && _LinkedChannelIndex == 255)
                        {
                            m_PlayerControler.LinkToLoRes();
                        }
                        else
                        {
                            m_PlayerControler.LinkToPGM((int)_LinkedChannelLSM.Value, _LinkedChannelIndex.Value);
                        }
                    }
                    else if (m_ClipEditorMode && UserManager.CUserManager.UserManager.DefaultPlayer != null)
                    {
                        // With no saved link, editor mode links to the user's default player when
                        // one is set.
                        m_PlayerControler.LinkToPGM((int)UserManager.CUserManager.UserManager.DefaultPlayer.LsmSerialNum,
                            (byte)UserManager.CUserManager.UserManager.DefaultPlayer.Num);
                    }
                }

                // Not forced, so a saved mode equal to the current one leaves the layout as it is.
                SetViewMode(_LinkedChannelViewMode);
                // m_VerifyVideoPanel is turned back on at the end, so a layout with video off only
                // blocks automatic video linking while this method runs.
                m_VerifyVideoPanel = true;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            finally
            {
                // Releases the database object here as well, so it is released even when an
                // exception happens before the first Destroy.
                if (_Db != null)
                {
                    _Db.Destroy();
                }
            }
        }

        /// <summary>
        /// Sleep la ControlPanel
        /// 
        ///   On arrête le link avec le ChannelControler.
        /// </summary>
        public void Sleep()
        {
            try
            {
                // Removes the mouse wheel filter that WakeUp added, so PreFilterMessage stops
                // seeing messages.
                System.Windows.Forms.Application.RemoveMessageFilter(this);
                
                if(playlistView != null)
                {
                    playlistView.Sleep();
                }
                // The stored mode is reset to 2 without a relayout, so the next layout starts from
                // mode 2.
                m_ViewMode = 2;

                // The video link flag and the menu's copy are cleared without a relayout.
                if (m_VideoDisplayIsLinkedToPlayer)
                {
                    m_VideoDisplayIsLinkedToPlayer = false;
                    m_GlobalContextualMenu.VideoDisplayIsLinkedToPlayer = 
                        m_VideoDisplayIsLinkedToPlayer;
                }
                // Removing a new delegate with the same target and method detaches the handler
                // that WakeUp added, because C# delegates compare equal by target and method.
                VideoPanel.VideoPanel.VideoPanelModeChanged -= new VideoPanel.VideoPanel.HandlerVideoPanelModeChanged(
                    clipInformation.VideoPanel_VideoPanelModeChanged);

                // Detaches the two metadata handlers that WakeUp attached. Dispose removes them
                // again.
                metadataValuesPanel1.Controller.ValuesChangedFromUserOperation -=
                    new MetadataII.MetadataController.ValuesChangedFromUserOperationEventHandler(
                    Controller_ValuesChangedFromUserOperation);
                metadataValuesPanel1.Controller.ProfileChangedFromUserOperation -=
                    new MetadataII.MetadataController.ProfileChangedEventHandlerFromUserOperation(
                    Controller_ProfileChangedFromUserOperation);


                UserManager.CUserManager.UserManager.DefaultPlaylistChanged -= 
                    new UserManager.CUserManager.DefaultPlaylistChangedHandler(UserManager_DefaultPlaylistChanged);
                // Takes the panel out of the component manager. WakeUp adds it back.
                ComponentManager.CComponentManager.componentManager.RemoveReference((IpdInterfaces.IChildForm)this);
                // Unlinks the controller last, after every handler that reacts to player changes
                // has been removed.
                m_PlayerControler.UnLink();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Counterpart of Sleep: registers the panel again, restores the wheel filter and the
        /// handlers that Sleep removed, wakes the playlist tab and links the user's default player.
        /// </summary>
        public void WakeUp()
        {
            try
            {
                // Every call adds the filter, so calls must alternate with Sleep.
                System.Windows.Forms.Application.AddMessageFilter(this);
                // Does in reverse order what Sleep undid: playlist, video panel events, metadata
                // handlers, default playlist event and the component manager entry.
                if (playlistView != null)
                    playlistView.WakeUp();
                VideoPanel.VideoPanel.VideoPanelModeChanged += new VideoPanel.VideoPanel.HandlerVideoPanelModeChanged(
                    clipInformation.VideoPanel_VideoPanelModeChanged);
                metadataValuesPanel1.Controller.ValuesChangedFromUserOperation +=
                    new MetadataII.MetadataController.ValuesChangedFromUserOperationEventHandler(
                    Controller_ValuesChangedFromUserOperation);
                metadataValuesPanel1.Controller.ProfileChangedFromUserOperation +=
                    new MetadataII.MetadataController.ProfileChangedEventHandlerFromUserOperation(
                    Controller_ProfileChangedFromUserOperation);
                UserManager.CUserManager.UserManager.DefaultPlaylistChanged +=
                    new UserManager.CUserManager.DefaultPlaylistChangedHandler(UserManager_DefaultPlaylistChanged);
                ComponentManager.CComponentManager.componentManager.AddReference((IpdInterfaces.IChildForm)this);
                // Links the user's default player only when no PGM is already linked, so an
                // existing link is kept.
                if (!m_PlayerControler.IsLinkedToPGM && UserManager.CUserManager.UserManager.DefaultPlayer != null)
                    m_PlayerControler.LinkToPGM((int)UserManager.CUserManager.UserManager.DefaultPlayer.LsmSerialNum,
                        (byte)UserManager.CUserManager.UserManager.DefaultPlayer.Num);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Méthode d'alerte à l'application du changement du channel
        /// </summary>
        public void LinkedChannelChanged()
        {
            try
            {
                // The first link after InitLayout asked for video, when it joins a player
                // controller that already exists, starts the video panel with the extra true
                // argument. The flag is then cleared so this happens once.
                if (PlayerControler.IsLinkedToAnExistingPlayerControler && m_ShowDisplayFromInit)
                {
                    // The result tells whether a video panel was really linked. It becomes the new
                    // m_VideoDisplayIsLinkedToPlayer, passed to the menu below.
                    m_VideoDisplayIsLinkedToPlayer = m_PlayerControler.InitializeVideoPanel(pnlVideoDisplay, GlobalContextualMenu, m_VerifyVideoPanel, true);
                    m_ShowDisplayFromInit = false;
                }
                else
                {
                    // Otherwise the video panel is started normally, with m_VerifyVideoPanel. A
                    // saved audio monitoring setting is applied once and then cleared.
                    m_VideoDisplayIsLinkedToPlayer = m_PlayerControler.InitializeVideoPanel(pnlVideoDisplay, GlobalContextualMenu, m_VerifyVideoPanel);
                    if (m_ShowAudioLevelMotitoringFromInit)
                    {
                        m_PlayerControler.AudioLevelMonitoring = m_ShowAudioLevelMotitoringFromInit;
                        m_ShowAudioLevelMotitoringFromInit = false;
                    }
                }
                m_GlobalContextualMenu.VideoDisplayIsLinkedToPlayer = m_VideoDisplayIsLinkedToPlayer;
                // channelInfo refreshes its own display for the new channel.
                channelInfo.LinkedChannelChanged();

                // Forced, because the video panel may have appeared or gone even though the mode
                // stayed the same.
                SetViewMode(m_ViewMode, true);
                m_VerifyVideoPanel = true;

                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                {
                    // The ganged channel grid is kept while the channel is linked.
                    Reinit(false);
                    // The playlist view is linked again only when it is unlinked or points at
                    // another LSM serial or channel number, so an unchanged link is not rebuilt.
                    if (!playlistView.IsLinkedToPGM || playlistView.LsmSerialNumLinkedTo !=
                        m_PlayerControler.CurrentChannelInfo.LsmSerialNumber
                        || playlistView.ChannelNumLinkedTo != m_PlayerControler.CurrentChannelInfo.ChannelNum)
                    {
                        playlistView.LinkToPGM(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber,
                          (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum,
                          m_PlayerControler.CurrentChannelInfo.RoutageMachineNum,
                          m_PlayerControler.VideoFormat);
                    }
                }
                if (m_PlayerControler == null || !m_PlayerControler.IsLinkedToPGM)
                {
                    // When not linked, all bars are cleared, the title bar goes back to unganged
                    // with fill and key type la, and the playlist view is unlinked.
                    Reinit(true);
                    if (ParentForm != null && ParentForm is RenlaNix.IParentForm)
                    {
                        ((RenlaNix.IParentForm)ParentForm).SetAsUngangedPanelTitleBar();
                        ((RenlaNix.IParentForm)ParentForm).SetAsFillAndKeyPanelTitleBar(RenlaNix.CIPRemoteConstants.SyncType.la);
                    }
                    if (playlistView.IsLinkedToPGM)
                    {
                        playlistView.UnLinkToPGM();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Méthode d'alerte de mise à jour des paramètres
        /// </summary>
        public void SettingsUpdated()
        {
            try
            {
                playlistView.SettingsUpdated();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void Reset()
        {
            try
            {
                // A null info is replaced by an empty CChannelInfos, which clears the channel and
                // transport displays and the title bar state.
                PlayerInfoChanged(null);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Idendification de DragDropComponent à MATRIX.BinPanel
        /// </summary>
        public RenlaNix.DragDropComponent DragDropComponent
        {
            get
            {
                // Tells drag and drop code that a drag comes from the control panel.
                // m_LockForm_MouseMove passes the same value.
                return RenlaNix.DragDropComponent.ControlPanel;
            }
        }

        #endregion

        #region code moved to match with PlayerControler.IChannelView

        public void AsRunLogSatusChanged(byte _AsRunLogStatus)
        {
        }
        public void PostRollPlayingSatusChanged(byte _PostRollPlaying)
        {
        }
        public void RecStatusChanged(byte _StatusRec)
        {
        }
        public void NextClipIDChanged(IpdDataObject.IDLSMEx _ClipID, byte _MachineNumUser)
        {
        }
        public void CapacityChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Tc, byte _RemainingType)
        {
            try
            {
                // Forwarded to timeInformation, which shows the remaining capacity.
                timeInformation.CapacityChanged(_Tc, _RemainingType);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void ChangeLoopButtonState(bool _State)
        {
            try
            {
                timeInformation.ChangeLoopButtonState(_State);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void ClearAllPopupLinkedClip()
        {

        }

        public void ClearAllPopupTrain()
        {

        }

        public void ClipIDChanged(IpdDataObject.IDLSMEx _ClipID, byte _MachineID)
        {

            try
            {
                // Locks the object that CurrentAsset gives at this moment. ClipIPInfoChanged takes
                // the same lock, so the two metadata loads do not interleave while that object
                // stays the same.
                lock (m_PlayerControler.CurrentAsset)
                {
                    // Each bar is updated first, then the metadata panel and the context menu.
                    channelInfo.ClipIDChanged(_ClipID, _MachineID);
                    clipCreationBar.ClipIDChanged(_ClipID, _MachineID);
                    clipInformation.ClipIDChanged(_ClipID, _MachineID);
                    transportBar.ClipIDChanged(_ClipID, _MachineID);
                    // The clip's own profile and values are loaded when the LSM ID is positive, or
                    // when it is null on a lo-res player. Otherwise the user's current profile and
                    // values are loaded.
                    if ((_ClipID.LsmID.IsNull && m_PlayerControler.IsLoResPlayer) || _ClipID.LsmID.Value > 0)
                    {
                        metadataValuesPanel1.Controller.LoadProfile(m_PlayerControler.CurrentAsset.ProfileID.Value, RenlaNix.CIPRemoteConstants.ProfileType.Asset);
                        metadataValuesPanel1.Controller.LoadValues(m_PlayerControler.CurrentAsset.ID.Value);
                    }
                    else
                    {
                        metadataValuesPanel1.Controller.LoadCurrentProfile(UserManager.CUserManager.UserManager.UserID, RenlaNix.CIPRemoteConstants.ProfileType.Asset);
                        metadataValuesPanel1.Controller.LoadCurrentValues();
                    }

                    // The context menu is pointed at the current asset's ID, so its commands act
                    // on the clip being shown.
                    List<int> elements = new List<int>();
                    elements.Add(m_PlayerControler.CurrentAsset.ID.Value);

                    m_GlobalContextualMenu.ElementType = RenlaNix.CIPRemoteConstants.GridElementType.Asset;
                    m_GlobalContextualMenu.ListID = elements;
                    // When the current element belongs to a playlist, control panel mode is turned
                    // off and metadata and clip information are disabled. Otherwise all three are
                    // turned back on.
                    if (m_PlayerControler.CurrentElemPlaylistID > 0)
                    {
                        m_GlobalContextualMenu.ControlPanelMode = false;
                        metadataValuesPanel1.Enabled = false;
                        clipInformation.Enabled = false;
                    }
                    else
                    {
                        m_GlobalContextualMenu.ControlPanelMode = true;
                        metadataValuesPanel1.Enabled = true;
                        clipInformation.Enabled = true;
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void ClipProtectedStatusChanged(short _protectedStatus)
        {
            try
            {
                // Only channelInfo shows the protection state.
                channelInfo.ClipProtectedStatusChanged(_protectedStatus);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void ClipNameChanged(string _ClipName)
        {

            try
            {
                // The label setting defaults to LSM_ID when the user has no
                // CONTROLPANEL_DISPLAYCLIP setting.
                Settings.CSettingList.ModeId _Mode = Settings.CSettingList.ModeId.LSM_ID;
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.CONTROLPANEL_DISPLAYCLIP, ref _Mode);
                string _ID = string.Empty;
                // The given name is used first and is replaced by the asset's name when that is
                // not null. For example, a null argument and an asset named " A1 " give "A1" after
                // the trim.
                if (_ClipName != null)
                {
                    _ID = _ClipName;
                }
                if (m_PlayerControler.CurrentAsset.Name.Value != null)
                {
                    _ID = m_PlayerControler.CurrentAsset.Name.Value;
                }
                _ID = _ID.Trim();
                // In CLIPLOUTH or VARIANT mode the name is replaced by that ID from the current
                // asset item, without a trim.
                if (_Mode == Settings.CSettingList.ModeId.CLIPLOUTH)
                {
                    _ID = m_PlayerControler.CurrentAssetItem.ClipLouthID.Value;
                }
                else if (_Mode == Settings.CSettingList.ModeId.VARIANT)
                {
                    _ID = m_PlayerControler.CurrentAssetItem.VarID.Value;
                }
                // Both bars show the same label.
                channelInfo.ClipNameChanged(_ID);
                clipCreationBar.ClipNameChanged(_ID);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void ConfigChanged(bool _State)
        {
            try
            {
                channelInfo.ConfigChanged(_State);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void EmptyGridGC()
        {
            try
            {
                // The ganged list is shown both in the ganged channels tab and in the transport
                // bar, so both are cleared and both are filled.
                gangedChannels.EmptyGridGC();
                transportBar.EmptyGridGC();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void EnableMenu(bool _Sate)
        {
        }
        public void FillGridGC(ArrayList _aCh, PlayerControler.CChannelInfos _DDChannel, int _group)
        {

            try
            {
                gangedChannels.FillGridGC(_aCh, _DDChannel, _group);
                transportBar.FillGridGC(_aCh, _DDChannel, _group);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void GangButtonChange(bool _State)
        {
            try
            {
                // Only the ganged channels bar has the gang button.
                gangedChannels.GangButtonChange(_State);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void HighlightCurrentChannel(PlayerControler.CChannelInfos _CurrentChannel)
        {
            try
            {
                gangedChannels.HighlightCurrentChannel(_CurrentChannel);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void LiveTrainChanged(string _TrainName)
        {
            try
            {
                transportBar.LiveTrainChanged(_TrainName);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void LoopModeChanged(byte _LoopMode)
        {
            try
            {
                timeInformation.LoopModeChanged(_LoopMode);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void MessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button,
                                MessageBoxIcon _Icon)
        {
            try
            {
                // Message boxes have this control as owner, so they appear over the panel.
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _texte, _caption, _button, _Icon);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button,
                                   MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
        {
            try
            {
                // Yes sends true to the catcher's DialoResultReceived. Any other answer, No and
                // Cancel included, sends false.
                if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _texte, _caption, _button, _Icon,
                                       _DefaultButton) == DialogResult.Yes)
                {
                    m_CVdrEventCatcher.DialoResultReceived(true);
                }
                else
                {
                    m_CVdrEventCatcher.DialoResultReceived(false);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void MessageBoxShowWarning(string _texte, string _caption)
        {
            try
            {

                // Shows a warning with only text and a caption.
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _texte, _caption);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void PGMPRVMode(bool _State)
        {
        }
        public void DiffModePlayerChanged(PlayerControler.enumDiffModePlayer _NewState)
        {
            // Refreshes the speed display from the controller's current state and speed ratio.
            // This method has no catch, so an exception reaches the caller.
            transportBar.SpeedChanged(m_PlayerControler.StatePlayer, m_PlayerControler.SpeedN, m_PlayerControler.SpeedD);
        }
        public void PlayerInfoChanged(PlayerControler.CChannelInfos _ChannelInfo)
        {
            try
            {
                // A null info, as passed by Reset, is treated as an empty channel info.
                if (_ChannelInfo == null)
                {
                    _ChannelInfo = new PlayerControler.CChannelInfos();
                }
                // Lo-res players hide the loop button.
                if (m_PlayerControler.IsLoResPlayer)
                {
                    timeInformation.ChangeLoopButtonVisibleState(false);
                }
                else
                {
                    timeInformation.ChangeLoopButtonVisibleState(true);
                }
                // The channel and transport bars show the channel data. The parent form's title
                // bar shows gang, fill and key, and PGM or PRV.
                channelInfo.PlayerInfoChanged(_ChannelInfo);
                transportBar.PlayerInfoChanged(_ChannelInfo);

                // récupération du numéro du groupe.
                if (_ChannelInfo.MSListID > 0)
                {
                    // A positive MSListID means the channel is in a gang. The title bar shows the
                    // 1-based group position, so MSListPos 0 shows 1.
                    if ((ParentForm != null) && (ParentForm is RenlaNix.IParentForm))
                    {
                        ((RenlaNix.IParentForm)ParentForm).SetAsGangedPanelTitleBar(_ChannelInfo.MSListPos + 1);
                    }
                }
                else
                {
                    if ((ParentForm != null) && (ParentForm is RenlaNix.IParentForm))
                    {
                        ((RenlaNix.IParentForm)ParentForm).SetAsUngangedPanelTitleBar();
                    }
                }

                // The fill and key type and the PGM or PRV type are cast through int into the
                // enums of the title bar.
                if ((ParentForm != null) && (ParentForm is RenlaNix.IParentForm))
                {
                    ((RenlaNix.IParentForm)ParentForm).SetAsFillAndKeyPanelTitleBar((RenlaNix.CIPRemoteConstants.SyncType)(int)_ChannelInfo.FillKeyType);
                    ((RenlaNix.IParentForm)ParentForm).SetAsPGMPrvPanelTitleBar((RenlaNix.CIPRemoteConstants.PgmPrvType)(int)_ChannelInfo.PgmPrvType);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void PlayerStateChanged(PlayerControler.enumStatePlayer _State, IpdDataObject.InfoPlayer _InfoPlayer)
        {

            try
            {
                // When play is closing, starting or stopping, the bars are cleared but the ganged
                // grid is kept.
                if (_State == global::PlayerControler.enumStatePlayer.ClosingToPlay ||
                    _State == global::PlayerControler.enumStatePlayer.Play ||
                    _State == global::PlayerControler.enumStatePlayer.Stop)
                {
                    Reinit(false);
                }
                // Each bar gets the new state first. Tab switching and playlist linking follow.
                channelInfo.PlayerStateChanged(_State, _InfoPlayer);
                timeInformation.PlayerStateChanged(_State, _InfoPlayer);
                transportBar.PlayerStateChanged(_State, _InfoPlayer);
                clipCreationBar.PlayerStateChanged(_State, _InfoPlayer);
                // The metadata panel is hidden while the player is Loaded, Closed or Closing,
                // unless the player is on a timeline.
                metadataValuesPanel1.Visible = !(_State == global::PlayerControler.enumStatePlayer.Loaded
                    || _State == global::PlayerControler.enumStatePlayer.Closed
                    || _State == global::PlayerControler.enumStatePlayer.Closing) || _InfoPlayer.IsTimeLine.Value != 0;

                #region matrix
                // Tab switching and playlist linking apply only while the controller is linked to
                // PGM. Otherwise the playlist is unlinked.
                if (m_PlayerControler != null && m_PlayerControler.CurrentChannelInfo != null && m_PlayerControler.IsLinkedToPGM)
                {
                    // A new LSM serial or channel number is remembered and marks a change, so one
                    // of the automatic tab switches below can run once.
                    if (m_oldChannel == null ||
                        m_PlayerControler.CurrentChannelInfo.LsmSerialNumber != m_oldChannel.LsmSerialNumber
                        || m_PlayerControler.CurrentChannelInfo.ChannelNum != m_oldChannel.ChannelNum)
                    {
                        m_oldChannel = m_PlayerControler.CurrentChannelInfo;
                        m_ChannelChanged = true;
                    }
                    // When idle and not on a timeline, a changed channel brings up the clip list
                    // tab.
                    if (_State == global::PlayerControler.enumStatePlayer.Loaded
                        || _State == global::PlayerControler.enumStatePlayer.Closed
                        || _State == global::PlayerControler.enumStatePlayer.Closing)
                    {
                        if (_InfoPlayer.IsTimeLine.Value == 0)
                        {
                            if (m_ChannelChanged)
                            {
                                tabControl.SelectedTab = tabPageClipList;
                                m_ChannelChanged = false;
                            }
                        }
                    }
                    else if (_State == global::PlayerControler.enumStatePlayer.Jog ||
                        _State == global::PlayerControler.enumStatePlayer.Shuttle ||
                        _State == global::PlayerControler.enumStatePlayer.Pause ||
                        (_State == global::PlayerControler.enumStatePlayer.Recording && _InfoPlayer.IsTimeLine.Value == 0))
                    {
                        // When browsing, a changed channel brings up the ganged tab, but only when
                        // InitLayout left m_VerifyGangChannel on and the ganged grid has rows.
                        if (m_VerifyGangChannel && m_ChannelChanged && gangedChannels.GridInstance.RowCount > 0)
                        {
                            tabControl.SelectedTab = tabPageGangedChannels;
                            m_ChannelChanged = false;
                        }
                    }

                    // While not postrolling or closing to play, and with a known video format (255
                    // is skipped), the playlist view is linked again on each state change.
                    if (_State != global::PlayerControler.enumStatePlayer.Postrolling &&
                        _State != global::PlayerControler.enumStatePlayer.PostrollingPause &&
                        _State != global::PlayerControler.enumStatePlayer.ClosingToPlay &&
                        m_PlayerControler.VideoFormat != 255 && m_PlayerControler.IsLinkedToPGM)
                    {
                        playlistView.LinkToPGM(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber,
                          (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum,
                          m_PlayerControler.CurrentChannelInfo.RoutageMachineNum,
                          m_PlayerControler.VideoFormat);
                    }
                }
                else
                {
                    // Without a link the playlist view is unlinked, and the next link counts as a
                    // channel change.
                    playlistView.UnLinkToPGM();
                    m_oldChannel = null;
                    m_ChannelChanged = true;
                }
                #endregion
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void PopupLinkedClip(IpdDataObject.IDLSMEx _IDLsm, string _MenuItem, int _nbitem)
        {

        }
        public void PopupNetworkTrain(PlayerControler.CChannelInfos _chInfos, string _MenuItem, int _nbchilditem,
                                  int _nbparentitem)
        {


        }
        public void PopupTrain(PlayerControler.CChannelInfos _chInfos, string _MenuItem, int _nbitem)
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
            try
            {
                // channelInfo only records whether the ShuttlePro is linked.
                channelInfo.IsLinkedToShuttle = _ShuttleProState;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void SpeedChanged(PlayerControler.enumStatePlayer _State, int _SpeedN, int _SpeedD)
        {
            try
            {
                // The transport bar shows the speed as the ratio of the two numbers given.
                transportBar.SpeedChanged(_State, _SpeedN, _SpeedD);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void SpeedFFLabelChanged(string _Speed)
        {
        }
        public void SpeedFRLabelChanged(string _Speed)
        {
        }
        public void MemoryTCInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                clipCreationBar.MemoryTCInChanged(_Value, _VideoFormat);
                // The context menu also keeps the in point, with its time of day from the user-set
                // value in InfoPlayer, for its clip commands.
                m_GlobalContextualMenu.TCIN = _Value;
                m_GlobalContextualMenu.TODTCIN = m_PlayerControler.InfoPlayer.InSetByUserTOD.Value;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void MemoryTCOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                clipCreationBar.MemoryTCOutChanged(_Value, _VideoFormat);
                // Same as for the in point, for the out point.
                m_GlobalContextualMenu.TCOUT = _Value;
                m_GlobalContextualMenu.TODTCOUT = m_PlayerControler.InfoPlayer.OutSetByUserTOD.Value;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void TCInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                // Timecode in and out, and the limits below, only concern clipCreationBar.
                clipCreationBar.TCInChanged(_Value, _VideoFormat);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void TCOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                clipCreationBar.TCOutChanged(_Value, _VideoFormat);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void LimitInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                clipCreationBar.LimitInChanged(_Value, _VideoFormat);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void BorneInChanged(uint _Fields)
        {
            try
            {
                // Field counts for the borne and protect marks go only to the transport bar.
                transportBar.BorneInChanged(_Fields);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void BorneOutChanged(uint _Fields)
        {
            try
            {
                transportBar.BorneOutChanged(_Fields);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void ProtectInChanged(uint _Fields)
        {
            try
            {
                transportBar.ProtectInChanged(_Fields);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void ProtectOutChanged(uint _Fields)
        {
            try
            {
                transportBar.ProtectOutChanged(_Fields);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void LimitOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                clipCreationBar.LimitOutChanged(_Value, _VideoFormat);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void TimeCodeChanged(IpdDataObject.TimeCodeGlobalInfo _Tc)
        {
            try
            {
                // Each timecode goes to both the time information display and the transport bar.
                timeInformation.TimeCodeChanged(_Tc);
                transportBar.TimeCodeChanged(_Tc);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void TimeCodeInFieldChanged(uint _Fields)
        {
            try
            {
                transportBar.TimeCodeInFieldChanged(_Fields);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void VideoFormatChanged(byte _VideoFormat)
        {
            try
            {
                // Both timecode displays need the format to show frames correctly.
                timeInformation.VideoFormatChanged(_VideoFormat);
                clipCreationBar.VideoFormatChanged(_VideoFormat);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void UpdateElemPL(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut)
        {
        }
        public void ClipIPInfoChanged(PlayerControler.CClipIPInfos _ClipIPInfo)
        {
            try
            {
                // Takes the same lock as ClipIDChanged, so the two metadata loads for the current
                // asset do not run at the same time.
                lock (m_PlayerControler.CurrentAsset)
                {
                    clipInformation.ClipIPInfoChanged(_ClipIPInfo);
                    // Metadata is loaded only when the controller has a metadata controller.
                    if (m_PlayerControler.MetadataController != null)
                    {
                        // An IP clip that is not a train loads its own profile and values.
                        // Anything else loads the user's current profile and values.
                        if (_ClipIPInfo.IPClipID > 0 && !_ClipIPInfo.IsTrain)
                        {
                            metadataValuesPanel1.Controller.LoadProfile(m_PlayerControler.CurrentAsset.ProfileID.Value, RenlaNix.CIPRemoteConstants.ProfileType.Asset);
                            metadataValuesPanel1.Controller.LoadValues(m_PlayerControler.CurrentAsset.ID.Value);
                        }
                        else
                        {
                            metadataValuesPanel1.Controller.LoadCurrentProfile(UserManager.CUserManager.UserManager.UserID, RenlaNix.CIPRemoteConstants.ProfileType.Asset);
                            metadataValuesPanel1.Controller.LoadCurrentValues();
                        }
                    }

                    // Clears the flag that the designer sets to true, to tell clipCreationBar that
                    // user fields are no longer being updated.
                    clipCreationBar.ClipUserFieldsUpdateInProgress = false;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void MakeClipApplied()
        {


        }
        public void LockChanged(PlayerControler.LockType _LockType)
        {
            try
            {
                // A lo-res player that reports Free is stored as LoResLock, so CheckLockState
                // still locks the panel. channelInfo below gets the value as received.
                m_LockType = _LockType;
                if (m_PlayerControler != null && m_PlayerControler.IsLoResPlayer &&
                    m_LockType == global::PlayerControler.LockType.Free)
                {
                    m_LockType = global::PlayerControler.LockType.LoResLock;
                }
                // The overlay is rebuilt for the new lock type before the bars and the title bar
                // are updated.
                CheckLockState();
                channelInfo.LockChanged(_LockType);
                // The title bar shows IP edit mode only for PartialLockWithAddClip.
                if (_LockType == global::PlayerControler.LockType.PartialLockWithAddClip)
                {
                    if (ParentForm != null && ParentForm is RenlaNix.IParentForm)
                    {
                        ((RenlaNix.IParentForm)ParentForm).SetAsIPEditPanelTitleBar(true);
                    }
                }
                else
                {
                    if (ParentForm != null && ParentForm is RenlaNix.IParentForm)
                    {
                        ((RenlaNix.IParentForm)ParentForm).SetAsIPEditPanelTitleBar(false);
                    }
                }
                // Both bars are repainted so the lock look changes at once.
                channelInfo.Invalidate();
                timeInformation.Invalidate();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        public void UpdateGC_Infos(List<PlayerControler.CChannelInfos> _lChInfos)
        {
            try
            {
                gangedChannels.UpdateGC_Infos(_lChInfos);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }


        public void LatestCreatedClipChanged(PlayerControler.CClipSummary _LatestClip)
        {
            try
            {
                clipCreationBar.LatestCreatedClipChanged(_LatestClip);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat)
        {
            try
            {
                transportBar.MemoryFieldInChanged(_Fields, _VideoFormat);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat)
        {
            try
            {
                transportBar.MemoryFieldOutChanged(_Fields, _VideoFormat);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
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

        public void LinkToPlaylistFromPlayerControler(int _plID)
        {
            try
            {
                // Loads the given playlist into the clip list tab.
                playlistView.LoadPlaylist(_plID);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }


        #endregion
        #region dispose

        /////////////////////////////////////////////////////////////////////////////
        /// Dispose : 
        /// Cette méthode est appelée lorsqu’on clique sur le bouton « Quitter » de l’application.
        /// Elle permet de remettre à NULL tous les composants pouvant être instanciés 
        /// pendant le cycle de vie de l’application.
        /////////////////////////////////////////////////////////////////////////////
        protected override void Dispose(bool disposing)
        {
            // Each cleanup step has its own try, so one failure is logged and the steps after it
            // still run.
            try
            {
                // Removes the video panel mode handler that WakeUp added and the playlist drop
                // handler that the constructor added.
                VideoPanel.VideoPanel.VideoPanelModeChanged -= new VideoPanel.VideoPanel.HandlerVideoPanelModeChanged(
                    clipInformation.VideoPanel_VideoPanelModeChanged);
                DragDrop -= new DragEventHandler(playlistView.DoDragDropControlPanel);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            try
            {
                // Removes the metadata and default playlist handlers that WakeUp attached.
                metadataValuesPanel1.Controller.ValuesChangedFromUserOperation -=
                    new MetadataII.MetadataController.ValuesChangedFromUserOperationEventHandler(
                    Controller_ValuesChangedFromUserOperation);
                metadataValuesPanel1.Controller.ProfileChangedFromUserOperation -=
                    new MetadataII.MetadataController.ProfileChangedEventHandlerFromUserOperation(
                    Controller_ProfileChangedFromUserOperation);

                UserManager.CUserManager.UserManager.DefaultPlaylistChanged -= new UserManager.CUserManager.DefaultPlaylistChangedHandler(UserManager_DefaultPlaylistChanged);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            try
            {

                // Detaches the container handlers that the constructor attached.
                if (m_ContainerForm != null && m_ContainerForm is Control)
                {
                    ((Control)m_ContainerForm).Resize -=
                        new EventHandler(ControlPanel_Resize);
                    ((Control)m_ContainerForm).LocationChanged -=
                        new EventHandler(ControlPanel_Resize);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            #region elements de la form

            try
            {
                if (clipInformation != null)
                {
                    // The mouse move handler is removed before clipInformation is destroyed and
                    // set to null.
                    clipInformation.MouseMove -= new MouseEventHandler(m_CVdrEventCatcher.VDR_MouseMove);
                    clipInformation.Destroy();
                    clipInformation = null;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            #endregion
            try
            {
                // Detaches the parent form handlers that Load attached, when a parent still
                // exists.
                if (ParentForm != null)
                {
                    ParentForm.Resize -= new EventHandler(ParentForm_Resize);
                    ParentForm.RegionChanged -= new EventHandler(ParentForm_RegionChanged);
                    ParentForm.LocationChanged -= new EventHandler(ParentForm_LocationChanged);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            try
            {
                // The context menu is disposed and set to null, so later menu calls in this class
                // are skipped or caught.
                if (m_GlobalContextualMenu != null)
                {
                    m_GlobalContextualMenu.Dispose();
                    m_GlobalContextualMenu = null;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            #region matrix

            try
            {
                if (playlistView != null)
                {
                    // The lock overlay's drop handler is removed while playlistView still exists,
                    // because the removal needs its delegate.
                    if (m_LockForm != null)
                    {
                        m_LockForm.DragDrop -= new DragEventHandler(playlistView.DoDragDropControlPanel);
                    }
                    playlistView.Destroy();
                    playlistView = null;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            #endregion
            try
            {
                if (m_LockForm != null)
                {
                    // The lock overlay is detached from the catcher before the catcher is
                    // destroyed below.
                    m_LockForm.DragDrop -= new DragEventHandler(m_CVdrEventCatcher.VDR_DragDrop);
                    m_LockForm.DragOver -= new DragEventHandler(m_CVdrEventCatcher.VDR_DragOver);
                    m_LockForm.MouseMove -= new MouseEventHandler(m_LockForm_MouseMove);
                    m_LockForm.Dispose();
                    m_LockForm = null;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            try
            {
                // The catcher is destroyed after every control that points at it has been
                // detached.
                if (m_CVdrEventCatcher != null)
                {
                    m_CVdrEventCatcher.Destroy();
                    m_CVdrEventCatcher = null;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            try
            {
                if (m_PlayerControler != null)
                {
                    // The controller goes last, after its video handler is removed, because the
                    // objects destroyed before it use it.
                    m_PlayerControler.VideoModeChanged -= new VideoPanel.VideoPanel.HandlerVideoModeChanged(m_videoPanel_VideoModeChanged);
                    m_PlayerControler.Destroy();
                    m_PlayerControler = null;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            // Designer components, including the context menu's container, are freed only when
            // disposing.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, even when one of the steps above logged an exception.
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlChannelInfo;
        /// <summary>
        /// 300 pixels high and placed at Y 70. SetViewMode moves the lower panels by this height.
        /// </summary>
        private System.Windows.Forms.Panel pnlVideoDisplay;
        /// <summary>
        /// The designer puts it at Y 370, which is the layout with video. Without video,
        /// SetViewMode moves it to 70.
        /// </summary>
        private System.Windows.Forms.Panel pnlTimeInformation;
        private System.Windows.Forms.Panel pnlTransportFunctions;
        private System.Windows.Forms.Panel pnlClipCreation;
        /// <summary>
        /// Mode buttons are drawn with gradients. SetViewMode changes their colours to show the
        /// current mode.
        /// </summary>
        private LorviDor.IpdButton btnViewMode5;
        private LorviDor.IpdButton btnViewMode4;
        private LorviDor.IpdButton btnViewMode2;
        private LorviDor.IpdButton btnViewMode3;
        private LorviDor.IpdButton btnViewMode1;
        /// <summary>
        /// Public, so other code can reach the timecode box and the loop button.
        /// </summary>
        public ControlPanelUtils.TimeInformation timeInformation;
        private ControlPanelUtils.TransportBar transportBar;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageClipInfo;
        private System.Windows.Forms.TabPage tabPageGangedChannels;
        private System.Windows.Forms.TabPage tabPageClipList;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TextBox textBox9;
        private ControlPanelUtils.ClipCreationBar clipCreationBar;
        private ControlPanelUtils.ChannelInfo channelInfo;
        private ControlPanelUtils.ClipInformation clipInformation;
        private ControlPanelUtils.GangedChannels gangedChannels;
        private System.Windows.Forms.TabPage tabPageMetadata;
        /// <summary>
        /// Gives the MetadataController property and the metadata handlers attached by WakeUp.
        /// </summary>
        private MetadataUI.ucMetadataValues metadataValuesPanel1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlChannelInfo = new System.Windows.Forms.Panel();
            this.btnViewMode5 = new LorviDor.IpdButton();
            this.btnViewMode4 = new LorviDor.IpdButton();
            this.btnViewMode2 = new LorviDor.IpdButton();
            this.btnViewMode3 = new LorviDor.IpdButton();
            this.btnViewMode1 = new LorviDor.IpdButton();
            this.pnlVideoDisplay = new System.Windows.Forms.Panel();
            this.pnlTimeInformation = new System.Windows.Forms.Panel();
            this.pnlTransportFunctions = new System.Windows.Forms.Panel();
            this.pnlClipCreation = new System.Windows.Forms.Panel();
            this.pnlInfos = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageClipInfo = new System.Windows.Forms.TabPage();
            this.tabPageMetadata = new System.Windows.Forms.TabPage();
            this.metadataValuesPanel1 = new MetadataUI.ucMetadataValues();
            this.tabPageGangedChannels = new System.Windows.Forms.TabPage();
            this.tabPageClipList = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.transportBar = new ControlPanelUtils.TransportBar();
            this.clipInformation = new ControlPanelUtils.ClipInformation();
            this.gangedChannels = new ControlPanelUtils.GangedChannels();
            this.clipCreationBar = new ControlPanelUtils.ClipCreationBar();
            this.timeInformation = new ControlPanelUtils.TimeInformation();
            this.channelInfo = new ControlPanelUtils.ChannelInfo();
            this.pnlChannelInfo.SuspendLayout();
            this.pnlTimeInformation.SuspendLayout();
            this.pnlTransportFunctions.SuspendLayout();
            this.pnlClipCreation.SuspendLayout();
            this.pnlInfos.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageClipInfo.SuspendLayout();
            this.tabPageMetadata.SuspendLayout();
            this.tabPageGangedChannels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlChannelInfo
            // 
            this.pnlChannelInfo.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pnlChannelInfo.Controls.Add(this.btnViewMode5);
            this.pnlChannelInfo.Controls.Add(this.btnViewMode4);
            this.pnlChannelInfo.Controls.Add(this.btnViewMode2);
            this.pnlChannelInfo.Controls.Add(this.btnViewMode3);
            this.pnlChannelInfo.Controls.Add(this.btnViewMode1);
            this.pnlChannelInfo.Controls.Add(this.channelInfo);
            this.pnlChannelInfo.Location = new System.Drawing.Point(1, 1);
            this.pnlChannelInfo.Name = "pnlChannelInfo";
            this.pnlChannelInfo.Size = new System.Drawing.Size(361, 70);
            this.pnlChannelInfo.TabIndex = 0;
            // 
            // btnViewMode5
            // 
            this.btnViewMode5.AutoCheck = false;
            this.btnViewMode5.AutoPaintButton = true;
            this.btnViewMode5.BackColor = System.Drawing.Color.Transparent;
            this.btnViewMode5.ButtonColorFrom = System.Drawing.Color.DimGray;
            this.btnViewMode5.ButtonColorTo = System.Drawing.Color.RoyalBlue;
            this.btnViewMode5.Checked = false;
            this.btnViewMode5.CheckedState = LorviDor.IpdButton.enumCheckState.None;
            this.btnViewMode5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnViewMode5.DisplayMode = LorviDor.IpdButton.DisplayModes.OwnerDrawRounded;
            this.btnViewMode5.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnViewMode5.EnabledColorTo = System.Drawing.Color.White;
            this.btnViewMode5.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewMode5.ForeColorButton = System.Drawing.Color.Black;
            this.btnViewMode5.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnViewMode5.IndexImageChecked = -1;
            this.btnViewMode5.IndexImageDisable = -1;
            this.btnViewMode5.IndexImageEnable = -1;
            this.btnViewMode5.IndexImageMouseHover = -1;
            this.btnViewMode5.LinkSurroundToAutoCheck = false;
            this.btnViewMode5.Location = new System.Drawing.Point(334, 23);
            this.btnViewMode5.MyImageList = null;
            this.btnViewMode5.Name = "btnViewMode5";
            this.btnViewMode5.NextControlToFocus = null;
            this.btnViewMode5.PreviousControlToFocus = null;
            this.btnViewMode5.RadiusButton = 0F;
            this.btnViewMode5.ResizeSurroundedButton = 4;
            this.btnViewMode5.ShowFocus = false;
            this.btnViewMode5.Size = new System.Drawing.Size(21, 8);
            this.btnViewMode5.SpaceSeparator = false;
            this.btnViewMode5.Surround = false;
            this.btnViewMode5.SurroundAllow = false;
            this.btnViewMode5.SurroundColor = System.Drawing.Color.Empty;
            this.btnViewMode5.SurroundType = LorviDor.IpdButton.enumSurroundType.BorderOut;
            this.btnViewMode5.TabIndex = 0;
            this.btnViewMode5.TabStop = false;
            this.btnViewMode5.TextAjust = LorviDor.IpdButton.enumTextAjust.CentreHauteurExacte;
            this.btnViewMode5.TextAlign = LorviDor.IpdButton.enumTextAlign.BottomCenter;
            this.btnViewMode5.TextButton = "";
            this.btnViewMode5.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnViewMode5.Click += new System.EventHandler(this.btnViewMode5_Click);
            // 
            // btnViewMode4
            // 
            this.btnViewMode4.AutoCheck = false;
            this.btnViewMode4.AutoPaintButton = true;
            this.btnViewMode4.BackColor = System.Drawing.Color.Transparent;
            this.btnViewMode4.ButtonColorFrom = System.Drawing.Color.DimGray;
            this.btnViewMode4.ButtonColorTo = System.Drawing.Color.RoyalBlue;
            this.btnViewMode4.Checked = false;
            this.btnViewMode4.CheckedState = LorviDor.IpdButton.enumCheckState.None;
            this.btnViewMode4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnViewMode4.DisplayMode = LorviDor.IpdButton.DisplayModes.OwnerDrawRounded;
            this.btnViewMode4.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnViewMode4.EnabledColorTo = System.Drawing.Color.White;
            this.btnViewMode4.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewMode4.ForeColorButton = System.Drawing.Color.Black;
            this.btnViewMode4.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnViewMode4.IndexImageChecked = -1;
            this.btnViewMode4.IndexImageDisable = -1;
            this.btnViewMode4.IndexImageEnable = -1;
            this.btnViewMode4.IndexImageMouseHover = -1;
            this.btnViewMode4.LinkSurroundToAutoCheck = false;
            this.btnViewMode4.Location = new System.Drawing.Point(334, 5);
            this.btnViewMode4.MyImageList = null;
            this.btnViewMode4.Name = "btnViewMode4";
            this.btnViewMode4.NextControlToFocus = null;
            this.btnViewMode4.PreviousControlToFocus = null;
            this.btnViewMode4.RadiusButton = 0F;
            this.btnViewMode4.ResizeSurroundedButton = 4;
            this.btnViewMode4.ShowFocus = false;
            this.btnViewMode4.Size = new System.Drawing.Size(21, 17);
            this.btnViewMode4.SpaceSeparator = false;
            this.btnViewMode4.Surround = false;
            this.btnViewMode4.SurroundAllow = false;
            this.btnViewMode4.SurroundColor = System.Drawing.Color.Empty;
            this.btnViewMode4.SurroundType = LorviDor.IpdButton.enumSurroundType.BorderOut;
            this.btnViewMode4.TabIndex = 78;
            this.btnViewMode4.TabStop = false;
            this.btnViewMode4.TextAjust = LorviDor.IpdButton.enumTextAjust.CentreHauteurExacte;
            this.btnViewMode4.TextAlign = LorviDor.IpdButton.enumTextAlign.BottomCenter;
            this.btnViewMode4.TextButton = "";
            this.btnViewMode4.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnViewMode4.Click += new System.EventHandler(this.btnViewMode4_Click);
            // 
            // btnViewMode2
            // 
            this.btnViewMode2.AutoCheck = false;
            this.btnViewMode2.AutoPaintButton = true;
            this.btnViewMode2.BackColor = System.Drawing.Color.Transparent;
            this.btnViewMode2.ButtonColorFrom = System.Drawing.Color.DimGray;
            this.btnViewMode2.ButtonColorTo = System.Drawing.Color.RoyalBlue;
            this.btnViewMode2.Checked = false;
            this.btnViewMode2.CheckedState = LorviDor.IpdButton.enumCheckState.None;
            this.btnViewMode2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnViewMode2.DisplayMode = LorviDor.IpdButton.DisplayModes.OwnerDrawRounded;
            this.btnViewMode2.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnViewMode2.EnabledColorTo = System.Drawing.Color.White;
            this.btnViewMode2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewMode2.ForeColorButton = System.Drawing.Color.Black;
            this.btnViewMode2.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnViewMode2.IndexImageChecked = -1;
            this.btnViewMode2.IndexImageDisable = -1;
            this.btnViewMode2.IndexImageEnable = -1;
            this.btnViewMode2.IndexImageMouseHover = -1;
            this.btnViewMode2.LinkSurroundToAutoCheck = false;
            this.btnViewMode2.Location = new System.Drawing.Point(303, 14);
            this.btnViewMode2.MyImageList = null;
            this.btnViewMode2.Name = "btnViewMode2";
            this.btnViewMode2.NextControlToFocus = null;
            this.btnViewMode2.PreviousControlToFocus = null;
            this.btnViewMode2.RadiusButton = 0F;
            this.btnViewMode2.ResizeSurroundedButton = 4;
            this.btnViewMode2.ShowFocus = false;
            this.btnViewMode2.Size = new System.Drawing.Size(30, 8);
            this.btnViewMode2.SpaceSeparator = false;
            this.btnViewMode2.Surround = false;
            this.btnViewMode2.SurroundAllow = false;
            this.btnViewMode2.SurroundColor = System.Drawing.Color.Empty;
            this.btnViewMode2.SurroundType = LorviDor.IpdButton.enumSurroundType.BorderOut;
            this.btnViewMode2.TabIndex = 77;
            this.btnViewMode2.TabStop = false;
            this.btnViewMode2.TextAjust = LorviDor.IpdButton.enumTextAjust.CentreHauteurExacte;
            this.btnViewMode2.TextAlign = LorviDor.IpdButton.enumTextAlign.BottomCenter;
            this.btnViewMode2.TextButton = "";
            this.btnViewMode2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnViewMode2.Click += new System.EventHandler(this.btnViewMode2_Click);
            // 
            // btnViewMode3
            // 
            this.btnViewMode3.AutoCheck = false;
            this.btnViewMode3.AutoPaintButton = true;
            this.btnViewMode3.BackColor = System.Drawing.Color.Transparent;
            this.btnViewMode3.ButtonColorFrom = System.Drawing.Color.DimGray;
            this.btnViewMode3.ButtonColorTo = System.Drawing.Color.RoyalBlue;
            this.btnViewMode3.Checked = false;
            this.btnViewMode3.CheckedState = LorviDor.IpdButton.enumCheckState.None;
            this.btnViewMode3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnViewMode3.DisplayMode = LorviDor.IpdButton.DisplayModes.OwnerDrawRounded;
            this.btnViewMode3.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnViewMode3.EnabledColorTo = System.Drawing.Color.White;
            this.btnViewMode3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewMode3.ForeColorButton = System.Drawing.Color.Black;
            this.btnViewMode3.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnViewMode3.IndexImageChecked = -1;
            this.btnViewMode3.IndexImageDisable = -1;
            this.btnViewMode3.IndexImageEnable = -1;
            this.btnViewMode3.IndexImageMouseHover = -1;
            this.btnViewMode3.LinkSurroundToAutoCheck = false;
            this.btnViewMode3.Location = new System.Drawing.Point(303, 23);
            this.btnViewMode3.MyImageList = null;
            this.btnViewMode3.Name = "btnViewMode3";
            this.btnViewMode3.NextControlToFocus = null;
            this.btnViewMode3.PreviousControlToFocus = null;
            this.btnViewMode3.RadiusButton = 0F;
            this.btnViewMode3.ResizeSurroundedButton = 4;
            this.btnViewMode3.ShowFocus = false;
            this.btnViewMode3.Size = new System.Drawing.Size(30, 8);
            this.btnViewMode3.SpaceSeparator = false;
            this.btnViewMode3.Surround = false;
            this.btnViewMode3.SurroundAllow = false;
            this.btnViewMode3.SurroundColor = System.Drawing.Color.Empty;
            this.btnViewMode3.SurroundType = LorviDor.IpdButton.enumSurroundType.BorderOut;
            this.btnViewMode3.TabIndex = 76;
            this.btnViewMode3.TabStop = false;
            this.btnViewMode3.TextAjust = LorviDor.IpdButton.enumTextAjust.CentreHauteurExacte;
            this.btnViewMode3.TextAlign = LorviDor.IpdButton.enumTextAlign.BottomCenter;
            this.btnViewMode3.TextButton = "";
            this.btnViewMode3.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnViewMode3.Click += new System.EventHandler(this.btnViewMode3_Click);
            // 
            // btnViewMode1
            // 
            this.btnViewMode1.AutoCheck = false;
            this.btnViewMode1.AutoPaintButton = true;
            this.btnViewMode1.BackColor = System.Drawing.Color.DarkGray;
            this.btnViewMode1.ButtonColorFrom = System.Drawing.Color.DimGray;
            this.btnViewMode1.ButtonColorTo = System.Drawing.Color.RoyalBlue;
            this.btnViewMode1.Checked = false;
            this.btnViewMode1.CheckedState = LorviDor.IpdButton.enumCheckState.None;
            this.btnViewMode1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnViewMode1.DisplayMode = LorviDor.IpdButton.DisplayModes.OwnerDrawRounded;
            this.btnViewMode1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnViewMode1.EnabledColorTo = System.Drawing.Color.White;
            this.btnViewMode1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewMode1.ForeColorButton = System.Drawing.Color.White;
            this.btnViewMode1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnViewMode1.IndexImageChecked = -1;
            this.btnViewMode1.IndexImageDisable = -1;
            this.btnViewMode1.IndexImageEnable = -1;
            this.btnViewMode1.IndexImageMouseHover = -1;
            this.btnViewMode1.LinkSurroundToAutoCheck = false;
            this.btnViewMode1.Location = new System.Drawing.Point(303, 5);
            this.btnViewMode1.MyImageList = null;
            this.btnViewMode1.Name = "btnViewMode1";
            this.btnViewMode1.NextControlToFocus = null;
            this.btnViewMode1.PreviousControlToFocus = null;
            this.btnViewMode1.RadiusButton = 0F;
            this.btnViewMode1.ResizeSurroundedButton = 4;
            this.btnViewMode1.ShowFocus = false;
            this.btnViewMode1.Size = new System.Drawing.Size(30, 8);
            this.btnViewMode1.SpaceSeparator = false;
            this.btnViewMode1.Surround = false;
            this.btnViewMode1.SurroundAllow = false;
            this.btnViewMode1.SurroundColor = System.Drawing.Color.Empty;
            this.btnViewMode1.SurroundType = LorviDor.IpdButton.enumSurroundType.BorderOut;
            this.btnViewMode1.TabIndex = 75;
            this.btnViewMode1.TabStop = false;
            this.btnViewMode1.TextAjust = LorviDor.IpdButton.enumTextAjust.CentreHauteurExacte;
            this.btnViewMode1.TextAlign = LorviDor.IpdButton.enumTextAlign.BottomCenter;
            this.btnViewMode1.TextButton = "";
            this.btnViewMode1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnViewMode1.Click += new System.EventHandler(this.btnViewMode1_Click);
            // 
            // pnlVideoDisplay
            // 
            this.pnlVideoDisplay.BackColor = System.Drawing.Color.LightSlateGray;
            this.pnlVideoDisplay.Location = new System.Drawing.Point(1, 70);
            this.pnlVideoDisplay.Name = "pnlVideoDisplay";
            this.pnlVideoDisplay.Size = new System.Drawing.Size(362, 300);
            this.pnlVideoDisplay.TabIndex = 0;
            // 
            // pnlTimeInformation
            // 
            this.pnlTimeInformation.BackColor = System.Drawing.Color.LightSlateGray;
            this.pnlTimeInformation.Controls.Add(this.timeInformation);
            this.pnlTimeInformation.Location = new System.Drawing.Point(1, 370);
            this.pnlTimeInformation.Name = "pnlTimeInformation";
            this.pnlTimeInformation.Size = new System.Drawing.Size(361, 47);
            this.pnlTimeInformation.TabIndex = 0;
            // 
            // pnlTransportFunctions
            // 
            this.pnlTransportFunctions.BackColor = System.Drawing.Color.LightSlateGray;
            this.pnlTransportFunctions.Controls.Add(this.transportBar);
            this.pnlTransportFunctions.Location = new System.Drawing.Point(1, 410);
            this.pnlTransportFunctions.Name = "pnlTransportFunctions";
            this.pnlTransportFunctions.Size = new System.Drawing.Size(361, 75);
            this.pnlTransportFunctions.TabIndex = 0;
            // 
            // pnlClipCreation
            // 
            this.pnlClipCreation.BackColor = System.Drawing.Color.LightSlateGray;
            this.pnlClipCreation.Controls.Add(this.clipCreationBar);
            this.pnlClipCreation.Location = new System.Drawing.Point(1, 485);
            this.pnlClipCreation.Name = "pnlClipCreation";
            this.pnlClipCreation.Size = new System.Drawing.Size(361, 153);
            this.pnlClipCreation.TabIndex = 0;
            // 
            // pnlInfos
            // 
            this.pnlInfos.BackColor = System.Drawing.Color.LightSlateGray;
            this.pnlInfos.Controls.Add(this.tabControl);
            this.pnlInfos.Location = new System.Drawing.Point(362, 1);
            this.pnlInfos.Name = "pnlInfos";
            this.pnlInfos.Size = new System.Drawing.Size(480, 630);
            this.pnlInfos.TabIndex = 1;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageClipInfo);
            this.tabControl.Controls.Add(this.tabPageMetadata);
            this.tabControl.Controls.Add(this.tabPageGangedChannels);
            this.tabControl.Controls.Add(this.tabPageClipList);
            this.tabControl.Location = new System.Drawing.Point(4, 4);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(470, 630);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageClipInfo
            // 
            this.tabPageClipInfo.BackColor = System.Drawing.Color.LightSlateGray;
            this.tabPageClipInfo.Controls.Add(this.clipInformation);
            this.tabPageClipInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageClipInfo.Name = "tabPageClipInfo";
            this.tabPageClipInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageClipInfo.Size = new System.Drawing.Size(462, 604);
            this.tabPageClipInfo.TabIndex = 2;
            this.tabPageClipInfo.Text = "Clip Information";
            // 
            // tabPageMetadata
            // 
            this.tabPageMetadata.AutoScroll = true;
            this.tabPageMetadata.Controls.Add(this.metadataValuesPanel1);
            this.tabPageMetadata.Location = new System.Drawing.Point(4, 22);
            this.tabPageMetadata.Name = "tabPageMetadata";
            this.tabPageMetadata.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMetadata.Size = new System.Drawing.Size(462, 604);
            this.tabPageMetadata.TabIndex = 4;
            this.tabPageMetadata.Text = "Metadata";
            this.tabPageMetadata.UseVisualStyleBackColor = true;
            // 
            // metadataValuesPanel1
            // 
            this.metadataValuesPanel1.AutoScroll = true;
            this.metadataValuesPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.metadataValuesPanel1.CBProfileVisible = false;
            this.metadataValuesPanel1.CurrentType = RenlaNix.CIPRemoteConstants.ProfileType.Asset;
            this.metadataValuesPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metadataValuesPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.metadataValuesPanel1.IsMultiEdit = false;
            this.metadataValuesPanel1.Location = new System.Drawing.Point(3, 3);
            this.metadataValuesPanel1.Name = "metadataValuesPanel1";
            this.metadataValuesPanel1.NbColumn = 1;
            this.metadataValuesPanel1.Size = new System.Drawing.Size(456, 598);
            this.metadataValuesPanel1.TabIndex = 0;
            // 
            // tabPageGangedChannels
            // 
            this.tabPageGangedChannels.BackColor = System.Drawing.Color.LightSlateGray;
            this.tabPageGangedChannels.Controls.Add(this.gangedChannels);
            this.tabPageGangedChannels.Location = new System.Drawing.Point(4, 22);
            this.tabPageGangedChannels.Name = "tabPageGangedChannels";
            this.tabPageGangedChannels.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGangedChannels.Size = new System.Drawing.Size(462, 604);
            this.tabPageGangedChannels.TabIndex = 3;
            this.tabPageGangedChannels.Text = "Ganged channels";
            // 
            // tabPageClipList
            // 
            this.tabPageClipList.BackColor = System.Drawing.Color.LightSlateGray;
            this.tabPageClipList.Location = new System.Drawing.Point(4, 22);
            this.tabPageClipList.Name = "tabPageClipList";
            this.tabPageClipList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageClipList.Size = new System.Drawing.Size(462, 604);
            this.tabPageClipList.TabIndex = 3;
            this.tabPageClipList.Text = "Clip-list";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(239, 315);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(132, 100);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 68;
            this.pictureBox2.TabStop = false;
            // 
            // textBox9
            // 
            this.textBox9.BackColor = System.Drawing.Color.DarkGray;
            this.textBox9.Location = new System.Drawing.Point(86, 103);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(100, 20);
            this.textBox9.TabIndex = 61;
            this.textBox9.Text = "Input 1";
            // 
            // transportBar
            // 
            this.transportBar.BackColor = System.Drawing.Color.Transparent;
            this.transportBar.Location = new System.Drawing.Point(0, 0);
            this.transportBar.Name = "transportBar";
            this.transportBar.Size = new System.Drawing.Size(361, 75);
            this.transportBar.TabIndex = 0;
            this.transportBar.VdrEventCatcher = null;
            // 
            // clipInformation
            // 
            this.clipInformation.BackColor = System.Drawing.Color.Transparent;
            this.clipInformation.ClipInformationUpdateInProgress = false;
            this.clipInformation.Location = new System.Drawing.Point(-5, 12);
            this.clipInformation.Name = "clipInformation";
            this.clipInformation.Size = new System.Drawing.Size(480, 570);
            this.clipInformation.TabIndex = 0;
            // 
            // gangedChannels
            // 
            this.gangedChannels.BackColor = System.Drawing.Color.Transparent;
            this.gangedChannels.Location = new System.Drawing.Point(0, 9);
            this.gangedChannels.Name = "gangedChannels";
            this.gangedChannels.Size = new System.Drawing.Size(460, 573);
            this.gangedChannels.TabIndex = 0;
            this.gangedChannels.VdrEventCatcher = null;
            // 
            // clipCreationBar
            // 
            this.clipCreationBar.BackColor = System.Drawing.Color.Transparent;
            this.clipCreationBar.ClipBorneUpdateInProgress = true;
            this.clipCreationBar.ClipInformationUpdateInProgress = true;
            this.clipCreationBar.ClipUserFieldsUpdateInProgress = true;
            this.clipCreationBar.Location = new System.Drawing.Point(3, 0);
            this.clipCreationBar.Name = "clipCreationBar";
            this.clipCreationBar.Size = new System.Drawing.Size(361, 153);
            this.clipCreationBar.TabIndex = 0;
            this.clipCreationBar.VdrEventCatcher = null;
            // 
            // timeInformation
            // 
            this.timeInformation.BackColor = System.Drawing.Color.Transparent;
            this.timeInformation.Location = new System.Drawing.Point(0, -4);
            this.timeInformation.Name = "timeInformation";
            this.timeInformation.Size = new System.Drawing.Size(361, 39);
            this.timeInformation.TabIndex = 0;
            this.timeInformation.VdrEventCatcher = null;
            // 
            // channelInfo
            // 
            this.channelInfo.BackColor = System.Drawing.Color.Transparent;
            this.channelInfo.ChannelName = "Channel name";
            this.channelInfo.IsLinkedToShuttle = false;
            this.channelInfo.Location = new System.Drawing.Point(3, 3);
            this.channelInfo.Name = "channelInfo";
            this.channelInfo.ShortcutActivated = false;
            this.channelInfo.Size = new System.Drawing.Size(355, 67);
            this.channelInfo.TabIndex = 79;
            this.channelInfo.VdrEventCatcher = null;
            // 
            // ControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTransportFunctions);
            this.Controls.Add(this.pnlInfos);
            this.Controls.Add(this.pnlVideoDisplay);
            this.Controls.Add(this.pnlClipCreation);
            this.Controls.Add(this.pnlTimeInformation);
            this.Controls.Add(this.pnlChannelInfo);
            this.Name = "ControlPanel";
            this.Size = new System.Drawing.Size(845, 659);
            this.Load += new System.EventHandler(this.ControlPanel_Load);
            this.pnlChannelInfo.ResumeLayout(false);
            this.pnlTimeInformation.ResumeLayout(false);
            this.pnlTransportFunctions.ResumeLayout(false);
            this.pnlClipCreation.ResumeLayout(false);
            this.pnlInfos.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageClipInfo.ResumeLayout(false);
            this.tabPageMetadata.ResumeLayout(false);
            this.tabPageGangedChannels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region events
        private void ParentForm_Resize(object sender, EventArgs e)
        {
            try
            {
                // The first Resize in Normal state after a minimize forces a relayout, which sets
                // the size and region of the current mode again.
                if (m_ParentFormHasBeenMinimized && ParentForm.WindowState == FormWindowState.Normal)
                {
                    m_ParentFormHasBeenMinimized = false;
                    SetViewMode(m_ViewMode, true);
                }
                else if (ParentForm.WindowState == FormWindowState.Minimized)
                {
                    m_ParentFormHasBeenMinimized = true;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        /// <summary>
        /// Set by ParentForm_Resize when the form is minimized and cleared after the relayout on
        /// restore.
        /// </summary>
        bool m_ParentFormHasBeenMinimized = false;
        /// <summary>
        /// Last title bar visibility seen by ParentForm_RegionChanged, so a region change causes a
        /// relayout only when the title bar appears or disappears.
        /// </summary>
        bool m_oldParentFormIsTitleBarVisible = true;
        private void ParentForm_RegionChanged(object sender, EventArgs e)
        {
            try
            {
                // Only acts when the form lies below 3000 on both axes and is in Normal state.
                if (ParentForm.Location.X < 3000)
                {
                    if (ParentForm.Location.Y < 3000)
                    {
                        if (ParentForm.WindowState == FormWindowState.Normal)
                        {
                            if (ParentForm is RenlaNix.IParentForm)
                            {
                                if (m_oldParentFormIsTitleBarVisible != ((RenlaNix.IParentForm)ParentForm).IsTitleBarVisible)
                                {
                                    m_oldParentFormIsTitleBarVisible = ((RenlaNix.IParentForm)ParentForm).IsTitleBarVisible;
                                    // Only modes 4 and 5 without video build a custom region. That
                                    // region moves by 17 pixels with the title bar, so only these
                                    // modes are laid out again.
                                    if (m_ViewMode == 4 || (m_ViewMode == 5 && !m_VideoDisplayIsLinkedToPlayer))
                                    {
                                        SetViewMode(m_ViewMode, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void CheckLockState()
        {
            // Without a parent form there is nothing to cover, so no overlay is created.
            if (ParentForm == null)
            {
                return;
            }
            try
            {
                // The Locker owns the player, so the overlay, if any, is unlocked and nothing is
                // covered.
                if (m_LockType == global::PlayerControler.LockType.Locker)
                {
                    if (m_LockForm != null && !m_LockForm.IsDisposed)
                    {
                        m_LockForm.UnLock();
                    }
                }
                else
                {
                    // An overlay is created only for a parent form with an Owner. Otherwise
                    // m_LockForm stays null and nothing below runs.
                    if (m_LockForm == null || m_LockForm.IsDisposed)
                    {
                        if (ParentForm.Owner != null)
                        {
                            m_LockForm = new LorviDor.LockForm(ParentForm
                                  , this, new Control[] { playlistView });
                            // The overlay passes drops to the catcher and the playlist, and passes
                            // drags to the catcher. Its mouse move lets a PartialLock user drag
                            // the on-air element.
                            m_LockForm.AllowDrop = true;
                            m_LockForm.DragDrop += new DragEventHandler(m_CVdrEventCatcher.VDR_DragDrop);
                            m_LockForm.DragDrop += new DragEventHandler(playlistView.DoDragDropControlPanel);
                            m_LockForm.DragOver += new DragEventHandler(m_CVdrEventCatcher.VDR_DragOver);
                            m_LockForm.MouseMove += new MouseEventHandler(m_LockForm_MouseMove);
                        }
                    }
                    else
                    {
                        // An existing overlay refreshes its control list instead of being created
                        // again.
                        m_LockForm.RefreshControlList();
                    }
                    if (m_LockForm != null && !m_LockForm.IsDisposed)
                    {
                        if (!m_ClipEditorMode)
                        {
                            // The region starts as the shape of the panel and then gets holes.
                            // Each control that stays usable is XORed out of the region and added
                            // to _controlList.
                            System.Drawing.Drawing2D.GraphicsPath _graphicsPath = null;
                            List<Control> _controlList = new List<Control>();
                            // The base rectangle starts at this control's location, is 2 pixels
                            // narrower than the form and reaches 3 pixels below the last panel
                            // shown. For example, in mode 2 without video the transport panel at Y
                            // 110 and 75 high gives a height of 188.
                            if (m_ViewMode == 1)
                            {
                                _graphicsPath = new LorviDor.RoundedRectangle(
                                Location
                                , new Size(ParentForm.Width - 2,
                                    0 + new Point(0, pnlTimeInformation.Location.Y + pnlTimeInformation.Height).Y + 3),
                                LorviDor.RoundedCorner.All,
                                5
                                ).ToGraphicsPath();
                            }
                            else if (m_ViewMode == 2)
                            {
                                _graphicsPath = new LorviDor.RoundedRectangle(
                                Location
                                , new Size(ParentForm.Width - 2,
                                    0 + new Point(0, pnlTransportFunctions.Location.Y + pnlTransportFunctions.Height).Y + 3),
                                LorviDor.RoundedCorner.All,
                                5
                                ).ToGraphicsPath();
                            }
                            else if (m_ViewMode == 3 || m_ViewMode == 4 || m_ViewMode == 5)
                            {
                                _graphicsPath = new LorviDor.RoundedRectangle(
                                Location
                                , new Size(ParentForm.Width - 2,
                                    0 + new Point(0, pnlClipCreation.Location.Y + pnlClipCreation.Height).Y + 3),
                                LorviDor.RoundedCorner.All,
                                5
                                ).ToGraphicsPath();
                            }
                            // Modes 4 and 5 add the info column, 2 pixels to the right of
                            // pnlInfos, reaching the form's right edge and 30 pixels less than the
                            // form in height.
                            if (m_ViewMode == 4 || m_ViewMode == 5)
                            {
                                _graphicsPath.AddPath(new LorviDor.RoundedRectangle(
                                    new Point(pnlInfos.Location.X + 2, pnlInfos.Location.Y),
                                    new Size(new Point(this.ParentForm.Width - pnlInfos.Location.X, 0).X,
                                    this.ParentForm.Height - 30),
                                    LorviDor.RoundedCorner.All,
                                    5
                                    ).ToGraphicsPath(), true);
                            }
                            _graphicsPath.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
                            Region _region = new Region(_graphicsPath);

                            // The channel name label is always left usable. Its shape is moved by
                            // its own location plus channelInfo's and pnlChannelInfo's, so it
                            // lines up with the panel.
                            _controlList.Add(channelInfo.lblChannelNameInstance);
                            _graphicsPath = channelInfo.lblChannelNameInstance.graphicsPath;
                            Region _regionTemp = new Region(_graphicsPath);
                            Point _location = channelInfo.lblChannelNameInstance.Location;
                            _location.Offset(channelInfo.Location);
                            _location.Offset(pnlChannelInfo.Location);
                            _regionTemp.Translate(_location.X, _location.Y);
                            _region.Xor(_regionTemp);
                            // Locked leaves only the lock button usable, besides the channel name
                            // and the shared cases below.
                            if (m_LockType == global::PlayerControler.LockType.Locked)
                            {
                                _controlList.Add(channelInfo.btnLockInstance);
                                _graphicsPath = channelInfo.btnLockInstance.graphicsPath;
                                _regionTemp = new Region(_graphicsPath);
                                _location = channelInfo.btnLockInstance.Location;
                                _location.Offset(channelInfo.Location);
                                _location.Offset(pnlChannelInfo.Location);
                                _regionTemp.Translate(_location.X, _location.Y);
                                _region.Xor(_regionTemp);
                            }
                            // LoResLock leaves usable the lock button, the EE button, the LSM ID
                            // box, the clip name box and the latest clips box.
                            if (m_LockType == global::PlayerControler.LockType.LoResLock)
                            {
                                _controlList.Add(channelInfo.btnLockInstance);
                                _graphicsPath = channelInfo.btnLockInstance.graphicsPath;
                                _regionTemp = new Region(_graphicsPath);
                                _location = channelInfo.btnLockInstance.Location;
                                _location.Offset(channelInfo.Location);
                                _location.Offset(pnlChannelInfo.Location);
                                _regionTemp.Translate(_location.X, _location.Y);
                                _region.Xor(_regionTemp);

                                _controlList.Add(transportBar.btnEEInstance);
                                _graphicsPath = transportBar.btnEEInstance.graphicsPath;
                                _regionTemp = new Region(_graphicsPath);
                                _location = transportBar.btnEEInstance.Location;
                                _location.Offset(transportBar.Location);
                                _location.Offset(pnlTransportFunctions.Location);
                                _regionTemp.Translate(_location.X, _location.Y);
                                _region.Xor(_regionTemp);

                                _controlList.Add(channelInfo.txtLsmIDInstance);
                                // Boxes without a graphics path use their bounds, turned into
                                // screen coordinates through their parent and then into the
                                // overlay's coordinates.
                                Rectangle _clipToRegion = m_LockForm.RectangleToClient(
                                    channelInfo.txtLsmIDInstance.Parent.RectangleToScreen(channelInfo.txtLsmIDInstance.Bounds));
                                _regionTemp = new Region(_clipToRegion);
                                _region.Xor(_regionTemp);

                                _controlList.Add(channelInfo.cbClipNameInstance);
                                _clipToRegion = m_LockForm.RectangleToClient(
                                    channelInfo.cbClipNameInstance.Parent.RectangleToScreen(channelInfo.cbClipNameInstance.Bounds));
                                _regionTemp = new Region(_clipToRegion);
                                _region.Xor(_regionTemp);

                                _controlList.Add(clipCreationBar.cbLastestCreatedClipsInstance);
                                _clipToRegion = m_LockForm.RectangleToClient(
                                    clipCreationBar.cbLastestCreatedClipsInstance.Parent.RectangleToScreen(
                                    clipCreationBar.cbLastestCreatedClipsInstance.Bounds));
                                _regionTemp = new Region(_clipToRegion);
                                _region.Xor(_regionTemp);

                            }
                            // In PartialLock the transport controls are usable above mode 1. The
                            // LSM ID, clip name and lock button are usable in every mode.
                            if (m_LockType == global::PlayerControler.LockType.PartialLock)
                            {
                                Rectangle _clipToRegion;
                                if (m_ViewMode > 1)
                                {
                                    _controlList.Add(transportBar.btnEEInstance);
                                    _graphicsPath = transportBar.btnEEInstance.graphicsPath;
                                    _regionTemp = new Region(_graphicsPath);
                                    _location = transportBar.btnEEInstance.Location;
                                    _location.Offset(transportBar.Location);
                                    _location.Offset(pnlTransportFunctions.Location);
                                    _regionTemp.Translate(_location.X, _location.Y);
                                    _region.Xor(_regionTemp);

                                    _controlList.Add(transportBar.btnSnapInstance);
                                    _graphicsPath = transportBar.btnSnapInstance.graphicsPath;
                                    _regionTemp = new Region(_graphicsPath);
                                    _location = transportBar.btnSnapInstance.Location;
                                    _location.Offset(transportBar.Location);
                                    _location.Offset(pnlTransportFunctions.Location);
                                    _regionTemp.Translate(_location.X, _location.Y);
                                    _region.Xor(_regionTemp);

                                    _controlList.Add(transportBar.btnPlayInstance);
                                    _graphicsPath = transportBar.btnPlayInstance.graphicsPath;
                                    _regionTemp = new Region(_graphicsPath);
                                    _location = transportBar.btnPlayInstance.Location;
                                    _location.Offset(transportBar.Location);
                                    _location.Offset(pnlTransportFunctions.Location);
                                    _regionTemp.Translate(_location.X, _location.Y);
                                    _region.Xor(_regionTemp);

                                    _controlList.Add(transportBar.btnPauseInstance);
                                    _graphicsPath = transportBar.btnPauseInstance.graphicsPath;
                                    _regionTemp = new Region(_graphicsPath);
                                    _location = transportBar.btnPauseInstance.Location;
                                    _location.Offset(transportBar.Location);
                                    _location.Offset(pnlTransportFunctions.Location);
                                    _regionTemp.Translate(_location.X, _location.Y);
                                    _region.Xor(_regionTemp);

                                    _controlList.Add(transportBar.btnFFInstance);
                                    _graphicsPath = transportBar.btnFFInstance.graphicsPath;
                                    _regionTemp = new Region(_graphicsPath);
                                    _location = transportBar.btnFFInstance.Location;
                                    _location.Offset(transportBar.Location);
                                    _location.Offset(pnlTransportFunctions.Location);
                                    _regionTemp.Translate(_location.X, _location.Y);
                                    _region.Xor(_regionTemp);

                                    _controlList.Add(transportBar.btnFRInstance);
                                    _graphicsPath = transportBar.btnFRInstance.graphicsPath;
                                    _regionTemp = new Region(_graphicsPath);
                                    _location = transportBar.btnFRInstance.Location;
                                    _location.Offset(transportBar.Location);
                                    _location.Offset(pnlTransportFunctions.Location);
                                    _regionTemp.Translate(_location.X, _location.Y);
                                    _region.Xor(_regionTemp);

                                    // Loop and return are left usable only when the player is not
                                    // on a timeline.
                                    if (!m_PlayerControler.IsTimeline)
                                    {
                                        _controlList.Add(timeInformation.btnLoopInstance);
                                        _graphicsPath = timeInformation.btnLoopInstance.graphicsPath;
                                        _regionTemp = new Region(_graphicsPath);
                                        _location = timeInformation.btnLoopInstance.Location;
                                        _location.Offset(timeInformation.Location);
                                        _location.Offset(pnlTimeInformation.Location);
                                        _regionTemp.Translate(_location.X, _location.Y);
                                        _region.Xor(_regionTemp);

                                        _controlList.Add(transportBar.btnRetInstance);
                                        _graphicsPath = transportBar.btnRetInstance.graphicsPath;
                                        _regionTemp = new Region(_graphicsPath);
                                        _location = transportBar.btnRetInstance.Location;
                                        _location.Offset(transportBar.Location);
                                        _location.Offset(pnlTransportFunctions.Location);
                                        _regionTemp.Translate(_location.X, _location.Y);
                                        _region.Xor(_regionTemp);
                                    }

                                    // The grab-to-file button is left usable only when it is
                                    // visible.
                                    if (transportBar.btnGrabToFileInstance.Visible)
                                    {
                                        _controlList.Add(transportBar.btnGrabToFileInstance);
                                        _graphicsPath = transportBar.btnGrabToFileInstance.graphicsPath;
                                        _regionTemp = new Region(_graphicsPath);
                                        _location = transportBar.btnGrabToFileInstance.Location;
                                        _location.Offset(transportBar.Location);
                                        _location.Offset(pnlTransportFunctions.Location);
                                        _regionTemp.Translate(_location.X, _location.Y);
                                        _region.Xor(_regionTemp);
                                    }

                                    // On the ganged tab, its sync, gang all and ungang all buttons
                                    // are left usable too.
                                    if (tabControl.SelectedTab == tabPageGangedChannels)
                                    {
                                        _graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

                                        _controlList.Add(gangedChannels.btnSyncInstance);
                                        _graphicsPath.AddRectangle(
                                            m_LockForm.RectangleToClient(
                                            gangedChannels.RectangleToScreen(gangedChannels.btnSyncInstance.Bounds)));
                                        _regionTemp = new Region(_graphicsPath);
                                        _region.Xor(_regionTemp);

                                        _graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

                                        _controlList.Add(gangedChannels.btnGangAllInstance);
                                        _graphicsPath.AddRectangle(
                                            m_LockForm.RectangleToClient(
                                            gangedChannels.RectangleToScreen(gangedChannels.btnGangAllInstance.Bounds)));
                                        _regionTemp = new Region(_graphicsPath);
                                        _region.Xor(_regionTemp);

                                        _graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

                                        _controlList.Add(gangedChannels.btnUnGangAllInstance);
                                        _graphicsPath.AddRectangle(
                                            m_LockForm.RectangleToClient(
                                            gangedChannels.RectangleToScreen(gangedChannels.btnUnGangAllInstance.Bounds)));
                                        _regionTemp = new Region(_graphicsPath);
                                        _region.Xor(_regionTemp);

                                    }
                                    // The latest clips box is left usable above mode 1.
                                    _controlList.Add(clipCreationBar.cbLastestCreatedClipsInstance);
                                    _clipToRegion = m_LockForm.RectangleToClient(
                                        clipCreationBar.cbLastestCreatedClipsInstance.Parent.RectangleToScreen(
                                        clipCreationBar.cbLastestCreatedClipsInstance.Bounds));
                                    _regionTemp = new Region(_clipToRegion);
                                    _region.Xor(_regionTemp);
                                }
                                // These three are left usable in every mode under PartialLock.
                                _controlList.Add(channelInfo.txtLsmIDInstance);
                                _clipToRegion = m_LockForm.RectangleToClient(
                                    channelInfo.txtLsmIDInstance.Parent.RectangleToScreen(channelInfo.txtLsmIDInstance.Bounds));
                                _regionTemp = new Region(_clipToRegion);
                                _region.Xor(_regionTemp);

                                _controlList.Add(channelInfo.cbClipNameInstance);
                                _clipToRegion = m_LockForm.RectangleToClient(
                                    channelInfo.cbClipNameInstance.Parent.RectangleToScreen(channelInfo.cbClipNameInstance.Bounds));
                                _regionTemp = new Region(_clipToRegion);
                                _region.Xor(_regionTemp);

                                _controlList.Add(channelInfo.btnLockInstance);
                                _graphicsPath = channelInfo.btnLockInstance.graphicsPath;
                                _regionTemp = new Region(_graphicsPath);
                                _location = channelInfo.btnLockInstance.Location;
                                _location.Offset(channelInfo.Location);
                                _location.Offset(pnlChannelInfo.Location);
                                _regionTemp.Translate(_location.X, _location.Y);
                                _region.Xor(_regionTemp);
                            }

                            // PartialLockWithAddClip leaves usable play, pause, FF, FR, grab and
                            // cue in above mode 1, plus the LSM ID, clip name and lock button.
                            if (m_LockType == global::PlayerControler.LockType.PartialLockWithAddClip)
                            {
                                if (m_ViewMode > 1)
                                {
                                    _controlList.Add(transportBar.btnPlayInstance);
                                    _graphicsPath = transportBar.btnPlayInstance.graphicsPath;
                                    _regionTemp = new Region(_graphicsPath);
                                    _location = transportBar.btnPlayInstance.Location;
                                    _location.Offset(transportBar.Location);
                                    _location.Offset(pnlTransportFunctions.Location);
                                    _regionTemp.Translate(_location.X, _location.Y);
                                    _region.Xor(_regionTemp);

                                    _controlList.Add(transportBar.btnPauseInstance);
                                    _graphicsPath = transportBar.btnPauseInstance.graphicsPath;
                                    _regionTemp = new Region(_graphicsPath);
                                    _location = transportBar.btnPauseInstance.Location;
                                    _location.Offset(transportBar.Location);
                                    _location.Offset(pnlTransportFunctions.Location);
                                    _regionTemp.Translate(_location.X, _location.Y);
                                    _region.Xor(_regionTemp);

                                    _controlList.Add(transportBar.btnFFInstance);
                                    _graphicsPath = transportBar.btnFFInstance.graphicsPath;
                                    _regionTemp = new Region(_graphicsPath);
                                    _location = transportBar.btnFFInstance.Location;
                                    _location.Offset(transportBar.Location);
                                    _location.Offset(pnlTransportFunctions.Location);
                                    _regionTemp.Translate(_location.X, _location.Y);
                                    _region.Xor(_regionTemp);

                                    _controlList.Add(transportBar.btnFRInstance);
                                    _graphicsPath = transportBar.btnFRInstance.graphicsPath;
                                    _regionTemp = new Region(_graphicsPath);
                                    _location = transportBar.btnFRInstance.Location;
                                    _location.Offset(transportBar.Location);
                                    _location.Offset(pnlTransportFunctions.Location);
                                    _regionTemp.Translate(_location.X, _location.Y);
                                    _region.Xor(_regionTemp);

                                    if (transportBar.btnGrabToFileInstance.Visible)
                                    {
                                        _controlList.Add(transportBar.btnGrabToFileInstance);
                                        _graphicsPath = transportBar.btnGrabToFileInstance.graphicsPath;
                                        _regionTemp = new Region(_graphicsPath);
                                        _location = transportBar.btnGrabToFileInstance.Location;
                                        _location.Offset(transportBar.Location);
                                        _location.Offset(pnlTransportFunctions.Location);
                                        _regionTemp.Translate(_location.X, _location.Y);
                                        _region.Xor(_regionTemp);
                                    }

                                    // Cue in is left usable only when visible.
                                    if (clipCreationBar.btnCueIN.Visible)
                                    {
                                        _controlList.Add(clipCreationBar.btnCueIN);
                                        _graphicsPath = clipCreationBar.btnCueIN.graphicsPath;
                                        _regionTemp = new Region(_graphicsPath);
                                        _location = clipCreationBar.btnCueIN.Location;
                                        _location.Offset(clipCreationBar.Location);
                                        _location.Offset(pnlClipCreation.Location);
                                        _regionTemp.Translate(_location.X, _location.Y);
                                        _region.Xor(_regionTemp);
                                    }


                                }
                                _controlList.Add(channelInfo.txtLsmIDInstance);
                                Rectangle _clipToRegion = m_LockForm.RectangleToClient(
                                    channelInfo.txtLsmIDInstance.Parent.RectangleToScreen(channelInfo.txtLsmIDInstance.Bounds));
                                _regionTemp = new Region(_clipToRegion);
                                _region.Xor(_regionTemp);

                                _controlList.Add(channelInfo.cbClipNameInstance);
                                _clipToRegion = m_LockForm.RectangleToClient(
                                    channelInfo.cbClipNameInstance.Parent.RectangleToScreen(channelInfo.cbClipNameInstance.Bounds));
                                _regionTemp = new Region(_clipToRegion);
                                _region.Xor(_regionTemp);


                                _controlList.Add(channelInfo.btnLockInstance);
                                _graphicsPath = channelInfo.btnLockInstance.graphicsPath;
                                _regionTemp = new Region(_graphicsPath);
                                _location = channelInfo.btnLockInstance.Location;
                                _location.Offset(channelInfo.Location);
                                _location.Offset(pnlChannelInfo.Location);
                                _regionTemp.Translate(_location.X, _location.Y);
                                _region.Xor(_regionTemp);
                            }

                            // La méthode CheckLockState n'est pas appelé aprés que l'on aie fini
                            // d'ajuster la condition suivante avant de dessiner la ControlPanel.
                            // Les coordonnées du videopanel qui prendrait place ne sont donc
                            // pas encore calculées.
                            // C'est à cause de ceci que l'on utilise le pointeur du control à l'intérieur
                            // du pnlVideodisplay car elle possède les coordonnées displayées dans la barre de titre.
                            if (m_VideoDisplayIsLinkedToPlayer)
                            {
                                // The video panel is the first child of pnlVideoDisplay that is
                                // not null. Its region is built from its Bounds and moved by its
                                // Location plus the location of pnlVideoDisplay.
                                Control _VideoPanelControl = null;
                                for (int i = 0; i < pnlVideoDisplay.Controls.Count; i++)
                                {
                                    if (pnlVideoDisplay.Controls[i] != null)
                                    {
                                        _VideoPanelControl = pnlVideoDisplay.Controls[i];
                                        break;
                                    }
                                }
                                if (_VideoPanelControl != null)
                                {
                                    _controlList.Add(_VideoPanelControl);
                                    _regionTemp = new Region(_VideoPanelControl.Bounds);
                                    _location = _VideoPanelControl.Location;
                                    _location.Offset(pnlVideoDisplay.Location);
                                    _regionTemp.Translate(_location.X, _location.Y);
                                    _region.Xor(_regionTemp);
                                }
                            }
                            // In modes 4 and 5 the 20 pixel tab header row is always usable, so
                            // the user can change tabs while locked.
                            if (m_ViewMode == 4 || m_ViewMode == 5)
                            {
                                _graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

                                _controlList.Add(tabControl);
                                _graphicsPath.AddRectangle(new Rectangle(
                                    m_LockForm.PointToClient(pnlInfos.PointToScreen(tabControl.Location)),
                                    new Size(tabControl.Width, 20)));
                                _regionTemp = new Region(_graphicsPath);
                                _region.Xor(_regionTemp);

                                // On the ganged tab, the grid is usable.
                                if (tabControl.SelectedTab == tabPageGangedChannels)
                                {
                                    _graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

                                    _controlList.Add(gangedChannels.GridInstance);
                                    _graphicsPath.AddRectangle(
                                        m_LockForm.RectangleToClient(
                                        gangedChannels.RectangleToScreen(gangedChannels.GridInstance.Bounds)));
                                    _regionTemp = new Region(_graphicsPath);
                                    _region.Xor(_regionTemp);
                                }
                                // On the clip list tab the whole tab page is usable. Under
                                // PartialLockWithAddClip, the on-air panel is XORed separately
                                // before the tab page.
                                if (tabControl.SelectedTab == tabPageClipList)
                                {
                                    if (m_LockType == global::PlayerControler.LockType.PartialLockWithAddClip)
                                    {
                                        _graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                                        _controlList.Add(playlistView.PanelOnairInstance);
                                        _graphicsPath.AddRectangle(
                                            m_LockForm.RectangleToClient(
                                            tabControl.RectangleToScreen(playlistView.PanelOnairInstance.Bounds)));
                                        _regionTemp = new Region(_graphicsPath);
                                        _region.Xor(_regionTemp);
                                    }

                                    _graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

                                    _controlList.Add(tabPageClipList);
                                    _graphicsPath.AddRectangle(
                                        m_LockForm.RectangleToClient(
                                        tabControl.RectangleToScreen(tabPageClipList.Bounds)));
                                    _regionTemp = new Region(_graphicsPath);
                                    _region.Xor(_regionTemp);
                                }
                            }
                            // The view buttons are left usable as one block, when visible. For
                            // example, button 1 at (303, 5) and button 4 at (334, 5), 21 by 17,
                            // with button 5 8 high, give a 54 by 27 rectangle.
                            if (btnViewMode1.Visible)
                            {
                                _graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

                                _controlList.Add(btnViewMode1);
                                _controlList.Add(btnViewMode2);
                                _controlList.Add(btnViewMode3);
                                _controlList.Add(btnViewMode4);
                                _controlList.Add(btnViewMode5);
                                _graphicsPath.AddRectangle(new Rectangle(
                                    btnViewMode1.Location,
                                    new Size(btnViewMode4.Location.X - btnViewMode1.Location.X + btnViewMode4.Width + 2,
                                    btnViewMode4.Location.Y - btnViewMode1.Location.Y + btnViewMode4.Height + btnViewMode5.Height + 2)));
                                _regionTemp = new Region(_graphicsPath);
                                _region.Xor(_regionTemp);
                            }

                            // Hands the region and the list of usable controls to the overlay.
                            m_LockForm.LockFromControlPanel(this, _region, true, _controlList.ToArray());
                        }
                        else
                        {
                            // Editor mode starts from the whole bounds of this control in the
                            // overlay's coordinates and opens only the tab header row. The other
                            // controls are listed but not cut out of the region.
                            Region _region = new Region(
                                m_LockForm.RectangleToClient(this.Parent.RectangleToScreen(this.Bounds)));

                            _region.Xor(new Rectangle(
                                    m_LockForm.PointToClient(pnlInfos.PointToScreen(tabControl.Location)),
                                    new Size(tabControl.Width, 20)));
                            // The control list follows the same lock type rules as the normal
                            // branch, without the view mode condition.
                            List<Control> _controlList = new List<Control>();
                            if (m_VideoDisplayIsLinkedToPlayer)
                            {
                                Control _VideoPanelControl = null;
                                for (int i = 0; i < pnlVideoDisplay.Controls.Count; i++)
                                {
                                    if (pnlVideoDisplay.Controls[i] != null)
                                    {
                                        _VideoPanelControl = pnlVideoDisplay.Controls[i];
                                        break;
                                    }
                                }
                                if (_VideoPanelControl != null)
                                {
                                    _controlList.Add(_VideoPanelControl);
                                }
                            }
                            _controlList.Add(channelInfo.lblChannelNameInstance);
                            if (m_LockType == global::PlayerControler.LockType.Locked)
                            {
                                _controlList.Add(channelInfo.btnLockInstance);
                            }
                            if (m_LockType == global::PlayerControler.LockType.LoResLock)
                            {
                                _controlList.Add(channelInfo.btnLockInstance);

                                _controlList.Add(transportBar.btnEEInstance);
                                _controlList.Add(clipCreationBar.cbLastestCreatedClipsInstance);
                                _controlList.Add(channelInfo.txtLsmIDInstance);
                                _controlList.Add(channelInfo.cbClipNameInstance);
                            }
                            if (m_LockType == global::PlayerControler.LockType.PartialLock)
                            {
                                _controlList.Add(transportBar.btnEEInstance);
                                _controlList.Add(transportBar.btnSnapInstance);
                                _controlList.Add(transportBar.btnRetInstance);
                                _controlList.Add(transportBar.btnPlayInstance);
                                _controlList.Add(transportBar.btnPauseInstance);
                                _controlList.Add(transportBar.btnFFInstance);
                                _controlList.Add(transportBar.btnFRInstance);
                                if (!m_PlayerControler.IsTimeline)
                                {
                                    _controlList.Add(timeInformation.btnLoopInstance);
                                }
                                _controlList.Add(channelInfo.btnLockInstance);
                                if (transportBar.btnGrabToFileInstance.Visible)
                                {
                                    _controlList.Add(transportBar.btnGrabToFileInstance);
                                }
                                _controlList.Add(channelInfo.txtLsmIDInstance);
                                _controlList.Add(channelInfo.cbClipNameInstance);
                                _controlList.Add(clipCreationBar.cbLastestCreatedClipsInstance);

                                if (tabControl.SelectedTab == tabPageGangedChannels)
                                {
                                    _controlList.Add(gangedChannels.btnSyncInstance);
                                    _controlList.Add(gangedChannels.btnGangAllInstance);
                                    _controlList.Add(gangedChannels.btnUnGangAllInstance);
                                }
                            }
                            if (tabControl.SelectedTab == tabPageGangedChannels)
                            {
                                _controlList.Add(gangedChannels.GridInstance);
                            }
                            if (tabControl.SelectedTab == tabPageClipList)
                            {
                                _controlList.Add(tabPageClipList);
                            }

                            // In editor mode the overlay covers the parent container that the
                            // component manager knows, and not the parent form.
                            m_LockForm.Lock((Control)ComponentManager.CComponentManager.componentManager.GetParentContainer(this), _region,
                                _controlList.ToArray());
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        private void m_LockForm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Only under PartialLock with the left button down can a drag start from the
                // overlay.
                if (m_LockType == global::PlayerControler.LockType.PartialLock
                    && ((e.Button & MouseButtons.Left) == MouseButtons.Left))
                {
                    // Waits until the pointer has moved more than 5 pixels from where the press
                    // was first seen, so a plain click does not start a drag.
                    if (IsXFarFromY(e.Location))
                    {
                        Control _ctrlToSource = null;
                        if (this != null)
                        {
                            _ctrlToSource = this;
                        }
                        else
                        {
                            _ctrlToSource = RenlaNix.StaticMatrixFunction.FormMatrix;
                        }
                        // Builds one PlaylistElem exchange object carrying the on-air playlist
                        // item ID, or -1 when nothing is on air.
                        RenlaNix.CExchangeObjects _ExchangeObjects = new RenlaNix.CExchangeObjects(_ctrlToSource);
                        RenlaNix.CExchangeObject _ExchangeObject = new RenlaNix.CExchangeObject();
                        _ExchangeObject.Type = RenlaNix.ExchangeObjectType.PlaylistElem;
                        if (m_PlayerControler.CurrentElemIDONAIR > 0 &&
                            m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value > 0)
                        {
                            _ExchangeObject.PrimaryKey = m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value;
                        }
                        else
                        {
                            _ExchangeObject.PrimaryKey = -1;
                        }
                        _ExchangeObjects.Add(_ExchangeObject);
                        // The drag is started from the playlist grid, with the ControlPanel
                        // component type and all effects allowed.
                        DragDropManager.CDragDropManager.Instance.DoDragDrop(playlistView.ClipListDataGrid,
                            RenlaNix.DragDropComponent.ControlPanel, _ExchangeObjects, DragDropEffects.All);
                    }
                }
                else
                {
                    // Any move without PartialLock or without the left button clears the recorded
                    // start point.
                    first_mousedown_location = Point.Empty;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Point.Empty means that no press point has been recorded yet.
        /// </summary>
        private Point first_mousedown_location = new Point();
        private bool IsXFarFromY(Point curr_location)
        {
            // The first call only records the point and returns false. Later calls measure the
            // straight-line distance from it. For example, (10,10) to (13,14) is 5 and gives
            // false, while (10,10) to (14,14) is about 5.66 and gives true.
            int sensibility = 5;
            double distance = 0;
            bool retval = false;
            try
            {
                if (!first_mousedown_location.IsEmpty)
                {
                    distance = Math.Sqrt(Math.Pow(first_mousedown_location.X - curr_location.X, 2)
                        + Math.Pow(first_mousedown_location.Y - curr_location.Y, 2));
                    // Every measured distance is written to the log.
                    Log.CLog.Log.AddLog(m_LogType, String.Format("Distance from ({0},{1}) = {2}",
                        first_mousedown_location.X, first_mousedown_location.Y, distance));
                }
                else
                {
                    first_mousedown_location = curr_location;
                }
                retval = distance > sensibility;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            return retval;
        }
        #endregion

        public void AddKeyword(KeywordOperations.CDictionaryItem _Keyword)
        {
            try
            {
                // Keyword operations all go to clipInformation.
                clipInformation.AddKeyword(_Keyword);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void AddKeyword(string _Keyword)
        {
            try
            {
                clipInformation.AddKeyword(_Keyword);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void ApplyKeywords()
        {
            try
            {
                clipInformation.ApplyKeywords();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void ChangeChannel()
        {
            try
            {
                clipInformation.ChangeChannel();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void GiveMeKeywords(IpdInterfaces.IKeywordControler _Sender)
        {
            try
            {
                clipInformation.GiveMeKeywords(_Sender);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void RemoveKeyword(KeywordOperations.CDictionaryItem _Keyword)
        {
            try
            {
                clipInformation.RemoveKeyword(_Keyword);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void RemoveKeyword(string _Keyword)
        {
            try
            {
                clipInformation.RemoveKeyword(_Keyword);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        private void m_videoPanel_VideoModeChanged(RenlaNix.CIPRemoteConstants.VideoDisplayMode _VideoDisplayMode)
        {
            try
            {
                // Any mode other than NO_CONNECTION links video, unless InitLayout turned
                // m_VerifyVideoPanel off. NO_CONNECTION unlinks it. Both force a relayout because
                // the panels must move by 300 pixels.
                if (_VideoDisplayMode != RenlaNix.CIPRemoteConstants.VideoDisplayMode.NO_CONNECTION)
                {
                    if (!m_VideoDisplayIsLinkedToPlayer && m_VerifyVideoPanel)
                    {
                        m_VideoDisplayIsLinkedToPlayer = true;
                        m_GlobalContextualMenu.VideoDisplayIsLinkedToPlayer = m_VideoDisplayIsLinkedToPlayer;
                        SetViewMode(m_ViewMode, true);
                    }
                }
                else
                {
                    if (m_VideoDisplayIsLinkedToPlayer)
                    {
                        m_VideoDisplayIsLinkedToPlayer = false;
                        m_GlobalContextualMenu.VideoDisplayIsLinkedToPlayer = m_VideoDisplayIsLinkedToPlayer;
                        SetViewMode(m_ViewMode, true);
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void OnAirStatusChanged(bool _IsChannelOnAir)
        {
            try
            {
                // The on-air state goes to the channel and transport bars.
                channelInfo.OnAirStatusChanged(_IsChannelOnAir);
                transportBar.OnAirStatusChanged(_IsChannelOnAir);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        private void UserManager_DefaultPlaylistChanged(IpdDataObject.PlaylistItem _Playlist)
        {
            try
            {
                // A null playlist is sent as -1, so clipCreationBar knows there is no default
                // playlist.
                if (_Playlist != null)
                {

                    clipCreationBar.DefaultPlaylistChanged(_Playlist.PlaylistID.Value);
                }
                else
                {
                    clipCreationBar.DefaultPlaylistChanged(-1);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }


        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The holes in the overlay depend on the selected tab, so both lock states are
                // recomputed.
                CheckLockState();
                playlistView.CheckLockState();
              
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }




        private void Reinit()
        {
            try
            {
                // Reinit with no argument also clears the ganged grid.
                Reinit(true);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        private void Reinit(bool _ReinitGangedChannels)
        {
            try
            {
                // channelInfo gets true when not linked to PGM, the same value ChangeColors
                // passes.
                channelInfo.Reinit(!m_PlayerControler.IsLinkedToPGM);
                transportBar.Reinit();
                timeInformation.Reinit();
                clipCreationBar.Reinit();
                clipInformation.Reinit();
                if (_ReinitGangedChannels)
                {
                    gangedChannels.Reinit();
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        private void ControlPanel_Resize(object sender, EventArgs e)
        {
            try
            {
                // The container moved or resized, so both overlays are recomputed to follow it.
                CheckLockState();
                playlistView.CheckLockState();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToPGM(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                if (m_PlayerControler != null)
                {
                    // Passes the link to the controller. NOT_OK is returned when the controller is
                    // null or throws.
                    return m_PlayerControler.LinkToPGM(_SerialNum, _PlayerChannelIndex);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Nothing here runs unless shortcuts are active. Without them, keys go straight to
                // the base handling.
                if (RenlaNix.StaticMatrixFunction.matrix.IsShortcutActivated())
                {
                    Keys _keyPressed = Keys.None;
                    _keyPressed = keyData;

                    //On regarde si il y a un titre en ON-Air
                    if (m_PlayerControler.CurrentElemPlaylistID > 0)
                    {
                        // While an element of a playlist is current, it is loaded from the
                        // database on each key press before the keys are checked.
                        IpdDataObject.PlaylistCtrlPlaylistElem _CleElem = new IpdDataObject.PlaylistCtrlPlaylistElem();
                        _CleElem.ID.Value = m_PlayerControler.CurrentElemPlaylistID;

                        if (_CleElem.LoadFromDB(false))
                        {
                            if (keyData == System.Windows.Forms.Keys.Insert)
                            {
                                // Insert stores the current time in m_lastInsertKey.
                                m_lastInsertKey = DateTime.Now;
                            }
                            // A digit, top row or keypad, sends macro 10 plus the digit when at
                            // most 2 seconds have passed since m_lastInsertKey. For example, digit
                            // 3 sends 13.
                            if (keyData == System.Windows.Forms.Keys.NumPad0 || keyData == System.Windows.Forms.Keys.D0)
                            {
                                if ((DateTime.Now - m_lastInsertKey).TotalSeconds <= 2)
                                {
                                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SendMacroCommand(10, _CleElem, m_PlayerControler);
                                }
                            }
                            else if (keyData == System.Windows.Forms.Keys.NumPad1 || keyData == System.Windows.Forms.Keys.D1)
                            {
                                if ((DateTime.Now - m_lastInsertKey).TotalSeconds <= 2)
                                {
                                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SendMacroCommand(11, _CleElem, m_PlayerControler);
                                }
                            }
                            else if (keyData == System.Windows.Forms.Keys.NumPad2 || keyData == System.Windows.Forms.Keys.D2)
                            {
                                if ((DateTime.Now - m_lastInsertKey).TotalSeconds <= 2)
                                {
                                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SendMacroCommand(12, _CleElem, m_PlayerControler);
                                }
                            }
                            else if (keyData == System.Windows.Forms.Keys.NumPad3 || keyData == System.Windows.Forms.Keys.D3)
                            {
                                if ((DateTime.Now - m_lastInsertKey).TotalSeconds <= 2)
                                {
                                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SendMacroCommand(13, _CleElem, m_PlayerControler);
                                }
                            }
                            else if (keyData == System.Windows.Forms.Keys.NumPad4 || keyData == System.Windows.Forms.Keys.D4)
                            {
                                if ((DateTime.Now - m_lastInsertKey).TotalSeconds <= 2)
                                {
                                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SendMacroCommand(14, _CleElem, m_PlayerControler);
                                }
                            }
                            else if (keyData == System.Windows.Forms.Keys.NumPad5 || keyData == System.Windows.Forms.Keys.D5)
                            {
                                if ((DateTime.Now - m_lastInsertKey).TotalSeconds <= 2)
                                {
                                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SendMacroCommand(15, _CleElem, m_PlayerControler);
                                }
                            }
                            else if (keyData == System.Windows.Forms.Keys.NumPad6 || keyData == System.Windows.Forms.Keys.D6)
                            {
                                if ((DateTime.Now - m_lastInsertKey).TotalSeconds <= 2)
                                {
                                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SendMacroCommand(16, _CleElem, m_PlayerControler);
                                }
                            }
                            else if (keyData == System.Windows.Forms.Keys.NumPad7 || keyData == System.Windows.Forms.Keys.D7)
                            {
                                if ((DateTime.Now - m_lastInsertKey).TotalSeconds <= 2)
                                {
                                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SendMacroCommand(17, _CleElem, m_PlayerControler);
                                }
                            }
                            else if (keyData == System.Windows.Forms.Keys.NumPad8 || keyData == System.Windows.Forms.Keys.D8)
                            {
                                if ((DateTime.Now - m_lastInsertKey).TotalSeconds <= 2)
                                {
                                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SendMacroCommand(18, _CleElem, m_PlayerControler);
                                }
                            }
                            else if (keyData == System.Windows.Forms.Keys.NumPad9 || keyData == System.Windows.Forms.Keys.D9)
                            {
                                if ((DateTime.Now - m_lastInsertKey).TotalSeconds <= 2)
                                {
                                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SendMacroCommand(19, _CleElem, m_PlayerControler);
                                }
                            }
                            else
                            {
                                // Any key that is not a digit sets m_lastInsertKey back to
                                // MinValue.
                                m_lastInsertKey = DateTime.MinValue;
                            }
                        }
                    }

                    //Gestion du left and Right pour la finesse de déplacement du jogBar
                    if ((_keyPressed & Keys.KeyCode) == Keys.Right)
                    {
                        if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            m_PlayerControler.DoStepInSeconds(2);
                            // Returning true consumes the key, so the focused control does not
                            // also handle the arrow.
                            return true;
                        }
                        else if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                        {
                            m_PlayerControler.DoStep(20);
                            return true;
                        }
                        else
                        {
                            m_PlayerControler.DoStep(1);
                            return true;
                        }
                    }

                    // Left mirrors Right with negative amounts.
                    if ((_keyPressed & Keys.KeyCode) == Keys.Left)
                    {
                        if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            m_PlayerControler.DoStepInSeconds(-2);
                            return true;
                        }
                        else if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                        {
                            m_PlayerControler.DoStep(-20);
                            return true;
                        }
                        else
                        {
                            m_PlayerControler.DoStep(-1);
                            return true;
                        }
                    }

                }

            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            // Every key that is not consumed goes on to the normal handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void ImgModeChanged(RenlaNix.CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
            try
            {
                // Only the transport bar shows the image mode.
                transportBar.ImgModeChanged(_ImgMode);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void DisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
            try
            {
                // Both timecode displays switch to the new primary timecode type.
                timeInformation.DisplayTCTypeChanged(_NewDisplayTCType);
                clipCreationBar.DisplayTCTypeChanged(_NewDisplayTCType);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            try
            {
                // The filter sees every message of the application while registered, and only
                // WM_MOUSEWHEEL, 522, is handled.
                const int WM_MOUSEWHEEL = 522;
                if (m.Msg == WM_MOUSEWHEEL)
                {
                    // Check if the message was sent in our app.
                    bool isOurWindow = false;
                    // The message counts as this panel's when it targets this control, its parent
                    // form or a child control inside it.
                    if (m.HWnd == this.Handle)
                    {
                        isOurWindow = true;
                    }
                    else if (this.ParentForm != null && m.HWnd == ParentForm.Handle)
                    {
                        isOurWindow = true;
                    }
                    else
                    {
                        Control ctrl = Control.FromChildHandle(m.HWnd);
                        if (ctrl != null && this.Contains(ctrl))
                        {
                            isOurWindow = true;
                        }
                    }
                    if (isOurWindow)
                    {
                        Point _MoustePosition = System.Windows.Forms.Cursor.Position;
                        System.Drawing.Rectangle _JogBarRectangle = transportBar.GetJogBarRectangle();
                        // The wheel moves the jog bar only when Cursor.Position lies strictly
                        // inside the rectangle given by GetJogBarRectangle.
                        if ((_MoustePosition.X > _JogBarRectangle.X) &&
                            (_MoustePosition.X < (_JogBarRectangle.X + _JogBarRectangle.Width)) &&
                            (_MoustePosition.Y > _JogBarRectangle.Y) &&
                            (_MoustePosition.Y < (_JogBarRectangle.Y + _JogBarRectangle.Height)))
                        {
                            // The high word of WParam is the signed wheel delta, for example 120
                            // for one notch away from the user and -120 toward them.
                            int _MouseScrollValue = (int)(System.IntPtr)m.WParam >> 16;
                            transportBar.JogBarMouseWheel(_MouseScrollValue, m_PlayerControler.InfoPlayer.LimitInOnAir.Value,
                                m_PlayerControler.InfoPlayer.LimitOutOnAir.Value);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Always returns false, so the wheel message also reaches its normal target.
            // Exceptions are swallowed silently.
            return false;
        }

        public ShuttlePro.ShuttleProCommand GetShuttleProCommand()
        {
            try
            {
                // Returns the playlist's ShuttlePro command, or null when it has none.
                if (playlistView.m_ShuttleProCommandPlaylist != null)
                {
                    return playlistView.m_ShuttleProCommandPlaylist;
                }
                return null;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            return null;
        }

        public RemoteManager.RemotePCommands GetRemotePCommands()
        {
            try
            {
                // Returns the playlist view's remote command set.
                return playlistView.m_RemotePCommandsPlaylist;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            return null;
        }

        public IpdDataObject.IMetadataController MetadataController
        {
            get
            {
                // Null when the designer panel does not exist. The constructor reads this after
                // InitializeComponent.
                if (metadataValuesPanel1 == null)
                {
                    return null;
                }
                return metadataValuesPanel1.MetadataController;
            }
        }

        #region IChildDestop

        /// <summary>
        /// Mettre le contrôle en veille
        /// </summary>
        public void DesktopSleep()
        {
            try
            {
                // A lo-res link is remembered and dropped, so DesktopWakeUp can link to lo-res
                // again.
                if (m_PlayerControler.IsLinkedToPGM && m_PlayerControler.IsLoResPlayer)
                {
                    m_WasLoresPlayer = true;
                    m_PlayerControler.UnLink();
                }
                else
                {
                    m_WasLoresPlayer = false;
                }
                // A video panel shown for a player that is not lo-res is remembered and hidden, so
                // DesktopWakeUp can show it again.
                if (!m_PlayerControler.IsLoResPlayer && m_VideoDisplayIsLinkedToPlayer)
                {
                    m_KeepVideoPanel = true;
                    m_PlayerControler.HideVideoPanel();
                }
                else
                {
                    m_KeepVideoPanel = false;
                }
                // Takes the panel out of the component manager and puts the controller to sleep.
                // DesktopWakeUp undoes both.
                ComponentManager.CComponentManager.componentManager.RemoveReference((IpdInterfaces.IChildForm)this);

                m_PlayerControler.DesktopSleep();
                
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Rallumer le contrôle du mode veille
        /// </summary>
        public void DesktopWakeUp()
        {
            try
            {
                // Shows the video again before linking lo-res again, then registers the panel and
                // wakes the controller.
                if (m_KeepVideoPanel)
                {
                    m_PlayerControler.ShowVideoPanel();
                }
                if (m_WasLoresPlayer)
                {
                    m_PlayerControler.LinkToLoRes();
                }
                ComponentManager.CComponentManager.componentManager.AddReference((IpdInterfaces.IChildForm)this);
                m_PlayerControler.DesktopWakeUp();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        #endregion
        public RemoteBInterface.RemoteBCommand GetRemoteBCommand()
        {
            try
            {
                // Returns the playlist view's RemoteB command set.
                return playlistView.m_RemoteBCommandsPlaylist;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            return null;
        }

        #region IControlBarColorDisplay Membres


        public void CurrentElemIDONAIRChanged(int _PlaylistElemID)
        {
        }

        public void NextElemIDChanged(int _PlaylistElemID)
        {
        }

        public void ElemPlsABRollUpdated(int _PlaylistElemID)
        {
        }
        #endregion
        #region IChannelView Membres

        /// <summary>
        /// Méthode qui sera appelé lorsqu'on double-clique sur une
        /// bar de couleurs dans une playlist globale.  Celle ci va
        /// simplement demander au MATRIX d'activer la vue du player
        /// 
        /// Ne peut pas être appelé directement du RemoteB car la
        /// position de la souris n'est pas rafraichie.
        /// </summary>
        public void ActivateViewPlayer()
        {
            try
            {
                // A short worker thread with a 10240 byte stack posts the activation, so this
                // method returns at once.
                System.Threading.Thread _DoActivateView = new System.Threading.Thread(
                    new System.Threading.ThreadStart(DoActivateView), 10240);
                _DoActivateView.Start();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        private void DoActivateView()
        {
            try
            {
                // BeginInvoke runs the parent form's Activate on the UI thread. ParentForm is read
                // on the worker when the delegate is built.
                BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(this.ParentForm.Activate));
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        #endregion
        
    }
}
