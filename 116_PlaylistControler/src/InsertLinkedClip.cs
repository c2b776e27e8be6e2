/*
 * A dialog that asks whether a linked clip goes before or after the selected playlist element. The
 * Before and After buttons each set their own flag and clear the other. Both carry
 * DialogResult.OK, while Cancel carries DialogResult.Cancel and leaves the flags unchanged, so the
 * caller reads InsertModeBefore and InsertModeAfter after the dialog returns. Construction
 * localizes the texts and starts a thread that requests focus on btnAfter.
 */
using System;
using System.Text;
using LorviDor;

namespace PlaylistControler
{
	public class InsertLinkedClip : LorviDor.IpdForm
	{
		#region Variables (8) 

		private bool m_InsertModeAfter;
		private bool m_InsertModeBefore;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private LorviDor.IpdButton btnBefore;
		private LorviDor.IpdButton btnAfter;
		private LorviDor.IpdButton btnCancel;
		/// <summary>
		/// Category passed with each exception this form logs.
		/// </summary>
		private int m_LogType = 38;

		#endregion Variables 

		#region Properties (2) 

		public bool InsertModeAfter
		{
			get { return m_InsertModeAfter; }
			set { m_InsertModeAfter = value; }
		}

		public bool InsertModeBefore
		{
			get { return m_InsertModeBefore; }
			set { m_InsertModeBefore = value; }
		}

		#endregion Properties 
		#region Constructors (1) 

