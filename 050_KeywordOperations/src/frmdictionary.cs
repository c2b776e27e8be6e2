/*
 * Dialog that creates or edits the name and description of a dictionary object handed in by the
 * caller. The mode is chosen at load time: a dictionary with a non-blank name puts the form into
 * edit mode and prefills it. Typing in either box re-evaluates whether OK is allowed. Clicking OK
 * only raises a flag, and the values are written back in the Closing handler, which can cancel the
 * close if writing fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RenlaNix;
using ErrorManager;
using ZensaRo = TORVOLINMessageBox.ZensaRo;

using LorviDor;
using IpdDataObject;

using CLog = Log.CLog;

namespace KeywordOperations
{
	/// <summary>
	/// Summary description for frmdictionary.
	/// </summary>
	public class frmDictionary : IpdForm
	{
		private int m_LogType = 24;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.TextBox txtDictName;
		private IpdButton btnOK;
		private IpdButton btnCancel;

		/// <summary>
		/// Edited in place: SaveControls writes straight into this object.
		/// </summary>
		private CDictionary m_Dictionary;
		public CDictionary Dictionary
		{
			get { return m_Dictionary; }
			set { m_Dictionary = value; }
		}

		/// <summary>
		/// True until InitControls finds an existing name. It decides which rule ValuesChanged
		/// applies.
		/// </summary>
		private bool m_Creation = true;
		public bool Creation
		{
			get { return m_Creation; }
			set { m_Creation = value; }
		}


		private bool m_OkClicked = false;
		public bool OkClicked
		{
			get {return m_OkClicked;}
			set {m_OkClicked = value;}
		}


		public frmDictionary(CDictionary _Dictionary)
		{
			try
			{
				InitializeComponent();
				Dictionary = _Dictionary;
				// Hooked here so that every close, whether by OK, Cancel or the window frame,
				// passes through the save check.
				this.Closing+=new System.ComponentModel.CancelEventHandler(frmDictionary_Closing);
				ChangeColors();
				ChangeLanguage();
			}
			catch (Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
		}

		public void ChangeLanguage()
		{
			try
			{
				lblName.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDMANAGER_NAME");
				lblDesc.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDMANAGER_DESCRIPTION");
				Text = JallaDex.JallaDex.RsxMgr.GetString("CREATEDICTIONARY");
				btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
				btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
			}
			catch (Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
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

		/// <summary>
		/// Only marks the click. The write happens in frmDictionary_Closing, so a failed write can
		/// keep the dialog open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				OkClicked = true;
			}
			catch (Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
		}

		private void frmDictionary_Load(object sender, System.EventArgs e)
		{
			try
			{
				InitControls();
			}
			catch (Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
		}

		private void frmDictionary_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (OkClicked)
				{
					// When the session itself is closing, nothing is written back even though OK
					// was clicked.
					if(!this.IsSessionClosing)
					{
						string Info;
						string SaveResult = SaveControls(out Info);
						if ( SaveResult != null )
						{
							CErrorManager.ErrorManager.AddError(this, SaveResult, Info);
							// Keeps the form open and clears the flag, so a later Cancel closes
							// without saving.
							e.Cancel=true;
							OkClicked = false;
						}
					}
				}
			}
			catch (Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
		}



		private void InitControls()
		{
			try
			{
				txtDictName.MaxLength = 24;
				txtDescription.MaxLength = 128;

				// The text assignments below fire the TextChanged handlers while Creation is still
				// true, which may enable OK. The unconditional disable at the end resets the
				// button, so it starts disabled in both modes.
				if(Dictionary != null && Dictionary.Name.Trim().Length > 0)
				{
					txtDictName.Text = Dictionary.Name;
					txtDescription.Text = Dictionary.Description;
					// Load runs after the constructor, so this title replaces the create title set
					// by ChangeLanguage.
					this.Text = JallaDex.JallaDex.RsxMgr.GetString("UPDATEDICTIONARY");
					Creation = false;
				}

				ActiveControl = txtDictName;

				btnOK.Enabled = false;
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}


		/// <summary>
		/// Returns null on success or the exception message on failure; _errInfo is always empty.
		/// The name is stored trimmed and the description as typed.
		/// </summary>
		private string SaveControls(out string _errInfo)
		{
			string errMsg = null;
			_errInfo = "";

			try
			{
				Dictionary.Name = txtDictName.Text.Trim();
				Dictionary.Description = txtDescription.Text;
			}
			catch(Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
				errMsg = Exc.Message;
			}

			return errMsg;
		}

		private void txtDictName_TextChanged(object sender, System.EventArgs e)
		{
			try 
			{
				btnOK.Enabled = ValuesChanged();
			}
			catch (Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
		}

		private void txtDescription_TextChanged(object sender, System.EventArgs e)
		{
			try 
			{
				btnOK.Enabled = ValuesChanged();
			}
			catch (Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
		}

		/// <summary>
		/// In creation mode any non-blank name is enough. In edit mode the trimmed name must be
		/// non-blank, and the trimmed name or description must differ from the stored one. For
		/// example, with stored description "Ball games", typing a trailing space still trims to
		/// "Ball games", so OK stays disabled.
		/// </summary>
		private bool ValuesChanged()
		{
			bool returnValue = false;
			try 
			{			
				if (Creation) 
				{
					if(txtDictName.Text.Trim().Length > 0)
						returnValue = true;
				}
				else
				{
					string DictName = txtDictName.Text.Trim();
					string DictDesc = txtDescription.Text.Trim();
					if(Dictionary != null && DictName.Length>0)
					{
						if( ( Dictionary.Name != DictName) || ( Dictionary.Description != DictDesc ) )
							returnValue = true;
					}
				}

			}
			catch (Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
			return returnValue;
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
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblDesc = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtDictName = new System.Windows.Forms.TextBox();
			this.btnOK = new LorviDor.IpdButton();
			this.btnCancel = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnOK);
			this.pnlControls.Controls.Add(this.lblDesc);
			this.pnlControls.Controls.Add(this.lblName);
			this.pnlControls.Controls.Add(this.txtDescription);
			this.pnlControls.Controls.Add(this.txtDictName);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(398, 209);
			// 
			// lblDesc
			// 
			this.lblDesc.AutoSize = true;
			this.lblDesc.Location = new System.Drawing.Point(12, 69);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(63, 13);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "Description:";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(12, 14);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(38, 13);
			this.lblName.TabIndex = 9;
			this.lblName.Text = "Name:";
			// 
			// txtDescription
			// 
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.Location = new System.Drawing.Point(12, 88);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(376, 59);
			this.txtDescription.TabIndex = 7;
			this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
			// 
			// txtDictName
			// 
			this.txtDictName.Location = new System.Drawing.Point(12, 33);
			this.txtDictName.Name = "txtDictName";
			this.txtDictName.Size = new System.Drawing.Size(378, 20);
			this.txtDictName.TabIndex = 6;
			this.txtDictName.TextChanged += new System.EventHandler(this.txtDictName_TextChanged);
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
			this.btnOK.Location = new System.Drawing.Point(264, 160);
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
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = "OK";
			this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.NONE;
			this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnOK.TextButton = "OK";
			this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
			this.btnCancel.Location = new System.Drawing.Point(330, 160);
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
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.NONE;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// frmDictionary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(403, 232);
			this.Name = "frmDictionary";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.frmDictionary_Load);
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;

		}
		#endregion
	}
}
