/*
 * Abstract WinForms row that shows a field name label next to, or above, an editing control and
 * keeps the ProfileUFs value in step with what the user types. Subclasses supply GetValue and
 * SetValue and wire their editing control to the protected Value_* and Control_* handlers. Those
 * handlers copy the control's text into m_ProfileUFs.Value and raise ValueChanging, ValueChanged,
 * ValueValidated and ValuesChangedFromUserOperation, each through a Perform method that logs
 * handler exceptions instead of rethrowing them. DisplayValue pushes the stored value into the
 * control and only then enables the user-operation event. In multi-edit mode, click and typing
 * highlight a control and set MultiEditChange, while double-click clears it. SetModeIPLogger
 * rebuilds the table so the label sits either beside or above the value control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RenlaNix;
using static RenlaNix.TorvoLinSystemColors;
using IpdDataObject;
using CLog = Log.CLog;

namespace MetadataUI
{
    public abstract class UFAbstractRow : UserControl
    {
        /// <summary>
        /// Every event of the row passes the row itself, so subscribers read the new value through
        /// its ProfileUFs rather than from event arguments.
        /// </summary>
        public delegate void UFEventHandler(UFAbstractRow _Sender);
        /// <summary>
        /// Log category handed to CLog with every exception caught in this class.
        /// </summary>
        protected int m_LogType = 101;
        private UFEventHandler m_ValueChangingHandler;
        private UFEventHandler m_ValueChangedHandler;
        private UFEventHandler m_ValueValidatedHandler;
        private UFEventHandler m_ValuesChangedFromUserOperationHandler;
        protected ProfileUFs m_ProfileUFs;
        protected bool m_IsMultiEdit;
        protected bool m_IsModeIPLogger;
        /// <summary>
        /// Stays false until DisplayValue has loaded a non-null value. It is set after SetValue, so
        /// text changes raised by that first load do not fire ValuesChangedFromUserOperation. Once
        /// true, it is never reset here.
        /// </summary>
        private bool m_RaiseValuesUserOperationChanged;
        private IContainer components;
        public TableLayoutPanel tableLayoutPanel1;
        public Label lblName;
        public ToolTip tltName;

        protected abstract string GetValue();

        protected abstract void SetValue(string _Value);

        private event UFEventHandler privateValueChanging
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ValueChangingHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ValueChangingHandler -= value;
            }
        }

        /// <summary>
        /// The public accessors write the same m_ValueChangingHandler field that
        /// PerformValueChanging invokes, so subscribers are called on every text change.
        /// </summary>
        public event UFEventHandler ValueChanging
        {
            add
            {
                m_ValueChangingHandler += value;
            }
            remove
            {
                m_ValueChangingHandler -= value;
            }
        }

        /// <summary>
        /// If one subscriber throws, the multicast call stops there: later subscribers in the chain
        /// are skipped and the exception is only logged.
        /// </summary>
        protected void PerformValueChanging()
        {
            try
            {
                if (m_ValueChangingHandler != null)
                {
                    m_ValueChangingHandler(this); // Event     
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private event UFEventHandler privateValueChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ValueChangedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ValueChangedHandler -= value;
            }
        }

        /// <summary>
        /// Raised from Value_Leave, so it fires once when focus leaves the editing control, not on
        /// each keystroke.
        /// </summary>
        public event UFEventHandler ValueChanged
        {
            add
            {
                m_ValueChangedHandler += value;
            }
            remove
            {
                m_ValueChangedHandler -= value;
            }
        }

        protected void PerformValueChanged()
        {
            try
            {
                if (m_ValueChangedHandler != null)
                {
                    m_ValueChangedHandler(this); // Event     
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private event UFEventHandler privateValueValidated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ValueValidatedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ValueValidatedHandler -= value;
            }
        }

        /// <summary>
        /// Raised on leave, right after ValueChanged, and also when Enter is pressed in the editing
        /// control.
        /// </summary>
        public event UFEventHandler ValueValidated
        {
            add
            {
                m_ValueValidatedHandler += value;
            }
            remove
            {
                m_ValueValidatedHandler -= value;
            }
        }

        protected void PerformValueValidated()
        {
            try
            {
                if (m_ValueValidatedHandler != null)
                {
                    m_ValueValidatedHandler(this); // Event     
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private event UFEventHandler privateValuesChangedFromUserOperation
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ValuesChangedFromUserOperationHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ValuesChangedFromUserOperationHandler -= value;
            }
        }

        /// <summary>
        /// Raised from Value_TextChanged once DisplayValue has loaded a value. The public Perform
        /// method also lets outside code raise it.
        /// </summary>
        public event UFEventHandler ValuesChangedFromUserOperation
        {
            add
            {
                m_ValuesChangedFromUserOperationHandler += value;
            }
            remove
            {
                m_ValuesChangedFromUserOperationHandler -= value;
            }
        }

        public void PerformValuesUserOperationChanged()
        {
            try
            {
                if (m_ValuesChangedFromUserOperationHandler != null)
                {
                    m_ValuesChangedFromUserOperationHandler(this); // Event     
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Read-only; it returns the object given to the constructor, which may be null.
        /// </summary>
        public ProfileUFs ProfileUFs
        {
            get
            {
                return m_ProfileUFs;
            }
        }

        /// <summary>
        /// Get or set if the UF is edited for several items at once
        /// </summary>
        public bool IsMultiEdit
        {
            get
            {
                return m_IsMultiEdit;
            }
            set
            {
                m_IsMultiEdit = value;
            }
        }

        /// <summary>
        /// Get or set if the UF is display for IP Logger
        /// </summary>
        public bool IsModeIPLogger
        {
            get
            {
                return m_IsModeIPLogger;
            }
            // Goes through SetModeIPLogger so the layout is rebuilt. Assigning the current value
            // changes nothing.
            set
            {
                SetModeIPLogger(value);
            }
        }

        /// <summary>
        /// Returns the second child of the row's first control, which is tableLayoutPanel1 with
        /// lblName at index 0. SetModeIPLogger re-adds lblName before the value control, so index 1
        /// still finds the value control after a mode switch. It returns null when the panel holds
        /// fewer than two children.
        /// </summary>
        public virtual Control ValueControl
        {
            get
            {
                try
                {
                    if (((Controls != null) && (Controls.Count > 0)) && (((Controls[0] != null) && (Controls[0].Controls != null)) && (Controls[0].Controls.Count > 1)))
                    {
                        return Controls[0].Controls[1];
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return null;
            }
        }

        /// <summary>
        /// Builds the layout and applies colours before reading the profile. Without a definition,
        /// the label keeps the designer text "label1" and gets no tooltip. Exceptions are logged,
        /// so a failure can leave the row partly set up.
        /// </summary>
        public UFAbstractRow(ProfileUFs _ProfileUFs)
            : base()
        {
            try
            {
                this.InitializeComponent();
                TorvoLinSystemColor.InitializeColor(this);
                m_ProfileUFs = _ProfileUFs;
                if ((m_ProfileUFs != null) && (m_ProfileUFs.UFProfileDefinition != null))
                {
                    lblName.TextAlign = ContentAlignment.MiddleLeft;
                    lblName.Text = m_ProfileUFs.UFProfileDefinition.FieldName.Value;
                    tltName.SetToolTip(lblName, m_ProfileUFs.UFProfileDefinition.Description.Value);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shortcuts of StaticMatrixFunction.matrix stay off while the editor has focus and are
        /// switched back on in Value_Leave.
        /// </summary>
        protected virtual void Value_Enter(object sender, EventArgs e)
        {
            try
            {
                StaticMatrixFunction.matrix.DeactivateShortcut();
                if (m_IsMultiEdit)
                {
                    if (sender is Control)
                    {
                        // The colour check makes only the first entry mark the field. This handler
                        // flags m_ProfileUFs, while the click and text handlers flag the
                        // ProfileUFs stored in the sender's Tag.
                        if (((Control)sender).BackColor != IpdColors.Grid_MultiEdit)
                        {
                            ((Control)sender).BackColor = IpdColors.Grid_MultiEdit;
                            m_ProfileUFs.MultiEditChange = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        protected virtual void Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Shortcuts are restored first. ValueChanged then fires before ValueValidated, so
                // validation handlers run after the change has been announced.
                StaticMatrixFunction.matrix.ActivateShortcut();
                PerformValueChanged();
                PerformValueValidated();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        protected virtual void Value_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter arrives as a carriage return and raises only ValueValidated, not
                // ValueChanged.
                if (e.KeyChar == '\r')
                {
                    PerformValueValidated();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        protected virtual void Value_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_IsMultiEdit)
                {
                    // The sender's Tag must hold a ProfileUFs. Otherwise the cast throws inside
                    // the same try, and the value write and the events below are skipped, with the
                    // exception only logged.
                    if (sender is Control)
                    {
                        ((Control)sender).BackColor = IpdColors.Grid_MultiEdit;
                        ((ProfileUFs)((Control)sender).Tag).MultiEditChange = true;
                    }
                }
                // The stored value is updated before ValueChanging fires, so handlers already see
                // the new text. For example, typing "7" after "1" stores "17", and then the event
                // is raised.
                m_ProfileUFs.Value.Value = GetValue();
                PerformValueChanging();
                if (m_RaiseValuesUserOperationChanged)
                {
                    PerformValuesUserOperationChanged();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        protected virtual void Control_Click(object sender, EventArgs e)
        {
            try
            {
                // A click marks the field for multi-edit in the same way typing does, even when
                // the value is left unchanged.
                if (m_IsMultiEdit)
                {
                    if (sender is Control)
                    {
                        ((Control)sender).BackColor = IpdColors.Grid_MultiEdit;
                        ((ProfileUFs)((Control)sender).Tag).MultiEditChange = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Double-click undoes the multi-edit mark: the control turns light grey and
        /// MultiEditChange is set back to false.
        /// </summary>
        protected virtual void Control_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (m_IsMultiEdit)
                {
                    if (sender is Control)
                    {
                        ((Control)sender).BackColor = System.Drawing.Color.LightGray;
                        ((ProfileUFs)((Control)sender).Tag).MultiEditChange = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Does nothing when there is no profile or its value IsNull, and in that case the
        /// user-operation flag stays false.
        /// </summary>
        public void DisplayValue()
        {
            try
            {
                if ((m_ProfileUFs != null) && (!m_ProfileUFs.Value.IsNull))
                {
                    SetValue(m_ProfileUFs.Value.Value);
                    m_RaiseValuesUserOperationChanged = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Acts only when the requested mode differs from the current one, and branches on the
        /// current mode. Leaving IP-logger mode puts the label and value side by side in one row at
        /// a height of 30. Entering it stacks the label above the value at a height of 40.
        /// </summary>
        public void SetModeIPLogger(bool _IsModeIPLogger)
        {
            Control ctrl = null;
            try
            {
                if (_IsModeIPLogger != m_IsModeIPLogger)
                {
                    tableLayoutPanel1.SuspendLayout();

                    // Clearing the styles removes the designer's fixed 100-pixel label column, so
                    // the rebuilt table uses default styles.
                    tableLayoutPanel1.RowStyles.Clear();
                    tableLayoutPanel1.ColumnStyles.Clear();

                    if (m_IsModeIPLogger)
                    {
                        // The value control must be taken from its old cell before Controls.Clear
                        // removes it. Otherwise nothing would be re-added at the new position.
                        ctrl = tableLayoutPanel1.GetControlFromPosition(0, 1);

                        // Clear IP Logger control
                        tableLayoutPanel1.Controls.Clear();

                        // Set the Layout
                        tableLayoutPanel1.RowCount = 1;
                        tableLayoutPanel1.ColumnCount = 2;

                        tableLayoutPanel1.Controls.Add(lblName, 0, 0);
                        tableLayoutPanel1.Controls.Add(ctrl, 1, 0);

                        this.Size = new Size(500, 30);
                    }
                    else
                    {
                        ctrl = tableLayoutPanel1.GetControlFromPosition(1, 0);

                        // Clear Multinformation control
                        tableLayoutPanel1.Controls.Clear();

                        // Set the Layout
                        tableLayoutPanel1.RowCount = 2;
                        tableLayoutPanel1.ColumnCount = 1;

                        tableLayoutPanel1.Controls.Add(lblName, 0, 0);
                        tableLayoutPanel1.Controls.Add(ctrl, 0, 1);

                        this.Size = new Size(500, 40);
                    }

                    // Passing false resumes layout without forcing an immediate layout pass.
                    tableLayoutPanel1.ResumeLayout(false);

                    // The mode field changes only after the rebuild succeeds. If an exception is
                    // thrown, it keeps the old mode.
                    m_IsModeIPLogger = _IsModeIPLogger;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Disposing components also disposes the tooltip, which was created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the label and the panel. Column 0 is a fixed 100 pixels for the name, and
        /// the auto-sized column 1 stays empty until a subclass adds its value control at cell
        /// (1,0), the cell SetModeIPLogger later looks in.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.tltName = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 35);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Location = new System.Drawing.Point(3, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "label1";
            this.lblName.AutoEllipsis = true;
            // 
            // UFAbstractRow
            // 
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UFAbstractRow";
            this.Size = new System.Drawing.Size(500, 35);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
