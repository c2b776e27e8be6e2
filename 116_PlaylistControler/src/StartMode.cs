/*
 * A modal dialog that edits how a playlist element stops before it plays (still mode) and how the
 * playlist restarts on it (start mode), together with a transition timer and a start timecode. The
 * constructor seeds the fields from the element, lets a non-null IpdStartMode override them, then
 * init mirrors them onto the radio buttons and shows the GPI status text. The CheckedChanged
 * handlers keep buttons in different panels consistent, because WinForms makes radio buttons
 * mutually exclusive only within one container. OK_Click reads the buttons back into the fields
 * and validates them, resetting DialogResult to None on any error so the dialog stays open;
 * callers then read the IpdStartMode property.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using RenlaNix;
using CLog = Log.CLog;
using ErrorManager;
using MacroCommandes;
using StatusPollingII;
using IpdDataObject;
using LorviDor;
using LorviDor.TimeCodeEdit;

namespace PlaylistControler
{
    public partial class StartMode : IpdForm
    {
        /// <summary>
        /// Log category passed to CLog for every exception caught in this form.
        /// </summary>
        private int m_LogType = 38;

        /// <summary>
        /// Video format of the element; used to format the timecode editor and to convert between
        /// transition-timer text and field counts.
        /// </summary>
        private byte m_LSM_Video = 0;

        /// <summary>
        /// Values being edited: seeded by the constructor and rewritten by OK_Click from the
        /// checked buttons.
        /// </summary>
        private CIPRemoteConstants.ElemPlsStillMode m_StillMode;
        private CIPRemoteConstants.ElemPlsStartMode m_StartMode;

        /// <summary>
        /// Transition timer as produced by TimeCode.TransformStringToField; stays -1 only until the
        /// constructor seeds it.
        /// </summary>
        private int m_TransitionTimer = -1;

        /// <summary>
        /// Start time for the on-time modes; the constructor replaces it with the element's start
        /// time.
        /// </summary>
        private TimeCode m_StartOnTime = (TimeCode)TimeCode.Empty.Clone();

        #region TriggerCombo
        /// <summary>
        /// Only the member names are used: init passes the trigger integer through Enum.GetName to
        /// build the GPI text, and a value outside 0 to 4 yields null, which concatenates as empty
        /// text.
        /// </summary>
        public enum TriggerCombo
        {
            None = 0,
            Pulse_Rising_Edge = 1,
            Pulse_Falling_Edge = 2,
            Level_High = 3,
            Level_Low = 4
        }
        #endregion

        /// <summary>
        /// Set by TcOnTime_GotoTC to the primary timecode the user confirmed; null until that
        /// event.
        /// </summary>
        public TimeCode TConTime
        {
            get { return m_TConTime; }
            set { m_TConTime = value; }
        }

        TimeCode m_TConTime = null;

        /// <summary>
        /// The getter copies all four edited fields into the held object before returning it, so a
        /// set followed by a get returns the set object with those four fields overwritten.
        /// </summary>
        public IpdStartMode IpdStartMode
        {
            get 
            {
                m_IpdStartMode.StartMode = m_StartMode;
                m_IpdStartMode.StartModeTC = m_StartOnTime;
                m_IpdStartMode.StillMode = m_StillMode;
                m_IpdStartMode.TransitionTimer = m_TransitionTimer;
                return m_IpdStartMode; 
            }
            set { m_IpdStartMode = value; }
        }

        /// <summary>
        /// Held instance filled by the IpdStartMode getter.
        /// </summary>
        private IpdStartMode m_IpdStartMode = new IpdStartMode();

        public CIPRemoteConstants.ElemPlsStillMode StillMode
        {
            get { return m_StillMode; }
            set { m_StillMode = value; }
        }

        public CIPRemoteConstants.ElemPlsStartMode StartModeValue
        {
            get { return m_StartMode; }
            set { m_StartMode = value; }
        }

        public int TransitionTimer
        {
            get { return m_TransitionTimer; }
            set { m_TransitionTimer = value; }
        }

        /// <summary>
        /// Read-only; changes only in the constructor and in OK_Click.
        /// </summary>
        public TimeCode StartOnTime
        {
            get { return m_StartOnTime; }
        }

        /// <summary>
        /// Fields are read from the element first and then overridden, so init must run after both
        /// steps because it renders whatever the fields hold.
        /// </summary>
        public StartMode(
            PlaylistCtrlPlaylistElem _Elempl,
            bool _CurrentChanel,
            string _ChannelName,
            int _GPINumber, 
            int _trigger,
            IpdStartMode _ipdStartMode)
        {
            // Controls must exist before ChangeLanguage assigns their text.
            InitializeComponent();
            ChangeLanguage();

            TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

            pctBoxStopFFrame.Image = IpdImages.ipdImage.ImageList24x24.Images[37];
            pctBoxStopLFrame.Image = IpdImages.ipdImage.ImageList24x24.Images[38];
            pctBoxStopLJump.Image  = IpdImages.ipdImage.ImageList24x24.Images[35];
            pctBoxStartAuto.Image  = IpdImages.ipdImage.ImageList24x24.Images[29];
            pctBoxStartManual.Image= IpdImages.ipdImage.ImageList24x24.Images[31];
            pctBoxStartGPI.Image   = IpdImages.ipdImage.ImageList24x24.Images[30];
            pctBoxStartTime.Image  = IpdImages.ipdImage.ImageList24x24.Images[32];

            m_StillMode = _Elempl.StillMode.Value;
            m_StartMode = _Elempl.StartMode.Value;

            m_LSM_Video = _Elempl.VideoFormat.Value;

            // The editor's format is set before any value is loaded into it.
            TcOnTime.Value.PrimaryTc.Value.SetVideoFormat(m_LSM_Video);

            m_TransitionTimer = _Elempl.TransitionTimer.Value;

            m_StartOnTime = _Elempl.StartModeTime.Value;


            // A non-null override replaces all four edited values; the video format always comes
            // from the element.
            if (_ipdStartMode != null)
            {
                m_StartMode     = _ipdStartMode.StartMode;
                m_StillMode     = _ipdStartMode.StillMode;
                m_StartOnTime   = _ipdStartMode.StartModeTC;
                m_TransitionTimer = _ipdStartMode.TransitionTimer;
            }

            // Setting Checked inside init fires the handlers wired in InitializeComponent, so the
            // buttons may end in a corrected state rather than a literal copy of the fields.
            init(_CurrentChanel, _ChannelName, _GPINumber, _trigger);

            ActiveControl = OK;

            // For the non-time modes the editor is pre-filled with the current SDTI date, so
            // picking an on-time mode starts from today.
            if(m_StartMode != CIPRemoteConstants.ElemPlsStartMode.STARTMODETIME && 
                m_StartMode != CIPRemoteConstants.ElemPlsStartMode.STARTMODEJUMP)
            {
                TimeCode tmpTCTime = new TimeCode();
                tmpTCTime.SetVideoFormat(m_LSM_Video);
                tmpTCTime.SetDate(StatusPollingClient.GetSDTIDateTime());
                TcOnTime.SetValue(tmpTCTime);
            }
        }
        /// <summary>
        /// Pulls each caption from the resource manager; if a lookup throws, the exception is
        /// logged and the captions after it keep their designer text.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                #region Change Langage

                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_STARTMODETITLE");

                gbStartMode.Text        = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_STARTMODE");
                gbStillMode.Text        = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_STILLMODE");
                rbStartModeManually.Text= JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MANUALLY");
                rbStartModeAutomatically.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_AUTOMATICALLY");
                rbfirstframe.Text       = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_STOPFIRSTFRAME");
                rbjumpfirstframe.Text   = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_WAITJUMPFIRSTFRAME");
                rbLastFrame.Text        = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_STOPLASTFRAMEPREV");
                label1.Text             = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_PLMUSTSTOP"); 
                rbStartModeOnTime.Text  = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ONTIMEAT");
                label3.Text             = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_AUTOTRANSITIONNEXTCLIP");
                rbGPI.Text              = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ONGPI");
                lbManually.Text         = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MANUALINITIATEPLAYCOM");
                label5.Text             = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DEFPLRESTARTED"); 
                OK.TextButton         = JallaDex.JallaDex.RsxMgr.GetString("OK");
                Cancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                rbStartOnTime.Text      = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_START_IFLOADED");
                rbJumpOnTime.Text       = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_START_IFNOTLOADED");
                #endregion Change Langage
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Writes the GPI status box, then checks the buttons matching m_StartMode and m_StillMode.
        /// </summary>
        private void init(
            bool _CurrentChanel,
            string _ChannelName,
            int _GPINumber, 
            int _trigger)
        {
            // Three cases: no current channel shows a red warning; a channel with GPI number 0
            // shows a red warning plus the channel name; otherwise black text such as the on-GPI
            // caption followed by "#2, Level_High" for GPI 2 and trigger 3.
            if (_CurrentChanel == true)
            {
                if (_GPINumber != 0)
                {
                    tbGPI.ForeColor = Color.Black;

                    string t = System.Enum.GetName(typeof(TriggerCombo), _trigger);

                    tbGPI.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ONGPI") + "#" + _GPINumber + ", " + t;
                }
                else
                {
                    tbGPI.ForeColor = RenlaNix.IpdColors.Red;
                    tbGPI.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_WARNINGNOGPI") + _ChannelName;
                }
            }
            else
            {
                tbGPI.ForeColor = RenlaNix.IpdColors.Red;
                tbGPI.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_WARNINGNOCHAN");
            }


            // Checking a button here runs its handler: for example, STARTMODETIME checks
            // rbStartOnTime, whose handler also checks rbStartModeOnTime and clears automatic,
            // manual and GPI.
            switch (m_StartMode)
            {
                case CIPRemoteConstants.ElemPlsStartMode.STARTMODEAUTO:
                    rbStartModeAutomatically.Checked = true;
                    break;
                case CIPRemoteConstants.ElemPlsStartMode.STARTMODEMAN:
                    rbStartModeManually.Checked = true;
                    break;
                case CIPRemoteConstants.ElemPlsStartMode.STARTMODEGPI:
                    rbGPI.Checked = true;
                    break;
                case CIPRemoteConstants.ElemPlsStartMode.STARTMODETIME:
                    rbStartModeOnTime.Checked = true;
                    rbStartOnTime.Checked = true;
                    // The editor is reformatted before the stored start time is loaded into it.
                    TcOnTime.Value.PrimaryTc.Value.SetVideoFormat(m_LSM_Video);
                    TcOnTime.SetValue(m_StartOnTime);
                    break;
                case CIPRemoteConstants.ElemPlsStartMode.STARTMODEJUMP:
                    rbStartModeOnTime.Checked = true;
                    rbJumpOnTime.Checked = true;
                    TcOnTime.Value.PrimaryTc.Value.SetVideoFormat(m_LSM_Video);
                    TcOnTime.SetValue(m_StartOnTime);
                    break;
            }
            // Runs after the start-mode switch, so a stop-frame still mode combined with an
            // automatic start turns the start into manual through the still-mode handlers.
            switch (m_StillMode)
            {
                case CIPRemoteConstants.ElemPlsStillMode.LASTFRAMEPREV:
                    rbLastFrame.Checked = true;
                    break;

                case CIPRemoteConstants.ElemPlsStillMode.FIRSTFRAME:
                    rbfirstframe.Checked = true;
                    break;

                case CIPRemoteConstants.ElemPlsStillMode.STOPJUMPFIRSTFRAME:
                    rbjumpfirstframe.Checked = true;
                    // Only the jump mode shows the timer, converted from a field count to text for
                    // the "00s00" mask.
                    TbTranstionTimer.Text = TimeCode.TransformFieldTransitionToString(
                        m_TransitionTimer, m_LSM_Video);
                    break;
                // Checking the automatic start button makes its handler clear every still-mode
                // button.
                case CIPRemoteConstants.ElemPlsStillMode.AUTO:
                    rbStartModeAutomatically.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// The result is set to OK first and set back to None by each failed check, so all checks
        /// run and each failure is reported; an exception after the first line leaves OK in place.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;

                // Record StillMode from OpenForm 
                if (rbLastFrame.Checked == true)
                {
                    m_StillMode = CIPRemoteConstants.ElemPlsStillMode.LASTFRAMEPREV;
                }
                else
                    if (rbfirstframe.Checked == true)
                    {
                        m_StillMode = CIPRemoteConstants.ElemPlsStillMode.FIRSTFRAME;
                    }
                    else
                        if (rbjumpfirstframe.Checked == true)
                        {
                            m_StillMode = CIPRemoteConstants.ElemPlsStillMode.STOPJUMPFIRSTFRAME;
                            // Empty text keeps the previous timer value.
                            if (TbTranstionTimer.Text.ToString() != "")
                            {
                                m_TransitionTimer = TimeCode.TransformStringToField(TbTranstionTimer.Text.ToString(), m_LSM_Video);
                            }
                        }
                        else
                        {
                            // Reached when no still-mode button is checked, which the automatic
                            // start handler causes.
                            m_StillMode = CIPRemoteConstants.ElemPlsStillMode.AUTO;
                        }

                // Test StillModeValidity according to StartMode in OpenForm
                if (rbStartModeManually.Checked == true)
                {
                    // A manual start requires a stop-frame still mode; without one, an error is
                    // added and the dialog stays open.
                    if(rbLastFrame.Checked == true || rbfirstframe.Checked == true || rbjumpfirstframe.Checked == true)
                    {
                        m_StartMode = CIPRemoteConstants.ElemPlsStartMode.STARTMODEMAN;
                    }
                    else
                    {
                        CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_STARTMODESTILLMODENEEDED");
                        DialogResult = DialogResult.None;
                    }
                }
                else
                    if (rbGPI.Checked == true)
                    {
                        // GPI is accepted whatever the still mode.
                        m_StartMode = CIPRemoteConstants.ElemPlsStartMode.STARTMODEGPI;
                    }
                    else
                        if (rbStartModeAutomatically.Checked == true)
                        {
                            m_StartMode = CIPRemoteConstants.ElemPlsStartMode.STARTMODEAUTO;

                            // Automatic plus jump-on-time is stored as STARTMODEJUMP, taking the
                            // start time from the editor.
                            if (rbJumpOnTime.Checked)
                            {
                                m_StartMode = CIPRemoteConstants.ElemPlsStartMode.STARTMODEJUMP;
                                m_StartOnTime = TcOnTime.Value.PrimaryTc.Value;
                            }
                        }
                        else
                            if (rbStartOnTime.Checked == true)
                            {
                                // The branches are tested in order manual, GPI, automatic,
                                // start-on-time; if none is checked, m_StartMode keeps its
                                // previous value.
                                if (rbLastFrame.Checked || rbfirstframe.Checked || rbjumpfirstframe.Checked)
                                {
                                    m_StartMode = CIPRemoteConstants.ElemPlsStartMode.STARTMODETIME;
                                    m_StartOnTime = TcOnTime.Value.PrimaryTc.Value;
                                }
                                else
                                {
                                    CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_STARTMODESTILLMODENEEDED");
                                    DialogResult = DialogResult.None;
                                }
                            }

                // Test StillMode and Transition timer validity
                if (rbjumpfirstframe.Checked == true && m_TransitionTimer == 0)
                {
                    CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_STARTMODETRANSITIONTIMERNEEDED");
                    DialogResult = DialogResult.None;
                }

                if (rbStartOnTime.Checked == true || rbJumpOnTime.Checked == true)
                {
                    // A start time whose year is 1970 skips this check; any other time earlier
                    // than the SDTI timecode is rejected as past.
                    if (m_StartOnTime.Year != 1970 && m_StartOnTime < StatusPollingClient.GetSDTITcIn())
                    {
                        CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_STARTMODESTARTONTIMEPAST");
                        DialogResult = DialogResult.None;
                    }
                }

            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        /// <summary>
        /// Choosing a stop-frame still mode moves the start from automatic to manual, since
        /// automatic clears all still buttons; unchecking automatic first means its handler sees
        /// this button checked and forces nothing.
        /// </summary>
        private void rbfirstframe_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbfirstframe.Checked == true)
                {
                    if (rbStartModeAutomatically.Checked == true)
                    {
                        rbStartModeAutomatically.Checked = false;
                        rbStartModeManually.Checked = true;
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Same rule as rbfirstframe_CheckedChanged, for the last-frame option.
        /// </summary>
        private void rbLastFrame_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbLastFrame.Checked == true)
                {
                    if (rbStartModeAutomatically.Checked == true)
                    {
                        rbStartModeAutomatically.Checked = false;
                        rbStartModeManually.Checked = true;
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Same rule as rbfirstframe_CheckedChanged, for the jump option, which
        /// TbTranstionTimer_KeyPress also selects.
        /// </summary>
        private void rbjumpfirstframe_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbjumpfirstframe.Checked == true)
                {
                    if (rbStartModeAutomatically.Checked == true)
                    {
                        rbStartModeAutomatically.Checked = false;
                        rbStartModeManually.Checked = true;
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Automatic sits alone in its panel, so it clears the buttons in other panels itself;
        /// rbJumpOnTime is left checked because automatic plus jump is the STARTMODEJUMP
        /// combination.
        /// </summary>
        private void rbStartModeAutomatically_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbStartModeAutomatically.Checked == true)
                {
                    if (rbfirstframe.Checked == true)
                    {
                        rbfirstframe.Checked = false;
                    }
                    if (rbjumpfirstframe.Checked == true)
                    {
                        rbjumpfirstframe.Checked = false;
                    }
                    if (rbLastFrame.Checked == true)
                    {
                        rbLastFrame.Checked = false;
                    }
                    if (rbStartModeManually.Checked == true)
                    {
                        rbStartModeManually.Checked = false;
                    }
                    if (rbGPI.Checked == true)
                    {
                        rbGPI.Checked = false;
                    }
                    if (rbStartOnTime.Checked == true)
                    {
                       rbStartOnTime.Checked = false;
                       // Clearing the on-time parent too keeps it from staying checked with no
                       // sub-option.
                       rbStartModeOnTime.Checked = false;
                    }
                }
                else
                {
                    // When automatic is cleared, last-frame becomes the default still mode unless
                    // first-frame or jump is already checked; for example, choosing GPI while
                    // automatic is set ends with GPI and last-frame checked.
                    if (!(rbfirstframe.Checked == true ||
                        rbjumpfirstframe.Checked == true))
                    {
                        rbLastFrame.Checked = true;
                    }
                }

            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Loads the confirmed timecode, defaults to start-on-time when neither time option is
        /// chosen (its handler clears the other start modes), then focuses OK so Enter confirms the
        /// dialog.
        /// </summary>
        private void TcOnTime_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                TcOnTime.Value.PrimaryTc.Value.SetVideoFormat(m_LSM_Video);
                TcOnTime.SetValue(e.TimeCodeGlobalInfo);
                m_TConTime = e.TimeCodeGlobalInfo.PrimaryTc.Value;
                if (rbStartOnTime.Checked == false && rbJumpOnTime.Checked == false)
                    rbStartOnTime.Checked = true;
                rbStartModeOnTime.Checked = true;
                OK.Focus();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Any key typed in the timer selects the jump still mode; Enter also converts the current
        /// text to a field count right away, so the check in OK_Click sees the new value.
        /// </summary>
        private void TbTranstionTimer_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    m_TransitionTimer = TimeCode.TransformStringToField(TbTranstionTimer.Text.ToString(), m_LSM_Video);
                }
                rbjumpfirstframe.Checked = true;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        private void rbLastFrame_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// rbStartModeOnTime is disabled in the designer, so only handlers like this one can check
        /// it; the other start buttons sit in other panels and are cleared by hand.
        /// </summary>
        private void rbStartOnTime_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbStartOnTime.Checked == true)
                {
                    rbStartModeOnTime.Checked = true;
                    if (rbStartModeAutomatically.Checked == true)
                    {
                        rbStartModeAutomatically.Checked = false;
                    }
                    if (rbStartModeManually.Checked == true)
                    {
                        rbStartModeManually.Checked = false;
                    }
                    if (rbGPI.Checked == true)
                    {
                        rbGPI.Checked = false;
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Checking automatic first lets its handler clear the still buttons; checking the on-time
        /// parent afterwards gives the automatic plus jump pair that OK_Click stores as
        /// STARTMODEJUMP.
        /// </summary>
        private void rbJumpOnTime_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbJumpOnTime.Checked == true)
                {
                    rbStartModeAutomatically.Checked = true;
                    rbStartModeOnTime.Checked = true;
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// GPI shares this panel and is cleared by WinForms; clearing the on-time parent also
        /// clears both time options through its handler.
        /// </summary>
        private void rbStartModeManually_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbStartModeManually.Checked == true)
                {
                    if (rbStartModeAutomatically.Checked == true)
                    {
                        rbStartModeAutomatically.Checked = false;
                    }
                    if (rbStartModeOnTime.Checked == true)
                    {
                        rbStartModeOnTime.Checked = false;
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Mirror of the manual handler: manual shares the panel, automatic and on-time are cleared
        /// here.
        /// </summary>
        private void rbGPI_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbGPI.Checked == true)
                {
                    if (rbStartModeAutomatically.Checked == true)
                    {
                        rbStartModeAutomatically.Checked = false;
                    }
                    if (rbStartModeOnTime.Checked == true)
                    {
                        rbStartModeOnTime.Checked = false;
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Keeps the rule that a time option is checked only while its parent is checked.
        /// </summary>
        private void rbStartModeOnTime_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbStartModeOnTime.Checked == false)
                {
                    rbStartOnTime.Checked = false;
                    rbJumpOnTime.Checked = false;
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
    }
}
