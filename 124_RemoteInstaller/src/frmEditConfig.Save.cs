/*
 * Saves the configuration editor's edits for the current m_EditMode. Every validation that applies
 * to the mode runs first, and each one can stop the save before anything is written. The method
 * then copies form values into the loaded config objects, writes named parameters through
 * SetParameter, and rebuilds several tables through the FreeDelete, FreeInsert and FreeUpdate
 * helpers, rolling back on the first failed step. In the General modes it also creates or removes
 * as-will-run log files on disk and applies the pending group VarID lists to the database. State
 * shared with the rest of the form includes m_IsClosing, m_InvalidIPs and those group lists, which
 * the save reads and then clears.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net;

using RemoteProtocol;
using NetConfiguration;
using CLog = Log.CLog;
using TorvoLinReturnCode;
using static RenlaNix.CIPRemoteConstants;

using ZensaRo = TORVOLINMessageBox.ZensaRo;
using static RenlaNix.CPing;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;
using Storage = IpdDataObject.Storage;

using General = TorvoLinReturnCode.General;
using PlayerItem = Remote_Installer.Channels.PlayerItem;
namespace Remote_Installer
{
    public partial class frmEditConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Saves the form's edits for the current m_EditMode. It first runs every validation for
        /// that mode, then writes the values to the config objects and the database. Each
        /// validation failure shows a message and returns false before anything is written. A
        /// failed database step rolls back the current transaction and returns false. An exception
        /// is logged in the catch below, and a Save that throws returns false.
        /// </summary>
        private bool Save()
        {
            // The method returns this value at its end. Most failures return false directly
            // instead. The routing connection count check and the outer catch set it to false and
            // let the method run on to that final return.
            bool result = true;
            // Receives the affected row count of each Storage GroupVarID update in the group VarID
            // section. Only the return code of that update is checked.
            int iRowAffected;
            // Out value shared by most FreeInsert, FreeDelete and FreeUpdate calls, so each call
            // overwrites it. After an insert into LogExportPaths it is read as the new row's ID.
            int iIndex = -1;
            // Holds each SQL statement in turn. The LogExportPaths delete builds its NOT IN list
            // into it by string concatenation.
            string sQuery = string.Empty;

            // Row index for the three loops over gridExport: trimming, building the delete list,
            // and the update or insert pass.
            int im;
            // Holds each byte parsed from the Status Pooling fields. Only the fact that the parse
            // succeeded matters, because each value is overwritten by the next parse.
            byte ib;
            // Reused counters. ia1 holds the parsed TimePeriod and also indexes the LAN range and
            // channel rows. ib1 first counts routing rows and then indexes the VPN address rows.
            // ic1 and id1 walk SCSGrid, ie1 walks lvSerialNum, and if1 walks the checked
            // directories.
            int ia1, ib1, ic1, id1, ie1, if1;
            // Receives the output of IPAddress.TryParse. Only the bool result decides whether a
            // VPN or LAN row is inserted. The text written to the database is the cell's own
            // string.
            System.Net.IPAddress iPAddress;
            string s_Migration, s_All, s_Auto;
            // The three storage types start as NearLine and are set from rows 0, 1 and 2 of
            // gridPriority. Together they fill all 27 StoragePriority rows.
            StorageTypeForEDL storageTypeForEDLMigration;
            StorageTypeForEDL storageTypeForEDLAll;
            StorageTypeForEDL storageTypeForEDLAuto;
            int il1;
            // Holds the timecode offset text of the current export row before ':' and ';' are
            // stripped for parsing.
            string iStr;
            // Numeric timecode offset written to LogExportPaths.TCOffset. It is 0 when the
            // stripped text does not parse.
            long val;
            // Channel row Tag read while rebuilding m_IPDirectorConfig.aChannelInformation.
            ChannelInformation ci;
            int in1;
            // Drive letter taken from the first character of each excluded-drive list item.
            char ch;
            // Holds the trimmed as-will-run root folder text read from tbRootAsWillRunLog, not a
            // message. It is used both for the reachability check and for building paths.
            string errorMessage;
            // Number of as-will-run channel rows whose enable box is checked. A value above zero
            // makes a reachable root folder mandatory.
            int ns;
            // Accumulates the invalid directories, each prefixed with a newline, for the warning
            // message.
            string text;
            // Parse target shared by the AutoDisconnect time and the database connection timeout
            // checks.
            int i4;
            // Parse target for the Max number of Database Explorer check.
            int filteredLru;
            // Parse target for the purge frequency (txtPurgeHistory) check.
            int filteredCount;
            // Parse target for the max number of browser items check (textBoxMaxFound).
            int hoursInDays;
            // Out row count of the as-will-run updates. After the AsWillRunLogParameters UPDATE, a
            // value of 0 triggers the INSERT.
            int nbLignesModif;
            // Per-row serial directories and log files under the new and old as-will-run roots.
            // They are filled only when the matching root is non-empty.
            string sNewDirectory;
            string sNewFile;
            string sOldDirectory;
            string sOldFile;
            // Top-level file list of a serial directory, checked to decide whether the directory
            // may be deleted.
            string[] files;
            // ID read from gridExport column 0 Tag. -1 marks a row that has not yet been saved.
            int id;
            // Becomes true when a new-list insert or an old-list update succeeds, or when either
            // list is null or empty. It gates the Storage GroupVarID update pass.
            bool flagForGroupVarIDDeletion;
            // Out value of the group VarID statements. After an insert it is taken as the new
            // group's ID.
            int beforeInsert;
            string outBeforeInsert;
            // Group ID written into each Storage row. 0 clears the storage's group.
            int varID;
            // Storage object taken from a gridRedundancy row Tag. Its E2aSlaveServerSN and ID
            // supply the UPDATE parameters.
            Storage selectedStorage;
            // Bool values of gridRedundancy cells 2 and 3, written as E2aSlaveRec1 and
            // E2aSlaveRec2.
            bool cg;
            bool ch5;
            
            try
            {
                // Assumes the form will close. It is reset to false below when invalid directories
                // are reported.
                m_IsClosing = true;

                // Moving focus to the Save button makes WinForms run the Validating and Leave
                // handlers of the control being edited before its value is read. The invalid-path
                // list is cleared so it holds only what this save finds.
                m_InvalidIPs.Clear();								bSave.Focus();

                //m_DataBase
                if ((m_DataBase != null) && (m_EditMode == EditMode.DataBase))
                {
                    // "localhost" in any case is replaced by the machine name, so that name is
                    // what gets stored and tested.
                    if (tbServer.Text.Trim().ToLower() == "localhost")
                    {
                        // The textbox itself is changed, so the machine name stays visible even if
                        // the server check below fails. The same text is what gets trimmed and
                        // stored later.
                        tbServer.Text = System.Environment.MachineName;
                    }

                    // The server is checked before any value is copied to m_DataBase, so an
                    // unreachable server leaves the old settings untouched.
                    if (!IsSqlServerReady(tbServer.Text, tbDataBase.Text, tbUsername.Text, tbPassword.Text))
                    {
                        // The server, database, user and password are tested together from the
                        // textboxes, before any of them reaches m_DataBase.
                        result = false;

                        ZensaRo.MessageBox.Show(this, "Server '" + tbServer.Text.Trim() + "' not responding", "Database server not responding", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                //m_IPSchedulerConfig
                if (m_DataBase != null)
                {
                    // These numeric checks run only in General and GeneralWithRoutageRunning. Each
                    // one returns on its first failure, so later fields are not checked until the
                    // earlier one is fixed.
                    if ((m_EditMode == EditMode.General) || (m_EditMode == EditMode.GeneralWithRoutageRunning))
                    {
                        // -1 is the failure marker. A parse failure (non-numeric, empty or
                        // overflowing text) leaves -1, so it is rejected the same way as a
                        // negative number. 0 is accepted.
                        hoursInDays = -1;
                        try
                        {
                            // Any exception from int.Parse (format or overflow) is swallowed by
                            // the empty catch, so the -1 marker survives.
                            hoursInDays = int.Parse(textBoxMaxFound.Text.Trim());
                        }
                        catch
                        { ; }
                        // For example, "abc" or "99999999999" stays -1, "-5" parses to -5, and
                        // both are rejected. "0" and "250" pass.
                        if (hoursInDays < 0)
                        {
                            result = false;
                            ZensaRo.MessageBox.Show(this, "'" + textBoxMaxFound.Text.Trim() + "' is not a correct value for max number of items to display in browser", "Max Number not valid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // i4 is reset to -1 before each parse. Otherwise a failed parse would
                        // leave the previous field's valid value in place and pass the check.
                        i4 = -1;
                        try
                        {
                            // The text is trimmed before parsing, but the value stored later is
                            // the untrimmed textbox text.
                            i4 = int.Parse(textBoxAutoDisconnectTime.Text.Trim());
                        }
                        catch
                        { ; }
                        if (i4 < 0)
                        {
                            result = false;
                            ZensaRo.MessageBox.Show(this, "'" + textBoxAutoDisconnectTime.Text.Trim() + "' is not a correct value for the AutoDisconnect Time", "AutoDisconnect Time not valid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // Reset to the failure marker for the same reason as above, now for the
                        // database connection timeout.
                        i4 = -1;
                        try
                        {
                            i4 = int.Parse(txtDBConnectionTimeout.Text.Trim());
                        }
                        catch
                        { ; }
                        if (i4 < 0)
                        {
                            result = false;
                            ZensaRo.MessageBox.Show(this, "'" + txtDBConnectionTimeout.Text.Trim() + "' is not a correct value for the Database connection timeout", "Database connection timeout not valid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // The Max number of Database Explorer field is checked with its own
                        // variable. It uses the same -1 failure marker.
                        filteredLru = -1;
                        try
                        {
                            filteredLru = int.Parse(tbMaxNumberOfDBExplorer.Text.Trim());
                        }
                        catch
                        { ; }
                        if (filteredLru < 0)
                        {
                            result = false;
                            ZensaRo.MessageBox.Show(this, "'" + tbMaxNumberOfDBExplorer.Text.Trim() + "' is not a correct value for the Max number of Database Explorer", "Max number of Database Explorer not valid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // The purge frequency field later becomes the HourHistory parameter,
                        // stored trimmed.
                        filteredCount = -1;
                        try
                        {
                            filteredCount = int.Parse(txtPurgeHistory.Text.Trim());
                        }
                        catch
                        { ; }
                        if (filteredCount < 0)
                        {
                            result = false;
                            ZensaRo.MessageBox.Show(this, "'" + txtPurgeHistory.Text.Trim() + "' is not a correct value for the purge frequency", "purge frequency not valid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // Same -1 pattern for the Max number of IP Logger field. This value is
                        // declared locally here rather than with the other parse targets.
                        int xxmaxlogger = -1;
                        try
                        {
                            xxmaxlogger = int.Parse(tbMaxNumberOfLogger.Text.Trim());
                        }
                        catch
                        { ; }
                        if (xxmaxlogger < 0)
                        {
                            result = false;
                            ZensaRo.MessageBox.Show(this, "'" + tbMaxNumberOfLogger.Text.Trim() + "' is not a correct value for the Max number of IP Logger", "Max number of IP Logger not valid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // i5 is reused for both ping checks and is reset to -1 before the second
                        // one.
                        int i5 = -1;
                        try
                        {
                            // The text is not trimmed here, but int.Parse with default styles
                            // accepts leading and trailing whitespace. The accepted range is 50 to
                            // 5000 inclusive, and a parse failure stays -1 and is rejected.
                            i5 = int.Parse(txtPingTimeout.Text);
                        }
                        catch
                        { ; }
                        // For example, "49" and "5001" are rejected, while "50", "1000" and "5000"
                        // pass. An empty box stays -1 and is rejected.
                        if (i5 < 50 || i5 > 5000)
                        {
                            result = false;
                            ZensaRo.MessageBox.Show(this, "'" + txtPingTimeout.Text.Trim() + "' is not a correct value for the Ping timeout. It must be between 50 and 5000 milliseconds.", "Ping timeout is not valid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // Reset so that a failed parse of the second field cannot inherit the ping
                        // timeout that was just accepted.
                        i5 = -1;
                        try
                        {
                            // The accepted range is 1 to 10 inclusive.
                            i5 = int.Parse(txtNbPingBeforeFailure.Text);
                        }
                        catch
                        { ; }
                        // For example, "0" and "11" are rejected, and "1" and "10" pass.
                        if (i5 < 1 || i5 > 10)
                        {
                            result = false;
                            ZensaRo.MessageBox.Show(this, "'" + txtNbPingBeforeFailure.Text.Trim() + "' is not a correct value for the number of ping before failure. It must be between 1 and 10.", "Number of ping before failure is not valid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }

                //General + Routage + Synchro
                if (m_DataBase != null)
                {
                    // Validators run in this order, and the first one to fail stops the save. The
                    // true argument is passed to each target and grid check.
                    if ((m_EditMode == EditMode.All) || (m_EditMode == EditMode.General) || (m_EditMode == EditMode.GeneralWithIPDRunning) || (m_EditMode == EditMode.GeneralWithSynchroRunning) || (m_EditMode == EditMode.GeneralWithRoutageRunning))
                    {
                        // Save shows no message of its own for these validator failures. It only
                        // stops with false, so any message comes from the validator.
                        if (!ValidateLiveBit()) { result = false; return false; }
                        if (!ValidateXMLUnitHistoryFileFolder()) { result = false; return false; }
                        if (!ValidateGridThumbnails(true)) { result = false; return false; }
                        if (!ValidateGridXFile(true)) { result = false; return false; }
                        if (!ValidateLoadBalancingValues()) { result = false; return false; }
                        if (!ValidateTargetsSharedDrive(true)) { result = false; return false; }
                        if (!ValidateTargetsBraveren(true)) { result = false; return false; }
                        if (!ValidateTargetsFCP(true)) { result = false; return false; }
                        if (!ValidateTargetsCE(true)) { result = false; return false; }
                        if (!ValidateTargetsXT(true)) { result = false; return false; }
                        if (!ValidateTargetsXML(true)) { result = false; return false; }
                        if (!ValidateTargetsGroup(true)) { result = false; return false; }
                        if (!ValidateNearLine(true)) { result = false; return false; }
                        if (!ValidateCydaRia(true)) { result = false; return false; }
                        // LoRes association is neither validated nor a blocker while
                        // synchronisation is running.
                        if (m_EditMode != EditMode.GeneralWithSynchroRunning)
                        {
                            // ValidateLoResAssociation, as shown in the remaining members, returns
                            // true for every input, so this step never stops the save.
                            if (!ValidateLoResAssociation(true)) { result = false; return false; }
                        }
                    }
                }

                //General + Synchro
                if (m_DataBase != null)
                {
                    // Unlike the validation block above, this one leaves out
                    // GeneralWithRoutageRunning, so the Status Pooling fields are not parsed in
                    // that mode.
                    if ((m_EditMode == EditMode.All) || (m_EditMode == EditMode.General) || (m_EditMode == EditMode.GeneralWithIPDRunning) || (m_EditMode == EditMode.GeneralWithSynchroRunning))
                    {
                        try
                        {
                            // byte.Parse accepts only 0 to 255. Empty, non-numeric, negative or
                            // larger text throws and is reported by the catch below. TimePeriod is
                            // parsed as an int instead.
                            ib = byte.Parse(tbMultiplicatorConfigSynchro.Text);if (ib < 0) { throw new ApplicationException(); }
                            // Each parse throws on empty, non-numeric or out-of-range text. For
                            // example, "256" overflows a byte and "-1" fails to parse. The first
                            // throw skips the remaining fields.
                            ib = byte.Parse(tbMultiplicatorGpiOutSynchro.Text);if (ib < 0) { throw new ApplicationException(); }
                            ib = byte.Parse(tbMultiplicatorRecSynchro.Text);if (ib < 0) { throw new ApplicationException(); }
                            ib = byte.Parse(tbMultiplicatorPlaySynchro.Text);if (ib < 0) { throw new ApplicationException(); }
                            ib = byte.Parse(tbMultiplicatorCapacitySynchro.Text);if (ib < 0) { throw new ApplicationException(); }
                            ib = byte.Parse(tbMultiplicatorTimeLineSynchro.Text);if (ib < 0) { throw new ApplicationException(); }
                            ib = byte.Parse(tbMultiplicatorTcInSynchro.Text);if (ib < 0) { throw new ApplicationException(); }
                            ib = byte.Parse(tbMultiplicatorGpiInSynchro.Text);if (ib < 0) { throw new ApplicationException(); }
                            ib = byte.Parse(tbMultiplicatorChannelInfoSynchro.Text);if (ib < 0) { throw new ApplicationException(); }
                            ib = byte.Parse(tbMultiplicatorXtMonitoringSynchro.Text);if (ib < 0) { throw new ApplicationException(); }
                            // TimePeriod accepts any non-negative int, such as "300", which a byte
                            // field would reject. A negative value such as "-1" is sent to the
                            // catch by the explicit throw.
                            ia1 = int.Parse(tbTimePeriodSynchro.Text);if (ia1 < 0) { throw new ApplicationException(); }
                            // The two Tempo fields return to the byte range 0 to 255.
                            ib = byte.Parse(tbTempoRefreshDB.Text);if (ib < 0) { throw new ApplicationException(); }
                            ib = byte.Parse(tbTempoBinRules.Text);if (ib < 0) { throw new ApplicationException(); }
                        }
                        catch
                        {
                            // One message covers all thirteen fields, so it does not say which
                            // field failed.
                            ZensaRo.MessageBox.Show(this, "Please check your Status Pooling Configuration", "Status Pooling Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            result = false;
                            return false;
                        }
                    }
                }

                //m_RoutageConfig
                if (m_RoutageConfig != null)
                {
                    // Routing connections are rebuilt only in All and SerialCommunication modes.
                    if ((m_EditMode == EditMode.All) || (m_EditMode == EditMode.SerialCommunication))
                    {
                        // ib1 is reset so that only rows in the current grid are counted.
                        ib1 = 0;
                        // Counts the rows whose column 1 value equals 4. That cell must hold a
                        // boxed int, or the cast throws.
                        for (ic1 = 0; ic1 < SCSGrid.RowCount; ic1++)
                        {
                            // The null test comes first, so empty cells are skipped before the int
                            // cast.
                            if ((SCSGrid[1, ic1].Value != null) && ((int)SCSGrid[1, ic1].Value == 4))
                            {
                                ib1 += 1;
                            }
                        }

                        // More than four such rows sets result to false and leaves Connections as
                        // it was. Unlike the other checks, it does not return, so the rest of the
                        // save still runs.
                        if (ib1 > 4)
                        {
                            // For example, five rows holding 4 show this message. Connections
                            // keeps its previous content, and Save still goes on to the later
                            // sections.
                            ZensaRo.MessageBox.Show(this, "You can select maximum 4 connections for routing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            result = false;
                        }
                        else
                        {
                            // Connections is rebuilt in grid row order from the Connection held in
                            // each selected row's column 0 Tag.
                            m_RoutageConfig.Connections.Clear();
                            for (id1 = 0; id1 < SCSGrid.RowCount; id1++)
                            {
                                if ((SCSGrid[1, id1].Value != null) && ((int)SCSGrid[1, id1].Value == 4))
                                {
                                    // The Tag is cast to Connection. A Tag of any other type
                                    // throws InvalidCastException, which the outer catch turns
                                    // into a failed save.
                                    m_RoutageConfig.Connections.Add((Connection)SCSGrid[0, id1].Tag);
                                }
                            }
                        }
                    }
                }

                //m_DataBase
                if ((m_DataBase != null) && (m_EditMode == EditMode.DataBase))
                {
                    // All four values are stored trimmed, including the password.
                    m_DataBase.Server = tbServer.Text.Trim();
                    // The database name, user name and password are copied only in DataBase mode,
                    // after the server check above has passed.
                    m_DataBase.DataBaseName = tbDataBase.Text.Trim();
                    m_DataBase.UserName = tbUsername.Text.Trim();
                    m_DataBase.Password = tbPassword.Text.Trim();
                }

                //m_SynchroDBConfig
                if (m_SynchroDBConfig != null)
                {
                    // SynchroDB sharing, serial numbers, directories and master flag are copied
                    // only in All and SynchroDB modes.
                    if ((m_EditMode == EditMode.All) || (m_EditMode == EditMode.SynchroDB))
                    {
                        // If none of the radio buttons is checked, the previous share setting is
                        // kept.
                        if (rbXTRestrictedStandAlone.Checked)
                        {
                            // The three radio buttons are tested in a fixed order, so the first
                            // checked one wins.
                            m_SynchroDBConfig.ShareLsmConfig = RessourceShareConfig.RestrictedStandAlone;
                        }
                        else if (rbXTNetwork.Checked)
                        {
                            m_SynchroDBConfig.ShareLsmConfig = RessourceShareConfig.Network;
                        }
                        else if (rbXTNone.Checked)
                        {
                            m_SynchroDBConfig.ShareLsmConfig = RessourceShareConfig.None;
                        }

                        // The list is cleared before any item is parsed. A bad item therefore
                        // leaves only the serial numbers before it, and the outer catch ends the
                        // save.
                        m_SynchroDBConfig.LsmToManage.Clear();
                        for (ie1 = 0; ie1 < lvSerialNum.Items.Count; ie1++)
                        {
                            // Each list item's text must be an integer serial number. A bad entry
                            // throws and ends Save through the outer catch.
                            m_SynchroDBConfig.LsmToManage.Add(int.Parse(lvSerialNum.Items[ie1].Text));
                        }

                        // Directory sharing follows the same rule as the LSM sharing above: if no
                        // button is checked, the old value is kept.
                        if (rbDirectoryRestrictedStandAlone.Checked)
                        {
                            m_SynchroDBConfig.ShareDirectoryConfig = RessourceShareConfig.RestrictedStandAlone;
                        }
                        else if (rbDirectoryNetwork.Checked)
                        {
                            m_SynchroDBConfig.ShareDirectoryConfig = RessourceShareConfig.Network;
                        }
                        else if (rbDirectoryNone.Checked)
                        {
                            m_SynchroDBConfig.ShareDirectoryConfig = RessourceShareConfig.None;
                        }

                        // Only the Path of each checked DirectoryRow is kept. A read-only editor
                        // cannot change the checks, because the ItemCheck handler restores the
                        // current value.
                        m_SynchroDBConfig.DirectoriesToManage.Clear();
                        // Only checked directories are kept, in checked order.
                        for (if1 = 0; if1 < cblDirectory.CheckedItems.Count; if1++)
                        {
                            // Every checked item must be a DirectoryRow, or the cast throws into
                            // the outer catch.
                            m_SynchroDBConfig.DirectoriesToManage.Add(((DirectoryRow)cblDirectory.CheckedItems[if1]).Path);
                        }

                        // The master candidate flag is copied as it is, whatever the share
                        // settings are.
                        m_SynchroDBConfig.MasterCandidate = cbMasterCandidate.Checked;
                    }
                }

                //m_IPSchedulerConfig
                if ((m_DataBase != null) && (m_EditMode == EditMode.IPScheduler))
                {
                    // SaveIPScheduler is the only step specific to IPScheduler mode, and Save does
                    // not check a result from it.
                    SaveIPScheduler();
                }

                //m_RIConfiguration
                if (m_DataBase != null)
                {
                    // Every database write below depends on this mode list. Note that
                    // GeneralWithIPDRunning is included here but left out of the inner General
                    // parameter block.
                    if ((m_EditMode == EditMode.All) || (m_EditMode == EditMode.General) || (m_EditMode == EditMode.GeneralWithSynchroRunning) || (m_EditMode == EditMode.GeneralWithRoutageRunning) || (m_EditMode == EditMode.GeneralWithIPDRunning))
                    {
                        // All database writes in this block are skipped without a message when the
                        // connection is not open.
                        if (SqlConnectionOpened())
                        {
                            // Covers All, General and GeneralWithRoutageRunning. The general
                            // parameters, port and VPN settings and StoragePriority rebuild are
                            // therefore skipped while IPD or synchronisation is running.
                            if ((m_EditMode == EditMode.All) || (m_EditMode == EditMode.General) || (m_EditMode == EditMode.GeneralWithRoutageRunning))
                            {
                                // Values are passed as text. The raw Text is written here even
                                // though the validation parsed the trimmed text.
                                SetParameter("MaxNumberItems", textBoxMaxFound.Text);
                                // bool.ToString passes "True" or "False" for each check box.
                                SetParameter("kw64", cbKeyword64.Checked.ToString());
                                SetParameter("AutoClipToLog", checkBoxAutoCliptoLog.Checked.ToString());
                                SetParameter("AutoLevelToClip", checkBoxAutoLeveltoClip.Checked.ToString());
                                SetParameter("AutoKeywordsToClip", checkBoxAutoKeywordstoClip.Checked.ToString());
                                SetParameter("NotifyAssociation", checkBoxNotifyAssociation.Checked.ToString());
                                SetParameter("AutoAssociatedClipAtStartUp", cbAutoAssociatedClipAtStartUp.Checked.ToString());
                                SetParameter("AutoArchiveProtectMedia", checkBoxAutoArchiveProtectMedia.Checked.ToString());
                                SetParameter("ActivatePlaylistLiveBit", checkBoxActivateLiveBit.Checked.ToString());
                                SetParameter("ActivateIpEditChecksum", checkBoxActivateIPEditChecksum.Checked.ToString());
                                // The live bit and history folders are stored trimmed, unlike most
                                // of the numeric fields.
                                SetParameter("PlaylistLiveBitFolder", textBoxLiveBitFolder.Text.Trim());
                                SetParameter("XMLFileHistoryFolder", txtXmlUnitHistoryFileFolder.Text.Trim());
                                SetParameter("HourHistory", txtPurgeHistory.Text.Trim());
                                SetParameter("AutoDisconnect", cbAutoDisconnect.Checked.ToString());
                                // AutoDisconnectTime is stored untrimmed, while the check above
                                // parsed the trimmed text.
                                SetParameter("AutoDisconnectTime", textBoxAutoDisconnectTime.Text);
                                SetParameter("AutoRefreshTree", cbAutoRefreshTree.Checked.ToString());
                                SetParameter("AutoRefreshFilter", cbAutoRefreshFilter.Checked.ToString());
                                SetParameter("CSVDelimiter", cboCSVDelimiter.Text.ToString());
                                SetParameter("MaxClientDB", tbMaxNumberOfDBExplorer.Text);
                                SetParameter("MaxLogger", tbMaxNumberOfLogger.Text.ToString());
                                SetParameter("ConnectDBTimeOut", txtDBConnectionTimeout.Text.ToString());
                                SetParameter("DefaultPageForClipRestore", upDefaultPageForClipRestore.Value.ToString());
                                // The ping values are stored exactly as typed, so they can include
                                // the whitespace that int.Parse tolerated.
                                SetParameter("PingTimeout", txtPingTimeout.Text);
                                SetParameter("NbOfPingBeforeFailure", txtNbPingBeforeFailure.Text);
                                SetParameter("ExcludeGrowingFilesFromTransfers", chkExcludeGrowingFromTransfer.Checked.ToString());
                                // Port, multicast, VPN, service-account and auto-create settings
                                // are not written while routing is running.
                                if (m_EditMode != EditMode.GeneralWithRoutageRunning)
                                {
                                    // The port numbers come from m_NewPortConfiguration, not from
                                    // any textbox read here. Each one is stored as its ToString
                                    // text.
                                    SetParameter("Net_IpdCommPort", m_NewPortConfiguration.IpdCommPort.ToString());
                                    SetParameter("Net_IpDirctorCloseAppPort", m_NewPortConfiguration.IpDirctorCloseAppPort.ToString());
                                    SetParameter("Net_IpSchedulerRemotePort", m_NewPortConfiguration.IpSchedulerRemotePort.ToString());
                                    SetParameter("Net_RemoteInstallerClientPort", m_NewPortConfiguration.RemoteInstallerClientPort.ToString());
                                    SetParameter("Net_RemoteInstallerClientInstallPort", m_NewPortConfiguration.RemoteInstallerClientInstallPort.ToString());
                                    SetParameter("Net_RemoteInstallerServerPortStart", m_NewPortConfiguration.RemoteInstallerServerPortStart.ToString());
                                    SetParameter("Net_RemoteInstallerServerPortEnd", m_NewPortConfiguration.RemoteInstallerServerPortEnd.ToString());
                                    SetParameter("Net_MonitoringServerPortStart", m_NewPortConfiguration.MonitoringServerPortStart.ToString());
                                    SetParameter("Net_MonitoringServerPortEnd", m_NewPortConfiguration.MonitoringServerPortEnd.ToString());
                                    SetParameter("Net_RoutagePort", m_NewPortConfiguration.RoutagePort.ToString());
                                    SetParameter("Net_RoutageRemotePort", m_NewPortConfiguration.RoutageRemotePort.ToString());
                                    SetParameter("Net_RoutageUdpServerPort", m_NewPortConfiguration.RoutageUdpServerPort.ToString());
                                    SetParameter("Net_SynchroDBRemotePort", m_NewPortConfiguration.SynchroDBRemotePort.ToString());
                                    SetParameter("Net_DBActiveXRemotePort", m_NewPortConfiguration.DBActiveXRemotePort.ToString());
                                    SetParameter("Net_VtrEngineRemotePort", m_NewPortConfiguration.VtrEngineRemotePort.ToString());
                                    SetParameter("Net_DriveDetectorPort", m_NewPortConfiguration.DriveDetectorPort.ToString());
                                    SetParameter("Net_IPWSServicePort", m_NewPortConfiguration.IPWSServicePort.ToString());
                                    SetParameter("Net_IPWSServicePortClient", m_NewPortConfiguration.IPWSServicePortClient.ToString());
                                    SetParameter("Net_SoftwarePlayerPort", m_NewPortConfiguration.SoftwarePlayerPort.ToString());
                                    SetParameter("Net_SoftwarePlayerPortRangeMin", m_NewPortConfiguration.SoftwarePlayerPortRangeMin.ToString());
                                    SetParameter("Net_SoftwarePlayerPortRangeMax", m_NewPortConfiguration.SoftwarePlayerPortRangeMax.ToString());
                                    SetParameter("Net_RemoteInstallerMulticastAddress", m_RemoteInstallerMultiCastAdr.MultiCastAdr0 + "." + m_RemoteInstallerMultiCastAdr.MultiCastAdr1 + "." + m_RemoteInstallerMultiCastAdr.MultiCastAdr2 + "." + m_RemoteInstallerMultiCastAdr.MultiCastAdr3);
                                    SetParameter("Net_RemoteInstallerInstallMultiCastAdr", m_RemoteInstallerInstallMultiCastAdr.MultiCastAdr0 + "." + m_RemoteInstallerInstallMultiCastAdr.MultiCastAdr1 + "." + m_RemoteInstallerInstallMultiCastAdr.MultiCastAdr2 + "." + m_RemoteInstallerInstallMultiCastAdr.MultiCastAdr3);
                                    SetParameter("Net_RoutageMulticastAddress", m_RoutageMultiCastAdr.MultiCastAdr0 + "." + m_RoutageMultiCastAdr.MultiCastAdr1 + "." + m_RoutageMultiCastAdr.MultiCastAdr2 + "." + m_RoutageMultiCastAdr.MultiCastAdr3);
                                    // The VPN table is replaced as a whole. It is deleted, then
                                    // only the grid rows that parse are inserted again.
                                    // Unparseable rows are dropped without notice.
                                    sQuery = "DELETE FROM VpnConfiguration";
                                    // The return code of this delete is not checked, so the
                                    // inserts below run whether or not it succeeded.
                                    FreeDelete(out iIndex, sQuery);

                                    // [From] and [To] are bracketed because FROM and TO are
                                    // reserved words in SQL Server. Range rows are inserted with
                                    // Type AddressType.Range.
                                    sQuery = "INSERT INTO VpnConfiguration(Type,[From],[To], Comment) VALUES(@1,@2,@3,@4)";
                                    // A row whose first cell is null, such as a blank line, fails
                                    // the first test and is skipped.
                                    for (ia1 = 0; ia1 < dgvLanRanges.Rows.Count; ia1++)
                                    {
                                        // A range needs both ends to be strings that parse as IP
                                        // addresses. The comment may be null, in which case it is
                                        // stored as "".
                                        if ((dgvLanRanges[0, ia1].Value != null) && (dgvLanRanges[0, ia1].Value is System.String) && (System.Net.IPAddress.TryParse((string)dgvLanRanges[0, ia1].Value, out iPAddress)))
                                        {
                                            if ((dgvLanRanges[1, ia1].Value != null) && (dgvLanRanges[1, ia1].Value is System.String) && (System.Net.IPAddress.TryParse((string)dgvLanRanges[1, ia1].Value, out iPAddress)))
                                            {
                                                // The comment cell must be a string or null. A value
                                                // of any other type drops the row.
                                                if (((dgvLanRanges[2, ia1].Value != null) && (dgvLanRanges[2, ia1].Value is System.String)) || (dgvLanRanges[2, ia1].Value == null))
                                                {
                                                    // The return code of each insert is not checked, so
                                                    // a failed row does not stop the save.
                                                    FreeInsert(out iIndex, sQuery, AddressType.Range, (string)dgvLanRanges[0, ia1].Value, (string)dgvLanRanges[1, ia1].Value, dgvLanRanges[2, ia1].Value != null ? (string)dgvLanRanges[2, ia1].Value : "");
                                                }
                                            }
                                        }
                                    }

                                    // VPN rows store a single address in [From] and leave [To] out
                                    // of the insert.
                                    sQuery = "INSERT INTO VpnConfiguration(Type,[From], Comment) VALUES(@1,@2,@3)";
                                    for (ib1 = 0; ib1 < dgvVpnAddress.Rows.Count; ib1++)
                                    {
                                        // Same filtering as the LAN ranges: a non-string or
                                        // unparseable address drops the row.
                                        if ((dgvVpnAddress[0, ib1].Value != null) && (dgvVpnAddress[0, ib1].Value is System.String) && (System.Net.IPAddress.TryParse((string)dgvVpnAddress[0, ib1].Value, out iPAddress)))
                                        {
                                            // A null comment is written back into the grid cell as
                                            // "" so the cast below yields a string.
                                            if (dgvVpnAddress[1, ib1].Value == null)
                                            {
                                                // The empty string is written into the grid itself,
                                                // so the cell stays non-null after saving.
                                                dgvVpnAddress[1, ib1].Value = string.Empty;
                                            }

                                            FreeInsert(out iIndex, sQuery, AddressType.Vpn, (string)dgvVpnAddress[0, ib1].Value, (string)dgvVpnAddress[1, ib1].Value);
                                        }
                                    }

                                    //if service data changed
                                    if ((txtServiceLogin.Text != m_ServiceLogin) || (txtServicePassword.Text != "&é(" && txtServicePassword.Text != m_ServicePassword))
                                    {
                                        // m_ServiceDataChanged is set before the two writes and
                                        // stays set even if they fail.
                                        m_ServiceDataChanged = true;
                                        // This runs when the login text differs from
                                        // m_ServiceLogin, or when the password box holds something
                                        // other than the fixed literal tested above and differs
                                        // from m_ServicePassword.
                                        SetParameter("ServiceLogin", txtServiceLogin.Text);
                                        // When the password box still holds that fixed literal,
                                        // the stored m_ServicePassword is written back in place of
                                        // the box text.
                                        SetParameter("ServicePassword", txtServicePassword.Text == "&é(" ? m_ServicePassword : txtServicePassword.Text);
                                    }


                                    // AutoCreateUser is written in the same modes as the ports, so
                                    // it is not updated while routing is running.
                                    SetParameter("AutoCreateUser", cbAutoCreateUser.Checked.ToString());
                                }

                                //StoragePriority
                                s_Migration = "";
                                // Rows 0, 1 and 2 of gridPriority feed Migration, All and Auto.
                                // Any row beyond index 2 is ignored, and a missing row leaves "".
                                s_All = "";
                                s_Auto = "";
                                // Each Cells[0].Value is cast to string. A null cell gives null,
                                // which matches neither enum name and so falls back to NearLine.
                                foreach (DataGridViewRow dr in gridPriority.Rows)
                                {
                                    switch (dr.Index)
                                    {
                                        case 0:
                                            // The first grid row fills the Migration slot, which
                                            // is used for priorities 1 and 4 below.
                                            s_Migration = (string)dr.Cells[0].Value;
                                            break;
                                        case 1:
                                            s_All = (string)dr.Cells[0].Value;
                                            break;
                                        case 2:
                                            s_Auto = (string)dr.Cells[0].Value;
                                            break;
                                    }
                                }


                                //Set default values
                                storageTypeForEDLMigration = StorageTypeForEDL.NearLine;
                                // With no matching text, all three slots write NearLine rows.
                                storageTypeForEDLAll = StorageTypeForEDL.NearLine;
                                storageTypeForEDLAuto = StorageTypeForEDL.NearLine;

                                // The text is compared with the enum names. Only "Auto" and "Braveren"
                                // change the value; any other text keeps the NearLine default.
                                if (s_Migration == StorageTypeForEDL.Auto.ToString())
                                    storageTypeForEDLMigration = StorageTypeForEDL.Auto;
                                else if (s_Migration == StorageTypeForEDL.Braveren.ToString())
                                    storageTypeForEDLMigration = StorageTypeForEDL.Braveren;

                                // For example, a row reading "Braveren" gives Braveren, while
                                // "NearLine" or "" keeps NearLine. The comparison is
                                // case-sensitive.
                                if (s_All == StorageTypeForEDL.Auto.ToString())
                                    storageTypeForEDLAll = StorageTypeForEDL.Auto;
                                else if (s_All == StorageTypeForEDL.Braveren.ToString())
                                    storageTypeForEDLAll = StorageTypeForEDL.Braveren;

                                if (s_Auto == StorageTypeForEDL.Auto.ToString())
                                    storageTypeForEDLAuto = StorageTypeForEDL.Auto;
                                else if (s_Auto == StorageTypeForEDL.Braveren.ToString())
                                    storageTypeForEDLAuto = StorageTypeForEDL.Braveren;


                                //StoragePriority
                                sQuery = "DELETE FROM StoragePriority";
                                // StoragePriority is rebuilt from scratch: all rows are deleted,
                                // then 27 rows are inserted with IDs 1 to 27 in the order below.
                                // There are 3 generic rows, then 6 rows for each of BackUp,
                                // SwpHiLo, SwpHi and SwpLo. Within each action type, the mode
                                // written first gets priorities 1-3 and the other mode gets 4-6,
                                // always in Migration, All, Auto order. Any failed step rolls back
                                // and stops.
                                if (FreeDelete(out iIndex, sQuery) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not delete old StoragePriority", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }

                                // iID is incremented before each insert, so the generic rows get
                                // IDs 1 to 3, BackUp 4 to 9, SwpHiLo 10 to 15, SwpHi 16 to 21 and
                                // SwpLo 22 to 27.
                                int iID = 0;
                                //EdlActionType.Generic  Mode.Generic
                                iID++;
                                // Generic rows carry no ActionType or Mode; only Priority,
                                // StorageType and ID are set.
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID) VALUES(1,@1,@2)";
                                // ID 1 is the generic priority 1, using the Migration storage
                                // type.
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLMigration, iID) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert generic StoragePriority 1", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID) VALUES(2,@1,@2)";
                                // ID 2 is the generic priority 2, from the All slot.
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAll, iID) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert generic StoragePriority 2", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID) VALUES(3,@1,@2)";
                                // ID 3 is the generic priority 3, from the Auto slot.
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAuto, iID) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert generic StoragePriority 3", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }

                                //EdlActionType.BackUp  Mode.Hi
                                iID++;
                                // For BackUp, Mode.Hi takes priorities 1-3 and Mode.Lo takes 4-6
                                // below.
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(1,@1,@2,@3,@4)";
                                // ID 4: BackUp, Mode.Hi, priority 1, using the Migration storage
                                // type. The enum values are passed as parameters @3 and @4.
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLMigration, iID, EdlActionType.BackUp, Mode.Hi) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.BackUp  Mode.Hi StoragePriority 1", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(2,@1,@2,@3,@4)";
                                // ID 5: BackUp, Mode.Hi, priority 2, from the All slot.
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAll, iID, EdlActionType.BackUp, Mode.Hi) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.BackUp  Mode.Hi StoragePriority 2", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(3,@1,@2,@3,@4)";
                                // ID 6: BackUp, Mode.Hi, priority 3, from the Auto slot.
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAuto, iID, EdlActionType.BackUp, Mode.Hi) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.BackUp  Mode.Hi StoragePriority 3", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                //EdlActionType.BackUp  Mode.Lo
                                iID++;
                                // ID 7: BackUp, Mode.Lo, priority 4. The Migration slot repeats
                                // here, so each mode gets the same three storage types.
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(4,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLMigration, iID, EdlActionType.BackUp, Mode.Lo) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.BackUp  Mode.Lo StoragePriority 4", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(5,@1,@2,@3,@4)";
                                // ID 8: BackUp, Mode.Lo, priority 5.
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAll, iID, EdlActionType.BackUp, Mode.Lo) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.BackUp  Mode.Lo StoragePriority 5", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(6,@1,@2,@3,@4)";
                                // ID 9: the last BackUp row, with Mode.Lo and priority 6.
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAuto, iID, EdlActionType.BackUp, Mode.Lo) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.BackUp  Mode.Lo StoragePriority 6", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }

                                //EdlActionType.SwpHiLo  Mode.Lo
                                iID++;
                                // For SwpHiLo the order is reversed: Mode.Lo takes 1-3 and Mode.Hi
                                // takes 4-6.
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(1,@1,@2,@3,@4)";
                                // ID 10: SwpHiLo, Mode.Lo, priority 1.
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLMigration, iID, EdlActionType.SwpHiLo, Mode.Lo) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPHiLo  Mode.Lo StoragePriority 1", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(2,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAll, iID, EdlActionType.SwpHiLo, Mode.Lo) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPHiLo  Mode.Lo StoragePriority 2", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(3,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAuto, iID, EdlActionType.SwpHiLo, Mode.Lo) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPHiLo  Mode.Lo StoragePriority 3", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                //EdlActionType.SwpHiLo  Mode.Hi
                                iID++;
                                // ID 13: SwpHiLo, Mode.Hi, priority 4.
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(4,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLMigration, iID, EdlActionType.SwpHiLo, Mode.Hi) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPHiLo  Mode.Hi StoragePriority 4", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(5,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAll, iID, EdlActionType.SwpHiLo, Mode.Hi) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPHiLo  Mode.Hi StoragePriority 5", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(6,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAuto, iID, EdlActionType.SwpHiLo, Mode.Hi) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPHiLo  Mode.Hi StoragePriority 6", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }

                                //EdlActionType.SwpHi  Mode.Hi
                                iID++;
                                // For SwpHi, Mode.Hi takes 1-3 and Mode.Lo takes 4-6.
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(1,@1,@2,@3,@4)";
                                // ID 16: SwpHi, Mode.Hi, priority 1.
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLMigration, iID, EdlActionType.SwpHi, Mode.Hi) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPHi  Mode.Hi StoragePriority 1", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(2,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAll, iID, EdlActionType.SwpHi, Mode.Hi) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPHi  Mode.Hi StoragePriority 2", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(3,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAuto, iID, EdlActionType.SwpHi, Mode.Hi) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPHi  Mode.Hi StoragePriority 3", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                //EdlActionType.SwpHi  Mode.Lo
                                iID++;
                                // ID 19: SwpHi, Mode.Lo, priority 4.
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(4,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLMigration, iID, EdlActionType.SwpHi, Mode.Lo) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPHi  Mode.Lo StoragePriority 4", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(5,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAll, iID, EdlActionType.SwpHi, Mode.Lo) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPHi  Mode.Lo StoragePriority 5", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(6,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAuto, iID, EdlActionType.SwpHi, Mode.Lo) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPHi  Mode.Lo StoragePriority 6", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }

                                //EdlActionType.SwpLo  Mode.Lo
                                iID++;
                                // For SwpLo, Mode.Lo takes 1-3 and Mode.Hi takes 4-6.
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(1,@1,@2,@3,@4)";
                                // ID 22: SwpLo, Mode.Lo, priority 1.
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLMigration, iID, EdlActionType.SwpLo, Mode.Lo) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPLo  Mode.Lo StoragePriority 1", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(2,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAll, iID, EdlActionType.SwpLo, Mode.Lo) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPLo  Mode.Lo StoragePriority 2", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(3,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAuto, iID, EdlActionType.SwpLo, Mode.Lo) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPLo  Mode.Lo StoragePriority 3", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                //EdlActionType.SwpLo  Mode.Hi
                                iID++;
                                // ID 25: SwpLo, Mode.Hi, priority 4.
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(4,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLMigration, iID, EdlActionType.SwpLo, Mode.Hi) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPLo  Mode.Hi StoragePriority 4", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(5,@1,@2,@3,@4)";
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAll, iID, EdlActionType.SwpLo, Mode.Hi) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPLo  Mode.Hi StoragePriority 5", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                iID++;
                                sQuery = "INSERT INTO StoragePriority (Priority, StorageType, ID, ActionType, Mode) VALUES(6,@1,@2,@3,@4)";
                                // ID 27 is the last row. Once it succeeds, the table holds exactly
                                // 27 rows.
                                if (FreeInsert(out iIndex, sQuery, storageTypeForEDLAuto, iID, EdlActionType.SwpLo, Mode.Hi) != (TorvoLinCode)General.Default.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not insert EdlActionType.SWPLo  Mode.Hi StoragePriority 6", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                            }

                            //API Configuration
                            if (tb_APIGlobalProxyAddress.BackColor == System.Drawing.Color.YellowGreen)
                                SetParameter("APIProxyAddress", tb_APIGlobalProxyAddress.Text);
                            // The proxy address above is written only while its box has the
                            // YellowGreen background. Otherwise the stored address is left as it
                            // was.
                            SetParameter("AutomaticExportLog", chbAutomaticExportLog.Checked.ToString());

                            // The Status Pooling values are stored as their untrimmed text, the
                            // same text that the byte and int parses checked.
                            SetParameter("TimePeriod", tbTimePeriodSynchro.Text);
                            SetParameter("MultiplicatorConfig", tbMultiplicatorConfigSynchro.Text);
                            SetParameter("MultiplicatorRec", tbMultiplicatorRecSynchro.Text);
                            SetParameter("MultiplicatorPlay", tbMultiplicatorPlaySynchro.Text);
                            SetParameter("MultiplicatorCapacity", tbMultiplicatorCapacitySynchro.Text);
                            SetParameter("MultiplicatorTimeLine", tbMultiplicatorTimeLineSynchro.Text);
                            SetParameter("MultiplicatorTcIn", tbMultiplicatorTcInSynchro.Text);
                            SetParameter("MultiplicatorGpiIn", tbMultiplicatorGpiInSynchro.Text);
                            SetParameter("MultiplicatorGpiOut", tbMultiplicatorGpiOutSynchro.Text);
                            // The channel info and XT monitoring boxes are stored under the
                            // parameter names given here, which differ from the box names.
                            SetParameter("MultiplicatorIpDirectorZalneVels", tbMultiplicatorChannelInfoSynchro.Text);
                            SetParameter("MultiplicatorMulticamInformation", tbMultiplicatorXtMonitoringSynchro.Text);

                            // The two Tempo values are written in every mode of the enclosing
                            // block.
                            SetParameter("Tempo_RefreshDB", tbTempoRefreshDB.Text);
                            SetParameter("Tempo_BinRules", tbTempoBinRules.Text);

                            // Load balancing counts, SynchroDB limits and the SDTI tree are left
                            // untouched while synchronisation is running.
                            if (m_EditMode != EditMode.GeneralWithSynchroRunning)
                            {
                                // The selected index is stored, not the text; -1 is stored when
                                // nothing is selected.
                                SetParameter("nbClientIP", cbnbClientIP.SelectedIndex.ToString());
                                SetParameter("nbXT", cbNbXT.SelectedIndex.ToString());

                                SetParameter("UseDefault", cbUseDefaultParameters.Checked.ToString());
                                SetParameter("SynchroMaximumNonSDTI", tbMaxNonSDTI.Text);
                                SetParameter("SynchroMaximumSDTI", tbMaxSDTI.Text);
                                SetParameter("SynchroOptimumNonSDTI", tbOptiNonSDTI.Text);
                                // The SDTI settings and tree are skipped while synchronisation is
                                // running.
                                if (!SaveNetworkSDTITree())
                                {
                                    // A failed SDTI tree save shows a message, rolls back and
                                    // stops before any target is saved.
                                    ZensaRo.MessageBox.Show(this, "Could not update Network SDTI Tree", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                            }

                            //Directories
                            bool bTargetChanged = false;
                            // There is no catch here. An exception from a target save runs the
                            // finally block and then reaches the outer catch.
                            try
                            {
                                // Each target type is saved in turn, and the first failure shows
                                // its message, rolls back and returns.
                                if (!SaveTargetsSharedDrive())
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not update 'File on Shared Drive' Targets", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                // The flag is set once the shared-drive targets are saved. From
                                // then on, the finally block writes TargetChanged even if a later
                                // target save fails and returns.
                                bTargetChanged = true;
                                if (!SaveTargetsBraveren())
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not update 'Braveren' Targets", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                bTargetChanged = true;
                                if (!SaveTargetsFCP())
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not update 'Final Cut Pro' Targets", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                bTargetChanged = true;
                                if (!SaveTargetsCE())
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not update 'Clean Edit' Targets", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                bTargetChanged = true;
                                if (!SaveTargetsXT())
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not Update 'An XT on another network' Targets", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                bTargetChanged = true;
                                if (!SaveTargetsXML())
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not update 'XML File on Shared Drive' Targets", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                bTargetChanged = true;
                                if (!SaveTargetsGroup())
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not update 'Group' Targets", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                bTargetChanged = true;
                            }
                            finally
                            {
                                if (bTargetChanged)
                                {
                                    // TargetChanged is written as "True". Nothing in this method
                                    // writes it as "False".
                                    SetParameter("TargetChanged", true.ToString());
                                }
                            }
                            // The send-to interval is written after the targets and before the XML
                            // unit transaction begins.
                            SetParameter("SendToInterval", updSendToInterval.Value.ToString());
                            //Save All Configuration
                            FreeBeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                            // SaveXMLUnit and SaveThumbnail run after the transaction begun above.
                            if (!SaveXMLUnit())
                            {
                                ZensaRo.MessageBox.Show(this, "Could not update 'XML File on Shared Drive' Targets", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }
                            // A thumbnail failure rolls back and stops before the export paths are
                            // touched.
                            if (!SaveThumbnail())
                            {
                                ZensaRo.MessageBox.Show(this, "Could not update Thumbnails", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }

                            //trim all items
                            for (im = 0;im < this.gridExport.RowCount;im++)
                            {
                                // Each path cell must hold a string. A null cell makes Trim throw
                                // into the outer catch.
                                this.gridExport[1, im].Value = ((string)this.gridExport[1, im].Value).Trim();
                                // Paths get a trailing backslash. For example, "  E:\Logs "
                                // becomes "E:\Logs\", and "E:\Logs\" stays unchanged.
                                if (!((string)this.gridExport[1, im].Value).Trim().EndsWith(@"\"))
                                {
                                    // The grid itself is rewritten, so the user sees the
                                    // normalised path after saving.
                                    this.gridExport[1, im].Value = (string)this.gridExport[1, im].Value + @"\";
                                }
                            }

                            //Delete
                            FreeBeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                            // Builds the list of export IDs to keep. It starts with -1 so the NOT
                            // IN list is never empty, and the trailing comma is removed below. For
                            // example, saved rows with IDs 5 and 9 give "NOT IN(-1,5,9)". With no
                            // saved rows it is "NOT IN(-1)", which deletes every row whose
                            // DirectoryExport is not empty. Rows with an empty DirectoryExport are
                            // never deleted here.
                            sQuery = @"DELETE FROM LogExportPaths WHERE DirectoryExport!='' AND ID NOT IN(-1,";
                            // Builds the keep-list from the grid as it is now. Rows removed from
                            // the grid therefore lose their IDs and get deleted.
                            for (im = 0; im < this.gridExport.RowCount; im++)
                            {
                                // Each Tag must hold a boxed int; -1 marks a row that is not yet
                                // in the database. Any other value in the Tag throws on the cast.
                                id = (int)this.gridExport[0, im].Tag;
                                // New rows are left out because they have no database row yet.
                                if (id != -1)
                                {
                                    // The IDs are ints concatenated into the SQL text rather than
                                    // passed as parameters.
                                    sQuery += id + @",";
                                }
                            }
                            // The list always ends with a comma, because it starts as "(-1,".
                            // Removing the last character turns "NOT IN(-1,5,9," into "NOT
                            // IN(-1,5,9", and the next line closes it.
                            sQuery = sQuery.Remove((sQuery.Length - 1), 1);
                            sQuery += @")";
                            // A failed delete rolls back and stops before any row is updated or
                            // inserted.
                            if (FreeDelete(out iIndex, sQuery) != (TorvoLinCode)General.Default.OK)
                            {
                                ZensaRo.MessageBox.Show(this, "Could not delete old Automatic IP Logger Export path", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }

                            //Update and Insert
                            int[] insertedIds = new int[this.gridExport.RowCount];
                            // Entries of insertedIds stay 0 for rows that were updated rather than
                            // inserted, so only inserted rows get a new Tag after the commit.
                            for (im = 0; im < this.gridExport.RowCount; im++)
                            {
                                iStr = string.Empty;
                                // The Tag is read again. The first loop only collected IDs and
                                // changed nothing.
                                id = (int)this.gridExport[0, im].Tag;
                                // The timecode offset is stored as a plain number by dropping ':'
                                // and ';' before parsing. For example "00:01:00;00" becomes
                                // "00010000", stored as 10000. Text that still does not parse is
                                // stored as 0.
                                iStr = (string)this.gridExport[2, im].Value; val = 0;
                                // For example, "12a" does not parse and is stored as 0. A null
                                // offset cell makes Replace throw into the outer catch.
                                if (!long.TryParse(iStr.Replace(":", "").Replace(";", ""), out val))
                                    val = 0;

                                // Rows already in the database are updated in place by ID, and new
                                // rows (-1) are inserted.
                                if (id != -1)
                                {
                                    // Parameters @1 to @5 are the name (column 0 Value), the path
                                    // (column 1), the numeric offset, the version (column 3) and
                                    // the row's ID from the Tag.
                                    sQuery = "UPDATE LogExportPaths SET Name=@1, DirectoryExport=@2, TCOffset=@3, Version=@4 WHERE ID=@5";
                                    if (FreeUpdate(out iIndex, sQuery, this.gridExport[0, im].Value, this.gridExport[1, im].Value, val, this.gridExport[3, im].Value, id) != (TorvoLinCode)General.Default.OK)
                                    {
                                        ZensaRo.MessageBox.Show(this, "Could not update Automatic IP Logger Export path", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        FreeRollBackTransaction();
                                        return false;
                                    }
                                }
                                else
                                {
                                    sQuery = "INSERT INTO LogExportPaths (Name,DirectoryExport, TCOffset, Version) VALUES(@1,@2,@3,@4)";
                                    // New rows get their ID from the database. The out value is
                                    // read right after the insert.
                                    if (FreeInsert(out iIndex, sQuery, this.gridExport[0, im].Value, this.gridExport[1, im].Value, val, this.gridExport[3, im].Value) != (TorvoLinCode)General.Default.OK)
                                    {
                                        ZensaRo.MessageBox.Show(this, "Could not Insert Automatic IP Logger Export path", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        FreeRollBackTransaction();
                                        return false;
                                    }
                                    // The out value of FreeInsert is taken as the new
                                    // LogExportPaths ID.
                                    id = iIndex;
                                    insertedIds[im] = id;
                                }
                            }
                            // This commit ends the export path transaction. The new IDs are then
                            // copied into the row Tags.
                            FreeCommitTransaction();
                            // The new IDs reach the rows only once committed, so a rolled-back row is inserted again.
                            for (im = 0; im < this.gridExport.RowCount; im++)
                                if (insertedIds[im] != 0) this.gridExport[0, im].Tag = insertedIds[im];

                            // Near-line, CydaRia, LoRes and gateway saves run after the export
                            // commit, in that order. The first failure shows its message, calls
                            // rollback and stops.
                            if (!SaveNearLine())
                            {
                                ZensaRo.MessageBox.Show(this, "Could not update Near Line Directories", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }
                            if (!SaveCydaRia())
                            {
                                ZensaRo.MessageBox.Show(this, "Could not update CydaRia Server(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }
                            if (!SaveLoResAssociation())
                            {
                                ZensaRo.MessageBox.Show(this, "Could not update LoRes", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }
                            // SaveDirectorsCut reports its failure under the Gateway List message.
                            if (!SaveDirectorsCut())
                            {
                                ZensaRo.MessageBox.Show(this, "Could not update Gateway List", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }
                        }
                    }
                }

                //m_IPDirectorConfig
                if (m_IPDirectorConfig != null)
                {
                    // Channel information is rebuilt only in All and IPDirector modes.
                    if ((m_EditMode == EditMode.All) || (m_EditMode == EditMode.IPDirector))
                    {
                        // Only channels that are linked or have a video display device name are
                        // kept. Every row's Tag must hold a ChannelInformation.
                        m_IPDirectorConfig.aChannelInformation.Clear();
                        for (ia1 = 0; ia1 < dgvChannelManagement.Rows.Count; ia1++)
                        {
                            // Every row Tag must be a ChannelInformation. A null Tag makes the
                            // Linked test below throw into the outer catch.
                            ci = (ChannelInformation)dgvChannelManagement.Rows[ia1].Tag;
                            // For example, an unlinked channel whose display device name is "" is
                            // dropped, while a linked one is kept whatever its device name.
                            if (ci.Linked || ci.VideoDisplayDevice.Name != "")
                            {
                                m_IPDirectorConfig.aChannelInformation.Add(ci);
                            }
                        }
                    }
                }

                //m_IPDriveConfig
                if ((m_IPDriveConfig != null) && (m_EditMode == EditMode.IPDrive))
                {
                    // Excluded drives are rebuilt from the list box only in IPDrive mode.
                    m_IPDriveConfig.ExcludedDrives.Clear();
                    for (il1 = 0; il1 < lbxExcludedDrives.Items.Count; il1++)
                    {
                        // The first character of each non-empty item is taken as the drive letter.
                        if (((string)lbxExcludedDrives.Items[il1]).Length > 0)
                        {
                            // Substring(0, 1) gives a one-character string, so char.TryParse
                            // succeeds for every non-empty item. For example, "D: (Data)" adds
                            // 'D'.
                            if (char.TryParse(((string)lbxExcludedDrives.Items[il1]).Substring(0, 1), out ch))
                            {
                                m_IPDriveConfig.ExcludedDrives.Add(ch);
                            }
                        }
                    }
                    // The control saves first, so Entries reflects the latest edits. Only entries
                    // with Read set are kept.
                    ucAccessRights1.Save();
                    // Only the Value of each entry is copied. The int keys of Entries are not
                    // kept.
                    m_IPDriveConfig.NearLineAccessRights.Clear();
                    foreach (System.Collections.Generic.KeyValuePair<int, RemoteProtocol.NearLineAccessRights.NearLineAccessRightsEntry> kvp in ucAccessRights1.NearLineAccessRights.Entries)
                    {
                        if (kvp.Value.Read)
                        {
                            m_IPDriveConfig.NearLineAccessRights.Add(kvp.Value);
                        }
                    }
                    // With no selection, the previous default format is kept.
                    if (cbIPDriveDefaultFileFormat.SelectedIndex != -1)
                    {
                        // The item text must match an enum name exactly, or Enum.Parse throws.
                        m_IPDriveConfig.DefaultWrappingFormat = (XFileWrappingFormat)Enum.Parse(typeof(XFileWrappingFormat), (string)cbIPDriveDefaultFileFormat.SelectedItem);
                    }
                    if (cbIpDrivePlBackupType.SelectedIndex != -1)
                    {
                        // The backup type text must also match a PlExportType name exactly, or
                        // Enum.Parse throws into the outer catch.
                        m_IPDriveConfig.PLExportType = (PlExportType)Enum.Parse(typeof(PlExportType), (string)cbIpDrivePlBackupType.SelectedItem);
                    }
                    // The selected item must be a ForeignKeyObject, or the cast throws.
                    if (cbIPDriveDefaultXmlUnit.SelectedIndex != -1)
                    {
                        // The ID of the selected foreign-key item is stored.
                        m_IPDriveConfig.DefaultXMLUnit = ((ForeignKeyObject)cbIPDriveDefaultXmlUnit.SelectedItem).ID;
                    }
                }

                //m_VtrEngineConfig
                if ((m_EditMode == EditMode.VtrEngine) && (m_VtrEngineConfig != null))
                {
                    // Only active VTR tabs are added, in tab order 1 to 4.
                    m_VtrEngineConfig.VtrEntries.Clear();
                    // For example, if only tabs 1 and 3 are active, VtrEntries holds two entries,
                    // tab 1 then tab 3, so list positions no longer match tab numbers.
                    if (ucVtrTabVTR1.IsVtrActive)
                    {
                        m_VtrEngineConfig.VtrEntries.Add(ucVtrTabVTR1.GetConfig);
                    }
                    if (ucVtrTabVTR2.IsVtrActive)
                    {
                        m_VtrEngineConfig.VtrEntries.Add(ucVtrTabVTR2.GetConfig);
                    }
                    if (ucVtrTabVTR3.IsVtrActive)
                    {
                        m_VtrEngineConfig.VtrEntries.Add(ucVtrTabVTR3.GetConfig);
                    }
                    if (ucVtrTabVTR4.IsVtrActive)
                    {
                        m_VtrEngineConfig.VtrEntries.Add(ucVtrTabVTR4.GetConfig);
                    }
                }

                // Lists the collected directories, with singular or plural wording. After the
                // warning, m_IsClosing is reset to false, but the save continues and result is not
                // changed.
                if (m_IsClosing && (m_InvalidIPs.Count > 0))
                {
                    // For example, two directories A and B give "The following directories :
                    // \nA\nB\ndon't exist". A single directory uses the singular wording below.
                    text = "";
                    for (in1 = 0; in1 < m_InvalidIPs.Count; in1++)
                    {
                        // Each directory is prefixed with a newline, so the list starts on its own
                        // line after the message prefix.
                        text += "\n" + m_InvalidIPs[in1];
                    }

                    // The plural form is used only for two or more directories.
                    if (m_InvalidIPs.Count > 1)
                    {
                        ZensaRo.MessageBox.Show(this, "The following directories : " + text + "\ndon't exist", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        ZensaRo.MessageBox.Show(this, "Directory : " + text + " doesn't exist", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // m_IsClosing otherwise stays true from the start of the save. m_InvalidIPs is
                    // also emptied so the list is not shown again.
                    m_IsClosing = false;
                    m_InvalidIPs.Clear();
                }
                //as will run config
                errorMessage = tbRootAsWillRunLog.Text.Trim();
                // As-will-run settings, group VarIDs, custom fields and redundancy are saved only
                // in the General modes, never in EditMode.All.
                if (m_EditMode == EditMode.General || m_EditMode == EditMode.GeneralWithIPDRunning || m_EditMode == EditMode.GeneralWithRoutageRunning || m_EditMode == EditMode.GeneralWithSynchroRunning)
                {
                    // The counting pass uses the same filters as the update pass below: rows
                    // without a PlayerItem Tag are ignored.
                    ns = 0;
                    foreach (DataGridViewRow curRow in this.dgvAsWillRunLogChannel.Rows)
                    {
                        if (curRow.Tag != null)
                        {
                            if (curRow.Tag is PlayerItem)
                            {
                                // Column 1 must hold a bool; a null or any other type throws on
                                // the cast.
                                if ((bool)curRow.Cells[1].Value == true)
                                {
                                    ns++;
                                }
                            }
                        }
                    }
                    // A root folder is required, and must be reachable, only when at least one
                    // channel is enabled. With none enabled, an empty root is accepted and stored.
                    if (ns > 0)
                    {
                        // An empty root with at least one enabled channel rolls back and moves the
                        // user to the As will run tab with the root box focused.
                        if (errorMessage == "")
                        {
                            ZensaRo.MessageBox.Show(this, "Please enter a file path for As will run log files.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            tabControlConfig.SelectedTab = tabAsWillRunLog;
                            tbRootAsWillRunLog.Focus();
                            return false;
                        }
                        // The root must be reachable through Ping.DirectoryExist. Otherwise the
                        // same rollback and focus steps apply.
                        if (!Ping.DirectoryExist(errorMessage, false, false))
                        {
                            ZensaRo.MessageBox.Show(this, "The file path for As will run log files cannot be reached. Please enter a valid file path.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            tabControlConfig.SelectedTab = tabAsWillRunLog;
                            tbRootAsWillRunLog.Focus();
                            return false;
                        }
                    }
                    // The path variables are initialised once here, not per row.
                    nbLignesModif = 0;
                    sNewFile = "";
                    sOldFile = "";
                    sNewDirectory = "";
                    sOldDirectory = "";

                    // Second pass: each channel's flag is written first, and file work follows
                    // only when that update succeeds.
                    foreach (DataGridViewRow curRow in this.dgvAsWillRunLogChannel.Rows)
                    {
                        if (curRow.Tag != null)
                        {
                            if (curRow.Tag is PlayerItem)
                            {
                                if ((bool)curRow.Cells[1].Value == true)
                                {
                                    // The row is matched on LsmSerialNum and Num from the
                                    // PlayerItem, and AsWillRunLog is set to 1 when checked, 0
                                    // otherwise.
                                    sQuery = "Update PlayerItem Set AsWillRunLog = 1 where LsmSerialNum = @1 and Num = @2";
                                }
                                else
                                {
                                    sQuery = "Update PlayerItem Set AsWillRunLog = 0 where LsmSerialNum = @1 and Num = @2";
                                }
                                // For a root "D:\AWR", serial 1234 and Num 2, this gives directory
                                // D:\AWR\1234 and file D:\AWR\1234\1234_PGM2.txt. The old root
                                // gives the matching old paths. The path variables are not reset
                                // per row. When the root text is empty, the new paths keep values
                                // from an earlier row or stay "".
                                if (FreeUpdate(out nbLignesModif, sQuery, ((PlayerItem)curRow.Tag).LSMSerialNumber, ((PlayerItem)curRow.Tag).Num) == (TorvoLinCode)General.Default.OK)
                                {
                                    // New paths are built only when a root is set. Old paths use
                                    // the root held in m_OldAsWillRunLogDirectory.
                                    if (errorMessage != "")
                                    {
                                        sNewDirectory = errorMessage + @"\" + ((PlayerItem)curRow.Tag).LSMSerialNumber;
                                        sNewFile = sNewDirectory + @"\" + ((PlayerItem)curRow.Tag).LSMSerialNumber + "_PGM" + ((PlayerItem)curRow.Tag).Num + ".txt";
                                    }
                                    if (this.m_OldAsWillRunLogDirectory != "")
                                    {
                                        sOldDirectory = this.m_OldAsWillRunLogDirectory + @"\" + ((PlayerItem)curRow.Tag).LSMSerialNumber;
                                        sOldFile = sOldDirectory + @"\" + ((PlayerItem)curRow.Tag).LSMSerialNumber + "_PGM" + ((PlayerItem)curRow.Tag).Num + ".txt";
                                    }

                                    // Enabled channel: make sure the directory and the empty log
                                    // file exist under the new root. This branch is reached only
                                    // with a non-empty root, because a checked row with an empty
                                    // root already returned false above.
                                    if ((bool)curRow.Cells[1].Value == true)
                                    {
                                        // Directory.CreateDirectory also creates any missing
                                        // parents, so a new root folder is made along with the
                                        // serial directory.
                                        if (!Ping.DirectoryExist(sNewDirectory,false,false))
                                        {
                                            System.IO.Directory.CreateDirectory(sNewDirectory);
                                        }
                                        // An existing log file is left as it is, so its contents
                                        // survive a re-save.
                                        if (!System.IO.File.Exists(sNewFile))
                                        {
                                            // File.Create returns an open stream. Disposing it at
                                            // once releases the handle so the file is not left
                                            // locked.
                                            System.IO.File.Create(sNewFile).Dispose();
                                        }
                                        // When the root folder changed, the channel's file under
                                        // the old root is removed. The old serial directory is
                                        // then deleted if it holds no files. Delete errors are
                                        // logged and do not stop the save.
                                        if (sNewDirectory != sOldDirectory && sOldDirectory != "" && Ping.DirectoryExist(sOldDirectory,false,false))
                                        {
                                            // The old file is removed only when the serial
                                            // directory changed and still exists under the old
                                            // root.
                                            if (System.IO.File.Exists(sOldFile))
                                            {
                                                try
                                                {
                                                    System.IO.File.Delete(sOldFile);
                                                }
                                                catch (System.Exception ex)
                                                {
                                                    CLog.Log.AddException(m_LogType,ex);
                                                }

                                            }
                                            // GetFiles lists only top-level files, so
                                            // subdirectories do not keep the old serial directory
                                            // alive.
                                            files = System.IO.Directory.GetFiles(sOldDirectory);
                                            if (files.Length == 0)
                                            {
                                                try
                                                {
                                                    // This runs only when GetFiles found no files.
                                                    // Recursive delete is still needed, because the
                                                    // directory may contain subdirectories.
                                                    System.IO.Directory.Delete(sOldDirectory,true);
                                                }
                                                catch (System.Exception ex)
                                                {
                                                    CLog.Log.AddException(m_LogType,ex);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        
                                        // Disabled channel: its file is removed under both the new
                                        // and the old root, and each serial directory is removed
                                        // once it holds no files.
                                        if (sNewDirectory != "" && Ping.DirectoryExist(sNewDirectory,false,false))
                                        {
                                            
                                            // For a disabled channel under the new root, its file
                                            // is deleted first. The directory goes only if no
                                            // other file remains, such as another channel's log.
                                            if (System.IO.File.Exists(sNewFile))
                                            {
                                                try
                                                {
                                                    System.IO.File.Delete(sNewFile);
                                                }
                                                catch (System.Exception ex)
                                                {
                                                    CLog.Log.AddException(m_LogType,ex);
                                                }

                                            }                                     
                                            // For example, if channels 1 and 2 share serial 1234
                                            // and only channel 1 is disabled, 1234_PGM2.txt
                                            // remains and the directory is kept.
                                            files = System.IO.Directory.GetFiles(sNewDirectory);
                                            
                                            if (files.Length == 0)
                                            {
                                                try
                                                {
                                                    System.IO.Directory.Delete(sNewDirectory,true);
                                                }
                                                catch (System.Exception ex)
                                                {
                                                    CLog.Log.AddException(m_LogType,ex);
                                                }
                                            }


                                        }                                    
                                        // This runs even when the old and new roots match. In that
                                        // case the file and directory may already be gone, and the
                                        // existence checks skip them.
                                        if (sOldDirectory != "" && Ping.DirectoryExist(sOldDirectory,false,false))
                                        {
                                            if (System.IO.File.Exists(sOldFile))
                                            {
                                                try
                                                {
                                                    System.IO.File.Delete(sOldFile);
                                                }
                                                catch (System.Exception ex)
                                                {
                                                    CLog.Log.AddException(m_LogType,ex);
                                                }

                                            }
                                            // Same empty-directory test as for the new root, now
                                            // under the old root.
                                            files = System.IO.Directory.GetFiles(sOldDirectory);
                                            if (files.Length == 0)
                                            {
                                                try
                                                {
                                                    System.IO.Directory.Delete(sOldDirectory,true);
                                                }
                                                catch (System.Exception ex)
                                                {
                                                    CLog.Log.AddException(m_LogType,ex);
                                                }
                                            }

                                        }
                                    }
                                }

                            }
                        }
                    }
                    // Parameters @1 to @3 are the max element count, the refresh interval and the
                    // trimmed root folder, written even when the root is empty.
                    sQuery = "Update AsWillRunLogParameters Set MaxNbElemInFile = @1, RefeshInterval = @2, RootFolder = @3";
                    // AsWillRunLogParameters is treated as a one-row table: the UPDATE has no
                    // WHERE and sets every row. The INSERT runs only when the UPDATE succeeded and
                    // touched zero rows, that is when the table is empty. A failed UPDATE inserts
                    // nothing.
                    if ((FreeUpdate(out nbLignesModif, sQuery, cbMaxElemInFile.Value, tbFileRefreshInterval.Value, errorMessage) == (TorvoLinCode)General.Default.OK) && (nbLignesModif == 0))
                    {
                        // First-time setup: the single parameters row is created with the same
                        // three values.
                        sQuery = "Insert into AsWillRunLogParameters ( MaxNbElemInFile,RefeshInterval,RootFolder) Values (@1,@2,@3)";
                        FreeInsert(out nbLignesModif, sQuery, cbMaxElemInFile.Value, tbFileRefreshInterval.Value, errorMessage);
                    }
                    
                    //Group Var ID ADD
                    CLog.Log.AddLog(m_LogType,"----------------------------------------");
                    CLog.Log.AddLog(m_LogType,"-------------DEBUG VARID----------------");
                    CLog.Log.AddLog(m_LogType,"----------------------------------------"); 
                    // The read-only state and machine name are logged before the group VarID work.
                    if(m_ReadOnly == true)
                        CLog.Log.AddLog(m_LogType, "Config = " + this.Text + " - ON MACHINE '" + System.Environment.MachineName + "' READONLY");
                    else
                        CLog.Log.AddLog(m_LogType, "Config = " + this.Text + " - ON MACHINE '" + System.Environment.MachineName + "' NOT READONLY");
                    CLog.Log.AddLog(m_LogType,"----------------------------------------"); 
                    CLog.Log.AddLog(m_LogType,"R.I. Save process - Group VarID STARTING");
                    flagForGroupVarIDDeletion = false; beforeInsert = 0; outBeforeInsert = "";
                    // New group names are inserted first. The ID returned by each insert is
                    // written back onto the item, so the Storage update below can map a name to
                    // its new ID. A failed insert is only logged and leaves that item's ID
                    // unchanged.
                    if (this.m_NewGroupVarIDList != null && this.m_NewGroupVarIDList.Count > 0)
                    {
                        //Processing for new List
                        for (int i = 0; i < this.m_NewGroupVarIDList.Count; i++)
                        {
                            // Inserts each pending new group by name. Any ID already on the item
                            // is replaced only when the insert succeeds.
                            outBeforeInsert = "Insert into GroupVarID(Name) values(@1)";
                            // The out value of FreeInsert is taken as the new group's ID.
                            if (FreeInsert(out beforeInsert,outBeforeInsert, this.m_NewGroupVarIDList[i].Name) == (TorvoLinCode)General.Default.OK)
                            {
                                flagForGroupVarIDDeletion = true;
                                // Writing the ID back onto the list item is what lets the storage
                                // pass below map an ID-0 group to its database row.
                                this.m_NewGroupVarIDList[i].ID = beforeInsert;
                                CLog.Log.AddLog(m_LogType,"FreeInsert OK - command ='" + outBeforeInsert + "' - Return ID=" + this.m_NewGroupVarIDList[i].ID + ", Name=" + this.m_NewGroupVarIDList[i].Name);
                            }
                            else
                            {
                                CLog.Log.AddLog(m_LogType,"FreeInsert !!NOT OK!! - command ='" + outBeforeInsert + "' - Name=" + this.m_NewGroupVarIDList[i].Name);
                            }
                        }
                        
                    }
                    else
                    {
                        // With no new groups, the flag is set so that the storage pass still runs.
                        flagForGroupVarIDDeletion = true;
                    }
                    //Update
                    if (this.m_OldGroupVarIDList != null && this.m_OldGroupVarIDList.Count > 0)
                    {
                        //Processing for old List
                        for (int i = 0; i < this.m_OldGroupVarIDList.Count; i++)
                        {
                          
                            // Renames existing groups by ID. Parameters are passed as ID then Name
                            // to match @1 and @2.
                            outBeforeInsert = "Update GroupVarID set Name = @2 where ID =@1";
                            if (FreeUpdate(out beforeInsert,outBeforeInsert, this.m_OldGroupVarIDList[i].ID,this.m_OldGroupVarIDList[i].Name) == (TorvoLinCode)General.Default.OK)
                            {
                                flagForGroupVarIDDeletion = true;
                                CLog.Log.AddLog(m_LogType,"FreeUpdate OK - command ='" + outBeforeInsert + "' - ID=" + this.m_OldGroupVarIDList[i].ID.ToString() + ", Name=" + this.m_OldGroupVarIDList[i].Name);
                            }
                            else
                            {
                                CLog.Log.AddLog(m_LogType,"FreeUpdate !!NOT OK!! - command ='" + outBeforeInsert + "' - ID=" + this.m_OldGroupVarIDList[i].ID.ToString() + ", Name=" + this.m_OldGroupVarIDList[i].Name);
                            }
                        }
                    }
                    else
                    {
                        // The flag ends false only when both lists are non-empty and every insert
                        // and every update failed. That case alone skips the storage pass.
                        flagForGroupVarIDDeletion = true;
                    }


                    //Update Storage

                    if (flagForGroupVarIDDeletion)
                    {
                        // Every storage item in every network is updated, whether or not its group
                        // changed.
                        outBeforeInsert = "Update Storage set GroupVarID = @1 where ID = @2";
                        varID = 0;
                        // m_lStorageNetwork must be non-null here, because it is enumerated
                        // without a check.
                        foreach (StorageNetwork sn in this.m_lStorageNetwork)
                        {
                            foreach (StorageItem s in sn.StorageItems)
                            {
                                // A storage item whose group name is "" gets GroupVarID 0.
                                if (s.GroupVarID.Name != "")
                                {
                                    // ID 0 means the group has not yet been written to the
                                    // database. Its ID is taken from the new list by matching
                                    // name, which needs the inserts above to have run first.
                                    if (s.GroupVarID.ID == 0)
                                    {
                                        //Not in the database, liste, get the good ID
                                        for (int i = 0; i < this.m_NewGroupVarIDList.Count; i++)
                                        {
                                            // The match is an exact, case-sensitive name
                                            // comparison, and the first matching new group wins.
                                            if (this.m_NewGroupVarIDList[i].Name == s.GroupVarID.Name)
                                            {
                                                varID = this.m_NewGroupVarIDList[i].ID;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //Already int the database
                                        varID = s.GroupVarID.ID;
                                    }
                                }
                                else
                                {
                                    // An empty group name clears the storage's group by writing 0.
                                    varID = 0;
                                }
                                // The result of each storage update is only logged. A failure does
                                // not stop the save.
                                if (FreeUpdate(out iRowAffected, outBeforeInsert, varID, s.ID) == (TorvoLinCode)General.Default.OK)
                                {
                                    CLog.Log.AddLog(m_LogType,"FreeUpdate OK - command ='" + outBeforeInsert + "' - GroupVarID=" + varID.ToString() + " , ID=" + s.ID);
                                }
                                else
                                {
                                    CLog.Log.AddLog(m_LogType,"FreeUpdate !!NOT OK!! - command='" + outBeforeInsert + "' - GroupVarID=" + varID.ToString() + " , ID=" + s.ID);
                                }
                            }
                        }
                    }
                    
                    //Delete
                    if (this.m_GroupVarIDListToDelete != null && m_GroupVarIDListToDelete.Count >0)
                    {
                        // Deletes run after the storage pass, each by the group ID held on the
                        // list item, and failures are only logged.
                        for (int i = 0; i < m_GroupVarIDListToDelete.Count; i++)
                        {
                            outBeforeInsert = "Delete from GroupVarID where ID =@1";
                            if (FreeDelete(out beforeInsert, outBeforeInsert, m_GroupVarIDListToDelete[i].ID) == (TorvoLinCode)General.Default.OK)
                            {
                                flagForGroupVarIDDeletion = true;
                                CLog.Log.AddLog(m_LogType,"FreeDelete OK - command ='" + outBeforeInsert + "' - ID=" + m_GroupVarIDListToDelete[i].ID.ToString());
                            }
                            else
                            {
                                CLog.Log.AddLog(m_LogType,"FreeDelete !!NOT OK!! - command ='" + outBeforeInsert + "' - ID=" + m_GroupVarIDListToDelete[i].ID.ToString());
                            }
                        }
                    }
                    else
                    {
                        flagForGroupVarIDDeletion = true;
                    }

                    // The pending lists are cleared after this save. A second Save on the same
                    // form therefore does not insert, update or delete the same groups again.
                    if (this.m_NewGroupVarIDList != null)
                    {
                        // Clearing the three lists prevents a second save from repeating the same
                        // inserts, renames and deletes.
                        this.m_NewGroupVarIDList.Clear();
                    }
                    if (this.m_GroupVarIDListToDelete != null)
                    {
                        this.m_GroupVarIDListToDelete.Clear();
                    }
                    if (this.m_OldGroupVarIDList != null)
                    {
                        this.m_OldGroupVarIDList.Clear();
                    }

                    // The association mode is stored as "1" for VarID priority and "0" for any
                    // other choice.
                    if (this.rbPriorityVarID.Checked == true)
                    {
                        // Stored as "1" when VarID priority is selected, otherwise "0".
                        SetParameter("AssociationClipElem", ((byte)1).ToString());
                    }
                    else
                    {
                        SetParameter("AssociationClipElem", ((byte)0).ToString());
                    }
                    CLog.Log.AddLog(m_LogType,"R.I. Save process - Group VarID ENDING");
                    CLog.Log.AddLog(m_LogType,"--------------------------------------");
                    CLog.Log.AddLog(m_LogType,"-------------DEBUG VARID--------------");
                    CLog.Log.AddLog(m_LogType,"--------------------------------------"); 
                    // The six custom field names are stored untrimmed, exactly as typed.
                    SetParameter("CustomField1", tbCustomField1.Text);
                    SetParameter("CustomField2", tbCustomField2.Text);
                    SetParameter("CustomField3", tbCustomField3.Text);
                    SetParameter("CustomField4", tbCustomField4.Text);
                    SetParameter("CustomField5", tbCustomField5.Text);
                    SetParameter("CustomField6", tbCustomField6.Text);

                    // The A/B roll recue flag is stored as "True" or "False".
                    SetParameter("ABRollRecueMode", cbAbRollRecueMode.Checked.ToString());
                    if (m_EditMode == EditMode.General || m_EditMode == EditMode.GeneralWithIPDRunning || m_EditMode == EditMode.GeneralWithRoutageRunning || m_EditMode == EditMode.GeneralWithSynchroRunning)
                    {
                        // Update Erasure redundancy
                        foreach (DataGridViewRow r in gridRedundancy.Rows)
                        {
                            // Rows without a Storage Tag are skipped, so only storage rows update
                            // redundancy.
                            if (r.Tag != null)
                            {
                                if (r.Tag is Storage)
                                {
                                    // Each storage's slave server serial number is written with
                                    // the two record flags for that storage's ID.
                                    selectedStorage = (Storage)r.Tag;
                                    if (selectedStorage != null)
                                    {
                                        // Cells 2 and 3 must hold bools. The slave server serial
                                        // number and storage ID are taken from the Storage object,
                                        // and their .Value throws if they hold no value.
                                        cg = (bool)r.Cells[2].Value;
                                        // A null or non-bool cell makes the cast throw into the
                                        // outer catch, which rolls back and fails the save.
                                        ch5 = (bool)r.Cells[3].Value;
                                        // Parameters @1 to @4 are the slave server serial number,
                                        // the two record flags and the storage ID.
                                        sQuery = "UPDATE Storage SET E2aSlaveServerSN=@1,E2aSlaveRec1=@2,E2aSlaveRec2=@3 WHERE ID=@4";
                                        // The result of this update is not checked.
                                        FreeUpdate(out nbLignesModif, sQuery, selectedStorage.E2aSlaveServerSN.Value, cg, ch5, selectedStorage.ID.Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Rollback runs only while the connection is open. After a failure before any
                // database work there is nothing to undo. The exception is logged and result is
                // set to false before the method returns it.
                if (SqlConnectionOpened())
                {
                    // The rollback runs only when the connection is open, so an exception before
                    // any database work does not try to roll back.
                    FreeRollBackTransaction();
                }

                // The exception is logged under the form's log type before false is returned.
                CLog.Log.AddException(m_LogType, ex);
                result = false;
            }
            // True means every step for the current mode completed. The routing count check can
            // still make it false, since that check does not return.
            return result;
        }

    }
}
