/*
 * Modal dialog that edits a keyword's foreground and background color pair, using a text box as
 * both the live preview and the only store of the two colors. The caller passes the starting pair
 * to the constructor. Each Define button opens a color dialog seeded from the box and writes the
 * chosen color back into it. KWForeColor and KWBackColor read the box whenever the caller asks,
 * while Close and Cancel end the modal session with DialogResult.OK and DialogResult.Cancel
 * through their button settings.
 */
namespace KeywordOperations
{
	using System;
	using System.Drawing;
    using System.Data;
	using System.Windows.Forms;

	public class frmKWColors : LorviDor.IpdForm
	{
        private System.ComponentModel.IContainer components;
        private LorviDor.IpdButton btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private LorviDor.IpdButton btnKWBackgroundColor;
        private LorviDor.IpdButton btnKWForegroundColor;
        private System.Windows.Forms.TextBox tbKWColors;
        private LorviDor.IpdButton btnCancel;
        /// <summary>
        /// Category passed to each AddException call in this form.
        /// </summary>
        private int m_LogType = 14;

		/// <summary>
		/// The caller's colors are set after ChangeColors and ChangeLanguage, so they are the last
		/// values written to the preview box before it is shown.
		/// </summary>
		public frmKWColors(Color _ForeColor, Color _BackColor)
		{
            try
            {
                InitializeComponent();
                this.ChangeColors();
                this.ChangeLanguage();
                tbKWColors.ForeColor = _ForeColor;
                tbKWColors.BackColor = _BackColor;
            }
			catch (Exception exc) {  Log.CLog.Log.AddException(m_LogType, exc); }
        }

        #region CHANGE LANGUAGE & CHANGE COLORS

