using LorviDor;
using System;

namespace RemoteManager
{
	public partial class RemotePConfig : System.Windows.Forms.UserControl
	{
		#region Fields

		private System.ComponentModel.IContainer components = null;
		private IpdButton btnIdentify;
		private System.Windows.Forms.TextBox tbConnectionStatus;
		private System.Windows.Forms.Label lbConnectionStatus;
		public ipdCheckbox cbApplyToAll;
		private LorviDor.IpdTextBox.IpdTextBox tbMode;
		private System.Windows.Forms.Label lbMode;

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnIdentify = new LorviDor.IpdButton();
			this.tbConnectionStatus = new System.Windows.Forms.TextBox();
			this.lbConnectionStatus = new System.Windows.Forms.Label();
			this.cbApplyToAll = new LorviDor.ipdCheckbox(this.components);
			this.tbMode = new LorviDor.IpdTextBox.IpdTextBox(this.components);
			this.lbMode = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnIdentify
			// 
			this.btnIdentify.AutoCheck = false;
			this.btnIdentify.AutoPaintButton = true;
			this.btnIdentify.BackColor = System.Drawing.Color.Transparent;
			this.btnIdentify.ButtonColorFrom = System.Drawing.Color.White;
			this.btnIdentify.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnIdentify.Checked = false;
			this.btnIdentify.CheckedState = LorviDor.IpdButton.enumCheckState.STATE_NORMAL;
			this.btnIdentify.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnIdentify.DisplayMode = LorviDor.IpdButton.DisplayModes.DisplayMode_BitmapBlend;
			this.btnIdentify.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnIdentify.EnabledColorTo = System.Drawing.Color.White;
			this.btnIdentify.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.btnIdentify.ForeColorButton = System.Drawing.Color.Black;
			this.btnIdentify.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageAlign_MiddleCenter;
			this.btnIdentify.IndexImageChecked = -1;
			this.btnIdentify.IndexImageDisable = -1;
			this.btnIdentify.IndexImageEnable = -1;
			this.btnIdentify.IndexImageMouseHover = -1;
			this.btnIdentify.LinkSurroundToAutoCheck = false;
			this.btnIdentify.Location = new System.Drawing.Point(857, 478);
			this.btnIdentify.MyImageList = null;
			this.btnIdentify.Name = "btnIdentify";
			this.btnIdentify.NextControlToFocus = null;
			this.btnIdentify.PreviousControlToFocus = null;
			this.btnIdentify.RadiusButton = 2F;
			this.btnIdentify.ResizeSurroundedButton = 4;
			this.btnIdentify.ShowFocus = true;
			this.btnIdentify.Size = new System.Drawing.Size(110, 20);
			this.btnIdentify.SpaceSeparator = false;
			this.btnIdentify.Surround = false;
			this.btnIdentify.SurroundAllow = false;
			this.btnIdentify.SurroundColor = System.Drawing.Color.Empty;
			this.btnIdentify.SurroundType = LorviDor.IpdButton.enumSurroundType.SurroundType_InnerBorder;
			this.btnIdentify.TabIndex = 9;
			this.btnIdentify.TabStop = false;
			this.btnIdentify.Text = "Identify";
			this.btnIdentify.TextAjust = LorviDor.IpdButton.enumTextAjust.TextAjust_Normal;
			this.btnIdentify.TextAlign = LorviDor.IpdButton.enumTextAlign.TextAlign_Middle;
			this.btnIdentify.TextButton = "Identify";
			this.btnIdentify.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextImageRelation_Overlay;
			this.btnIdentify.Click += new System.EventHandler(this.ipdButton1_Click);
			// 
			// tbConnectionStatus
			// 
			this.tbConnectionStatus.BackColor = System.Drawing.Color.Red;
			this.tbConnectionStatus.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.tbConnectionStatus.Location = new System.Drawing.Point(124, 477);
			this.tbConnectionStatus.Name = "tbConnectionStatus";
			this.tbConnectionStatus.ReadOnly = true;
			this.tbConnectionStatus.ShortcutsEnabled = false;
			this.tbConnectionStatus.Size = new System.Drawing.Size(86, 20);
			this.tbConnectionStatus.TabIndex = 14;
			this.tbConnectionStatus.Text = "Not connected";
			// 
			// lbConnectionStatus
			// 
			this.lbConnectionStatus.AutoSize = true;
			this.lbConnectionStatus.Location = new System.Drawing.Point(3, 481);
			this.lbConnectionStatus.Name = "lbConnectionStatus";
			this.lbConnectionStatus.Size = new System.Drawing.Size(98, 13);
			this.lbConnectionStatus.TabIndex = 13;
			this.lbConnectionStatus.Text = "Connection status :";
			// 
			// cbApplyToAll
			// 
			this.cbApplyToAll.AutoSize = true;
			this.cbApplyToAll.Checked = true;
			this.cbApplyToAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbApplyToAll.Location = new System.Drawing.Point(472, 480);
			this.cbApplyToAll.Name = "cbApplyToAll";
			this.cbApplyToAll.NextControlToFocus = null;
			this.cbApplyToAll.PreviousControlToFocus = null;
			this.cbApplyToAll.Size = new System.Drawing.Size(164, 17);
			this.cbApplyToAll.TabIndex = 0;
			this.cbApplyToAll.TabStop = false;
			this.cbApplyToAll.Text = "Apply function to all channels";
			this.cbApplyToAll.UseVisualStyleBackColor = true;
			// 
			// tbMode
			// 
			this.tbMode.AutoPaint = true;
			this.tbMode.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.tbMode.Location = new System.Drawing.Point(292, 477);
			this.tbMode.Name = "tbMode";
			this.tbMode.NextControlToFocus = null;
			this.tbMode.PreviousControlToFocus = null;
			this.tbMode.ReadOnly = true;
			this.tbMode.SelectAllWhenFocused = false;
			this.tbMode.ShortcutsEnabled = false;
			this.tbMode.Size = new System.Drawing.Size(100, 20);
			this.tbMode.TabIndex = 0;
			this.tbMode.TabStop = false;
			// 
			// lbMode
			// 
			this.lbMode.AutoSize = true;
			this.lbMode.Location = new System.Drawing.Point(241, 481);
			this.lbMode.Name = "lbMode";
			this.lbMode.Size = new System.Drawing.Size(45, 13);
			this.lbMode.TabIndex = 15;
			this.lbMode.Text = "MODE :";
			// 
			// RemotePConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lbMode);
			this.Controls.Add(this.tbMode);
			this.Controls.Add(this.cbApplyToAll);
			this.Controls.Add(this.btnIdentify);
			this.Controls.Add(this.tbConnectionStatus);
			this.Controls.Add(this.lbConnectionStatus);
			this.Name = "RemotePConfig";
			this.Size = new System.Drawing.Size(1108, 507);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
