/*
 * Two small WinForms dialogs. CustomSpeed turns a typed percentage into an FFSpeed fraction over
 * 600, and its Speed setter turns a fraction back into a percentage for display. Its OK and Cancel
 * buttons only close the form; the designer gives them DialogResult values and makes them the
 * Accept and Cancel buttons. frmPopup is a borderless, topmost, semi-transparent window that shows
 * a thumbnail at the mouse pointer and then follows it. It closes itself on deactivation or after
 * five seconds, and either path goes through CloseAll. CustomSpeed logs its exceptions under
 * m_LogType, while frmPopup swallows them silently.
 */
namespace ControlPanelUtils
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    using LorviDor;
    using Settings;
    
    #region CustomSpeed
    /// <summary>
    /// Summary description for CustomSpeed.
    /// </summary>
    public class CustomSpeed : LorviDor.IpdForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MaskedTextBox mtbSpeed;
        private IpdButton btnOk;
        private IpdButton btnCancel;
        private Label lCustomSpeed;
        /// <summary>
        /// Category number passed with every exception this form logs.
        /// </summary>
        private int m_LogType = 58;

        /// <summary>
        /// Speed setting
        /// </summary>
        public FFSpeed Speed
        {
            get {
                try
                {
                    // The mask "9999%" leaves the percent literal and space padding in Text, so
                    // both are stripped before parsing. Empty or non-numeric text throws and ends
                    // in the fallback below.
                    string value = mtbSpeed.Text.Replace("%", "").Trim();                
                    int convSpeed;
                    convSpeed = Int32.Parse(value);

                    // Only an upper cap is needed because the mask admits digits only, so values
                    // run from 0 to 9999 before capping.
                    if (convSpeed > 5000)
                        convSpeed = 5000;

                    // A percentage p becomes (p*6)/600, which equals p/100. For example, 200 gives
                    // 1200/600, a factor of 2. The cap of 5000 gives 30000/600.
                    return new FFSpeed(convSpeed * 6, 600);
                }
                catch(Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                // Reached only after an exception. 1200/600 matches the designer's default text of
                // 200.
                return new FFSpeed (1200, 600);
            }

            set
            {
                try
                {
                    // This reverses the getter: 1200/600 gives 1200*100/600 = 200. Multiplying
                    // before dividing keeps integer truncation from losing the whole fraction, so
                    // 300/600 gives 50 rather than 0.
                    this.mtbSpeed.Text = ((value.Numerator)*100/(value.Denominator)).ToString();
                }
                catch(Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                    // Any failure in the conversion resets the box to the same 200 that the getter
                    // falls back to.
                    this.mtbSpeed.Text = "  200";
                }
            }
            
        }
        public CustomSpeed()
        {
            try
            {
                InitializeComponent();

                // Must run after InitializeComponent, because it writes into controls created
                // there.
                ChangeLanguage();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Changes the text to the correct language
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Replaces the designer's English captions with resource strings. If one lookup
                // throws, the remaining captions keep their designer text.
                this.btnOk.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                this.lCustomSpeed.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CUSTOMSPEED");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CUSTOMSPEED");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void CustomSpeed_Load(object sender, EventArgs e)
        {
            try
            {
                // Together with mtbSpeed_Enter selecting all text, this lets the user type over
                // the whole value at once.
                this.mtbSpeed.Focus();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        
        }

        private void btnCancel_Click(object sender, EventArgs e)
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

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing returns DialogResult.OK because the designer sets it on btnOk; the Enter
                // key takes the same path through AcceptButton.
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        private void mtbSpeed_Enter(object sender, EventArgs e)
        {
            try
            {
                this.mtbSpeed.SelectAll();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
                
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mtbSpeed = new System.Windows.Forms.MaskedTextBox();
            this.btnOk = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.lCustomSpeed = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.lCustomSpeed);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOk);
            this.pnlControls.Controls.Add(this.mtbSpeed);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(289, 91);
            // 
            // mtbSpeed
            // 
            this.mtbSpeed.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtbSpeed.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mtbSpeed.Location = new System.Drawing.Point(123, 20);
            this.mtbSpeed.Mask = "9999%";
            this.mtbSpeed.Name = "mtbSpeed";
            this.mtbSpeed.PromptChar = ' ';
            this.mtbSpeed.Size = new System.Drawing.Size(132, 20);
            this.mtbSpeed.TabIndex = 0;
            this.mtbSpeed.Text = "200";
            this.mtbSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtbSpeed.Enter += new System.EventHandler(this.mtbSpeed_Enter);
            // 
            // btnOk
            // 
            this.btnOk.AutoCheck = false;
            this.btnOk.AutoPaintButton = true;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOk.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOk.Checked = false;
            this.btnOk.CheckedState = LorviDor.IpdButton.enumCheckState.Normal;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColorButton = System.Drawing.Color.Black;
            this.btnOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOk.IndexImageChecked = -1;
            this.btnOk.IndexImageDisable = -1;
            this.btnOk.IndexImageEnable = -1;
            this.btnOk.IndexImageMouseHover = -1;
            this.btnOk.LinkSurroundToAutoCheck = false;
            this.btnOk.Location = new System.Drawing.Point(156, 64);
            this.btnOk.MyImageList = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.RadiusButton = 2F;
            this.btnOk.ResizeSurroundedButton = 4;
            this.btnOk.ShowFocus = false;
            this.btnOk.Size = new System.Drawing.Size(60, 20);
            this.btnOk.SpaceSeparator = false;
            this.btnOk.Surround = false;
            this.btnOk.SurroundAllow = false;
            this.btnOk.SurroundColor = System.Drawing.Color.Empty;
            this.btnOk.SurroundType = LorviDor.IpdButton.enumSurroundType.Filled;
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.TextAjust = LorviDor.IpdButton.enumTextAjust.Height;
            this.btnOk.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOk.TextButton = "OK";
            this.btnOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(222, 64);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = false;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Filled;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Height;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lCustomSpeed
            // 
            this.lCustomSpeed.AutoSize = true;
            this.lCustomSpeed.Location = new System.Drawing.Point(41, 23);
            this.lCustomSpeed.Name = "lCustomSpeed";
            this.lCustomSpeed.Size = new System.Drawing.Size(76, 13);
            this.lCustomSpeed.TabIndex = 2;
            this.lCustomSpeed.Text = "Custom Speed";
            // 
            // CustomSpeed
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(294, 114);
            this.Name = "CustomSpeed";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CustomSpeed";
            this.Load += new System.EventHandler(this.CustomSpeed_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion        
    }    
    #endregion

    /// <summary>
    /// Thumbnail popup: 85% opacity, no border, hidden from the taskbar, sized to the bitmap it is
    /// given.
    /// </summary>
    public class frmPopup : Form
    {
        private Bitmap m_ShownThumbnail = null;
        private System.Windows.Forms.Timer m_Timer = null;
        private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
        private System.Windows.Forms.Timer m_TimerPos;

        public frmPopup(Bitmap _ShownThumbnail)
        {
            // Losing activation closes the popup, so clicking elsewhere dismisses it.
            Deactivate += new EventHandler(frmPopup_Deactivate);
            m_ShownThumbnail = _ShownThumbnail;
            InitializeComponent();

            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

            this.TopMost = true;
            m_Timer = new System.Windows.Forms.Timer();
            // The five-second lifetime starts in the constructor, so any time before the form is
            // shown counts toward it.
            m_Timer.Interval = 5000;
            m_Timer.Tick += new EventHandler(m_Timer_Tick);
            m_Timer.Start();

            m_TimerPos = new System.Windows.Forms.Timer();
            // Created here but started only in frmPopup_Load, so the window does not move before
            // it has a location.
            m_TimerPos.Interval = 50;
            m_TimerPos.Tick += new EventHandler(m_TimerPos_Tick);
            this.ChangeColors();
            this.ChangeLanguage();
        }

        /// <summary>
        /// closes the form if the parent loses focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPopup_Deactivate(object sender, EventArgs e)
        {
            try
            {
                CloseAll();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {            
            // Stops the lifetime timer so its Tick cannot call CloseAll while the form is being
            // torn down.
            if (disposing)
            {
                if (m_Timer != null)
                {
                    m_Timer.Stop();
                }
            }        

            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        public void ChangeLanguage()
        {
        }

        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch
            {
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // frmPopup
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(32, 32);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPopup";
            this.Opacity = 0.85;
            this.ShowInTaskbar = false;
            this.Text = "frmPopup";
            this.Load += new System.EventHandler(this.frmPopup_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void m_Timer_Tick(System.Object sender, System.EventArgs e)
        {
            try
            {
                CloseAll();
            }
            catch
            {
            }
        }

        private void m_TimerPos_Tick(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Every 50 ms the top-left corner is placed one pixel right of the pointer. On
                // Load it is placed exactly at the pointer.
                this.Location = new System.Drawing.Point(Control.MousePosition.X + 1, Control.MousePosition.Y);
            }
            catch
            {
            }
        }

        private void frmPopup_Load(object sender, System.EventArgs e)
        {
            try
            {
                // If the bitmap is null, setting Size throws. The exception is swallowed, so the
                // follow timer never starts.
                this.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                this.pictureBox1.Image = m_ShownThumbnail;
                this.Size = m_ShownThumbnail.Size;
                m_TimerPos.Start();
            }
            catch
            {
            }
        
        }

        private void _grid_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                CloseAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both timers are stopped and disposed before the form closes, so no pending Tick runs
        /// against a disposed form. Any error from repeated calls is swallowed.
        /// </summary>
        private void CloseAll()
        {
            try
            {
                m_TimerPos.Stop();
                m_TimerPos.Dispose();
                m_Timer.Stop();
                m_Timer.Dispose();
                this.Close();
                this.Dispose();
            }
            catch
            {
            }
        }


    }
}