		public InsertLinkedClip()
        {
            try
            {
                InitializeComponent();
                // Must follow InitializeComponent, because ChangeLanguage overwrites the designer
                // texts on controls created there.
                ChangeLanguage();
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

                // The second argument is a maximum stack size of 1024 bytes. The thread only hands
                // I_FocusAfterBtn to DoBeginInvoke rather than calling Focus itself.
                System.Threading.Thread oThread = new System.Threading.Thread(this.thFocusAfterBtn, (1024));
                oThread.Start();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

		#endregion Constructors 

		#region Methods (7) 

		public void ChangeLanguage()
        {
            try
            {
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERTBEFAFTLINKCLIP");
                btnBefore.TextButton = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERTBEFORE");
                btnAfter.TextButton = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERTAFTER");
                btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERTPOSITION");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnBefore_Click(object sender, EventArgs e)
        {
            try
            {
                // Keeps the two flags mutually exclusive. If Cancel is chosen instead, both stay
                // at their previous values, false on a new form.
                m_InsertModeBefore = true;
                m_InsertModeAfter = false;
            }
            catch
            {
            }
        }

        private void btnAfter_Click(object sender, EventArgs e)
        {
            try
            {
                m_InsertModeAfter = true;
                m_InsertModeBefore = false;
            }
            catch
            {
            }
        }

        private void thFocusAfterBtn()
        {
            try
            {
               RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_FocusAfterBtn), new object[0]);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Makes After the default choice, matching its TabIndex of 0.
        /// </summary>
        public void I_FocusAfterBtn()
        {
            try
            {
                btnAfter.Focus();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null here unless other
				// code sets it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.btnBefore = new LorviDor.IpdButton();
			this.btnAfter = new LorviDor.IpdButton();
			this.btnCancel = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnAfter);
			this.pnlControls.Controls.Add(this.btnBefore);
			this.pnlControls.Controls.Add(this.label1);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(388, 105);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(37, 24);
			this.label1.MaximumSize = new System.Drawing.Size(350, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(318, 26);
			this.label1.TabIndex = 3;
			this.label1.Text = "Would you like to insert the linked clip before or after the selected element in" +
    " the list ?";
			// 
			// btnBefore
			// 
			this.btnBefore.AutoCheck = false;
			this.btnBefore.AutoPaintButton = true;
			this.btnBefore.BackColor = System.Drawing.Color.Transparent;
			this.btnBefore.ButtonColorFrom = System.Drawing.Color.White;
			this.btnBefore.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnBefore.Checked = false;
			this.btnBefore.CheckedState = LorviDor.IpdButton.enumCheckState.Standard;
			this.btnBefore.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnBefore.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
			this.btnBefore.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnBefore.EnabledColorTo = System.Drawing.Color.White;
			this.btnBefore.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBefore.ForeColorButton = System.Drawing.Color.Black;
			this.btnBefore.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnBefore.IndexImageChecked = -1;
			this.btnBefore.IndexImageDisable = -1;
			this.btnBefore.IndexImageEnable = -1;
			this.btnBefore.IndexImageMouseHover = -1;
			this.btnBefore.LinkSurroundToAutoCheck = false;
			this.btnBefore.Location = new System.Drawing.Point(126, 75);
			this.btnBefore.MyImageList = null;
			this.btnBefore.Name = "btnBefore";
			this.btnBefore.NextControlToFocus = this.btnCancel;
			this.btnBefore.PreviousControlToFocus = null;
			this.btnBefore.RadiusButton = 2F;
			this.btnBefore.ResizeSurroundedButton = 4;
			this.btnBefore.ShowFocus = true;
			this.btnBefore.Size = new System.Drawing.Size(81, 20);
			this.btnBefore.SpaceSeparator = false;
			this.btnBefore.Surround = false;
			this.btnBefore.SurroundAllow = false;
			this.btnBefore.SurroundColor = System.Drawing.Color.Empty;
			this.btnBefore.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
			this.btnBefore.TabIndex = 1;
			this.btnBefore.TabStop = false;
			this.btnBefore.Text = "Insert Before";
			this.btnBefore.TextAjust = LorviDor.IpdButton.enumTextAjust.Standard;
			this.btnBefore.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnBefore.TextButton = "Insert Before";
			this.btnBefore.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextAboveImage;
			this.btnBefore.Click += new System.EventHandler(this.btnBefore_Click);
			// 
			// btnAfter
			// 
			this.btnAfter.AutoCheck = false;
			this.btnAfter.AutoPaintButton = true;
			this.btnAfter.BackColor = System.Drawing.Color.Transparent;
			this.btnAfter.ButtonColorFrom = System.Drawing.Color.White;
			this.btnAfter.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnAfter.Checked = false;
			this.btnAfter.CheckedState = LorviDor.IpdButton.enumCheckState.Standard;
			this.btnAfter.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnAfter.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
			this.btnAfter.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnAfter.EnabledColorTo = System.Drawing.Color.White;
			this.btnAfter.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAfter.ForeColorButton = System.Drawing.Color.Black;
			this.btnAfter.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnAfter.IndexImageChecked = -1;
			this.btnAfter.IndexImageDisable = -1;
			this.btnAfter.IndexImageEnable = -1;
			this.btnAfter.IndexImageMouseHover = -1;
			this.btnAfter.LinkSurroundToAutoCheck = false;
			this.btnAfter.Location = new System.Drawing.Point(213, 75);
			this.btnAfter.MyImageList = null;
			this.btnAfter.Name = "btnAfter";
			this.btnAfter.NextControlToFocus = this.btnBefore;
			this.btnAfter.PreviousControlToFocus = null;
			this.btnAfter.RadiusButton = 2F;
			this.btnAfter.ResizeSurroundedButton = 4;
			this.btnAfter.ShowFocus = true;
			this.btnAfter.Size = new System.Drawing.Size(81, 20);
			this.btnAfter.SpaceSeparator = false;
			this.btnAfter.Surround = false;
			this.btnAfter.SurroundAllow = false;
			this.btnAfter.SurroundColor = System.Drawing.Color.Empty;
			this.btnAfter.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
			this.btnAfter.TabIndex = 0;
			this.btnAfter.TabStop = false;
			this.btnAfter.Text = "Insert After";
			this.btnAfter.TextAjust = LorviDor.IpdButton.enumTextAjust.Standard;
			this.btnAfter.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnAfter.TextButton = "Insert After";
			this.btnAfter.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextAboveImage;
			this.btnAfter.Click += new System.EventHandler(this.btnAfter_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Standard;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(300, 75);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NextControlToFocus = this.btnAfter;
			this.btnCancel.PreviousControlToFocus = null;
			this.btnCancel.RadiusButton = 2F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(81, 20);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
			this.btnCancel.TabIndex = 2;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Standard;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextAboveImage;
			// 
			// InsertLinkedClip
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(393, 128);
			this.Name = "InsertLinkedClip";
			this.Text = "Insert position";
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);

		}



        /// <summary>
        /// Wraps I_FocusAfterBtn for the DoBeginInvoke call in thFocusAfterBtn.
        /// </summary>
        private delegate void DelegateVoidVoid();
		#endregion Methods 
	}
}
