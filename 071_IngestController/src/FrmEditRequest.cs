/*
 * Asks whether an edit applies to one occurrence of a series or to all of them. Each button
 * handler stores an EditType, sets DialogResult to OK or Cancel and closes the form. Callers read
 * Response once the dialog has closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LorviDor;

namespace IngestController
{
	public class FrmEditRequest : IpdForm
	{
		private int m_LogType = 17;
		public enum EditType {EditThis, EditAll, Cancel};

		private EditType m_response;
		private LorviDor.IpdButton btnEditThis;
		private LorviDor.IpdButton btnEditAll;
		private LorviDor.IpdButton btnCancel;
		private System.Windows.Forms.Label label1;

		public EditType Response
		{
			get{return m_response;}
		}

		private System.ComponentModel.IContainer components = null;

		public FrmEditRequest()
		{
			InitializeComponent();
			this.ShowInTaskbar = false;
			this.TopMost = true;
			// Runs after InitializeComponent, so the controls already exist when colors are
			// applied.
			ChangeColors();
		}

		public void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch (Exception ex)
			{
				// Logging instead of rethrowing keeps a coloring error from aborting construction.
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void btnEditThis_Click(object sender, System.EventArgs e)
		{
			// Set before Close so that Response holds the choice when the dialog returns.
			m_response = EditType.EditThis;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnEditAll_Click(object sender, System.EventArgs e)
		{
			m_response = EditType.EditAll;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			m_response = EditType.Cancel;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void FrmEditNotification_Shown(object sender, System.EventArgs e)
		{
			// Buttons have TabStop off, so the initial focus is assigned here instead of by tab
			// order.
			btnEditAll.Focus();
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
			this.btnEditThis = new LorviDor.IpdButton();
			this.btnEditAll = new LorviDor.IpdButton();
			this.btnCancel = new LorviDor.IpdButton();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.label1);
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnEditAll);
			this.pnlControls.Controls.Add(this.btnEditThis);
			this.pnlControls.Location = new System.Drawing.Point(3, 20);
			this.pnlControls.Size = new System.Drawing.Size(377, 111);
			// 
			// btnEditThis
			// 
			this.btnEditThis.AutoCheck = false;
			this.btnEditThis.AutoPaintButton = true;
			this.btnEditThis.BackColor = System.Drawing.Color.Transparent;
			this.btnEditThis.ButtonColorFrom = System.Drawing.Color.White;
			this.btnEditThis.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnEditThis.Checked = false;
			this.btnEditThis.CheckedState = LorviDor.IpdButton.enumCheckState.CS_NONE;
			this.btnEditThis.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnEditThis.DisplayMode = LorviDor.IpdButton.DisplayModes.DM_IMAGE_TEXT;
			this.btnEditThis.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnEditThis.EnabledColorTo = System.Drawing.Color.White;
			this.btnEditThis.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEditThis.ForeColorButton = System.Drawing.Color.Black;
			this.btnEditThis.ImageAlign = LorviDor.IpdButton.enumImageAlign.ALIGN_CENTER;
			this.btnEditThis.IndexImageChecked = -1;
			this.btnEditThis.IndexImageDisable = -1;
			this.btnEditThis.IndexImageEnable = -1;
			this.btnEditThis.IndexImageMouseHover = -1;
			this.btnEditThis.LinkSurroundToAutoCheck = false;
			this.btnEditThis.Location = new System.Drawing.Point(24, 74);
			this.btnEditThis.MyImageList = null;
			this.btnEditThis.Name = "btnEditThis";
			this.btnEditThis.NextControlToFocus = null;
			this.btnEditThis.PreviousControlToFocus = null;
			this.btnEditThis.RadiusButton = 2F;
			this.btnEditThis.ResizeSurroundedButton = 4;
			this.btnEditThis.ShowFocus = true;
			this.btnEditThis.Size = new System.Drawing.Size(115, 23);
			this.btnEditThis.SpaceSeparator = false;
			this.btnEditThis.Surround = false;
			this.btnEditThis.SurroundAllow = false;
			this.btnEditThis.SurroundColor = System.Drawing.Color.Empty;
			this.btnEditThis.SurroundType = LorviDor.IpdButton.enumSurroundType.ST_RIGHT;
			this.btnEditThis.TabIndex = 1;
			this.btnEditThis.TabStop = false;
			this.btnEditThis.Text = "Edit this occurence";
			this.btnEditThis.TextAjust = LorviDor.IpdButton.enumTextAjust.EAT_DECREASE_SIZE;
			this.btnEditThis.TextAlign = LorviDor.IpdButton.enumTextAlign.ALIGN_CENTER;
			this.btnEditThis.TextButton = "Edit this occurence";
			this.btnEditThis.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TIR_UNDER_IMAGE;
			this.btnEditThis.Click += new System.EventHandler(this.btnEditThis_Click);
			// 
			// btnEditAll
			// 
			this.btnEditAll.AutoCheck = false;
			this.btnEditAll.AutoPaintButton = true;
			this.btnEditAll.BackColor = System.Drawing.Color.Transparent;
			this.btnEditAll.ButtonColorFrom = System.Drawing.Color.White;
			this.btnEditAll.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnEditAll.Checked = false;
			this.btnEditAll.CheckedState = LorviDor.IpdButton.enumCheckState.CS_NONE;
			this.btnEditAll.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnEditAll.DisplayMode = LorviDor.IpdButton.DisplayModes.DM_IMAGE_TEXT;
			this.btnEditAll.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnEditAll.EnabledColorTo = System.Drawing.Color.White;
			this.btnEditAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEditAll.ForeColorButton = System.Drawing.Color.Black;
			this.btnEditAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.ALIGN_CENTER;
			this.btnEditAll.IndexImageChecked = -1;
			this.btnEditAll.IndexImageDisable = -1;
			this.btnEditAll.IndexImageEnable = -1;
			this.btnEditAll.IndexImageMouseHover = -1;
			this.btnEditAll.LinkSurroundToAutoCheck = false;
			this.btnEditAll.Location = new System.Drawing.Point(156, 74);
			this.btnEditAll.MyImageList = null;
			this.btnEditAll.Name = "btnEditAll";
			this.btnEditAll.NextControlToFocus = null;
			this.btnEditAll.PreviousControlToFocus = null;
			this.btnEditAll.RadiusButton = 2F;
			this.btnEditAll.ResizeSurroundedButton = 4;
			this.btnEditAll.ShowFocus = true;
			this.btnEditAll.Size = new System.Drawing.Size(112, 23);
			this.btnEditAll.SpaceSeparator = false;
			this.btnEditAll.Surround = false;
			this.btnEditAll.SurroundAllow = false;
			this.btnEditAll.SurroundColor = System.Drawing.Color.Empty;
			this.btnEditAll.SurroundType = LorviDor.IpdButton.enumSurroundType.ST_RIGHT;
			this.btnEditAll.TabIndex = 2;
			this.btnEditAll.TabStop = false;
			this.btnEditAll.Text = "Edit all occurences";
			this.btnEditAll.TextAjust = LorviDor.IpdButton.enumTextAjust.EAT_DECREASE_SIZE;
			this.btnEditAll.TextAlign = LorviDor.IpdButton.enumTextAlign.ALIGN_CENTER;
			this.btnEditAll.TextButton = "Edit all occurences";
			this.btnEditAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TIR_UNDER_IMAGE;
			this.btnEditAll.Click += new System.EventHandler(this.btnEditAll_Click);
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
			// FrmEditNotification
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CanBeMaximized = true;
			this.CanHideTitleBar = true;
			this.ClientSize = new System.Drawing.Size(387, 143);
			this.Name = "FrmEditNotification";
			this.Text = "Edit an ingest block";
			this.Shown += new System.EventHandler(this.FrmEditNotification_Shown);
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
