/*
 * Shows a modal picker listing the CSV profiles whose ApplyTo is 1, headed by a placeholder entry
 * with ID -1, and lets the user select one or delete one. The caller reads SelectedProfile after
 * the dialog closes with OK. On load, if no profile rows are added, the form closes itself at once
 * with OK and the placeholder stays selected. Each handler catches its own exceptions and logs
 * them under m_LogType. Each database action opens its own CIpRemoteDb and destroys it in a
 * finally block.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LorviDor;
using CLog = Log.CLog;

namespace LoggingManager
{
	//-----------------------------------------
	public class frmChooseProfile : IpdForm
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbProfile;
		private LorviDor.IpdButton bSelect;
		private LorviDor.IpdButton bCancel;
		private LorviDor.IpdButton bDelete;
		private System.ComponentModel.Container components;

		//-----------------------------------------
		public CSVProfileItem SelectedProfile
		{
			get
			{
				// Every item this form adds is a CSVProfileItem, and the placeholder at index 0
				// carries ID -1.
				return (CSVProfileItem)cbProfile.SelectedItem;
			}
		}
		//-----------------------------------------
		//-----------------------------------------
		//-----------------------------------------
		//-----------------------------------------
		//-----------------------------------------
		//-----------------------------------------
		//Methods of frmChooseProfile
		//-----------------------------------------

		private int m_LogType = 29;
		public frmChooseProfile()
		{		
			try
			{
				// Required by the designer
				InitializeComponent();

				// InitializeComponent must run first, because these calls write to the controls it
				// creates.
				InitLanguage();
				ChangeColors();
			}
			catch(Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
		}
		//-----------------------------------------
		//-----------------------------------------
		public void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch(Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
		}
		//-----------------------------------------
		private void InitLanguage()
		{
			ChangeLanguage();
		}
		//-----------------------------------------
		public void ChangeLanguage()
		{
			try
			{
				// Resource strings replace the English designer texts set in InitializeComponent.
				label1.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_CHOOSEPROFILE");
				bSelect.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_SELECT");
				bDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_DELETE");
				this.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_CSVPROFILE");
				bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
			}
			catch(Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
		}
		//-----------------------------------------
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

		
		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cbProfile = new System.Windows.Forms.ComboBox();
			this.bSelect = new LorviDor.IpdButton();
			this.bCancel = new LorviDor.IpdButton();
			this.bDelete = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.bDelete);
			this.pnlControls.Controls.Add(this.bCancel);
			this.pnlControls.Controls.Add(this.bSelect);
			this.pnlControls.Controls.Add(this.cbProfile);
			this.pnlControls.Controls.Add(this.label1);
			
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(289, 113);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 26);
			this.label1.TabIndex = 0;
			this.label1.Text = "Choose csv profile";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbProfile
			// 
			this.cbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProfile.Location = new System.Drawing.Point(15, 33);
			this.cbProfile.Name = "cbProfile";
			this.cbProfile.Size = new System.Drawing.Size(272, 21);
			this.cbProfile.TabIndex = 1;
			// 
			// bSelect
			// 
			this.bSelect.AutoCheck = false;
			this.bSelect.AutoPaintButton = true;
			this.bSelect.BackColor = System.Drawing.Color.Transparent;
			this.bSelect.ButtonColorFrom = System.Drawing.Color.White;
			this.bSelect.ButtonColorTo = System.Drawing.Color.Gray;
			this.bSelect.Checked = false;
			this.bSelect.CheckedState = LorviDor.IpdButton.enumCheckState.Checked;
			this.bSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bSelect.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bSelect.ForeColorButton = System.Drawing.Color.Black;
			this.bSelect.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
			this.bSelect.IndexImageChecked = -1;
			this.bSelect.IndexImageDisable = -1;
			this.bSelect.IndexImageEnable = -1;
			this.bSelect.IndexImageMouseHover = -1;
			this.bSelect.LinkSurroundToAutoCheck = false;
			this.bSelect.Location = new System.Drawing.Point(90, 64);
			this.bSelect.MyImageList = null;
			this.bSelect.Name = "bSelect";
			this.bSelect.RadiusButton = 2F;
			this.bSelect.ResizeSurroundedButton = 4;
			this.bSelect.ShowFocus = true;
			this.bSelect.Size = new System.Drawing.Size(60, 20);
			this.bSelect.SpaceSeparator = false;
			this.bSelect.Surround = false;
			this.bSelect.SurroundAllow = false;
			this.bSelect.SurroundColor = System.Drawing.Color.Empty;
			this.bSelect.SurroundType = LorviDor.IpdButton.enumSurroundType.Square;
			this.bSelect.TabIndex = 2;
			this.bSelect.Text = "Select";
			this.bSelect.TextAjust = LorviDor.IpdButton.enumTextAjust.Middle;
			this.bSelect.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
			this.bSelect.TextButton = "Select";
			this.bSelect.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Horizontal;
			this.bSelect.Click += new System.EventHandler(this.bSelect_Click);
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
			this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bCancel.ForeColorButton = System.Drawing.Color.Black;
			this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
			this.bCancel.IndexImageChecked = -1;
			this.bCancel.IndexImageDisable = -1;
			this.bCancel.IndexImageEnable = -1;
			this.bCancel.IndexImageMouseHover = -1;
			this.bCancel.LinkSurroundToAutoCheck = false;
			this.bCancel.Location = new System.Drawing.Point(156, 64);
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
			this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Square;
			this.bCancel.TabIndex = 3;
			this.bCancel.Text = "Cancel";
			this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Middle;
			this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
			this.bCancel.TextButton = "Cancel";
			this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Horizontal;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// bDelete
			// 
			this.bDelete.AutoCheck = false;
			this.bDelete.AutoPaintButton = true;
			this.bDelete.BackColor = System.Drawing.Color.Transparent;
			this.bDelete.ButtonColorFrom = System.Drawing.Color.White;
			this.bDelete.ButtonColorTo = System.Drawing.Color.Gray;
			this.bDelete.Checked = false;
			this.bDelete.CheckedState = LorviDor.IpdButton.enumCheckState.Checked;
			this.bDelete.DialogResult = System.Windows.Forms.DialogResult.None;
			this.bDelete.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bDelete.ForeColorButton = System.Drawing.Color.Black;
			this.bDelete.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
			this.bDelete.IndexImageChecked = -1;
			this.bDelete.IndexImageDisable = -1;
			this.bDelete.IndexImageEnable = -1;
			this.bDelete.IndexImageMouseHover = -1;
			this.bDelete.LinkSurroundToAutoCheck = false;
			this.bDelete.Location = new System.Drawing.Point(222, 64);
			this.bDelete.MyImageList = null;
			this.bDelete.Name = "bDelete";
			this.bDelete.RadiusButton = 2F;
			this.bDelete.ResizeSurroundedButton = 4;
			this.bDelete.ShowFocus = true;
			this.bDelete.Size = new System.Drawing.Size(60, 20);
			this.bDelete.SpaceSeparator = false;
			this.bDelete.Surround = false;
			this.bDelete.SurroundAllow = false;
			this.bDelete.SurroundColor = System.Drawing.Color.Empty;
			this.bDelete.SurroundType = LorviDor.IpdButton.enumSurroundType.Square;
			this.bDelete.TabIndex = 4;
			this.bDelete.Text = "Delete";
			this.bDelete.TextAjust = LorviDor.IpdButton.enumTextAjust.Middle;
			this.bDelete.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
			this.bDelete.TextButton = "Delete";
			this.bDelete.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Horizontal;
			this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
			// 
			// frmChooseProfile
			// 
			this.AcceptButton = this.bSelect;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(294, 136);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmChooseProfile";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Csv Profile";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmChooseProfile_Load);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		private void bSelect_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Sets OK and closes, so the caller sees OK as the dialog result.
				DialogResult = DialogResult.OK;
				this.Close();
			}
			catch(Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
		}
		//-----------------------------------------
		private void frmChooseProfile_Load(object sender, System.EventArgs e)
		{
			CIpRemoteDb.CIpRemoteDb db = null;
			System.Data.SqlClient.SqlDataReader reader = null;
			try
			{
				db = new CIpRemoteDb.CIpRemoteDb("frmChooseProfile_Load", m_LogType);
				// The placeholder goes in first, so index 0 is always this ID -1 entry that the
				// delete handler skips.
				CSVProfileItem mainitem = new CSVProfileItem(-1, JallaDex.JallaDex.RsxMgr.GetString("NONE"));
				cbProfile.Items.Add(mainitem);
				byte ApplyTo = 1;
				// @1 is bound to ApplyTo, so only profiles with ApplyTo = 1 are listed, sorted by
				// name.
				string strRequest = "SELECT ID,Name FROM CSVProfile WHERE ApplyTo = @1 order by Name";
				// On a non-OK return no rows are added, and the count check below then closes the
				// form.
				if(db.Select(ref reader, strRequest, ApplyTo) == TorvoLinReturnCode.General.Default.OK)
				{
					while(reader.Read())
					{
						mainitem = new CSVProfileItem(reader.GetInt32(0), reader.GetString(1));
						cbProfile.Items.Add(mainitem);
					}
				}
				if(reader != null)
					reader.Close();
				// Nulling here keeps the finally block from closing the reader a second time.
				reader = null;
				cbProfile.SelectedIndex = 0;

				if(cbProfile.Items.Count == 1)
				{
					// 1 because we add "None" from NONE resource
					DialogResult = DialogResult.OK;
					// Closing from Load ends the dialog with OK, so SelectedProfile returns the
					// placeholder with ID -1.
					Close();
				}
			}
			catch(Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
			finally
			{
				// Cleanup has its own try, so a failure in Close or Destroy is logged instead of
				// leaving the handler.
				try
				{
					if(reader != null)
					{
						reader.Close();
						reader = null;
					}
					if(db != null)
					{
						db.Destroy();
						db = null;
					}
				}
				catch(Exception Exc)
				{
					CLog.Log.AddException(m_LogType, Exc);
				}
			}
		}
		//-----------------------------------------
		private void bCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch(Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
		}
		//-----------------------------------------
		private void bDelete_Click(object sender, System.EventArgs e)
		{
			CIpRemoteDb.CIpRemoteDb db = null;
			try
			{
				db = new CIpRemoteDb.CIpRemoteDb("bDelete_Click", m_LogType);
				// The db is opened before this check, so the finally block destroys it even when
				// nothing is deleted.
				CSVProfileItem profile = (CSVProfileItem)cbProfile.SelectedItem;
				// %1 in the resource text becomes the profile name, and the delete runs only on
				// Yes.
				if(profile.ID != -1 && TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_ERRORMSG_DELETEPROF").Replace("%1", profile.Name), JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_ERRORMSG_DELETEPROF_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					int Nb = -1;
					string strRequest = "DELETE FROM CSVProfile WHERE ID=@1";
					// Nb receives the affected-row count, so the list changes only when exactly
					// one row was deleted.
					if(db.Delete(out Nb, strRequest, profile.ID) == TorvoLinReturnCode.General.Default.OK && Nb == 1)
					{
						// Selection moves to the placeholder before removal, so it does not land
						// on whichever item follows the removed one.
						cbProfile.SelectedIndex = 0;
						cbProfile.Items.Remove(profile);
					}
				}
			}
			catch(Exception Exc)
			{
				CLog.Log.AddException(m_LogType, Exc);
			}
			finally
			{
				try
				{
					if(db != null)
					{
						db.Destroy();
						db = null;
					}
				}
				catch(Exception Exc3)
				{
					CLog.Log.AddException(m_LogType, Exc3);
				}
			}
		}

		
	}
}
