/*
 * Manages the playlist view's display text and the editing state around it. It localizes the menu
 * items and the column header names, and rebuilds the list of columns shown by default. It handles
 * the LSM ID and name text boxes, which load a playlist through the controller when Enter is
 * pressed. It enables the context menu items by lock, rights and clipboard content, and keeps an
 * ordered record of the selected grid rows. The text boxes share one pattern: on Enter, shortcuts
 * are switched off and the current text is saved in the box's Tag. On Leave, shortcuts are
 * switched back on and the saved or loaded text is shown again. Selection changes pass through
 * ManageSelectRows, which keeps m_ListSelectedRow (row indices in the order they were selected)
 * and m_listSelectedRowID (the GUIDs of those elements) in step.
 */
namespace ControlPanelUtils
{
using CLog = Log.CLog;
	using Log;
	using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;
	using JallaDex;
	using UserManager;
	using PlaylistControler;
	using IpdDataObject;
	using KeywordOperations;
	using MetadataUI;
	using System.Data;
    using System.Linq;
    using IPClipManager;
	using System.CodeDom;


	/// <summary>
	/// This class is an implementation of IPlaylistView. This user control is used to display the contents of a playlist
	/// inside the control panel. The user has the possibility to modify the playlist content, to open the details window of 
	/// clips, to use the contextual menu to trigger actions on the playlist, to drag & drop clips from the local databases toward 
	/// the playlist...

	/// The playlist is a list of clips you wants to be displayed on a channel (like a playout list)
	/// </summary>

	public partial class PlaylistView : UserControl, IPlaylistView, IpdInterfaces.IChildDesktop
	{