        public void ChangeLanguage()
        {
            try
            {
                btnClose.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_KWCOLORS_CLOSE");
                groupBox1.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_KWCOLORS");
                btnKWBackgroundColor.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_KWCOLORS_DEF_BACKGROUND");
                btnKWForegroundColor.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_KWCOLORS_DEF_FOREGROUND");
                tbKWColors.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_KWCOLORS_FOREGROUND");
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_KWCOLORS_CANCEL");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_KWCOLORS");
            }
            catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }
        }

        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }
        }
        #endregion

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try {  this.Close(); }
            catch (Exception exc)  { Log.CLog.Log.AddException(m_LogType, exc); }
        }

        /// <summary>
        /// The dialog opens on the preview's current foreground; dismissing it without OK returns
        /// early and leaves the color untouched.
        /// </summary>
        private void btnKWForegroundColor_Click(object sender, System.EventArgs e)
        {
            try
            {
                ColorDialog colorDialog = new ColorDialog();
                colorDialog.ShowHelp = true;
                colorDialog.Color = tbKWColors.ForeColor;
                if (colorDialog.ShowDialog() != DialogResult.OK)
                    return;
                tbKWColors.ForeColor = colorDialog.Color;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Mirrors the foreground handler, but seeds from and writes to the preview's background.
        /// </summary>
        private void btnKWBackgroundColor_Click(object sender, System.EventArgs e)
        {
            try
            {
                ColorDialog colorDialog = new ColorDialog();
                colorDialog.ShowHelp = true;
                colorDialog.Color = tbKWColors.BackColor;
                if (colorDialog.ShowDialog() != DialogResult.OK)
                    return;
                tbKWColors.BackColor = colorDialog.Color;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Reads straight from the preview box, so it returns the edited color even after Cancel;
        /// callers must check DialogResult to tell a confirmed edit from a cancelled one.
        /// </summary>
        public Color KWForeColor
        {
            get { return tbKWColors.ForeColor; }
        }

        /// <summary>
        /// Same rule as KWForeColor: the background comes from the preview box whether or not the
        /// user confirmed.
        /// </summary>
        public Color KWBackColor
        {
            get { return tbKWColors.BackColor; }
        }

        /// <summary>
        /// Left empty on purpose: the button's DialogResult.Cancel is what closes the modal form.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Releases the designer container before the base form; unlike the other members here,
            // this is not wrapped in a try/catch, so an exception propagates to the caller.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnClose = new LorviDor.IpdButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnKWBackgroundColor = new LorviDor.IpdButton();
            this.btnKWForegroundColor = new LorviDor.IpdButton();
            this.tbKWColors = new System.Windows.Forms.TextBox();
            this.btnCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.groupBox1);
            this.pnlControls.Controls.Add(this.btnClose);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(475, 125);
            // 
            // btnClose
            // 
            this.btnClose.AutoCheck = false;
            this.btnClose.AutoPaintButton = true;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClose.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClose.Checked = false;
            this.btnClose.CheckedState = LorviDor.IpdButton.enumCheckState.Enable;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColorButton = System.Drawing.Color.Black;
            this.btnClose.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnClose.IndexImageChecked = -1;
            this.btnClose.IndexImageDisable = -1;
            this.btnClose.IndexImageEnable = -1;
            this.btnClose.IndexImageMouseHover = -1;
            this.btnClose.LinkSurroundToAutoCheck = false;
            this.btnClose.Location = new System.Drawing.Point(340, 96);
            this.btnClose.MyImageList = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.NextControlToFocus = null;
            this.btnClose.PreviousControlToFocus = null;
            this.btnClose.RadiusButton = 2F;
            this.btnClose.ResizeSurroundedButton = 4;
            this.btnClose.ShowFocus = true;
            this.btnClose.Size = new System.Drawing.Size(60, 20);
            this.btnClose.SpaceSeparator = false;
            this.btnClose.Surround = false;
            this.btnClose.SurroundAllow = false;
            this.btnClose.SurroundColor = System.Drawing.Color.Empty;
            this.btnClose.SurroundType = LorviDor.IpdButton.enumSurroundType.Rounded;
            this.btnClose.TabIndex = 52;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "Close";
            this.btnClose.TextAjust = LorviDor.IpdButton.enumTextAjust.Adjusted;
            this.btnClose.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnClose.TextButton = "Close";
            this.btnClose.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOnly;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnKWBackgroundColor);
            this.groupBox1.Controls.Add(this.btnKWForegroundColor);
            this.groupBox1.Controls.Add(this.tbKWColors);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(447, 66);
            this.groupBox1.TabIndex = 53;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Keyword Colors";
            // 
            // btnKWBackgroundColor
            // 
            this.btnKWBackgroundColor.AutoCheck = false;
            this.btnKWBackgroundColor.AutoPaintButton = true;
            this.btnKWBackgroundColor.BackColor = System.Drawing.Color.Transparent;
            this.btnKWBackgroundColor.ButtonColorFrom = System.Drawing.Color.White;
            this.btnKWBackgroundColor.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnKWBackgroundColor.Checked = false;
            this.btnKWBackgroundColor.CheckedState = LorviDor.IpdButton.enumCheckState.Enable;
            this.btnKWBackgroundColor.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKWBackgroundColor.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKWBackgroundColor.ForeColorButton = System.Drawing.Color.Black;
            this.btnKWBackgroundColor.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnKWBackgroundColor.IndexImageChecked = -1;
            this.btnKWBackgroundColor.IndexImageDisable = -1;
            this.btnKWBackgroundColor.IndexImageEnable = -1;
            this.btnKWBackgroundColor.IndexImageMouseHover = -1;
            this.btnKWBackgroundColor.LinkSurroundToAutoCheck = false;
            this.btnKWBackgroundColor.Location = new System.Drawing.Point(300, 24);
            this.btnKWBackgroundColor.MyImageList = null;
            this.btnKWBackgroundColor.Name = "btnKWBackgroundColor";
            this.btnKWBackgroundColor.NextControlToFocus = null;
            this.btnKWBackgroundColor.PreviousControlToFocus = null;
            this.btnKWBackgroundColor.RadiusButton = 2F;
            this.btnKWBackgroundColor.ResizeSurroundedButton = 4;
            this.btnKWBackgroundColor.ShowFocus = true;
            this.btnKWBackgroundColor.Size = new System.Drawing.Size(121, 23);
            this.btnKWBackgroundColor.SpaceSeparator = false;
            this.btnKWBackgroundColor.Surround = false;
            this.btnKWBackgroundColor.SurroundAllow = false;
            this.btnKWBackgroundColor.SurroundColor = System.Drawing.Color.Empty;
            this.btnKWBackgroundColor.SurroundType = LorviDor.IpdButton.enumSurroundType.Rounded;
            this.btnKWBackgroundColor.TabIndex = 9;
            this.btnKWBackgroundColor.TabStop = false;
            this.btnKWBackgroundColor.Text = "Define Background";
            this.btnKWBackgroundColor.TextAjust = LorviDor.IpdButton.enumTextAjust.Adjusted;
            this.btnKWBackgroundColor.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnKWBackgroundColor.TextButton = "Define Background";
            this.btnKWBackgroundColor.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOnly;
            this.btnKWBackgroundColor.Click += new System.EventHandler(this.btnKWBackgroundColor_Click);
            // 
            // btnKWForegroundColor
            // 
            this.btnKWForegroundColor.AutoCheck = false;
            this.btnKWForegroundColor.AutoPaintButton = true;
            this.btnKWForegroundColor.BackColor = System.Drawing.Color.Transparent;
            this.btnKWForegroundColor.ButtonColorFrom = System.Drawing.Color.White;
            this.btnKWForegroundColor.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnKWForegroundColor.Checked = false;
            this.btnKWForegroundColor.CheckedState = LorviDor.IpdButton.enumCheckState.Enable;
            this.btnKWForegroundColor.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKWForegroundColor.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKWForegroundColor.ForeColorButton = System.Drawing.Color.Black;
            this.btnKWForegroundColor.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnKWForegroundColor.IndexImageChecked = -1;
            this.btnKWForegroundColor.IndexImageDisable = -1;
            this.btnKWForegroundColor.IndexImageEnable = -1;
            this.btnKWForegroundColor.IndexImageMouseHover = -1;
            this.btnKWForegroundColor.LinkSurroundToAutoCheck = false;
            this.btnKWForegroundColor.Location = new System.Drawing.Point(148, 24);
            this.btnKWForegroundColor.MyImageList = null;
            this.btnKWForegroundColor.Name = "btnKWForegroundColor";
            this.btnKWForegroundColor.NextControlToFocus = null;
            this.btnKWForegroundColor.PreviousControlToFocus = null;
            this.btnKWForegroundColor.RadiusButton = 2F;
            this.btnKWForegroundColor.ResizeSurroundedButton = 4;
            this.btnKWForegroundColor.ShowFocus = true;
            this.btnKWForegroundColor.Size = new System.Drawing.Size(121, 23);
            this.btnKWForegroundColor.SpaceSeparator = false;
            this.btnKWForegroundColor.Surround = false;
            this.btnKWForegroundColor.SurroundAllow = false;
            this.btnKWForegroundColor.SurroundColor = System.Drawing.Color.Empty;
            this.btnKWForegroundColor.SurroundType = LorviDor.IpdButton.enumSurroundType.Rounded;
            this.btnKWForegroundColor.TabIndex = 8;
            this.btnKWForegroundColor.TabStop = false;
            this.btnKWForegroundColor.Text = "Define Foreground";
            this.btnKWForegroundColor.TextAjust = LorviDor.IpdButton.enumTextAjust.Adjusted;
            this.btnKWForegroundColor.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnKWForegroundColor.TextButton = "Define Foreground";
            this.btnKWForegroundColor.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOnly;
            this.btnKWForegroundColor.Click += new System.EventHandler(this.btnKWForegroundColor_Click);
            // 
            // tbKWColors
            // 
            this.tbKWColors.Location = new System.Drawing.Point(23, 24);
            this.tbKWColors.Name = "tbKWColors";
            this.tbKWColors.Size = new System.Drawing.Size(100, 20);
            this.tbKWColors.TabIndex = 7;
            this.tbKWColors.Text = "Foreground";
            this.tbKWColors.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Enable;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(406, 96);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rounded;
            this.btnCancel.TabIndex = 54;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Adjusted;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOnly;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmKWColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 148);
            this.Name = "frmKWColors";
            this.Text = "Keyword Colors";
            this.pnlControls.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
