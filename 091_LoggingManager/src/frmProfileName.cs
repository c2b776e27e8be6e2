/*
 * A dialog asks for a profile name and keeps OK disabled until the trimmed text is non-empty. When
 * it closes with any result other than Cancel, and the session is not closing, it counts
 * CSVProfile rows whose trimmed, lowercased name matches and whose ApplyTo is 1. If any match, it
 * shows an error and keeps the dialog open. While the text box has focus, shortcuts on the matrix
 * found from the parent control are off. They come back on when the box loses focus, or when the
 * dialog actually closes while the box still has focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MetadataII;
using LorviDor;
using CIpRemoteDb;
using ErrorManager;
using RenlaNix;
using TorvoLinReturnCode;
using JallaDex;
using TorvoLinReturnCode.General;
using static RenlaNix.StaticMatrixFunction;
using CLog = Log.CLog;

namespace LoggingManager
{
	/// <summary>
	/// Summary description for frmProfileName.
	/// </summary>
	public class frmProfileName : LorviDor.IpdForm
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbName;
		private LorviDor.IpdButton bOk;
		private LorviDor.IpdButton bCancel;
		/// <summary>
		/// Starting point for Function.FindIMatrix in the focus and closing handlers.
		/// </summary>
		private System.Windows.Forms.Control m_Parent;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region property
		/// <summary>
		/// Applies the same trim and lowercase as the duplicate check, so "  Daily " is returned
		/// and checked as "daily".
		/// </summary>
		public string ProfileName
		{
			get
			{
				return tbName.Text.Trim().ToLower();
			}
		}
		#endregion
		/// <summary>
		/// Category passed to every log call in this form.
		/// </summary>
		private int m_LogType = 29;

		#region Constructor
		/// <summary>
		/// Exceptions are logged and not rethrown, so a failure here still returns a form, possibly
		/// with its language or colors unset.
		/// </summary>
		public frmProfileName(Control _Parent)
		{
			try
			{

				m_Parent = _Parent;

				InitializeComponent();

				//Initialize the language of the form
				InitLanguage();

				//Initialize the color of the form
				this.ChangeColor();

			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

		}
		#endregion
		#region Custom Public And Init function
		private void InitLanguage()
		{
			ChangeLanguage();
		}

		public void ChangeLanguage()
		{
			try
			{
				this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_ENTERPROFILENAME");
				this.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_PROFILENAME");
				this.bOk.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
				this.bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
			}
			catch (System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void ChangeColor()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
				// The text box starts empty, so OK starts disabled; tbName_TextChanged enables it
				// once there is text.
				this.bOk.Enabled = false;
			}
			catch (System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.bOk = new LorviDor.IpdButton();
            this.bCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.bCancel);
            this.pnlControls.Controls.Add(this.bOk);
            this.pnlControls.Controls.Add(this.tbName);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(289, 113);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(219, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enter the profile name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(10, 29);
            this.tbName.MaxLength = 24;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(216, 20);
            this.tbName.TabIndex = 1;
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            this.tbName.Leave += new System.EventHandler(this.tbName_Leave);
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // bOk
            // 
            this.bOk.AutoCheck = false;
            this.bOk.AutoPaintButton = true;
            this.bOk.BackColor = System.Drawing.Color.Transparent;
            this.bOk.ButtonColorFrom = System.Drawing.Color.White;
            this.bOk.ButtonColorTo = System.Drawing.Color.Gray;
            this.bOk.Checked = false;
            this.bOk.CheckedState = LorviDor.IpdButton.enumCheckState.Checked;
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bOk.ForeColorButton = System.Drawing.Color.Black;
            this.bOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.bOk.IndexImageChecked = -1;
            this.bOk.IndexImageDisable = -1;
            this.bOk.IndexImageEnable = -1;
            this.bOk.IndexImageMouseHover = -1;
            this.bOk.LinkSurroundToAutoCheck = false;
            this.bOk.Location = new System.Drawing.Point(156, 64);
            this.bOk.MyImageList = null;
            this.bOk.Name = "bOk";
            this.bOk.RadiusButton = 2F;
            this.bOk.ResizeSurroundedButton = 4;
            this.bOk.ShowFocus = true;
            this.bOk.Size = new System.Drawing.Size(60, 20);
            this.bOk.SpaceSeparator = false;
            this.bOk.Surround = false;
            this.bOk.SurroundAllow = false;
            this.bOk.SurroundColor = System.Drawing.Color.Empty;
            this.bOk.SurroundType = LorviDor.IpdButton.enumSurroundType.Rounded;
            this.bOk.TabIndex = 2;
            this.bOk.Text = "Ok";
            this.bOk.TextAjust = LorviDor.IpdButton.enumTextAjust.AutoShrink;
            this.bOk.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.bOk.TextButton = "Ok";
            this.bOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.None;
            // 
            // bCancel
            // 
            this.bCancel.AutoCheck = false;
            this.bCancel.AutoPaintButton = true;
            this.bCancel.BackColor = System.Drawing.Color.Transparent;
            this.bCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.bCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.bCancel.Checked = false;
            this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Checked;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bCancel.ForeColorButton = System.Drawing.Color.Black;
            this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.bCancel.IndexImageChecked = -1;
            this.bCancel.IndexImageDisable = -1;
            this.bCancel.IndexImageEnable = -1;
            this.bCancel.IndexImageMouseHover = -1;
            this.bCancel.LinkSurroundToAutoCheck = false;
            this.bCancel.Location = new System.Drawing.Point(222, 64);
            this.bCancel.MyImageList = null;
            this.bCancel.Name = "bCancel";
            this.bCancel.RadiusButton = 2F;
            this.bCancel.ResizeSurroundedButton = 4;
            this.bCancel.ShowFocus = true;
            this.bCancel.Size = new System.Drawing.Size(60, 20);
            this.bCancel.SpaceSeparator = false;
            this.bCancel.Surround = false;
            this.bCancel.SurroundAllow = false;
            this.bCancel.SurroundColor = System.Drawing.Color.Empty;
            this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rounded;
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.AutoShrink;
            this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.bCancel.TextButton = "Cancel";
            this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.None;
            // 
            // frmProfileName
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(294, 136);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProfileName";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProfileName";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProfileName_FormClosing);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region Evenements
		private void tbName_Enter(object sender, System.EventArgs e)
		{
			try
			{
				// Selecting all lets typing replace any existing text instead of appending to it.
				tbName.SelectAll();
				// Shortcuts stay off while the field has focus so typed keys reach it.
				// tbName_Leave, or the closing handler when the dialog closes while the field
				// has focus, turns them back on.
				Function.FindIMatrix(m_Parent).DeactivateShortcut();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		private void tbName_Leave(object sender, System.EventArgs e)
		{
			try
			{
				Function.FindIMatrix(m_Parent).ActivateShortcut();

			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void tbName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Whitespace-only text counts as empty, so "   " keeps OK disabled.
				if (tbName.Text.Trim().ToLower().Length == 0)
				{
					bOk.Enabled = false;
				}
				else
				{
					bOk.Enabled = true;
				}

			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void frmProfileName_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				//If the message box closing is no because of the Ok button, we check the name of profile name that the user choose
				if (DialogResult != DialogResult.Cancel && (!IsSessionClosing))
				{
					//This variable will be used to get access to the data base
					CIpRemoteDb.CIpRemoteDb MyDataBase = null;

					try
					{
						//Create the remote database to get access to the database
						MyDataBase = new CIpRemoteDb.CIpRemoteDb("frmProfileName_FormClosing", m_LogType);

						// Matches the query's RTRIM(LOWER(Name)) comparison; stored names are only
						// right-trimmed, so a stored leading space never matches.
						string myName = this.tbName.Text.Trim().ToLower(); ;
						if (myName.Length > 0)
						{
							int nCount = -1;
							object oScalar = null;
							byte bApplyTo = 1;
							string sSql = "SELECT Count(ID) FROM CSVProfile WHERE RTRIM(LOWER(Name))=@1 AND ApplyTo=@2";
							// Scalar fills oScalar by reference. For any return code other than
							// OK, the error is only logged and the close goes ahead unchecked.
							if (MyDataBase.Scalar(ref oScalar, sSql, myName, bApplyTo) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
							{
								if (null != oScalar)
								{
									try
									{
										// If the cast throws, nCount stays -1; that is non-zero,
										// so it is treated as a match and blocks the close.
										nCount = (int)oScalar;
									}
									catch { }
									if (nCount != 0)
									{
										CErrorManager.ErrorManager.AddError(this, "LOGGING_ERROR_PROFILEEXISTS", myName);
										// Cancelling the close keeps the dialog open so the user
										// can change the name.
										e.Cancel = true;
									}
								}
							}
							else
							{
								CLog.Log.AddError(m_LogType, "Failed to check if the csvProfile already exists");
							}
						}
					}
					catch (Exception ex)
					{
						CLog.Log.AddException(m_LogType, ex);
					}
					finally
					{
						//Destroy the remote database variable
						try
						{
							// Runs on every path, including when Scalar throws, so the database
							// object is released before the handler continues.
							if (MyDataBase != null)
							{
								MyDataBase.Destroy();
								MyDataBase = null;
							}
						}
						catch (Exception ex)
						{
							CLog.Log.AddException(m_LogType, ex);
						}
					}
				}

				// Closing with Enter or Escape from the text box does not raise Leave.
				if (!e.Cancel && tbName.Focused)
				{
					// Runs only when the close is not cancelled, so a rejected name leaves
					// shortcuts off while focus stays in the box.
					Function.FindIMatrix(m_Parent).ActivateShortcut();
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion


    }
}
