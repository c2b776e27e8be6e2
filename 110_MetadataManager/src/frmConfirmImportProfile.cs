/*
 * Asks how an import should treat the user fields of a profile that is already in use, then
 * closes. The chosen radio button becomes UserFieldUpdateType, and the button pressed becomes
 * UFApplyType: current profile only, or all. Both properties stay Unknown if the form closes any
 * other way. Both apply buttons start disabled in the designer, and any radio button's
 * CheckedChanged enables them.
 */
using System;
using JallaDex;
using RenlaNix;
using System.Windows.Forms;

namespace MetadataManager
{
	public partial class frmConfirmImportProfile : LorviDor.IpdForm
	{
		#region Propertys

		/// <summary>
		/// Apply type to all or only to the selected profile
		/// </summary>
		public MetadataMgr.ApplyType UFApplyType
		{
			get { return m_ufApplyType; }
		}

		public MetadataMgr.UFUpdateType UserFieldUpdateType
		{
			get { return m_ufUpdateType; }
		}
		
		#endregion

		#region Variables declared

		/// <summary>
		/// Stays Unknown unless Apply or Apply to All is clicked.
		/// </summary>
		private MetadataMgr.ApplyType m_ufApplyType = MetadataMgr.ApplyType.Unknown;
		private MetadataMgr.UFUpdateType m_ufUpdateType = MetadataMgr.UFUpdateType.Unknown;
		private string m_profileName;

		#endregion

		#region Constructor

		public frmConfirmImportProfile(string _profileName)
		{
			InitializeComponent();
			this.m_profileName = _profileName;
		}

		#endregion

		#region Events

		#region Form

		private void frmConfirmImportProfile_Load(object sender, EventArgs e)
		{
			RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

			// The resource text contains the placeholder %1, which is replaced by the profile name
			// given to the constructor.
			this.ipdTextBox1.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.ASK_PROFILE_USED_LOSS).Replace("%1",this.m_profileName);
		}

		#endregion

		#region Buttons

		private void btnApply_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;

			// If no radio button is checked, the update type is left Unknown even though
			// DialogResult is OK.
			if(this.rbApplyBoth.Checked)
				this.m_ufUpdateType = MetadataMgr.UFUpdateType.ApplyBoth;
			else if(this.rbApplyNew.Checked)
				this.m_ufUpdateType = MetadataMgr.UFUpdateType.ApplyNew;
			else if(this.rbNoUpdate.Checked)
				this.m_ufUpdateType = MetadataMgr.UFUpdateType.NoUpdate;

			this.m_ufApplyType = MetadataMgr.ApplyType.OnlyToCurrentProfile;
			this.Close();
		}

		private void btnApplyAll_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;

			if (this.rbApplyBoth.Checked)
				this.m_ufUpdateType = MetadataMgr.UFUpdateType.ApplyBoth;
			else if (this.rbApplyNew.Checked)
				this.m_ufUpdateType = MetadataMgr.UFUpdateType.ApplyNew;
			else if (this.rbNoUpdate.Checked)
				this.m_ufUpdateType = MetadataMgr.UFUpdateType.NoUpdate;

			this.m_ufApplyType = MetadataMgr.ApplyType.ToAll;
			this.Close();
		}

		#endregion

		#region Radiobtns

		private void rbApplyNew_CheckedChanged(object sender, EventArgs e)
		{
			// Enables both buttons together on the first change; later changes find them already
			// enabled and do nothing.
			if (!this.btnApply.Enabled && !this.btnApplyAll.Enabled)
			{
				this.btnApplyAll.Enabled = true;
				this.btnApply.Enabled = true;
			}
		}

		private void rbApplyBoth_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.btnApply.Enabled && !this.btnApplyAll.Enabled)
			{
				this.btnApplyAll.Enabled = true;
				this.btnApply.Enabled = true;
			}
		}
		private void rbNoUpdate_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.btnApply.Enabled && !this.btnApplyAll.Enabled)
			{
				this.btnApplyAll.Enabled = true;
				this.btnApply.Enabled = true;
			}
		}

		#endregion

		#endregion
	}
}
