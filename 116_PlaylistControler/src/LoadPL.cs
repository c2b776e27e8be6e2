/*
 * Dialog that asks whether to insert into or replace the open play-list, or cancel, and reports
 * the choice as a string. The constructor builds the controls, applies localized texts and colors,
 * then sets the prompt text and optionally hides the insert button. The Insert and Replace
 * handlers record their choice in m_dialogResult and close the form, and DialogResultbtn exposes
 * that value.
 */
#region USING DIRECTIVES

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using LorviDor;

#endregion

namespace PlaylistControler
{
	/// <summary>
	/// Dialog asking whether to insert into or replace the opened play-list.
	/// </summary>
	public class LoadPL : LorviDor.IpdForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;

		private LorviDor.IpdButton btnInsert;
		private LorviDor.IpdButton btnReplace;
		private LorviDor.IpdButton btnCancel;
 		
		/// <summary>
		/// Holds "Insert", "Replace" or "Cancel".
		/// </summary>
		public string DialogResultbtn
		{
			get
			{
				return m_dialogResult;
			}
            set
            {
                m_dialogResult = value;
            }
		}

        /// <summary>
        /// Stays "Cancel" unless a handler overwrites it; btnCancel has no click handler, so
        /// cancelling keeps this default.
        /// </summary>
        private string m_dialogResult = "Cancel";
		/// <summary>
		/// Category passed to every AddException call in this class.
		/// </summary>
		private Int32 m_LogType = 38;

		public LoadPL(string _text, Boolean btnInsertDispo)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			try
			{
				// ChangeLanguage also sets label1.Text, so it must run before the caller's text is
				// applied on the next lines, or the localized prompt would replace it.
				ChangeLanguage();
				ChangeColors();
				this.label1.Text = _text;
				// When false, only Replace and Cancel are offered, so "Insert" can never be
				// returned.
				if (!btnInsertDispo)
				{
					this.btnInsert.Visible = false;
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}


		public void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}		}

		public void ChangeLanguage()
		{
			try
			{
				this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ANOTHERPLOPENED");
				this.btnInsert.TextButton = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERTINTOPL");
				this.btnReplace.TextButton = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_REPLACEPL");
				this.btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LOADPL");
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		private void btnInsert_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Set before Close so the value is in place once the form has closed.
				m_dialogResult = "Insert";
				Close();
			}
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
		}

		private void btnReplace_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_dialogResult = "Replace";
				Close();
			}
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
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
            this.btnInsert = new LorviDor.IpdButton();
            this.btnReplace = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnReplace);
            this.pnlControls.Controls.Add(this.btnInsert);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(422, 97);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(303, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Another play-list is opened in the tab. What do you want to do?";
            // 
            // btnInsert
            // 
            this.btnInsert.AutoCheck = false;
            this.btnInsert.AutoPaintButton = true;
            this.btnInsert.BackColor = System.Drawing.Color.Transparent;
            this.btnInsert.ButtonColorFrom = System.Drawing.Color.White;
            this.btnInsert.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnInsert.Checked = false;
            this.btnInsert.CheckedState = LorviDor.IpdButton.enumCheckState.CS_GRADIENTECOLOR;
            this.btnInsert.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInsert.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInsert.ForeColorButton = System.Drawing.Color.Black;
            this.btnInsert.ImageAlign = LorviDor.IpdButton.enumImageAlign.IA_MIDDLECENTER;
            this.btnInsert.IndexImageChecked = -1;
            this.btnInsert.IndexImageDisable = -1;
            this.btnInsert.IndexImageEnable = -1;
            this.btnInsert.IndexImageMouseHover = -1;
            this.btnInsert.LinkSurroundToAutoCheck = false;
            this.btnInsert.Location = new System.Drawing.Point(154, 60);
            this.btnInsert.MyImageList = null;
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.RadiusButton = 2F;
            this.btnInsert.ResizeSurroundedButton = 4;
            this.btnInsert.ShowFocus = true;
            this.btnInsert.Size = new System.Drawing.Size(97, 20);
            this.btnInsert.SpaceSeparator = false;
            this.btnInsert.Surround = false;
            this.btnInsert.SurroundAllow = false;
            this.btnInsert.SurroundColor = System.Drawing.Color.Empty;
            this.btnInsert.SurroundType = LorviDor.IpdButton.enumSurroundType.ST_RECTANGLE;
            this.btnInsert.TabIndex = 1;
            this.btnInsert.Text = "Insert into PL";
            this.btnInsert.TextAjust = LorviDor.IpdButton.enumTextAjust.TA_ONSINGLELINE;
            this.btnInsert.TextAlign = LorviDor.IpdButton.enumTextAlign.TA_MIDDLECENTER;
            this.btnInsert.TextButton = "Insert into PL";
            this.btnInsert.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TIR_OVERLAYIMAGE;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.AutoCheck = false;
            this.btnReplace.AutoPaintButton = true;
            this.btnReplace.BackColor = System.Drawing.Color.Transparent;
            this.btnReplace.ButtonColorFrom = System.Drawing.Color.White;
            this.btnReplace.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnReplace.Checked = false;
            this.btnReplace.CheckedState = LorviDor.IpdButton.enumCheckState.CS_GRADIENTECOLOR;
            this.btnReplace.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReplace.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReplace.ForeColorButton = System.Drawing.Color.Black;
            this.btnReplace.ImageAlign = LorviDor.IpdButton.enumImageAlign.IA_MIDDLECENTER;
            this.btnReplace.IndexImageChecked = -1;
            this.btnReplace.IndexImageDisable = -1;
            this.btnReplace.IndexImageEnable = -1;
            this.btnReplace.IndexImageMouseHover = -1;
            this.btnReplace.LinkSurroundToAutoCheck = false;
            this.btnReplace.Location = new System.Drawing.Point(257, 60);
            this.btnReplace.MyImageList = null;
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.RadiusButton = 2F;
            this.btnReplace.ResizeSurroundedButton = 4;
            this.btnReplace.ShowFocus = true;
            this.btnReplace.Size = new System.Drawing.Size(90, 20);
            this.btnReplace.SpaceSeparator = false;
            this.btnReplace.Surround = false;
            this.btnReplace.SurroundAllow = false;
            this.btnReplace.SurroundColor = System.Drawing.Color.Empty;
            this.btnReplace.SurroundType = LorviDor.IpdButton.enumSurroundType.ST_RECTANGLE;
            this.btnReplace.TabIndex = 2;
            this.btnReplace.Text = "Replace PL";
            this.btnReplace.TextAjust = LorviDor.IpdButton.enumTextAjust.TA_ONSINGLELINE;
            this.btnReplace.TextAlign = LorviDor.IpdButton.enumTextAlign.TA_MIDDLECENTER;
            this.btnReplace.TextButton = "Replace PL";
            this.btnReplace.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TIR_OVERLAYIMAGE;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CS_GRADIENTECOLOR;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.IA_MIDDLECENTER;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(353, 60);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.ST_RECTANGLE;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.TA_ONSINGLELINE;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.TA_MIDDLECENTER;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TIR_OVERLAYIMAGE;
            // 
            // LoadPL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 120);
            this.Minimize = true;
            this.Name = "LoadPL";
            this.Text = "LoadPL";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
