/*
 * Provides a small dialog for editing a clip name of at most 24 characters. IPClipName reads and
 * writes the text box directly, so a value set before showing is what the user edits, and the text
 * after closing is what was typed. The OK and Cancel buttons carry the matching DialogResult
 * values and are also the form's accept and cancel buttons. The constructor builds the controls
 * and then replaces their designer captions with localized text.
 */
using CLog = Log.CLog;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Text;

using LorviDor;
using Log;
using JallaDex;


namespace ControlPanelUtils
{
	public class ClipName : IpdForm
	{

		#region private

		private System.ComponentModel.IContainer components = null;
		private IpdButton btnCancel;
		private IpdButton btnOk;
		private System.Windows.Forms.Label lCustomSpeed;
		private System.Windows.Forms.TextBox txtClipName;
		

		#region Dispose
		//==============================================

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region InitializeComponent()
		//==============================================

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new LorviDor.IpdButton();
			this.btnOk = new LorviDor.IpdButton();
			this.lCustomSpeed = new System.Windows.Forms.Label();
			this.txtClipName = new System.Windows.Forms.TextBox();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.txtClipName);
			this.pnlControls.Controls.Add(this.lCustomSpeed);
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnOk);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(287, 91);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.NotCheckable;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(218, 64);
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
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Both;
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Proportional;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// btnOk
			// 
			this.btnOk.AutoCheck = false;
			this.btnOk.AutoPaintButton = true;
			this.btnOk.BackColor = System.Drawing.Color.Transparent;
			this.btnOk.ButtonColorFrom = System.Drawing.Color.White;
			this.btnOk.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnOk.Checked = false;
			this.btnOk.CheckedState = LorviDor.IpdButton.enumCheckState.NotCheckable;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOk.ForeColorButton = System.Drawing.Color.Black;
			this.btnOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
			this.btnOk.IndexImageChecked = -1;
			this.btnOk.IndexImageDisable = -1;
			this.btnOk.IndexImageEnable = -1;
			this.btnOk.IndexImageMouseHover = -1;
			this.btnOk.LinkSurroundToAutoCheck = false;
			this.btnOk.Location = new System.Drawing.Point(152, 64);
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
			this.btnOk.SurroundType = LorviDor.IpdButton.enumSurroundType.Both;
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.TextAjust = LorviDor.IpdButton.enumTextAjust.Proportional;
			this.btnOk.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
			this.btnOk.TextButton = "OK";
			this.btnOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// lCustomSpeed
			// 
			this.lCustomSpeed.AutoSize = true;
			this.lCustomSpeed.Location = new System.Drawing.Point(42, 31);
			this.lCustomSpeed.Name = "lCustomSpeed";
			this.lCustomSpeed.Size = new System.Drawing.Size(41, 13);
			this.lCustomSpeed.TabIndex = 5;
			this.lCustomSpeed.Text = "Name :";
			// 
			// txtClipName
			// 
			this.txtClipName.Location = new System.Drawing.Point(105, 28);
			this.txtClipName.MaxLength = 24;
			this.txtClipName.Name = "txtClipName";
			this.txtClipName.Size = new System.Drawing.Size(151, 20);
			this.txtClipName.TabIndex = 0;
			this.txtClipName.Enter += new System.EventHandler(this.txtClipName_TabStopChanged);
			// 
			// ClipName
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 114);
			this.Name = "ClipName";
			this.Text = "Update Clip Name";
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Public

		#region IPClipName
		//==============================================

		/// <summary>
		/// Get/Set the clip name
		/// </summary>
		public string IPClipName
		{
			get
			{
				return txtClipName.Text;
			}
			set
			{
				txtClipName.Text = value;
			}
		}

		#endregion

		#region ClipName()
		//==============================================

		public ClipName()
		{
			InitializeComponent();
			// ChangeLanguage writes into the controls that InitializeComponent creates, so it has
			// to run second. If the lookup fails, the designer texts stay.
			ChangeLanguage();
		}

		#endregion

		#region ChangeLanguage()
		//==============================================

		new public void ChangeLanguage()
		{
			int m_logtype = 58;			
			try
			{
				Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ControlPanel.ClipName.CAPTION);
				btnOk.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.General.OK);
				btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.General.NOT_OK);
				// The label shows the localized name with a colon appended, replacing the
				// designer's "Name :".
				lCustomSpeed.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ControlPanel.ClipName.NAME) + ":";
			}
			catch (Exception expException)
			{
				CLog.Log.AddException(m_logtype, expException);
			}
		}
		#endregion
		#region On Click
		private void txtClipName_TabStopChanged(object sender, EventArgs e)
		{
			// This runs on the text box Enter event. Selecting everything on focus means typing
			// replaces the existing name instead of appending to it, still capped by MaxLength 24.
			txtClipName.SelectAll();
		}

		#endregion
		#endregion
	}
}
