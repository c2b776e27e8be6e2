/*
 * Shows error messages in one reusable, topmost window that is hidden rather than destroyed when
 * the user closes it. Callers get the window through Instance and call ShowMessage, which sets the
 * text and then shows or activates the window. A user close while an owner is set only hides the
 * window, so later messages reuse it; other close reasons are logged and the close goes ahead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CIpRemoteDb;
using JallaDex;
using RenlaNix;
using LorviDor;

namespace IPClipManager
{
    public class frmError : IpdForm
    {
        private static frmError m_instance;
        public static frmError Instance
        {
            get
            {
                // A disposed form cannot be shown again, so a fresh one replaces it here as well
                // as when none exists yet.
                if((m_instance == null) || (m_instance.IsDisposed))
                    m_instance = new frmError();
                return m_instance;
            }
            set { m_instance = value; }
        }

        public void ShowMessage(Form owner, string _msg)
        {
            try
            {
                // The owner is kept so FormClosing can decide whether to hide; with a null owner a
                // user close really closes.
                m_owner = owner;
                labelMessage.Text = _msg;
                labelMessage.Refresh();
                StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateShowDialog(I_CheckVisible), owner);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private Form m_owner; private int m_LogType;

        private IContainer components;
        private IpdButton buttonOK;
        private Label labelMessage;

        private frmError()
        {
            InitializeComponent();

            m_LogType = 18;

            this.Text = JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE");
            buttonOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
        }

        private void I_CheckVisible(Form owner)
        {
            try
            {
                // A hidden window is shown with the given owner, while a visible one is only
                // activated, so a new message reuses the open window.
                if (!this.Visible)
                    this.Show(owner);
                else
                    this.Activate();
                // Restores a minimized window before it is brought to the front.
                this.WindowState = FormWindowState.Normal;
                this.BringToFront();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void I_SetNotVisible()
        {
            try
            {
                this.Visible = false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void frmError_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!this.IsSessionClosing)
                {
                    if (e.CloseReason == CloseReason.UserClosing && m_owner != null)
                    {
                        StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(I_SetNotVisible));
                        // Cancelling keeps the form undisposed, so Instance goes on returning this
                        // same object.
                        e.Cancel = true;
                    }
                    else
                        Log.CLog.Log.AddLog(m_LogType, "Message -    (ErrorMsgBox) close reason: " + e.CloseReason.ToString() + " with owner : " + ((m_owner != null) ? m_owner.ToString() : "NULL"));
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// OK goes through Close, so it takes the same hide path as the title-bar close button.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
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
        /// The message label is docked at the top, above the OK button, which is anchored to the
        /// bottom; AcceptButton lets Enter press OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new IpdButton();
            this.labelMessage = new Label();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.labelMessage);
            this.pnlControls.Controls.Add(this.buttonOK);
            this.pnlControls.Location = new Point(2, 20);
            this.pnlControls.Size = new Size(356, 380);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.buttonOK.AutoCheck = false;
            this.buttonOK.AutoPaintButton = true;
            this.buttonOK.BackColor = Color.Transparent;
            this.buttonOK.ButtonColorFrom = Color.White;
            this.buttonOK.ButtonColorTo = Color.Gray;
            this.buttonOK.Checked = false;
            this.buttonOK.CheckedState = IpdButton.enumCheckState.Unchecked;
            this.buttonOK.DialogResult = DialogResult.None;
            this.buttonOK.FontButton = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.ForeColorButton = Color.Black;
            this.buttonOK.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            this.buttonOK.IndexImageChecked = -1;
            this.buttonOK.IndexImageDisable = -1;
            this.buttonOK.IndexImageEnable = -1;
            this.buttonOK.IndexImageMouseHover = -1;
            this.buttonOK.LinkSurroundToAutoCheck = false;
            this.buttonOK.Location = new Point(287, 351);
            this.buttonOK.MyImageList = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.RadiusButton = 2F;
            this.buttonOK.ResizeSurroundedButton = 4;
            this.buttonOK.ShowFocus = true;
            this.buttonOK.Size = new Size(60, 20);
            this.buttonOK.SpaceSeparator = false;
            this.buttonOK.Surround = false;
            this.buttonOK.SurroundAllow = false;
            this.buttonOK.SurroundColor = Color.Empty;
            this.buttonOK.SurroundType = IpdButton.enumSurroundType.Rectangle;
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.TextAjust = IpdButton.enumTextAjust.None;
            this.buttonOK.TextAlign = IpdButton.enumTextAlign.MiddleCenter;
            this.buttonOK.TextButton = "OK";
            this.buttonOK.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.Dock = DockStyle.Top;
            this.labelMessage.Location = new Point(0, 0);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Padding = new Padding(6);
            this.labelMessage.Size = new Size(356, 323);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = "<message>";
            this.labelMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frmError
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(361, 403);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmError";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmError";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.frmError_FormClosing);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
