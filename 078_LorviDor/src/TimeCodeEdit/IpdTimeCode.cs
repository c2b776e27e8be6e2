/*
 * Wraps a masked text box and two labels in a user control that shows the primary time code of a
 * TimeCodeGlobalInfo, its type and, optionally, its date. Values arrive through SetValue or Reset
 * and are painted by RefreshDisplay, which does nothing while m_EditMode is set, so text being
 * typed is not overwritten. When editing is allowed, the first digit key turns edit mode on, and
 * Enter, Escape or leaving the box ends it through ValidateTypedValue or CancelEdit. Validation
 * and the date dialog write the new time code into a clone of m_Value, into TOD when the primary
 * type is TOD and into USR otherwise, and then store that clone. The date bit of the display mode
 * drives the layout, and its type bits drive the stepping when the type label is clicked.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using RenlaNix;

namespace LorviDor.TimeCodeEdit
{
    /// <summary>
    /// Time code box of the panels and dialogs: shows a TimeCodeGlobalInfo as "hh:mm:ss:ff" with its
    /// time code type beside it (and its date with TCAndDate). With AllowEditTC the user types a time
    /// code; Enter validates it into Value and raises GotoTC, Escape gives the shown value back, and
    /// leaving the box raises LeaveTC (and GotoTC with GoToTCWhenLoosingFocus). With AllowEditType a
    /// click on the type steps through the types of AcceptedDisplayMode.
    /// </summary>
    public class IpdTimeCode : UserControl, IFocusControl
    {
        #region Types
        /// <summary>Time code types the box shows or accepts (flags), and the date display.</summary>
        [Flags]
        public enum TimeCodeDisplayMode
        {
            None = 0,
            /// <summary>
            /// Single bits for the four time code types; s_Types lists them in this order for the
            /// stepping on the type label.
            /// </summary>
            TCIsG1 = 1,
            TCIsG2 = 2,
            TCIsG3 = 4,
            TCIsVITC = 8,
            /// <summary>The date of the time code is shown under it.</summary>
            TCAndDate = 16,
            AsG1 = TCIsG1,
            TC = TCIsG1,
            /// <summary>
            /// All is 15, every type bit; the type click masks DisplayMode with it to find the
            /// shown type without the date bit.
            /// </summary>
            All = TCIsG1 | TCIsG2 | TCIsG3 | TCIsVITC,
            // the names that the other parts set
            ALL = All, AllDateTimeCode = All,
            Empty = None, NoValue = None,
            DATE = TCAndDate, DAY = TCAndDate, Date = TCAndDate,
            /// <summary>
            /// Every name here has the value of TCIsG1, so in this control they all behave exactly
            /// like TCIsG1 and select no other format. Because values repeat, Enum.ToString of such
            /// a value may give any of these names.
            /// </summary>
            AUTO = TCIsG1, A_HUIT_CHIFFRES = TCIsG1, Auto = TCIsG1, BoxTimeCode = TCIsG1, Classic = TCIsG1, ClassicTC = TCIsG1, CleanAllDigit = TCIsG1, DHMSF = TCIsG1, DiplayInformation = TCIsG1, DisplayHHMMSS = TCIsG1, DisplayMMSS = TCIsG1, Dropframe = TCIsG1, Duration = TCIsG1, FRAME = TCIsG1, Feet = TCIsG1, Frame = TCIsG1, Full = TCIsG1, HHMMSSFF = TCIsG1, HMSF = TCIsG1, Image = TCIsG1, IsDuration = TCIsG1, LongTC = TCIsG1, MeFi = TCIsG1, Metreframes = TCIsG1, Minute = TCIsG1, MixedMode = TCIsG1, OnlyTimeCodeIn = TCIsG1, PRIMAIRY = TCIsG1, PrimaryTimeCode = TCIsG1, Second = TCIsG1, SecondOrFrame = TCIsG1, ShortTC = TCIsG1, Standart = TCIsG1, StandartAllTC = TCIsG1, TCMaster = TCIsG1, TCMode = TCIsG1, TIMECODE_DURATION = TCIsG1, TIMECODE_DURATION_DDHHMMSSFF = TCIsG1, TIMECODE_HHMMSSFF = TCIsG1, TIME_OF_DAY = TCIsG1, TOD = TCIsG1, Time = TCIsG1, TimeCode = TCIsG1, TimeCodeOnly = TCIsG1,
            /// <summary>
            /// These equal TCIsG1 | TCAndDate (17): the G1 type with the date label shown.
            /// </summary>
            DateAndTime = TCIsG1 | TCAndDate, DateTC = TCIsG1 | TCAndDate, DateTimeCode = TCIsG1 | TCAndDate, TIMECODE_DATE_TIMECODE = TCIsG1 | TCAndDate, TIMECODE_HHMMSSFF_DDMMYY = TCIsG1 | TCAndDate,
            SECONDARY = TCIsG2,
        }

        /// <summary>
        /// Carries the time code the box holds when the event is raised.
        /// </summary>
        public class GotoTCEventArgs : EventArgs
        {
            public GotoTCEventArgs(TimeCodeGlobalInfo _tc) { TimeCodeGlobalInfo = _tc; }
            public TimeCodeGlobalInfo TimeCodeGlobalInfo { get; private set; }
        }

        /// <summary>
        /// Adds nothing to its base; LeaveTC is raised with it each time the text box loses the
        /// focus.
        /// </summary>
        public class LeaveTCEventArgs : GotoTCEventArgs
        {
            public LeaveTCEventArgs(TimeCodeGlobalInfo _tc) : base(_tc) { }
        }

        public delegate void GotoTCEventHandler(object sender, GotoTCEventArgs e);
        public delegate void LeaveTCEventHandler(object sender, LeaveTCEventArgs e);
        public delegate void EnterPressedHandler();
        public delegate void EscapePressedHandler();
        public delegate void EventEditModeHandler();
        public delegate void DisplayTCTypeChangedHandler(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType);
        public delegate void DisplayModeChangedHandler(TimeCodeDisplayMode _mode);
        public delegate void DateChangedHandler(DateTime _date);

        /// <summary>
        /// Raised with the value just validated, after Enter or, with GoToTCWhenLoosingFocus, after
        /// leaving the box.
        /// </summary>
        public event GotoTCEventHandler GotoTC;
        public event LeaveTCEventHandler LeaveTC;
        public event EnterPressedHandler EnterPressed;
        public event EscapePressedHandler EscapePressed;
        /// <summary>
        /// Raised once per edit, when edit mode turns on, not on every key.
        /// </summary>
        public event EventEditModeHandler EventEnterEditMode;
        public event DisplayTCTypeChangedHandler DisplayTCTypeChanged;
        public event DisplayModeChangedHandler DisplayModeChanged;
        public event DateChangedHandler DateChanged;
        #endregion

        #region Variables
        /// <summary>
        /// Order in which clicks on the type label step through the types, wrapping from VITC back
        /// to G1.
        /// </summary>
        private static readonly TimeCodeDisplayMode[] s_Types = { TimeCodeDisplayMode.TCIsG1, TimeCodeDisplayMode.TCIsG2, TimeCodeDisplayMode.TCIsG3, TimeCodeDisplayMode.TCIsVITC };
        private int m_LogType = 42;
        private TCMaskedTextBox m_TextBox;
        private Label m_lblType;
        private Label m_lblDate;
        private FocusControl m_focusControl;
        /// <summary>
        /// Starts as TimeCodeGlobalInfo.Empty and is only ever replaced by a non-null value, since
        /// SetValue ignores null.
        /// </summary>
        private TimeCodeGlobalInfo m_Value = TimeCodeGlobalInfo.Empty;
        private CIPRemoteConstants.TC_PRIMARY m_DisplayTCType = CIPRemoteConstants.TC_PRIMARY.TOD;
        /// <summary>
        /// NONE means no forced type, so ShownTCType falls back to m_DisplayTCType.
        /// </summary>
        private CIPRemoteConstants.TC_PRIMARY m_ForceDisplayTCType = CIPRemoteConstants.TC_PRIMARY.NONE;
        private TimeCodeDisplayMode m_DisplayMode = TimeCodeDisplayMode.TCIsG1;
        private TimeCodeDisplayMode m_AcceptedDisplayMode = TimeCodeDisplayMode.TCIsG1;
        private TimeCodeDisplayMode m_DefaultDisplayMode = TimeCodeDisplayMode.TCIsG1;
        private bool m_IsDisplayNull = false;
        private bool m_AllowEditTC = true;
        /// <summary>
        /// True from the first typed digit, or from EnterInEditMode, until validation, CancelEdit,
        /// a SetValue that is let through, or Reset.
        /// </summary>
        private bool m_EditMode = false;
        private bool m_SetSmallSize = false;
        private bool m_UseStandartColorDependingTCType = false;
        #endregion

        public IpdTimeCode()
        {
            try
            {
                SuspendLayout();
                m_TextBox = new TCMaskedTextBox();
                m_TextBox.Name = "m_TextBox";
                // Eight digit positions with colon literals. The space prompt shows unfilled
                // digits as blanks, and overwrite mode makes each typed digit replace the one
                // under the caret.
                m_TextBox.Mask = "00:00:00:00";
                m_TextBox.PromptChar = ' ';
                m_TextBox.InsertKeyMode = InsertKeyMode.Overwrite;
                m_TextBox.BorderStyle = BorderStyle.None;
                m_TextBox.TextAlign = HorizontalAlignment.Center;
                m_TextBox.KeyDown += new KeyEventHandler(m_TextBox_KeyDown);
                m_TextBox.KeyPress += new KeyPressEventHandler(m_TextBox_KeyPress);
                m_TextBox.Enter += new EventHandler(m_TextBox_Enter);
                m_TextBox.Leave += new EventHandler(m_TextBox_Leave);
                m_lblType = new Label();
                m_lblType.Name = "m_lblType";
                m_lblType.TextAlign = ContentAlignment.MiddleCenter;
                m_lblType.Click += new EventHandler(m_lblType_Click);
                m_lblDate = new Label();
                m_lblDate.Name = "m_lblDate";
                m_lblDate.TextAlign = ContentAlignment.MiddleCenter;
                m_lblDate.Visible = false;
                m_lblDate.Click += new EventHandler(m_lblDate_Click);
                Controls.Add(m_TextBox);
                Controls.Add(m_lblType);
                Controls.Add(m_lblDate);
                // Setting the size raises OnResize, which lays out the children now that they
                // exist; the check in OnResize covers any resize while m_TextBox is still null.
                Size = new Size(170, 39);
                m_focusControl = new FocusControl(this);
                ResumeLayout(false);
                // ResumeLayout(false) skips the layout pass, so the children are placed here and
                // the empty value is shown once.
                LayoutChildren();
                RefreshDisplay();
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        #region Properties
        /// <summary>The time code shown, or the one last validated from what was typed.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeCodeGlobalInfo Value
        {
            get { return m_Value; }
        }

        /// <summary>True while the user types in the box (from the first key to validation or Escape).</summary>
        [Browsable(false)]
        public bool EditMode
        {
            get { return m_EditMode; }
        }

        /// <summary>Shows the empty time code "--:--:--:--" whatever the value.</summary>
        public bool IsDisplayNull
        {
            get { return m_IsDisplayNull; }
            set { m_IsDisplayNull = value; RefreshDisplay(); }
        }

        /// <summary>A duration may count more than 24 hours.</summary>
        public bool IsADuration
        {
            // The inverse of the text box's Only24Hours; RefreshDisplay also passes it to
            // TimeCode.ToString.
            get { return !m_TextBox.Only24Hours; }
            set { m_TextBox.Only24Hours = !value; }
        }

        /// <summary>Type of time code shown beside the value; ForceDisplayTCType, when set, wins.</summary>
        public CIPRemoteConstants.TC_PRIMARY DisplayTCType
        {
            get { return m_DisplayTCType; }
            set
            {
                // The event is raised only on a real change; ForceDisplayTCType changes the shown
                // type without raising it.
                if (m_DisplayTCType != value)
                {
                    m_DisplayTCType = value;
                    RefreshDisplay();
                    DisplayTCTypeChanged?.Invoke(value);
                }
            }
        }

        public CIPRemoteConstants.TC_PRIMARY ForceDisplayTCType
        {
            get { return m_ForceDisplayTCType; }
            // Refreshes on every set, even to the same value; setting NONE lifts the forced type.
            set { m_ForceDisplayTCType = value; RefreshDisplay(); }
        }

        public TimeCodeDisplayMode DisplayMode
        {
            get { return m_DisplayMode; }
            set
            {
                if (m_DisplayMode != value)
                {
                    m_DisplayMode = value;
                    // Only the TCAndDate bit is read here. It shows or hides the date label, and
                    // LayoutChildren then splits the height into one or two rows.
                    m_lblDate.Visible = (value & TimeCodeDisplayMode.TCAndDate) != 0;
                    LayoutChildren();
                    RefreshDisplay();
                    DisplayModeChanged?.Invoke(value);
                }
            }
        }

        /// <summary>Shows this type now and again after Escape.</summary>
        public TimeCodeDisplayMode ForceDisplayMode
        {
            // Reads back the current DisplayMode, not a separately stored forced value.
            get { return m_DisplayMode; }
            set { DefaultDisplayMode = value; DisplayMode = value; }
        }

        /// <summary>Types that a click on the type steps through (AllowEditType).</summary>
        public TimeCodeDisplayMode AcceptedDisplayMode
        {
            get { return m_AcceptedDisplayMode; }
            // Only the type bits count; a value without any of them makes a click on the type
            // label change nothing.
            set { m_AcceptedDisplayMode = value; }
        }

        /// <summary>Type shown again by Escape.</summary>
        public TimeCodeDisplayMode DefaultDisplayMode
        {
            get { return m_DefaultDisplayMode; }
            set { m_DefaultDisplayMode = value; }
        }

        public bool AllowEditTC
        {
            get { return m_AllowEditTC; }
            // Read-only blocks typing. The two key handlers and EnterInEditMode also check
            // m_AllowEditTC, so edit mode cannot start.
            set { m_AllowEditTC = value; m_TextBox.ReadOnly = !value; }
        }

        /// <summary>A click on the date lets the user pick another date (frmDateTime).</summary>
        public bool AllowEditDate { get; set; }
        public bool AllowEditType { get; set; }
        /// <summary>A date picked as empty (DateTime.MinValue) is accepted.</summary>
        public bool AcceptNullDateTime { get; set; }
        /// <summary>A time code typed just after midnight while the shown one is just before takes the next day (and the reverse).</summary>
        public bool AutoChangeDateNearMidnight { get; set; }
        public bool GoToTCWhenLoosingFocus { get; set; }
        /// <summary>Leaving the box validates what was typed; otherwise the shown value comes back.</summary>
        public bool ShouldValidateValueOnExit { get; set; }
        /// <summary>With ShouldValidateValueOnExit: only when something was typed.</summary>
        public bool ShouldValidateValueOnExitOnlyIfValueEntered { get; set; }
        public bool ShouldTabAfterEnter { get; set; }
        public bool ShouldTabAfterTab { get; set; }
        /// <summary>SetValue also replaces what the user is typing.</summary>
        public bool ForceSetValueEvenEditMode { get; set; }
        /// <summary>False: while the box has the focus, Ctrl and Alt keys stay in it instead of reaching the window's shortcuts.</summary>
        public bool ActiveShortCut { get; set; }

        /// <summary>Smaller font, for the boxes of the compact panels.</summary>
        public bool SetSmallSize
        {
            get { return m_SetSmallSize; }
            set
            {
                m_SetSmallSize = value;
                // Each set creates a new bold font of the control's family, 8.25 or 12 points. The
                // layout is redone because the width of the type label and the height of the text
                // box depend on it.
                m_TextBox.Font = new Font(Font.FontFamily, value ? 8.25f : 12f, FontStyle.Bold);
                LayoutChildren();
            }
        }

        /// <summary>The time code is drawn in the colour of its type (TOD, user, LTC ...).</summary>
        public bool UseStandartColorDependingTCType
        {
            get { return m_UseStandartColorDependingTCType; }
            set { m_UseStandartColorDependingTCType = value; RefreshDisplay(); }
        }

        public Control NextControlToFocus
        {
            get { return m_focusControl.NextControlToFocus; }
            set { m_focusControl.NextControlToFocus = value; }
        }

        public Control PreviousControlToFocus
        {
            get { return m_focusControl.PreviousControlToFocus; }
            set { m_focusControl.PreviousControlToFocus = value; }
        }

        public bool ActiveNextControlOnEnter
        {
            get { return m_focusControl.ActiveNextControlOnEnter; }
            set { m_focusControl.ActiveNextControlOnEnter = value; }
        }

        private CIPRemoteConstants.TC_PRIMARY ShownTCType
        {
            get { return m_ForceDisplayTCType != CIPRemoteConstants.TC_PRIMARY.NONE ? m_ForceDisplayTCType : m_DisplayTCType; }
        }
        #endregion

        #region Methods
        /// <summary>Shows the value; while the user types, only with ForceSetValueEvenEditMode.</summary>
        public void SetValue(TimeCodeGlobalInfo _value)
        {
            try
            {
                // A null value is ignored, and so is any value while the user is typing, unless
                // ForceSetValueEvenEditMode is set; in that case the typed text is dropped.
                if (_value == null || (m_EditMode && !ForceSetValueEvenEditMode))
                {
                    return;
                }
                m_EditMode = false;
                m_Value = _value;
                // m_Value changes at once on the calling thread; from another thread, the display
                // follows later through BeginInvoke.
                RunOnUI(RefreshDisplay);
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>Shows the time code as the primary time code of the shown type.</summary>
        /// <summary>Leaves the edit mode and shows the empty time code.</summary>
        public void Reset()
        {
            // Unlike SetValue, Reset always ends an edit in progress.
            m_EditMode = false;
            m_Value = TimeCodeGlobalInfo.Empty;
            RunOnUI(RefreshDisplay);
        }

        public void SetValue(TimeCode _value)
        {
            if (_value != null)
            {
                // Builds the info from two clones of _value, one per argument, with ShownTCType as
                // its type. It goes through SetValue, so the same edit-mode rule applies.
                SetValue(new TimeCodeGlobalInfo((TimeCode)_value.Clone(), (TimeCode)_value.Clone(), ShownTCType));
            }
        }

        /// <summary>Gives the focus to the text and selects it, ready for typing.</summary>
        public void EnterInEditMode()
        {
            try
            {
                if (!m_AllowEditTC)
                {
                    return;
                }
                // Edit mode starts here without any key being pressed, so a later Escape or
                // leaving the box cancels or validates even if nothing was typed.
                m_TextBox.Focus();
                m_TextBox.SelectAll();
                StartEditMode();
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        private void StartEditMode()
        {
            if (!m_EditMode)
            {
                m_EditMode = true;
                EventEnterEditMode?.Invoke();
            }
        }

        /// <summary>
        /// Reads the typed text as a time code (blank digits count as 0) and makes it the primary time
        /// code of Value, keeping the date of the shown one. False when the text is no time code.
        /// </summary>
        private bool ValidateTypedValue()
        {
            // The shown primary time code gives the new time code both its video format and its
            // date.
            TimeCode current = m_Value.PrimaryTc.Value;
            TimeCode typed = new TimeCode(current.VideoFormat);
            // On failure nothing changes: edit mode stays on and the typed text remains for
            // correction.
            if (!typed.FromString(m_TextBox.Text.Replace(' ', '0')))
            {
                return false;
            }
            typed.SetDate(current.ToDateTime());
            // Only a jump between hour 23 and hour 0 moves the date. With 23:59:50:00 shown, a
            // typed 00:00:05:00 takes the next day, while a typed 22:00:00:00 keeps the day. A
            // null shown time code is never compared.
            if (AutoChangeDateNearMidnight && !current.IsTCNull())
            {
                if (current.Hour == 23 && typed.Hour == 0)
                    typed.AddDay(1);
                else if (current.Hour == 0 && typed.Hour == 23)
                    typed.SubDay(1);
            }
            TimeCodeGlobalInfo value = (TimeCodeGlobalInfo)m_Value.Clone();
            // The typed time code goes into TOD when the primary type is TOD, and into USR for any
            // other type.
            if (value.PrimaryTcType.Value == CIPRemoteConstants.TC_PRIMARY.TOD)
                value.TOD.Value = typed;
            else
                value.USR.Value = typed;
            m_Value = value;
            // Edit mode must end before RefreshDisplay, which returns at once while editing.
            m_EditMode = false;
            RefreshDisplay();
            return true;
        }

        /// <summary>Gives back the shown value, as the default type.</summary>
        private void CancelEdit()
        {
            m_EditMode = false;
            // The type bits come from DefaultDisplayMode and the date bit is kept: with default
            // TCIsG1 and TCIsG3 | TCAndDate shown, this gives TCIsG1 | TCAndDate.
            DisplayMode = m_DefaultDisplayMode | (m_DisplayMode & TimeCodeDisplayMode.TCAndDate);
            // Called again because the setter refreshes only when the mode changes; this puts the
            // text of m_Value back in place of the typed text.
            RefreshDisplay();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returns without calling the base, so neither the parent controls nor the form see
            // these keys.
            if (!ActiveShortCut && m_TextBox.Focused && (keyData & (Keys.Control | Keys.Alt)) != 0)
            {
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void RefreshDisplay()
        {
            try
            {
                if (m_EditMode)
                {
                    return;
                }
                TimeCode tc = m_Value.PrimaryTc.Value;
                // An empty display sets the text to an empty string, which the mask shows as blank
                // prompts, and also clears the date.
                bool empty = m_IsDisplayNull || tc == null || tc.IsTCNull();
                m_TextBox.Text = empty ? "" : tc.ToString(true, IsADuration, false);
                // The type label shows the enum name of ShownTCType.
                m_lblType.Text = ShownTCType.ToString();
                m_lblDate.Text = (empty || tc.IsDateNull()) ? "" : tc.ToDateTime().ToShortDateString();
                // With the colour option, TOD is drawn in dark green and every other type in dark
                // blue; otherwise the control's ForeColor is used.
                m_TextBox.ForeColor = m_UseStandartColorDependingTCType
                    ? (ShownTCType == CIPRemoteConstants.TC_PRIMARY.TOD ? Color.DarkGreen : Color.DarkBlue)
                    : ForeColor;
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        private void LayoutChildren()
        {
            // At the default 170 x 39 with the date hidden, rowHeight is 39: the text box is 130
            // wide and centred vertically, the type label sits at x 130, 40 wide, and the date
            // label gets height 0. With the date shown, rowHeight is 19 and the date label takes
            // the remaining 20.
            int typeWidth = m_SetSmallSize ? 30 : 40;
            int rows = m_lblDate.Visible ? 2 : 1;
            int rowHeight = ClientSize.Height / rows;
            m_TextBox.SetBounds(0, Math.Max(0, (rowHeight - m_TextBox.Height) / 2), Math.Max(0, ClientSize.Width - typeWidth), m_TextBox.Height);
            m_lblType.SetBounds(ClientSize.Width - typeWidth, 0, typeWidth, rowHeight);
            m_lblDate.SetBounds(0, rowHeight, ClientSize.Width, ClientSize.Height - rowHeight);
        }

        private void RunOnUI(MethodInvoker _action)
        {
            // BeginInvoke needs the control's handle and returns before the action runs.
            if (InvokeRequired)
                BeginInvoke(_action);
            else
                _action();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // LayoutChildren reads the child controls, which are still null for a resize that
            // comes before the constructor creates them.
            if (m_TextBox != null)
            {
                LayoutChildren();
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            m_TextBox.Enabled = Enabled;
        }
        #endregion

        #region Events
        private void m_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits start edit mode here as well as in KeyDown; StartEditMode makes a second call
            // do nothing.
            if (char.IsDigit(e.KeyChar) && m_AllowEditTC)
            {
                StartEditMode();
            }
        }

        private void m_TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // a digit key starts the edit (Mono's masked box raises no KeyPress for the characters it takes)
                if (((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)) && !e.Shift && m_AllowEditTC)
                {
                    // Shift is excluded because Shift with a top-row digit key types a symbol, not
                    // a digit.
                    StartEditMode();
                }
                if (e.KeyCode == Keys.Enter)
                {
                    // SuppressKeyPress keeps the Enter from reaching the masked box as a
                    // character.
                    e.SuppressKeyPress = true;
                    // Outside edit mode, or when the text is not a time code, GotoTC is not
                    // raised, yet EnterPressed and the tab move still follow.
                    if (m_EditMode && ValidateTypedValue())
                    {
                        GotoTC?.Invoke(this, new GotoTCEventArgs(m_Value));
                    }
                    EnterPressed?.Invoke();
                    if (ShouldTabAfterEnter)
                    {
                        MoveFocus(true);
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    // Escape always cancels, even outside edit mode, so it also sets the display
                    // mode back to the default type.
                    CancelEdit();
                    EscapePressed?.Invoke();
                }
                else if (e.KeyCode == Keys.Tab && ShouldTabAfterTab)
                {
                    e.SuppressKeyPress = true;
                    MoveFocus(!e.Shift);
                }
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        private void MoveFocus(bool _forward)
        {
            // An explicit target set through the focus properties wins; otherwise the parent picks
            // the next or previous tab stop, wrapping at the ends.
            Control target = _forward ? NextControlToFocus : PreviousControlToFocus;
            if (target != null)
                target.Focus();
            else if (Parent != null)
                Parent.SelectNextControl(this, _forward, true, true, true);
        }

        private void m_TextBox_Enter(object sender, EventArgs e)
        {
            m_TextBox.SelectAll();
        }

        private void m_TextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                bool changed = false;
                if (m_EditMode)
                {
                    // Either flag leads to validation here.
                    if (ShouldValidateValueOnExit || ShouldValidateValueOnExitOnlyIfValueEntered)
                        changed = ValidateTypedValue();
                    // Without validation, or when it fails, the typed text is dropped and the
                    // default type comes back.
                    if (!changed)
                        CancelEdit();
                }
                // LeaveTC is raised on every leave, edited or not, and always before GotoTC.
                LeaveTC?.Invoke(this, new LeaveTCEventArgs(m_Value));
                if (changed && GoToTCWhenLoosingFocus)
                {
                    GotoTC?.Invoke(this, new GotoTCEventArgs(m_Value));
                }
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>AllowEditDate: the user picks another date for the shown time code.</summary>
        private void m_lblDate_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AllowEditDate)
                {
                    return;
                }
                TimeCode tc = m_Value.PrimaryTc.Value;
                using (frmDateTime form = new frmDateTime())
                {
                    // The dialog opens on today when the time code has no date.
                    form.SetToday(tc.IsDateNull() ? DateTime.Today : tc.ToDateTime());
                    if (form.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    DateTime date = form.GetSelectedDateTime();
                    // DateTime.MinValue stands for an empty pick and is dropped unless
                    // AcceptNullDateTime is set.
                    if (date == DateTime.MinValue && !AcceptNullDateTime)
                    {
                        return;
                    }
                    TimeCode dated = (TimeCode)tc.Clone();
                    dated.SetDate(date);
                    TimeCodeGlobalInfo value = (TimeCodeGlobalInfo)m_Value.Clone();
                    // Same rule as in ValidateTypedValue: TOD when the primary type is TOD,
                    // otherwise USR.
                    if (value.PrimaryTcType.Value == CIPRemoteConstants.TC_PRIMARY.TOD)
                        value.TOD.Value = dated;
                    else
                        value.USR.Value = dated;
                    m_Value = value;
                    // While the user is typing, RefreshDisplay skips the update, so the new date
                    // appears only after the edit ends.
                    RefreshDisplay();
                    DateChanged?.Invoke(date);
                }
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        private void m_lblType_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AllowEditType)
                {
                    return;
                }
                // next accepted type after the shown one
                int current = Array.IndexOf(s_Types, m_DisplayMode & TimeCodeDisplayMode.All);
                // IndexOf gives -1 when the mode holds no single type bit, and the search then
                // starts at G1. With TCIsG2 shown (index 1) and G1 | G3 accepted, i = 1 reaches
                // index 2, G3, which is taken. If only the shown type is accepted, i = 4 comes
                // back to it and nothing changes.
                for (int i = 1; i <= s_Types.Length; i++)
                {
                    TimeCodeDisplayMode next = s_Types[(current + i + s_Types.Length) % s_Types.Length];
                    if ((m_AcceptedDisplayMode & next) != 0)
                    {
                        // The date bit of the current mode is kept.
                        DisplayMode = next | (m_DisplayMode & TimeCodeDisplayMode.TCAndDate);
                        break;
                    }
                }
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion
    }
}
