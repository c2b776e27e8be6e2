/*
 * Builds one editor for one user-defined field and keeps that field's current value in step with
 * what the user enters. The field comes from either a profile field (ProfileUFs) or a session
 * field (SessionUFs). loadControls reads the caption, field type and starting value from the bound
 * field, then creates or reuses the matching text, number, combo, timecode, date or memo editor.
 * It attaches handlers on the first call only, can write the editor's value back, and ends by
 * calling the placeControl hook for derived rows. Edits flow back through getValue into the
 * CurrentValue of the object kept in each editor's Tag. The row raises ValueChanging,
 * ValueChanged, ValueValidated and ComboValueChanged so its owner can react, while multi-edit mode
 * tints and marks touched fields and a double-click resets them.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;
using TimeCodeEdit = LorviDor.TimeCodeEdit;
using static RenlaNix.CIPRemoteConstants;
using StatusPollingII;

using RenlaNix;
using CLog = Log.CLog;

namespace MetadataManager
{
    /// <summary>
    /// Base row control: derived rows supply the caption through LabelName and the layout through
    /// placeControl, while this class owns the editors, their handlers and the events. Callers set
    /// Type, ProfUF or SessUF and the display flags before calling loadControls, because that call
    /// reads them all.
    /// </summary>
    public class UFAbstractRow : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Log category passed to every CLog call in this class.
        /// </summary>
        protected int m_LogType = 101;
        /// <summary>
        /// Selects the data source: 2 or 3 reads ProfUF, any other nonzero value reads SessUF, and
        /// 0 reads neither, so loadControls keeps an empty value and leaves the field type
        /// unchanged.
        /// </summary>
        protected byte m_Type;
        /// <summary>
        /// Field type code copied from the bound definition; it picks which editor loadControls
        /// builds and which editor getValue and the handlers read. Codes outside the six handled
        /// ones build no editor, and getValue returns an empty string for them.
        /// </summary>
        protected byte m_fieldType;
        protected ProfileUFs m_ProfUF;
        protected SessionUFs m_SessUF;
        /// <summary>
        /// Taken from the status polling client when the row is constructed; it chooses the
        /// timecode mask and the format used to parse timecode text.
        /// </summary>
        private LSM_Video m_VideoFormat = StatusPollingClient.GetSDTITcIn().VideoFormat;
        /// <summary>
        /// Mask for the timecode editor, rewritten by UpdateMaskForTC; in MaskedTextBox masks 0 is
        /// a required digit and &amp; a required character.
        /// </summary>
        private string m_Mask = "00:00:00:00&";
        private string m_EmptyValue = "--:--:--:--.";
        private string m_SpaceValue = "  :  :  :   ";
        /// <summary>
        /// When true, loadControls ends by writing the editor's value back into CurrentValue, so
        /// the stored value takes the editor's form. For example, a timecode is re-encoded by
        /// getValue, and a combo value missing from the list becomes null.
        /// </summary>
        private bool m_ForceCurrentValue = true;
        /// <summary>
        /// When true the editor starts from the definition's CurrentValue. When false it starts
        /// from the field's DefaultValue, and for profile fields that default is also copied into
        /// CurrentValue.
        /// </summary>
        private bool m_DisplayCurrentValue = true;
        /// <summary>
        /// Enables multi-edit behaviour: focus and clicks tint an editor and set MultiEditChange on
        /// its ProfileUFs tag, and a double-click undoes both.
        /// </summary>
        private bool m_IsMultiEdit = false;

        /// <summary>
        /// Editors are created lazily in loadControls: only the one matching m_fieldType is built
        /// and the others stay null, so getValue and the handlers touch only that one.
        /// </summary>
        protected TextBox m_defValueText;
        protected NumericUpDown m_defValueNumber;
        protected ComboBox m_defValueCombo;
        /// <summary>
        /// Shown with the combo editor to open AddNewComboValue; its Tag holds the profile field.
        /// </summary>
        protected Button m_AddValueBtn;
        protected TimeCodeEdit.TCMaskedTextBox m_defValueTC;
        protected DateTimePicker m_defValueDate;
        private ToolTip toolTipDescription;
        private System.ComponentModel.IContainer components;
        protected TextBox m_defValueMemo;

        /// <summary>
        /// Public, so an owner can set it back to true; the next loadControls call would then add
        /// the same handlers again, and each event would run them twice.
        /// </summary>
        public bool FirstInit = true;

        public byte Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// Derived rows override this to expose their caption label. While it returns null,
        /// loadControls sets no caption or tooltip.
        /// </summary>
        public virtual Label LabelName { get { return null; } }
        /// <summary>
        /// Returns the session definition ID only when m_Type is 1, and the profile definition ID
        /// for every other value. It reads .Value directly, so the matching ProfUF or SessUF must
        /// be set.
        /// </summary>
        public int UFID
        {
            get
            {
                if (m_Type == 1)
                    return m_SessUF.UFSessionDefinitionID.Value;
                return m_ProfUF.UFProfileDefinitionID.Value;
            }
        }

        /// <summary>
        /// Setting the format recomputes the mask fields at once, but the timecode editor picks up
        /// the new mask and format only on the next loadControls call.
        /// </summary>
        public LSM_Video VideoFormat
        {
            get { return m_VideoFormat; }
            set { m_VideoFormat = value; UpdateMaskForTC(); }
        }
        public bool ForceCurrentValue
        {
            get { return m_ForceCurrentValue; }
            set { m_ForceCurrentValue = value; }
        }
        public bool DisplayCurrentValue
        {
            get { return m_DisplayCurrentValue; }
            set { m_DisplayCurrentValue = value; }
        }
        public bool IsMultiEdit
        {
            get { return m_IsMultiEdit; }
            set { m_IsMultiEdit = value; }
        }
        public ProfileUFs ProfUF
        {
            get { return m_ProfUF; }
            set { m_ProfUF = value; }
        }
        public SessionUFs SessUF
        {
            get { return m_SessUF; }
            set { m_SessUF = value; }
        }

        /// <summary>
        /// ValueChanged fires when a text, number, timecode or memo editor loses focus and on a
        /// combo selection. ValueChanging fires on every text or selection change. ValueValidated
        /// fires on Enter, on focus loss and on a combo selection, and ComboValueChanged after the
        /// add-value dialog returns OK.
        /// </summary>
        public event EventHandler ValueChanged;
        public event EventHandler ValueChanging;
        public event EventHandler ValueValidated;
        public event EventHandler ComboValueChanged;

        /// <summary>
        /// Binds the row to its field and can be called again to refresh, reusing existing editors
        /// and resetting their value and Tag. Any exception is logged and ends the call early,
        /// which skips placeControl; if it happens before the switch ends, FirstInit also stays
        /// set.
        /// </summary>
        public void loadControls()
        {
            try
            {
                // Refreshes the mask fields from m_VideoFormat before the timecode case copies
                // m_Mask into the editor.
                UpdateMaskForTC();
                // Ajout du ToolTip
                if (toolTipDescription == null)
                    toolTipDescription = new ToolTip();

                string value = "";
                if (m_Type == 2 || m_Type == 3)
                {
                    if (LabelName != null)
                    {
                        LabelName.Text = m_ProfUF.UFProfileDefinition.FieldName.Value;
                        toolTipDescription.SetToolTip(LabelName, m_ProfUF.UFProfileDefinition.Description.Value);
                    }
                    m_fieldType = (byte)m_ProfUF.UFProfileDefinition.FieldType.Value;
                    if (m_DisplayCurrentValue)
                        value = m_ProfUF.UFProfileDefinition.CurrentValue.Value;
                    else
                    {
                        value = m_ProfUF.DefaultValue.Value;
                        m_ProfUF.UFProfileDefinition.CurrentValue.Value = m_ProfUF.DefaultValue.Value;
                    }
                }
                else if (m_Type != 0)
                {
                    if (LabelName != null)
                    {
                        LabelName.Text = m_SessUF.UFSessionDefinition.FieldName.Value;
                        toolTipDescription.SetToolTip(LabelName, m_SessUF.UFSessionDefinition.Description.Value);
                    }
                    if (m_SessUF != null)
                    {
                        m_fieldType = m_SessUF.UFSessionDefinition.FieldType.Value;
                    }
                    value = (m_DisplayCurrentValue) ? m_SessUF.UFSessionDefinition.CurrentValue.Value : m_SessUF.DefaultValue.Value;
                }
                // Null from either source becomes empty, so the editors and the timecode and combo
                // tests below compare against an empty string rather than null.
                if (value == null)
                {
                    value = "";
                }
                // Each case reuses or creates its editor, loads the value, and stores the bound
                // ProfileUFs or SessionUFs in Tag, so the shared handlers can find the field to
                // update from the sender alone.
                switch (m_fieldType)
                {
                    #region TEXT
                    case 1:
                        if (m_defValueText == null)
                        {
                            m_defValueText = new TextBox();
                        }
                        // Handlers are attached only during the first call; later calls reuse the
                        // same editor and would otherwise attach them once per call.
                        if (FirstInit)
                        {
                            m_defValueText.Enter += new System.EventHandler(m_Value_Enter);
                            m_defValueText.Leave += new System.EventHandler(m_deValue_Leave);
                            m_defValueText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_defValueText_KeyPress);
                            m_defValueText.Click += new EventHandler(control_Click);
                            m_defValueText.DoubleClick += new EventHandler(control_DoubleClick);
                        }

                        if (m_Type == 2 || m_Type == 3)
                        {
                            m_defValueText.Text = value;
                            m_defValueText.Tag = m_ProfUF;

                        }
                        else
                        {
                            m_defValueText.Text = value;
                            m_defValueText.Tag = m_SessUF;
                        }
                        // On the first call, TextChanged is attached after Text is set, so loading
                        // the value neither writes back nor raises ValueChanging. On later calls
                        // the handler is already attached, and setting Text runs it.
                        if (FirstInit)
                            m_defValueText.TextChanged += new System.EventHandler(m_defValueText_TextChanged);
                        // MaxLength limits typing only; a longer stored value assigned through
                        // Text above is kept whole.
                        m_defValueText.MaxLength = 64;
                        break;
                    #endregion
                    #region NUMERIC
                    case 6:
                        if (m_defValueNumber == null)
                        {
                            m_defValueNumber = new NumericUpDown();
                        }
                        // Raising the maximum lets large stored numbers load. The minimum stays at
                        // the control's default, and the KeyPress handler admits only digits and
                        // control keys, so no sign or decimal separator can be typed.
                        m_defValueNumber.Maximum = decimal.MaxValue;
                        m_defValueNumber.BackColor = Color.LightGray;
                        if (FirstInit)
                        {
                            m_defValueNumber.Enter += new System.EventHandler(m_Value_Enter);
                            m_defValueNumber.Leave += new System.EventHandler(m_deValue_Leave);
                            m_defValueNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_defValueNumber_KeyPress);
                            m_defValueNumber.Click += new EventHandler(control_Click);
                            m_defValueNumber.DoubleClick += new EventHandler(control_DoubleClick);
                        }
                        if (m_Type == 2 || m_Type == 3)
                        {
                            m_defValueNumber.Text = value;
                            m_defValueNumber.Tag = m_ProfUF;
                        }
                        else
                        {
                            m_defValueNumber.Text = value;
                            m_defValueNumber.Tag = m_SessUF;
                        }
                        if (FirstInit)
                            m_defValueNumber.TextChanged += new System.EventHandler(m_defValueText_TextChanged);
                        break;
                    #endregion
                    #region COMBO
                    case 2:
                        if (m_defValueCombo == null)
                        {
                            m_defValueCombo = new ComboBox();
                        }
                        m_defValueCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                        string fieldvalues = "";
                        string fieldvalue = "";

                        // Profile rows use their own FieldValues list when it is non-empty and
                        // UseSpecificFieldValues is null or true, and fall back to the
                        // definition's list otherwise. Session rows use their own list whenever it
                        // is non-empty.
                        if (m_Type == 2 || m_Type == 3)
                        {
                            fieldvalue = value;
                            if (!m_ProfUF.FieldValues.IsNull && m_ProfUF.FieldValues.Value != "")
                            {
                                if (m_ProfUF.UseSpecificFieldValues.IsNull || m_ProfUF.UseSpecificFieldValues.Value)
                                    fieldvalues = m_ProfUF.FieldValues.Value;
                                else
                                    fieldvalues = m_ProfUF.UFProfileDefinition.FieldValues.Value;
                            }
                            else
                            {
                                fieldvalues = m_ProfUF.UFProfileDefinition.FieldValues.Value;
                            }
                            m_defValueCombo.Tag = m_ProfUF;
                        }
                        else
                        {
                            fieldvalue = value;

                            if (!m_SessUF.FieldValues.IsNull && m_SessUF.FieldValues.Value != "")
                                fieldvalues = m_SessUF.FieldValues.Value;
                            else
                                fieldvalues = m_SessUF.UFSessionDefinition.FieldValues.Value;
                            m_defValueCombo.Tag = m_SessUF;
                        }
                        // The list is rebuilt on every call, which also drops the previous
                        // selection. A stored value not found in the new list leaves SelectedIndex
                        // at -1, and getValue then returns null.
                        m_defValueCombo.Items.Clear();
                        string[] Values = Utils.getValues(fieldvalues);
                        // When getValues yields nothing, the combo stays empty with no blank entry
                        // and no selection.
                        if (Values != null && Values.Length > 0)
                        {
                            // i is the combo index of the next real item: index 0 is the blank
                            // entry, and blank list entries are skipped without advancing it.
                            // Example: values A, blank, B with stored value B give items blank, A,
                            // B and SelectedIndex 2, while a stored blank selects index 0.
                            int i = 1;
                            m_defValueCombo.Items.Add("");
                            if (fieldvalue.Trim()=="")
                                m_defValueCombo.SelectedIndex = 0;
                            foreach (string val in Values)
                            {
                                if (val.Trim() != "")
                                {
                                    m_defValueCombo.Items.Add(val);

                                    // The match is exact and case-sensitive; list entries are
                                    // trimmed only to test for blanks, and neither side is trimmed
                                    // for this comparison.
                                    if (val == fieldvalue)
                                    {
                                        m_defValueCombo.SelectedIndex = i;
                                    }
                                    i++;
                                }

                            }
                        }

                        // Attached after the items and selection are set, so filling the list on
                        // the first call runs neither of these handlers.
                        if (FirstInit)
                        {
                            m_defValueCombo.TextChanged += new EventHandler(m_defValueText_TextChanged);
                            m_defValueCombo.SelectedValueChanged += new System.EventHandler(m_defValueCombo_SelectedValueChanged);
                            m_defValueCombo.Click += new EventHandler(control_Click);
                            m_defValueCombo.DoubleClick += new EventHandler(control_DoubleClick);
                        }


                        if (m_AddValueBtn == null)
                        {
                            m_AddValueBtn = new Button();
                        }
                        m_AddValueBtn.Text = "+";
                        m_AddValueBtn.ForeColor = Color.White;
                        // The button carries the profile field in both branches;
                        // m_AddValueBtn_Click casts it back to ProfileUFs.
                        m_AddValueBtn.Tag = m_ProfUF;
                        m_AddValueBtn.Enabled = true;

                        m_AddValueBtn.Size = new Size(24, 24);

                        if (FirstInit)
                            m_AddValueBtn.Click += new System.EventHandler(m_AddValueBtn_Click);
                        break;
                    #endregion
                    #region TIMECODE
                    case 4:
                        if (m_defValueTC == null)
                        {
                            m_defValueTC = new TimeCodeEdit.TCMaskedTextBox();
                        }
                        // tc only turns the stored integer string into masked text for display.
                        TimeCode tc = new TimeCode();
                        m_defValueTC.VideoFormat = (byte)m_VideoFormat;
                        if (FirstInit)
                        {
                            m_defValueTC.Enter += new System.EventHandler(m_Value_Enter);
                            m_defValueTC.Leave += new System.EventHandler(m_deValue_Leave);
                        }

                        // Mask and format are reapplied on every call, so a VideoFormat change
                        // since the last call takes effect here. Overwrite mode makes typed digits
                        // replace mask positions instead of shifting them.
                        m_defValueTC.Mask = m_Mask;
                        m_defValueTC.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;

                        if (m_Type == 2 || m_Type == 3)
                        {
                            try
                            {
                                // Stored timecodes are integer strings decoded by TimeCode.FromDB.
                                // A value that is not a valid UInt64 throws, and this inner catch
                                // logs it, keeps the previous editor text and still sets the Tag.
                                if (value != "")
                                {
                                    tc.FromDB(Convert.ToUInt64(value));
                                    m_defValueTC.Text = tc.ToStringMask();
                                }
                                else
                                    m_defValueTC.Text = "";
                            }
                            catch (Exception ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, ex);
                            }
                            m_defValueTC.Tag = m_ProfUF;
                        }
                        else
                        {
                            // This branch has no inner catch, so a non-numeric value goes to the
                            // outer catch and ends loadControls before the Tag and handlers are
                            // set.
                            if (value != "")
                            {
                                tc.FromDB(Convert.ToUInt64(value));
                                m_defValueTC.Text = tc.ToStringMask();
                            }
                            else
                                m_defValueTC.Text = "";
                            m_defValueTC.Tag = m_SessUF;
                        }
                        if (FirstInit)
                            m_defValueTC.TextChanged += new System.EventHandler(m_defValueText_TextChanged);
                        if (FirstInit)
                            m_defValueTC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_defValueText_KeyPress);
                        if (FirstInit)
                        {
                            m_defValueTC.Click += new EventHandler(control_Click);
                            m_defValueTC.DoubleClick += new EventHandler(control_DoubleClick);
                        }
                        break;
                    #endregion
                    #region DATE
                    case 5:
                        if (m_defValueDate == null)
                        {
                            m_defValueDate = new System.Windows.Forms.DateTimePicker();
                        }
                        // The picker starts at the status polling date, so an unparsable stored
                        // date leaves that date showing after the error is logged.
                        m_defValueDate.Value = StatusPollingClient.GetSDTIDateTime();
                        m_defValueDate.Format = DateTimePickerFormat.Custom;
                        m_defValueDate.CustomFormat = MetadataMgr.DATE_DISPLAYFORMAT;
                        string date;
                        if (m_Type == 2 || m_Type == 3)
                        {
                            date = value;
                            if (date != null)
                            {
                                // The out parameter replaces the 1970 default; only a true return
                                // copies the parsed date into the picker.
                                DateTime dateTimePicked = new DateTime(1970, 1, 1);
                                if (!CUtilities.CUtil.DateStringToDateTime(date, out dateTimePicked))
                                {
                                    CLog.Log.AddError(m_LogType, "Error in date format: " + date);
                                }
                                else
                                {
                                    m_defValueDate.Value = dateTimePicked;
                                }
                            }
                            m_defValueDate.Tag = m_ProfUF;
                        }
                        else
                        {
                            date = value;
                            if (date != null)
                            {
                                DateTime dateTimePicked = new DateTime(1970, 1, 1);
                                if (!CUtilities.CUtil.DateStringToDateTime(date, out dateTimePicked))
                                {
                                    CLog.Log.AddError(m_LogType, "Error in date format: " + date);
                                }
                                else
                                {
                                    m_defValueDate.Value = dateTimePicked;
                                }
                            }
                            m_defValueDate.Tag = m_SessUF;
                        }
                        if (FirstInit)
                        {
                            m_defValueDate.TextChanged += new System.EventHandler(m_defValueText_TextChanged);
                            m_defValueDate.Click += new EventHandler(control_Click);
                            m_defValueDate.DoubleClick += new EventHandler(control_DoubleClick);
                        }
                        break;
                    #endregion
                    #region MEMO
                    case 3:
                        if (m_defValueMemo == null)
                        {
                            m_defValueMemo = new TextBox();
                        }
                        if (FirstInit)
                        {
                            m_defValueMemo.Enter += new System.EventHandler(m_Value_Enter);
                            m_defValueMemo.Leave += new System.EventHandler(m_deValue_Leave);
                            m_defValueMemo.Click += new EventHandler(control_Click);
                            m_defValueMemo.DoubleClick += new EventHandler(control_DoubleClick);
                        }
                        // Memo editors accept 512 typed characters; as with the text editor, a
                        // longer value set through Text is kept.
                        m_defValueMemo.MaxLength = 512;
                        if (m_Type == 2 || m_Type == 3)
                        {
                            m_defValueMemo.Text = value;
                            m_defValueMemo.Tag = m_ProfUF;
                        }
                        else
                        {
                            m_defValueMemo.Text = value;
                            m_defValueMemo.Tag = m_SessUF;
                        }
                        if (FirstInit)
                        {
                            m_defValueMemo.TextChanged += new System.EventHandler(m_defValueText_TextChanged);
                            m_defValueMemo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_defValueText_KeyPress);
                        }
                        break;
                    #endregion
                }
                // This is cleared once the editor's handlers are attached. Later calls refresh
                // values and tags on the same editors without adding more handlers.
                this.FirstInit = false;
                // The profile field is written whenever ProfUF is set, whatever m_Type holds.
                // Otherwise the session field is written, so SessUF must be set.
                if (m_ForceCurrentValue)
                {
                    if (m_ProfUF != null)
                        m_ProfUF.UFProfileDefinition.CurrentValue.Value = this.getValue();
                    else
                        m_SessUF.UFSessionDefinition.CurrentValue.Value = this.getValue();
                }

                // The derived row positions the editors once they exist and hold their values;
                // color initialization then runs over the placed controls.
                placeControl();

                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // UFAbstractRow
            // 
            this.Name = "UFAbstractRow";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// PAL separates frames with a colon, while NTSC and BE use a semicolon; any other format
        /// leaves the previous strings in place. Example: switching from PAL to NTSC turns
        /// 00:00:00:00&amp; into 00:00:00;00&amp;.
        /// </summary>
        private void UpdateMaskForTC()
        {
            try
            {
                switch (m_VideoFormat)
                {
                    case LSM_Video.PAL:
                        m_Mask = "00:00:00:00&";
                        m_EmptyValue = "--:--:--:--.";
                        m_SpaceValue = "  :  :  :   ";
                        break;
                    case LSM_Video.NTSC:
                    case LSM_Video.BE:
                        m_Mask = "00:00:00;00&";
                        m_EmptyValue = "--:--:--;--.";
                        m_SpaceValue = "  :  :  ;   ";
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Cette méthode place les controles (surcharger cette méthode pour personnaliser la position d'un controle)
        /// </summary>
        public virtual void placeControl()
        {
        }
        /// <summary>
        /// Valeur du getValue
        /// </summary>
        public string getValue()
        {
            try
            {
                // Each case reads the editor built for the same field type. An editor that was
                // never created throws here, and the catch returns an empty string.
                switch (m_fieldType)
                {
                    case 1:
                        return m_defValueText.Text;
                    case 6:
                        return m_defValueNumber.Text;
                    case 2:
                        // Returns null when nothing is selected; the blank first item returns an
                        // empty string instead.
                        return (string)m_defValueCombo.SelectedItem;
                    case 5:
                        return CUtilities.CUtil.DateTimeToDateString(m_defValueDate.Value);
                    case 4:
                        // Parses the masked text with the row's format. On success the date is set
                        // to today before encoding; on failure the untouched TimeCode is encoded.
                        // The result is the integer string that loadControls decodes with FromDB.
                        TimeCode tc = new TimeCode();
                        tc.SetVideoFormat(m_VideoFormat);
                        if (tc.hhmmssff2tc(m_defValueTC.Text) == true)
                        {
                            tc.SetDate(DateTime.Today);
                        }
                        return tc.ToDB().ToString();
                    case 3:
                        return m_defValueMemo.Text;
                    default:
                        return "";
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return "";
            }

        }

        /// <summary>
        /// char.IsNumber also accepts non-ASCII numerals, and every other key that is not a control
        /// key is swallowed. Enter raises ValueValidated and, like backspace, is left unhandled so
        /// the control still sees it.
        /// </summary>
        private void m_defValueNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                }
                else
                {
                    //traité dans la classe mère avec faux tabulation
                    if (e.KeyChar == '\r')
                    {
                        if (this.ValueValidated != null)
                            this.ValueValidated(this, new EventArgs());
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shared TextChanged handler for every editor. The sender's Tag names the field, whose
        /// definition is created if missing before CurrentValue takes getValue. It raises only
        /// ValueChanging; ValueChanged waits for focus loss or a combo selection.
        /// </summary>
        private void m_defValueText_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_Type == 2 || m_Type == 3)
                {
                    if (((ProfileUFs)((Control)sender).Tag).UFProfileDefinition == null)
                    {
                        ((ProfileUFs)((Control)sender).Tag).UFProfileDefinition = new UFProfileDefinition();
                    }
                    ((ProfileUFs)((Control)sender).Tag).UFProfileDefinition.CurrentValue.Value = this.getValue();
                    // For timecodes the value is recomputed with the editor's own format byte and
                    // replaced only when the text parses, so an incomplete entry keeps the value
                    // written just above.
                    if (m_fieldType == 4)
                    {
                        TimeCode tc = new TimeCode();
                        tc.SetVideoFormat(m_defValueTC.VideoFormat);
                        if (tc.hhmmssff2tc(m_defValueTC.Text) == true)
                        {
                            tc.SetDate(DateTime.Today);
                            ((ProfileUFs)((Control)sender).Tag).UFProfileDefinition.CurrentValue.Value = tc.ToDB().ToString();
                        }
                    }
                    // Date pickers have no Enter handler, so in multi-edit the change mark and
                    // tint are applied here when the date changes.
                    if (m_fieldType == 5 && m_IsMultiEdit)
                    {
                        ((ProfileUFs)((Control)sender).Tag).MultiEditChange = true;
                        ((Control)sender).BackColor = IpdColors.Grid_MultiEdit;
                    }
                }
                else
                {
                    // Session rows never set MultiEditChange here; this handler applies the
                    // multi-edit mark to profile fields only.
                    if (((SessionUFs)((Control)sender).Tag).UFSessionDefinition == null)
                    {
                        ((SessionUFs)((Control)sender).Tag).UFSessionDefinition = new UFSessionDefinition();
                    }
                    ((SessionUFs)((Control)sender).Tag).UFSessionDefinition.CurrentValue.Value = this.getValue();
                }
                if (this.ValueChanging != null)
                    this.ValueChanging(this, new EventArgs());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Used by the text, timecode and memo editors. It only reports Enter and never sets
        /// Handled, so every key still reaches the editor.
        /// </summary>
        private void m_defValueText_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (this.ValueValidated != null)
                        this.ValueValidated(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// A selection counts as a finished edit: after CurrentValue is updated, it raises
        /// ValueChanged, ValueChanging and ValueValidated in that order. This includes selections
        /// set from code after the handler is attached, such as the double-click reset.
        /// </summary>
        private void m_defValueCombo_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_Type == 2 || m_Type == 3)
                {
                    if (((ProfileUFs)((Control)sender).Tag).UFProfileDefinition == null)
                    {
                        ((ProfileUFs)((Control)sender).Tag).UFProfileDefinition = new UFProfileDefinition();
                    }
                    ((ProfileUFs)((Control)sender).Tag).UFProfileDefinition.CurrentValue.Value = this.getValue();
                    if (m_fieldType == 4)
                    {
                        TimeCode tc = new TimeCode();
                        tc.SetVideoFormat(m_defValueTC.VideoFormat);
                        tc.hhmmssff2tc(m_defValueTC.Text);
                        ((ProfileUFs)((Control)sender).Tag).UFProfileDefinition.CurrentValue.Value = tc.ToDB().ToString();
                    }
                }
                else
                {
                    if (((SessionUFs)((Control)sender).Tag).UFSessionDefinition == null)
                    {
                        ((SessionUFs)((Control)sender).Tag).UFSessionDefinition = new UFSessionDefinition();
                    }
                    ((SessionUFs)((Control)sender).Tag).UFSessionDefinition.CurrentValue.Value = this.getValue();
                }
                if (this.ValueChanged != null)
                    this.ValueChanged(this, new EventArgs());
                if (this.ValueChanging != null)
                    this.ValueChanging(this, new EventArgs());
                if (this.ValueValidated != null)
                    this.ValueValidated(this, new EventArgs());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Lets an owner raise ValueChanged without an edit; exceptions from subscribers are logged
        /// rather than passed back.
        /// </summary>
        public void RaiseValueChanged()
        {
            try
            {
                if (this.ValueChanged != null)
                    this.ValueChanged(this, new EventArgs());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Same as RaiseValueChanged for ValueChanging; subscriber exceptions are logged here.
        /// </summary>
        public void RaiseValueChanging()
        {
            try
            {
                if (this.ValueChanging != null)
                    this.ValueChanging(this, new EventArgs());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Focus loss undoes the shortcut deactivation from m_Value_Enter, then reports the edit as
        /// changed and validated. Combo and date editors have no Enter or Leave handlers, so these
        /// shortcut calls never run for them.
        /// </summary>
        private void m_deValue_Leave(object sender, System.EventArgs e)
        {
            try
            {
                StaticMatrixFunction.matrix.ActivateShortcut();
                if (this.ValueChanged != null)
                    this.ValueChanged(this, new EventArgs());
                if (this.ValueValidated != null)
                    this.ValueValidated(this, new EventArgs());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Turns off matrix shortcuts while an editor has focus. In multi-edit, the first focus
        /// tints the editor and marks its profile field changed; later focus skips this because the
        /// color already matches.
        /// </summary>
        private void m_Value_Enter(object sender, System.EventArgs e)
        {
            try
            {
                //désactivé cas où F6 modifie un commentaire
                StaticMatrixFunction.matrix.DeactivateShortcut();
                if (m_IsMultiEdit && sender is Control && ((Control)sender).BackColor != IpdColors.Grid_MultiEdit)
                {
                    ((Control)sender).BackColor = IpdColors.Grid_MultiEdit;
                    ((ProfileUFs)((Control)sender).Tag).MultiEditChange = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Opens AddNewComboValue for the profile field in the button's Tag and raises
        /// ComboValueChanged when it returns OK; the combo list itself is not reloaded here.
        /// </summary>
        private void m_AddValueBtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                ProfileUFs ufProfile = new ProfileUFs();
                ProfileUFs ufprof = (ProfileUFs)((Button)sender).Tag;


                if (ufprof.Profile.Type.Value != (byte)0) //if profile is not a Session Profile, we reload the data from DB because ufprof has not detail concerning lists of values because of a query optimisation
                {
                    // The reload is keyed on GenericDefinitionID and GenericProfileID, so the
                    // dialog works on the generic definition and profile this field points to.
                    UFProfileDefinition uf_def = new UFProfileDefinition();
                    uf_def.ID.Value = ufprof.UFProfileDefinition.GenericDefinitionID.Value;
                    uf_def.LoadFromDB(false);
                    ProfileUFs ufprofl = new ProfileUFs();
                    ufprofl.ProfileID.Value = ufprof.Profile.GenericProfileID.Value;
                    ufprofl.UFProfileDefinitionID.Value = uf_def.ID.Value;
                    ufprofl.LoadFromDB(false);
                    ufprofl.UFProfileDefinition = uf_def;
                    Profile profile = new Profile();
                    profile.ID.Value = ufprofl.ProfileID.Value;
                    profile.LoadFromDB(false);
                    ufprofl.Profile = profile;
                    ufProfile = ufprofl;
                }
                else
                {
                    ufProfile = ufprof;
                }

                AddNewComboValue form = new AddNewComboValue(ufProfile);
                form.StartPosition = FormStartPosition.Manual;
                System.Drawing.Point p = new System.Drawing.Point();
                {
                    // FindForm returns null when the row is not on a form; the next line then
                    // throws, and the catch logs it without showing the dialog.
                    System.Windows.Forms.Form owner = this.FindForm();
                    System.Drawing.Point formloc = owner.Location;
                    System.Drawing.Point usrloc = this.Location;

                    System.Drawing.Size formsize = owner.Size;

                    // Centres the dialog on the owner form, shifted by this row's offset inside
                    // its parent. Example: a form at 100,50 of size 800x600, a row at 20,300 and a
                    // 400x200 dialog give 100+20+400-200 = 320 and 50+300+300-100 = 550.
                    p.X = formloc.X + usrloc.X + formsize.Width / 2 - form.Width / 2;
                    p.Y = formloc.Y + usrloc.Y + formsize.Height / 2 - form.Height / 2;

                    // Negative coordinates snap to 10, and a dialog that would pass the screen's
                    // right or bottom edge is pulled back to 10 pixels inside it.
                    if (p.X < 0)
                        p.X = 10;
                    if (p.Y < 0)
                        p.Y = 10;
                    if (p.X + form.Width > (CUtilities.ScreenRectangle.Right))
                        p.X = CUtilities.ScreenRectangle.Right - 10 - form.Width;
                    if (p.Y + form.Height > (CUtilities.ScreenRectangle.Bottom))
                        p.Y = CUtilities.ScreenRectangle.Bottom - 10 - form.Height;

                    form.Location = p;

                    // Compares squared horizontal distance, so when the dialog's centre lies
                    // within 40 pixels of the screen's centre, it moves to x 640 minus half its
                    // width and is centred vertically. Example: screen width 1920 and dialog
                    // centre 950 give 10 squared = 100, below 1600, so a 400-wide dialog moves to
                    // x 440.
                    if ((CUtilities.ScreenRectangle.Width / 2 - (form.Location.X + form.Width / 2)) * (CUtilities.ScreenRectangle.Width / 2 - (form.Location.X + form.Width / 2)) < 40 * 40)
                        form.Location = new System.Drawing.Point(640 - form.Width / 2, (CUtilities.ScreenRectangle.Height) / 2 - form.Height / 2);

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        if (this.ComboValueChanged != null)
                            this.ComboValueChanged(this, new EventArgs());

                    }
                    // A form shown with ShowDialog is not disposed on close, so it is disposed
                    // here.
                    form.Dispose();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// In multi-edit every click tints the editor and marks its tag changed. The cast requires
        /// the Tag to be a ProfileUFs; any other tag throws after the tint, and the catch logs it.
        /// </summary>
        private void control_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_IsMultiEdit && sender is Control)
                {
                    ((Control)sender).BackColor = IpdColors.Grid_MultiEdit;
                    ((ProfileUFs)((Control)sender).Tag).MultiEditChange = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// A double-click in multi-edit removes the mark: grey tint, CurrentValue set to null and
        /// MultiEditChange cleared, then the editor is emptied.
        /// </summary>
        private void control_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (m_IsMultiEdit && sender is Control)
                {
                    ((Control)sender).BackColor = Color.LightGray;
                    ((ProfileUFs)((Control)sender).Tag).UFProfileDefinition.CurrentValue.IsNull = true;
                    ((ProfileUFs)((Control)sender).Tag).MultiEditChange = false; 
                    // Resetting the editor raises its change handlers. For dates, that handler
                    // marks the field as changed again, so the date case clears it once more.
                    switch (m_fieldType)
                    {
                        // Emptying an editor runs its TextChanged or SelectedValueChanged handler,
                        // which writes getValue back into CurrentValue after the null set above;
                        // for the combo it also raises all three value events.
                        case 1:
                            m_defValueText.Text = "";
                            break;
                        case 6:
                            m_defValueNumber.Text = "";
                            break;
                        case 2:
                            m_defValueCombo.SelectedItem = null;
                            break;
                        case 5:
                            // A DateTimePicker cannot be empty, so the date is reset to now
                            // instead.
                            m_defValueDate.Value = DateTime.Now;
                            ((Control)sender).BackColor = Color.LightGray;
                            ((ProfileUFs)((Control)sender).Tag).UFProfileDefinition.CurrentValue.IsNull = true;
                            ((ProfileUFs)((Control)sender).Tag).MultiEditChange = false;
                            break;
                        case 4:
                            m_defValueTC.Text = "";
                            break;
                        case 3:
                            m_defValueMemo.Text = "";
                            break;                       
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
