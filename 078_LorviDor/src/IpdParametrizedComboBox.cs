/*
 * Provides a combo-box-like control made of a read-only text box and a toggle button that opens a
 * separate pop-up form placed just below the control. The button click handler builds the pop-up
 * on demand, raises DroppedDownShowing, positions and sizes it, then shows it. The pop-up's
 * Deactivate handler clears the open state. m_IsDroppedDown, m_DroppedHasBeenShown and
 * m_FormComboBox together track whether the pop-up exists, has been shown once, and is open now.
 * The Down key in the text box opens the pop-up, and Escape in the assigned user control moves
 * focus back to the text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CLog = Log.CLog;
using RenlaNix;

namespace LorviDor
{
    public class IpdParametrizedComboBox : UserControl
    {
        private delegate void delegateOpenDropDown();

        private int m_LogType = 70;

        private int m_DropDownHeight = 200;

        /// <summary>
        /// True while the pop-up counts as open; the click handler uses it to choose between
        /// opening and hiding.
        /// </summary>
        private bool m_IsDroppedDown;

        /// <summary>
        /// Tells whether the current pop-up form has been shown once with an owner; it is reset
        /// whenever a new form is created.
        /// </summary>
        private bool m_DroppedHasBeenShown;

        private FormComboBox m_FormComboBox;

        private UserControl m_userControl;

        private EventHandler m_DroppedDownShowing;

        private IContainer components;

        private IpdButton btnOpenDropDown;

        private IpdTextBox.IpdTextBox textBox;

        public UserControl userControl
        {
            get => m_userControl;
            // Each assignment subscribes the KeyDown handler to the new control, but does not
            // unsubscribe it from the previous one. Dispose unsubscribes only the control held
            // last.
            set 
            { 
                m_userControl = value;
                if (m_userControl != null)
                {
                    m_userControl.KeyDown += new KeyEventHandler(m_userControl_KeyDown);
                }
            }
        }

        public bool ReadOnly
        {
            get
            {
                return textBox.ReadOnly;
            }
            set
            {
                textBox.ReadOnly = value;
            }
        }

        public TextBox textBoxInstance
        {
            get
            {
                return textBox;
            }
        }

        public IpdButton buttonInstance
        {
            get
            {
                return btnOpenDropDown;
            }
        }

        public int DropDownHeight
        {
            get
            {
                return m_DropDownHeight;
            }
            set
            {
                m_DropDownHeight = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return textBox.Text;
            }
            // The write is skipped when the text is unchanged. Exceptions are logged under code 42
            // here, not under m_LogType.
            set
            {
                try
                {
                    if (textBox.Text != value)
                    {
                        textBox.Text = value;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(42, ex);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override Color BackColor
        {
            get
            {
                return textBox.BackColor;
            }
            // Colour goes to the inner text box, and the click handler copies it to the pop-up
            // each time it opens.
            set
            {
                try
                {
                    if (textBox.BackColor != value)
                    {
                        textBox.BackColor = value;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(42, ex);
                }
            }
        }

        public event EventHandler DroppedDownShowing
        {
            // The check compares the whole invocation list with the new handler, so a repeat is
            // skipped only while that handler is the sole subscriber.
            add
            {
                if ((Delegate)m_DroppedDownShowing != (Delegate)value)
                {
                    m_DroppedDownShowing += value;
                }
            }
            remove
            {
                m_DroppedDownShowing -= value;
            }
        }

        public IpdParametrizedComboBox()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnOpenDropDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!m_IsDroppedDown)
                {
                    // A pop-up disposed elsewhere is replaced, and its replacement must be shown
                    // with an owner again, so the shown flag is cleared.
                    if (m_FormComboBox == null || m_FormComboBox.IsDisposed)
                    {
                        m_FormComboBox = new FormComboBox();
                        m_FormComboBox.Deactivate += new EventHandler(m_FormComboBox_Deactivate);
                        m_FormComboBox.userControl = m_userControl;
                        m_DroppedHasBeenShown = false;
                    }

                    // Subscribers run before the pop-up is positioned and made visible, so they
                    // can prepare its content first.
                    if (m_DroppedDownShowing != null)
                    {
                        m_DroppedDownShowing(this, new EventArgs());
                    }

                    // Location is in the parent's client coordinates. For example, a control at
                    // (10,30) whose parent client origin is at screen (100,200), with Height 20,
                    // puts the pop-up at (110,250).
                    Point controlScreenCoord = this.Parent.PointToScreen(this.Location);
                    m_FormComboBox.Location = new Point(controlScreenCoord.X, controlScreenCoord.Y + this.Height);
                    m_FormComboBox.Size = new Size(this.Width, m_DropDownHeight);
                    m_FormComboBox.BackColor = this.BackColor;
                    m_FormComboBox.Invalidate();
                    m_IsDroppedDown = true;
                    btnOpenDropDown.Checked = true;
                    // Show with the parent form as owner is called only the first time; later
                    // openings only toggle Visible.
                    if (m_DroppedHasBeenShown)
                    {
                        m_FormComboBox.Visible = true;
                    }
                    else
                    {
                        m_DroppedHasBeenShown = true;
                        m_FormComboBox.Show(this.ParentForm);
                    }
                }
                else
                {
                    // A second click while open hides the pop-up without disposing it, so the next
                    // open reuses it.
                    m_FormComboBox.Visible = false;
                    m_IsDroppedDown = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_FormComboBox_Deactivate(object sender, EventArgs e)
        {
            try
            {
                // The pop-up losing activation counts as closed, so the next button click opens it
                // again instead of hiding it.
                m_IsDroppedDown = false;
                btnOpenDropDown.Checked = false;
                this.ParentForm.Focus();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void OpenDropDown()
        {
            try
            {
                this.Focus();
                // Goes through the button's click handler, so calling it while the pop-up is open
                // hides it instead.
                btnOpenDropDown.PerformClick();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void CloseDropDown()
        {
            try
            {
                // Does not hide the pop-up or reset m_IsDroppedDown itself; only the Deactivate
                // handler clears the open flag.
                textBox.Focus();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Down)
                {
                    StaticMatrixFunction.DoBeginInvoke(new delegateOpenDropDown(OpenDropDown));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_userControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    StaticMatrixFunction.DoBeginInvoke(new delegateOpenDropDown(CloseDropDown));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The handler is removed before the form is disposed, so disposing cannot run it
            // against this control.
            if (disposing && m_FormComboBox != null)
            {
                m_FormComboBox.Deactivate -= new EventHandler(m_FormComboBox_Deactivate);
                m_FormComboBox.Dispose();
                m_FormComboBox = null;
            }
            if (disposing && m_userControl != null)
            {
                m_userControl.KeyDown -= new KeyEventHandler(m_userControl_KeyDown);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box fills the first 147 pixels and the button sits at x 147 with width 27,
        /// giving the full width of 174. Both are anchored so that only the text box stretches when
        /// the control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox = new IpdTextBox.IpdTextBox();
            this.btnOpenDropDown = new IpdButton();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox.BackColor = SystemColors.Control;
            this.textBox.Location = new Point(0, 0);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(147, 20);
            this.textBox.TabIndex = 1;
            this.textBox.WordWrap = false;
            this.textBox.ReadOnly = true;
            this.textBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
            // 
            // btnOpenDropDown
            // 
            this.btnOpenDropDown.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOpenDropDown.AutoCheck = false;
            this.btnOpenDropDown.AutoPaintButton = true;
            this.btnOpenDropDown.BackColor = Color.Transparent;
            this.btnOpenDropDown.ButtonColorFrom = Color.White;
            this.btnOpenDropDown.ButtonColorTo = Color.LightSlateGray;
            this.btnOpenDropDown.Checked = false;
            this.btnOpenDropDown.CheckedState = IpdButton.enumCheckState.Unchecked;
            this.btnOpenDropDown.DialogResult = DialogResult.None;
            this.btnOpenDropDown.FontButton = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenDropDown.ForeColorButton = Color.Black;
            this.btnOpenDropDown.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            this.btnOpenDropDown.IndexImageChecked = 0;
            this.btnOpenDropDown.IndexImageDisable = 0;
            this.btnOpenDropDown.IndexImageEnable = 0;
            this.btnOpenDropDown.IndexImageMouseHover = 0;
            this.btnOpenDropDown.Location = new Point(147, 0);
            this.btnOpenDropDown.MyImageList = IpdImages.ipdImage.ImageList10x10;
            this.btnOpenDropDown.Name = "btnOpenDropDown";
            this.btnOpenDropDown.Size = new Size(27, 20);
            this.btnOpenDropDown.SpaceSeparator = false;
            this.btnOpenDropDown.TabIndex = 0;
            this.btnOpenDropDown.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            this.btnOpenDropDown.Click += new EventHandler(this.btnOpenDropDown_Click);
            // 
            // IpdParametrizedComboBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.btnOpenDropDown);
            this.Name = "IpdParametrizedComboBox";
            this.Size = new Size(174, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
