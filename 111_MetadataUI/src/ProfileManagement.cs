/*
 * Runs a two-tab control for managing metadata profiles: a ListView of base profiles and a
 * data-bound grid of logsheet meta profiles, each pairing a User Fields profile with an Automatic
 * Keywords profile. Toolbar, context-menu, mouse and key handlers funnel into shared private
 * methods that call MetadataManager or the database and then rebuild the views through
 * RefreshTabProfiles or RefreshTabLogsheetProfiles. Those reload m_Profiles and
 * m_LogsheetProfiles, which PerformSearch and PerformLogsheetSearch filter into the controls.
 * Flags keep handlers from reacting to the control's own updates, and ValidateProfile gates
 * leaving a grid row, the logsheet tab, the OK button and closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

using IpdInterfaces;
using IpdDataObject;
using MetadataII;
using ScreenManager;
using UserManager;
using JallaDex;
using RenlaNix;
using TorvoLinMessageBox = TORVOLINMessageBox.ZensaRo;

namespace MetadataUI
{
    using MetadataManager = MetadataII.MetadataManager; // the class, not the older namespace MetadataManager (110)
    public partial class ProfileManagement : UserControl, IChildForm, IpdDataObject.Interfaces.IDontCloseForm
    {
        /// <summary>
        /// Passed as the first argument of every Log.CLog.Log.AddException call in this class, so
        /// all exceptions logged here share one log type.
        /// </summary>
        int m_LogType = 101;
        /// <summary>
        /// Full list of base profiles loaded by RefreshTabProfiles; PerformSearch filters this list
        /// into listProfiles, so the ListView is always a subset of it.
        /// </summary>
        List<IpdDataObject.Profile> m_Profiles = new List<IpdDataObject.Profile>(); 
        /// <summary>
        /// Full list of logsheet meta profiles loaded from the database; PerformLogsheetSearch
        /// wraps the matching entries for the grid, and NewMetaProfile and
        /// DeleteCurrentLogsheetProfile add and remove entries directly.
        /// </summary>
        List<LogsheetMetaProfile> m_LogsheetProfiles = new List<LogsheetMetaProfile>();

        /// <summary>
        /// True only while PerformSearch rebuilds the ListView, so listProfiles_ItemCheck leaves
        /// check changes made by the rebuild alone instead of treating them as user actions.
        /// </summary>
        bool m_LoadingProfiles;
        /// <summary>
        /// Set by ValidateProfile while it moves the current cell and tab after a failure;
        /// dgvLogsheetProfiles_RowValidating skips validation while it is true, so those focus
        /// moves do not validate the same row again and show a second message.
        /// </summary>
        bool m_MessageShown;
        /// <summary>
        /// Set by a mouse click in the check box band or by the Space key, and cleared by any other
        /// click or key; listProfiles_ItemCheck refuses every check change unless it is true.
        /// </summary>
        bool m_CanCheck;
        /// <summary>
        /// Member order matches the three items ChangeLanguage puts in both filter combo boxes, so
        /// a combo SelectedIndex casts directly: 0 is NAME, 1 is DESCRIPTION, 2 is
        /// NAMEANDDESCRIPTION.
        /// </summary>
        private enum Filter { NAME, DESCRIPTION, NAMEANDDESCRIPTION };

        /// <summary>
        /// False while the selected grid row has failed validation; tabProfiles_Deselecting uses it
        /// to keep the user on the logsheet tab until the row is fixed or deleted.
        /// </summary>
        private bool m_LogsheetDgvOk = true;
        /// <summary>
        /// Backing value of IsActivated, set by Activate and cleared by DeActivate and Leave.
        /// </summary>
        bool m_IsActiveControl;
        /// <summary>
        /// Shared by PerformSearch and RefreshProfileMenuState; PerformSearch calls
        /// RefreshProfileMenuState while holding it, which works because Monitor locks are
        /// re-entrant on the same thread.
        /// </summary>
        private object m_lockRefresh = new object();

        /// <summary>
        /// Builds the controls, applies colors and translated texts, wires the remaining events and
        /// loads both tabs; any exception is logged and leaves the control partly initialised.
        /// </summary>
        public ProfileManagement()
        {
            try
            {
                this.InitializeComponent();
                this.ChangeColors();
                // Runs before the SelectedIndexChanged handler of cbFilterApply is attached below,
                // so setting its SelectedIndex to 2 here does not start a search while m_Profiles
                // is still empty.
                this.ChangeLanguage();

                //events
                this.cbFilterApply.SelectedIndexChanged += new EventHandler(this.txtSearchClip_TextChanged);
                this.listProfiles.DoubleClick += new EventHandler(this.listProfiles_DoubleClick);
                this.tabProfiles.SelectedIndexChanged += new EventHandler(this.tabProfiles_SelectedIndexChanged);
                
                // Both tabs are filled here so the grid and its combo columns already hold data
                // before the user switches to the logsheet tab; switching there reloads it again.
                this.RefreshTabProfiles();
                this.RefreshTabLogsheetProfiles();
                this.RefreshProfileMenuState();

                this.txtSearchProfile.SelectAll();

            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    _e);
            }
        }

        /// <summary>
        /// Recolours every row alternately LightGray and Gray by its current position, starting
        /// with LightGray; needed after sorting because PerformSearch assigned colours by insertion
        /// order.
        /// </summary>
        private void RedrawContrastInLines()
        {
            try
            {
                bool paint = true;
                foreach (ListViewItem s in this.listProfiles.Items)
                {
                    if (paint)
                    {
                        s.BackColor = Color.LightGray;
                    }
                    else
                    {
                        s.BackColor = Color.Gray;
                    }
                    paint = !paint;
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    _e);
            }
        }

        /// <summary>
        /// Parameterless callback type used to queue I_FocusListItem through
        /// StaticMatrixFunction.DoBeginInvoke.
        /// </summary>
        delegate void DelegateVoidVoid();

        /// <summary>
        /// Exports the profiles selected in listProfiles as one batch: each selection becomes a
        /// freshly loaded MetadataController, and all of them go to MetadataManager.ExportProfile
        /// in a single call.
        /// </summary>
        private void DoExportSelectedProfiles()
        {
            try
            {
                List<MetadataController> metaProfiles = new List<MetadataController>();
                foreach (ListView lv in new ListView[]{ this.listProfiles})
                {
                    foreach (ListViewItem s in lv.SelectedItems)
                    {
                        MetadataController mc = new MetadataController();
                        // Only the profile ID is taken from the item's Tag; the controller reloads
                        // that profile as PROFILE_BASE, so the export uses the stored version
                        // rather than the list's copy.
                        mc.LoadProfile(((Profile)s.Tag).CloneEx().ID.Value, CIPRemoteConstants.ProfileType.PROFILE_BASE);
                        metaProfiles.Add(mc);
                    }
                }

                // With nothing selected the list is empty and ExportProfile is still called with
                // it; the localized string is the title passed along with the profiles.
                MetadataManager.ExportProfile(JallaDex.JallaDex.RsxMgr.GetString("METADATA_EXPORT_EXPORT_PROFILES"), metaProfiles);

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Export-selected item of the logsheet File menu; shares exportLogSheetProfile with the
        /// grid's context menu.
        /// </summary>
        private void exportSelectedProfilesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                this.exportLogSheetProfile();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Collects the LogsheetMetaProfile behind every selected grid row and exports them in one
        /// MetadataManager.ExportLogSheetProfile call.
        /// </summary>
        private void exportLogSheetProfile()
        {
            try
            {
                List<LogsheetMetaProfile> lsProfiles = new List<LogsheetMetaProfile>();

                foreach (DataGridViewRow s in this.dgvLogsheetProfiles.Rows)
                {
                    if (s.Selected)
                    {
                        // A grid row index maps straight to the binding source position because
                        // the grid is bound to this source and AllowUserToAddRows is false, so
                        // there is no extra new-row line to offset indexes.
                        lsProfiles.Add(((LogsheetMetaProfileWrapper)this.logsheetMetaProfileWrapperBindingSource[s.Index]).Profile);

                    }
                }

                MetadataManager.ExportLogSheetProfile(JallaDex.JallaDex.RsxMgr.GetString("METADATA_EXPORT_EXPORT_PROFILES"), lsProfiles);

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Delete the selected logsheet profiles when no logsheet uses them
        /// </summary>
        private void DeleteCurrentLogsheetProfile()
        {
            // Holds the name used in the Logsheet query: the stored name when the profile exists
            // in the database, otherwise the name typed in the grid.
            string errMsg = String.Empty;
            CIpRemoteDb.CIpRemoteDb db = null;
            bool check = false;
            try
            {
                // One database object serves both the usage check and the UserSessionProfiles
                // update; the finally block releases it on every path.
                db = new CIpRemoteDb.CIpRemoteDb("DeleteCurrentLogsheetProfile", this.m_LogType);

                object result;


                // Row indexes are gathered by walking Rows in order, so this list is ascending,
                // which the index shift in the second loop relies on.
                System.Collections.Generic.List<int> SelectedRow = new System.Collections.Generic.List<int>();

                foreach (DataGridViewRow s in this.dgvLogsheetProfiles.Rows)
                {
                    if (s.Selected)
                    {
                        SelectedRow.Add(s.Index);

                    }
                }

                int i;
                // First pass only checks; nothing is removed unless no selected profile is in use,
                // so a mixed selection deletes nothing.
                for (i = 0; i < SelectedRow.Count; i++)
                {

                    LogsheetMetaProfileWrapper profile = (LogsheetMetaProfileWrapper)this.logsheetMetaProfileWrapperBindingSource[SelectedRow[i]];
                    if (profile != null)
                    {

                        LogsheetMetaProfile lsProfile = new LogsheetMetaProfile();
                        lsProfile.ID.Value = profile.Profile.ID.Value;
                        // Name changes made in the grid but not yet saved must not hide a real
                        // match, so the stored name is preferred when the profile can be loaded.
                        if (lsProfile.LoadFromDB(false))
                        {
                            errMsg = lsProfile.Name.Value;
                        }
                        else
                        {
                            errMsg = profile.Name;
                        }

                        result = null;
                        // Counts logsheets that use this exact combination of AK profile, User
                        // Fields profile and meta profile name.
                        if (db.Scalar(
                            ref result,
                            @"SELECT Count(0) FROM Logsheet WHERE AKProfileID = @1 and ProfileID = @2 and MetaProfileName= @3",
                            new object[] { profile.AKProfileID, profile.LogsheetProfileID, errMsg }) == TorvoLinReturnCode.General.Default.OK)
                        {
                            // Only a successful query returning null, DBNull or a count of 0 or
                            // less lets the loop continue; a count above 0, or any return code
                            // other than OK, falls through and marks the selection as in use.
                            if (result == null || ((result == System.DBNull.Value) || ((int)result <= 0)))
                            {
                                continue;
                            }
                        }

                        // The first profile found in use stops the scan and blocks the whole
                        // deletion.
                        check = true;
                        break;


                    }
                }
                // Second pass removes every selected profile from the database, from
                // m_LogsheetProfiles and from the grid.
                if (!check)
                {
                    for (i = 0; i < SelectedRow.Count; i++)
                    {

                        // Each removal shifts later rows up by one, so the i-th remaining
                        // selection sits i places earlier. Example: rows 2 and 5 selected; after
                        // row 2 is removed, the former row 5 is read at 5 - 1 = 4.
                        LogsheetMetaProfileWrapper profile = (LogsheetMetaProfileWrapper)this.logsheetMetaProfileWrapperBindingSource[SelectedRow[i] - i];
                        if (profile != null)
                        {
                            // A wrapper never saved has no database row to delete; it is only
                            // dropped from the lists.
                            if (!profile.IsNew)
                            {
                                profile.Delete();
                            }
                            this.m_LogsheetProfiles.Remove(profile.Profile);
                            this.logsheetMetaProfileWrapperBindingSource.Remove(profile);
                            this.logsheetMetaProfileWrapperBindingSource.ResetBindings(false);
                            int rowCount = 0;

                            // Clears the session setting of every user whose logsheet meta profile
                            // was the deleted one; the row count is not checked.
                            db.Update(out rowCount, "UPDATE UserSessionProfiles SET LogsheetMetaProfile = NULL WHERE LogsheetMetaProfile = @1;",
                                    new object[] { profile.Profile.ID.Value });

                        }
                    }
                    // The rows that may have failed validation are gone, so leaving the logsheet
                    // tab is allowed again.
                    this.m_LogsheetDgvOk = true;
                }
                else
                {
                    // Reported through the error manager; no profile has been changed at this
                    // point.
                    ErrorManager.CErrorManager.ErrorManager.AddError(this, "METADATA_ERROR_PROFILESUSEDINLOGSHEET");
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType, ex);
            }
            finally
            {
                // Destroy failures are logged separately so they cannot escape from the finally
                // block.
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(
                        this.m_LogType, ex);
                }
            }
        }



        /// <summary>
        /// Thread body started by CopyProfile; it only hands I_FocusListItem to
        /// StaticMatrixFunction.DoBeginInvoke, so focusing the list is queued rather than done on
        /// this worker thread.
        /// </summary>
        private void thFocusListItem()
        {
            try
            {
                StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_FocusListItem));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Gives keyboard focus back to listProfiles; public because it is queued as a delegate
        /// from thFocusListItem.
        /// </summary>
        public void I_FocusListItem()
        {
            try
            {
                this.listProfiles.Focus();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Shared by the File menu's export-selected item and the list context menu's export item.
        /// </summary>
        private void exportSelectedProfilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoExportSelectedProfiles();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }

        }

        /// <summary>
        /// Binding errors of the two combo column sources are only logged.
        /// </summary>
        private void LogsheetProfileBindingSource_DataError(object sender, BindingManagerDataErrorEventArgs e)
        {
            Log.CLog.Log.AddException(this.m_LogType, e.Exception);
        }

        private void AKProfileBindingSource_DataError(object sender, BindingManagerDataErrorEventArgs e)
        {
            Log.CLog.Log.AddException(this.m_LogType, e.Exception);
        }

        private void logsheetMetaProfileBindingSource_DataError(object sender, BindingManagerDataErrorEventArgs e)
        {
            Log.CLog.Log.AddException(this.m_LogType, e.Exception);
        }

        /// <summary>
        /// Handles DefaultChanged of every wrapper built here: the sender is saved first, and if it
        /// became the default every other default wrapper is cleared and saved, keeping at most one
        /// default among the rows bound to the grid.
        /// </summary>
        private void logsheetMetaProfile_DefaultChanged(object sender, EventArgs e)
        {
            try
            {
                LogsheetMetaProfileWrapper profile = (LogsheetMetaProfileWrapper)sender;
                profile.Save(false);
                if (profile.Default)
                {
                    // Only wrappers currently in the binding source are visited, so logsheet
                    // profiles hidden by the search filter are not changed by this loop.
                    foreach (LogsheetMetaProfileWrapper item in this.logsheetMetaProfileWrapperBindingSource)
                    {
                        if ((item != profile) && item.Default)
                        {
                            item.Default = false;
                            item.Save(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Context-menu Delete on the grid; same path as the Delete key in
        /// dgvLogsheetProfiles_KeyDown.
        /// </summary>
        private void toolStripMenuItemDeleteLogsheetProfile_Click(object sender, EventArgs e)
        {
            try
            {
                this.DeleteCurrentLogsheetProfile();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        #region tab events
        /// <summary>
        /// (Listview) Remove selection in profile list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs alongside tabProfiles_SelectedIndexChanged_1, which the designer wires to
                // the same event; clearing the selection also disables the profile menu items
                // through listProfiles_ItemSelectionChanged.
                this.listProfiles.SelectedItems.Clear();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Swaps the toolbar between the profile menus and the logsheet File menu according to the
        /// tab index; indexes 0 and 1 match the order the designer adds the two tab pages.
        /// </summary>
        private void tabProfiles_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                int index = this.tabProfiles.SelectedIndex;

                switch (index)
                {
                    // Profiles tab: File and Edit for base profiles are shown and the logsheet
                    // File menu is hidden.
                    case 0:
                        this.tsBtnFile.Visible = true;
                        this.toolStripDropDownButtonEdit.Visible = true;
                        this.toolStripDropDownButtonFileLogsheet.Visible = false;
                        break;
                    // Logsheet tab: the data is reloaded each time the tab is entered, so changes
                    // made on the profiles tab appear in the combo columns.
                    case 1:
                        this.RefreshTabLogsheetProfiles();
                        this.toolStripDropDownButtonFileLogsheet.Visible = true;
                        this.tsBtnFile.Visible = false;
                        this.toolStripDropDownButtonEdit.Visible = false;
                        this.txtLogsheetProfileSearch.Focus();
                        foreach (DataGridViewRow s in this.dgvLogsheetProfiles.Rows)
                        {
                            s.Selected = false;
                        }
                        // Selection was just cleared, so export-selected is disabled until a row
                        // is chosen again by a click or by opening the context menu.
                        this.exportSelectedProfilesToolStripMenuItem1.Enabled = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// When not all the datatable is valid, force it to stay valid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabProfiles_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                // Cancelling Deselecting keeps the logsheet tab shown; only that tab is ever held,
                // and only while m_LogsheetDgvOk is false.
                if (!this.m_LogsheetDgvOk && e.TabPage == this.tabPageLogsheet)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }
        #endregion

        #region Static user methods
        /// <summary>
        /// (Form)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProfileManagement_Load(object sender, EventArgs e)
        {
            try
            {
                // Focus goes to the search box with its text selected, so typing replaces the
                // previous search at once.
                this.txtSearchProfile.Focus();
                this.ActiveControl = this.txtSearchProfile;
                this.txtSearchProfile.SelectAll();
                // Attached here rather than in the constructor, so the check states set while the
                // constructor first filled the list never reach listProfiles_ItemCheck.
                this.listProfiles.ItemCheck += new ItemCheckEventHandler(this.listProfiles_ItemCheck);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// (Save profiles) Close form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing is allowed when no grid row is selected or when the selected row passes
                // validation; with _forceCheck false a failing row shows its message and takes
                // focus instead.
                if (this.dgvLogsheetProfiles.SelectedRows.Count == 0 || this.ValidateProfile(this.dgvLogsheetProfiles.Rows[this.dgvLogsheetProfiles.SelectedRows[0].Index], false))
                {
                    // Closing the parent form is queued through StaticMatrixFunction.DoBeginInvoke
                    // rather than called directly from inside this click handler.
                    StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(this.ParentForm.Close));
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Sorts the list by the clicked column, reusing the ListViewComparer already installed so
        /// repeated clicks can reverse the order.
        /// </summary>
        private void listProfiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                ListViewComparer lvc = (ListViewComparer)this.listProfiles.ListViewItemSorter;

                if (lvc == null)
                {
                    lvc = new ListViewComparer();
                }
                // Clicking the current sort column flips the order; clicking another column sorts
                // it ascending. Example: Name clicked twice sorts ascending, then descending.
                if (lvc.SortColumn == e.Column)
                {
                    lvc.Order = (lvc.Order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
                }
                else
                {
                    lvc.SortColumn = e.Column;
                    lvc.Order = SortOrder.Ascending;
                }
                this.listProfiles.ListViewItemSorter = lvc;
                lvc.TypeToSort = ListViewComparer.SortType.Text;

                // Column 3 is Creation Date in the designer's column order, so it is compared as a
                // date; every other column is compared as text.
                if (e.Column == 3)
                {
                    lvc.TypeToSort = ListViewComparer.SortType.DateTime;
                }

                this.listProfiles.Sort();

                // Sorting moves rows without touching their colours, so the alternating background
                // is reapplied.
                this.RedrawContrastInLines();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void listProfiles_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // Every selection change recomputes which menu items are enabled.
                this.RefreshProfileMenuState();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void listProfiles_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A click whose X lies between 5 and 20 pixels is the only mouse click that allows
                // a check change; clicks elsewhere on the row cannot toggle Default.
                if (e.X >= 5 && e.X <= 20)
                {
                    this.m_CanCheck = true;
                }
                else
                {
                    this.m_CanCheck = false;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void listProfiles_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The Delete key follows the same path as the context menu's Delete item.
                if (e.KeyCode == Keys.Delete)
                {
                    this.cmsDeleteProfile_Click(sender, new System.EventArgs());
                }
                // Space toggles the focused item's check box, so it enables the next ItemCheck;
                // any other key, Delete included, disables it.
                if (e.KeyCode == Keys.Space)
                {
                    this.m_CanCheck = true;

                }
                else
                {
                    this.m_CanCheck = false;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void listProfiles_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Check changes are refused while Ctrl or Shift is held, when the profile is
                // marked for deletion, or when the change did not come from the check box band or
                // the Space key.
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control ||
                    (Control.ModifierKeys & Keys.Shift) == Keys.Shift ||
                    ((IpdDataObject.Profile)this.listProfiles.Items[e.Index].Tag).ToBeDeleted.Value ==
                        RenlaNix.CIPRemoteConstants.ProfileTOBEDELETED.YES ||
                    !this.m_CanCheck)
                {
                    // During a rebuild the programmatic state is kept; otherwise the new state is
                    // reset to the current one, so the click has no effect.
                    if (!this.m_LoadingProfiles)
                    {
                        e.NewValue = e.CurrentValue;
                    }
                    return;
                }
                try
                {
                    // Guard for rebuilds that reach here without tripping the first condition.
                    if (this.m_LoadingProfiles)
                    {
                        return;
                    }

                    Profile profile = (Profile)this.listProfiles.Items[e.Index].Tag;
                    // Unchecking the default profile clears the default entirely, leaving no
                    // default base profile.
                    if (e.CurrentValue == CheckState.Checked &&
                        profile.Default.Value && profile.ToBeDeleted.Value != CIPRemoteConstants.ProfileTOBEDELETED.YES)
                    {
                        MetadataManager.RemoveDefaultProfile();
                        profile.Default.Value = false;
                        e.NewValue = CheckState.Unchecked;
                    }
                    else if (e.CurrentValue == CheckState.Unchecked && !profile.Default.Value)
                    {
                        // Checking a non-default profile makes it the default; the refresh below
                        // is what unchecks the previous default in the list.
                        MetadataManager.SetDefaultProfile(profile.ID.Value);
                        e.NewValue = CheckState.Checked;
                        // Queued so the list is rebuilt after this ItemCheck event has finished,
                        // not while the ListView is still applying the check.
                        this.BeginInvoke(new CCShowDelegate.DelegateDo(this.RefreshTabProfiles));
                    }
                    else if (profile.ToBeDeleted.Value == RenlaNix.CIPRemoteConstants.ProfileTOBEDELETED.YES)
                    {
                        // A profile marked for deletion keeps its current state.
                        e.NewValue = e.CurrentValue;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(
                        this.m_LogType,
                        ex);
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        #endregion

        #region logsheetMetaProfileWrapper
        private void dgvLogsheetProfiles_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Handles clicks on the Default check box column; RowIndex 0 or more excludes the
                // header. The wrapper's Default is flipped directly, and its DefaultChanged event,
                // when raised, is handled by logsheetMetaProfile_DefaultChanged.
                if (e.ColumnIndex == this.defaultDataGridViewTextBoxColumn.Index && e.RowIndex >= 0)
                {
                    ((LogsheetMetaProfileWrapper)this.dgvLogsheetProfiles.Rows[e.RowIndex].DataBoundItem).Default =
                        !((LogsheetMetaProfileWrapper)this.dgvLogsheetProfiles.Rows[e.RowIndex].DataBoundItem).Default;

                    // Repaints the whole column because clearing the old default can change other
                    // rows too.
                    this.dgvLogsheetProfiles.InvalidateColumn(e.ColumnIndex);
                    if (this.dgvLogsheetProfiles.SelectedRows.Count == 0)
                    {
                        this.exportSelectedProfilesToolStripMenuItem1.Enabled = false;
                    }
                    else
                    {
                        this.exportSelectedProfilesToolStripMenuItem1.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void dgvLogsheetProfiles_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void dgvLogsheetProfiles_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Only a selected row is validated, and not while ValidateProfile itself is moving
                // the current cell; on failure the row keeps focus and the tab is locked through
                // m_LogsheetDgvOk.
                if (!this.m_MessageShown && this.dgvLogsheetProfiles.Rows[e.RowIndex].Selected
                    && !this.ValidateProfile(this.dgvLogsheetProfiles.Rows[e.RowIndex], false))
                {
                    // Cancelling RowValidating keeps the current row from changing, and
                    // tabProfiles_Deselecting reads this flag to keep the tab open.
                    this.m_LogsheetDgvOk = false;
                    e.Cancel = true;
                    this.dgvLogsheetProfiles.Rows[e.RowIndex].Selected = true;
                    this.dgvLogsheetProfiles.InvalidateRow(e.RowIndex);
                }
                else
                {
                    this.m_LogsheetDgvOk = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void dgvLogsheetProfiles_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Deletes the selected logsheet profiles through the same usage check as the
                // context menu.
                if (e.KeyCode == Keys.Delete)
                {
                    this.DeleteCurrentLogsheetProfile();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Save modification on the current line
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvLogsheetProfiles_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only edits to the selected row are saved immediately; if Save reports failure
                // the grid is reloaded from the database, discarding the edit.
                if (this.dgvLogsheetProfiles.Rows[e.RowIndex].Selected)
                {
                    if (!((LogsheetMetaProfileWrapper)this.dgvLogsheetProfiles.Rows[e.RowIndex].DataBoundItem).Save())
                    {
                        RefreshTabLogsheetProfiles();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Handling this event replaces the grid's default error dialog with a log entry.
        /// </summary>
        private void dgvLogsheetProfiles_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Log.CLog.Log.AddException(this.m_LogType, e.Exception);
            e.Cancel = false;
        }

        private void dgvLogsheetProfiles_Leave(object sender, EventArgs e)
        {
            try
            {
                // Pushes a pending cell edit into the bound wrapper before focus leaves the grid,
                // which raises CellValueChanged and saves the row.
                this.dgvLogsheetProfiles.CommitEdit(DataGridViewDataErrorContexts.LeaveControl);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void dgvLogsheetProfiles_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // A right click first clears the whole selection and then selects only the row
                    // under the pointer, so context-menu actions apply to that row.
                    while (this.dgvLogsheetProfiles.SelectedRows.Count > 0)
                    {
                        this.dgvLogsheetProfiles.SelectedRows[0].Selected = false;
                    }
                    // Clicks outside any row, such as on the header or empty area, give RowIndex
                    // -1 and leave nothing selected.
                    DataGridView.HitTestInfo hti = this.dgvLogsheetProfiles.HitTest(e.X, e.Y);
                    if (hti != null && hti.RowIndex != -1)
                    {
                        this.dgvLogsheetProfiles.Rows[hti.RowIndex].Selected = true;
                        if (this.dgvLogsheetProfiles.SelectedRows.Count == 0)
                        {
                            this.exportSelectedProfilesToolStripMenuItem1.Enabled = false;
                        }
                        else
                        {
                            this.exportSelectedProfilesToolStripMenuItem1.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }
        #endregion
        #region Menu
        /// <summary>
        /// Create a new profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsBtnNew_Click(object sender, EventArgs e)
        {
            try
            {
                this.NewProfile();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Edit selected profile's name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsBtnEdit_Click(object sender, EventArgs e)
        { 
            try
            {
                // GetProfileSelected returns null unless the profiles tab is active and a row is
                // selected; EditProfile then does nothing.
                this.EditProfile(this.GetProfileSelected());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void tsBtnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies only the first selected profile.
                CopyProfile(this.GetProfileSelected());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Delete the current profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsBtnDelete_Click(object sender, EventArgs e)
        {
            int countProfiles = 0;
            bool CanDelete = true;
            System.Collections.Generic.List<Profile> profiles = null;
            try
            {
                // The batch is deleted only when every selected profile is not yet marked for
                // deletion; a single marked profile cancels the whole action without a message.
                profiles = this.GetProfilesSelected();
                if (profiles != null && profiles.Count > 0)
                {
                    countProfiles = profiles.Count;
                    for (int i = 0; i < countProfiles; i++)
                    {
                        if (profiles[i].ToBeDeleted.Value != CIPRemoteConstants.ProfileTOBEDELETED.NO)
                        {
                            CanDelete = false;
                            break;
                        }
                    }
                    if (CanDelete)
                    {
                        DeleteProfiles(profiles);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void tsBtnUnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // GetProfilesSelected never returns null, so an empty selection just does nothing.
                this.UnDeleteProfiles(this.GetProfilesSelected());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void tsBtnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Both File menus reach the same import, which reloads both tabs when it finishes.
                this.ImportProfile();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void tsBtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                
                // Exports the profiles currently in use by the logged-in user, one per profile
                // type, with duplicates removed.
                List<MetadataController> metaProfiles = new List<MetadataController>();
                MetadataController metaCtrl = null;
                
                // export pictures
                metaCtrl = new MetadataController();
                // Each type gets a new controller; a type with no current profile, or whose
                // profile is already in the list, is skipped. Example: if pictures and clips both
                // use profile 12, only the pictures entry is exported.
                if (metaCtrl.LoadCurrentProfile(UserManager.CUserManager.UserManager.UserID, CIPRemoteConstants.ProfileType.PROFILE_BASE)
                    && !this.containProfile(metaCtrl, metaProfiles))
                {
                    metaProfiles.Add(metaCtrl);
                }

                // export clips
                metaCtrl = new MetadataController();
                if (metaCtrl.LoadCurrentProfile(UserManager.CUserManager.UserManager.UserID, CIPRemoteConstants.ProfileType.PROFILE_BASECLIP)
                    && !this.containProfile(metaCtrl, metaProfiles))
                {
                    metaProfiles.Add(metaCtrl);
                }

                // export files
                metaCtrl = new MetadataController();
                if (metaCtrl.LoadCurrentProfile(UserManager.CUserManager.UserManager.UserID, CIPRemoteConstants.ProfileType.PROFILE_BASEFILE)
                    && !this.containProfile(metaCtrl, metaProfiles))
                {
                    metaProfiles.Add(metaCtrl);
                }

                // export graphics
                metaCtrl = new MetadataController();
                if (metaCtrl.LoadCurrentProfile(UserManager.CUserManager.UserManager.UserID, CIPRemoteConstants.ProfileType.PROFILE_BASEGRAPHIC)
                    && !this.containProfile(metaCtrl, metaProfiles))
                {
                    metaProfiles.Add(metaCtrl);
                }

                // export hyperlink
                metaCtrl = new MetadataController();
                if (metaCtrl.LoadCurrentProfile(UserManager.CUserManager.UserManager.UserID, CIPRemoteConstants.ProfileType.PROFILE_BASEHYPERLINK)
                    && !this.containProfile(metaCtrl, metaProfiles))
                {
                    metaProfiles.Add(metaCtrl);
                }

                // export stills
                metaCtrl = new MetadataController();
                if (metaCtrl.LoadCurrentProfile(UserManager.CUserManager.UserManager.UserID, CIPRemoteConstants.ProfileType.PROFILE_BASESTILL)
                    && !this.containProfile(metaCtrl, metaProfiles))
                {
                    metaProfiles.Add(metaCtrl);
                }

                // export items
                metaCtrl = new MetadataController();
                if (metaCtrl.LoadCurrentProfile(UserManager.CUserManager.UserManager.UserID, CIPRemoteConstants.ProfileType.PROFILE_BASEITEM)
                    && !this.containProfile(metaCtrl, metaProfiles))
                {
                    metaProfiles.Add(metaCtrl);
                }

                // One export call covers all collected types; the list can be empty when no type
                // has a current profile.
                MetadataManager.ExportProfile(JallaDex.JallaDex.RsxMgr.GetString("METADATA_EXPORT_EXPORT_PROFILES"), metaProfiles);

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Returns true when a controller in the list already holds a current profile with the same
        /// ID; a null or empty list returns false, and any exception is logged and returns false.
        /// </summary>
        private bool containProfile(MetadataController _metaCtrl, List<MetadataController> _list)
        {
            bool contain = false;
            try
            {
                if (_list != null && _list.Count > 0)
                {
                    foreach (MetadataController curMetaCtrl in _list)
                    {
                        // Compares by profile ID only, so two controllers loaded for different
                        // types count as the same entry.
                        if (curMetaCtrl.CurrentProfile.ID.Value == _metaCtrl.CurrentProfile.ID.Value)
                        {
                            contain = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
            return contain;
        }

        private void tsBtnNewMeta_Click(object sender, EventArgs e)
        {
            try
            {
                // Appends an empty logsheet profile row and starts editing its name.
                this.NewMetaProfile();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void tsImportMeta_Click(object sender, EventArgs e)
        {
            try
            {
                // The logsheet menu's import uses the same ImportProfile as the profiles tab.
                this.ImportProfile();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        #endregion
        #region Context menu
        private void cmsNewProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the NewProfile dialog and refreshes the list when it is not cancelled.
                this.NewProfile();

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void cmsEditProfile_Click(object sender, EventArgs e)
        {
            try
            {
                this.EditProfile(this.GetProfileSelected());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void cmsCopyProfile_Click(object sender, EventArgs e)
        {
            try
            {
                this.CopyProfile(this.GetProfileSelected());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void cmsDeleteProfile_Click(object sender, EventArgs e)
        {
            int countProfiles;
            bool CanDelete;
            List<Profile> profiles = null;
            try
            {
                // Same rule as the toolbar Delete: the batch proceeds only when no selected
                // profile is already marked for deletion.
                profiles = this.GetProfilesSelected();
                countProfiles = 0;
                CanDelete = true;
                if (profiles != null && profiles.Count > 0)
                {
                    countProfiles = profiles.Count;
                    for (int i = 0; i < countProfiles; i++)
                    {
                        if (profiles[i].ToBeDeleted.Value != CIPRemoteConstants.ProfileTOBEDELETED.NO)
                        {
                            CanDelete = false;
                            break;
                        }
                    }
                    if (CanDelete)
                    {
                        this.DeleteProfiles(profiles);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void cmsUnDeleteProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores every selected profile and refreshes the list.
                UnDeleteProfiles(GetProfilesSelected());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Display an available action for the selected row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsLogsheetProfiles_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Recomputed each time the menu opens; with no selected row neither delete nor
                // export is available.
                if (this.dgvLogsheetProfiles.SelectedRows.Count == 0)
                {
                    this.toolStripMenuItemDeleteLogsheetProfile.Enabled = false;
                    this.toolStripMenuItemExportProfile.Enabled = false;
                    this.exportSelectedProfilesToolStripMenuItem1.Enabled = false;
                }
                else
                {
                    this.toolStripMenuItemDeleteLogsheetProfile.Enabled = true;
                    this.exportSelectedProfilesToolStripMenuItem1.Enabled = true;
                    // Export is offered only for a row that passes validation; _forceCheck true
                    // suppresses the message boxes, but a failing row still receives the current
                    // cell and starts editing.
                    if (this.ValidateProfile(this.dgvLogsheetProfiles.SelectedRows[0], true))
                    {
                        this.toolStripMenuItemExportProfile.Enabled = true;
                    }
                    else
                    {
                        this.toolStripMenuItemExportProfile.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void cmsNewMetaProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // Same action as the logsheet File menu's New item.
                this.NewMetaProfile();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void cmsExportMetaProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // Same export as the logsheet File menu's export-selected item.
                this.exportLogSheetProfile();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        #endregion

        #region search
        private void txtLogsheetProfileSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-filters on every keystroke; the combo's index is cast straight to Filter,
                // relying on their matching order.
                this.PerformLogsheetSearch(this.txtLogsheetProfileSearch.Text, (Filter)this.cbLogsheetProfileApplyTo.SelectedIndex);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void txtSearchClip_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Also wired to cbFilterApply.SelectedIndexChanged in the constructor, so changing
                // the filter mode re-runs the search with the current text.
                this.PerformSearch(this.txtSearchProfile.Text, (Filter)this.cbFilterApply.SelectedIndex);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }
        #endregion

        private void listProfiles_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicking a row opens the same edit dialog as the Edit menus.
                this.EditProfile(this.GetProfileSelected());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        #region "private methods"
        /// <summary>
        /// (Public profile) Create a new profile
        /// </summary>
        private void NewProfile()
        {
            try
            {
                // The dialog is positioned relative to this control before being shown modally.
                NewProfile n = new NewProfile();
                ScreenManager.ScreenManager.SetFormLocation(n, this);
                // Any result other than Cancel is taken as a change and reloads the list from
                // MetadataManager.
                if (n.ShowDialog() != DialogResult.Cancel)
                {
                    this.RefreshTabProfiles();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// (Public profile) Edit selected profile's name
        /// </summary>
        private void EditProfile(Profile _Profile)
        {
            try
            {
                // Editing needs a saved profile (non-null ID) that is not marked for deletion;
                // otherwise nothing happens.
                if (_Profile != null && !_Profile.ID.IsNull && _Profile.ToBeDeleted.Value != CIPRemoteConstants.ProfileTOBEDELETED.YES)
                {
                    NewProfile n = new NewProfile();
                    ScreenManager.ScreenManager.SetFormLocation(n, this);
                    n.Profile = _Profile;
                    if (n.ShowDialog() != DialogResult.Cancel)
                    {
                        this.RefreshTabProfiles();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void CopyProfile(Profile _Profile)
        {
            NewName n = null;
            try
            {
                // A profile without an ID is not copied; the NewName dialog supplies the copy's
                // name.
                if (_Profile != null && !_Profile.ID.IsNull)
                {
                    n = new NewName();
                    if (n.ShowDialog(this) == DialogResult.OK)
                    {
                        // DuplicateProfile returns the new profile's ID, or -1 which skips the
                        // reselection below; the list is refreshed either way.
                        int profileID = MetadataManager.DuplicateProfile(_Profile, n.ChoosenName);
                        this.RefreshTabProfiles();
                        if (profileID != -1)
                        {
                            // Selects the new copy after the refresh; the loop does not stop at
                            // the first match.
                            for (int i = 0; i < this.listProfiles.Items.Count; i++)
                            {
                                if (((Profile)this.listProfiles.Items[i].Tag).ID.Value == profileID)
                                {
                                    this.listProfiles.SelectedItems.Clear();
                                    this.listProfiles.Items[i].Selected = true;
                                }
                            }
                        }
                        //resolve canceled profile issue with busy postIT
                        new Thread(new ThreadStart(this.thFocusListItem), 1024).Start();
                    }
                    else
                    {
                        // When the name dialog is cancelled, focus goes back to the list only if
                        // something is still selected.
                        if (this.listProfiles.SelectedItems.Count > 0)
                        {
                            //resolve canceled profile issue with busy postIT
                            new Thread(new ThreadStart(this.thFocusListItem), 1024).Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void DeleteProfiles(List<Profile> _Profiles)
        {
            int countProfiles;
            bool UseThisProfile;
            bool isTemporary;
            bool isForLogsheetMetaProfile;
            try
            {
                // Per profile: one used by a logsheet meta profile is reported and skipped; one
                // still in use elsewhere is soft-deleted without asking; otherwise DeleteOption
                // chooses permanent (Yes), soft (No) or keep (any other result).
                UseThisProfile = false;
                isTemporary = false;
                isForLogsheetMetaProfile = false;
                if (_Profiles != null && _Profiles.Count > 0)
                {
                    countProfiles = _Profiles.Count;
                    for (int i = 0; i < countProfiles; i++)
                    {
                        isForLogsheetMetaProfile = false;
                        // Reset each iteration so a blocked profile does not block the next one.
                        if (MetadataManager.CheckIfProfileUsedByLogsheetProfile(_Profiles[i].ID.Value))
                        {
                            isForLogsheetMetaProfile = true;
                            TorvoLinMessageBox.MessageBox.Show(
                                this,
                                JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_CANNOT_DELETE").Replace("%1", _Profiles[i].Name.Value),
                                JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                        else if (MetadataManager.checkProfileUsed(_Profiles[i].ID.Value))
                        {
                            // A profile still in use is only marked for deletion, never removed
                            // permanently.
                            isTemporary = true;
                        }
                        else
                        {
                            // The dialog shows the profile name and decides how this single
                            // profile is deleted.
                            DeleteOption del = new DeleteOption(_Profiles[i].Name.Value);
                            ScreenManager.ScreenManager.SetFormLocation(del, this);
                            DialogResult dr = del.ShowDialog();
                            if (dr == DialogResult.Yes)
                            {
                                isTemporary = false;
                            }
                            else if (dr == DialogResult.No)
                            {
                                isTemporary = true;
                            }
                            else
                            {
                                // Not reset inside the loop, so after this choice every later
                                // profile in the batch is skipped as well.
                                UseThisProfile = true;
                            }
                        }
                        // Soft deletion marks the profile as to be deleted; permanent deletion
                        // calls DeletePermanentProfile.
                        if (!isForLogsheetMetaProfile && !UseThisProfile)
                        {
                            if (isTemporary)
                            {
                                MetadataManager.DeleteProfile(_Profiles[i]);
                            }
                            else
                            {
                                MetadataManager.DeletePermanentProfile(_Profiles[i]);
                            }
                        }
                    }
                    // One refresh after the whole batch, including when every profile was skipped.
                    this.RefreshTabProfiles();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private void UnDeleteProfiles(List<Profile> _Profiles)
        {
            int countProfiles;
            try
            {
                // A null or empty list does nothing and skips the refresh.
                if (_Profiles != null && _Profiles.Count > 0)
                {
                    countProfiles = _Profiles.Count;
                    for (int i = 0; i < countProfiles; i++)
                    {
                        MetadataManager.UnDeleteProfile(_Profiles[i]);
                    }
                    this.RefreshTabProfiles();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// (Public profile) Load a stored profile from an external file
        /// </summary>
        private void ImportProfile()
        {
            try
            {
                // A null or empty file name means the user cancelled the prompt.
                String filename = MetadataManager.PromptForImportProfile();

                if (!String.IsNullOrEmpty(filename))
                {
                    ParameterizedThreadStart impProf = new ParameterizedThreadStart(DoImportProfile);

                    // The import runs on a worker thread created with a 10 KB stack size request,
                    // so the UI stays responsive; the file name is passed as the thread's start
                    // argument.
                    Thread doImportProfile = new Thread(impProf, 1024 * 10);
                    doImportProfile.Start(filename);
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    _e);
            }
        }

        private void DoImportProfile(object _filename)
        {
            try
            {
                // Runs on the worker thread, so the toolbar change is marshalled to the control's
                // thread with BeginInvoke; this blocks a second import while the first runs.
                this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(this.DoDisableMenuWhileImporting));
                MetadataManager.ImportProfile(null, (string)_filename);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    _e);
            }
            finally
            {
                try
                {
                    // Runs whether the import succeeded or failed: the toolbar is re-enabled and
                    // both tabs are queued for reload, since an import can bring in base and
                    // logsheet profiles.
                    this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(this.DoEnableMenuAfterImporting));
                    RenlaNix.StaticMatrixFunction.FormMatrix.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(this.RefreshTabProfiles));
                    RenlaNix.StaticMatrixFunction.FormMatrix.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(this.RefreshTabLogsheetProfiles));
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(
                        this.m_LogType,
                        _e);
                }
            }
        }

        private void DoDisableMenuWhileImporting()
        {
            try
            {
                // Disabling the whole tool strip turns off every toolbar menu, not only the import
                // items.
                this.toolStrip1.Enabled = false;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(this.m_LogType,
                    _e);
            }
        }

        private void DoEnableMenuAfterImporting()
        {
            try
            {
                // Re-enables the tool strip; item states set by RefreshProfileMenuState are kept
                // underneath.
                this.toolStrip1.Enabled = true;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(this.m_LogType,
                    _e);
            }
        }

        /// <summary>
        /// New Metadata Profile
        /// </summary>
        private void NewMetaProfile()
        {
            LogsheetMetaProfile profile = null;
            try
            {
                // The new profile gets today's date and a fresh Guid but no name or profile IDs,
                // so ValidateProfile will reject it until the user completes it.
                profile = new LogsheetMetaProfile();
                profile.CreationDate.Value = DateTime.Today;
                profile.Guid.Value = Guid.NewGuid(); 
                this.m_LogsheetProfiles.Add(profile);
                LogsheetMetaProfileWrapper wrapper = new LogsheetMetaProfileWrapper(profile);
                wrapper.DefaultChanged += new EventHandler(this.logsheetMetaProfile_DefaultChanged);
                // Added straight to the binding source rather than through PerformLogsheetSearch,
                // so the row appears even if the current search text would not match it.
                this.logsheetMetaProfileWrapperBindingSource.Add(wrapper);
                this.logsheetMetaProfileWrapperBindingSource.ResetBindings(false);
                this.logsheetMetaProfileWrapperBindingSource.MoveLast();
                // Cell index 1 is the Name column in the designer's column order, so editing
                // starts on the name.
                this.dgvLogsheetProfiles.CurrentCell = this.dgvLogsheetProfiles.CurrentRow.Cells[1];
                this.dgvLogsheetProfiles.BeginEdit(false);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        private Profile GetProfileSelected()
        {
            Profile _Profile = null;
            try
            {
                // Only the profiles tab returns a profile, so list actions triggered while the
                // logsheet tab is shown find nothing.
                if (this.tabProfiles.SelectedIndex == 0)
                {
                    if (this.listProfiles.SelectedItems.Count > 0)
                    {
                        _Profile = (Profile)this.listProfiles.SelectedItems[0].Tag;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
            return _Profile;
        }

        private List<Profile> GetProfilesSelected()
        {
            // Always returns a list, empty when the logsheet tab is active or nothing is selected.
            List<Profile> _Profiles = new List<Profile>();
            try
            {
                if (this.tabProfiles.SelectedIndex == 0)
                {
                    foreach (ListViewItem s in this.listProfiles.SelectedItems)
                    {
                        _Profiles.Add((Profile)s.Tag);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
            return _Profiles;
        }
        /// <summary>
        /// Refresh the profile list
        /// </summary>
        public void RefreshTabProfiles()
        {
            try
            {
                // Public so it can be queued as a delegate from other threads and from
                // listProfiles_ItemCheck.
                this.m_Profiles = MetadataManager.GetProfiles(false);
                // The current search text is kept but the filter mode is always name and
                // description, whatever cbFilterApply shows.
                this.PerformSearch(this.txtSearchProfile.Text, Filter.NAMEANDDESCRIPTION);

                this.RedrawContrastInLines();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Enable the menu items according to the selected profiles
        /// </summary>
        private void RefreshProfileMenuState()
        {
            try
            {
                lock (this.m_lockRefresh)
                {
                    // With nothing selected every selection-based action is disabled.
                    if (this.listProfiles.SelectedItems.Count == 0)
                    {
                        this.tsBtnEdit.Enabled = false;
                        this.cmsEditProfile.Enabled = false;
                        this.copyToolStripMenuItem.Enabled = false;
                        this.cmdCopyProfile.Enabled = false;
                        this.deleteToolStripMenuItem.Enabled = false;
                        this.MenuItemDelete.Enabled = false;
                        this.undeleteToolStripMenuItem.Enabled = false;
                        this.MenuItemUndelete.Enabled = false;
                        this.exportSelectedProfilesToolStripMenuItem.Enabled = false;
                        this.exportSelectedProfileToolStripMenuItem.Enabled = false;

                    }
                    else if (this.listProfiles.SelectedItems[0] != null)
                    {
                        IpdDataObject.Profile _Profile = (IpdDataObject.Profile)this.listProfiles.SelectedItems[0].Tag;
                        // Edit and copy need exactly one selected profile not marked for deletion;
                        // the flag is read from the first selected item.
                        this.tsBtnEdit.Enabled = (this.listProfiles.SelectedItems.Count == 1 && _Profile.ToBeDeleted.Value == CIPRemoteConstants.ProfileTOBEDELETED.NO);
                        this.cmsEditProfile.Enabled = (this.listProfiles.SelectedItems.Count == 1 && _Profile.ToBeDeleted.Value == CIPRemoteConstants.ProfileTOBEDELETED.NO);
                        this.copyToolStripMenuItem.Enabled = (this.listProfiles.SelectedItems.Count == 1 && _Profile.ToBeDeleted.Value == CIPRemoteConstants.ProfileTOBEDELETED.NO);
                        this.cmdCopyProfile.Enabled = (this.listProfiles.SelectedItems.Count == 1 && _Profile.ToBeDeleted.Value == CIPRemoteConstants.ProfileTOBEDELETED.NO);
                        bool showdelete = false;
                        bool showUndelete = false;

                        // Delete is enabled if any selected profile is not yet marked, undelete if
                        // any is marked. Example: two selected, one marked: edit and copy off,
                        // delete and undelete both on.
                        foreach (ListViewItem s in this.listProfiles.SelectedItems)
                        {
                            IpdDataObject.Profile _profile = (IpdDataObject.Profile)s.Tag;
                            if (_profile.ToBeDeleted.Value == CIPRemoteConstants.ProfileTOBEDELETED.NO)
                            {
                                showdelete = true;                              
                            }
                            else
                            {
                                showUndelete = true;
                            }
                        }
                        this.deleteToolStripMenuItem.Enabled = showdelete;
                        this.MenuItemDelete.Enabled = showdelete;

                        this.undeleteToolStripMenuItem.Enabled = showUndelete;
                        this.MenuItemUndelete.Enabled = showUndelete;

                        // Import and both export-selected items are enabled whenever something is
                        // selected.
                        this.importProfilesToolStripMenuItem.Enabled = true;
                        this.exportSelectedProfilesToolStripMenuItem.Enabled = true;
                        this.exportSelectedProfileToolStripMenuItem.Enabled = true;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }
        /// <summary>
        /// Refresh the Metadata Profile list
        /// </summary>
        private void RefreshTabLogsheetProfiles()
        {
            LogsheetMetaProfile logsheetMetaProfile = null;
            try
            {

                logsheetMetaProfile = new LogsheetMetaProfile();

                // Reloads every logsheet meta profile from the database into m_LogsheetProfiles.
                this.m_LogsheetProfiles = (List<LogsheetMetaProfile>)logsheetMetaProfile.SelectFromDB<LogsheetMetaProfile>(false);

                // Called with an empty string, which matches every profile, so the grid shows all
                // logsheet profiles whatever the search box holds.
                this.PerformLogsheetSearch("", Filter.NAMEANDDESCRIPTION);
                
                // Unsaved placeholder whose name is the localized NONE text in parentheses;
                // appended to the profile list so each combo column offers an empty choice.
                Profile p = new Profile();
                p.Name.Value = "(" + JallaDex.JallaDex.RsxMgr.GetString("NONE") + ")";
                List<Profile> profiles = MetadataManager.GetProfiles(true);
                profiles.Add(p);
                // Each combo column gets its own list of wrappers, so the two ProfileWrapper
                // sources do not share objects.
                this.AKProfileBindingSource.DataSource = profiles.ConvertAll<ProfileWrapper>(delegate(Profile _p) { return new ProfileWrapper(_p); });
                this.LogsheetProfileBindingSource.DataSource = profiles.ConvertAll<ProfileWrapper>(delegate(Profile _p) { return new ProfileWrapper(_p); });

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        /// <summary>
        /// Gather all the logsheet profiles into the datasource
        /// </summary>
        /// <param name="_value"></param>
        /// <param name="_applyFilter"></param>
        private void PerformLogsheetSearch(string _value, Filter _applyFilter)
        {
            MetaProfileList matchedProfiles = null;
            try
            {
                matchedProfiles = new MetaProfileList();
                // Builds a new list of wrappers for the matching profiles and swaps it in as the
                // grid's data source, so earlier wrappers and their row state are dropped.
                foreach (LogsheetMetaProfile profil in this.m_LogsheetProfiles)
                {
                    // Null names and descriptions are replaced by empty strings on the profile
                    // objects themselves, so the string comparisons below cannot fail on null.
                    if (profil.Name.IsNull)
                    {
                        profil.Name.Value = "";
                    }
                    if (profil.Description.IsNull)
                    {
                        profil.Description.Value = "";
                    }
                    bool match = false;
                    // Matching is case-insensitive through ToUpper and by substring; an empty
                    // search value matches every profile because Contains of an empty string is
                    // true.
                    switch (_applyFilter)
                    {
                        case Filter.NAME:

                            match = profil.Name.Value.ToUpper().Contains(_value.ToUpper());

                            break;
                        case Filter.DESCRIPTION:
                            match = profil.Description.Value.ToUpper().Contains(_value.ToUpper());
                            break;
                        case Filter.NAMEANDDESCRIPTION:
                            match = profil.Description.Value.ToUpper().Contains(_value.ToUpper()) || profil.Name.Value.ToUpper().Contains(_value.ToUpper());
                            break;
                    }
                    if (match)
                    {
                        LogsheetMetaProfileWrapper profile = new LogsheetMetaProfileWrapper(profil);
                        profile.DefaultChanged += new EventHandler(this.logsheetMetaProfile_DefaultChanged);
                        matchedProfiles.Add(profile);
                    }
                }
                // Replacing DataSource rebinds the grid, which clears its current selection.
                this.logsheetMetaProfileWrapperBindingSource.DataSource = matchedProfiles;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }



        /// <summary>
        /// Gather all the visible profiles into the tabProfile listview
        /// </summary>
        /// <param name="_value"></param>
        /// <param name="_applyFilter"></param>
        private void PerformSearch(string _value, Filter _applyFilter)
        {
            try
            {
                // Holding the lock keeps RefreshProfileMenuState from running on another thread
                // while the ListView is half rebuilt.
                lock (this.m_lockRefresh)
                {
                    try
                    {
                        // Tells listProfiles_ItemCheck to leave check changes made during the
                        // rebuild alone.
                        this.m_LoadingProfiles = true;
                        // Selected profile IDs are saved before Items.Clear so the same profiles
                        // can be reselected in the rebuilt list.
                        List<int> selectedProfiles = new List<int>();
                        foreach (ListViewItem item in this.listProfiles.SelectedItems)
                        {
                            selectedProfiles.Add(((IpdDataObject.Profile)item.Tag).ID.Value);
                        }
                        // Clearing the items also clears the selection, which is why the IDs were
                        // saved first.
                        this.listProfiles.Items.Clear();


                        int i = 0;
                        foreach (IpdDataObject.Profile curProfile in this.m_Profiles)
                        {
                            bool valueFound = false;
                            if (curProfile.Description.IsNull)
                            {
                                curProfile.Description.Value = "";
                            }
                            if (curProfile.Name.IsNull)
                            {
                                curProfile.Name.Value = "";
                            }
                            switch (_applyFilter)
                            {
                                case Filter.NAME:

                                    valueFound = curProfile.Name.Value.ToUpper().Contains(_value.ToUpper());

                                    break;
                                case Filter.DESCRIPTION:
                                    valueFound = curProfile.Description.Value.ToUpper().Contains(_value.ToUpper());
                                    break;
                                case Filter.NAMEANDDESCRIPTION:
                                    valueFound = curProfile.Description.Value.ToUpper().Contains(_value.ToUpper()) || curProfile.Name.Value.ToUpper().Contains(_value.ToUpper());
                                    break;

                            }
                            if (valueFound)
                            {
                                // Column order matches the designer's headers: Default (shown by
                                // the check box, so empty text), Name, Description, Creation Date.
                                ListViewItem itemToDisplay = new ListViewItem(new string[] { "", curProfile.Name.Value, curProfile.Description.Value,
                        RenlaNix.CUtilities.CUtil.DateTimeToDateString(curProfile.CreationDate.Value) });

                                itemToDisplay.Tag = curProfile;

                                // i counts only matching profiles, so the colours alternate over
                                // visible rows: the first is LightGray, the second Gray.
                                if (i % 2 == 0)
                                {
                                    itemToDisplay.BackColor = Color.LightGray;
                                }
                                else
                                {
                                    itemToDisplay.BackColor = Color.Gray;
                                }
                                if (curProfile.Default.Value)
                                {
                                    itemToDisplay.Checked = true;
                                }
                                else
                                {
                                    itemToDisplay.Checked = false;
                                }
                                // Profiles marked for deletion are shown greyed and italic.
                                if (curProfile.ToBeDeleted.Value == CIPRemoteConstants.ProfileTOBEDELETED.YES)
                                {
                                    itemToDisplay.ForeColor = Color.DarkGray;
                                    itemToDisplay.Font = new Font(
                                        itemToDisplay.Font,
                                        System.Drawing.FontStyle.Italic);
                                }


                                this.listProfiles.Items.Add(itemToDisplay);
                                // Reselection happens after Add, as Selected is set on an item
                                // already in the list.
                                if (selectedProfiles.Contains(curProfile.ID.Value))
                                {
                                    itemToDisplay.Selected = true;
                                }
                                i += 1;
                            }
                        }

                    }
                    catch (Exception _e)
                    {
                        Log.CLog.Log.AddException(
                            this.m_LogType,
                            _e);
                    }
                    finally
                    {
                        // Runs even if the rebuild failed, so checking is never left locked and
                        // the menu state matches the final list.
                        this.m_LoadingProfiles = false;
                        this.RefreshProfileMenuState();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Special Treatment for validation of a logsheet metaprofile
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool ValidateProfile(DataGridViewRow row, bool _forceCheck)
        {
            // Checks in order: non-empty name, a name not already used, at least one profile
            // chosen, two different profiles, and no rename of a profile already used by a
            // logsheet. The first failure moves focus to the offending cell and returns false;
            // _forceCheck true suppresses the message boxes.
            bool passed = true;
            LogsheetMetaProfileWrapper profile = null;
            try
            {
                //is empty row
                try
                {
                    // A row without a bound wrapper, or one whose cast fails, is treated as
                    // invalid.
                    profile = (LogsheetMetaProfileWrapper)row.DataBoundItem;

                    if (profile == null)
                    {
                        passed = false;
                    }
                }
                catch
                {
                }
                if (passed)
                {
                    // The trimmed name is written back to the wrapper, so surrounding spaces are
                    // removed even when validation passes.
                    profile.Name = profile.Name.Trim();
                    if (profile.Name.Trim() == "")
                    {
                        // Set around the focus moves below so the RowValidating they raise does
                        // not validate this row a second time.
                        this.m_MessageShown = true;
                        if (!_forceCheck)
                        {
                            TorvoLinMessageBox.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_ENTER_PROFILE"), JallaDex.JallaDex.RsxMgr.GetString("DATA_VALIDATION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        this.dgvLogsheetProfiles.CurrentCell = row.Cells[this.nameDataGridViewTextBoxColumn.Index];
                        this.tabProfiles.SelectedTab = this.tabPageLogsheet;
                        this.ActiveControl = this.dgvLogsheetProfiles;
                        this.dgvLogsheetProfiles.BeginEdit(true);
                        this.m_MessageShown = false;
                        passed = false;
                    }

                    // MetadataManager decides whether the name is already taken by another
                    // logsheet profile.
                    if (passed && MetadataManager.CheckIfLogSheetProfileExist(profile.Profile))
                    {
                        this.m_MessageShown = true;
                        if (!_forceCheck)
                        {
                            TorvoLinMessageBox.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_LS_PROFILE_EXISTS"), JallaDex.JallaDex.RsxMgr.GetString("DATA_VALIDATION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        this.dgvLogsheetProfiles.CurrentCell = row.Cells[this.nameDataGridViewTextBoxColumn.Index];
                        this.tabProfiles.SelectedTab = this.tabPageLogsheet;
                        this.ActiveControl = this.dgvLogsheetProfiles;
                        this.dgvLogsheetProfiles.BeginEdit(true);
                        this.m_MessageShown = false;
                        passed = false;
                    }
                    // Fails only when both IDs are 0 or less, so one chosen profile is enough.
                    if (passed && profile.AKProfileID <= 0 && profile.LogsheetProfileID <= 0)
                    {
                        this.m_MessageShown = true;
                        if (!_forceCheck)
                        {
                            TorvoLinMessageBox.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_SELECT_PROFILE"), JallaDex.JallaDex.RsxMgr.GetString("DATA_VALIDATION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        this.dgvLogsheetProfiles.CurrentCell = row.Cells[this.logsheetProfileIDDataGridViewTextBoxColumn.Index];
                        this.tabProfiles.SelectedTab = this.tabPageLogsheet;
                        this.ActiveControl = this.dgvLogsheetProfiles;
                        this.dgvLogsheetProfiles.BeginEdit(true);
                        this.m_MessageShown = false;
                        passed = false;
                    }
                    // Reached only when at least one ID is positive, so it rejects the same
                    // profile picked in both columns, for example 7 and 7.
                    if (passed && profile.AKProfileID == profile.LogsheetProfileID)
                    {
                        this.m_MessageShown = true;
                        if (!_forceCheck)
                        {
                            TorvoLinMessageBox.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_LS_PROFILE_UF_AK_ARE_THE_SAME"), JallaDex.JallaDex.RsxMgr.GetString("DATA_VALIDATION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        this.dgvLogsheetProfiles.CurrentCell = row.Cells[this.logsheetProfileIDDataGridViewTextBoxColumn.Index];
                        this.tabProfiles.SelectedTab = this.tabPageLogsheet;
                        this.ActiveControl = this.dgvLogsheetProfiles;
                        this.dgvLogsheetProfiles.BeginEdit(true);
                        this.m_MessageShown = false;
                        passed = false;
                    }
                    if (passed)
                    {
                        // Loads the stored copy to compare names; a profile never saved fails
                        // LoadFromDB and skips this check.
                        LogsheetMetaProfile lsProfile = new LogsheetMetaProfile();
                        lsProfile.ID.Value = profile.Profile.ID.Value;
                        if (lsProfile.LoadFromDB(false)
                            && profile.Name != lsProfile.Name.Value
                            && MetadataManager.CheckIfLogSheetProfileIsUsedByLogsheet(lsProfile))
                        {
                            this.m_MessageShown = true;
                            if (!_forceCheck)
                            {
                                TorvoLinMessageBox.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_LS_PROFILE_IS_USED"), JallaDex.JallaDex.RsxMgr.GetString("DATA_VALIDATION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            // The rename is reverted to the stored name because logsheets
                            // reference the meta profile by name.
                            profile.Name = lsProfile.Name.Value;
                            this.dgvLogsheetProfiles.CurrentCell = row.Cells[this.logsheetProfileIDDataGridViewTextBoxColumn.Index];
                            this.tabProfiles.SelectedTab = this.tabPageLogsheet;
                            this.ActiveControl = this.dgvLogsheetProfiles;
                            this.dgvLogsheetProfiles.BeginEdit(true);
                            this.m_MessageShown = false;
                            passed = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
            return passed;
        }
        #endregion

        #region "IchildForm Members"

        /// <summary>
        /// Activate, DeActivate and Leave only track whether this control is the active child,
        /// exposed through IsActivated.
        /// </summary>
        public void Activate()
        {
            this.m_IsActiveControl = true;
        }

        public void AutoConnect()
        {
        }

        public void ChangeColors()
        {
            try
            {
                // Colours are applied by the shared TorvoLinSystemColor.InitializeColor for this
                // control.
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType,
                    ex);
            }
        }

        public void ChangeLanguage()
        {
            try
            {
                this.tabPageProfiles.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_TAB_PROFILES");
                this.tabPageLogsheet.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_TAB_LS_PROFILES");

                // Both filter combos are cleared and refilled in Filter enum order, so indexes
                // keep matching Filter values after a language change.
                this.cbFilterApply.Items.Clear();
                this.cbFilterApply.Items.AddRange(new object[] { 
                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_FILTER_NAME"), 
                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_FILTER_DESC"), 
                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_FILTER_NAME_DESC")});

                this.cbLogsheetProfileApplyTo.Items.Clear();
                this.cbLogsheetProfileApplyTo.Items.AddRange(new object[] { 
                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_FILTER_NAME"), 
                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_FILTER_DESC"), 
                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_FILTER_NAME_DESC")});

                this.lblApplyTo.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_APPLYTO");
                this.lbLogsheetProfileApplyTo.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_APPLYTO");
                this.colHeaderDefault.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_COLHEADER_DEFAULT");
                this.ColHeaderNameProfile.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_COLHEADER_NAME");
                this.ColHeaderDescriptionProfile.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_COLHEADER_DESCRIPTION");
                this.colHeaderCreationDate.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_COLHEADER_CREATION_DATE");
                this.defaultDataGridViewTextBoxColumn.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_COLHEADER_DEFAULT");
                this.nameDataGridViewTextBoxColumn.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_COLHEADER_NAME");
                this.descriptionDataGridViewTextBoxColumn.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_COLHEADER_DESCRIPTION");
                this.creationDateDataGridViewTextBoxColumn.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_COLHEADER_CREATION_DATE");
                this.logsheetProfileIDDataGridViewTextBoxColumn.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_COLHEADER_UF_PROFILE");
                this.aKProfileIDDataGridViewTextBoxColumn.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_COLHEADER_AK_PROFILE");

                this.lblSearch.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_SEARCH");
                this.lbLogsheetProfileSearch.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_SEARCH");
                this.cmsNewProfile.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_NEW");
                this.tsBtnNew.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_NEW");
                this.toolStripMenuItemNewProfile.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_NEW");
                this.newLogsheetProfileToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_NEW");

                this.toolStripMenuItemExportProfile.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_EXP_SEL_PROF");
                this.exportSelectedProfileToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_EXP_SEL_PROF");
                this.cmsEditProfile.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_EDIT");
                this.tsBtnEdit.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_EDIT");
                this.toolStripDropDownButtonEdit.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_EDIT");
                this.cmdCopyProfile.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_COPY");
                this.copyToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_COPY");
                this.MenuItemDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_DELETE");
                this.toolStripMenuItemDeleteLogsheetProfile.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_DELETE");
                this.deleteToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_DELETE");
                this.MenuItemUndelete.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_UNDELETE");
                this.undeleteToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_UNDELETE");

                this.lblLogsheetProfileExplanation.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_LS_PROFILE_HELP");
                this.tsBtnFile.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_FILE");
                this.toolStripDropDownButtonFileLogsheet.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_FILE");
                this.tmiImportProfiles.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_IMP_PROFILES");
                this.importProfilesToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_IMP_PROFILES");
                this.exportSelectedProfilesToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_EXP_SEL_PROFILES");
                this.exportSelectedProfilesToolStripMenuItem1.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_EXP_SEL_PROFILES");
                this.exportCurrentProfilesToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_EXP_CUR_PROFILES");
                this.tmiexportCurrentProfilesToolStripMenuItem1.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT_MENU_EXP_CUR_PROFILES");

                // Index 2 is NAMEANDDESCRIPTION; on later calls, once the constructor has wired
                // cbFilterApply, a change of index re-runs the profile search.
                this.cbFilterApply.SelectedIndex = 2;
                this.cbLogsheetProfileApplyTo.SelectedIndex = 2;

                this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                // ParentForm is null while the constructor runs, so the parent's label is set only
                // on later calls such as WakeUp.
                if (this.ParentForm != null)
                {
                    ((IParentForm)this.ParentForm).SetParentLabel(
                        this,
                        JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILES_MANAGEMENT"));
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        public void Close()
        {
            
        }

        public void DeActivate()
        {
            this.m_IsActiveControl = false;
        }

        public void DoShortcut(Shortcut.CShortcutList.CONST _ShortcutListCommand)
        {
         
        }

        public IpdDataObject.LayOutForm GetLayout()
        {
            // Returns a new empty layout; this control stores no layout of its own.
            return new LayOutForm();
        }

        public void InitLayout(IpdDataObject.LayOutForm _layOutForm)
        {
            

        }

        public bool IsActivated
        {
            get
            {
                return this.m_IsActiveControl;
            }
        }

        public void Leave(Control _newFocus)
        {
            this.m_IsActiveControl = false;
        }

        public PlayerControler.CPlayerControler PlayerControler
        {
            get
            {
                // This control has no player controller.
                return null;
            }
        }

        public void SettingsUpdated()
        {
            
        }

        public void Sleep()
        {
            
        }

        public void WakeUp()
        {
            try
            {
                // Re-applies all translated texts and resets both filter combos to name and
                // description.
                this.ChangeLanguage();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns true to keep the form open when any grid row whose profile is not used by a
        /// logsheet fails silent validation; failing rows are selected and repainted, and valid
        /// selected rows are saved.
        /// </summary>
        public bool DontClose()
        {
            bool returnVal = false;
            try
            {
                int i;
                for (i = 0; i < this.dgvLogsheetProfiles.Rows.Count; i++)
                {
                    // Profiles already used by a logsheet are neither validated nor saved here.
                    if (!MetadataManager.CheckIfLogSheetProfileIsUsedByLogsheet((this.dgvLogsheetProfiles.Rows[i].DataBoundItem as LogsheetMetaProfileWrapper).Profile))
                    {
                        // Silent validation still moves the current cell and may switch to the
                        // logsheet tab, so the user lands on the failing row.
                        if (!this.ValidateProfile(this.dgvLogsheetProfiles.Rows[i], true))
                        {
                            returnVal = true;
                            this.dgvLogsheetProfiles.Rows[i].Selected = true;
                            this.dgvLogsheetProfiles.InvalidateRow(i);
                        }
                        else
                        {
                            // Only the selected valid row is saved; other valid rows were saved
                            // when their cells changed.
                            if (this.dgvLogsheetProfiles.Rows[i].Selected)
                            {
                                (this.dgvLogsheetProfiles.Rows[i].DataBoundItem as LogsheetMetaProfileWrapper).Save();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(
                    this.m_LogType, ex);
            }

            return returnVal;
        }

        #endregion
    }
}
