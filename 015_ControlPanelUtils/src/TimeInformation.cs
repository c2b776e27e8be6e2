/*
 * A WinForms user control that shows the player's current timecode, a remaining-time box and a
 * remaining-capacity box drawn at the same spot, and a loop button. User actions on these controls
 * are forwarded to the catcher assigned through VdrEventCatcher. They are wired up in LinkEvents
 * and removed in UnLinkEvents. The owner pushes state in through TimeCodeChanged, CapacityChanged,
 * LoopModeChanged and PlayerStateChanged. The player state stored by PlayerStateChanged is read
 * again when the remaining-time box loses focus, to choose which of the two overlapping boxes to
 * show. Most methods wrap their body in try/catch and log exceptions under m_LogType instead of
 * rethrowing them.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RenlaNix;
using IpdDataObject;

namespace ControlPanelUtils
{
    /// <summary>
    /// Description r閟um閑 de TimeInformation.
    /// </summary>
    public class TimeInformation : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Target of the handlers attached in LinkEvents; it must be non-null whenever those
        /// handlers are linked or unlinked.
        /// </summary>
        private PlayerControler.CVdrEventCatcher m_VdrEventCatcher;
        /// <summary>
        /// Set only by the int constructor, where it is compared with MODE_PLAYLIST to hide both
        /// buttons.
        /// </summary>
        private int m_Mode;
        /// <summary>
        /// Read only by the LOCKED_ON_EVENT case of CapacityChanged, and cleared in Dispose.
        /// </summary>
        private IPlayerContainer m_PlayerContainer;
        /// <summary>
        /// Passed unchanged to every exception log call in the class.
        /// </summary>
        private int m_LogType = 58;            
        
        /// <summary>
        /// One tooltip instance serves all three controls; ChangeLanguage sets their texts on it.
        /// </summary>
        private ToolTip					m_tooltip						    = new ToolTip();
        
        private System.ComponentModel.IContainer components;
        public PlayerControler.CVdrEventCatcher VdrEventCatcher
        {
            get
            {
                return this.m_VdrEventCatcher;
            }
            // When a non-null catcher replaces an existing one, the old handlers are removed
            // first. UnLinkEvents builds its delegates from the current field, so it must run
            // before the field is overwritten; afterwards the handlers are linked to the new
            // catcher.
            set
            {
                if (value != null && this.m_VdrEventCatcher != null)
                    this.UnLinkEvents();
                this.m_VdrEventCatcher = value;
                if (this.m_VdrEventCatcher != null)
                    this.LinkEvents();
            }
        }
        /// <summary>
        /// Write-only; the stored container is consulted by CapacityChanged to inspect the current
        /// asset item.
        /// </summary>
        public IPlayerContainer playerContainer
        {
            set
            {
                this.m_PlayerContainer = value;
            }
        }
        /// <summary>
        /// If reading the box's value throws, the exception is logged and a newly constructed
        /// TimeCodeGlobalInfo is returned, so callers never see the exception.
        /// </summary>
        public IpdDataObject.TimeCodeGlobalInfo TimeCodeGlobalInfo
        {
            get
            {
                try
                {
                    return this.tcTimeCode.Value;
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(this.m_LogType, ex);
                }
                return new IpdDataObject.TimeCodeGlobalInfo();
            }
        }
        /// <summary>
        /// Exposes the private loop button to outside code.
        /// </summary>
        public LorviDor.IpdButton btnLoopInstance
        {
            get
            {
                return this.btnLoop;
            }
        }

        //--------------------------------------
        // VARIABLES
        //--------------------------------------
        PlayerControler.enumStatePlayer m_StatePlayer = PlayerControler.enumStatePlayer.PLAYING_STATE;
        private LorviDor.IpdButton btnLoop;

        public LorviDor.TimeCodeEdit.IpdTimeCode tcTimeCode;
        /// <summary>
        /// tcRemainingTime and tcRemainingCapacity share location (206, 4) and size 144 by 34.
        /// CapacityChanged, tcRemainingCapacity_MouseDown and tcRemainingTime_Leave toggle their
        /// Visible flags so that only one shows at a time.
        /// </summary>
        public LorviDor.TimeCodeEdit.IpdTimeCode tcRemainingTime;
        private LorviDor.IpdButton btnPrVTranstition;
        /// <summary>
        /// Placed at (4000, 4000), far outside the control's 360 by 53 area, so it is never seen on
        /// screen.
        /// </summary>
        private System.Windows.Forms.Button buttonAneSurtoutPasSupprimer;

        public LorviDor.TimeCodeEdit.IpdTimeCodeCapacity tcRemainingCapacity;

        //--------------------------------------
        // CONSTRUCTEURS/DESTRUCTEURS
        //--------------------------------------
        public TimeInformation()
        {
            try
            {
                //
                // Requis pour la prise en charge du Concepteur Windows Forms
                //
                this.InitializeComponent();

                // The designer leaves the button's image list empty and all indices at -1, so the
                // real images are assigned here, after InitializeComponent. The 6/5/4 set is the
                // same one LoopModeChanged uses for IN_WAITING_LOOP_POINT and PlayerStateChanged
                // restores.
                this.btnLoop.MyImageList = LorviDor.IpdImages.ipdImage.ImageList32x16;
                this.btnLoop.IndexImageEnable = 6;
                this.btnLoop.IndexImageDisable = 5;
                this.btnLoop.IndexImageMouseHover = -1;
                this.btnLoop.IndexImageChecked = 4;
                
                this.btnPrVTranstition.MyImageList = LorviDor.IpdImages.ipdImage.ImageList32x24;
                this.btnPrVTranstition.IndexImageEnable = 14;
                this.btnPrVTranstition.IndexImageDisable = 13;
                this.btnPrVTranstition.IndexImageMouseHover = -1;
                this.btnPrVTranstition.IndexImageChecked = 12;

                // Must follow InitializeComponent, since it sets tooltips on the controls created
                // there.
                this.ChangeLanguage();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Runs the parameterless constructor first, so the controls exist before their Visible
        /// flags are changed.
        /// </summary>
        public TimeInformation(int _mode) : this()
        {
            try
            {
                this.m_Mode = _mode;
                if (this.m_Mode == PlayerControler.CPlayerControler.MODE_PLAYLIST)
                {
                    this.btnPrVTranstition.Visible = false;
                    this.btnLoop.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Reads each tooltip text from the resource manager by key. Calling it again rewrites all
        /// three tooltips with the strings the resource manager then returns.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                this.m_tooltip.SetToolTip(this.tcTimeCode, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TIMEINFORMATION_TIMECODE"));
                this.m_tooltip.SetToolTip(this.tcRemainingTime, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TIMEINFORMATION_REMAINING"));
                this.m_tooltip.SetToolTip(this.btnLoop, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_LOOPMODE"));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        public void TimeCodeChanged(IpdDataObject.TimeCodeGlobalInfo _Tc)
        {
            try
            {
                // Only the main timecode box is updated; the remaining-time boxes are fed by
                // CapacityChanged.
                this.tcTimeCode.SetValue(_Tc);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        public void VideoFormatChanged(byte _VideoFormat)
        {
        }

        #region Events Handler
        /// <summary>
        /// Sends the boxes' goto and display-type events, the loop click and this control's mouse
        /// moves to the catcher. The loop button's click is therefore handled entirely outside this
        /// class.
        /// </summary>
        private void LinkEvents()
        {
            try
            {
                this.tcTimeCode.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.m_VdrEventCatcher.TimeCodeBox_GotoTC);
                this.tcTimeCode.DisplayTCTypeChanged += new LorviDor.TimeCodeEdit.IpdTimeCode.DisplayTCTypeChangedHandler(this.m_VdrEventCatcher.TimeCodeBox_DisplayTCTypeChanged);
                this.tcRemainingTime.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.m_VdrEventCatcher.RemainingTimeBox_GotoTC);
                this.btnLoop.Click += new System.EventHandler(this.m_VdrEventCatcher.Loop_Click);
                this.MouseMove += new MouseEventHandler(this.m_VdrEventCatcher.VDR_MouseMove);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Removal works because each new delegate, built from the same catcher instance and
        /// method, compares equal to the one added in LinkEvents. If the field has changed since
        /// linking, the originals stay attached.
        /// </summary>
        private void UnLinkEvents()
        {
            try
            {
                this.tcTimeCode.GotoTC -= new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.m_VdrEventCatcher.TimeCodeBox_GotoTC);
                this.tcTimeCode.DisplayTCTypeChanged -= new LorviDor.TimeCodeEdit.IpdTimeCode.DisplayTCTypeChangedHandler(this.m_VdrEventCatcher.TimeCodeBox_DisplayTCTypeChanged);
                this.tcRemainingTime.GotoTC -= new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.m_VdrEventCatcher.RemainingTimeBox_GotoTC);
                this.btnLoop.Click -= new System.EventHandler(this.m_VdrEventCatcher.Loop_Click);
                this.MouseMove -= new MouseEventHandler(this.m_VdrEventCatcher.VDR_MouseMove);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Enables or disables the loop button without changing its visibility.
        /// </summary>
        public void ChangeLoopButtonState(bool _State)
        {
            try
            {
                this.btnLoop.Enabled = _State;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Shows or hides the loop button, which the playlist-mode constructor also hides.
        /// </summary>
        public void ChangeLoopButtonVisibleState(bool _State)
        {
            try
            {
                this.btnLoop.Visible = _State;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets the remaining-time display from _Tc and _RemainingType in three steps. First a
        /// switch picks whether the time box shows a null display and which text color both boxes
        /// use. Then both boxes receive the same value. Finally _Tc is compared with a 60-second
        /// threshold to choose which of the two overlapping boxes is visible.
        /// </summary>
        public void CapacityChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Tc, byte _RemainingType)
        {
            try
            {
                Color _SrandardColor = Color.FromArgb(220,220,220);
                Color _AlibiColor = Color.Gold;
                Color _LiveColor = Color.FromArgb(93,144,238);
                Color _FrozenColor = Color.Red;

                // The colors are written only when tcRemainingTime's current color differs.
                // tcRemainingCapacity always gets the same color, so both boxes stay in step.
                switch (_RemainingType)
                {
                    // FREEZE and FROZEN behave the same: null display in the light grey color.
                    case (byte)RenlaNix.CIPRemoteConstants.REMAINING_TYPE.FREEZE:
                        this.tcRemainingTime.IsDisplayNull = true;
                        if (this.tcRemainingTime.ForeColor != _SrandardColor)
                        {
                            tcRemainingTime.ForeColor = _SrandardColor;
                            tcRemainingCapacity.ForeColor = _SrandardColor;
                        }
                        break;
                    case (byte)RenlaNix.CIPRemoteConstants.REMAINING_TYPE.FROZEN:
                        this.tcRemainingTime.IsDisplayNull = true;
                        if (this.tcRemainingTime.ForeColor != _SrandardColor)
                        {
                            tcRemainingTime.ForeColor = _SrandardColor;
                            tcRemainingCapacity.ForeColor = _SrandardColor;
                        }
                        break;
                    case (byte)RenlaNix.CIPRemoteConstants.REMAINING_TYPE.LOCKED_ON_EVENT:
                        // Each link of the chain is null-checked before the next is read. The time
                        // box shows a value only when the current asset's AssetItemTodLimitOut is
                        // null; otherwise it shows the null display. With no container, player or
                        // asset, it falls to the null display.
                        if (this.m_PlayerContainer != null && this.m_PlayerContainer.PlayerControler != null && this.m_PlayerContainer.PlayerControler.CurrentAssetItem != null && this.m_PlayerContainer.PlayerControler.CurrentAssetItem.AssetItemTodLimitOut.Value.IsNull)
                            this.tcRemainingTime.IsDisplayNull = false;
                        else
                            this.tcRemainingTime.IsDisplayNull = true;
                        if (this.tcRemainingTime.ForeColor != _AlibiColor)
                        {
                            tcRemainingTime.ForeColor = _AlibiColor;
                            tcRemainingCapacity.ForeColor = _AlibiColor;
                        }
                        break;
                    // The only case that uses the blue color (93, 144, 238), and the only one that
                    // can make the capacity box visible below.
                    case (byte)RenlaNix.CIPRemoteConstants.REMAINING_TYPE.NO_LOCK:
                        this.tcRemainingTime.IsDisplayNull = false;
                        if (this.tcRemainingTime.ForeColor != _LiveColor)
                        {
                            tcRemainingTime.ForeColor = _LiveColor;
                            tcRemainingCapacity.ForeColor = _LiveColor;
                        }
                        break;
                    // Uses the color stored in _FrozenColor, which is red.
                    case (byte)RenlaNix.CIPRemoteConstants.REMAINING_TYPE.TIMED_EVENT:
                        this.tcRemainingTime.IsDisplayNull = false;
                        if (this.tcRemainingTime.ForeColor != _FrozenColor)
                        {
                            tcRemainingTime.ForeColor = _FrozenColor;
                            tcRemainingCapacity.ForeColor = _FrozenColor;
                        }
                        break;
                    // Any other type value shows the null display in gold, like LOCKED_ON_EVENT.
                    default:
                        this.tcRemainingTime.IsDisplayNull = true;
                        if (this.tcRemainingTime.ForeColor != _AlibiColor)
                        {
                            tcRemainingTime.ForeColor = _AlibiColor;
                            tcRemainingCapacity.ForeColor = _AlibiColor;
                        }
                        break;
                }
                tcRemainingTime.SetValue(_Tc);

                tcRemainingCapacity.SetValue(_Tc);

                // The threshold is a TimeCode in _Tc's video format with 60 seconds added through
                // AddSecond, so the comparison uses the same format as _Tc.
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TargetCapacity = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_Tc.VideoFormat);
                TargetCapacity.AddSecond(60);

                // Below the threshold, the time box is shown for every remaining type. At or above
                // it, the capacity box is shown only for NO_LOCK while the time box is not being
                // edited. In every other case the time box is shown. Each branch changes Visible
                // only when the other box is currently the visible one.
                if (_Tc < TargetCapacity)
                {
                    if (this.tcRemainingCapacity.Visible == true)
                    {
                        this.tcRemainingCapacity.Visible = false;
                        this.tcRemainingTime.Visible = true;
                        this.tcRemainingTime.BringToFront();
                    }
                }
                else if (_RemainingType == (byte)RenlaNix.CIPRemoteConstants.REMAINING_TYPE.NO_LOCK && this.tcRemainingTime.EditMode == false)
                {
                    if (this.tcRemainingCapacity.Visible == false)
                    {
                        this.tcRemainingCapacity.Visible = true;
                        this.tcRemainingTime.Visible = false;
                        this.tcRemainingCapacity.BringToFront();
                    }
                }
                else if (this.tcRemainingCapacity.Visible == true)
                {
                    this.tcRemainingCapacity.Visible = false;
                    this.tcRemainingTime.Visible = true;
                    this.tcRemainingTime.BringToFront();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Swaps the loop button's image indices and gradient for the reported mode. A value not
        /// matched by any case leaves the button unchanged.
        /// </summary>
        public void LoopModeChanged(byte _LoopMode)
        {
            try
            {
                switch (_LoopMode)
                {
                    case (byte)RenlaNix.CIPRemoteConstants.LOOP_MODE.IN_WAITING_LOOP_POINT:
                        // 'ON' mais wait point in
                        // Le motif se met en couleur jusqu'au point in!
                        this.btnLoop.IndexImageEnable = 6;
                        this.btnLoop.IndexImageDisable = 5;
                        this.btnLoop.IndexImageMouseHover = -1;
                        this.btnLoop.IndexImageChecked = 4;
                        this.btnLoop.ButtonColorFrom = Color.Orange;
                        this.btnLoop.ButtonColorTo = Color.White;
                        break;
                    // Loop active: images 2/1/0 with the orange-to-white gradient, the same
                    // gradient as the waiting state.
                    case (byte)RenlaNix.CIPRemoteConstants.LOOP_MODE.LOOP_ON:
                        // 'ON'
                        // Le motif se met en couleur
                        this.btnLoop.IndexImageEnable = 2;
                        this.btnLoop.IndexImageDisable = 1;
                        this.btnLoop.IndexImageMouseHover = -1;
                        this.btnLoop.IndexImageChecked = 0;
                        this.btnLoop.ButtonColorFrom = Color.Orange;
                        this.btnLoop.ButtonColorTo = Color.White;
                        break;
                    // No loop: images 10/9/8 with the white-to-gray gradient that the designer
                    // also uses.
                    case (byte)RenlaNix.CIPRemoteConstants.LOOP_MODE.NO_LOOP:
                        // 'OFF'
                        // Le motif redevient 'noir et blanc'
                        this.btnLoop.IndexImageEnable = 10;
                        this.btnLoop.IndexImageDisable = 9;
                        this.btnLoop.IndexImageMouseHover = -1;
                        this.btnLoop.IndexImageChecked = 8;
                        this.btnLoop.ButtonColorFrom = Color.White;
                        this.btnLoop.ButtonColorTo = Color.Gray;
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Stores the state for tcRemainingTime_Leave. For PLAYING and STOPPING it resets the loop
        /// images to the 6/5/4 set and clears the timecode box. The gradient colors set by
        /// LoopModeChanged are left as they were.
        /// </summary>
        public void PlayerStateChanged(PlayerControler.enumStatePlayer _State, IpdDataObject.InfoPlayer _InfoPlayer)
        {
            try
            {
                this.m_StatePlayer = _State;
                switch (_State)
                {
                    case PlayerControler.enumStatePlayer.PLAYING_STATE:
                    case PlayerControler.enumStatePlayer.STOPPING_STATE:
                        this.btnLoop.IndexImageEnable = 6;
                        this.btnLoop.IndexImageDisable = 5;
                        this.btnLoop.IndexImageMouseHover = -1;
                        this.btnLoop.IndexImageChecked = 4;
                        break;
                }
                if (_State == PlayerControler.enumStatePlayer.STOPPING_STATE || _State == PlayerControler.enumStatePlayer.PLAYING_STATE)
                {
                    // TimeCode here is the alias declared at the top of the file, so the box is
                    // cleared with an empty InfraLibrary timecode.
                    this.tcTimeCode.SetValue(new TimeCode());
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// If the box already has focus, focus first moves to tcRemainingTime, so the following
        /// Focus call is a real focus change. That detour also raises tcRemainingTime's Leave,
        /// which can swap in the capacity box when the player is loaded.
        /// </summary>
        public void ActivateTimeCodeBox()
        {
            try
            {
                if (this.tcTimeCode.Focused)
                	this.tcRemainingTime.Focus();
                this.tcTimeCode.Focus();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Reuses the mouse-down handler with null arguments; that handler never reads sender or e.
        /// </summary>
        public void ActivateRemainingTimeBox()
        {
            try
            {
                tcRemainingCapacity_MouseDown(null,null);

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Clears all three boxes with empty timecodes; the loop button and stored player state are
        /// left unchanged.
        /// </summary>
        public void Reinit()
        {
            try
            {
                this.tcRemainingTime.SetValue(new TimeCode());
                this.tcRemainingCapacity.SetValue(new TimeCode());
                this.tcTimeCode.SetValue(new TimeCode());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        #region TimeCode-DateTime GUI Files Events

        /// <summary>
        /// Wired in InitializeComponent to both timecode boxes, next to the catcher's own goto
        /// handlers linked in LinkEvents. If the control has no parent, the resulting exception is
        /// caught and logged.
        /// </summary>
        private void GoToTC_EventHandler_ActivateShortcut(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                this.Parent.Focus();//On retire le focus sur la tcbox pour que les raccourcis actives du programme soit actifs.
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        private void LeaveTC_EventHandler_ActivateShortcut(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventArgs e)
        {
        }
        /// <summary>
        /// Only the main timecode box changes display type; the remaining-time boxes keep the type
        /// set in the designer.
        /// </summary>
        public void DisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
            try
            {
                this.tcTimeCode.DisplayTCType = _NewDisplayTCType;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Switches from the capacity box to the time box and puts it straight into edit mode with
        /// focus. While the time box is in edit mode, CapacityChanged will not bring the capacity
        /// box back.
        /// </summary>
        private void tcRemainingCapacity_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                this.tcRemainingCapacity.Visible = false;
                this.tcRemainingTime.Visible = true;
                this.tcRemainingTime.BringToFront();
                this.tcRemainingTime.EnterInEditMode();
                this.tcRemainingTime.Focus();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// The capacity box comes back on leave only in LOADED_STATE. In any other state the time
        /// box stays visible until CapacityChanged decides otherwise.
        /// </summary>
        private void tcRemainingTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (this.m_StatePlayer == PlayerControler.enumStatePlayer.LOADED_STATE)
                {
                    this.tcRemainingCapacity.Visible = true;
                    this.tcRemainingTime.Visible = false;
                    this.tcRemainingCapacity.BringToFront();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Events are unlinked and the container reference dropped on every call, whether disposing
        /// is true or false. Designer components are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.UnLinkEvents();
            this.m_PlayerContainer = null;
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Code g閚閞ations automatiques des composants
        /// <summary>
        /// M闎hode requis pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette m闎hode avec l'閕iteur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonAneSurtoutPasSupprimer = new System.Windows.Forms.Button();
            this.btnPrVTranstition = new LorviDor.IpdButton();
            this.tcRemainingTime = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.tcTimeCode = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.btnLoop = new LorviDor.IpdButton();
            this.tcRemainingCapacity = new LorviDor.TimeCodeEdit.IpdTimeCodeCapacity();
            this.SuspendLayout();
            // 
            // buttonAneSurtoutPasSupprimer
            // 
            this.buttonAneSurtoutPasSupprimer.Location = new System.Drawing.Point(4000, 4000);
            this.buttonAneSurtoutPasSupprimer.Name = "buttonAneSurtoutPasSupprimer";
            this.buttonAneSurtoutPasSupprimer.Size = new System.Drawing.Size(75, 23);
            this.buttonAneSurtoutPasSupprimer.TabIndex = 1;
            this.buttonAneSurtoutPasSupprimer.Text = "button1";
            this.buttonAneSurtoutPasSupprimer.UseVisualStyleBackColor = true;
            // 
            // btnPrVTranstition
            // 
            this.btnPrVTranstition.AutoCheck = false;
            this.btnPrVTranstition.AutoPaintButton = true;
            this.btnPrVTranstition.BackColor = System.Drawing.Color.Transparent;
            this.btnPrVTranstition.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPrVTranstition.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPrVTranstition.Checked = false;
            this.btnPrVTranstition.CheckedState = LorviDor.IpdButton.enumCheckState.Polished;
            this.btnPrVTranstition.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPrVTranstition.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorButton;
            this.btnPrVTranstition.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnPrVTranstition.EnabledColorTo = System.Drawing.Color.White;
            this.btnPrVTranstition.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrVTranstition.ForeColorButton = System.Drawing.Color.Black;
            this.btnPrVTranstition.ImageAlign = LorviDor.IpdButton.enumImageAlign.Centered;
            this.btnPrVTranstition.IndexImageChecked = -1;
            this.btnPrVTranstition.IndexImageDisable = -1;
            this.btnPrVTranstition.IndexImageEnable = -1;
            this.btnPrVTranstition.IndexImageMouseHover = -1;
            this.btnPrVTranstition.LinkSurroundToAutoCheck = false;
            this.btnPrVTranstition.Location = new System.Drawing.Point(161, 6);
            this.btnPrVTranstition.MyImageList = null;
            this.btnPrVTranstition.Name = "btnPrVTranstition";
            this.btnPrVTranstition.NextControlToFocus = null;
            this.btnPrVTranstition.PreviousControlToFocus = null;
            this.btnPrVTranstition.RadiusButton = 10F;
            this.btnPrVTranstition.ResizeSurroundedButton = 4;
            this.btnPrVTranstition.ShowFocus = true;
            this.btnPrVTranstition.Size = new System.Drawing.Size(37, 32);
            this.btnPrVTranstition.SpaceSeparator = false;
            this.btnPrVTranstition.Surround = false;
            this.btnPrVTranstition.SurroundAllow = false;
            this.btnPrVTranstition.SurroundColor = System.Drawing.Color.Empty;
            this.btnPrVTranstition.SurroundType = LorviDor.IpdButton.enumSurroundType.Polished;
            this.btnPrVTranstition.TabIndex = 75;
            this.btnPrVTranstition.TabStop = false;
            this.btnPrVTranstition.TextAjust = LorviDor.IpdButton.enumTextAjust.Polished;
            this.btnPrVTranstition.TextAlign = LorviDor.IpdButton.enumTextAlign.Centered;
            this.btnPrVTranstition.TextButton = "";
            this.btnPrVTranstition.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Default;
            this.btnPrVTranstition.Visible = false;
            // 
            // tcRemainingTime
            // 
            this.tcRemainingTime.AcceptedDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DisplayMMSS)
                        | (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Date | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DisplayHHMMSS)));
            this.tcRemainingTime.AcceptNullDateTime = false;
            this.tcRemainingTime.ActiveShortCut = true;
            this.tcRemainingTime.AllowEditDate = true;
            this.tcRemainingTime.AllowEditTC = true;
            this.tcRemainingTime.AllowEditType = true;
            this.tcRemainingTime.AutoChangeDateNearMidnight = false;
            this.tcRemainingTime.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DisplayMMSS;
            this.tcRemainingTime.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC;
            this.tcRemainingTime.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCS_IN;
            this.tcRemainingTime.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCS_IN;
            this.tcRemainingTime.ForceSetValueEvenEditMode = false;
            this.tcRemainingTime.GoToTCWhenLoosingFocus = false;
            this.tcRemainingTime.IsADuration = true;
            this.tcRemainingTime.IsDisplayNull = false;
            this.tcRemainingTime.Location = new System.Drawing.Point(206, 4);
            this.tcRemainingTime.Name = "tcRemainingTime";
            this.tcRemainingTime.NextControlToFocus = null;
            this.tcRemainingTime.PreviousControlToFocus = null;
            this.tcRemainingTime.SetSmallSize = false;
            this.tcRemainingTime.ShouldTabAfterEnter = false;
            this.tcRemainingTime.ShouldTabAfterTab = true;
            this.tcRemainingTime.ShouldValidateValueOnExit = false;
            this.tcRemainingTime.ShouldValidateValueOnExitOnlyIfValueEntered = false;
            this.tcRemainingTime.Size = new System.Drawing.Size(144, 34);
            this.tcRemainingTime.TabIndex = 74;
            this.tcRemainingTime.TabStop = false;
            this.tcRemainingTime.UseStandartColorDependingTCType = true;
            this.tcRemainingTime.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.GoToTC_EventHandler_ActivateShortcut);
            this.tcRemainingTime.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.LeaveTC_EventHandler_ActivateShortcut);
            this.tcRemainingTime.Leave += new System.EventHandler(this.tcRemainingTime_Leave);
            // 
            // tcTimeCode
            // 
            this.tcTimeCode.AcceptedDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DisplayMMSS)
                        | (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Date | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DisplayHHMMSS)));
            this.tcTimeCode.AcceptNullDateTime = true;
            this.tcTimeCode.ActiveShortCut = true;
            this.tcTimeCode.AllowEditDate = true;
            this.tcTimeCode.AllowEditTC = true;
            this.tcTimeCode.AllowEditType = true;
            this.tcTimeCode.AutoChangeDateNearMidnight = false;
            this.tcTimeCode.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DisplayMMSS;
            this.tcTimeCode.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC;
            this.tcTimeCode.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCS_IN;
            this.tcTimeCode.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold);
            this.tcTimeCode.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCS_IN;
            this.tcTimeCode.ForceSetValueEvenEditMode = false;
            this.tcTimeCode.GoToTCWhenLoosingFocus = false;
            this.tcTimeCode.IsADuration = false;
            this.tcTimeCode.IsDisplayNull = false;
            this.tcTimeCode.Location = new System.Drawing.Point(11, 4);
            this.tcTimeCode.Name = "tcTimeCode";
            this.tcTimeCode.NextControlToFocus = null;
            this.tcTimeCode.PreviousControlToFocus = null;
            this.tcTimeCode.SetSmallSize = false;
            this.tcTimeCode.ShouldTabAfterEnter = false;
            this.tcTimeCode.ShouldTabAfterTab = true;
            this.tcTimeCode.ShouldValidateValueOnExit = false;
            this.tcTimeCode.ShouldValidateValueOnExitOnlyIfValueEntered = false;
            this.tcTimeCode.Size = new System.Drawing.Size(144, 34);
            this.tcTimeCode.TabIndex = 74;
            this.tcTimeCode.TabStop = false;
            this.tcTimeCode.UseStandartColorDependingTCType = true;
            this.tcTimeCode.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.GoToTC_EventHandler_ActivateShortcut);
            this.tcTimeCode.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.LeaveTC_EventHandler_ActivateShortcut);
            // 
            // btnLoop
            // 
            this.btnLoop.AutoCheck = false;
            this.btnLoop.AutoPaintButton = true;
            this.btnLoop.BackColor = System.Drawing.Color.Transparent;
            this.btnLoop.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLoop.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLoop.Checked = false;
            this.btnLoop.CheckedState = LorviDor.IpdButton.enumCheckState.Polished;
            this.btnLoop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnLoop.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorButton;
            this.btnLoop.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnLoop.EnabledColorTo = System.Drawing.Color.White;
            this.btnLoop.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoop.ForeColorButton = System.Drawing.Color.Black;
            this.btnLoop.ImageAlign = LorviDor.IpdButton.enumImageAlign.Centered;
            this.btnLoop.IndexImageChecked = -1;
            this.btnLoop.IndexImageDisable = -1;
            this.btnLoop.IndexImageEnable = -1;
            this.btnLoop.IndexImageMouseHover = -1;
            this.btnLoop.LinkSurroundToAutoCheck = false;
            this.btnLoop.Location = new System.Drawing.Point(161, 6);
            this.btnLoop.MyImageList = null;
            this.btnLoop.Name = "btnLoop";
            this.btnLoop.NextControlToFocus = null;
            this.btnLoop.PreviousControlToFocus = null;
            this.btnLoop.RadiusButton = 10F;
            this.btnLoop.ResizeSurroundedButton = 4;
            this.btnLoop.ShowFocus = true;
            this.btnLoop.Size = new System.Drawing.Size(37, 32);
            this.btnLoop.SpaceSeparator = false;
            this.btnLoop.Surround = false;
            this.btnLoop.SurroundAllow = false;
            this.btnLoop.SurroundColor = System.Drawing.Color.Empty;
            this.btnLoop.SurroundType = LorviDor.IpdButton.enumSurroundType.Polished;
            this.btnLoop.TabIndex = 73;
            this.btnLoop.TabStop = false;
            this.btnLoop.TextAjust = LorviDor.IpdButton.enumTextAjust.Polished;
            this.btnLoop.TextAlign = LorviDor.IpdButton.enumTextAlign.Centered;
            this.btnLoop.TextButton = "";
            this.btnLoop.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Default;
            // 
            // tcRemainingCapacity
            // 
            this.tcRemainingCapacity.AcceptNullDateTime = false;
            this.tcRemainingCapacity.AllowEditDate = true;
            this.tcRemainingCapacity.AllowEditTC = true;
            this.tcRemainingCapacity.AllowEditType = true;
            this.tcRemainingCapacity.AutoChangeDateNearMidnight = false;
            this.tcRemainingCapacity.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCS_IN;
            this.tcRemainingCapacity.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCS_IN;
            this.tcRemainingCapacity.GoToTCWhenLoosingFocus = false;
            this.tcRemainingCapacity.IsDisplayNull = false;
            this.tcRemainingCapacity.Location = new System.Drawing.Point(206, 4);
            this.tcRemainingCapacity.Name = "tcRemainingCapacity";
            this.tcRemainingCapacity.NextControlToFocus = null;
            this.tcRemainingCapacity.PreviousControlToFocus = null;
            this.tcRemainingCapacity.ShouldTabAfterEnter = false;
            this.tcRemainingCapacity.ShouldTabAfterTab = true;
            this.tcRemainingCapacity.ShouldValidateValueOnExit = false;
            this.tcRemainingCapacity.Size = new System.Drawing.Size(144, 34);
            this.tcRemainingCapacity.TabIndex = 76;
            this.tcRemainingCapacity.TabStop = false;
            this.tcRemainingCapacity.UseStandartColorDependingTCType = true;
            this.tcRemainingCapacity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tcRemainingCapacity_MouseDown);
            // 
            // TimeInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tcRemainingCapacity);
            this.Controls.Add(this.buttonAneSurtoutPasSupprimer);
            this.Controls.Add(this.btnPrVTranstition);
            this.Controls.Add(this.tcRemainingTime);
            this.Controls.Add(this.tcTimeCode);
            this.Controls.Add(this.btnLoop);
            this.Name = "TimeInformation";
            this.Size = new System.Drawing.Size(360, 53);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
