/*
 * Lists playlists whose last use date is on or before a date picked in a calendar, and lets the
 * user delete the selected rows or every listed row, optionally together with their clips. The
 * constructor reads the user's display mode and the choices saved in the session from earlier
 * runs, then fills the list with a query through the remote database helper. The delete handlers
 * pass list items to deleteListOfPL, which deletes the playlists and then writes the clip choices
 * back to the session, before the list is cleared and requeried. A playlist-notification
 * subscription taken in the constructor removes rows deleted elsewhere until
 * deleteEvent_ClipListNotifyDataReceived unsubscribes it.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Log;
using Cst = RenlaNix.CIPRemoteConstants;
using CIPDB = CIpRemoteDb;
using Datalink = CIpRemoteCom;
using LorviDor;
using TORVOLINMessageBox;
using UserManager;
using IPClipManager;
using System.Collections.Generic;


namespace PlaylistControler
{
    public class DeleteUnused : LorviDor.IpdForm
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private MonthCalendar monthCalendar;
        /// <summary>
        /// Delegate types that doFillList and doClearList use to post fillList and clearList
        /// through BeginInvoke.
        /// </summary>
        private delegate void delegateFillList();
        private delegate void delegateVoid();

        /// <summary>
        /// Chooses which query column fillList shows in the Name column: column 2, 6 or 7,
        /// depending on the mode.
        /// </summary>
        private Settings.CSettingList.ModeId m_ModeIDSetting;
        private IpdButton btn_OK;
        private IpdButton btn_DeleteAll;
        private IpdButton btn_DeleteSelected;
        /// <summary>
        /// Each row's Tag is an ItemTag carrying the playlist ID and LSM serial number, and both
        /// the delete path and the notification handler match rows on that ID.
        /// </summary>
        private ListView lb_PlayList;
        private ColumnHeader type;
        private ColumnHeader Name;
        private ColumnHeader LSMId;
        private ColumnHeader lastTimeUse;
        private ColumnHeader NbrElem;
		/// <summary>
		/// Gates whether deletes also remove clips; while it is unchecked the four resolution
		/// checkboxes and their labels are disabled.
		/// </summary>
		private CheckBox cbDeleteClips;
		private Panel panel3;
		private Label lbLRClip;
		private CheckBox cbLRClip;
		private Panel panelLRClip;
		private Panel panel4;
		private Label lbLRFile;
		private CheckBox cbLRFile;
		private Panel panelLRFile;
		private Panel panel2;
		private Label lbHRFile;
		private CheckBox cbHRFile;
		private Panel panelHRFile;
		private Panel panel1;
		private Label lbHRClip;
		private CheckBox cbHRClip;
		private Panel panelHRClip;

        /// <summary>
        /// Reads the checkbox live, so it returns the current state and not the state when the form
        /// opened; deleteListOfPL copies it and the other three into m_userChoice.
        /// </summary>
        public bool HRClip
        {
            get { return this.cbHRClip.Checked; }
        }

        public bool LRClip
        {
            get { return this.cbLRClip.Checked; }
        }

        public bool HRFile
        {
            get { return this.cbHRFile.Checked; }
        }

        public bool LRFile
        {
            get { return this.cbLRFile.Checked; }
        }

		/// <summary>
		/// Created in the constructor and filled from the four checkboxes only when a delete runs
		/// with clips included; userChoice exposes it.
		/// </summary>
		private SelectedAssetItemsChoice m_userChoice;

		public SelectedAssetItemsChoice userChoice
		{
			get
			{
				return this.m_userChoice;
			}
		}

        /// <summary>
        /// Category passed with every exception this form logs.
        /// </summary>
        private int m_LogType = 38;

        public DeleteUnused()
		{
            try
            {
                // Controls must exist before the text, colour and list steps below touch them.
                InitializeComponent();
                ChangeLanguage();
				ChangeColors();
				// Read before fillList, which uses m_ModeIDSetting to choose the name column for
				// every row.
				UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.cPlaylistIIMode, ref m_ModeIDSetting);
                fillList();
                // This subscription stays in place until deleteEvent_ClipListNotifyDataReceived
                // removes it.
                CAVSP.IpClientPlaylistNotify.Event_DataReceived += this.Event_ClipListNotifyDataReceived;

                this.panelHRClip.BackgroundImage = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[159];
                this.panelLRClip.BackgroundImage = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[160];
                this.panelHRFile.BackgroundImage = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[157];
                this.panelLRFile.BackgroundImage = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[158];

				cbDeleteClips.Checked = false;
				cbHRClip.Enabled = false;
				cbHRFile.Enabled = false;
				cbLRClip.Enabled = false;
				cbLRFile.Enabled = false;
				lbHRClip.Enabled = false;
				lbHRFile.Enabled = false;
				lbLRClip.Enabled = false;
				lbLRFile.Enabled = false;

				SelectedAssetItemsChoice AssetChoice = new SelectedAssetItemsChoice();
				// Restores the resolution choices saved by deleteListOfPL in an earlier run; when
				// none were saved, all four are unchecked, overriding the designer's checked
				// defaults.
				AssetChoice = (SelectedAssetItemsChoice)UserManager.CUserManager.UserManager.SessionParameter.Get(Cst.SessionTagType.SelectedAssetItemsChoice);
				if (AssetChoice != null)
				{
					this.cbHRClip.Checked = AssetChoice.HRClip;
					this.cbHRFile.Checked = AssetChoice.HRFile;
					this.cbLRClip.Checked = AssetChoice.LRClip;
					this.cbLRFile.Checked = AssetChoice.LRFile;
				}
				else
				{
					this.cbHRClip.Checked = false;
					this.cbHRFile.Checked = false;
					this.cbLRClip.Checked = false;
					this.cbLRFile.Checked = false;
				}
				m_userChoice = new SelectedAssetItemsChoice();
				bool parseResult;
				// Restores the include-clips choice that deleteListOfPL stored in the session.
				parseResult = (bool)UserManager.CUserManager.UserManager.SessionParameter.Get(Cst.SessionTagType.DeletePlaylistClips);
				cbDeleteClips.Checked = parseResult;
			}
			catch (Exception ex)
			{
				// An exception at any step is logged and the remaining setup steps are skipped,
				// but the form is still constructed.
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void ChangeLanguage()
		{
			try
			{
				// Replaces the designer's fixed English texts with strings from the resource
				// manager, including the column headers and the form caption.
				this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETEALLPLNOTUSED");
                this.btn_DeleteSelected.TextButton = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETESELECTED");
                this.btn_DeleteAll.TextButton = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETEALLPL");
                this.btn_OK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
				this.type.Text = JallaDex.JallaDex.RsxMgr.GetString("TYPE");
				this.Name.Text = JallaDex.JallaDex.RsxMgr.GetString("NAME");
				this.LSMId.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LSMID");
				this.lastTimeUse.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LASTTIMEUSE");
				this.NbrElem.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NUMELEMENTS");
				this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETEUNUSED");
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		public void ChangeColors()
		{
			try
			{
				// The three label colours are set after the theme pass so that the theme does not
				// replace them; any exception here is silently ignored.
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
				this.lbHRFile.ForeColor = System.Drawing.Color.White;
				this.lbLRClip.ForeColor = System.Drawing.Color.White;
				this.lbLRFile.ForeColor = System.Drawing.Color.White;

			}
			catch
			{}
		}
        private void Event_ClipListNotifyDataReceived(object sender, EventArgs e)
        {
            try
            {
                // Called from the notification source, so the work is queued onto the matrix
                // form's thread with BeginInvoke and this method returns without waiting.
                RenlaNix.StaticMatrixFunction.FormMatrix.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateEvent(I_Event_ClipListNotifyDataReceived), new object[] { sender, e });
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void I_Event_ClipListNotifyDataReceived(object sender, EventArgs e)
        {
            try
            {
                RenlaNix.CEventData eventData = (RenlaNix.CEventData)e;
				// Only the online and offline playlist-deleted commands are handled; every other
				// notification is ignored.
				if (eventData.intCommande == global::CAVSP.IpClientPlaylistNotify.CMD_PL_DELETED_V1 || eventData.intCommande == global::CAVSP.IpClientPlaylistNotify.CMD_PL_OFFLINE_DELETED_V1)
                {
                    // The playlist ID is the first element of the object array stored at index 1
                    // of the event's parameter array.
                    int plid = (int)((object[])((object[])eventData.objParameters)[1])[0];
                    foreach (ListViewItem lvLine in (ListView.ListViewItemCollection)this.lb_PlayList.Items)
                    {
                        // Stops after the first row with a matching ID; if no row matches, the
                        // list is left unchanged.
                        if (((ItemTag)lvLine.Tag).ID == plid)
                        {
                            this.lb_PlayList.Items.Remove(lvLine);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btn_DeleteSelected_Click(object sender, EventArgs e)
        {
            try
            {
                // Both delete buttons show the same confirmation text; choosing No only returns
                // focus to the list.
                DialogResult Dres = ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETEALLSELECTEDANSW"), JallaDex.JallaDex.RsxMgr.GetString("WARNING"), MessageBoxButtons.YesNo);

                if (Dres == DialogResult.Yes)
                {
                    // Only the highlighted rows are passed; with nothing selected, deleteListOfPL
                    // does nothing.
                    this.deleteListOfPL(this.lb_PlayList.SelectedItems);
                    // Clear the list, PL which where deleted will remain and the list should be refreshed
					this.clearList();
					this.fillList();
                }
                else
                {
                    this.lb_PlayList.Focus();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btn_DeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult Dres = ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETEALLSELECTEDANSW"), JallaDex.JallaDex.RsxMgr.GetString("WARNING"), MessageBoxButtons.YesNo);

                if (Dres == DialogResult.Yes)
                {
                    // Passes every row in the list, whether selected or not, so all playlists
                    // matching the current date filter are deleted.
                    this.deleteListOfPL(this.lb_PlayList.Items);
                    // Clear the list, PL which where deleted will remain and the list should be refreshed
					this.clearList();
					this.fillList();
                }
                else
                {
                    this.lb_PlayList.Focus();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

		/// <summary>
		/// Takes either SelectedItems or Items; a null or empty collection returns before any
		/// session value is written.
		/// </summary>
		private void deleteListOfPL(System.Collections.ICollection _items)
		{
			try
			{
				if (_items != null && _items.Count > 0)
				{
					// Remembers the include-clips choice for the next time the constructor runs.
					UserManager.CUserManager.UserManager.SessionParameter.Add(Cst.SessionTagType.DeletePlaylistClips, cbDeleteClips.Checked);

					ItemTag tagInfo = null;

					if (cbDeleteClips.Checked)
					{
						// The session entry is added before the four fields below are assigned
						// from the checkboxes.
						UserManager.CUserManager.UserManager.SessionParameter.Add(Cst.SessionTagType.SelectedAssetItemsChoice, this.m_userChoice);
						this.m_userChoice.HRClip = HRClip;
						this.m_userChoice.HRFile = HRFile;
						this.m_userChoice.LRClip = LRClip;
						this.m_userChoice.LRFile = LRFile;
						List<int> ids6 = new List<int>();

						foreach (ListViewItem lvLine in _items)
						{
							tagInfo = (ItemTag)lvLine.Tag;
							ids6.Add(tagInfo.ID);
						}

						// With clips included, all IDs go in one call together with the resolution
						// choices.
						PlaylistElemManager.PlaylistElemMgr.DeletePlAndClips(ids6, this.m_userChoice);
					}
					else
					{
						foreach (ListViewItem lvLine in _items)
						{
							tagInfo = (ItemTag)lvLine.Tag;
							// Without clips, each playlist is deleted on its own: the instance is
							// linked to the ID, deleted, unlinked and destroyed, in that order.
							PlaylistsXT PlaylistX = new PlaylistsXT(null);
							//link the playlist to an instance
							PlaylistX.LinkToPlaylist(tagInfo.ID, new List<int>());
							PlaylistX.DeletePlaylist(false);
							PlaylistX.Unlink();
							PlaylistX.Destroy();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}


		private void btn_OK_Click(object sender, EventArgs e)
        {
            // Closes the form without deleting anything further.
            this.Close();
        }

        private void monthCalendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            try
            {
                // Clears first because fillList only appends rows.
                clearList();
                fillList();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void doFillList()
        {
            ((System.Windows.Forms.Form)((object)RenlaNix.StaticMatrixFunction.matrix)).BeginInvoke(new delegateFillList(fillList));
        }

        private void fillList()
        {
            CIPDB.CIpRemoteDb cmd = null;
            SqlDataReader reader = null;
            try
            {
                cmd = new CIPDB.CIpRemoteDb("fillList", m_LogType);
                // The first part selects non-timeline playlists with SQLStatus 1 whose storage row
                // has the state given by @1; the UNION adds playlists that have no LSM serial
                // number, and both parts are limited by LastUseDate on or before @2.
                string query = "Select PlaylistItem.ID,LsmSerialNum,PlaylistItem.Name,DisplayLsmPlaylistNum,LastUseDate,ClipCount,PlaylistItem.UmID,PlaylistItem.VarID From Storage,PlaylistItem where Storage.SerialNumber = PlaylistItem.LsmSerialNum  and Storage.State = @1 and  LastUseDate <= @2 and IsTimeLine = 0 and SQLStatus = 1";

                query += " UNION Select PlaylistItem.ID,LsmSerialNum,PlaylistItem.Name,DisplayLsmPlaylistNum,LastUseDate,ClipCount,PlaylistItem.UmID,PlaylistItem.VarID From PlaylistItem where PlaylistItem.LsmSerialNum IS NULL and IsTimeLine = 0 and SQLStatus = 1 and  LastUseDate <= @2  order by LastUseDate ASC";

                int plID = 0;
                string type = "";
                string lsmPLId = "";
                string displayLSMPlaylistNum = "";
                string lastUseDate = "";
                string clipCount = "";
                int lsmSerialNum = 0;
                // Drops the time of day, so picking 10 March matches LastUseDate up to 10 March
                // 00:00, and a playlist used at 09:00 that day is not listed.
                DateTime selectedDate = new DateTime(monthCalendar.SelectionStart.Year, monthCalendar.SelectionStart.Month, monthCalendar.SelectionStart.Day);
                // The byte 2 and the selected date are passed with the query for its two
                // placeholders; when the result is not OK, no rows are added.
                if (cmd.Select(ref reader, query, (byte)2, selectedDate) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        plID = reader.GetInt32(0);
						// Rows the user may not both read and instantiate are skipped without
						// being shown.
						if (!UserManager.CUserManager.UserManager.CanI(UserManager.PLAYLIST.READ, plID) ||
							!UserManager.CUserManager.UserManager.CanI(UserManager.PLAYLIST.INSTANCIATE, plID))
						{

							continue;
						}
                        // A null serial number marks the playlist as offline, and its tag records
                        // serial 0.
                        if (reader.IsDBNull(1))
                        {
                            type = JallaDex.JallaDex.RsxMgr.GetString("OFFLINE");
                            lsmSerialNum = 0;
                        }
                        else
                        {
                            type = JallaDex.JallaDex.RsxMgr.GetString("ONLINE");
                            lsmSerialNum = reader.GetInt32(1);
                        }
						// Stays "-" when the mode selects column 6 or 7 and that column is null,
						// or when the mode is any other value.
						lsmPLId = "-";
						if (m_ModeIDSetting == Settings.CSettingList.ModeId.eModeNone)
							lsmPLId = reader.GetString(2);
						else if (m_ModeIDSetting == Settings.CSettingList.ModeId.eModeShortName && !reader.IsDBNull(6))
							lsmPLId = reader.GetString(6);
						else if (m_ModeIDSetting == Settings.CSettingList.ModeId.eModeLocation && !reader.IsDBNull(7))
							lsmPLId = reader.GetString(7);
                        if (!reader.IsDBNull(3))
                            displayLSMPlaylistNum = reader.GetString(3).Trim();
                        else
                            displayLSMPlaylistNum = "-";
                        if (!reader.IsDBNull(4))
                            lastUseDate = RenlaNix.CUtilities.CUtil.DateTimeToDateString(reader.GetDateTime(4));
                        else
                            lastUseDate = "-";
                        // Read as a 16-bit value; a null count is shown as "0".
                        if (!reader.IsDBNull(5))
                        {
                            short tempClipCount = reader.GetInt16(5);
                            clipCount = tempClipCount.ToString();
                        }
                        else
                            clipCount = "0";
                        // The cells follow the column order: type, then the mode-chosen name under
                        // Name, then the display number under LSM Id, then date and count.
                        string[] row = { type, lsmPLId, displayLSMPlaylistNum, lastUseDate, clipCount };
                        ListViewItem lvLine = new ListViewItem(row);
                        ItemTag Tag = new ItemTag();
                        Tag.ID = plID;
                        Tag.LsmSerialNum = lsmSerialNum;
                        lvLine.Tag = Tag;
                        lb_PlayList.Items.Add(lvLine);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader is closed before the command helper is destroyed, and failures
                    // during this cleanup are logged as well.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (cmd != null)
                    {
                        cmd.Destroy();
                        cmd = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        private void doClearList()
        {
            ((System.Windows.Forms.Form)((object)RenlaNix.StaticMatrixFunction.matrix)).BeginInvoke(new delegateVoid(clearList));
        }

        private void clearList()
        {
            try
            {
                // The guard lets this run harmlessly if the list control does not exist.
                if ((lb_PlayList != null) && (lb_PlayList.Items != null))
                {
                    lb_PlayList.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Removes the subscription made in the constructor; until this is called, the handler
        /// keeps running for deletions reported elsewhere.
        /// </summary>
        public void deleteEvent_ClipListNotifyDataReceived()
        {
            try
            {
                CAVSP.IpClientPlaylistNotify.Event_DataReceived -= this.Event_ClipListNotifyDataReceived;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

		private void cbDeleteClips_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Moves focus back to the list, then enables or disables the four resolution
				// checkboxes and their labels together with this checkbox.
				lb_PlayList.Focus();
				if (cbDeleteClips.Checked)
				{
					cbHRClip.Enabled = true;
					cbHRFile.Enabled = true;
					cbLRClip.Enabled = true;
					cbLRFile.Enabled = true;
					lbHRClip.Enabled = true;
					lbHRFile.Enabled = true;
					lbLRClip.Enabled = true;
					lbLRFile.Enabled = true;
				}
				else
				{
					cbHRClip.Enabled = false;
					cbHRFile.Enabled = false;
					cbLRClip.Enabled = false;
					cbLRFile.Enabled = false;
					lbHRClip.Enabled = false;
					lbHRFile.Enabled = false;
					lbLRClip.Enabled = false;
					lbLRFile.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);

			}
		}

		/// <summary>
		/// Only returns focus to the list; the checkbox state is read when a delete runs.
		/// </summary>
		private void cbHRClip_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
                lb_PlayList.Focus();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);

			}
		}
		/// <summary>
		/// Same focus return as the High Res clip checkbox.
		/// </summary>
		private void cbHRFile_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				lb_PlayList.Focus();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);

			}
		}
		/// <summary>
		/// Same focus return as the High Res clip checkbox.
		/// </summary>
		private void cbLRClip_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				lb_PlayList.Focus();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);

			}
		}
		/// <summary>
		/// Same focus return as the High Res clip checkbox.
		/// </summary>
		private void cbLRFile_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				lb_PlayList.Focus();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);

			}
		}  
		/// <summary>
		/// Disposes the designer component container, if one exists, before the base form cleans
		/// up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the four resolution checkboxes start checked here, but the constructor
		/// then disables them and sets their state from the session or to false.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.monthCalendar = new System.Windows.Forms.MonthCalendar();
			this.btn_DeleteSelected = new LorviDor.IpdButton();
			this.btn_DeleteAll = new LorviDor.IpdButton();
			this.btn_OK = new LorviDor.IpdButton();
			this.type = new System.Windows.Forms.ColumnHeader();
			this.Name = new System.Windows.Forms.ColumnHeader();
			this.LSMId = new System.Windows.Forms.ColumnHeader();
			this.lastTimeUse = new System.Windows.Forms.ColumnHeader();
			this.NbrElem = new System.Windows.Forms.ColumnHeader();
			this.lb_PlayList = new System.Windows.Forms.ListView();
			this.cbDeleteClips = new System.Windows.Forms.CheckBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lbLRClip = new System.Windows.Forms.Label();
			this.cbLRClip = new System.Windows.Forms.CheckBox();
			this.panelLRClip = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lbLRFile = new System.Windows.Forms.Label();
			this.cbLRFile = new System.Windows.Forms.CheckBox();
			this.panelLRFile = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lbHRFile = new System.Windows.Forms.Label();
			this.cbHRFile = new System.Windows.Forms.CheckBox();
			this.panelHRFile = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbHRClip = new System.Windows.Forms.Label();
			this.cbHRClip = new System.Windows.Forms.CheckBox();
			this.panelHRClip = new System.Windows.Forms.Panel();
			this.pnlControls.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.panel3);
			this.pnlControls.Controls.Add(this.panel4);
			this.pnlControls.Controls.Add(this.panel2);
			this.pnlControls.Controls.Add(this.panel1);
			this.pnlControls.Controls.Add(this.cbDeleteClips);
			this.pnlControls.Controls.Add(this.lb_PlayList);
			this.pnlControls.Controls.Add(this.btn_OK);
			this.pnlControls.Controls.Add(this.btn_DeleteAll);
			this.pnlControls.Controls.Add(this.btn_DeleteSelected);
			this.pnlControls.Controls.Add(this.monthCalendar);
			this.pnlControls.Controls.Add(this.label1);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(718, 501);
			this.pnlControls.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlControls_Paint);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(-68, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(253, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Delete all play-lists not used since :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// monthCalendar
			// 
			this.monthCalendar.Location = new System.Drawing.Point(199, 9);
			this.monthCalendar.Name = "monthCalendar";
			this.monthCalendar.TabIndex = 3;
			this.monthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateChanged);
			// 
			// btn_DeleteSelected
			// 
			this.btn_DeleteSelected.AutoCheck = false;
			this.btn_DeleteSelected.AutoPaintButton = true;
			this.btn_DeleteSelected.BackColor = System.Drawing.Color.Transparent;
			this.btn_DeleteSelected.ButtonColorFrom = System.Drawing.Color.White;
			this.btn_DeleteSelected.ButtonColorTo = System.Drawing.Color.Gray;
			this.btn_DeleteSelected.Checked = false;
			this.btn_DeleteSelected.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
			this.btn_DeleteSelected.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn_DeleteSelected.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
			this.btn_DeleteSelected.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btn_DeleteSelected.EnabledColorTo = System.Drawing.Color.White;
			this.btn_DeleteSelected.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_DeleteSelected.ForeColorButton = System.Drawing.Color.Black;
			this.btn_DeleteSelected.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btn_DeleteSelected.IndexImageChecked = -1;
			this.btn_DeleteSelected.IndexImageDisable = -1;
			this.btn_DeleteSelected.IndexImageEnable = -1;
			this.btn_DeleteSelected.IndexImageMouseHover = -1;
			this.btn_DeleteSelected.LinkSurroundToAutoCheck = false;
			this.btn_DeleteSelected.Location = new System.Drawing.Point(10, 457);
			this.btn_DeleteSelected.MyImageList = null;
			this.btn_DeleteSelected.Name = "btn_DeleteSelected";
			this.btn_DeleteSelected.NextControlToFocus = null;
			this.btn_DeleteSelected.PreviousControlToFocus = null;
			this.btn_DeleteSelected.RadiusButton = 4F;
			this.btn_DeleteSelected.ResizeSurroundedButton = 4;
			this.btn_DeleteSelected.ShowFocus = true;
			this.btn_DeleteSelected.Size = new System.Drawing.Size(106, 23);
			this.btn_DeleteSelected.SpaceSeparator = false;
			this.btn_DeleteSelected.Surround = false;
			this.btn_DeleteSelected.SurroundAllow = false;
			this.btn_DeleteSelected.SurroundColor = System.Drawing.Color.Empty;
			this.btn_DeleteSelected.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
			this.btn_DeleteSelected.TabIndex = 4;
			this.btn_DeleteSelected.Text = "Delete Selected";
			this.btn_DeleteSelected.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.btn_DeleteSelected.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btn_DeleteSelected.TextButton = "Delete Selected";
			this.btn_DeleteSelected.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btn_DeleteSelected.Click += new System.EventHandler(this.btn_DeleteSelected_Click);
			// 
			// btn_DeleteAll
			// 
			this.btn_DeleteAll.AutoCheck = false;
			this.btn_DeleteAll.AutoPaintButton = true;
			this.btn_DeleteAll.BackColor = System.Drawing.Color.Transparent;
			this.btn_DeleteAll.ButtonColorFrom = System.Drawing.Color.White;
			this.btn_DeleteAll.ButtonColorTo = System.Drawing.Color.Gray;
			this.btn_DeleteAll.Checked = false;
			this.btn_DeleteAll.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
			this.btn_DeleteAll.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn_DeleteAll.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
			this.btn_DeleteAll.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btn_DeleteAll.EnabledColorTo = System.Drawing.Color.White;
			this.btn_DeleteAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_DeleteAll.ForeColorButton = System.Drawing.Color.Black;
			this.btn_DeleteAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btn_DeleteAll.IndexImageChecked = -1;
			this.btn_DeleteAll.IndexImageDisable = -1;
			this.btn_DeleteAll.IndexImageEnable = -1;
			this.btn_DeleteAll.IndexImageMouseHover = -1;
			this.btn_DeleteAll.LinkSurroundToAutoCheck = false;
			this.btn_DeleteAll.Location = new System.Drawing.Point(122, 458);
			this.btn_DeleteAll.MyImageList = null;
			this.btn_DeleteAll.Name = "btn_DeleteAll";
			this.btn_DeleteAll.NextControlToFocus = null;
			this.btn_DeleteAll.PreviousControlToFocus = null;
			this.btn_DeleteAll.RadiusButton = 4F;
			this.btn_DeleteAll.ResizeSurroundedButton = 4;
			this.btn_DeleteAll.ShowFocus = true;
			this.btn_DeleteAll.Size = new System.Drawing.Size(131, 23);
			this.btn_DeleteAll.SpaceSeparator = false;
			this.btn_DeleteAll.Surround = false;
			this.btn_DeleteAll.SurroundAllow = false;
			this.btn_DeleteAll.SurroundColor = System.Drawing.Color.Empty;
			this.btn_DeleteAll.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
			this.btn_DeleteAll.TabIndex = 5;
			this.btn_DeleteAll.Text = "Delete the whole list";
			this.btn_DeleteAll.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.btn_DeleteAll.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btn_DeleteAll.TextButton = "Delete the whole list";
			this.btn_DeleteAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btn_DeleteAll.Click += new System.EventHandler(this.btn_DeleteAll_Click);
			// 
			// btn_OK
			// 
			this.btn_OK.AutoCheck = false;
			this.btn_OK.AutoPaintButton = true;
			this.btn_OK.BackColor = System.Drawing.Color.Transparent;
			this.btn_OK.ButtonColorFrom = System.Drawing.Color.White;
			this.btn_OK.ButtonColorTo = System.Drawing.Color.Gray;
			this.btn_OK.Checked = false;
			this.btn_OK.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn_OK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
			this.btn_OK.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btn_OK.EnabledColorTo = System.Drawing.Color.White;
			this.btn_OK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_OK.ForeColorButton = System.Drawing.Color.Black;
			this.btn_OK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btn_OK.IndexImageChecked = -1;
			this.btn_OK.IndexImageDisable = -1;
			this.btn_OK.IndexImageEnable = -1;
			this.btn_OK.IndexImageMouseHover = -1;
			this.btn_OK.LinkSurroundToAutoCheck = false;
			this.btn_OK.Location = new System.Drawing.Point(629, 458);
			this.btn_OK.MyImageList = null;
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.NextControlToFocus = null;
			this.btn_OK.PreviousControlToFocus = null;
			this.btn_OK.RadiusButton = 4F;
			this.btn_OK.ResizeSurroundedButton = 4;
			this.btn_OK.ShowFocus = true;
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.SpaceSeparator = false;
			this.btn_OK.Surround = false;
			this.btn_OK.SurroundAllow = false;
			this.btn_OK.SurroundColor = System.Drawing.Color.Empty;
			this.btn_OK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
			this.btn_OK.TabIndex = 6;
			this.btn_OK.Text = "Cancel";
			this.btn_OK.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.btn_OK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btn_OK.TextButton = "Cancel";
			this.btn_OK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// type
			// 
			this.type.Text = "Type";
			this.type.Width = 74;
			// 
			// Name
			// 
			this.Name.Text = "Name";
			this.Name.Width = 204;
			// 
			// LSMId
			// 
			this.LSMId.Text = "LSM Id";
			this.LSMId.Width = 69;
			// 
			// lastTimeUse
			// 
			this.lastTimeUse.Text = "Last Time Use";
			this.lastTimeUse.Width = 153;
			// 
			// NbrElem
			// 
			this.NbrElem.Text = "Number Of Elements";
			this.NbrElem.Width = 124;
			// 
			// lb_PlayList
			// 
			this.lb_PlayList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.type,
            this.Name,
            this.LSMId,
            this.lastTimeUse,
            this.NbrElem});
			this.lb_PlayList.FullRowSelect = true;
			this.lb_PlayList.Location = new System.Drawing.Point(10, 176);
			this.lb_PlayList.Name = "lb_PlayList";
			this.lb_PlayList.Size = new System.Drawing.Size(694, 273);
			this.lb_PlayList.TabIndex = 7;
			this.lb_PlayList.UseCompatibleStateImageBehavior = false;
			this.lb_PlayList.View = System.Windows.Forms.View.Details;
			// 
			// cbDeleteClips
			// 
			this.cbDeleteClips.AutoSize = true;
			this.cbDeleteClips.Location = new System.Drawing.Point(461, 16);
			this.cbDeleteClips.Name = "cbDeleteClips";
			this.cbDeleteClips.Size = new System.Drawing.Size(183, 17);
			this.cbDeleteClips.TabIndex = 8;
			this.cbDeleteClips.Text = "Delete all clips of selected playlist";
			this.cbDeleteClips.UseVisualStyleBackColor = true;
			this.cbDeleteClips.CheckedChanged += new System.EventHandler(this.cbDeleteClips_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lbLRClip);
			this.panel3.Controls.Add(this.cbLRClip);
			this.panel3.Controls.Add(this.panelLRClip);
			this.panel3.Location = new System.Drawing.Point(484, 103);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(220, 24);
			this.panel3.TabIndex = 107;
			// 
			// lbLRClip
			// 
			this.lbLRClip.AutoSize = true;
			this.lbLRClip.Location = new System.Drawing.Point(66, 4);
			this.lbLRClip.Name = "lbLRClip";
			this.lbLRClip.Size = new System.Drawing.Size(60, 13);
			this.lbLRClip.TabIndex = 12;
			this.lbLRClip.Text = "Lo Res clip";
			// 
			// cbLRClip
			// 
			this.cbLRClip.AutoSize = true;
			this.cbLRClip.Checked = true;
			this.cbLRClip.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbLRClip.Location = new System.Drawing.Point(14, 3);
			this.cbLRClip.Name = "cbLRClip";
			this.cbLRClip.Size = new System.Drawing.Size(15, 14);
			this.cbLRClip.TabIndex = 9;
			this.cbLRClip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cbLRClip.UseVisualStyleBackColor = true;
			this.cbLRClip.CheckedChanged += new System.EventHandler(this.cbLRClip_CheckedChanged);
			// 
			// panelLRClip
			// 
			this.panelLRClip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelLRClip.Location = new System.Drawing.Point(36, 2);
			this.panelLRClip.Name = "panelLRClip";
			this.panelLRClip.Size = new System.Drawing.Size(16, 16);
			this.panelLRClip.TabIndex = 16;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.lbLRFile);
			this.panel4.Controls.Add(this.cbLRFile);
			this.panel4.Controls.Add(this.panelLRFile);
			this.panel4.Location = new System.Drawing.Point(484, 133);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(220, 24);
			this.panel4.TabIndex = 108;
			// 
			// lbLRFile
			// 
			this.lbLRFile.AutoSize = true;
			this.lbLRFile.Location = new System.Drawing.Point(66, 4);
			this.lbLRFile.Name = "lbLRFile";
			this.lbLRFile.Size = new System.Drawing.Size(57, 13);
			this.lbLRFile.TabIndex = 14;
			this.lbLRFile.Text = "Lo Res file";
			// 
			// cbLRFile
			// 
			this.cbLRFile.AutoSize = true;
			this.cbLRFile.Checked = true;
			this.cbLRFile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbLRFile.Location = new System.Drawing.Point(14, 3);
			this.cbLRFile.Name = "cbLRFile";
			this.cbLRFile.Size = new System.Drawing.Size(15, 14);
			this.cbLRFile.TabIndex = 10;
			this.cbLRFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cbLRFile.UseVisualStyleBackColor = true;
			this.cbLRFile.CheckedChanged += new System.EventHandler(this.cbLRFile_CheckedChanged);
			// 
			// panelLRFile
			// 
			this.panelLRFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelLRFile.Location = new System.Drawing.Point(36, 2);
			this.panelLRFile.Name = "panelLRFile";
			this.panelLRFile.Size = new System.Drawing.Size(16, 16);
			this.panelLRFile.TabIndex = 18;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lbHRFile);
			this.panel2.Controls.Add(this.cbHRFile);
			this.panel2.Controls.Add(this.panelHRFile);
			this.panel2.Location = new System.Drawing.Point(484, 73);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(220, 24);
			this.panel2.TabIndex = 109;
			// 
			// lbHRFile
			// 
			this.lbHRFile.AutoSize = true;
			this.lbHRFile.Location = new System.Drawing.Point(66, 4);
			this.lbHRFile.Name = "lbHRFile";
			this.lbHRFile.Size = new System.Drawing.Size(67, 13);
			this.lbHRFile.TabIndex = 13;
			this.lbHRFile.Text = "High Res file";
			// 
			// cbHRFile
			// 
			this.cbHRFile.AutoSize = true;
			this.cbHRFile.Checked = true;
			this.cbHRFile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbHRFile.Location = new System.Drawing.Point(14, 3);
			this.cbHRFile.Name = "cbHRFile";
			this.cbHRFile.Size = new System.Drawing.Size(15, 14);
			this.cbHRFile.TabIndex = 8;
			this.cbHRFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cbHRFile.UseVisualStyleBackColor = true;
			this.cbHRFile.CheckedChanged += new System.EventHandler(this.cbHRFile_CheckedChanged);
			// 
			// panelHRFile
			// 
			this.panelHRFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelHRFile.Location = new System.Drawing.Point(36, 2);
			this.panelHRFile.Name = "panelHRFile";
			this.panelHRFile.Size = new System.Drawing.Size(16, 16);
			this.panelHRFile.TabIndex = 17;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lbHRClip);
			this.panel1.Controls.Add(this.cbHRClip);
			this.panel1.Controls.Add(this.panelHRClip);
			this.panel1.Location = new System.Drawing.Point(484, 43);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(220, 24);
			this.panel1.TabIndex = 106;
			// 
			// lbHRClip
			// 
			this.lbHRClip.AutoSize = true;
			this.lbHRClip.Location = new System.Drawing.Point(66, 4);
			this.lbHRClip.Name = "lbHRClip";
			this.lbHRClip.Size = new System.Drawing.Size(70, 13);
			this.lbHRClip.TabIndex = 11;
			this.lbHRClip.Text = "High Res clip";
			// 
			// cbHRClip
			// 
			this.cbHRClip.AutoSize = true;
			this.cbHRClip.Checked = true;
			this.cbHRClip.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbHRClip.Location = new System.Drawing.Point(14, 3);
			this.cbHRClip.Name = "cbHRClip";
			this.cbHRClip.Size = new System.Drawing.Size(15, 14);
			this.cbHRClip.TabIndex = 7;
			this.cbHRClip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cbHRClip.UseVisualStyleBackColor = true;
			this.cbHRClip.CheckedChanged += new System.EventHandler(this.cbHRClip_CheckedChanged);
			// 
			// panelHRClip
			// 
			this.panelHRClip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelHRClip.Location = new System.Drawing.Point(36, 2);
			this.panelHRClip.Name = "panelHRClip";
			this.panelHRClip.Size = new System.Drawing.Size(16, 16);
			this.panelHRClip.TabIndex = 15;
			// 
			// DeleteUnused
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CanBeMinimized = true;
			this.ClientSize = new System.Drawing.Size(723, 524);
			this.Minimize = true;
			this.Text = "DeleteUnused";
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Wired to the controls panel's Paint event, but it has no body, so it adds no drawing.
		/// </summary>
		private void pnlControls_Paint(object sender, PaintEventArgs e)
		{

		}
    }
}
