/*
 * A modal dialog that collects the old password, a new password and its confirmation, then asks
 * the supplied CUser to change the password through the given CIpRemoteDb connection. The
 * constructor stores the user and connection, builds the controls, and then applies localized text
 * and colors. On Ok, the new password and its confirmation must match and must not be empty before
 * ChangePassword is called. Success sets DialogResult.OK and closes the dialog; any failure
 * reports an error and clears all three boxes. Handlers with bodies catch exceptions and log them
 * under m_LogType instead of letting them escape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CIpRemoteDb;

namespace UserManager
{
	/// <summary>
	/// Description résumée de frmChangePassword.
	/// </summary>
	public class frmChangePassword : LorviDor.IpdForm
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private LorviDor.IpdButton bCancel;
		private System.Windows.Forms.Label lOldPass;
		private System.Windows.Forms.Label lNewPassword;
		private System.Windows.Forms.TextBox tbOldPass;
		private System.Windows.Forms.TextBox tbNewPass;
		private System.Windows.Forms.TextBox tbNewPassConf;
		private System.Windows.Forms.Label lNewPassConf;
		private CUser m_CurrentUser;
		private LorviDor.IpdButton bOk;
		private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
		/// <summary>
		/// Returns the raw box text, so it reads empty after a failed Ok, because bOk_Click clears
		/// the boxes.
		/// </summary>
		public string OldPass{get{return this.tbOldPass.Text;}}
		public string NewPassword{get{return this.tbNewPass.Text;}}

		/// <summary>
		/// Log category passed to every AddException call in this form.
		/// </summary>
		private int m_LogType = 32;

		public frmChangePassword(CUser _CurrentUser, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			// InitializeComponent must run before ChangeLanguage and ChangeColors, since both work
			// on the created controls; if it throws, the rest of the block is skipped and the
			// error is only logged.
			try
			{
				this.m_CurrentUser=_CurrentUser;
				this.m_IpRemoteDb=_IpRemoteDb;

				//
				// Requis pour la prise en charge du Concepteur Windows Form
				//
				InitializeComponent();

				//CHANGE LANGUAGE RESOURCE TEXT
				ChangeLanguage();

				//CHANGE SYSTEM COLORS
				ChangeColors();
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// LANGUAGE MANAGER
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{
				this.lOldPass.Text=JallaDex.JallaDex.RsxMgr.GetString("USERMANAGER_OLDPW");
				this.lNewPassword.Text=JallaDex.JallaDex.RsxMgr.GetString("USERMANAGER_NEWPW");
				this.lNewPassConf.Text=JallaDex.JallaDex.RsxMgr.GetString("USERMANAGER_CONFPW");
				this.bCancel.Text=JallaDex.JallaDex.RsxMgr.GetString("USERMANAGER_BTNCANCEL");
				this.bOk.Text=JallaDex.JallaDex.RsxMgr.GetString("USERMANAGER_BTNOK");

				//FORM
				this.Text=JallaDex.JallaDex.RsxMgr.GetString("USERMANAGER_NOMFORM");

				this.Invalidate();
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// SYSTEM COLORS MANAGER
		/// </summary>
		public void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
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

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.lOldPass = new System.Windows.Forms.Label();
			this.lNewPassword = new System.Windows.Forms.Label();
			this.tbOldPass = new System.Windows.Forms.TextBox();
			this.tbNewPass = new System.Windows.Forms.TextBox();
			this.bCancel = new LorviDor.IpdButton();
			this.tbNewPassConf = new System.Windows.Forms.TextBox();
			this.lNewPassConf = new System.Windows.Forms.Label();
			this.bOk = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.bOk);
			this.pnlControls.Controls.Add(this.tbNewPassConf);
			this.pnlControls.Controls.Add(this.tbNewPass);
			this.pnlControls.Controls.Add(this.tbOldPass);
			this.pnlControls.Controls.Add(this.lNewPassConf);
			this.pnlControls.Controls.Add(this.bCancel);
			this.pnlControls.Controls.Add(this.lNewPassword);
			this.pnlControls.Controls.Add(this.lOldPass);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(379, 144);
			// 
			// lOldPass
			// 
			this.lOldPass.Location = new System.Drawing.Point(12, 16);
			this.lOldPass.Name = "lOldPass";
			this.lOldPass.Size = new System.Drawing.Size(120, 23);
			this.lOldPass.TabIndex = 0;
			this.lOldPass.Text = "Old Password :";
			this.lOldPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lNewPassword
			// 
			this.lNewPassword.Location = new System.Drawing.Point(12, 48);
			this.lNewPassword.Name = "lNewPassword";
			this.lNewPassword.Size = new System.Drawing.Size(120, 23);
			this.lNewPassword.TabIndex = 1;
			this.lNewPassword.Text = "New Password :";
			this.lNewPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbOldPass
			// 
			this.tbOldPass.Location = new System.Drawing.Point(149, 16);
			this.tbOldPass.Name = "tbOldPass";
			this.tbOldPass.PasswordChar = PetiteBouboule.Value;
			this.tbOldPass.Size = new System.Drawing.Size(159, 20);
			this.tbOldPass.TabIndex = 1;
			this.tbOldPass.Enter += new System.EventHandler(this.tbOldPass_Enter);
			// 
			// tbNewPass
			// 
			this.tbNewPass.Location = new System.Drawing.Point(149, 48);
			this.tbNewPass.Name = "tbNewPass";
			this.tbNewPass.PasswordChar = PetiteBouboule.Value;
			this.tbNewPass.Size = new System.Drawing.Size(159, 20);
			this.tbNewPass.TabIndex = 2;
			this.tbNewPass.Enter += new System.EventHandler(this.tbNewPass_Enter);
			// 
			// bCancel
			// 
			this.bCancel.AutoCheck = false;
			this.bCancel.AutoPaintButton = true;
			this.bCancel.BackColor = System.Drawing.Color.Transparent;
			this.bCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.bCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.bCancel.Checked = false;
			this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_STATE_UNCHECK;
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bCancel.ForeColorButton = System.Drawing.Color.Black;
			this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.IMAGE_ALIGN_MIDDLE_CENTER;
			this.bCancel.IndexImageChecked = -1;
			this.bCancel.IndexImageDisable = -1;
			this.bCancel.IndexImageEnable = -1;
			this.bCancel.IndexImageMouseHover = -1;
			this.bCancel.LinkSurroundToAutoCheck = false;
			this.bCancel.Location = new System.Drawing.Point(313, 115);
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
			this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.SURROUND_DASHED_LINE;
			this.bCancel.TabIndex = 5;
			this.bCancel.Text = "Cancel";
			this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.TEXT_AJUST_BUTTON_HEIGHT;
			this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.TEXT_ALIGN_MIDDLE_CENTER;
			this.bCancel.TextButton = "Cancel";
			this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TEXT_IMAGE_RELATION_FULL_BUTTON;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// tbNewPassConf
			// 
			this.tbNewPassConf.Location = new System.Drawing.Point(149, 80);
			this.tbNewPassConf.Name = "tbNewPassConf";
			this.tbNewPassConf.PasswordChar = PetiteBouboule.Value;
			this.tbNewPassConf.Size = new System.Drawing.Size(158, 20);
			this.tbNewPassConf.TabIndex = 3;
			this.tbNewPassConf.Enter += new System.EventHandler(this.tbNewPassConf_Enter);
			// 
			// lNewPassConf
			// 
			this.lNewPassConf.Location = new System.Drawing.Point(12, 80);
			this.lNewPassConf.Name = "lNewPassConf";
			this.lNewPassConf.Size = new System.Drawing.Size(128, 23);
			this.lNewPassConf.TabIndex = 6;
			this.lNewPassConf.Text = "Confirmation Password :";
			this.lNewPassConf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bOk
			// 
			this.bOk.AutoCheck = false;
			this.bOk.AutoPaintButton = true;
			this.bOk.BackColor = System.Drawing.Color.Transparent;
			this.bOk.ButtonColorFrom = System.Drawing.Color.White;
			this.bOk.ButtonColorTo = System.Drawing.Color.Gray;
			this.bOk.Checked = false;
			this.bOk.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_STATE_UNCHECK;
			this.bOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.bOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bOk.ForeColorButton = System.Drawing.Color.Black;
			this.bOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.IMAGE_ALIGN_MIDDLE_CENTER;
			this.bOk.IndexImageChecked = -1;
			this.bOk.IndexImageDisable = -1;
			this.bOk.IndexImageEnable = -1;
			this.bOk.IndexImageMouseHover = -1;
			this.bOk.LinkSurroundToAutoCheck = false;
			this.bOk.Location = new System.Drawing.Point(247, 115);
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
			this.bOk.SurroundType = LorviDor.IpdButton.enumSurroundType.SURROUND_DASHED_LINE;
			this.bOk.TabIndex = 4;
			this.bOk.Text = "Ok";
			this.bOk.TextAjust = LorviDor.IpdButton.enumTextAjust.TEXT_AJUST_BUTTON_HEIGHT;
			this.bOk.TextAlign = LorviDor.IpdButton.enumTextAlign.TEXT_ALIGN_MIDDLE_CENTER;
			this.bOk.TextButton = "Ok";
			this.bOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TEXT_IMAGE_RELATION_FULL_BUTTON;
			this.bOk.Click += new System.EventHandler(this.bOk_Click);
			// 
			// frmChangePassword
			// 
			this.AcceptButton = this.bOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(384, 167);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmChangePassword";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Change Password";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmChangePassword_Load);
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Left empty because bCancel.DialogResult is Cancel, which closes the modal form without
		/// code here.
		/// </summary>
		private void bCancel_Click(object sender, System.EventArgs e)
		{
		}

		private void frmChangePassword_Load(object sender, System.EventArgs e)
		{
			try
			{
				//Text
				tbOldPass.Text="";
				tbNewPass.Text="";
				tbNewPassConf.Text="";

				//POSITION
				byte cpt=(byte)(Screen.PrimaryScreen.WorkingArea.Width/1280);
				// cpt is the working width divided by 1280, truncated: widths 1024 and 2560 give 0
				// and 2 (even), so the form is placed manually; 1920 gives 1 (odd), so it keeps
				// CenterScreen.
				if((cpt%2)==0)
				{
					this.StartPosition=FormStartPosition.Manual;
					this.Location=new System.Drawing.Point(640-(this.Width/2),Screen.PrimaryScreen.WorkingArea.Height/2-(this.Height/2));
				}

			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void tbNewPassConf_Enter(object sender, System.EventArgs e)
		{
			try
			{
				//TEXT ALL SELECT
				tbNewPassConf.SelectAll();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void tbNewPass_Enter(object sender, System.EventArgs e)
		{
			try
			{
				//TEXT ALL SELECT
				tbNewPass.SelectAll();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void tbOldPass_Enter(object sender, System.EventArgs e)
		{
			try
			{
				//TEXT ALL SELECT
				tbOldPass.SelectAll();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Checks run in this order: a match, then a non-empty value, then the remote call.
				// Two empty boxes therefore produce NEWPASSWORDEMPTY. The old password is checked
				// only by ChangePassword, and a false result is reported as an incorrect old
				// password.
				if(this.tbNewPass.Text==this.tbNewPassConf.Text)
				{
					if(tbNewPass.Text!="")
					{
						if(m_CurrentUser.ChangePassword(tbOldPass.Text,tbNewPass.Text,m_IpRemoteDb))
						{
							// bOk.DialogResult is None, so the result must be set here before
							// closing.
							this.DialogResult=DialogResult.OK;
							this.Close();
							return;
						}
						else
							ErrorManager.CErrorManager.ErrorManager.AddError(this, "GENERAL_ERROR_OLDPASSWORDINCORRECT");
					}
					else
						ErrorManager.CErrorManager.ErrorManager.AddError(this, "GENERAL_ERROR_NEWPASSWORDEMPTY");
				}
				else
				{
					ErrorManager.CErrorManager.ErrorManager.AddError(this, "GENERAL_ERROR_NEWPASSWORDINVALID");
				}

				// Reached only after an error was reported, so the user must retype all three
				// values.
				tbOldPass.Text="";
				tbNewPass.Text="";
				tbNewPassConf.Text="";
			}
			catch(Exception ex)
			{
				// If ChangePassword throws, the exception is only logged: no error message is
				// shown and the boxes keep their text.
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
	}
}
