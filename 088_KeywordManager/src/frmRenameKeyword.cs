/*
 * A small dialog that edits the text of one Keyword. The constructor copies the keyword's current
 * value into the box and sets its length limit from a database parameter. Key presses toggle the
 * Save button and Enter triggers it. Save writes the box text back into the keyword's Value and
 * closes, while Cancel closes without writing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CLog = Log.CLog;
using JallaDex;
using IpdDataObject;	
using LorviDor.IpdTextBox;
using CIpDbParamManager;
using static RenlaNix.TorvoLinSystemColors;

namespace KeywordManager
{
	/// <summary>
	/// Renommage d'un mot-clé.
	/// </summary>
	public class frmRenameKeyword : LorviDor.IpdForm
	{
		private System.ComponentModel.IContainer components;
		private LorviDor.IpdTextBox.IpdTextBox txtValue;
		private LorviDor.IpdButton btnCancel;
		private System.Windows.Forms.Label lblValue;
		private LorviDor.IpdButton btnSave;

		#region Member variable

		private int				m_LogType = 23;
		/// <summary>
		/// Replaced by the constructor's argument; the Keyword property returns whatever instance
		/// is held here.
		/// </summary>
		private Keyword			m_Keyword = new Keyword();

		#endregion

		#region Propriétés

		public Keyword Keyword
		{
			get{return m_Keyword;}
		}
		#endregion

		#region constructeur / destructeur

		/// <summary>
		/// Constructeur classique
		/// </summary>
		public frmRenameKeyword(Keyword _Keyword)
		{
			// Called outside the try, so a failure building the controls reaches the caller
			// instead of being logged.
			InitializeComponent();

			try
			{
				m_Keyword = _Keyword;
				txtValue.Text = m_Keyword.Value.Value;
				txtValue.Focus();

				// Keyword length limit: 64 characters when the Keyword64 parameter is set,
				// otherwise 12.
				if(CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.Keyword64)
				{
					txtValue.MaxLength = 64;
				}
				else
				{
					txtValue.MaxLength = 12;
				}

				ChangeColors();
				ChangeLanguage();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}	

		#endregion

		public void ChangeLanguage()
		{
			try
			{
				btnCancel.TextButton	= JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				lblValue.Text			= JallaDex.JallaDex.RsxMgr.GetString("KWRENAME_VALUE");
				btnSave.Text			= JallaDex.JallaDex.RsxMgr.GetString("SAVE");
				Text					= JallaDex.JallaDex.RsxMgr.GetString("KWRENAME_CAPTION");
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void ChangeColors()
		{
			try
			{
				TorvoLinSystemColor.InitializeColor(this);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void txtValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				// Enter saves only if Save is currently enabled; any other key re-evaluates it
				// from the trimmed text, so blank or whitespace-only text disables it.
				if(e.KeyChar == '\r')
				{
					if(btnSave.Enabled)
						btnSave.PerformClick();
				}
				else if(txtValue.Text.Trim()!="")
				{
					btnSave.Enabled = true;
				}
				else
				{
					btnSave.Enabled = false;
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				base.Close();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Stores the text untrimmed; the caller reads it through the Keyword property
				// after the dialog closes.
				m_Keyword.Value.Value = txtValue.Text;
				base.Close();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region Code généré par le Concepteur Windows Form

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

		private void InitializeComponent()
		{
			this.components	= new System.ComponentModel.Container();
			this.txtValue	= new LorviDor.IpdTextBox.IpdTextBox(this.components);
			this.btnCancel	= new LorviDor.IpdButton();
			this.lblValue	= new System.Windows.Forms.Label();
			this.btnSave	= new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.lblValue);
			this.pnlControls.Controls.Add(this.btnSave);
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.txtValue);
			this.pnlControls.Location = new System.Drawing.Point(0, 20);
			this.pnlControls.Size = new System.Drawing.Size(286, 93);
			// 
			// txtValue
			// 
			this.txtValue.AutoPaint = true;
			this.txtValue.BackColor = System.Drawing.SystemColors.Window;
			this.txtValue.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtValue.Location = new System.Drawing.Point(69, 22);
			this.txtValue.MaxLength = 2147483647;
			this.txtValue.Multiline = false;
			this.txtValue.Name = "txtValue";
			this.txtValue.NextControlToFocus = null;
			this.txtValue.PasswordChar = '\0';
			this.txtValue.PreviousControlToFocus = null;
			this.txtValue.ReadOnly = false;
			this.txtValue.SelectionLength = 0;
			this.txtValue.Size = new System.Drawing.Size(195, 20);
			this.txtValue.TabIndex = 0;
			this.txtValue.TabStop = false;
			this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Etat;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(202, 61);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NextControlToFocus = null;
			this.btnCancel.PreviousControlToFocus = null;
			this.btnCancel.RadiusButton = 2F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(70, 20);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
			this.btnCancel.TabIndex = 0;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Shadow;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.None;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblValue
			// 
			this.lblValue.AutoSize = true;
			this.lblValue.Location = new System.Drawing.Point(24, 24);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(40, 13);
			this.lblValue.TabIndex = 1;
			this.lblValue.Text = "Value :";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnSave.AutoCheck = false;
			this.btnSave.AutoPaintButton = true;
			this.btnSave.BackColor = System.Drawing.Color.Transparent;
			this.btnSave.ButtonColorFrom = System.Drawing.Color.White;
			this.btnSave.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnSave.Checked = false;
			this.btnSave.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.DisplayMode = LorviDor.IpdButton.DisplayModes.Etat;
			this.btnSave.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnSave.EnabledColorTo = System.Drawing.Color.White;
			this.btnSave.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.ForeColorButton = System.Drawing.Color.Black;
			this.btnSave.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnSave.IndexImageChecked = -1;
			this.btnSave.IndexImageDisable = -1;
			this.btnSave.IndexImageEnable = -1;
			this.btnSave.IndexImageMouseHover = -1;
			this.btnSave.LinkSurroundToAutoCheck = false;
			this.btnSave.Location = new System.Drawing.Point(126, 61);
			this.btnSave.MyImageList = null;
			this.btnSave.Name = "btnSave";
			this.btnSave.NextControlToFocus = null;
			this.btnSave.PreviousControlToFocus = null;
			this.btnSave.RadiusButton = 2F;
			this.btnSave.ResizeSurroundedButton = 4;
			this.btnSave.ShowFocus = true;
			this.btnSave.Size = new System.Drawing.Size(70, 20);
			this.btnSave.SpaceSeparator = false;
			this.btnSave.Surround = false;
			this.btnSave.SurroundAllow = false;
			this.btnSave.SurroundColor = System.Drawing.Color.Empty;
			this.btnSave.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
			this.btnSave.TabIndex = 0;
			this.btnSave.TabStop = false;
			this.btnSave.Text = "Save";
			this.btnSave.TextAjust = LorviDor.IpdButton.enumTextAjust.Shadow;
			this.btnSave.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnSave.TextButton = "Save";
			this.btnSave.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.None;
			this.btnSave.NextControlToFocus = this.btnCancel;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// frmRenameKeyword
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CanBeMaximized = true;
			this.CanHideTitleBar = true;
			this.ClientSize = new System.Drawing.Size(286, 113);
			this.Name = "frmRenameKeyword";
			this.Text = "Rename Keyword";
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
