/*
 * Shows a Yes/No dialog, built on IpdForm, that asks whether to close a timeline. The constructor
 * builds the designer controls and applies system colors. It then overwrites the designer's
 * English captions with strings from the resource manager. Show replaces the question and title,
 * centres the form and runs it modally. Enter and Escape key presses are routed to the Yes and No
 * buttons, whose click handlers set DialogResult to Yes or No and close the form. Exceptions in
 * key handling and in Show are logged instead of being thrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LorviDor;
using TorvoLinReturnCode;

namespace TimeLine
{
	/// <summary>
	/// Close timeline confirmation form.
	/// </summary>
	public class FormCloseTL : IpdForm
	{
		#region Private members

        private int m_LogType = 89;

		#endregion

		private System.Windows.Forms.Label label1;
		private LorviDor.IpdButton ipdButton2;
		private LorviDor.IpdButton ipdButton1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
 
		#region FormCloseTL

		/// <summary>
		/// Constructor
		/// </summary>
		public FormCloseTL()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            m_LogType = 89;

			this.KeyPress += new KeyPressEventHandler(FormCloseTL_KeyPress);
            // These captions replace the designer defaults set in InitializeComponent; Show
            // overwrites the label and title again.
            this.label1.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CLOSEFORM_QUESTION");
            this.ipdButton1.Text = JallaDex.JallaDex.RessourceManager.GetString("YES");
            this.ipdButton2.Text = JallaDex.JallaDex.RessourceManager.GetString("NO");
            this.Text = "FormCloseTL";
        }
		
		private void FormCloseTL_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if(e.KeyChar == '\r')
				{
					this.ipdButton1.PerformClick();
				}
				if(e.KeyChar == '\u001b')
				{
					this.ipdButton2.PerformClick();
				} 
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		#endregion

		#region Show

		/// <summary>
		/// Show
		/// </summary>
		new public DialogResult Show(IWin32Window _owner, string _text, string _title)
		{
			try
			{
                this.label1.Text = _text;
                this.Text = _title;
                this.StartPosition = FormStartPosition.CenterScreen;
				// Blocks until a button handler sets DialogResult and closes; that value, Yes or
				// No, is returned to the caller.
				return base.ShowDialog(_owner);
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
			// Reached only after an exception was caught, so Cancel separates a failure from a Yes
			// or No answer.
			return DialogResult.Cancel;
		}

		#endregion

		#region ButtonOk_Click

		/// <summary>
		/// Button ok click
		/// </summary>
		private void ipdButton1_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Yes;
			Close();
		}

		#endregion

		#region ButtonCancel_Click

		/// <summary>
		/// Button cancel click
		/// </summary>
		private void ipdButton2_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.No;
			Close();
		}

		#endregion

		#region dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.ipdButton1 = new LorviDor.IpdButton();
			this.ipdButton2 = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.ipdButton2);
			this.pnlControls.Controls.Add(this.ipdButton1);
			this.pnlControls.Controls.Add(this.label1);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(263, 74);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(40, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(179, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Are you sure to close this Timeline ? ";
			// 
			// ipdButton1
			// 
			this.ipdButton1.AutoCheck = false;
			this.ipdButton1.AutoPaintButton = true;
			this.ipdButton1.BackColor = System.Drawing.Color.Transparent;
			this.ipdButton1.ButtonColorFrom = System.Drawing.Color.White;
			this.ipdButton1.ButtonColorTo = System.Drawing.Color.Gray;
			this.ipdButton1.Checked = false;
			this.ipdButton1.CheckedState = LorviDor.IpdButton.enumCheckState.Normal;
			this.ipdButton1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ipdButton1.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
			this.ipdButton1.EnabledColorFrom = System.Drawing.Color.Gray;
			this.ipdButton1.EnabledColorTo = System.Drawing.Color.White;
			this.ipdButton1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ipdButton1.ForeColorButton = System.Drawing.Color.Black;
			this.ipdButton1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.ipdButton1.IndexImageChecked = -1;
			this.ipdButton1.IndexImageDisable = -1;
			this.ipdButton1.IndexImageEnable = -1;
			this.ipdButton1.IndexImageMouseHover = -1;
			this.ipdButton1.LinkSurroundToAutoCheck = false;
			this.ipdButton1.Location = new System.Drawing.Point(26, 45);
			this.ipdButton1.MyImageList = null;
			this.ipdButton1.Name = "ipdButton1";
			this.ipdButton1.NextControlToFocus = null;
			this.ipdButton1.PreviousControlToFocus = null;
			this.ipdButton1.RadiusButton = 2F;
			this.ipdButton1.ResizeSurroundedButton = 4;
			this.ipdButton1.ShowFocus = true;
			this.ipdButton1.Size = new System.Drawing.Size(87, 20);
			this.ipdButton1.SpaceSeparator = false;
			this.ipdButton1.Surround = false;
			this.ipdButton1.SurroundAllow = false;
			this.ipdButton1.SurroundColor = System.Drawing.Color.Empty;
			this.ipdButton1.SurroundType = LorviDor.IpdButton.enumSurroundType.Total;
			this.ipdButton1.TabIndex = 0;
			this.ipdButton1.TabStop = false;
			this.ipdButton1.Text = "Yes";
			this.ipdButton1.TextAjust = LorviDor.IpdButton.enumTextAjust.With;
			this.ipdButton1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.ipdButton1.TextButton = "Yes";
			this.ipdButton1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.ipdButton1.Click += new System.EventHandler(this.ipdButton1_Click);
			// 
			// ipdButton2
			// 
			this.ipdButton2.AutoCheck = false;
			this.ipdButton2.AutoPaintButton = true;
			this.ipdButton2.BackColor = System.Drawing.Color.Transparent;
			this.ipdButton2.ButtonColorFrom = System.Drawing.Color.White;
			this.ipdButton2.ButtonColorTo = System.Drawing.Color.Gray;
			this.ipdButton2.Checked = false;
			this.ipdButton2.CheckedState = LorviDor.IpdButton.enumCheckState.Normal;
			this.ipdButton2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ipdButton2.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
			this.ipdButton2.EnabledColorFrom = System.Drawing.Color.Gray;
			this.ipdButton2.EnabledColorTo = System.Drawing.Color.White;
			this.ipdButton2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ipdButton2.ForeColorButton = System.Drawing.Color.Black;
			this.ipdButton2.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.ipdButton2.IndexImageChecked = -1;
			this.ipdButton2.IndexImageDisable = -1;
			this.ipdButton2.IndexImageEnable = -1;
			this.ipdButton2.IndexImageMouseHover = -1;
			this.ipdButton2.LinkSurroundToAutoCheck = false;
			this.ipdButton2.Location = new System.Drawing.Point(146, 45);
			this.ipdButton2.MyImageList = null;
			this.ipdButton2.Name = "ipdButton2";
			this.ipdButton2.NextControlToFocus = null;
			this.ipdButton2.PreviousControlToFocus = null;
			this.ipdButton2.RadiusButton = 2F;
			this.ipdButton2.ResizeSurroundedButton = 4;
			this.ipdButton2.ShowFocus = true;
			this.ipdButton2.Size = new System.Drawing.Size(84, 20);
			this.ipdButton2.SpaceSeparator = false;
			this.ipdButton2.Surround = false;
			this.ipdButton2.SurroundAllow = false;
			this.ipdButton2.SurroundColor = System.Drawing.Color.Empty;
			this.ipdButton2.SurroundType = LorviDor.IpdButton.enumSurroundType.Total;
			this.ipdButton2.TabIndex = 0;
			this.ipdButton2.TabStop = false;
			this.ipdButton2.Text = "No";
			this.ipdButton2.TextAjust = LorviDor.IpdButton.enumTextAjust.With;
			this.ipdButton2.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.ipdButton2.TextButton = "No";
			this.ipdButton2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.ipdButton2.Click += new System.EventHandler(this.ipdButton2_Click);
			// 
			// FormCloseTL
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(268, 97);
			this.Name = "FormCloseTL";
			this.Text = "FormCloseTL";
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
