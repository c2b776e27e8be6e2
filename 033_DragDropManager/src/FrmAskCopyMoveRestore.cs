/*
 * Shows a dialog that asks the user to Copy, Move, Restore or Cancel. The caller passes the four
 * button labels and enable flags, shows the form, then reads Response once it has closed. Each
 * button handler stores its choice in m_response and closes the form with DialogResult.OK. The
 * first enabled button gets focus both in the constructor and when the form is shown. Colors come
 * from TorvoLinSystemColor, and exceptions are logged through CLog.
 */
namespace DragDropManager
{
    using static RenlaNix.TorvoLinSystemColors;
    using LorviDor;
    using CLog = Log.CLog;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmAskCopyMoveRestore : IpdForm
    {
        /// <summary>
        /// Defaults to Cancel until a button handler sets it, so a caller reading Response after
        /// the form closes some other way gets Cancel.
        /// </summary>
        private Action m_response = Action.Cancel;

        private IContainer components;
        private IpdButton btnCopy;
        private IpdButton btnMove;
        private IpdButton btnRestore;
        private IpdButton btnCancel;

        /// <summary>
        /// Every button sets DialogResult.OK, Cancel included, so callers must read Response to
        /// tell the choices apart.
        /// </summary>
        public Action Response
        {
            get { return m_response; }
        }

        /// <summary>
        /// Passed as the log category to every CLog.AddException call in this form.
        /// </summary>
        private int m_LogType = 155;

        public FrmAskCopyMoveRestore(string _labelCopy, string _labelMove, string _labelRestore, string _labelCancel, bool _copyEnabled, bool _moveEnabled, bool _RestoreEnabled)
        {
            // Must run first, because the button fields stay null until InitializeComponent
            // creates them.
            InitializeComponent();
            this.ShowInTaskbar = false;
            this.TopMost = true;
            btnCopy.Text = _labelCopy;
            btnCopy.Enabled = _copyEnabled;
            btnMove.Text = _labelMove;
            btnMove.Enabled = _moveEnabled;
            btnRestore.Text = _labelRestore;
            btnRestore.Enabled = _RestoreEnabled;
            btnCancel.Text = _labelCancel;

            // mettre le focus sur le premier bouton utilisable
            if (_copyEnabled)
            {
                btnCopy.Focus();
            }
            else if (_moveEnabled)
            {
                btnMove.Focus();
            }
            else if (_RestoreEnabled)
            {
                btnRestore.Focus();
            }
            else
            {
                btnCancel.Focus();
            }

            ChangeColors();
        }

        /// <summary>
        /// Public so colors can be reapplied later. A failure is logged rather than thrown, so the
        /// dialog still opens with its default colors.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Response is set before Close, so it is already final when ShowDialog returns to
                // the caller.
                m_response = Action.Copy;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            try
            {
                m_response = Action.Move;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            try
            {
                m_response = Action.Restore;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one has no try/catch, so an exception from Close
            // propagates.
            m_response = Action.Cancel;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FrmDeleteNotification_Shown(object sender, EventArgs e)
        {
            // Shown fires after the constructor, so the first usable button is focused again here.
            if (btnCopy.Enabled)
            {
                btnCopy.Focus();
            }
            else if (btnMove.Enabled)
            {
                btnMove.Focus();
            }
            else if (btnRestore.Enabled)
            {
                btnRestore.Focus();
            }
            else
            {
                btnCancel.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlControls comes from the IpdForm base. Buttons are 134 wide and placed 150 apart: 18,
        /// 168, 318, 468. The last ends at 602, inside the 621-wide panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCopy = new IpdButton();
            this.btnMove = new IpdButton();
            this.btnRestore = new IpdButton();
            this.btnCancel = new IpdButton();
            this.pnlControls.SuspendLayout();
            base.SuspendLayout();
            // pnlControls
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnRestore);
            this.pnlControls.Controls.Add(this.btnMove);
            this.pnlControls.Controls.Add(this.btnCopy);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(621, 58);
            // btnCopy
            this.btnCopy.AutoCheck = false;
            this.btnCopy.AutoPaintButton = true;
            this.btnCopy.BackColor = System.Drawing.Color.Transparent;
            this.btnCopy.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCopy.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCopy.Checked = false;
            this.btnCopy.CheckedState = IpdButton.enumCheckState.CheckedOnImageUncheckedOffImage;
            this.btnCopy.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCopy.DisplayMode = IpdButton.DisplayModes.Image;
            this.btnCopy.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCopy.EnabledColorTo = System.Drawing.Color.White;
            this.btnCopy.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.ForeColorButton = System.Drawing.Color.Black;
            this.btnCopy.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            this.btnCopy.IndexImageChecked = -1;
            this.btnCopy.IndexImageDisable = -1;
            this.btnCopy.IndexImageEnable = -1;
            this.btnCopy.IndexImageMouseHover = -1;
            this.btnCopy.LinkSurroundToAutoCheck = false;
            this.btnCopy.Location = new System.Drawing.Point(18, 18);
            this.btnCopy.MyImageList = null;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.NextControlToFocus = this.btnMove;
            this.btnCopy.PreviousControlToFocus = null;
            this.btnCopy.RadiusButton = 2F;
            this.btnCopy.ResizeSurroundedButton = 4;
            this.btnCopy.ShowFocus = true;
            this.btnCopy.Size = new System.Drawing.Size(134, 23);
            this.btnCopy.SpaceSeparator = false;
            this.btnCopy.Surround = false;
            this.btnCopy.SurroundAllow = false;
            this.btnCopy.SurroundColor = System.Drawing.Color.Empty;
            this.btnCopy.SurroundType = IpdButton.enumSurroundType.UncheckedOnly;
            this.btnCopy.TabIndex = 1;
            this.btnCopy.TabStop = false;
            this.btnCopy.Text = "Copy";
            this.btnCopy.TextAjust = IpdButton.enumTextAjust.Ellipsis;
            this.btnCopy.TextAlign = IpdButton.enumTextAlign.MiddleCenter;
            this.btnCopy.TextButton = "Copy";
            this.btnCopy.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // btnMove
            this.btnMove.AutoCheck = false;
            this.btnMove.AutoPaintButton = true;
            this.btnMove.BackColor = System.Drawing.Color.Transparent;
            this.btnMove.ButtonColorFrom = System.Drawing.Color.White;
            this.btnMove.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnMove.Checked = false;
            this.btnMove.CheckedState = IpdButton.enumCheckState.CheckedOnImageUncheckedOffImage;
            this.btnMove.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMove.DisplayMode = IpdButton.DisplayModes.Image;
            this.btnMove.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnMove.EnabledColorTo = System.Drawing.Color.White;
            this.btnMove.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMove.ForeColorButton = System.Drawing.Color.Black;
            this.btnMove.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            this.btnMove.IndexImageChecked = -1;
            this.btnMove.IndexImageDisable = -1;
            this.btnMove.IndexImageEnable = -1;
            this.btnMove.IndexImageMouseHover = -1;
            this.btnMove.LinkSurroundToAutoCheck = false;
            this.btnMove.Location = new System.Drawing.Point(168, 18);
            this.btnMove.MyImageList = null;
            this.btnMove.Name = "btnMove";
            this.btnMove.NextControlToFocus = null;
            this.btnMove.PreviousControlToFocus = this.btnCopy;
            this.btnMove.RadiusButton = 2F;
            this.btnMove.ResizeSurroundedButton = 4;
            this.btnMove.ShowFocus = true;
            this.btnMove.Size = new System.Drawing.Size(134, 23);
            this.btnMove.SpaceSeparator = false;
            this.btnMove.Surround = false;
            this.btnMove.SurroundAllow = false;
            this.btnMove.SurroundColor = System.Drawing.Color.Empty;
            this.btnMove.SurroundType = IpdButton.enumSurroundType.Svelte;
            this.btnMove.TabIndex = 2;
            this.btnMove.TabStop = false;
            this.btnMove.Text = "Move";
            this.btnMove.TextAjust = IpdButton.enumTextAjust.Ellipsis;
            this.btnMove.TextAlign = IpdButton.enumTextAlign.MiddleCenter;
            this.btnMove.TextButton = "Move";
            this.btnMove.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // btnRestore
            this.btnRestore.AutoCheck = false;
            this.btnRestore.AutoPaintButton = true;
            this.btnRestore.BackColor = System.Drawing.Color.Transparent;
            this.btnRestore.ButtonColorFrom = System.Drawing.Color.White;
            this.btnRestore.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnRestore.Checked = false;
            this.btnRestore.CheckedState = IpdButton.enumCheckState.CheckedOnImageUncheckedOffImage;
            this.btnRestore.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRestore.DisplayMode = IpdButton.DisplayModes.Image;
            this.btnRestore.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnRestore.EnabledColorTo = System.Drawing.Color.White;
            this.btnRestore.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestore.ForeColorButton = System.Drawing.Color.Black;
            this.btnRestore.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            this.btnRestore.IndexImageChecked = -1;
            this.btnRestore.IndexImageDisable = -1;
            this.btnRestore.IndexImageEnable = -1;
            this.btnRestore.IndexImageMouseHover = -1;
            this.btnRestore.LinkSurroundToAutoCheck = false;
            this.btnRestore.Location = new System.Drawing.Point(318, 18);
            this.btnRestore.MyImageList = null;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.NextControlToFocus = null;
            this.btnRestore.PreviousControlToFocus = null;
            this.btnRestore.RadiusButton = 2F;
            this.btnRestore.ResizeSurroundedButton = 4;
            this.btnRestore.ShowFocus = true;
            this.btnRestore.Size = new System.Drawing.Size(134, 23);
            this.btnRestore.SpaceSeparator = false;
            this.btnRestore.Surround = false;
            this.btnRestore.SurroundAllow = false;
            this.btnRestore.SurroundColor = System.Drawing.Color.Empty;
            this.btnRestore.SurroundType = IpdButton.enumSurroundType.Svelte;
            this.btnRestore.TabIndex = 2;
            this.btnRestore.TabStop = false;
            this.btnRestore.Text = "Restore";
            this.btnRestore.TextAjust = IpdButton.enumTextAjust.Ellipsis;
            this.btnRestore.TextAlign = IpdButton.enumTextAlign.MiddleCenter;
            this.btnRestore.TextButton = "Restore";
            this.btnRestore.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // btnCancel
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = IpdButton.enumCheckState.CheckedOnImageUncheckedOffImage;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisplayMode = IpdButton.DisplayModes.Image;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(468, 18);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(134, 23);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = IpdButton.enumSurroundType.Svelte;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = IpdButton.enumTextAjust.Ellipsis;
            this.btnCancel.TextAlign = IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // FrmAskCopyMoveRestore
            this.CanBeMaximized = true;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(626, 81);
            base.Name = "FrmAskCopyMoveRestore";
            this.Shown += new System.EventHandler(this.FrmDeleteNotification_Shown);
            this.pnlControls.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Cancel is the last member and is also the value m_response starts with.
        /// </summary>
        public enum Action
        {
            Copy,
            Move,
            Restore,
            Cancel
        }
    }
}
