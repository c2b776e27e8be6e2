using System;
using System.ComponentModel;
using System.Drawing;
using JallaDex;
using System.Windows.Forms;

namespace MetadataManager
{
	partial class frmConfirmImportProfile
	{
		#region Variables declared

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.RadioButton rbApplyNew;
		private System.Windows.Forms.RadioButton rbApplyBoth;
		private System.Windows.Forms.RadioButton rbNoUpdate;
		private LorviDor.IpdButton btnApply;
		private LorviDor.IpdButton btnApplyAll;
		private LorviDor.IpdTextBox.IpdTextBox ipdTextBox1;

		#endregion

		#region Initialize

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method designed
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.rbApplyNew = new System.Windows.Forms.RadioButton();
			this.rbApplyBoth = new System.Windows.Forms.RadioButton();
			this.rbNoUpdate = new System.Windows.Forms.RadioButton();
			this.btnApply = new LorviDor.IpdButton();
			this.btnApplyAll = new LorviDor.IpdButton();
			this.ipdTextBox1 = new LorviDor.IpdTextBox.IpdTextBox(this.components);
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.ipdTextBox1);
			this.pnlControls.Controls.Add(this.btnApplyAll);
			this.pnlControls.Controls.Add(this.btnApply);
			this.pnlControls.Controls.Add(this.rbNoUpdate);
			this.pnlControls.Controls.Add(this.rbApplyBoth);
			this.pnlControls.Controls.Add(this.rbApplyNew);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(558, 254);
			// 
			// rbApplyNew
			// 
			this.rbApplyNew.AutoSize = true;
			this.rbApplyNew.Location = new System.Drawing.Point(10, 109);
			this.rbApplyNew.Name = "rbApplyNew";
			this.rbApplyNew.Size = new System.Drawing.Size(259, 17);
			this.rbApplyNew.TabIndex = 1;
			this.rbApplyNew.TabStop = true;
			this.rbApplyNew.Text = "Remove the User Fields and apply the new profile";
			this.rbApplyNew.UseVisualStyleBackColor = true;
			this.rbApplyNew.CheckedChanged += new System.EventHandler(this.rbApplyNew_CheckedChanged);
			// 
			// rbApplyBoth
			// 
			this.rbApplyBoth.AutoSize = true;
			this.rbApplyBoth.Location = new System.Drawing.Point(10, 142);
			this.rbApplyBoth.Name = "rbApplyBoth";
			this.rbApplyBoth.Size = new System.Drawing.Size(279, 17);
			this.rbApplyBoth.TabIndex = 2;
			this.rbApplyBoth.TabStop = true;
			this.rbApplyBoth.Text = "Keep the User Fields and update the rest of the profile";
			this.rbApplyBoth.UseVisualStyleBackColor = true;
			this.rbApplyBoth.CheckedChanged += new System.EventHandler(this.rbApplyBoth_CheckedChanged);
			// 
			// rbNoUpdate
			// 
			this.rbNoUpdate.AutoSize = true;
			this.rbNoUpdate.Location = new System.Drawing.Point(10, 174);
			this.rbNoUpdate.Name = "rbNoUpdate";
			this.rbNoUpdate.Size = new System.Drawing.Size(160, 17);
			this.rbNoUpdate.TabIndex = 3;
			this.rbNoUpdate.TabStop = true;
			this.rbNoUpdate.Text = "Don\'t update the profile at all";
			this.rbNoUpdate.UseVisualStyleBackColor = true;
			this.rbNoUpdate.CheckedChanged += new System.EventHandler(this.rbNoUpdate_CheckedChanged);
			// 
			// btnApply
			// 
			this.btnApply.AutoCheck = false;
			this.btnApply.AutoPaintButton = true;
			this.btnApply.BackColor = System.Drawing.Color.Transparent;
			this.btnApply.ButtonColorFrom = System.Drawing.Color.White;
			this.btnApply.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnApply.Checked = false;
			this.btnApply.CheckedState = LorviDor.IpdButton.enumCheckState.Uncheck;
			this.btnApply.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnApply.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
			this.btnApply.Enabled = false;
			this.btnApply.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnApply.EnabledColorTo = System.Drawing.Color.White;
			this.btnApply.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnApply.ForeColorButton = System.Drawing.Color.Black;
			this.btnApply.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnApply.IndexImageChecked = -1;
			this.btnApply.IndexImageDisable = -1;
			this.btnApply.IndexImageEnable = -1;
			this.btnApply.IndexImageMouseHover = -1;
			this.btnApply.LinkSurroundToAutoCheck = false;
			this.btnApply.Location = new System.Drawing.Point(41, 209);
			this.btnApply.MyImageList = null;
			this.btnApply.Name = "btnApply";
			this.btnApply.NextControlToFocus = null;
			this.btnApply.PreviousControlToFocus = null;
			this.btnApply.RadiusButton = 2F;
			this.btnApply.ResizeSurroundedButton = 4;
			this.btnApply.ShowFocus = true;
			this.btnApply.Size = new System.Drawing.Size(80, 20);
			this.btnApply.SpaceSeparator = false;
			this.btnApply.Surround = false;
			this.btnApply.SurroundAllow = false;
			this.btnApply.SurroundColor = System.Drawing.Color.Empty;
			this.btnApply.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundedRectangle;
			this.btnApply.TabIndex = 0;
			this.btnApply.TabStop = false;
			this.btnApply.Text = "Apply";
			this.btnApply.TextAjust = LorviDor.IpdButton.enumTextAjust.HardAjust;
			this.btnApply.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnApply.TextButton = "Apply";
			this.btnApply.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnApplyAll
			// 
			this.btnApplyAll.AutoCheck = false;
			this.btnApplyAll.AutoPaintButton = true;
			this.btnApplyAll.BackColor = System.Drawing.Color.Transparent;
			this.btnApplyAll.ButtonColorFrom = System.Drawing.Color.White;
			this.btnApplyAll.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnApplyAll.Checked = false;
			this.btnApplyAll.CheckedState = LorviDor.IpdButton.enumCheckState.Uncheck;
			this.btnApplyAll.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnApplyAll.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
			this.btnApplyAll.Enabled = false;
			this.btnApplyAll.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnApplyAll.EnabledColorTo = System.Drawing.Color.White;
			this.btnApplyAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnApplyAll.ForeColorButton = System.Drawing.Color.Black;
			this.btnApplyAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnApplyAll.IndexImageChecked = -1;
			this.btnApplyAll.IndexImageDisable = -1;
			this.btnApplyAll.IndexImageEnable = -1;
			this.btnApplyAll.IndexImageMouseHover = -1;
			this.btnApplyAll.LinkSurroundToAutoCheck = false;
			this.btnApplyAll.Location = new System.Drawing.Point(173, 209);
			this.btnApplyAll.MyImageList = null;
			this.btnApplyAll.Name = "btnApplyAll";
			this.btnApplyAll.NextControlToFocus = null;
			this.btnApplyAll.PreviousControlToFocus = null;
			this.btnApplyAll.RadiusButton = 2F;
			this.btnApplyAll.ResizeSurroundedButton = 4;
			this.btnApplyAll.ShowFocus = true;
			this.btnApplyAll.Size = new System.Drawing.Size(80, 20);
			this.btnApplyAll.SpaceSeparator = false;
			this.btnApplyAll.Surround = false;
			this.btnApplyAll.SurroundAllow = false;
			this.btnApplyAll.SurroundColor = System.Drawing.Color.Empty;
			this.btnApplyAll.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundedRectangle;
			this.btnApplyAll.TabIndex = 4;
			this.btnApplyAll.TabStop = false;
			this.btnApplyAll.Text = "Apply to All";
			this.btnApplyAll.TextAjust = LorviDor.IpdButton.enumTextAjust.HardAjust;
			this.btnApplyAll.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnApplyAll.TextButton = "Apply to All";
			this.btnApplyAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
			// 
			// ipdTextBox1
			// 
			this.ipdTextBox1.AutoPaint = true;
			this.ipdTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ipdTextBox1.Location = new System.Drawing.Point(10, 15);
			this.ipdTextBox1.Multiline = true;
			this.ipdTextBox1.Name = "ipdTextBox1";
			this.ipdTextBox1.NextControlToFocus = null;
			this.ipdTextBox1.PreviousControlToFocus = null;
			this.ipdTextBox1.ReadOnly = true;
			this.ipdTextBox1.Size = new System.Drawing.Size(506, 88);
			this.ipdTextBox1.TabIndex = 0;
			this.ipdTextBox1.TabStop = false;
			// 
			// frmConfirmImportProfile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(563, 277);
			this.Name = "frmConfirmImportProfile";
			this.Text = "frmConfirmImportProfile";
			this.Load += new System.EventHandler(this.frmConfirmImportProfile_Load);
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion
	}
}
