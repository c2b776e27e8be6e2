/*
 * Fills the user and profile editor from the database and reverses what GetInterfaceData collects.
 * Load either reads one Users row into m_CurrentUser or folds the rights of several profiles into
 * a fresh record with ID -1. Both overloads then push m_CurrentUser into the text boxes through
 * SetInterfaceData, which always ends in ShowRights to tick the rights boxes through CRights.CanDo
 * bit tests. Next, LoadGroups sorts every group into member and non-member lists with one SQL
 * query, and RefreshShowedRights runs last. m_Action decides which text boxes are used, and errors
 * are logged, not rethrown.
 */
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
			// Any exception below is logged and swallowed, so the caller gets no signal. A failure
			// part way, for example inside LoadUserInfo, leaves the control showing whatever the
			// steps that already ran had set.
			try
			{
				// A new CUser each call means this object carries no values over from the record
				// shown before.
				m_CurrentUser = new CUser();
				// Every negative ID is turned into -1, the new-record marker that the checks below
				// and LoadGroups test. For example, -5 and int.MinValue both become -1, while 0
				// stays 0 and is looked up like any other ID.
				m_CurrentUser.ID = _UserID < 0 ? -1 : _UserID;
				// a new profile is a Users row of the profiles' type, the one frmProfile and frmSelectProfile list
				if (m_CurrentUser.ID == -1 && m_Action == Operation.NewProfile)
					m_CurrentUser.Type = (byte)RenlaNix.CIPRemoteConstants.UserType.Profil;
				// With no database connection an existing ID is not read, so the form shows a
				// blank record that still carries that ID.
				if (m_CurrentUser.ID != -1 && m_IpRemoteDb != null)
				{
					m_CurrentUser.LoadUserInfo(m_IpRemoteDb);
				}
				// SetInterfaceData reads m_CurrentUser, so it has to follow the load above.
				// LoadGroups gets the ID after it was turned into -1, not the raw argument.
				SetInterfaceData();
				LoadGroups(m_CurrentUser.ID);
				// Runs only after ShowRights has ticked the boxes inside SetInterfaceData.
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
			// Same log-and-continue policy as the single-ID overload: a failure stops the
			// remaining steps without telling the caller.
			try
			{
				// Stays null until the first profile is seen. With an empty array it stays null,
				// and the new user keeps the rights of a freshly built CUser.
				CUser merged = null;
				foreach (int profileID in _UserIDs)
				{
					CUser profile = new CUser();
					profile.ID = profileID;
					// A negative ID, or the lack of a connection, skips the read, but that
					// unloaded CUser is still merged below.
					if (m_IpRemoteDb != null && profileID >= 0)
					{
						profile.LoadUserInfo(m_IpRemoteDb);
					}
					// The fold runs left to right: for IDs {3, 7, 9} the result is (p3 + p7) + p9.
					// What + does with two records is defined by CUser's operator, not here.
					merged = merged == null ? profile : merged + profile;
				}
				// Only the merged Rights are taken over. The new record keeps ID -1 and none of
				// the profiles' names or text fields.
				m_CurrentUser = new CUser();
				m_CurrentUser.ID = -1;
				if (merged != null)
				{
					m_CurrentUser.Rights = merged.Rights;
				}
				// Stored on the control before the preferences tab is built, so the chosen
				// settings profile stays available after this call.
				m_SettingProfileID = settingProfileID;
				SetInterfaceData();
				// -1 because the new user has no row yet, so no UserTree link can place a group in
				// the member list except one recorded with child ID -1.
				LoadGroups(-1);
				// The second argument is the same new-record ID of -1.
				InitTabPreferences(settingProfileID, -1);
				RefreshShowedRights();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Copies m_CurrentUser into the controls. Both Load overloads assign m_CurrentUser first,
		/// and a null there would throw into their catch blocks.
		/// </summary>
		private void SetInterfaceData()
		{
			// The three user actions fill the personal fields. Every other action, such as profile
			// editing, fills only the two profile boxes.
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
				// A profile reuses the same Name and AdditionnalInfo members of CUser that a user
				// shows in tbName and tbAdditionnalInfo.
				tbProfileName.Text = m_CurrentUser.Name;
				tbProfileCaract.Text = m_CurrentUser.AdditionnalInfo;
			}
			// Runs for users and profiles alike. A null Rights throws inside ShowRights, which
			// also skips LoadGroups in the calling Load.
			ShowRights(m_CurrentUser.Rights);
		}

		/// <summary>
		/// Ticks the rights editor's boxes from the rights read (CRights.CanDo), so that the record saves them back as
		/// GetInterfaceData reads them: the reverse of its boxes, one for one.
		/// </summary>
		private void ShowRights(CRights r)
		{
			// Each CanDo call tests one bit of one element at one reach: forAUser, forAGroup or
			// ignoreUser. The bits are powers of two. For BIN the boxes map create 1, modify 2,
			// delete 4, publish 8 and view 16; for example, cbBinDeleteGroup is ticked when bit 4
			// is granted at group reach.
			cbBinCreate.Checked = r.CanDo(Elements.BIN,1,RightLevel.forAUser);
			cbBinModifyUser.Checked = r.CanDo(Elements.BIN,2,RightLevel.forAUser);
			cbBinModifyGroup.Checked = r.CanDo(Elements.BIN,2,RightLevel.forAGroup);
			cbBinModifyAll.Checked = r.CanDo(Elements.BIN,2,RightLevel.ignoreUser);
			cbBinDeleteUser.Checked = r.CanDo(Elements.BIN,4,RightLevel.forAUser);
			cbBinDeleteGroup.Checked = r.CanDo(Elements.BIN,4,RightLevel.forAGroup);
			cbBinDeleteAll.Checked = r.CanDo(Elements.BIN,4,RightLevel.ignoreUser);
			cbBinPublishUser.Checked = r.CanDo(Elements.BIN,8,RightLevel.forAUser);
			cbBinPublishGroup.Checked = r.CanDo(Elements.BIN,8,RightLevel.forAGroup);
			cbBinPublishAll.Checked = r.CanDo(Elements.BIN,8,RightLevel.ignoreUser);
			cbBinViewUser.Checked = r.CanDo(Elements.BIN,16,RightLevel.forAUser);
			cbBinViewGroup.Checked = r.CanDo(Elements.BIN,16,RightLevel.forAGroup);
			cbBinViewAll.Checked = r.CanDo(Elements.BIN,16,RightLevel.ignoreUser);
			// The automation roll boxes test bits 1 and 2 at user reach only.
			cbABRollConfigCh.Checked = r.CanDo(Elements.AutomationRollConfClient,1,RightLevel.forAUser);
			cbABRollControlCh.Checked = r.CanDo(Elements.AutomationRollConfClient,2,RightLevel.forAUser);
			// CLIP uses a different bit order from BIN: create 1, modify 2, delete 4, move 8, copy
			// 16, publish 32, view 64 and send-to 128. Any number changed here must match the one
			// GetInterfaceData writes, or saving would move the right to another action.
			cbClipCreate.Checked = r.CanDo(Elements.CLIP,1,RightLevel.forAUser);
			cbClipCopy.Checked = r.CanDo(Elements.CLIP,16,RightLevel.forAUser);
			cbClipModifyUser.Checked = r.CanDo(Elements.CLIP,2,RightLevel.forAUser);
			cbClipModifyGroup.Checked = r.CanDo(Elements.CLIP,2,RightLevel.forAGroup);
			cbClipModifyAll.Checked = r.CanDo(Elements.CLIP,2,RightLevel.ignoreUser);
			cbClipSendTo.Checked = r.CanDo(Elements.CLIP,128,RightLevel.forAUser);
			cbClipDeleteUser.Checked = r.CanDo(Elements.CLIP,4,RightLevel.forAUser);
			cbClipDeleteGroup.Checked = r.CanDo(Elements.CLIP,4,RightLevel.forAGroup);
			cbClipDeleteAll.Checked = r.CanDo(Elements.CLIP,4,RightLevel.ignoreUser);
			// Some boxes read dedicated CRights properties instead of a CanDo bit, and these sit
			// outside the element and bit table.
			cbForceDelete.Checked = r.ForceDeleteClipEvenInPlaylist_Timeline;
			cbClipMoveUser.Checked = r.CanDo(Elements.CLIP,8,RightLevel.forAUser);
			cbClipMoveGroup.Checked = r.CanDo(Elements.CLIP,8,RightLevel.forAGroup);
			cbClipMoveAll.Checked = r.CanDo(Elements.CLIP,8,RightLevel.ignoreUser);
			cbClipPublishUser.Checked = r.CanDo(Elements.CLIP,32,RightLevel.forAUser);
			cbClipPublishGroup.Checked = r.CanDo(Elements.CLIP,32,RightLevel.forAGroup);
			cbClipPublishAll.Checked = r.CanDo(Elements.CLIP,32,RightLevel.ignoreUser);
			cbClipViewUser.Checked = r.CanDo(Elements.CLIP,64,RightLevel.forAUser);
			cbClipViewGroup.Checked = r.CanDo(Elements.CLIP,64,RightLevel.forAGroup);
			cbClipViewAll.Checked = r.CanDo(Elements.CLIP,64,RightLevel.ignoreUser);
			// PLAYLIST puts view at 32 and export at 128, so one action can use different bits per
			// element. View, for instance, is 16 for BIN, 64 for CLIP and 32 for PLAYLIST.
			cbPLCreate.Checked = r.CanDo(Elements.PLAYLIST,1,RightLevel.forAUser);
			cbPLImport.Checked = r.CanImportPlaylist;
			cbEndCue.Checked = r.CanUseEndCue;
			cbPLModifyUser.Checked = r.CanDo(Elements.PLAYLIST,2,RightLevel.forAUser);
			cbPLModifyGroup.Checked = r.CanDo(Elements.PLAYLIST,2,RightLevel.forAGroup);
			cbPLModifyAll.Checked = r.CanDo(Elements.PLAYLIST,2,RightLevel.ignoreUser);
			cbPLDeleteUser.Checked = r.CanDo(Elements.PLAYLIST,4,RightLevel.forAUser);
			cbPLDeleteGroup.Checked = r.CanDo(Elements.PLAYLIST,4,RightLevel.forAGroup);
			cbPLDeleteAll.Checked = r.CanDo(Elements.PLAYLIST,4,RightLevel.ignoreUser);
			cbPLMoveUser.Checked = r.CanDo(Elements.PLAYLIST,8,RightLevel.forAUser);
			cbPLMoveGroup.Checked = r.CanDo(Elements.PLAYLIST,8,RightLevel.forAGroup);
			cbPLMoveAll.Checked = r.CanDo(Elements.PLAYLIST,8,RightLevel.ignoreUser);
			cbPLPublishUser.Checked = r.CanDo(Elements.PLAYLIST,16,RightLevel.forAUser);
			cbPLPublishGroup.Checked = r.CanDo(Elements.PLAYLIST,16,RightLevel.forAGroup);
			cbPLPublishAll.Checked = r.CanDo(Elements.PLAYLIST,16,RightLevel.ignoreUser);
			cbPLExportUser.Checked = r.CanDo(Elements.PLAYLIST,128,RightLevel.forAUser);
			cbPLExportGroup.Checked = r.CanDo(Elements.PLAYLIST,128,RightLevel.forAGroup);
			cbPLExportAll.Checked = r.CanDo(Elements.PLAYLIST,128,RightLevel.ignoreUser);
			cbPLViewUser.Checked = r.CanDo(Elements.PLAYLIST,32,RightLevel.forAUser);
			cbPLViewGroup.Checked = r.CanDo(Elements.PLAYLIST,32,RightLevel.forAGroup);
			cbPLViewAll.Checked = r.CanDo(Elements.PLAYLIST,32,RightLevel.ignoreUser);
			// EDIT maps create 1, modify 2, delete 4, publish 8, view 16, send-to 32 and export
			// 64. Import comes from a property, not a bit.
			cbEditCreate.Checked = r.CanDo(Elements.EDIT,1,RightLevel.forAUser);
			cbEditSendTo.Checked = r.CanDo(Elements.EDIT,32,RightLevel.forAUser);
			cbEditImport.Checked = r.CanImportEdit;
			cbEditModifyUser.Checked = r.CanDo(Elements.EDIT,2,RightLevel.forAUser);
			cbEditModifyGroup.Checked = r.CanDo(Elements.EDIT,2,RightLevel.forAGroup);
			cbEditModifyAll.Checked = r.CanDo(Elements.EDIT,2,RightLevel.ignoreUser);
			cbEditDeleteUser.Checked = r.CanDo(Elements.EDIT,4,RightLevel.forAUser);
			cbEditDeleteGroup.Checked = r.CanDo(Elements.EDIT,4,RightLevel.forAGroup);
			cbEditDeleteAll.Checked = r.CanDo(Elements.EDIT,4,RightLevel.ignoreUser);
			cbEditPublishUser.Checked = r.CanDo(Elements.EDIT,8,RightLevel.forAUser);
			cbEditPublishGroup.Checked = r.CanDo(Elements.EDIT,8,RightLevel.forAGroup);
			cbEditPublishAll.Checked = r.CanDo(Elements.EDIT,8,RightLevel.ignoreUser);
			cbEditExportUser.Checked = r.CanDo(Elements.EDIT,64,RightLevel.forAUser);
			cbEditExportGroup.Checked = r.CanDo(Elements.EDIT,64,RightLevel.forAGroup);
			cbEditExportAll.Checked = r.CanDo(Elements.EDIT,64,RightLevel.ignoreUser);
			cbEditViewUser.Checked = r.CanDo(Elements.EDIT,16,RightLevel.forAUser);
			cbEditViewGroup.Checked = r.CanDo(Elements.EDIT,16,RightLevel.forAGroup);
			cbEditViewAll.Checked = r.CanDo(Elements.EDIT,16,RightLevel.ignoreUser);
			// TIMELINE skips bit 8: publish is 16 and view 32.
			cbTLCreate.Checked = r.CanDo(Elements.TIMELINE,1,RightLevel.forAUser);
			cbTLModifyUser.Checked = r.CanDo(Elements.TIMELINE,2,RightLevel.forAUser);
			cbTLModifyGroup.Checked = r.CanDo(Elements.TIMELINE,2,RightLevel.forAGroup);
			cbTLModifyAll.Checked = r.CanDo(Elements.TIMELINE,2,RightLevel.ignoreUser);
			cbTLDeleteUser.Checked = r.CanDo(Elements.TIMELINE,4,RightLevel.forAUser);
			cbTLDeleteGroup.Checked = r.CanDo(Elements.TIMELINE,4,RightLevel.forAGroup);
			cbTLDeleteAll.Checked = r.CanDo(Elements.TIMELINE,4,RightLevel.ignoreUser);
			cbTLPublishUser.Checked = r.CanDo(Elements.TIMELINE,16,RightLevel.forAUser);
			cbTLPublishGroup.Checked = r.CanDo(Elements.TIMELINE,16,RightLevel.forAGroup);
			cbTLPublishAll.Checked = r.CanDo(Elements.TIMELINE,16,RightLevel.ignoreUser);
			cbTLViewUser.Checked = r.CanDo(Elements.TIMELINE,32,RightLevel.forAUser);
			cbTLViewGroup.Checked = r.CanDo(Elements.TIMELINE,32,RightLevel.forAGroup);
			cbTLViewAll.Checked = r.CanDo(Elements.TIMELINE,32,RightLevel.ignoreUser);
			// DubbingClient configuration is bit 32 at user reach only. The production actions use
			// bits 1 to 16 at all three reaches.
			cbDCConfigurationModify.Checked = r.CanDo(Elements.DubbingClient,32,RightLevel.forAUser);
			cbDCProductionCreate.Checked = r.CanDo(Elements.DubbingClient,1,RightLevel.forAUser);
			cbDCProductionViewUser.Checked = r.CanDo(Elements.DubbingClient,16,RightLevel.forAUser);
			cbDCProductionViewGroup.Checked = r.CanDo(Elements.DubbingClient,16,RightLevel.forAGroup);
			cbDCProductionViewAll.Checked = r.CanDo(Elements.DubbingClient,16,RightLevel.ignoreUser);
			cbDCProductionDeleteUser.Checked = r.CanDo(Elements.DubbingClient,4,RightLevel.forAUser);
			cbDCProductionDeleteGroup.Checked = r.CanDo(Elements.DubbingClient,4,RightLevel.forAGroup);
			cbDCProductionDeleteAll.Checked = r.CanDo(Elements.DubbingClient,4,RightLevel.ignoreUser);
			cbDCProductionModifyUser.Checked = r.CanDo(Elements.DubbingClient,2,RightLevel.forAUser);
			cbDCProductionModifyGroup.Checked = r.CanDo(Elements.DubbingClient,2,RightLevel.forAGroup);
			cbDCProductionModifyAll.Checked = r.CanDo(Elements.DubbingClient,2,RightLevel.ignoreUser);
			cbDCProductionPublishUser.Checked = r.CanDo(Elements.DubbingClient,8,RightLevel.forAUser);
			cbDCProductionPublishGroup.Checked = r.CanDo(Elements.DubbingClient,8,RightLevel.forAGroup);
			cbDCProductionPublishAll.Checked = r.CanDo(Elements.DubbingClient,8,RightLevel.ignoreUser);
			// LS import 8 and export 16 are tested at user reach only. Modify, delete, view 32 and
			// publish 64 have all three reaches.
			cbLSCreate.Checked = r.CanDo(Elements.LS,1,RightLevel.forAUser);
			cbLSImport.Checked = r.CanDo(Elements.LS,8,RightLevel.forAUser);
			cbLSExport.Checked = r.CanDo(Elements.LS,16,RightLevel.forAUser);
			cbLSModifyUser.Checked = r.CanDo(Elements.LS,2,RightLevel.forAUser);
			cbLSModifyGroup.Checked = r.CanDo(Elements.LS,2,RightLevel.forAGroup);
			cbLSModifyAll.Checked = r.CanDo(Elements.LS,2,RightLevel.ignoreUser);
			cbLSDeleteUser.Checked = r.CanDo(Elements.LS,4,RightLevel.forAUser);
			cbLSDeleteGroup.Checked = r.CanDo(Elements.LS,4,RightLevel.forAGroup);
			cbLSDeleteAll.Checked = r.CanDo(Elements.LS,4,RightLevel.ignoreUser);
			cbLSViewUser.Checked = r.CanDo(Elements.LS,32,RightLevel.forAUser);
			cbLSViewGroup.Checked = r.CanDo(Elements.LS,32,RightLevel.forAGroup);
			cbLSViewAll.Checked = r.CanDo(Elements.LS,32,RightLevel.ignoreUser);
			cbLSPublishUser.Checked = r.CanDo(Elements.LS,64,RightLevel.forAUser);
			cbLSPublishGroup.Checked = r.CanDo(Elements.LS,64,RightLevel.forAGroup);
			cbLSPublishAll.Checked = r.CanDo(Elements.LS,64,RightLevel.ignoreUser);
			// LOG has only create at user reach plus modify and delete at the three reaches.
			cbLogCreate.Checked = r.CanDo(Elements.LOG,1,RightLevel.forAUser);
			cbLogModifyUser.Checked = r.CanDo(Elements.LOG,2,RightLevel.forAUser);
			cbLogModifyGroup.Checked = r.CanDo(Elements.LOG,2,RightLevel.forAGroup);
			cbLogModifyAll.Checked = r.CanDo(Elements.LOG,2,RightLevel.ignoreUser);
			cbLogDeleteUser.Checked = r.CanDo(Elements.LOG,4,RightLevel.forAUser);
			cbLogDeleteGroup.Checked = r.CanDo(Elements.LOG,4,RightLevel.forAGroup);
			cbLogDeleteAll.Checked = r.CanDo(Elements.LOG,4,RightLevel.ignoreUser);
			// CONFIG uses three user-reach bits: version 1, configuration 2 and database 4.
			cbConsoleConfig.Checked = r.CanDo(Elements.CONFIG,2,RightLevel.forAUser);
			cbConsoleVersion.Checked = r.CanDo(Elements.CONFIG,1,RightLevel.forAUser);
			cbConsoleDB.Checked = r.CanDo(Elements.CONFIG,4,RightLevel.forAUser);
			// KLG and DICO share one layout: create 1, modify 2, delete 4, publish 8, view 16,
			// import 32 and export 64.
			cbKGCreate.Checked = r.CanDo(Elements.KLG,1,RightLevel.forAUser);
			cbKGImport.Checked = r.CanDo(Elements.KLG,32,RightLevel.forAUser);
			cbKGModifyUser.Checked = r.CanDo(Elements.KLG,2,RightLevel.forAUser);
			cbKGModifyGroup.Checked = r.CanDo(Elements.KLG,2,RightLevel.forAGroup);
			cbKGModifyAll.Checked = r.CanDo(Elements.KLG,2,RightLevel.ignoreUser);
			cbKGDeleteUser.Checked = r.CanDo(Elements.KLG,4,RightLevel.forAUser);
			cbKGDeleteGroup.Checked = r.CanDo(Elements.KLG,4,RightLevel.forAGroup);
			cbKGDeleteAll.Checked = r.CanDo(Elements.KLG,4,RightLevel.ignoreUser);
			cbKGExportUser.Checked = r.CanDo(Elements.KLG,64,RightLevel.forAUser);
			cbKGExportGroup.Checked = r.CanDo(Elements.KLG,64,RightLevel.forAGroup);
			cbKGExportAll.Checked = r.CanDo(Elements.KLG,64,RightLevel.ignoreUser);
			cbKGViewUser.Checked = r.CanDo(Elements.KLG,16,RightLevel.forAUser);
			cbKGViewGroup.Checked = r.CanDo(Elements.KLG,16,RightLevel.forAGroup);
			cbKGViewAll.Checked = r.CanDo(Elements.KLG,16,RightLevel.ignoreUser);
			cbKGPublishUser.Checked = r.CanDo(Elements.KLG,8,RightLevel.forAUser);
			cbKGPublishGroup.Checked = r.CanDo(Elements.KLG,8,RightLevel.forAGroup);
			cbKGPublishAll.Checked = r.CanDo(Elements.KLG,8,RightLevel.ignoreUser);
			cbDicoCreate.Checked = r.CanDo(Elements.DICO,1,RightLevel.forAUser);
			cbDicoImport.Checked = r.CanDo(Elements.DICO,32,RightLevel.forAUser);
			cbDicoModifyUser.Checked = r.CanDo(Elements.DICO,2,RightLevel.forAUser);
			cbDicoModifyGroup.Checked = r.CanDo(Elements.DICO,2,RightLevel.forAGroup);
			cbDicoModifyAll.Checked = r.CanDo(Elements.DICO,2,RightLevel.ignoreUser);
			cbDicoDeleteUser.Checked = r.CanDo(Elements.DICO,4,RightLevel.forAUser);
			cbDicoDeleteGroup.Checked = r.CanDo(Elements.DICO,4,RightLevel.forAGroup);
			cbDicoDeleteAll.Checked = r.CanDo(Elements.DICO,4,RightLevel.ignoreUser);
			cbDicoExportUser.Checked = r.CanDo(Elements.DICO,64,RightLevel.forAUser);
			cbDicoExportGroup.Checked = r.CanDo(Elements.DICO,64,RightLevel.forAGroup);
			cbDicoExportAll.Checked = r.CanDo(Elements.DICO,64,RightLevel.ignoreUser);
			cbDicoViewUser.Checked = r.CanDo(Elements.DICO,16,RightLevel.forAUser);
			cbDicoViewGroup.Checked = r.CanDo(Elements.DICO,16,RightLevel.forAGroup);
			cbDicoViewAll.Checked = r.CanDo(Elements.DICO,16,RightLevel.ignoreUser);
			cbDicoPublishUser.Checked = r.CanDo(Elements.DICO,8,RightLevel.forAUser);
			cbDicoPublishGroup.Checked = r.CanDo(Elements.DICO,8,RightLevel.forAGroup);
			cbDicoPublishAll.Checked = r.CanDo(Elements.DICO,8,RightLevel.ignoreUser);
			// KEYWORD rights are tested at user reach only, with no group or all variants.
			cbKwdCreate.Checked = r.CanDo(Elements.KEYWORD,1,RightLevel.forAUser);
			cbKwdDelete.Checked = r.CanDo(Elements.KEYWORD,4,RightLevel.forAUser);
			cbKwdExport.Checked = r.CanDo(Elements.KEYWORD,8,RightLevel.forAUser);
			cbKwdModify.Checked = r.CanDo(Elements.KEYWORD,2,RightLevel.forAUser);
			// TARGET maps create 1, delete 4 and view 8.
			cbTargetCreate.Checked = r.CanDo(Elements.TARGET,1,RightLevel.forAUser);
			cbTargetDeleteUser.Checked = r.CanDo(Elements.TARGET,4,RightLevel.forAUser);
			cbTargetDeleteGroup.Checked = r.CanDo(Elements.TARGET,4,RightLevel.forAGroup);
			cbTargetDeleteAll.Checked = r.CanDo(Elements.TARGET,4,RightLevel.ignoreUser);
			cbTargetViewUser.Checked = r.CanDo(Elements.TARGET,8,RightLevel.forAUser);
			cbTargetViewGroup.Checked = r.CanDo(Elements.TARGET,8,RightLevel.forAGroup);
			cbTargetViewAll.Checked = r.CanDo(Elements.TARGET,8,RightLevel.ignoreUser);
			// RESTORE has no user-reach box: only the group and all reaches of bit 1 are shown.
			cbRestoreViewGroup.Checked = r.CanDo(Elements.RESTORE,1,RightLevel.forAGroup);
			cbRestoreViewAll.Checked = r.CanDo(Elements.RESTORE,1,RightLevel.ignoreUser);
			cbCanDeleteFile.Checked = r.CanDeleteFile;
			cbUserCreatesLightAssets.Checked = r.CanCreateLightAsset;
			cbViewMediaManager.Checked = r.CanViewMediaMgmtViews;
			// LAYOUT and TOOLBARS share one layout: create 1, modify 2, delete 4, copy 8, publish
			// 16 and view 32.
			cbLayoutsCreate.Checked = r.CanDo(Elements.LAYOUT,1,RightLevel.forAUser);
			cbLayoutCopy.Checked = r.CanDo(Elements.LAYOUT,8,RightLevel.forAUser);
			cbLayoutsModifyUser.Checked = r.CanDo(Elements.LAYOUT,2,RightLevel.forAUser);
			cbLayoutsModifyGroup.Checked = r.CanDo(Elements.LAYOUT,2,RightLevel.forAGroup);
			cbLayoutsModifyAll.Checked = r.CanDo(Elements.LAYOUT,2,RightLevel.ignoreUser);
			cbLayoutsDeleteUser.Checked = r.CanDo(Elements.LAYOUT,4,RightLevel.forAUser);
			cbLayoutsDeleteGroup.Checked = r.CanDo(Elements.LAYOUT,4,RightLevel.forAGroup);
			cbLayoutsDeleteAll.Checked = r.CanDo(Elements.LAYOUT,4,RightLevel.ignoreUser);
			cbLayoutsPublishUser.Checked = r.CanDo(Elements.LAYOUT,16,RightLevel.forAUser);
			cbLayoutsPublishGroup.Checked = r.CanDo(Elements.LAYOUT,16,RightLevel.forAGroup);
			cbLayoutsPublishAll.Checked = r.CanDo(Elements.LAYOUT,16,RightLevel.ignoreUser);
			cbLayoutsViewUser.Checked = r.CanDo(Elements.LAYOUT,32,RightLevel.forAUser);
			cbLayoutsViewGroup.Checked = r.CanDo(Elements.LAYOUT,32,RightLevel.forAGroup);
			cbLayoutsViewAll.Checked = r.CanDo(Elements.LAYOUT,32,RightLevel.ignoreUser);
			cbToolBarsCreate.Checked = r.CanDo(Elements.TOOLBARS,1,RightLevel.forAUser);
			cbToolBarsCopy.Checked = r.CanDo(Elements.TOOLBARS,8,RightLevel.forAUser);
			cbToolBarsModifyUser.Checked = r.CanDo(Elements.TOOLBARS,2,RightLevel.forAUser);
			cbToolBarsModifyGroup.Checked = r.CanDo(Elements.TOOLBARS,2,RightLevel.forAGroup);
			cbToolBarsModifyAll.Checked = r.CanDo(Elements.TOOLBARS,2,RightLevel.ignoreUser);
			cbToolBarsDeleteUser.Checked = r.CanDo(Elements.TOOLBARS,4,RightLevel.forAUser);
			cbToolBarsDeleteGroup.Checked = r.CanDo(Elements.TOOLBARS,4,RightLevel.forAGroup);
			cbToolBarsDeleteAll.Checked = r.CanDo(Elements.TOOLBARS,4,RightLevel.ignoreUser);
			cbToolBarsPublishUser.Checked = r.CanDo(Elements.TOOLBARS,16,RightLevel.forAUser);
			cbToolBarsPublishGroup.Checked = r.CanDo(Elements.TOOLBARS,16,RightLevel.forAGroup);
			cbToolBarsPublishAll.Checked = r.CanDo(Elements.TOOLBARS,16,RightLevel.ignoreUser);
			cbToolBarsViewUser.Checked = r.CanDo(Elements.TOOLBARS,32,RightLevel.forAUser);
			cbToolBarsViewGroup.Checked = r.CanDo(Elements.TOOLBARS,32,RightLevel.forAGroup);
			cbToolBarsViewAll.Checked = r.CanDo(Elements.TOOLBARS,32,RightLevel.ignoreUser);
			// The remaining boxes are set straight from CRights properties.
			cbDoNotAllowGrabtoFile.Checked = r.CanGrabToFile;
			cbAllowRemoteControlManagerUse.Checked = r.CanConfigureRemoteManager;
			// Only this radio button is assigned here. Its sibling buttons are not set by this
			// method.
			rbXTConfigAll.Checked = r.CanConfigureAllServers;
			cbMetadataManageProfile.Checked = r.CanManageProfile;
			cbMetadataProfile.Checked = r.CanChangeProfile;
		}

		/// <summary>
		/// The groups the record belongs to (UserTree parents) go to listViewUserGroup, the other
		/// groups to listViewGroup; each item carries the group ID in its Tag.
		/// </summary>
		private void LoadGroups(int _UserID)
		{
			// Both lists are cleared before the connection check, so without a database the group
			// tab ends up empty rather than keeping the previous record's groups.
			listViewGroup.Items.Clear();
			listViewUserGroup.Items.Clear();
			if (m_IpRemoteDb == null)
			{
				return;
			}
			// Declared outside the try so that finally can close it on every path.
			SqlDataReader reader = null;
			try
			{
				// A single query returns every non-deleted group, sorted by name, with a 0 or 1
				// flag. The flag is 1 when UserTree links that group as parent and this record as
				// child. For example, if user 12 is in group 4, the row for group 4 comes back
				// with flag 1. Any result other than OK skips the loop and leaves both lists
				// empty.
				if (m_IpRemoteDb.Select(ref reader, "SELECT ID, Name, CASE WHEN EXISTS (SELECT 0 FROM UserTree WHERE ParentID = Users.ID AND ChildID = @3) THEN 1 ELSE 0 END FROM Users WHERE Type = @1 AND Status != @2 ORDER BY Name",
					(byte)TorvoLinUserType.Group, (byte)TorvoLinUserStatus.Deleted, _UserID) == TorvoLinReturnCode.General.Default.OK)
				{
					// Each row becomes one item in exactly one of the two lists.
					while (reader.Read())
					{
						// A NULL name becomes empty text, because GetString would throw on it.
						ListViewItem item = new ListViewItem(reader.IsDBNull(1) ? "" : reader.GetString(1));
						// The boxed int ID lets an item be traced back to its Users row after the
						// user moves it between lists.
						item.Tag = reader.GetInt32(0);
						// In SQL Server the CASE with integer literals yields an int column, which
						// is why GetInt32 can read the flag.
						if (reader.GetInt32(2) == 1)
							listViewUserGroup.Items.Add(item);
						else
							listViewGroup.Items.Add(item);
					}
				}
			}
			catch (Exception ex)
			{
				// Read errors are logged here and do not reach the Load that called this, so the
				// lists may be only partly filled.
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				// reader is still null if Select threw before assigning it.
				if (reader != null)
					reader.Close();
			}
		}

		/// <summary>
		/// Sets the captions of the three tabs from resource strings. No other control text is
		/// changed here.
		/// </summary>
		private void ChangeLanguage()
		{
			// If one lookup fails, the captions after it keep their previous text, and the error
			// is only logged.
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
