/*
 * Dialog that either creates a keyword or renames an existing one through the shared
 * keyword-operations object. The parameterless constructor builds the create form. The string
 * constructor chains to it, switches to rename mode, prefills the old value and hides the type
 * choice. Clicking OK runs the chosen operation and leaves its return code, the keyword ID and,
 * for a rename, the new value in public fields for the caller to read afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using JallaDex;
using TorvoLinReturnCode;
using RenlaNix;
using IpdDataObject;
using LorviDor;
using UserManager;
using PlayerControler;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using ScreenManager;
using ErrorManager;
using CLog = Log.CLog;

namespace KeywordOperations
{
	/// <summary>
	/// Summary description for frmKeyword.
	/// </summary>
	public class frmKeyword : IpdForm
	{
		#region Declarations

		/// <summary>
		/// Set by whichever constructor is used; btnOK_Click branches on it.
		/// </summary>
		private enum ACTION { CREATE_KEYWORD = 0, RENAME_KEYWORD = 1 }

		CKeywordOperations kwop;
		string OldValue;
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rcfct;
		ACTION action;
		public int KeywordID;

		/// <summary>
		/// Category number passed with each exception this form logs.
		/// </summary>
		private int m_LogType = 24;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private IpdButton btnCancel;
		/// <summary>
		/// Holds the trimmed new name after a successful rename. It is cleared when a rename fails
		/// and never set when creating.
		/// </summary>
		public string RenamedKeywordValue = "";
		private IpdButton btnOK;
		private System.Windows.Forms.Label lblName;
		public System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;

		public frmKeyword()
		{
			//
			// Required for Windows Form Designer support
			//

			action = ACTION.CREATE_KEYWORD;
			kwop = CKeywordOperations.GetKeywordOperationsObject();

			InitializeComponent();
			ChangeLanguage();
			ChangeColors();

			// Runs last so its settings override the designer defaults: the OK button starts
			// disabled in InitializeComponent and is enabled here.
			InitControls();
		}

		/// <summary>
		/// Runs the full create-mode setup first through this(), then overrides the mode. The radio
		/// buttons are hidden because a rename passes no keyword type.
		/// </summary>
		public frmKeyword (string _OldValue) : this()
		{
			action = ACTION.RENAME_KEYWORD;
			OldValue = _OldValue;

			txtValue.Text = OldValue;
			radioButton1.Visible = false;
			radioButton2.Visible = false;
		}

		private void InitControls()
		{
			try
			{
				txtValue.MaxLength = CKeywordOperations.KEYWORD_VALUE_MAX_LENGTH;
				radioButton2.Checked = true;
				radioButton1.Checked = false;
				btnOK.Enabled = true;
			}
			catch (Exception exc)
			{
				CLog.Log.AddException(m_LogType, exc);
			}
		}

		public void ChangeLanguage()
		{
			try
			{
				// The same caption key is used in both modes.
				Text = JallaDex.JallaDex.RsxMgr.GetString("KWRENAME_CAPTION");
				btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
				lblName.Text = JallaDex.JallaDex.RsxMgr.GetString("KWINSERT_KEYWORD");
				radioButton1.Text = JallaDex.JallaDex.RsxMgr.GetString("KWINSERT_PARTICIPANT");
				radioButton2.Text = JallaDex.JallaDex.RsxMgr.GetString("KWINSERT_OTHERS");
			}
			catch( Exception Exc )
			{
				CLog.Log.AddException(m_LogType, Exc );
			}
		}

		public void ChangeColors()
		{
			try 
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this as System.Windows.Forms.Form);
			}
			catch (Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
		}		

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (action == ACTION.CREATE_KEYWORD)
			{
				// The text goes to AddKeyword untrimmed, with the type chosen on the form. KeywordID
				// is whatever AddKeyword puts in its out parameter.
				int existingKeywordID;
				rcfct = kwop.AddKeyword(txtValue.Text, GetKWType(), out KeywordID, out existingKeywordID);
			}
			else if (action == ACTION.RENAME_KEYWORD)
			{
				// Unlike creation, the rename trims the text before sending it.
				RenamedKeywordValue = txtValue.Text.Trim();
				rcfct = kwop.RenameKeyword(OldValue, RenamedKeywordValue, out KeywordID);

				// Any code other than OK clears the new value, so callers can test
				// RenamedKeywordValue for emptiness.
				if (rcfct != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					RenamedKeywordValue = "";
				}
			}
		}

		/// <summary>
		/// Returns 1 when the first radio button is checked and 0 otherwise. Because InitControls
		/// checks the second button, the default is 0.
		/// </summary>
		private byte GetKWType()
		{
			if (radioButton1.Checked)
				return 1;
			else
				return 0;
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new LorviDor.IpdButton();
			this.btnOK = new LorviDor.IpdButton();
			this.lblName = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.radioButton2);
			this.pnlControls.Controls.Add(this.radioButton1);
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnOK);
			this.pnlControls.Controls.Add(this.lblName);
			this.pnlControls.Controls.Add(this.txtValue);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(466, 110);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.ALWAYSWHILEACTION;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(399, 81);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RadiusButton = ((System.Single)(2));
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(60, 20);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKEFONCTIONAL;
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.NONE;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// btnOK
			// 
			this.btnOK.AutoCheck = false;
			this.btnOK.AutoPaintButton = true;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
			this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnOK.Checked = false;
			this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.ALWAYSWHILEACTION;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOK.ForeColorButton = System.Drawing.Color.Black;
			this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnOK.IndexImageChecked = -1;
			this.btnOK.IndexImageDisable = -1;
			this.btnOK.IndexImageEnable = -1;
			this.btnOK.IndexImageMouseHover = -1;
			this.btnOK.LinkSurroundToAutoCheck = false;
			this.btnOK.Location = new System.Drawing.Point(333, 81);
			this.btnOK.MyImageList = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.RadiusButton = ((System.Single)(2));
			this.btnOK.ResizeSurroundedButton = 4;
			this.btnOK.ShowFocus = true;
			this.btnOK.Size = new System.Drawing.Size(60, 20);
			this.btnOK.SpaceSeparator = false;
			this.btnOK.Surround = false;
			this.btnOK.SurroundAllow = false;
			this.btnOK.SurroundColor = System.Drawing.Color.Empty;
			this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKEFONCTIONAL;
			this.btnOK.TabIndex = 16;
			this.btnOK.Text = "OK";
			this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.NONE;
			this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnOK.TextButton = "OK";
			this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(11, 18);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(51, 13);
			this.lblName.TabIndex = 15;
			this.lblName.Text = "Keyword:";
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(88, 16);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(372, 20);
			this.txtValue.TabIndex = 12;
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(88, 48);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(75, 17);
			this.radioButton1.TabIndex = 18;
			this.radioButton1.Text = "Participant";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Checked = true;
			this.radioButton2.Location = new System.Drawing.Point(246, 48);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(56, 17);
			this.radioButton2.TabIndex = 19;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "Others";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// frmKeyword
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 133);
			this.Name = "frmKeyword";
			this.Text = "Insert a new keyword";
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);
			this.TopMost = true;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
		}

		#endregion
	}
}
