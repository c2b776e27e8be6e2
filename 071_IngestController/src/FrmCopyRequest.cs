/*
 * Asks whether to copy one occurrence of a series or every occurrence, and records the choice.
 * Each button handler stores a CopyType, sets DialogResult and closes the form. The caller reads
 * Response after the dialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LorviDor;

namespace IngestController
{
	public class FrmCopyRequest : IpdForm
	{
		private int m_LogType = 17;
		public enum CopyType {CopyThis, CopyAll, Cancel};

		/// <summary>
		/// Starts as Cancel, so closing the window without pressing a button reports Cancel.
		/// </summary>
		private CopyType m_response = CopyType.Cancel;
		private LorviDor.IpdButton btnCopyThis;
		private LorviDor.IpdButton btnCopyAll;
		private LorviDor.IpdButton btnCancel;
		private System.Windows.Forms.Label label1;

		public CopyType Response
		{
			get{return m_response;}
		}

		private System.ComponentModel.IContainer components = null;

		public FrmCopyRequest()
		{
			InitializeComponent();
			this.ShowInTaskbar = false;
			this.TopMost = true;
			ChangeColors();
		}

		public void ChangeColors()
		{
			try
			{
				// Any failure here is logged under m_LogType instead of thrown, so the constructor
				// still completes.
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void btnEditThis_Click(object sender, System.EventArgs e)
		{
			// The response is stored before Close, so Response is ready when the caller resumes.
			m_response = CopyType.CopyThis;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnEditAll_Click(object sender, System.EventArgs e)
		{
			m_response = CopyType.CopyAll;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			m_response = CopyType.Cancel;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void FrmCopyNotification_Shown(object sender, System.EventArgs e)
		{
			// All three buttons have TabStop off, so focus is placed on Copy all explicitly.
			btnCopyAll.Focus();
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnCopyThis = new LorviDor.IpdButton();
			this.btnCopyAll = new LorviDor.IpdButton();
			this.btnCancel = new LorviDor.IpdButton();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.label1);
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnCopyAll);
			this.pnlControls.Controls.Add(this.btnCopyThis);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(382, 120);
			// 
			// btnCopyThis
			// 
			this.btnCopyThis.AutoCheck = false;
			this.btnCopyThis.AutoPaintButton = true;
			this.btnCopyThis.BackColor = System.Drawing.Color.Transparent;
			this.btnCopyThis.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCopyThis.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCopyThis.Checked = false;
			this.btnCopyThis.CheckedState = LorviDor.IpdButton.enumCheckState.CS_NONE;
			this.btnCopyThis.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCopyThis.DisplayMode = LorviDor.IpdButton.DisplayModes.DM_IMAGE_TEXT;
			this.btnCopyThis.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCopyThis.EnabledColorTo = System.Drawing.Color.White;
			this.btnCopyThis.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCopyThis.ForeColorButton = System.Drawing.Color.Black;
			this.btnCopyThis.ImageAlign = LorviDor.IpdButton.enumImageAlign.ALIGN_CENTER;
			this.btnCopyThis.IndexImageChecked = -1;
			this.btnCopyThis.IndexImageDisable = -1;
			this.btnCopyThis.IndexImageEnable = -1;
			this.btnCopyThis.IndexImageMouseHover = -1;
			this.btnCopyThis.LinkSurroundToAutoCheck = false;
			this.btnCopyThis.Location = new System.Drawing.Point(24, 74);
			this.btnCopyThis.MyImageList = null;
			this.btnCopyThis.Name = "btnCopyThis";
			this.btnCopyThis.NextControlToFocus = null;
			this.btnCopyThis.PreviousControlToFocus = null;
			this.btnCopyThis.RadiusButton = 2F;
			this.btnCopyThis.ResizeSurroundedButton = 4;
			this.btnCopyThis.ShowFocus = true;
			this.btnCopyThis.Size = new System.Drawing.Size(115, 23);
			this.btnCopyThis.SpaceSeparator = false;
			this.btnCopyThis.Surround = false;
			this.btnCopyThis.SurroundAllow = false;
			this.btnCopyThis.SurroundColor = System.Drawing.Color.Empty;
			this.btnCopyThis.SurroundType = LorviDor.IpdButton.enumSurroundType.ST_RIGHT;
			this.btnCopyThis.TabIndex = 1;
			this.btnCopyThis.TabStop = false;
			this.btnCopyThis.Text = "Copy this occurence";
			this.btnCopyThis.TextAjust = LorviDor.IpdButton.enumTextAjust.EAT_DECREASE_SIZE;
			this.btnCopyThis.TextAlign = LorviDor.IpdButton.enumTextAlign.ALIGN_CENTER;
			this.btnCopyThis.TextButton = "Copy this occurence";
			this.btnCopyThis.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TIR_UNDER_IMAGE;
			this.btnCopyThis.Click += new System.EventHandler(this.btnEditThis_Click);
			// 
			// btnCopyAll
			// 
			this.btnCopyAll.AutoCheck = false;
			this.btnCopyAll.AutoPaintButton = true;
			this.btnCopyAll.BackColor = System.Drawing.Color.Transparent;
			this.btnCopyAll.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCopyAll.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCopyAll.Checked = false;
			this.btnCopyAll.CheckedState = LorviDor.IpdButton.enumCheckState.CS_NONE;
			this.btnCopyAll.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCopyAll.DisplayMode = LorviDor.IpdButton.DisplayModes.DM_IMAGE_TEXT;
			this.btnCopyAll.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCopyAll.EnabledColorTo = System.Drawing.Color.White;
			this.btnCopyAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCopyAll.ForeColorButton = System.Drawing.Color.Black;
			this.btnCopyAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.ALIGN_CENTER;
			this.btnCopyAll.IndexImageChecked = -1;
			this.btnCopyAll.IndexImageDisable = -1;
			this.btnCopyAll.IndexImageEnable = -1;
			this.btnCopyAll.IndexImageMouseHover = -1;
			this.btnCopyAll.LinkSurroundToAutoCheck = false;
			this.btnCopyAll.Location = new System.Drawing.Point(156, 74);
			this.btnCopyAll.MyImageList = null;
			this.btnCopyAll.Name = "btnCopyAll";
			this.btnCopyAll.NextControlToFocus = null;
			this.btnCopyAll.PreviousControlToFocus = null;
			this.btnCopyAll.RadiusButton = 2F;
			this.btnCopyAll.ResizeSurroundedButton = 4;
			this.btnCopyAll.ShowFocus = true;
			this.btnCopyAll.Size = new System.Drawing.Size(112, 23);
			this.btnCopyAll.SpaceSeparator = false;
			this.btnCopyAll.Surround = false;
			this.btnCopyAll.SurroundAllow = false;
			this.btnCopyAll.SurroundColor = System.Drawing.Color.Empty;
			this.btnCopyAll.SurroundType = LorviDor.IpdButton.enumSurroundType.ST_RIGHT;
			this.btnCopyAll.TabIndex = 2;
			this.btnCopyAll.TabStop = false;
			this.btnCopyAll.Text = "Copy all occurences";
			this.btnCopyAll.TextAjust = LorviDor.IpdButton.enumTextAjust.EAT_DECREASE_SIZE;
			this.btnCopyAll.TextAlign = LorviDor.IpdButton.enumTextAlign.ALIGN_CENTER;
			this.btnCopyAll.TextButton = "Copy all occurences";
			this.btnCopyAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TIR_UNDER_IMAGE;
			this.btnCopyAll.Click += new System.EventHandler(this.btnEditAll_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CS_NONE;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.DM_IMAGE_TEXT;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.ALIGN_CENTER;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(284, 74);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NextControlToFocus = null;
			this.btnCancel.PreviousControlToFocus = null;
			this.btnCancel.RadiusButton = 2F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.ST_RIGHT;
			this.btnCancel.TabIndex = 3;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.EAT_DECREASE_SIZE;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.ALIGN_CENTER;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TIR_UNDER_IMAGE;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(349, 39);
			this.label1.TabIndex = 4;
			this.label1.Text = "This block is part of a serie.\n\nWould you like to edit this occurence only or al" +
				"l occurences of the serie?";
			// 
			// FrmEditRequest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CanBeMaximized = true;
			this.CanHideTitleBar = true;
			this.ClientSize = new System.Drawing.Size(387, 143);
			this.Name = "FrmEditRequest";
			this.Text = "Copy an ingest block";
			this.Shown += new System.EventHandler(this.FrmCopyNotification_Shown);
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
