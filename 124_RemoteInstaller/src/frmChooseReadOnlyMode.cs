/*
 * A fixed, top-most dialog asking whether to open the remote installer in read-only or edit mode
 * when another edit session exists. The choice starts as read only; each button stores its mode in
 * m_ReadOnlyMode and closes the form, and the caller reads it back through ReadOnly. Setting
 * ReadOnly only moves focus to the matching button and does not change the stored mode. OnLoad
 * places the form manually on some wide primary screens. The read-only button is the CancelButton,
 * so Escape acts through it.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using LorviDor;
using RenlaNix;
using CLog = Log.CLog;
using RemoteProtocol;
using UserManager;

namespace Remote_Installer
{
	public class frmChooseReadOnlyMode : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

        // Variable to Store the ID of the log type.
        int m_LogType = 56;		
        // Mode browse
        private  frmLogin.ReadOnlyMode m_ReadOnlyMode;
	    private System.Windows.Forms.Label label1;
        private LorviDor.IpdButton bReadOnlyMode;
        private LorviDor.IpdButton bEditMode;

        public frmChooseReadOnlyMode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // If the form closes without a button click, ReadOnly returns read only.
            this.m_ReadOnlyMode = frmLogin.ReadOnlyMode.True;
		}

        /// <summary>
        /// The overloaded load
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                // The division truncates. A 2560 width gives 2 and is placed manually. A 1280
                // width gives 1 and a 1024 width gives 0; both keep
                // CenterScreen.
                byte oScreenType = (byte)(Screen.PrimaryScreen.WorkingArea.Width / 1280);
                
                // If the primary screen has a multiple of 1280 width
                if (oScreenType != 0 && oScreenType % 2 == 0)
                {
                    this.StartPosition = FormStartPosition.Manual;
                    // Centres on the first 1280 pixels, the left half of a 2560 screen: a 300-wide
                    // form goes to x = 490. A 3840 width gives 3, which is odd, so it stays
                    // centred.
                    this.Location = new Point(640 - (this.Width / 2), (Screen.PrimaryScreen.WorkingArea.Height / 2) - (this.Height / 2));
                }

                this.Select();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Gets or sets the ReadOnly
        /// </summary>
        public frmLogin.ReadOnlyMode ReadOnly
        {
            get { return m_ReadOnlyMode; }
            set 
            {
                // Only True focuses the read-only button; any other value focuses edit mode.
                // BeginInvoke needs the window handle, so set this once the form has one.
                if (value == UserManager.frmLogin.ReadOnlyMode.True)
                {
                   // Select read only mode button
                    this.BeginInvoke(new CCShowDelegate.DelegateDo(this.ActivateReadOnlyModeButton));
                }
                else
                {
                    // Select edit mode button
                    this.BeginInvoke(new CCShowDelegate.DelegateDo(this.ActivateEditModeButton));
                }
            }
        }

        #region EventHandlers 
        private void bReadOnlyMode_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_ReadOnlyMode = frmLogin.ReadOnlyMode.True;
                // Both buttons leave ShowDialog returning Cancel (this button's DialogResult is
                // Cancel, and Close on a modal form with no result sets Cancel), so callers must
                // read ReadOnly instead.
                this.Close();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        private void bEditMode_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_ReadOnlyMode = frmLogin.ReadOnlyMode.False;
                this.Close();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        #region "Focus"
        private void ActivateReadOnlyModeButton()
        {
            try
            {
                this.bReadOnlyMode.Focus();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        private void ActivateEditModeButton()
        {
            try
            {
                this.bEditMode.Focus();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        #endregion
        #endregion
        
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When called from the finalizer, only base cleanup runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            this.label1 = new System.Windows.Forms.Label();
            this.bReadOnlyMode = new LorviDor.IpdButton();
            this.bEditMode = new LorviDor.IpdButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(317, 26);
            this.label1.TabIndex = 1;
            this.label1.Text = "A remote installer is already opened in edit mode on this network.  \r\nWould you l" +
    "ike to open it in read only mode or in edit mode ?";
            // 
            // bReadOnlyMode
            // 
            this.bReadOnlyMode.AutoCheck = false;
            this.bReadOnlyMode.AutoPaintButton = true;
            this.bReadOnlyMode.BackColor = System.Drawing.Color.Transparent;
            this.bReadOnlyMode.ButtonColorFrom = System.Drawing.Color.White;
            this.bReadOnlyMode.ButtonColorTo = System.Drawing.Color.Gray;
            this.bReadOnlyMode.Checked = false;
            this.bReadOnlyMode.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.bReadOnlyMode.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bReadOnlyMode.EnabledColorFrom = System.Drawing.Color.Gray;
            this.bReadOnlyMode.EnabledColorTo = System.Drawing.Color.White;
            this.bReadOnlyMode.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bReadOnlyMode.ForeColorButton = System.Drawing.Color.Black;
            this.bReadOnlyMode.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.bReadOnlyMode.IndexImageChecked = -1;
            this.bReadOnlyMode.IndexImageDisable = -1;
            this.bReadOnlyMode.IndexImageEnable = -1;
            this.bReadOnlyMode.IndexImageMouseHover = -1;
            this.bReadOnlyMode.LinkSurroundToAutoCheck = false;
            this.bReadOnlyMode.Location = new System.Drawing.Point(38, 57);
            this.bReadOnlyMode.MyImageList = null;
            this.bReadOnlyMode.Name = "bReadOnlyMode";
            this.bReadOnlyMode.NextControlToFocus = this.bEditMode;
            this.bReadOnlyMode.PreviousControlToFocus = this.bEditMode;
            this.bReadOnlyMode.RadiusButton = 2F;
            this.bReadOnlyMode.ResizeSurroundedButton = 4;
            this.bReadOnlyMode.ShowFocus = true;
            this.bReadOnlyMode.Size = new System.Drawing.Size(110, 20);
            this.bReadOnlyMode.SpaceSeparator = false;
            this.bReadOnlyMode.Surround = false;
            this.bReadOnlyMode.SurroundAllow = false;
            this.bReadOnlyMode.SurroundColor = System.Drawing.Color.Empty;
            this.bReadOnlyMode.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.bReadOnlyMode.TabIndex = 0;
            this.bReadOnlyMode.TabStop = false;
            this.bReadOnlyMode.Text = "Read only mode";
            this.bReadOnlyMode.TextAjust = LorviDor.IpdButton.enumTextAjust.Center;
            this.bReadOnlyMode.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleLeft;
            this.bReadOnlyMode.TextButton = "Read only mode";
            this.bReadOnlyMode.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.bReadOnlyMode.Click += new System.EventHandler(this.bReadOnlyMode_Click);
            // 
            // bEditMode
            // 
            this.bEditMode.AutoCheck = false;
            this.bEditMode.AutoPaintButton = true;
            this.bEditMode.BackColor = System.Drawing.Color.Transparent;
            this.bEditMode.ButtonColorFrom = System.Drawing.Color.White;
            this.bEditMode.ButtonColorTo = System.Drawing.Color.Gray;
            this.bEditMode.Checked = false;
            this.bEditMode.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.bEditMode.DialogResult = System.Windows.Forms.DialogResult.None;
            this.bEditMode.EnabledColorFrom = System.Drawing.Color.Gray;
            this.bEditMode.EnabledColorTo = System.Drawing.Color.White;
            this.bEditMode.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bEditMode.ForeColorButton = System.Drawing.Color.Black;
            this.bEditMode.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.bEditMode.IndexImageChecked = -1;
            this.bEditMode.IndexImageDisable = -1;
            this.bEditMode.IndexImageEnable = -1;
            this.bEditMode.IndexImageMouseHover = -1;
            this.bEditMode.LinkSurroundToAutoCheck = false;
            this.bEditMode.Location = new System.Drawing.Point(171, 57);
            this.bEditMode.MyImageList = null;
            this.bEditMode.Name = "bEditMode";
            this.bEditMode.NextControlToFocus = this.bReadOnlyMode;
            this.bEditMode.PreviousControlToFocus = this.bReadOnlyMode;
            this.bEditMode.RadiusButton = 2F;
            this.bEditMode.ResizeSurroundedButton = 4;
            this.bEditMode.ShowFocus = true;
            this.bEditMode.Size = new System.Drawing.Size(110, 20);
            this.bEditMode.SpaceSeparator = false;
            this.bEditMode.Surround = false;
            this.bEditMode.SurroundAllow = false;
            this.bEditMode.SurroundColor = System.Drawing.Color.Empty;
            this.bEditMode.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.bEditMode.TabIndex = 0;
            this.bEditMode.TabStop = false;
            this.bEditMode.Text = "Edit mode";
            this.bEditMode.TextAjust = LorviDor.IpdButton.enumTextAjust.Center;
            this.bEditMode.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleLeft;
            this.bEditMode.TextButton = "Edit mode";
            this.bEditMode.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.bEditMode.Click += new System.EventHandler(this.bEditMode_Click);
            // 
            // frmChooseReadOnlyMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bReadOnlyMode;
            this.ClientSize = new System.Drawing.Size(318, 95);
            this.ControlBox = false;
            this.Controls.Add(this.bEditMode);
            this.Controls.Add(this.bReadOnlyMode);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChooseReadOnlyMode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Remote installer already open in Edit mode";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