		/// <summary>
		/// Set UI language for clicp List (Playlist) and current clip
		/// </summary>
		public void ChangeLanguage()
		{
			// All assignments share one try block, so a failing resource lookup stops the rest.
			// The items set before the failure keep their new text and the later ones keep their
			// old text. The exception is only logged.
			try
			{
				this.lbtcnexttranstion.Text = JallaDex.RsxMgr.GetString("PLAYLIST_TIMEUNTILTRANSI");
				this.tmiCut.Text = JallaDex.RsxMgr.GetString("CUT");
				this.tmiCopy.Text = JallaDex.RsxMgr.GetString("COPY");
				this.tmiPaste.Text = JallaDex.RsxMgr.GetString("PASTE");
				this.tmiRemoveSelected.Text = JallaDex.RsxMgr.GetString("PLAYLIST_REMOVEELEMENT");
				this.tmiExport.Text = JallaDex.RsxMgr.GetString("DBCLIENT_MENU_EXPORTDOT");
				this.tmiImport.Text = JallaDex.RsxMgr.GetString("DBCLIENT_MENU_IMPORTDOT");
				this.tmiGenerageTCOUTPUT.Text = JallaDex.RsxMgr.GetString("PLAYLIST_REGENERATETCOUTPUT");
				this.tmiCopyToTimeline.Text = JallaDex.RsxMgr.GetString("PLAYLIST_COPYONLINETIMELINE");

				this.lbNamePL.Text = JallaDex.RsxMgr.GetString("CONTROLPANEL_PLAYLIST_NAME");
				this.gbTransition.Text = JallaDex.RsxMgr.GetString("CONTROLPANEL_PLAYLIST_CLIPTRANSITION");
				this.menuToolStripMenuItem.Text = JallaDex.RsxMgr.GetString("CONTROLPANEL_PLAYLIST_MENU");

				this.tmiNewPl.Text = JallaDex.RsxMgr.GetString("PLAYLIST_CREANENEWPL");
				this.tmiCopyClips.Text = JallaDex.RsxMgr.GetString("PLAYLIST_COPYPLLOCAL");
				this.tmiCopyLong.Text = JallaDex.RsxMgr.GetString("DBCLIENT_MENU_COPYLONG");
				this.tmiCopyShort.Text = JallaDex.RsxMgr.GetString("DBCLIENT_MENU_COPYSHORT");
				this.tmiSendTo.Text = JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SENDTO");
				this.tmiFlattenToXT.Text = JallaDex.RsxMgr.GetString("PLAYLIST_CCONTEXTUALMENU_FLATTENTOXT");
				this.tmiBackupToNrl.Text = JallaDex.RsxMgr.GetString("PLAYLIST_CCONTEXTUALMENU_BCKNEARLINE");
				this.tmiPublish.Text = JallaDex.RsxMgr.GetString("PLAYLIST_PUBLISH");
				this.tmiRenamePl.Text = JallaDex.RsxMgr.GetString("PLAYLIST_RENAME_PL");
				this.tmiDeletePL.Text = JallaDex.RsxMgr.GetString("PLAYLIST_DELETE_PL");
                this.tmiDeletePLAndClips.Text = JallaDex.RsxMgr.GetString("PLAYLIST_DELETE_PL_AND_CLIPS");
				this.tmiDeleteUnused.Text = JallaDex.RsxMgr.GetString("PLAYLIST_DELALLUNUSEDPL");
				this.tmiSetDefaultPL.Text = JallaDex.RsxMgr.GetString("PLAYLIST_SETDEFAULTPL");
				this.tmiOfflineCopy.Text = JallaDex.RsxMgr.GetString("PLAYLIST_CREATEOFFLINECOPY");
				this.tmiCopyMove.Text = JallaDex.RsxMgr.GetString("PLAYLIST_COPY_MOVE");
				this.tmiProperties.Text = JallaDex.RsxMgr.GetString("PLAYLIST_PROPERTIES");
				this.tmiRemoveSelected.Text = JallaDex.RsxMgr.GetString("PLAYLIST_REMOVESELELEMENT");
				this.tmiRemoveAll.Text = JallaDex.RsxMgr.GetString("PLAYLIST_REMOVEALLELEMENT");
				this.ImsShowHeader.Text = JallaDex.RsxMgr.GetString("HIDE");
				this.tmiOrganize.Text = JallaDex.RsxMgr.GetString("PLAYLIST_ORGANIZE");
				this.tmiSaveGrid.Text = JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SAVEGRIDORG");
				this.tmiResetGrid.Text = JallaDex.RsxMgr.GetString("CONTROLPANEL_PLAYLIST_RESET_GRID_ORGANIZATION");
				this.tmiRemoveFromBin.Text = JallaDex.RsxMgr.GetString("CONTROLPANEL_PLAYLIST_REMOVE_FROM_BIN");
				this.tmiSearchClipsNotInPL.Text = JallaDex.RsxMgr.GetString("PLAYLIST_SEARCH_CLIPS_NOT_IN_PLAYLIST");

				// These fields hold localized header strings rather than controls. They are also
				// used as the entries of m_DefaultCheckedColumns below, so they must be assigned
				// before that list is rebuilt.
				this.m_DataColumn_videoEffect = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOEFFECT");
				this.m_DataColumn_videoEffectDuration = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOEFFECTDURATION");
				this.m_DataColumn_startMode = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_STARTMODE");
				this.m_DataColumn_status = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_STATUS");
				this.m_DataColumn_tags = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_TAGS");
				this.m_DataColumn_thumbnail = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_THUMBNAIL");
				this.m_DataColumn_name = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_NAME");
				this.m_DataColumn_tcTrack = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_TCTRACK");
				this.m_DataColumn_duration = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_DURATION");
				this.m_DataColumn_source = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_SOURCE");
				this.m_DataColumn_lsmId = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_LSMID");
				this.m_DataColumn_Speed = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_SPEED");
				this.m_DataColumn_SplitAudio = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_SPLITAUDIO");
				this.m_DataColumn_AudioEffect = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_AUDIOEFFECT");
				this.m_DataColumn_audioEffectDuration = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_AUDIOEFFECTDURATION");
				this.m_DataColumn_OnAirDate = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_ONAIRDATE");
				this.m_DataColumn_videoTcINLTC = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINLTC");
				this.m_DataColumn_videoTcOUTLTC = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTLTC");
				this.m_DataColumn_videoTcINUSER = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINUSER");
				this.m_DataColumn_videoTcOUTUSER = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTUSER");
				this.m_DataColumn_videoTcINPrimary = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINPRIMARY");
				this.m_DataColumn_videoTcOUTPrimary = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTPRIMARY");
				this.m_DataColumn_videoTcINDateLTC = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINDATELTC");
				this.m_DataColumn_videoTcOUTDateLTC = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTDATELTC");
				this.m_DataColumn_videoTcINDateUSER = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINDATEUSER");
				this.m_DataColumn_videoTcOUTDateUSER = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTDDATEUSER");
				this.m_DataColumn_videoTcINDatePrimary = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINDATEPRIMARY");
				this.m_DataColumn_videoTcOUTDatePrimary = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTDATEPRIMARY");
				this.m_DataColumn_umID = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_UMID");
				this.m_DataColumn_varID = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VARID");
				this.m_DataColumn_loop = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_LOOP");
				this.m_DataColumn_type = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_TYPE");
				this.m_DataColumn_AssetItem = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_ASSETITEM");

				this.m_VFXDurationHeaderText = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VFXDURATIONHEADER");
				this.m_AFXDurationHeaderText = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_AFXDURATIONHEADER");

				this.m_DataColumn_AudioLevel = JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_AUDIOLEVEL");

				this.m_DataColumn_CustomField1 = "Custom field 1";
				this.m_DataColumn_CustomField2 = "Custom field 2";
				this.m_DataColumn_CustomField3 = "Custom field 3";
				this.m_DataColumn_CustomField4 = "Custom field 4";
				this.m_DataColumn_CustomField5 = "Custom field 5";
				this.m_DataColumn_CustomField6 = "Custom field 6";

				// The custom field headers come from the database parameter object, not from the
				// resource manager, so they follow the site configuration rather than the UI
				// language.
				this.m_DataColumn_CustomField1 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CustomField1;
				this.m_DataColumn_CustomField2 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CustomField2;
				this.m_DataColumn_CustomField3 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CustomField3;
				this.m_DataColumn_CustomField4 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CustomField4;
				this.m_DataColumn_CustomField5 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CustomField5;
				this.m_DataColumn_CustomField6 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CustomField6;

				// The list is cleared first because it is rebuilt from the freshly localized
				// names. Calling this method again, for example after a language switch, must not
				// leave headers in the old language or add duplicates. Five columns are checked by
				// default: name, status, duration, and the primary TC in and out.
				this.m_DefaultCheckedColumns.Clear();
				this.m_DefaultCheckedColumns.Add(this.m_DataColumn_name);
				this.m_DefaultCheckedColumns.Add(this.m_DataColumn_status);
				this.m_DefaultCheckedColumns.Add(this.m_DataColumn_duration);
				this.m_DefaultCheckedColumns.Add(this.m_DataColumn_videoTcINPrimary);
				this.m_DefaultCheckedColumns.Add(this.m_DataColumn_videoTcOUTPrimary);

			}
			catch (Exception ex)
			{
				// Logged under this view's log type; the method does not rethrow.
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Event Cancelled
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">DataGridViewDataErrorEventArgs</param>
		private void clipListDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{ }

		/// <summary>
		/// Handle click on 'gererate TC output' contextual menu option
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">Event args</param>
		private void tmiGenerageTCOUTPUT_Click(object sender, EventArgs e)
		{
			try
			{
				// The continuous TC output track is regenerated by the playlist event catcher;
				// this handler only forwards the menu click.
				this.m_playlistEventCatcher.SetContinuousTCTrack();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Event selectAll LSM's Text
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbLsmIDPL_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// Only the first mouse-up after the box gets focus selects the whole text. Later
				// clicks place the caret normally, until Leave resets the counter to zero.
				if (m_mouseupInClipListLsmIDtimes == 0)
				{
					tbLsmIDPL.SelectAll();
					m_mouseupInClipListLsmIDtimes++;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Event clipListLsmIdBox leave
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbLsmIDPL_Leave(object sender, EventArgs e)
		{

			try
			{
				// The counter is reset so the next focus again selects all on the first click.
				// Shortcuts are switched back on because Enter switched them off.
				this.m_mouseupInClipListLsmIDtimes = 0;
				ShortcutActivated = true;

				// Tag still holds the text saved on Enter unless a playlist loaded in KeyPress,
				// which sets Tag to null. So a failed or abandoned edit reverts to the earlier ID,
				// while a successful load keeps the new one.
				if (tbLsmIDPL.Tag != null)
				{
					tbLsmIDPL.Text = tbLsmIDPL.Tag.ToString();
				}

				// Clears the highlighted selection so the box does not stay visibly selected after
				// focus leaves.
				if (tbLsmIDPL.SelectedText.Length > 0)
				{
					tbLsmIDPL.SelectionLength = 0;
				}


			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

		}

		/// <summary>
		/// Event clipListLsmId TextBox get focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbLsmIDPL_Enter(object sender, EventArgs e)
		{
			try
			{
				// Shortcuts are switched off while the user types in the box, so typed keys stay
				// in the text. The current text is saved in Tag so that Leave or a failed load can
				// restore it.
				ShortcutActivated = false;
				this.tbLsmIDPL.Tag = this.tbLsmIDPL.Text;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Event clipListLsmId key pressed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbLsmIDPL_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Only the Enter key triggers a load. Other characters are typed into the box
				// normally.
				if (e.KeyChar == '\r')
				{
					if (this.tbLsmIDPL.Text.Trim().Length > 0)
					{
						// Short input is padded to four characters. Each check reads the text as
						// updated by the previous one, and each padding step reaches length 4, so
						// at most one branch applies. With player number 2: "5" becomes
						// "5"+"0"+"02" = "5002", "12" becomes "1202", "123" becomes "1230". Input
						// of four or more characters is left as it is.
						if (this.tbLsmIDPL.Text.Trim().Length == 1)
						{
							this.tbLsmIDPL.Text = this.tbLsmIDPL.Text.Trim() + "0" + m_controller.GetPlayerNumUser.ToString("00");
						}
						if (this.tbLsmIDPL.Text.Trim().Length == 2)
						{
							this.tbLsmIDPL.Text = this.tbLsmIDPL.Text.Trim() + m_controller.GetPlayerNumUser.ToString("00");
						}
						if (this.tbLsmIDPL.Text.Trim().Length == 3)
						{
							this.tbLsmIDPL.Text = this.tbLsmIDPL.Text.Trim() + "0";
						}
						// The first two characters are parsed as the channel ID and the next two
						// as the clip provider. "1202" gives channel 12 and provider 2. Characters
						// that are not digits make int.Parse throw, and the exception is caught
						// and logged below.
						string channelIdStr = this.tbLsmIDPL.Text.Substring(0, 2);
						string clipProviderStr = this.tbLsmIDPL.Text.Substring(2, 2);
						// On success, Tag is cleared so Leave keeps the loaded ID, and focus moves
						// to the grid. On failure, focus stays in the box and the text saved on
						// Enter is put back.
						if (this.m_controller.LoadPlaylistBasedOnPlLsmID(int.Parse(channelIdStr), int.Parse(clipProviderStr)) == true)
						{
							this.tbLsmIDPL.Tag = null;
							base.ActiveControl = this.clipListDataGrid;
						}
						else
						{
							base.ActiveControl = this.tbLsmIDPL;
							this.tbLsmIDPL.SelectAll();
							this.tbLsmIDPL.Text = this.tbLsmIDPL.Tag.ToString();
						}
					}
					else
					{
						// Blank or whitespace-only input loads nothing and restores the previous
						// ID.
						base.ActiveControl = this.tbLsmIDPL;
						tbLsmIDPL.SelectAll();
						this.tbLsmIDPL.Text = this.tbLsmIDPL.Tag.ToString();
					}
				}
				// Escape (character 27) moves focus to the grid. The box's Leave handler then runs
				// and restores or keeps the text.
				if (e.KeyChar == 27)
				{
					this.clipListDataGrid.Focus();
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Event got focus in clip List Name textBox
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbClipListName_Enter(object sender, EventArgs e)
		{
			try
			{
				ShortcutActivated = false;
				// The trimmed name is saved at focus time. KeyPress uses it to restore the text
				// after a failed load.
				this.tbClipListName.Tag = this.tbClipListName.Text.Trim();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Event leave in clip list Name textBox
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbClipListName_Leave(object sender, EventArgs e)
		{
			try
			{
				m_mouseupInClipListNametimes = 0;
				ShortcutActivated = true;


				// When a playlist is loaded, both branches end up showing its name. The else
				// branch is reached only when the text and Tag already equal that name. Without a
				// playlist or a saved Tag, the localized "no playlist" text is shown.
				if (this.tbClipListName.Tag != null && this.m_CurrentPlaylist != null)
				{
					if (tbClipListName.Text != m_CurrentPlaylist.Name || tbClipListName.Tag.ToString() != m_CurrentPlaylist.Name)
					{
						this.tbClipListName.Text = this.m_CurrentPlaylist.Name;
					}
					else
					{
						this.tbClipListName.Text = this.tbClipListName.Tag.ToString();
					}

				}
				else
				{
					this.tbClipListName.Text = JallaDex.RsxMgr.GetString("CONTROLPANEL_PLAYLIST_NO_PLAYLIST");
				}

				// Trimmed because a name restored from the playlist may carry spaces, while Enter
				// saved a trimmed copy.
				this.tbClipListName.Text = this.tbClipListName.Text.Trim();

				if (this.tbClipListName.SelectedText.Length > 0)
				{
					this.tbClipListName.SelectionLength = 0;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Event mouse up in clip List Name TextBox
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbClipListName_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// Unlike the LSM ID box, this only counts the first mouse-up and does not select
				// the text. The counter is reset in Leave.
				if (m_mouseupInClipListNametimes == 0)
				{
					this.m_mouseupInClipListNametimes++;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Event clip List TextBox key is pressed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbClipListName_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == '\r')
				{
					// Enter asks the controller to load a playlist by the typed name. On failure,
					// the name saved in Tag on Enter is put back and focus stays in the box.
					if (this.m_controller.LoadPlaylistBasedOnName(this.tbClipListName.Text) == true)
					{
						base.ActiveControl = this.clipListDataGrid;
					}
					else
					{
						base.ActiveControl = this.tbClipListName;
						this.tbClipListName.Text = this.tbClipListName.Tag.ToString();
					}
				}
				// Escape leaves the box without loading. Focus moves to the grid and Leave
				// restores the displayed name.
				if (e.KeyChar == 27)
				{
					this.clipListDataGrid.Focus();
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Event openning clip List contextual menu
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">Event args</param>
		private void clipListMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				// The menu state is recomputed each time the menu opens, so it reflects the
				// current lock, rights, selection and clipboard.
				this.OpeningClipListMenu();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
	
		/// <summary>
		/// Clip List contextual menu opening treatment
		/// </summary>
		private void OpeningClipListMenu()
		{
			try
			{
				//disable everything if playlist is a timeline or if not locked by user
				if (m_CurrentPlaylist != null && (m_CurrentPlaylist.IsTimeLine == true || m_controller.VerifyLockAndRight(false) == false))
				{
					foreach (ToolStripItem item in clipListMenuStrip.Items)
					{
						item.Enabled = false;
					}

					if (m_CurrentPlaylist != null)
					{
						this.tmiOrganize.Enabled = true;
					}
				}
				else
				{
					// When the playlist can be edited, or when no playlist is loaded, the
					// per-selection menu setup is run instead.
					clipListMenuStrip.Enabled = true;
					this.InitializePlaylistElemMenu();
				}

				// This runs after both branches above, so it sets the Paste state in every case.
				// Paste is enabled only when the clipboard's first format holds a
				// List<PlaylistCtrlPlaylistElem>.
				System.Windows.Forms.IDataObject myDataObject = Clipboard.GetDataObject();
				if ((myDataObject != null) && (myDataObject.GetFormats().Length > 0) && (myDataObject.GetData(myDataObject.GetFormats()[0]) is List<PlaylistCtrlPlaylistElem>))
				{
					this.tmiPaste.Enabled = true;
				}
				else
				{
					this.tmiPaste.Enabled = false;
				}


				// This also runs last, so the content-change right for this playlist ID decides
				// the two Remove items. It can re-enable them even after the disable-all branch
				// above. An empty or missing playlist always leaves them disabled.
				if (this.m_CurrentPlaylist != null && this.m_CurrentPlaylist.PlaylistElems.Count > 0)
				{
					if (global::UserManager.CUserManager.UserManager.CanI(PLAYLIST.CHANGE_CONTENT, this.m_CurrentPlaylist.ID.Value))
					{
						this.tmiRemoveAll.Enabled = true;
						this.tmiRemoveSelected.Enabled = true;
					}
					else
					{
						this.tmiRemoveAll.Enabled = false;
						this.tmiRemoveSelected.Enabled = false;
					}
				}
				else
				{

					this.tmiRemoveAll.Enabled = false;
					this.tmiRemoveSelected.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

        /// <summary>
        /// To Manage selected row when user use shift key or ctrl key.
        /// </summary>
        private void ManageSelectRows()
        {
            try
            {
                // m_ListSelectedRow keeps the selected row indices in the order the user picked
                // them. The grid's SelectedRows collection is not relied on for that order.
                bool changeID = false;
                List<int> listOfSelectedRowToRemove = new List<int>();
                int i;

                // The old list is copied, then every row still selected is taken out of the copy.
                // What remains are rows that have been deselected, and those are removed from
                // m_ListSelectedRow.
                listOfSelectedRowToRemove.AddRange(m_ListSelectedRow);
                for (i = 0; i < clipListDataGrid.SelectedRows.Count; i++)
                {
                    if (listOfSelectedRowToRemove.Contains(clipListDataGrid.SelectedRows[i].Index) == true)
                    {
                        listOfSelectedRowToRemove.Remove(clipListDataGrid.SelectedRows[i].Index);
                    }

                }
                for (i = 0; i < listOfSelectedRowToRemove.Count; i++)
                {
                    m_ListSelectedRow.Remove(listOfSelectedRowToRemove[i]);
                }
                // Newly selected rows are added. Without Shift they are appended in the order the
                // grid reports them.
                for (i = 0; i < clipListDataGrid.SelectedRows.Count; i++)
                {
                    if (m_ListSelectedRow.Contains(clipListDataGrid.SelectedRows[i].Index) == false)
                    {
                        if (ModifierKeys == Keys.Shift)
                        {
                            // changeID is set when the last recorded row lies above the new row,
                            // meaning the range grows downward. Once set, it stays true for the
                            // rest of this call.
                            if ((m_ListSelectedRow.Count > 0) && (m_ListSelectedRow[m_ListSelectedRow.Count - 1] < clipListDataGrid.SelectedRows[i].Index))
                            {
                                changeID = true;
                            }

                            for (int j = 0; j < m_ListSelectedRow.Count; j++)
                            {
                                // The new row is inserted before the first recorded row it comes
                                // before, in the direction of the range; if there is none, it is
                                // appended. Example: list [2] with Shift-selected row 3 gives
                                // changeID true. 3 < 2 is false and j is the last index, so the
                                // list becomes [2,3]. Row 4 then gives [2,3,4].
                                if (((changeID == true) && (clipListDataGrid.SelectedRows[i].Index < m_ListSelectedRow[j]))
                                    || ((changeID == false) && (clipListDataGrid.SelectedRows[i].Index > m_ListSelectedRow[j])))
                                {
                                    m_ListSelectedRow.Insert(j, clipListDataGrid.SelectedRows[i].Index);
                                    break;
                                }
                                else if (j == m_ListSelectedRow.Count - 1)
                                {
                                    m_ListSelectedRow.Add(clipListDataGrid.SelectedRows[i].Index);
                                    break;
                                }
                            }

                        }
                        else
                        {
                            m_ListSelectedRow.Add(clipListDataGrid.SelectedRows[i].Index);
                        }
                    }
                }

                // The GUID list is rebuilt from the row indices on every call. Indices outside the
                // current playlist's element range are skipped, so it can hold fewer entries than
                // m_ListSelectedRow.
                this.m_listSelectedRowID.Clear();
                if (m_ListSelectedRow.Count > 0)
                {
                    if (m_CurrentPlaylist != null)
                    {
                        foreach (int rowToCopy in m_ListSelectedRow)
                        {
                            if ((rowToCopy > -1) && (rowToCopy < this.m_CurrentPlaylist.PlaylistElems.Count))
                            {
                                this.m_listSelectedRowID.Add(this.m_CurrentPlaylist.PlaylistElems[rowToCopy].Value.Guid.Value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
 
        }

        /// <summary>
        /// Event clipListDataGrid selection has changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        private void clipListDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With Shift or Control held, only m_MustCheckSelectedRow is set and the order
                // bookkeeping waits. Otherwise the selection order is updated at once.
                // InitializePlaylistElemMenu repeats the same modifier check.
                if ((sender != null) && (e != null))
                {

                    if ((ModifierKeys == Keys.Shift) || (ModifierKeys == Keys.Control))
                    {

                        m_MustCheckSelectedRow = true;
                    }
                    else
                    {
                        m_MustCheckSelectedRow = false;
                        ManageSelectRows();
                    }
                    this.InitializePlaylistElemMenu();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Function initialize playlist Elem Menu.
        /// </summary>
        private void InitializePlaylistElemMenu()
        {
            try
            {
                // Set on every call, including when a repaint is in progress and the rest of the
                // setup is skipped.
                this.m_SelectionHasChanged = true;

                if ((ModifierKeys == Keys.Shift) || (ModifierKeys == Keys.Control))
                {

                    m_MustCheckSelectedRow = true;
                }
                else
                {
                    m_MustCheckSelectedRow = false;
                    ManageSelectRows();
                }

                // Menu and row color updates are skipped while a repaint is running.
                if (this.m_RepaintInProgress == false)
                {
                    List<int> selectedRows;
                    int i;

                    selectedRows = getClipListSelectedRows();

                    // Every item is made visible again before the checks below hide some of them.
                    // Only the header toggle item stays hidden.
                    foreach (var item in clipListMenuStrip.Items)
                    {
                        (item as ToolStripItem).Visible = true;
                    }

                    ImsShowHeader.Visible = false;
                    if (this.m_oldSelectedRowIndex != null)
                    {
                        this.m_oldSelectedRowIndex.Clear();
                    }

                    for (i = 0; i < selectedRows.Count; i++)
                    {
                        // Each selected row gets its selection color, and its index is recorded in
                        // m_oldSelectedRowIndex for the next selection change.
                        this.ChangeSelectColorOFSelectRow(selectedRows[i], this.m_CurrentPlaylist);
                        this.m_oldSelectedRowIndex.Add(selectedRows[i]);
                    }

                    // With lock and rights, Cut, Copy and both Remove items are enabled. Without
                    // them, only Copy stays enabled, so content can still be copied from a
                    // playlist the user cannot change.
                    if (m_controller.VerifyLockAndRight(false) == true)
                    {
                        this.tmiCut.Enabled = true;

                        this.tmiCopy.Enabled = true;

                        this.tmiRemoveAll.Enabled = true;
                        this.tmiRemoveSelected.Enabled = true;

                        bool IsEjectActiv = false;
                        for (i = 0; i < selectedRows.Count; i++)
                        {
                            // This indexes the current playlist's elements by grid row, so the
                            // selected rows must match the loaded playlist. If any selected
                            // element is a black clip, Cut, Copy and Paste are hidden for the
                            // whole selection.
                            if (this.m_CurrentPlaylist.PlaylistElems[selectedRows[i]].Value.IsBlackClip == true)
                            {
                                IsEjectActiv = true;
                                break;
                            }
                        }


                        if (IsEjectActiv == true)
                        {
                            this.tmiCut.Visible = false;
                            this.tmiCopy.Visible = false;
                            this.tmiPaste.Visible = false;
                        }
                    }
                    else
                    {
                        this.tmiCut.Enabled = false;
                        this.tmiCopy.Enabled = true;
                        this.tmiPaste.Enabled = false;
                        this.tmiRemoveAll.Enabled = false;
                        this.tmiRemoveSelected.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }

}
