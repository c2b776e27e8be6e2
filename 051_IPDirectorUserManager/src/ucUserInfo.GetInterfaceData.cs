/*
 * Copies what the user-editing control shows back into the m_CurrentUser object. GetInterfaceData
 * reads text boxes for identity fields, the group list view for group IDs, and many check boxes
 * for per-element rights. It also reads limit fields for browse speed, clip count and durations,
 * and channel trees for player, recorder and ingest resources. Rights, group IDs and resource
 * lists are replaced or cleared rather than merged, so each call rebuilds those parts from the
 * controls alone. Any exception is logged and swallowed, which can leave m_CurrentUser only partly
 * updated.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using UserManager;
using IpdDataObject;
using System.Collections.Generic;
using CLog = Log.CLog;
namespace IP_Director_User_Manager
{
	public partial class ucUserInfo : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Takes no arguments and returns nothing; its output is the changed m_CurrentUser. It
		/// reads m_Action, m_SecondIpRemoteDb and m_LogType. m_CurrentUser must be non-null, and
		/// its XT serial lists and StorageRessources must already exist, because further down they
		/// are cleared, not created.
		/// </summary>
		public void GetInterfaceData()
		{
			// One try block wraps every step, so a failure at any point stops all remaining
			// assignments. Fields set before the failure keep their new values, and later ones
			// keep whatever they held before the call.
			try
			{
				// Creating or editing a user fills the full personal card. Any other m_Action
				// value is handled as profile editing, which touches only Name and AdditionnalInfo
				// and leaves Login, IsAdmin and the contact fields as they were.
				if ( m_Action == Operation.EditUser || m_Action == Operation.NewUser )
				{
					// Every text value is trimmed, so leading or trailing spaces typed in the form
					// never reach the record; a box holding only spaces yields an empty string.
					m_CurrentUser.Login				= tbLogin.Text.Trim();
					m_CurrentUser.IsAdmin			= cbIsAdmin.Checked;
					m_CurrentUser.OfficePhone		= tbOfficePhone.Text.Trim();
					m_CurrentUser.OfficeExt			= tbExt.Text.Trim();
					m_CurrentUser.OfficeLocation	= tbLocation.Text.Trim();
					m_CurrentUser.Name				= tbName.Text.Trim();
					m_CurrentUser.Surname			= tbSurname.Text.Trim();
					m_CurrentUser.Job				= tbJob.Text.Trim();
					m_CurrentUser.Email				= tbEmail.Text.Trim();
					m_CurrentUser.PrivateAddress	= tbPrivateAddress.Text.Trim();
					m_CurrentUser.PrivateMobile		= tbPrivateMobile.Text.Trim();
					m_CurrentUser.PrivatePhone		= tbPrivatePhone.Text.Trim();
					m_CurrentUser.AdditionnalInfo	= tbAdditionnalInfo.Text.Trim();
				}
				else
				{
					// Profile mode stores the profile's name and description in the same Name and
					// AdditionnalInfo properties, read from two different text boxes than in user
					// mode.
					m_CurrentUser.Name				= tbProfileName.Text.Trim();
					m_CurrentUser.AdditionnalInfo	= tbProfileCaract.Text.Trim();
				}

				// get the group ID
				m_CurrentUser.ListID = new ArrayList();
				// The group list is rebuilt from the list view on each call, so removing a row
				// from the view drops that group ID. With no rows, ListID is an empty ArrayList,
				// not null.
				for ( int i = 0 ; i < listViewUserGroup.Items.Count ; i++ )
				{
					// Each row's Tag is stored as it stands, so ListID receives whatever object
					// was put into Tag when the row was added.
					m_CurrentUser.ListID.Add( listViewUserGroup.Items[i].Tag );
				}
				//on recupere les data sur les droits

				m_CurrentUser.Rights = new UserManager.CRights();
				//BIN
				if( cbBinCreate.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.BIN,1,RightLevel.forAUser);
				// Each permission is an action code plus a scope. The User, Group and All
				// check-box suffixes map to RightLevel.forAUser, forAGroup and ignoreUser. One
				// SetCanDo call is made per checked box, so checking Modify for both User and All
				// makes two calls with code 2.
				if( cbBinModifyUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.BIN,2,RightLevel.forAUser);
				if( cbBinModifyGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.BIN,2,RightLevel.forAGroup);
				if( cbBinModifyAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.BIN,2,RightLevel.ignoreUser);
				if( cbBinDeleteUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.BIN,4,RightLevel.forAUser);
				if( cbBinDeleteGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.BIN,4,RightLevel.forAGroup);
				if( cbBinDeleteAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.BIN,4,RightLevel.ignoreUser);
				if( cbBinPublishUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.BIN,8,RightLevel.forAUser);
				if( cbBinPublishGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.BIN,8,RightLevel.forAGroup);
				if( cbBinPublishAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.BIN,8,RightLevel.ignoreUser);
				if( cbBinViewUser.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.BIN,16,RightLevel.forAUser);
				if( cbBinViewGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.BIN,16,RightLevel.forAGroup);
				if( cbBinViewAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.BIN,16,RightLevel.ignoreUser);
				//Automation Roll Config Change
				if( cbABRollConfigCh.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.AutomationRollConfClient,1,RightLevel.forAUser);
				// The two automation roll rights exist only in user scope, with codes 1 and 2.
				if( cbABRollControlCh.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.AutomationRollConfClient,2,RightLevel.forAUser);
				//CLIP
				if( cbClipCreate.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.CLIP,1,RightLevel.forAUser);
				// Action codes are powers of two, but which action a code stands for differs per
				// element. For CLIP, copy is 16, move 8, publish 32, view 64 and send-to 128,
				// while for BIN view is 16. Check the element's own mapping before adding or
				// moving a box.
				if( cbClipCopy.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.CLIP,16,RightLevel.forAUser);
				if( cbClipModifyUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CLIP,2,RightLevel.forAUser);
				if( cbClipModifyGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CLIP,2,RightLevel.forAGroup);
				if( cbClipModifyAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CLIP,2,RightLevel.ignoreUser);
				if( cbClipSendTo.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.CLIP,128,RightLevel.forAUser);
				if( cbClipDeleteUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CLIP,4,RightLevel.forAUser);
				if( cbClipDeleteGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CLIP,4,RightLevel.forAGroup);
				if( cbClipDeleteAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CLIP,4,RightLevel.ignoreUser);
				// Force delete is a plain boolean on CRights, not a SetCanDo entry, so an
				// unchecked box writes false instead of simply being skipped.
				m_CurrentUser.Rights.ForceDeleteClipEvenInPlaylist_Timeline = cbForceDelete.Checked;
				if( cbClipMoveUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CLIP,8,RightLevel.forAUser);
				if( cbClipMoveGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CLIP,8,RightLevel.forAGroup);
				if( cbClipMoveAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.CLIP,8,RightLevel.ignoreUser);
				if( cbClipPublishUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CLIP,32,RightLevel.forAUser);
				if( cbClipPublishGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.CLIP,32,RightLevel.forAGroup);
				if( cbClipPublishAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CLIP,32,RightLevel.ignoreUser);
				if( cbClipViewUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CLIP,64,RightLevel.forAUser);
				if( cbClipViewGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CLIP,64,RightLevel.forAGroup);
				if( cbClipViewAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.CLIP,64,RightLevel.ignoreUser);
				//PL
				if( cbPLCreate.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,1,RightLevel.forAUser);
				// Import and end-cue permissions are booleans that are overwritten on every call,
				// unlike the SetCanDo rights, which are only ever added when a box is checked.
				m_CurrentUser.Rights.CanImportPlaylist = cbPLImport.Checked;
				m_CurrentUser.Rights.CanUseEndCue = cbEndCue.Checked;
				if( cbPLModifyUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,2,RightLevel.forAUser);
				if( cbPLModifyGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,2,RightLevel.forAGroup);
				if( cbPLModifyAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,2,RightLevel.ignoreUser);
				if( cbPLDeleteUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,4,RightLevel.forAUser);
				if( cbPLDeleteGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,4,RightLevel.forAGroup);
				if( cbPLDeleteAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,4,RightLevel.ignoreUser);
				if( cbPLMoveUser.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,8,RightLevel.forAUser);
				if( cbPLMoveGroup.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,8,RightLevel.forAGroup);
				if( cbPLMoveAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,8,RightLevel.ignoreUser);
				if( cbPLPublishUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,16,RightLevel.forAUser);
				if( cbPLPublishGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,16,RightLevel.forAGroup);
				if( cbPLPublishAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,16,RightLevel.ignoreUser);
				if( cbPLExportUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,128,RightLevel.forAUser);
				if( cbPLExportGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,128,RightLevel.forAGroup);
				if( cbPLExportAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,128,RightLevel.ignoreUser);
				if( cbPLViewUser.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,32,RightLevel.forAUser);
				if( cbPLViewGroup.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,32,RightLevel.forAGroup);
				if( cbPLViewAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.PLAYLIST,32,RightLevel.ignoreUser);

				//EDIT
				if( cbEditCreate.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.EDIT,1,RightLevel.forAUser);
				// For EDIT, send-to is 32, publish 8, view 16 and export 64. PLAYLIST above uses
				// 16 for publish, 32 for view and 128 for export, so the same action name can
				// carry a different code on each element.
				if( cbEditSendTo.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.EDIT,32,RightLevel.forAUser);
				m_CurrentUser.Rights.CanImportEdit = cbEditImport.Checked;
				if( cbEditModifyUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,2,RightLevel.forAUser);
				if( cbEditModifyGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,2,RightLevel.forAGroup);
				if( cbEditModifyAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,2,RightLevel.ignoreUser);
				if( cbEditDeleteUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,4,RightLevel.forAUser);
				if( cbEditDeleteGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,4,RightLevel.forAGroup);
				if( cbEditDeleteAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,4,RightLevel.ignoreUser);
				if( cbEditPublishUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,8,RightLevel.forAUser);
				if( cbEditPublishGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.EDIT,8,RightLevel.forAGroup);
				if( cbEditPublishAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,8,RightLevel.ignoreUser);
				if( cbEditExportUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,64,RightLevel.forAUser);
				if( cbEditExportGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,64,RightLevel.forAGroup);
				if( cbEditExportAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,64,RightLevel.ignoreUser);
				if( cbEditViewUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,16,RightLevel.forAUser);
				if( cbEditViewGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.EDIT,16,RightLevel.forAGroup);
				if( cbEditViewAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.EDIT,16,RightLevel.ignoreUser);
				//TL
				if( cbTLCreate.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,1,RightLevel.forAUser);
				// TIMELINE skips code 8: create 1, modify 2, delete 4, publish 16 and view 32.
				if( cbTLModifyUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,2,RightLevel.forAUser);
				if( cbTLModifyGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,2,RightLevel.forAGroup);
				if( cbTLModifyAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,2,RightLevel.ignoreUser);
				if( cbTLDeleteUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,4,RightLevel.forAUser);
				if( cbTLDeleteGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,4,RightLevel.forAGroup);
				if( cbTLDeleteAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,4,RightLevel.ignoreUser);
				if( cbTLPublishUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,16,RightLevel.forAUser);
				if( cbTLPublishGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,16,RightLevel.forAGroup);
				if( cbTLPublishAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,16,RightLevel.ignoreUser);
				if( cbTLViewUser.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,32,RightLevel.forAUser);
				if( cbTLViewGroup.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,32,RightLevel.forAGroup);
				if( cbTLViewAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.TIMELINE,32,RightLevel.ignoreUser);
				//DC Module
				if( cbDCConfigurationModify.Checked == true )		m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,32,RightLevel.forAUser);
				// For DubbingClient, configuration modify is code 32 in user scope only.
				// Production create is 1, and view, delete, modify and publish use 16, 4, 2 and 8
				// in all three scopes.
				if( cbDCProductionCreate.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,1,RightLevel.forAUser);
				if( cbDCProductionViewUser.Checked == true )		m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,16,RightLevel.forAUser);
				if( cbDCProductionViewGroup.Checked == true )		m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,16,RightLevel.forAGroup);
				if( cbDCProductionViewAll.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,16,RightLevel.ignoreUser);
				if( cbDCProductionDeleteUser.Checked == true )		m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,4,RightLevel.forAUser);
				if( cbDCProductionDeleteGroup.Checked == true )		m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,4,RightLevel.forAGroup);
				if( cbDCProductionDeleteAll.Checked == true )		m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,4,RightLevel.ignoreUser);
				if( cbDCProductionModifyUser.Checked == true )		m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,2,RightLevel.forAUser);
				if( cbDCProductionModifyGroup.Checked == true )		m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,2,RightLevel.forAGroup);
				if( cbDCProductionModifyAll.Checked == true )		m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,2,RightLevel.ignoreUser);
				if( cbDCProductionPublishUser.Checked == true )		m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,8,RightLevel.forAUser);
				if( cbDCProductionPublishGroup.Checked == true )	m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,8,RightLevel.forAGroup);
				if( cbDCProductionPublishAll.Checked == true )		m_CurrentUser.Rights.SetCanDo(Elements.DubbingClient,8,RightLevel.ignoreUser);
				//LS
				if( cbLSCreate.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.LS,1,RightLevel.forAUser);
				// For LS, import and export (8 and 16) exist only in user scope, while view is 32
				// and publish 64.
				if( cbLSImport.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.LS,8,RightLevel.forAUser);
				if( cbLSExport.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.LS,16,RightLevel.forAUser);
				if( cbLSModifyUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LS,2,RightLevel.forAUser);
				if( cbLSModifyGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LS,2,RightLevel.forAGroup);
				if( cbLSModifyAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.LS,2,RightLevel.ignoreUser);
				if( cbLSDeleteUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LS,4,RightLevel.forAUser);
				if( cbLSDeleteGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LS,4,RightLevel.forAGroup);
				if( cbLSDeleteAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.LS,4,RightLevel.ignoreUser);
				if( cbLSViewUser.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.LS,32,RightLevel.forAUser);
				if( cbLSViewGroup.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.LS,32,RightLevel.forAGroup);
				if( cbLSViewAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.LS,32,RightLevel.ignoreUser);
				if( cbLSPublishUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LS,64,RightLevel.forAUser);
				if( cbLSPublishGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LS,64,RightLevel.forAGroup);
				if( cbLSPublishAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LS,64,RightLevel.ignoreUser);
				//LOG
				if( cbLogCreate.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.LOG,1,RightLevel.forAUser);
				// LOG offers create, modify and delete only; no view or publish box is read for
				// it.
				if( cbLogModifyUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LOG,2,RightLevel.forAUser);
				if( cbLogModifyGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LOG,2,RightLevel.forAGroup);
				if( cbLogModifyAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LOG,2,RightLevel.ignoreUser);
				if( cbLogDeleteUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LOG,4,RightLevel.forAUser);
				if( cbLogDeleteGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LOG,4,RightLevel.forAGroup);
				if( cbLogDeleteAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LOG,4,RightLevel.ignoreUser);

				//CONFIG
				if( cbConsoleConfig.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CONFIG,2,RightLevel.forAUser);
				// CONFIG rights are all user scope: version is 1, configuration 2 and database 4.
				if( cbConsoleVersion.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.CONFIG,1,RightLevel.forAUser);
				if( cbConsoleDB.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.CONFIG,4,RightLevel.forAUser);
				//KG
				if( cbKGCreate.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.KLG,1,RightLevel.forAUser);
				// KLG and DICO share one layout: create 1, modify 2, delete 4, publish 8, view 16,
				// import 32 (user scope only) and export 64.
				if( cbKGImport.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.KLG,32,RightLevel.forAUser);
				if( cbKGModifyUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.KLG,2,RightLevel.forAUser);
				if( cbKGModifyGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.KLG,2,RightLevel.forAGroup);
				if( cbKGModifyAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.KLG,2,RightLevel.ignoreUser);
				if( cbKGDeleteUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.KLG,4,RightLevel.forAUser);
				if( cbKGDeleteGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.KLG,4,RightLevel.forAGroup);
				if( cbKGDeleteAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.KLG,4,RightLevel.ignoreUser);
				if( cbKGExportUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.KLG,64,RightLevel.forAUser);
				if( cbKGExportGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.KLG,64,RightLevel.forAGroup);
				if( cbKGExportAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.KLG,64,RightLevel.ignoreUser);
				if( cbKGViewUser.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.KLG,16,RightLevel.forAUser);
				if( cbKGViewGroup.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.KLG,16,RightLevel.forAGroup);
				if( cbKGViewAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.KLG,16,RightLevel.ignoreUser);
				if( cbKGPublishUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.KLG,8,RightLevel.forAUser);
				if( cbKGPublishGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.KLG,8,RightLevel.forAGroup);
				if( cbKGPublishAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.KLG,8,RightLevel.ignoreUser);
				//DICO
				if( cbDicoCreate.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.DICO,1,RightLevel.forAUser);
				if( cbDicoImport.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.DICO,32,RightLevel.forAUser);
				if( cbDicoModifyUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,2,RightLevel.forAUser);
				if( cbDicoModifyGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,2,RightLevel.forAGroup);
				if( cbDicoModifyAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,2,RightLevel.ignoreUser);
				if( cbDicoDeleteUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,4,RightLevel.forAUser);
				if( cbDicoDeleteGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,4,RightLevel.forAGroup);
				if( cbDicoDeleteAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,4,RightLevel.ignoreUser);
				if( cbDicoExportUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,64,RightLevel.forAUser);
				if( cbDicoExportGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,64,RightLevel.forAGroup);
				if( cbDicoExportAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,64,RightLevel.ignoreUser);
				if( cbDicoViewUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,16,RightLevel.forAUser);
				if( cbDicoViewGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,16,RightLevel.forAGroup);
				if( cbDicoViewAll.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.DICO,16,RightLevel.ignoreUser);
				if( cbDicoPublishUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,8,RightLevel.forAUser);
				if( cbDicoPublishGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.DICO,8,RightLevel.forAGroup);
				if( cbDicoPublishAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.DICO,8,RightLevel.ignoreUser);
				//KEYWORDS
				if( cbKwdCreate.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.KEYWORD,1,RightLevel.forAUser);
				// KEYWORD rights are user scope only, with modify at 2, delete at 4 and export at
				// 8.
				if( cbKwdDelete.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.KEYWORD,4,RightLevel.forAUser);
				if( cbKwdExport.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.KEYWORD,8,RightLevel.forAUser);
				if( cbKwdModify.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.KEYWORD,2,RightLevel.forAUser);
				//TARGET
				if( cbTargetCreate.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TARGET,1,RightLevel.forAUser);
				// TARGET has no modify right, and view is code 8 for this element.
				if( cbTargetDeleteUser.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.TARGET,4,RightLevel.forAUser);
				if( cbTargetDeleteGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.TARGET,4,RightLevel.forAGroup);
				if( cbTargetDeleteAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TARGET,4,RightLevel.ignoreUser);
				if( cbTargetViewUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TARGET,8,RightLevel.forAUser);
				if( cbTargetViewGroup.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TARGET,8,RightLevel.forAGroup);
				if( cbTargetViewAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TARGET,8,RightLevel.ignoreUser);
				//RESTORE
				if( cbRestoreViewGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.RESTORE,1,RightLevel.forAGroup);
				// RESTORE has a single action code, 1, with group and all scopes only; no
				// user-scope box is read.
				if( cbRestoreViewAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.RESTORE,1,RightLevel.ignoreUser);
				//file
				m_CurrentUser.Rights.CanDeleteFile				= cbCanDeleteFile.Checked;
				// These file and media-management permissions are booleans written on every call,
				// whatever the boxes hold.
				m_CurrentUser.Rights.CanCreateLightAsset		= cbUserCreatesLightAssets.Checked;
				m_CurrentUser.Rights.CanViewMediaMgmtViews		= cbViewMediaManager.Checked;
				//LAYOUT
				if( cbLayoutsCreate.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,1,RightLevel.forAUser);
				// LAYOUT and TOOLBARS share their codes: create 1, modify 2, delete 4, copy 8
				// (user scope only), publish 16 and view 32.
				if( cbLayoutCopy.Checked == true )					m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,8,RightLevel.forAUser);
				if( cbLayoutsModifyUser.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,2,RightLevel.forAUser);
				if( cbLayoutsModifyGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,2,RightLevel.forAGroup);
				if( cbLayoutsModifyAll.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,2,RightLevel.ignoreUser);
				if( cbLayoutsDeleteUser.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,4,RightLevel.forAUser);
				if( cbLayoutsDeleteGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,4,RightLevel.forAGroup);
				if( cbLayoutsDeleteAll.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,4,RightLevel.ignoreUser);
				if( cbLayoutsPublishUser.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,16,RightLevel.forAUser);
				if( cbLayoutsPublishGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,16,RightLevel.forAGroup);
				if( cbLayoutsPublishAll.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,16,RightLevel.ignoreUser);
				if( cbLayoutsViewUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,32,RightLevel.forAUser);
				if( cbLayoutsViewGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,32,RightLevel.forAGroup);
				if( cbLayoutsViewAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.LAYOUT,32,RightLevel.ignoreUser);
				//TOOLBARS
				if( cbToolBarsCreate.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,1,RightLevel.forAUser);
				if( cbToolBarsCopy.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,8,RightLevel.forAUser);
				if( cbToolBarsModifyUser.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,2,RightLevel.forAUser);
				if( cbToolBarsModifyGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,2,RightLevel.forAGroup);
				if( cbToolBarsModifyAll.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,2,RightLevel.ignoreUser);
				if( cbToolBarsDeleteUser.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,4,RightLevel.forAUser);
				if( cbToolBarsDeleteGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,4,RightLevel.forAGroup);
				if( cbToolBarsDeleteAll.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,4,RightLevel.ignoreUser);
				if( cbToolBarsPublishUser.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,16,RightLevel.forAUser);
				if( cbToolBarsPublishGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,16,RightLevel.forAGroup);
				if( cbToolBarsPublishAll.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,16,RightLevel.ignoreUser);
				if( cbToolBarsViewUser.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,32,RightLevel.forAUser);
				if( cbToolBarsViewGroup.Checked == true )			m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,32,RightLevel.forAGroup);
				if( cbToolBarsViewAll.Checked == true )				m_CurrentUser.Rights.SetCanDo(Elements.TOOLBARS,32,RightLevel.ignoreUser);

				// When the speed limit box is unchecked, MaxBrowse gets 255, which the code marks
				// as unlimited.
				if( cbUseSpeedLimitation.Checked == true )
				{
					switch( cbMaxBrowseSpeed.SelectedIndex )
					{
						// The combo index picks a fixed table value: index 0 gives 2, index 3
						// gives 10 and index 5 gives 35. Reordering the combo items changes the
						// stored speeds.
						case 0:	 m_CurrentUser.Rights.MaxBrowse = 2;	break;
						case 1:	 m_CurrentUser.Rights.MaxBrowse = 3;	break;
						case 2:	 m_CurrentUser.Rights.MaxBrowse = 5;	break;
						case 3:	 m_CurrentUser.Rights.MaxBrowse = 10;	break;
						case 4:	 m_CurrentUser.Rights.MaxBrowse = 20;	break;
						case 5:	 m_CurrentUser.Rights.MaxBrowse = 35;	break;
						// An index outside 0 to 5, including -1 when nothing is selected, falls
						// back to the lowest value, 2.
						default: m_CurrentUser.Rights.MaxBrowse = 2; 	break;
					}
				}
				else
				{
					m_CurrentUser.Rights.MaxBrowse = 255; // unlimited
				}

				// The maximum clip count accepts any text Convert.ToInt32 can parse. With the box
				// unchecked or the text unparsable, MaxClip becomes int.MaxValue.
				if( cbUseMaxNumberClip.Checked == true )
				{
					try
					{
						// For example "500" stores 500; a negative number such as "-3" also parses
						// and is stored unchanged.
						m_CurrentUser.Rights.MaxClip = Convert.ToInt32( tbMaxNumberClip.Text );
					}
					catch
					{
						// Empty, non-numeric or out-of-range text such as "abc" or "99999999999"
						// throws here. It is caught locally, so it yields int.MaxValue instead of
						// reaching the outer handler.
						m_CurrentUser.Rights.MaxClip = int.MaxValue;
					}
				}
				else
				{
					m_CurrentUser.Rights.MaxClip = int.MaxValue; // unlimited
				}

				// Clip Duration in secondes
				if( cbUseMaxClipDuration.Checked == true )
				{
					// The duration is read by fixed position as HH?MM?SS: characters 0-1 are
					// hours, 3-4 minutes and 6-7 seconds, and positions 2 and 5 are ignored
					// whatever they hold. For "01:30:15" this gives 1*3600 + 30*60 + 15 = 5415
					// seconds.
					m_CurrentUser.Rights.MaxClipDuration  = int.Parse( tbMaxClipDuration.Text[0].ToString()+tbMaxClipDuration.Text[1].ToString() ) * 3600;
					m_CurrentUser.Rights.MaxClipDuration += int.Parse( tbMaxClipDuration.Text[3].ToString()+tbMaxClipDuration.Text[4].ToString() ) *   60;
					// Text shorter than eight characters throws IndexOutOfRangeException, and a
					// non-digit pair throws FormatException. Neither is caught here, so the outer
					// handler logs it and every later step, including all channel lists, is
					// skipped.
					m_CurrentUser.Rights.MaxClipDuration += int.Parse( tbMaxClipDuration.Text[6].ToString()+tbMaxClipDuration.Text[7].ToString() );
				}
				else
				{
					// Unchecked means no limit, stored as int.MaxValue, the same value used for an
					// unlimited MaxClip.
					m_CurrentUser.Rights.MaxClipDuration = int.MaxValue; // unlimited
				}

				// Transfert duration in secondes
				if( cbUseMaxTransferDuration.Checked == true )
				{
					// Transfer duration uses the same fixed HH?MM?SS positions, so "00:10:00"
					// gives 0 + 10*60 + 0 = 600 seconds, with the same exceptions on short or
					// non-digit text.
					m_CurrentUser.Rights.SecondTransfert  = int.Parse( tbMaxTransferDuration.Text[0].ToString()+tbMaxTransferDuration.Text[1].ToString() ) * 3600;
					m_CurrentUser.Rights.SecondTransfert += int.Parse( tbMaxTransferDuration.Text[3].ToString()+tbMaxTransferDuration.Text[4].ToString() ) * 60;
					m_CurrentUser.Rights.SecondTransfert += int.Parse( tbMaxTransferDuration.Text[6].ToString()+tbMaxTransferDuration.Text[7].ToString() );
				}
				else
				{
					m_CurrentUser.Rights.SecondTransfert = int.MaxValue; // unlimited
				}

				// These three booleans copy their controls' checked state directly. The storage
				// tree further down is read only when the rbXTConfigSelect radio is checked.
				m_CurrentUser.Rights.CanGrabToFile				= cbDoNotAllowGrabtoFile.Checked;
				m_CurrentUser.Rights.CanConfigureRemoteManager	= cbAllowRemoteControlManagerUse.Checked;
				m_CurrentUser.Rights.CanConfigureAllServers		= rbXTConfigAll.Checked;

				// Playback & Record Channels
				m_CurrentUser.PlayerRessources = new List<PlayerItem>();
				// The player, source and ingest resource lists are replaced with new empty lists.
				// The four XT serial lists and StorageRessources are cleared in place instead, so
				// they must already be non-null when this runs.
				m_CurrentUser.SourceItemRessources = new List<SourceItem>();
				m_CurrentUser.IngestSourceItemRessources = new List<SourceItem>();
				m_CurrentUser.PlayersXTToControl.Clear();
				m_CurrentUser.PlayersXTToVisu.Clear();
				m_CurrentUser.SourceItemsXTToControl.Clear();
				m_CurrentUser.SourceItemsXTToVisu.Clear();
				m_CurrentUser.StorageRessources.Clear();

				// Playout Machines
				for( int i = 0 ; i < this.treeViewPlayCont.Nodes.Count ; i++ )
				{
					// In the playout control tree, each checked child node adds its PlayerItem to
					// PlayerRessources. When the root is also checked, that item's LsmSerialNum
					// joins PlayersXTToControl, and the Contains test keeps each serial listed
					// once however many children are checked.
					for( int j = 0 ; j < this.treeViewPlayCont.Nodes[i].Nodes.Count ; j++ )
					{
						if( ((LorviDor.IpdTreeNode)this.treeViewPlayCont.Nodes[i].Nodes[j]).CheckState == CheckState.Checked )
						{
							m_CurrentUser.PlayerRessources.Add( (PlayerItem)this.treeViewPlayCont.Nodes[i].Nodes[j].Tag );
							if( ((LorviDor.IpdTreeNode)this.treeViewPlayCont.Nodes[i]).CheckState == CheckState.Checked
								&& m_CurrentUser.PlayersXTToControl.Contains( ((PlayerItem)this.treeViewPlayCont.Nodes[i].Nodes[j].Tag).LsmSerialNum.Value ) == false )
							{
								m_CurrentUser.PlayersXTToControl.Add( ((PlayerItem)this.treeViewPlayCont.Nodes[i].Nodes[j].Tag).LsmSerialNum.Value );
							}
						}
					}
				}

				// Record Machines
				for( int i = 0 ; i < this.treeViewRecCont.Nodes.Count ; i++ )
				{
					// The recorder control tree follows the same two-level pattern, filling
					// SourceItemRessources and SourceItemsXTToControl from SourceItem tags.
					for( int j = 0 ; j < this.treeViewRecCont.Nodes[i].Nodes.Count ; j++ )
					{
						if( ((LorviDor.IpdTreeNode)this.treeViewRecCont.Nodes[i].Nodes[j]).CheckState == CheckState.Checked )
						{
							m_CurrentUser.SourceItemRessources.Add( (SourceItem)this.treeViewRecCont.Nodes[i].Nodes[j].Tag );
							if( ((LorviDor.IpdTreeNode)this.treeViewRecCont.Nodes[i]).CheckState == CheckState.Checked
								&& m_CurrentUser.SourceItemsXTToControl.Contains( ((SourceItem)this.treeViewRecCont.Nodes[i].Nodes[j].Tag).LsmSerialNum.Value ) == false )
							{
								m_CurrentUser.SourceItemsXTToControl.Add( ((SourceItem)this.treeViewRecCont.Nodes[i].Nodes[j].Tag).LsmSerialNum.Value );
							}
						}
					}
				}

				// Standalone Ingest Machines
				for( int i = 0 ; i < this.treeViewIngestCont.Nodes.Count ; i++ )
				{
					// The ingest control tree is read three levels deep. A checked second-level
					// node adds its SourceItem, then each of its checked children is added too;
					// children under an unchecked node are never read. No serial list is filled
					// for ingest.
					for( int j = 0 ; j < this.treeViewIngestCont.Nodes[i].Nodes.Count ; j++ )
					{
						if( ((LorviDor.IpdTreeNode)this.treeViewIngestCont.Nodes[i].Nodes[j]).CheckState == CheckState.Checked )
						{
							m_CurrentUser.IngestSourceItemRessources.Add( (SourceItem)this.treeViewIngestCont.Nodes[i].Nodes[j].Tag );
							for( int k = 0 ; k < this.treeViewIngestCont.Nodes[i].Nodes[j].Nodes.Count ; k++ )
							{
								if( ((LorviDor.IpdTreeNode)this.treeViewIngestCont.Nodes[i].Nodes[j].Nodes[k]).CheckState == CheckState.Checked )
								{
									m_CurrentUser.IngestSourceItemRessources.Add( (SourceItem)this.treeViewIngestCont.Nodes[i].Nodes[j].Nodes[k].Tag );
								}
							}
						}
					}
				}

				// Playout Visu Channels

				for( int i = 0 ; i < this.treeViewPlayVis.Nodes.Count ; i++ )
				{
					// The view trees run after the control trees, so PlayerRessources already
					// holds the controlled channels when CanViewPlayer is called. A checked view
					// channel is added only when CanViewPlayer returns false, and its CanControl
					// is set to false first.
					for( int j = 0 ; j < this.treeViewPlayVis.Nodes[i].Nodes.Count ; j++ )
					{
						if( ((LorviDor.IpdTreeNode)this.treeViewPlayVis.Nodes[i].Nodes[j]).CheckState == CheckState.Checked )
						{
							PlayerItem pi = (PlayerItem)this.treeViewPlayVis.Nodes[i].Nodes[j].Tag;
							if( m_CurrentUser.CanViewPlayer( pi.LsmSerialNum.Value, pi.Num.Value, true ) == false )
							{
								pi.CanControl.Value = false;
								m_CurrentUser.PlayerRessources.Add( pi );
							}

							// Serial collection for viewing mirrors the control case: the root
							// must be checked, and each LsmSerialNum goes into PlayersXTToVisu
							// once.
							if( ((LorviDor.IpdTreeNode)this.treeViewPlayVis.Nodes[i]).CheckState == CheckState.Checked
								&& m_CurrentUser.PlayersXTToVisu.Contains( pi.LsmSerialNum.Value ) == false )
							{
								m_CurrentUser.PlayersXTToVisu.Add( pi.LsmSerialNum.Value );
							}
						}
					}
				}

				// Record Visu Channels
				for( int i = 0 ; i < this.treeViewRecVis.Nodes.Count ; i++ )
				{
					// Recorder viewing repeats the playout view logic, but checks channels by ID
					// through CanViewSourceItem, passing m_SecondIpRemoteDb along.
					for( int j = 0 ; j < this.treeViewRecVis.Nodes[i].Nodes.Count ; j++ )
					{
						if( ((LorviDor.IpdTreeNode)this.treeViewRecVis.Nodes[i].Nodes[j]).CheckState == CheckState.Checked )
						{
							SourceItem si = (SourceItem)this.treeViewRecVis.Nodes[i].Nodes[j].Tag;
							if( m_CurrentUser.CanViewSourceItem( si.ID.Value, true, m_SecondIpRemoteDb ) == false )
							{
								si.CanControl.Value = false;
								m_CurrentUser.SourceItemRessources.Add( si );
							}

							if( ((LorviDor.IpdTreeNode)this.treeViewRecVis.Nodes[i]).CheckState == CheckState.Checked
								&& m_CurrentUser.SourceItemsXTToVisu.Contains( si.LsmSerialNum.Value ) == false )
							{
								m_CurrentUser.SourceItemsXTToVisu.Add( si.LsmSerialNum.Value );
							}
						}
					}
				}

				// Standalone Ingest Visu Channels
				for( int i = 0 ; i < this.treeViewIngestCont.Nodes.Count ; i++ )
				{
					// This pass walks treeViewIngestCont a second time, over its first two levels
					// only. Checked nodes for which CanViewSourceItem returns false are added to
					// IngestSourceItemRessources with CanControl set to true.
					for( int j = 0 ; j < this.treeViewIngestCont.Nodes[i].Nodes.Count ; j++ )
					{
						if( ((LorviDor.IpdTreeNode)this.treeViewIngestCont.Nodes[i].Nodes[j]).CheckState == CheckState.Checked )
						{
							SourceItem si = (SourceItem)this.treeViewIngestCont.Nodes[i].Nodes[j].Tag;
							if( m_CurrentUser.CanViewSourceItem( si.ID.Value, true, m_SecondIpRemoteDb ) == false )
							{
								si.CanControl.Value = true;
								m_CurrentUser.IngestSourceItemRessources.Add( si );
							}
						}
					}
				}

				// XT config to control
				if( this.rbXTConfigSelect.Checked )
				{
					// Storage resources are collected only in select mode: each checked root
					// node's Tag is cast to int and added. Otherwise StorageRessources stays empty
					// after the earlier Clear. A Tag that is not a boxed int throws, and the outer
					// handler logs it.
					for( int i = 0 ; i < this.treeViewXTMgmt.Nodes.Count ; i++ )
					{
						if( ((LorviDor.IpdTreeNode)this.treeViewXTMgmt.Nodes[i]).CheckState == CheckState.Checked )
						{
							m_CurrentUser.StorageRessources.Add( (int)this.treeViewXTMgmt.Nodes[i].Tag );
						}
					}
				}

				// These all-channel flags copy their radio buttons, so each is false when another
				// option is chosen. The per-channel lists above are filled whatever these flags
				// hold.
				m_CurrentUser.Rights.ContAllPlay = this.rbPlayContAll.Checked;
				m_CurrentUser.Rights.ContAllRec = this.rbRecContAll.Checked;
				m_CurrentUser.Rights.ViewAllPlay = this.rbPlayVisiAll.Checked;
				m_CurrentUser.Rights.ViewAllRec = this.rbRecVisiAll.Checked;
				m_CurrentUser.Rights.ViewAllIngestRec = this.rbIngestContAll.Checked;
				// Local channels are enabled when either the playout control radio or the playout
				// view radio has its local option chosen.
				m_CurrentUser.Rights.UseLocalChannels = this.rbPlayContUseLocal.Checked || this.rbPlayVisiUseLocal.Checked;

				// Combo index 0, 1 and 2 pick the XT, DjCip and Standard modes. Any other index,
				// such as -1 with nothing selected, leaves ClipMode at its previous value.
				switch( this.cbBrowserType.SelectedIndex )
				{
					case 0:		m_CurrentUser.ClipMode = RenlaNix.CIPRemoteConstants.Mode.XT; 		break;
					case 1:		m_CurrentUser.ClipMode = RenlaNix.CIPRemoteConstants.Mode.DjCip;	break;
					case 2:		m_CurrentUser.ClipMode = RenlaNix.CIPRemoteConstants.Mode.Standard;	break;
				}
				// ChannelMode is always set to the same mode as ClipMode; no separate control sets
				// it.
				m_CurrentUser.ChannelMode = m_CurrentUser.ClipMode;

				// The two metadata profile permissions are read last, so any earlier exception
				// leaves them at their previous values.
				m_CurrentUser.Rights.CanManageProfile = this.cbMetadataManageProfile.Checked;
				m_CurrentUser.Rights.CanChangeProfile = this.cbMetadataProfile.Checked;
			}
			catch( Exception ex )
			{
				// Exceptions are only logged under m_LogType and the method returns normally, so a
				// caller cannot tell from the call whether m_CurrentUser was fully updated.
				CLog.Log.AddException( m_LogType, ex );
			}
		}
	}
}
