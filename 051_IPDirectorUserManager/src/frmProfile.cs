/*
 * Builds a small dialog with two drop-down lists and OK and Cancel buttons, then fills both lists
 * once from the constructor. The first list takes user rows of profile type that are not marked
 * deleted, and these are read only while the remote database reports connected. The second list
 * takes the setting profile names of the current user. Each item pairs an ID with a name, and the
 * two properties return the ID of whichever item is selected.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using LorviDor;

namespace IP_Director_User_Manager
{
	/// <summary>
	/// Chooses the rights profile and the settings profile a new user is built from (frmMain
	/// DoNewUser). Each combo holds the profiles by name with their ID; -1 when none is chosen.
	/// </summary>
	public class frmProfile : IpdForm
	{
		private int m_LogType = 32;
		private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
		private ComboBox cbProfile;
		private ComboBox cbSettingProfile;
		private Button bok;
		private Button bCancel;

		/// <summary>
		/// The combo shows Name through ToString, and callers read back ID.
		/// </summary>
		private class ProfileItem
		{
			public readonly int ID;
			public readonly string Name;
			public ProfileItem(int _ID, string _Name) { ID = _ID; Name = _Name; }
			public override string ToString() { return Name; }
		}

		public frmProfile(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			m_IpRemoteDb = _IpRemoteDb;
			cbProfile = new ComboBox();
			cbSettingProfile = new ComboBox();
			bok = new Button();
			bCancel = new Button();
			cbProfile.DropDownStyle = ComboBoxStyle.DropDownList;
			cbProfile.SetBounds(12, 12, 260, 21);
			cbSettingProfile.DropDownStyle = ComboBoxStyle.DropDownList;
			cbSettingProfile.SetBounds(12, 44, 260, 21);
			bok.SetBounds(116, 80, 75, 24);
			bok.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
			bok.DialogResult = DialogResult.OK;
			bCancel.SetBounds(197, 80, 75, 24);
			bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("CANCEL");
			bCancel.DialogResult = DialogResult.Cancel;
			ClientSize = new System.Drawing.Size(288, 136);
			Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_CHOOSEEDIT");
			pnlControls.Controls.AddRange(new Control[] { cbProfile, cbSettingProfile, bok, bCancel });
			AcceptButton = bok;
			CancelButton = bCancel;
			LoadProfiles();
		}

		private void LoadProfiles()
		{
			SqlDataReader reader = null;
			try
			{
				// When not connected, the rights list stays empty, but setting profiles are still
				// loaded below.
				if (m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
				{
					// Rows are read only on an OK return code. Columns 0 and 1 are the ID and Name
					// from the query.
					if (m_IpRemoteDb.Select(ref reader, "SELECT ID, Name FROM Users WHERE Type = @1 AND Status != @2 ORDER BY Name",
						(byte)RenlaNix.CIPRemoteConstants.UserType.Profil, (byte)UserManager.TorvoLinUserStatus.Deleted) == TorvoLinReturnCode.General.Default.OK)
					{
						while (reader.Read())
						{
							cbProfile.Items.Add(new ProfileItem(reader.GetInt32(0), reader.GetString(1)));
						}
					}
				}
				Configuration.UserSetting userSetting = new Configuration.UserSetting(m_IpRemoteDb, UserManager.CUserManager.UserManager.UserID);
				foreach (string profileName in userSetting.GetEveryProfileName())
				{
					cbSettingProfile.Items.Add(new ProfileItem(userSetting.GetProfileID(profileName), profileName));
				}
				// The first item is preselected, so a property returns -1 only when its list is
				// empty or an exception stopped loading before this point.
				if (cbProfile.Items.Count > 0)
					cbProfile.SelectedIndex = 0;
				if (cbSettingProfile.Items.Count > 0)
					cbSettingProfile.SelectedIndex = 0;
			}
			catch (Exception e)
			{
				// A failure is logged and swallowed, so the dialog still opens, possibly with
				// partly filled lists.
				Log.CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				// The reader is closed even when reading throws. It stays null if Select never
				// assigned it.
				if (reader != null)
					reader.Close();
			}
		}

		public int ProfileID
		{
			get { return cbProfile.SelectedItem == null ? -1 : ((ProfileItem)cbProfile.SelectedItem).ID; }
		}

		public int SettingProfileID
		{
			get { return cbSettingProfile.SelectedItem == null ? -1 : ((ProfileItem)cbSettingProfile.SelectedItem).ID; }
		}
	}
}
