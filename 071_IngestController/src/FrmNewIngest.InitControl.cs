/*
 * Prepares the ingest scheduling form for one of three cases: opened from the channel explorer,
 * creating a new ingest, or editing or rescheduling an existing block held in m_block. InitControl
 * first does the setup shared by all cases: colours, language, tree, category and day lists, owner
 * list, and publish and bin selections. It then fills time codes, dates, category, keywords and
 * metadata either from the block or from the current SDTI time, removes the schedule tabs that do
 * not apply, and finally calls EnableIdField. EnableIdField decides from the checked sources, the
 * selected tab and the block's item and group type whether the ID boxes can be edited, saving and
 * restoring their text through oldLsmID, oldUmID, oldVarId and oldSet. Each method catches its own
 * exceptions and only logs them through CLog with m_LogType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;
using CIpRemoteDb;
using IpdDataObject;

using XFileManager;
using SourceControler;
using StatusPollingII;
using LoggingManager;
using IngestObject;
using BinManager;
using PlayerControler;
using IPClipManager;
using LorviDor;
using ChannelManager;
using ScreenManager;
using ComponentManager;
using CLog = Log.CLog;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestController
{
    public partial class FrmNewIngest : IpdForm, IpdInterfaces.IKeywordListener
    {
        #region Private Member
        /// <summary>
        /// Any exception thrown part way through skips every later step, leaving the form only
        /// partly set up, and is only logged.
        /// </summary>
        private void InitControl()
        {
            try
            {
                // Will hold the keyword texts read from the block's KWID1 to KWID5; it is cleared
                // again further down, so anything the helpers called in between add to it is
                // dropped.
                AssignKWList = new ArrayList();

                // The form stays out of the taskbar and above other windows.
                ShowInTaskbar = false;
                TopMost = true;

                // Gérer correctement le resize à l'initialisation
                ReorganizeKWTextBoxes();
                ChangeColors();
                ChangeLanguage();
                LoadImageList();
                AddLevelBitmap();
                InitTree();

                AssignKWList.Clear();
                InitCategoryList();
                InitCheckedListBoxDay();

                // The owner list is filled in both cases, but the combo is disabled outside edit
                // mode, so the owner can only be changed when editing.
                if (m_modeEdit == true)
                {
                    FillOwnerList();
                }
                else
                {
                    FillOwnerList();
                    cbOwner.Enabled = false;
                }

                // For an existing block, the groups the media is published to are looked up by the
                // asset item ID and preselected.
                publishToList1.Enabled = true;
                gbPublish.Enabled = true;
                publishToList1.RefreshList(true);
                if (m_block != null)
                    publishToList1.SelectedItems = UserManager.CUserManager.UserManager.GetPublishedGroupIDs(UserManager.Elements.MEDIA,
                                            this.m_block.IngestBlock.AssetItem.Value.ID.Value);
                sendToList1.RefreshList(true);
                // The folder bins that hold the asset are looked up by AssetID and preselected,
                // each ID becoming a BIN tree item; for example, bins [4, 9] give two items, BIN 4
                // and BIN 9.
                if (m_block != null)
                {
                    List<int> binIds = BinManager.BinManager.Instance.GetBins(this.m_block.IngestBlock.AssetItem.Value.AssetID.Value,
                        RenlaNix.CIPRemoteConstants.BinElemType.Folder);
                    if (binIds.Count != 0)
                    {
                        SendToList.TreeItem[] tis = new SendToList.TreeItem[binIds.Count];
                        for (int i = 0; i < binIds.Count; i++)
                        {
                            tis[i] = new SendToList.TreeItem(SendToList.TreeItemType.BIN, binIds[i]);
                        }
                        if (tis.Length > 0) this.sendToList1.SelectedItems = tis;
                        sendToList1.Refresh();
                    }
                }

                // These locals are declared up front and assigned only in the branches that use
                // them.
                TimeCode currentTC;
                IngestGroup group;
                TimeCode durationTC;
                List<DayOfWeek> days;
                IngestGroup group2;
                TimeCodeGlobalInfo globalTC;
                List<DayOfWeek> days2;

                Category cat;
                Keyword kw1;
                Keyword kw2;
                Keyword kw3;
                Keyword kw4;
                Keyword kw5;

                // Tabbing out of the clip name moves to the one-shot in time code.
                this.txtClipName.NextControlToFocus = this.tcInOneShot;

                // The current SDTI time is the default start and the source of every default date
                // below.
                currentTC = StatusPollingII.StatusPollingClient.GetSDTIDate();

                // Opened from the channel explorer: removing index 1 twice drops the second and
                // third pages, keeping only the first. The start is set to now and locked, and the
                // end, duration and date controls are hidden or disabled.
                if (m_fromChannelExplorer == true)
                {
                    cbOwner.SelectedItem = UserManager.CUserManager.UserManager.UserLogin;
                    tabScheduleConf.TabPages.RemoveAt(1);
                    tabScheduleConf.TabPages.RemoveAt(1);
                    tcInOneShot.SetValue(currentTC);
                    lblStart.Enabled = false;
                    tcInOneShot.Enabled = false;
                    lblEnd.Enabled = false;
                    tcOutOneShot.Visible = false;
                    label2.Enabled = false;
                    tcDurationOneShot.Visible = false;
                    lblDate.Enabled = false;
                    CalendarOneShot.SetDate(currentTC.ToDateTime());
                    CalendarOneShot.Enabled = false;
                    CalendarOneShot.Refresh();
                    lblDate.Visible = false;
                    label2.Visible = false;
                    lblEnd.Visible = false;
                }
                else if (m_modeEdit == false)
                {
                    //Init par Ajouter
                    cbOwner.SelectedItem = UserManager.CUserManager.UserManager.UserLogin;
                    // nullCate is the placeholder entry that stands for "no category".
                    cbCategory.SelectedItem = nullCate;

                    // The video format is stored as a byte, taken from the current time code.
                    m_videoFormat = (byte)currentTC.VideoFormat;
                    tcDurationRepeat.SetValue(TimeCode.Empty);
                    tcInOneShot.SetValue(currentTC);
                    tcOutOneShot.SetValue(TimeCode.Empty);
                    tcDurationOneShot.SetValue(TimeCode.Empty);
                    tcOutRepeat.SetValue(TimeCode.Empty);
                    tcInRepeat.SetValue(currentTC);
                    tcIntervalRepeatEvery.SetValue(TimeCode.Empty);
                    tcDurationRepeatEvery.SetValue(TimeCode.Empty);
                    CalendarOneShot.SetDate(currentTC.ToDateTime());
                    CalendarOneShot.TodayDate = currentTC.ToDateTime();
                    DateFromRepeat.Value = currentTC.ToDateTime();
                    DateFromRepeatEvery.Value = currentTC.ToDateTime();
                    // Time fields are typed as HHmm, so 14:05 becomes "1405".
                    txtTimeFrom.Text = currentTC.Hour.ToString("00") + currentTC.Minute.ToString("00");
                    // The "to" dates default to one day after now, so a new repeat covers a single
                    // day unless the user changes it.
                    DateToRepeat.Value = (currentTC.ToDateTime()).AddDays(1);
                    DateToRepeatEvery.Value = (currentTC.ToDateTime()).AddDays(1);
                    txtTimeTo.Text = currentTC.Hour.ToString("00") + currentTC.Minute.ToString("00");

                    //Récupérer le profil par défaut !
                    this.metadataValuesPanel1.Controller.LoadCurrentProfile(UserManager.CUserManager.UserManager.UserID, RenlaNix.CIPRemoteConstants.ProfileType.ASSET);
                    this.metadataValuesPanel1.Controller.LoadCurrentValues();
                }
                else
                {
                    //Init par ReScheduler ou Modifier
                    if (m_block != null)
                    {
                        // The branch depends on group type and m_changeAllGroup. REPEAT with
                        // change-all keeps only the repeat page, REPEAT_EVERY with change-all
                        // keeps only the repeat-every page, and every other case, including a
                        // single block of a group, keeps only the one-shot page.
                        if (this.m_block.IngestBlock.AssetItem.Value.GroupType.Value == (byte)RenlaNix.CIPRemoteConstants.GroupType.REPEAT &&
                            m_changeAllGroup)
                        {
                            //Uniquement pour le repeat
                            group = Controller.GetGroup(this.m_block.IngestBlock.AssetItem.Value.GroupGuid.Value);
                            DateFromRepeat.Value = group.DateFrom.Value;
                            DateToRepeat.Value = group.DateTo.Value;

                            // The one-shot controls are also filled from the asset item's in and
                            // out times; the duration is set only when the out time is not null.
                            SetTimeCodeIn(this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value);
                            SetTimeCodeOut(this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value);
                            if (!this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value.IsNull)
                            {
                                tcDurationOneShot.SetValue(TimeCode.GetDuration(this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value,
                                                    this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value));
                            }

                            tcInRepeat.SetValue(group.TCIn.Value); // on prend directement le TC dans la base par ce qu'il peut y avoir une différence avec lheure du AssetItem
                            // The out time is the group's in time plus its stored duration, while
                            // the duration box below takes the asset item's out minus in.
                            tcOutRepeat.SetValue(group.TCIn.Value + group.Duration.Value); // c'est la même remarque que précèdent
                            tcDurationRepeat.SetValue(TimeCode.GetDuration(this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value, this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value));
                            // The group's days are ticked in the repeat day list.
                            days = Controller.GetDayInGroup(group);
                            CheckedListBoxDaysRepeat(days);


                            // READY and WAITING_FOR_DELIVERY blocks both get locked VarID and UMID
                            // boxes.
                            if (m_block.Status == IngestObject.CBlock.BlockStatus.READY)
                            {
                                txtVarId.Enabled = false;
                                txtUmId.Enabled = false;

                            }
                            else if (m_block.Status == IngestObject.CBlock.BlockStatus.WAITING_FOR_DELIVERY)
                            {
                                txtVarId.Enabled = false;
                                txtUmId.Enabled = false;
                            }
                            #region View Mode 3     
                            // RemoveAt(0) then RemoveAt(1) drops the first page and then the page
                            // that was originally third, keeping the second.
                            tabScheduleConf.TabPages.RemoveAt(0);
                            tabScheduleConf.TabPages.RemoveAt(1);
                            #endregion
                        }
                        else if (this.m_block.IngestBlock.AssetItem.Value.GroupType.Value == (byte)RenlaNix.CIPRemoteConstants.GroupType.REPEAT_EVERY &&
                            m_changeAllGroup)
                        {
                            //Uniquement pour le repeat-every
                            group2 = Controller.GetGroup(this.m_block.IngestBlock.AssetItem.Value.GroupGuid.Value);

                            // The repeat-every range is shown read-only, and the time boxes get
                            // HHmm taken from the group's DateFrom and DateTo.
                            DateFromRepeatEvery.Value = group2.DateFrom.Value;
                            label8.Enabled = false;
                            DateFromRepeatEvery.Enabled = false;
                            txtTimeFrom.Text = group2.DateFrom.Value.Hour.ToString("00") + group2.DateFrom.Value.Minute.ToString("00");
                            txtTimeFrom.Enabled = false;


                            DateToRepeatEvery.Value = group2.DateTo.Value;
                            DateToRepeatEvery.Enabled = false;
                            label7.Enabled = false;
                            txtTimeTo.Text = group2.DateTo.Value.Hour.ToString("00") + group2.DateTo.Value.Minute.ToString("00");
                            txtTimeTo.Enabled = false;

                            // The stored duration and frequency are raw counts loaded into time
                            // codes through SetIRQ; the interval goes into the primary time code
                            // of a TimeCodeGlobalInfo.
                            durationTC = new TimeCode();
                            durationTC.SetIRQ((uint)group2.Duration.Value);
                            tcDurationRepeatEvery.SetValue(durationTC);
                            tcDurationRepeatEvery.Enabled = false;

                            globalTC = new TimeCodeGlobalInfo();
                            globalTC.PrimaryTc.Value.SetIRQ((uint)group2.Frequence.Value);
                            tcIntervalRepeatEvery.SetValue(globalTC);
                            tcIntervalRepeatEvery.Enabled = false;

                            days2 = Controller.GetDayInGroup(group2);
                            CheckedListBoxDaysRepeatEvery(days2);

                            label10.Enabled = false;
                            label9.Enabled = false;
                            #region View Mode 3 
                            // RemoveAt(0) twice drops the first two pages, keeping the third.
                            tabScheduleConf.TabPages.RemoveAt(0);
                            tabScheduleConf.TabPages.RemoveAt(0);
                            #endregion
                        }
                        else
                        {
                            // Compares in Units against a fresh SDTI reading rather than
                            // currentTC; for example, an out time of 1000 against a current time
                            // of 1200 sets m_stopNow.
                            if (this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value.Units <=
                               (StatusPollingII.StatusPollingClient.GetSDTIDate()).Units)
                                m_stopNow = true;
                            
                            // The calendar shows the block's start date while TodayDate marks the
                            // current date.
                            CalendarOneShot.SetDate(this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value.ToDateTime());
                            CalendarOneShot.TodayDate = currentTC.ToDateTime();

                            SetTimeCodeIn(this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value);
                            SetTimeCodeOut(this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value);

                            if (!this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value.IsNull)
                            {
                                tcDurationOneShot.SetValue(TimeCode.GetDuration(this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value,
                                                    this.m_block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value));
                            }

                            // READY locks the start, date and ID boxes but leaves the end and
                            // duration editable; WAITING_FOR_DELIVERY locks the start, end,
                            // duration and date.
                            if (m_block.Status == IngestObject.CBlock.BlockStatus.READY)
                            {
                                lblStart.Enabled = false;
                                tcInOneShot.Enabled = false;
                                lblDate.Enabled = false;
                                CalendarOneShot.Enabled = false;
                                txtVarId.Enabled = false;
                                txtUmId.Enabled = false;
                            }
                            else if (m_block.Status == IngestObject.CBlock.BlockStatus.WAITING_FOR_DELIVERY)
                            {
                                lblStart.Enabled = false;
                                tcInOneShot.Enabled = false;
                                lblEnd.Enabled = false;
                                tcOutOneShot.Enabled = false;
                                label2.Enabled = false;
                                tcDurationOneShot.Enabled = false;
                                lblDate.Enabled = false;
                                CalendarOneShot.Enabled = false;
                            }
                            #region View Mode 3
                            // Removing index 1 twice keeps only the first page.
                            tabScheduleConf.TabPages.RemoveAt(1);
                            tabScheduleConf.TabPages.RemoveAt(1);
                            #endregion
                        }

                        // A null or -1 category selects the placeholder; otherwise a Category is
                        // loaded from the database by ID and selected.
                        if (!(this.m_block.IngestBlock.Asset.Value.Category.IsNull) &&
                            this.m_block.IngestBlock.Asset.Value.Category.Value != -1)
                        {
                            cat = new Category();
                            cat.ID.Value = this.m_block.IngestBlock.Asset.Value.Category.Value;
                            cat.LoadFromDB(false);
                            this.cbCategory.SelectedItem = cat;
                        }
                        else
                        {
                            cbCategory.SelectedItem = nullCate;
                        }
                        txtClipName.Text = this.m_block.IngestBlock.Asset.Value.Name;
                        SetClipType(this.m_block.IngestBlock.Asset.Value.FillAndKeyType);
                        SetInterestLevel(this.m_block.IngestBlock.Asset.Value.InterestLevel);
                        // ProtectedStatus
                        SetProtectStatus((RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus)(byte)this.m_block.IngestBlock.AssetItem.Value.ProtectedStatus.Value);
                        this.cbOwner.SelectedItem = this.m_block.IngestBlock.AssetItem.Value.Owner.Value;
                        this.txtTapeId.Text = this.m_block.IngestBlock.Asset.Value.TapeID.Value;
                        txtVarId.Text = this.m_block.IngestBlock.AssetItem.Value.VarID.Value;
                        txtUmId.Text = this.m_block.IngestBlock.AssetItem.Value.ClipLouthID.Value;
                        this.txtLsmID.Text = this.m_block.IngestBlock.AssetItem.Value.DisplayLsmKey.Value;

                        //Mode Propriétés
                        metadataValuesPanel1.Controller.LoadProfile(this.m_block.IngestBlock.Asset.Value.ProfileID.Value, RenlaNix.CIPRemoteConstants.ProfileType.ASSET);
                        metadataValuesPanel1.Controller.LoadValues(this.m_block.IngestBlock.AssetItem.Value.AssetID.Value);


                        //Update protect button
                        {
                            // Only bit 0 of ProtectedStatus drives the button, so 3 checks it and
                            // 2 leaves it unchecked.
                            if ((((byte)this.m_block.IngestBlock.AssetItem.Value.ProtectedStatus.Value) & 1) == 1)
                            {
                                btnProtect.Checked = true;
                            }
                            else
                            {
                                btnProtect.Checked = false;
                            }
                        }

                        // Keywords are loaded first, so the KWID fields read below are filled in.
                        this.m_block.IngestBlock.Asset.Value.LoadKeyword();

                        // Keywords
                        if (this.m_block.IngestBlock.Asset.Value.KWID1.IsNull == false)
                        {
                            if (this.m_block.IngestBlock.Asset.Value.KWID1.Value != -1)
                            {
                                kw1 = new Keyword();
                                kw1.ID.Value = this.m_block.IngestBlock.Asset.Value.KWID1.Value;
                                kw1.LoadFromDB(false);
                                this.txtKeyword1.Text = kw1.Value.Value;
                                this.AssignKWList.Add(kw1.Value.Value);
                            }
                        }
                        if (this.m_block.IngestBlock.Asset.Value.KWID2.IsNull == false)
                        {
                            if (this.m_block.IngestBlock.Asset.Value.KWID2.Value != -1)
                            {
                                kw2 = new Keyword();
                                kw2.ID.Value = this.m_block.IngestBlock.Asset.Value.KWID2.Value;
                                kw2.LoadFromDB(false);
                                this.txtKeyword2.Text = kw2.Value.Value;
                                this.AssignKWList.Add(kw2.Value.Value);
                            }
                        }
                        if (this.m_block.IngestBlock.Asset.Value.KWID3.IsNull == false)
                        {
                            if (this.m_block.IngestBlock.Asset.Value.KWID3.Value != -1)
                            {
                                kw3 = new Keyword();
                                kw3.ID.Value = this.m_block.IngestBlock.Asset.Value.KWID3.Value;
                                kw3.LoadFromDB(false);
                                this.txtKeyword3.Text = kw3.Value.Value;
                                this.AssignKWList.Add(kw3.Value.Value);
                            }
                        }
                        if (this.m_block.IngestBlock.Asset.Value.KWID4.IsNull == false)
                        {
                            if (this.m_block.IngestBlock.Asset.Value.KWID4.Value != -1)
                            {
                                kw4 = new Keyword();
                                kw4.ID.Value = this.m_block.IngestBlock.Asset.Value.KWID4.Value;
                                kw4.LoadFromDB(false);
                                this.txtKeyword4.Text = kw4.Value.Value;
                                this.AssignKWList.Add(kw4.Value.Value);
                            }
                        }
                        if (this.m_block.IngestBlock.Asset.Value.KWID5.IsNull == false)
                        {
                            if (this.m_block.IngestBlock.Asset.Value.KWID5.Value != -1)
                            {
                                kw5 = new Keyword();
                                kw5.ID.Value = this.m_block.IngestBlock.Asset.Value.KWID5.Value;
                                kw5.LoadFromDB(false);
                                this.txtKeyword5.Text = kw5.Value.Value;
                                this.AssignKWList.Add(kw5.Value.Value);
                            }
                        }
                        // The collected keyword list is pushed to the keyword grid.
                        this.sendKWListToKWGrid();
                    }
                }
                #region Bouton Temporaire View Mode 1

                // "Only this block" is hidden and unchecked for REPEAT or REPEAT_EVERY blocks, for
                // any non-edit opening, including from the channel explorer, and for edits coming
                // from copy or move; it stays as designed only when editing any other block.
                if (m_block != null && !this.m_block.IngestBlock.AssetItem.Value.GroupType.IsNull &&
                        (this.m_block.IngestBlock.AssetItem.Value.GroupType.Value == (byte)RenlaNix.CIPRemoteConstants.GroupType.REPEAT ||
                        this.m_block.IngestBlock.AssetItem.Value.GroupType.Value == (byte)RenlaNix.CIPRemoteConstants.GroupType.REPEAT_EVERY))
                {

                    chkOnlyThisBlock.Visible = false;
                    chkOnlyThisBlock.Checked = false;
                }
                else if (!m_modeEdit)
                {
                    chkOnlyThisBlock.Visible = false;
                    chkOnlyThisBlock.Checked = false;
                }
                else if (m_modeEdit && m_fromCopyMove)
                {
                    chkOnlyThisBlock.Visible = false;
                    chkOnlyThisBlock.Checked = false;
                }



                #endregion
                // Runs after chkOnlyThisBlock is settled because it reads its Checked state; false
                // keeps the current ID values, and its enabled settings replace the ones set in
                // the branches above.
                EnableIdField(false);


                // While recording, the form is forced into view mode 1 and the start time and date
                // controls are locked.
                if (m_IsRecording)
                {
                    this.SetViewMode(1);
                    btnViewMode2.Enabled = false;
                    btnViewMode3.Enabled = false;
                    this.tcInOneShot.Enabled = false;
                    this.tcInRepeat.Enabled = false;
                    this.CalendarOneShot.Enabled = false;

                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// When enableID ends up true, the three ID boxes and their labels are disabled; when it is
        /// false they are enabled. With _ResetValue true, the current IDs are saved to the old
        /// fields, oldSet is raised, and the boxes are blanked, with the LSM box set to a fixed
        /// placeholder. oldSet is never lowered here, so each later call that ends with enableID
        /// false puts the saved values back.
        /// </summary>
        private void EnableIdField(bool _ResetValue)
        {
            List<int> sources = new List<int>();
            bool enableID = false,
                clearId = false;
            try
            {
                // Editing with "only this block" checked skips every check below, so the IDs stay
                // editable.
                if (m_modeEdit && this.chkOnlyThisBlock.Checked)
                {
                    enableID = false; // Si c'est le cas on ne verifi pas la selection de sources
                }
                else
                {
                    // Scans the top-level channel nodes and their direct children, collecting the
                    // distinct SourceIDs of checked nodes. Two distinct sources set enableID and
                    // stop the scan, although the current node's children are still walked. For
                    // example, source 3 checked twice counts once, and a further checked source 5
                    // makes two. A Tag that is not a SourceCtrlSourceItem throws and is logged.
                    foreach (IpdTreeNode node in ipdTreeChannel.Nodes)
                    {
                        if (enableID) break;
                        if (node.CheckState == CheckState.Checked)
                        {
                            SourceCtrlSourceItem sourceItm = ((SourceCtrlSourceItem)node.Tag);
                            if (!sources.Contains(sourceItm.SourceID))
                            {
                                sources.Add(sourceItm.SourceID);
                                if (sources.Count > 1)
                                {
                                    enableID = true;
                                }
                            }

                        }
                        if (enableID) break;
                        foreach (IpdTreeNode subNode in node.Nodes)
                        {
                            if (subNode.CheckState == CheckState.Checked)
                            {
                                SourceCtrlSourceItem sourceItm = ((SourceCtrlSourceItem)subNode.Tag);
                                if (!sources.Contains(sourceItm.SourceID))
                                {
                                    sources.Add(sourceItm.SourceID);
                                    if (sources.Count > 1)
                                    {
                                        enableID = true;
                                    }
                                }
                            }
                        }
                    }
                    // These tests can set enableID whatever the sources gave. Indices count the
                    // pages still present, so once InitControl has left a single page the index is
                    // 0 and this test is false.
                    if (this.tabScheduleConf.SelectedIndex == 1 || this.tabScheduleConf.SelectedIndex == 2)
                    {
                        enableID = true; // pour permettre la rotation ou répétition il faut mettre les ids à null.
                    }
                    else if (m_block != null && m_block.IngestBlock.AssetItem.Value.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.UNKNOWN)
                    {
                        enableID = true;
                    }
                    else if (m_block != null && m_block.IngestBlock.AssetItem.Value.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.VIDEO
                            && m_block.IngestBlock.AssetItem.Value.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.NORMAL)
                    {
                        enableID = true;
                    }
                    else if (m_block != null && !m_block.IngestBlock.AssetItem.Value.GroupType.IsNull &&
                        (m_block.IngestBlock.AssetItem.Value.GroupType.Value == (byte)RenlaNix.CIPRemoteConstants.GroupType.REPEAT ||
                        this.m_block.IngestBlock.AssetItem.Value.GroupType.Value == (byte)RenlaNix.CIPRemoteConstants.GroupType.REPEAT_EVERY))
                    {
                        enableID = true;
                    }
                    else if (m_modeEdit)
                    {
                        enableID = true;
                    }
                }
                if (enableID)
                {
                    if (_ResetValue)
                    {
                        oldLsmID = txtLsmID.Text;
                        oldUmID = txtUmId.Text;
                        oldVarId = txtVarId.Text;
                        oldSet = true;
                        txtLsmID.Text = "    /  ";
                        txtUmId.Text = "";
                        txtVarId.Text = "";
                    }
                    txtVarId.Enabled = false;
                    txtUmId.Enabled = false;
                    txtLsmID.Enabled = false;
                    lblLsmID.Enabled = false;
                    lblUmid.Enabled = false;
                    lblVarId.Enabled = false;
                }
                else
                {
                    // The values saved by an earlier call with _ResetValue are put back before the
                    // boxes are enabled again.
                    if (oldSet)
                    {
                        txtVarId.Text = oldVarId;
                        txtUmId.Text = oldUmID;
                        txtLsmID.Text = oldLsmID;
                    }
                    txtVarId.Enabled = true;
                    txtUmId.Enabled = true;
                    txtLsmID.Enabled = true;
                    lblLsmID.Enabled = true;
                    lblUmid.Enabled = true;
                    lblVarId.Enabled = true;
                }


                // The clip name is locked only when editing with "only this block" unchecked.
                if (!m_modeEdit)
                    clearId = false;
                else // modif
                {
                    if (this.chkOnlyThisBlock.Checked)
                        clearId = false;
                    else
                        clearId = true;
                }



                if (clearId)
                {
                    txtClipName.Enabled = false;
                    lblClipName.Enabled = false;
                }
                else
                {

                    lblClipName.Enabled = true;
                    txtClipName.Enabled = true;
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Clears the owner combo and refills it with the logins of users of NORMAL type and ENABLE
        /// status, skipping null logins. If Select does not return OK, the combo stays empty. The
        /// finally block closes the reader and destroys the database object even after an
        /// exception, and logs any error during that cleanup.
        /// </summary>
        private void FillOwnerList()
        {
            CIpRemoteDb.CIpRemoteDb dBaseMaster = null;
            SqlDataReader dataReader = null;
            Exception exc;
            try
            {
                cbOwner.Items.Clear();
                dBaseMaster = new CIpRemoteDb.CIpRemoteDb("FillOwnerList", m_LogType);

                // The placeholders @1 and @2 take the two byte values in the order they are
                // passed.
                if (dBaseMaster.Select(ref dataReader, @"SELECT Login FROM Users WHERE Type = @1 AND Status=@2", (byte)RenlaNix.CIPRemoteConstants.LoginType.NORMAL, (byte)RenlaNix.CIPRemoteConstants.XmsUsersStatusType.ENABLE) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            if (!dataReader.IsDBNull(0))
                            {
                                cbOwner.Items.Add(dataReader.GetString(0));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                exc = e;
                CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (dBaseMaster != null)
                    {
                        dBaseMaster.Destroy();
                        dBaseMaster = null;
                    }
                }
                catch (Exception e)
                {
                    exc = e;
                    CLog.Log.AddException(m_LogType, exc);
                }
            }
        }
        #region All methods about list box days
        /// <summary>
        /// Casts each item to DayOfWeek and sets its tick to whether _days contains it, so earlier
        /// ticks are overwritten. An empty _days list unticks everything, and a null list or an
        /// item that is not a DayOfWeek throws and is logged, leaving later items unchanged.
        /// </summary>
        private void CheckedListBoxDaysRepeat(List<DayOfWeek> _days)
        {
            try
            {
                if (this.clbDayRepeat.Items != null && this.clbDayRepeat.Items.Count != 0)
                {
                    for (int i = 0; i < this.clbDayRepeat.Items.Count; i++)
                    {
                        DayOfWeek day = (DayOfWeek)this.clbDayRepeat.Items[i];
                        if (_days.Contains(day))
                        {
                            this.clbDayRepeat.SetItemChecked(i, true);
                        }
                        else
                        {
                            this.clbDayRepeat.SetItemChecked(i, false);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Same logic as the repeat list, applied to the repeat-every day list.
        /// </summary>
        private void CheckedListBoxDaysRepeatEvery(List<DayOfWeek> _days)
        {
            try
            {
                if (this.clbDayRepeatEvery.Items != null && this.clbDayRepeatEvery.Items.Count != 0)
                {
                    for (int i = 0; i < this.clbDayRepeatEvery.Items.Count; i++)
                    {
                        DayOfWeek day = (DayOfWeek)this.clbDayRepeatEvery.Items[i];
                        if (_days.Contains(day))
                        {
                            this.clbDayRepeatEvery.SetItemChecked(i, true);
                        }
                        else
                        {
                            this.clbDayRepeatEvery.SetItemChecked(i, false);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
        #endregion
    }
}
