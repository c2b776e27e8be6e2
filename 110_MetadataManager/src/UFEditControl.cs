/*
 * A user-field editor that shows a single value control chosen by the field type: a text box, a
 * number control, a combo box with a "+" button, a timecode control or a date control.
 * SetProfileUF or SetSessionUF binds it to a profile or session field, and SetType changes the
 * field's type. Each of these disposes every current editor control and then calls loadControls to
 * rebuild them. placeControl sizes the chosen editor to fill this control. SetComboValues refills
 * the combo while keeping the selected entry when it is still offered.
 */
using IpdDataObject;

namespace MetadataManager
{
    /// <summary>
    /// Complete User-Field control.
    /// </summary>
    public class UFEditControl : UFAbstractRow
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Place control on user field panel, depending on type.
        /// </summary>
        public override void placeControl()
        {
            try
            {
                // Each case places one editor at the top-left corner, sized to the control. Field
                // types outside these five add no control.
                switch ((UFTYPE)m_fieldType)
                {
                    case UFTYPE.TEXT:
                        m_defValueText.Location = new System.Drawing.Point(0, 0);
                        m_defValueText.Size = new System.Drawing.Size(Width, Height);
                        // Text input is capped at 64 characters.
                        m_defValueText.MaxLength = 64;
                        Controls.Add(m_defValueText);
                        break;
                    case UFTYPE.NUMBER:
                        m_defValueNumber.Location = new System.Drawing.Point(0, 0);
                        m_defValueNumber.Size = new System.Drawing.Size(Width, Height);
                        Controls.Add(m_defValueNumber);
                        break;
                    case UFTYPE.COMBO:
                        m_defValueCombo.FormattingEnabled = true;
                        m_defValueCombo.ItemHeight = 14;
                        m_defValueCombo.Location = new System.Drawing.Point(0, 0);
                        // The combo leaves room on its right for the 24-pixel "+" button plus a
                        // 5-pixel gap. Example: Width 143 gives a 114-wide combo, and the button
                        // starts at x = 119. The button sits 2 pixels higher to line up with the
                        // combo.
                        m_defValueCombo.Size = new System.Drawing.Size(Width - 24 - 5, Height);
                        m_AddValueBtn.Text = "+";
                        m_AddValueBtn.Size = new System.Drawing.Size(24, 24);
                        m_AddValueBtn.Location = new System.Drawing.Point(m_defValueCombo.Location.X + m_defValueCombo.Size.Width + 5, m_defValueCombo.Location.Y - 2);
                        Controls.Add(m_defValueCombo);
                        Controls.Add(m_AddValueBtn);
                        break;
                    case UFTYPE.TC:
                        m_defValueTC.Location = new System.Drawing.Point(0, 0);
                        m_defValueTC.Size = new System.Drawing.Size(Width, Height);
                        Controls.Add(m_defValueTC);
                        break;
                    case UFTYPE.DATE:
                        m_defValueDate.Location = new System.Drawing.Point(0, 0);
                        m_defValueDate.Size = new System.Drawing.Size(Width, Height);
                        Controls.Add(m_defValueDate);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public UFEditControl()
            : base()
        {
            InitializeComponent();

            // Read once at construction. A control that already exists keeps this value.
            VideoFormat = StatusPollingII.StatusPollingClient.GetSDTITcIn().VideoFormat;
            ForceCurrentValue = false;
        }

        /// <summary>
        /// Set profileUf contained on this control.
        /// </summary>
        public void SetProfileUF(ProfileUFs _profUf)
        {
            try
            {
                m_ProfUF = _profUf;
                // The type must be set before loadControls, and the old editors must be disposed
                // first, so that only the controls for the new field remain.
                m_Type = (byte)TYPE.PROFILE;
                DisposeDefValueControl();
                loadControls();
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set sessionUf contained on this control.
        /// </summary>
        public void SetSessionUF(SessionUFs _sessUf)
        {
            try
            {
                m_SessUF = _sessUf;
                // Mirrors SetProfileUF, but for a session field.
                m_Type = (byte)TYPE.SESSION;
                DisposeDefValueControl();
                loadControls();
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set control type (text, numeric, combobox, timecode, date).
        /// </summary>
        public void SetType(UFTYPE _type)
        {
            try
            {
                // Session fields store the type through FieldType.Value and profile fields through
                // FieldType.ValueByte. If the control is not in session mode and no profile field
                // is bound, nothing is written, but the editors are still rebuilt.
                if (m_Type == (byte)TYPE.SESSION)
                {
                    m_SessUF.UFSessionDefinition.FieldType.Value = (byte)_type;
                }
                else if (m_ProfUF != null)
                {
                    m_ProfUF.UFProfileDefinition.FieldType.ValueByte = (byte)_type;
                }
                DisposeDefValueControl();
                loadControls();
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        public void SetComboValues(System.Collections.Generic.List<string> _values)
        {
            try
            {
                // Ignored unless the field is a combo, so a caller must set the type first.
                if (m_fieldType == (byte)UFTYPE.COMBO)
                {
                    // The selection is saved as a string, the list is refilled, and the same
                    // string is selected again if it is still present. Example: selected "B" with
                    // new values {"A","B"} keeps "B"; with {"A"} the combo ends with no selection.
                    string selectedValues = "";
                    if (m_defValueCombo.SelectedItem != null)
                    {
                        selectedValues = m_defValueCombo.SelectedItem.ToString();
                    }

                    m_defValueCombo.Items.Clear();
                    m_defValueCombo.Items.AddRange(_values.ToArray());

                    if (m_defValueCombo.Items.Contains(selectedValues))
                    {
                        m_defValueCombo.SelectedItem = selectedValues;
                    }

                    // Raises the combo above sibling controls in the z-order.
                    m_defValueCombo.BringToFront();
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Dispose control which contains default value.
        /// </summary>
        private void DisposeDefValueControl()
        {
            // Each editor is hidden, disabled, detached, disposed and set to null. The null checks
            // make a second call do nothing, and the reset fields let loadControls start from an
            // empty set.
            try
            {
                if (m_defValueCombo != null)
                {
                    m_defValueCombo.Visible = false;
                    m_defValueCombo.Enabled = false;
                    Controls.Remove(m_defValueCombo);
                    m_defValueCombo.Dispose();
                    m_defValueCombo = null;
                }

                if (m_AddValueBtn != null)
                {
                    m_AddValueBtn.Visible = false;
                    m_AddValueBtn.Enabled = false;
                    Controls.Remove(m_AddValueBtn);
                    m_AddValueBtn.Dispose();
                    m_AddValueBtn = null;
                }

                if (m_defValueDate != null)
                {
                    m_defValueDate.Visible = false;
                    m_defValueDate.Enabled = false;
                    Controls.Remove(m_defValueDate);
                    m_defValueDate.Dispose();
                    m_defValueDate = null;
                }

                if (m_defValueMemo != null)
                {
                    m_defValueMemo.Visible = false;
                    m_defValueMemo.Enabled = false;
                    Controls.Remove(m_defValueMemo);
                    m_defValueMemo.Dispose();
                    m_defValueMemo = null;
                }

                if (m_defValueNumber != null)
                {
                    m_defValueNumber.Visible = false;
                    m_defValueNumber.Enabled = false;
                    Controls.Remove(m_defValueNumber);
                    m_defValueNumber.Dispose();
                    m_defValueNumber = null;
                }

                if (m_defValueTC != null)
                {
                    m_defValueTC.Visible = false;
                    m_defValueTC.Enabled = false;
                    Controls.Remove(m_defValueTC);
                    m_defValueTC.Dispose();
                    m_defValueTC = null;
                }

                if (m_defValueText != null)
                {
                    m_defValueText.Visible = false;
                    m_defValueText.Enabled = false;
                    Controls.Remove(m_defValueText);
                    m_defValueText.Dispose();
                    m_defValueText = null;
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clean the object before destroy it from memory.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base class release
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize component.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UFEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UFEditControl";
            this.Size = new System.Drawing.Size(143, 23);
            this.ResumeLayout(false);

        }
    }
}
