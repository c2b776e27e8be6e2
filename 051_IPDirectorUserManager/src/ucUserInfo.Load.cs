using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using UserManager;
using CLog = Log.CLog;
using Culture = JallaDex.JallaDex;

namespace IP_Director_User_Manager
{
	/// <summary>
	/// Loading of the edited record: the reverse of GetInterfaceData. The user (or profile) row
	/// fills the text fields, its groups fill the group lists, and the settings tab is rebuilt.
	/// </summary>
	public partial class ucUserInfo
	{
		/// <summary>
		/// Shows the user or profile with this ID; int.MinValue (or -1) clears the control for a
		/// new entry.
		/// </summary>
		public void Load(int _UserID)
		{
			try
			{
				m_CurrentUser = new CUser();
				m_CurrentUser.ID = _UserID < 0 ? -1 : _UserID;
				if (m_CurrentUser.ID != -1 && m_IpRemoteDb != null)
				{
					m_CurrentUser.LoadUserInfo(m_IpRemoteDb);
				}
				SetInterfaceData();
				LoadGroups(m_CurrentUser.ID);
				RefreshShowedRights();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Starts a new user from the given profiles (their rows merged left to right) and from a
		/// settings profile.
		/// </summary>
		public void Load(int[] _UserIDs, int settingProfileID)
		{
			try
			{
				CUser merged = null;
				foreach (int profileID in _UserIDs)
				{
					CUser profile = new CUser();
					profile.ID = profileID;
					if (m_IpRemoteDb != null && profileID >= 0)
					{
						profile.LoadUserInfo(m_IpRemoteDb);
					}
					merged = merged == null ? profile : merged + profile;
				}
				m_CurrentUser = new CUser();
				m_CurrentUser.ID = -1;
				if (merged != null)
				{
					m_CurrentUser.Rights = merged.Rights;
				}
				m_SettingProfileID = settingProfileID;
				SetInterfaceData();
				LoadGroups(-1);
				InitTabPreferences(settingProfileID, -1);
				RefreshShowedRights();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void SetInterfaceData()
		{
			if (m_Action == Operation.EditUser || m_Action == Operation.NewUser || m_Action == Operation.ViewUser)
			{
				tbLogin.Text = m_CurrentUser.Login;
				cbIsAdmin.Checked = m_CurrentUser.IsAdmin;
				tbOfficePhone.Text = m_CurrentUser.OfficePhone;
				tbExt.Text = m_CurrentUser.OfficeExt;
				tbLocation.Text = m_CurrentUser.OfficeLocation;
				tbName.Text = m_CurrentUser.Name;
				tbSurname.Text = m_CurrentUser.Surname;
				tbJob.Text = m_CurrentUser.Job;
				tbEmail.Text = m_CurrentUser.Email;
				tbPrivateAddress.Text = m_CurrentUser.PrivateAddress;
				tbPrivateMobile.Text = m_CurrentUser.PrivateMobile;
				tbPrivatePhone.Text = m_CurrentUser.PrivatePhone;
				tbAdditionnalInfo.Text = m_CurrentUser.AdditionnalInfo;
			}
			else
			{
				tbProfileName.Text = m_CurrentUser.Name;
				tbProfileCaract.Text = m_CurrentUser.AdditionnalInfo;
			}
		}

		/// <summary>
		/// The groups the record belongs to (UserTree parents) go to listViewUserGroup, the other
		/// groups to listViewGroup; each item carries the group ID in its Tag.
		/// </summary>
		private void LoadGroups(int _UserID)
		{
			listViewGroup.Items.Clear();
			listViewUserGroup.Items.Clear();
			if (m_IpRemoteDb == null)
			{
				return;
			}
			SqlDataReader reader = null;
			try
			{
				if (m_IpRemoteDb.Select(ref reader, "SELECT ID, Name, CASE WHEN EXISTS (SELECT 0 FROM UserTree WHERE ParentID = Users.ID AND ChildID = @3) THEN 1 ELSE 0 END FROM Users WHERE Type = @1 AND Status != @2 ORDER BY Name",
					(byte)TorvoLinUserType.Group, (byte)TorvoLinUserStatus.Deleted, _UserID) == TorvoLinReturnCode.General.Default.OK)
				{
					while (reader.Read())
					{
						ListViewItem item = new ListViewItem(reader.IsDBNull(1) ? "" : reader.GetString(1));
						item.Tag = reader.GetInt32(0);
						if (reader.GetInt32(2) == 1)
							listViewUserGroup.Items.Add(item);
						else
							listViewGroup.Items.Add(item);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
		}

		private void ChangeLanguage()
		{
			try
			{
				tabUserInfo.Text = Culture.RsxMgr.GetString("IPDUSERMANAGER_USERINFO_TABUSER");
				tabGroup.Text = Culture.RsxMgr.GetString("IPDUSERMANAGER_USERINFO_TABGROUP");
				tabPreference.Text = Culture.RsxMgr.GetString("IPDUSERMANAGER_USERINFO_TABPREFERENCES");
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
	}
}
