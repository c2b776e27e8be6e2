/*
 * Fills and checks the ingest scheduling form. InitCheckedListBoxDay and the load handler set the
 * form up, and SetValue copies an existing block's schedule, category, clip type, interest level,
 * protection, tape ID, metadata, keywords and IDs into the controls. The public setters let the
 * host push single values. CheckNewSchedule combines CheckTimeCode, the checked node count and
 * CheckID to enable or disable the two save buttons, and the repeat-date setters call it again
 * whenever a date changes. Each method catches its own exceptions and logs them to m_LogType, so a
 * failure leaves the form partly filled rather than closing it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

using RenlaNix;

using LoggingManager;

using IpdUtilities;
using LorviDor;
using IpdDataObject;

using CAVSP;

using ComponentManager;

using Log;
using MonitoringManager;
using StatusPollingII;
using ErrorManager;
using RecorderControler;
using PlayerControler;
using SourceControler;
using UserManager;
using ScreenManager;
using IngestEngine;
using TORVOLINMessageBox;
using MetadataUI;
using MetadataII;
using CIpRemoteDb;
using ChannelManager;
using BinManager;
using KeywordOperations;
using XFileManager;
using IngestObject;
using System.Collections;
using ThirdPartyMetadataManager;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using Clip = IpdDataObject.Clip;
namespace IngestController
{
  /// <summary>
  /// FrmNewIngest the form used for ingest
  /// </summary>
    public partial class FrmNewIngest : IpdForm,IpdInterfaces.IKeywordListener
    {



        #region Initialisation of the form
        // Add the elements of the checkedbox where we have to choose days of repeat 
        /// <summary>
        /// Initialise the checkedbox to define multi day Ingest
        /// </summary>
        private void InitCheckedListBoxDay()
        {
            // Any exception is logged and not rethrown, so a failure partway through can leave one
            // or both lists only partly filled.
            try
            {
                // Days are added Monday to Sunday, so item index 0 is Monday and an index does not
                // equal the DayOfWeek integer value, where Sunday is 0.
                this.clbDayRepeat.Items.Add(DayOfWeek.Monday);
                this.clbDayRepeat.Items.Add(DayOfWeek.Tuesday);
                this.clbDayRepeat.Items.Add(DayOfWeek.Wednesday);
                this.clbDayRepeat.Items.Add(DayOfWeek.Thursday);
                this.clbDayRepeat.Items.Add(DayOfWeek.Friday);
                this.clbDayRepeat.Items.Add(DayOfWeek.Saturday);
                this.clbDayRepeat.Items.Add(DayOfWeek.Sunday);

                // The second list gets the same seven days in the same order, so an index means
                // the same day in both lists.
                this.clbDayRepeatEvery.Items.Add(DayOfWeek.Monday);
                this.clbDayRepeatEvery.Items.Add(DayOfWeek.Tuesday);
                this.clbDayRepeatEvery.Items.Add(DayOfWeek.Wednesday);
                this.clbDayRepeatEvery.Items.Add(DayOfWeek.Thursday);
                this.clbDayRepeatEvery.Items.Add(DayOfWeek.Friday);
                this.clbDayRepeatEvery.Items.Add(DayOfWeek.Saturday);
                this.clbDayRepeatEvery.Items.Add(DayOfWeek.Sunday);

                // Both lists hold seven items, so the count of the first list serves as the bound
                // for both; every day starts checked in each list.
                for (int i = 0; i < this.clbDayRepeat.Items.Count; i++)
                {

                    this.clbDayRepeat.SetItemChecked(i, true);
                    this.clbDayRepeatEvery.SetItemChecked(i, true);
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        #endregion

        #region EventsManagement

        /// <summary>
        /// Form load method
        /// </summary>
        private void FrmNewIngest_Load(object sender, EventArgs e)
        {
            // CheckNewSchedule runs first so the save buttons show the right enabled state as soon
            // as the form appears, before the remaining restore steps.
            try
            {
                CheckNewSchedule();
                RestoreStaticInformations();
               //ingest keyword key-buttons lost its functions after switching to another window
                VerifyFillKeyButtons();
            }

            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        #region Filling from existing schedule

        /// <summary>
        /// Fill the datas of the frmIngest by a groupClips.
        /// </summary>
        public void SetValue(CBlock _block, bool _WithID)
        {
            // Every step runs in one try block, so an exception logs and skips all later steps,
            // leaving the fields already set as they are.
            try
            {
                // This SDTI date is used only in the one-shot branch, as the calendar's today
                // marker.
                TimeCode TCPCto = StatusPollingClient.GetSDTIDate();

                // The whole group is shown as a recurring schedule only when the asset item has a
                // group GUID, its group type is not SELECTION, and m_changeAllGroup is set; any
                // other case falls through to the one-shot view of this single block.
                if (_block.IngestBlock.AssetItem.Value.GroupGuid.IsNull == false && _block.IngestBlock.AssetItem.Value.GroupType.Value != (byte)CIPRemoteConstants.GroupType.SELECTION && m_changeAllGroup)
                {
                    // The code treats clips[0] as the first occurrence and the last element as the
                    // final one, and uses the second clip to find the recurrence pattern.
                    List<Clip> clips = GetClipFromGroup(_block.IngestBlock.AssetItem.Value.GroupGuid.Value);
                    if (clips != null && clips.Count > 0)
                    {
                        Clip firstClip = clips[0];
                        Clip lastClip = clips[clips.Count - 1];
                        Clip secondClip = new Clip();

                        // With a single clip, secondClip is the same clip as the first, so the
                        // time-of-day test below always matches and the repeat tab is chosen.
                        if (clips.Count > 1)
                        {
                            secondClip = clips[1];
                        }
                        else
                        { secondClip = lastClip; }

                        // repeat
                        if (firstClip.TCInTOD.Value.Hour == secondClip.TCInTOD.Value.Hour &&
                            firstClip.TCInTOD.Value.Minute == secondClip.TCInTOD.Value.Minute &&
                            firstClip.TCInTOD.Value.Second == secondClip.TCInTOD.Value.Second)
                        {
                            // The first and second clips start at the same hour, minute and
                            // second, meaning the same time of day on different days, so the group
                            // is shown as a daily repeat; for example starts of 10:00:00 and
                            // 10:00:00 give this branch.
                            DateFromRepeat.Value = firstClip.TCInTOD.Value.ToDateTime();
                            // Each field taken from the group, and its label, is disabled, so the
                            // schedule is shown read-only.
                            DateFromRepeat.Enabled = false;
                            label5.Enabled = false;
                            DateToRepeat.Value = lastClip.TCInTOD.Value.ToDateTime();
                            DateToRepeat.Enabled = false;
                            label6.Enabled = false;

                            label4.Enabled = false;
                            label3.Enabled = false;
                            label1.Enabled = false;
                            // Start, end and duration come from the first clip alone; the duration
                            // is its TC-out minus its TC-in, passed to GetDuration as end then
                            // start, as everywhere in this file.
                            tcInRepeat.SetValue(firstClip.TCInTOD.Value);
                            tcInRepeat.Enabled = false;
                            tcOutRepeat.SetValue(firstClip.TCOutTOD.Value);
                            tcOutRepeat.Enabled = false;
                            tcDurationRepeat.SetValue(TimeCode.GetDuration(firstClip.TCOutTOD.Value, firstClip.TCInTOD.Value));
                            tcDurationRepeat.Enabled = false;

                            // Tab index 1 is the repeat page only while all three schedule pages
                            // are present; SetGrowingClipMode removes pages, which shifts these
                            // indexes.
                            tabScheduleConf.SelectTab(1);
                        }
                        else//repeatEvery
                        {
                            // Start times differ in time of day, so the group is shown as
                            // repeat-every: for example first start 10:00 and second start 10:30
                            // give an interval of 00:30:00.
                            DateFromRepeatEvery.Value = firstClip.TCInTOD.Value.ToDateTime();
                            DateFromRepeatEvery.Enabled = false;
                            // This text is built with a colon, so "08:30" comes out for 08:30,
                            // as SetDateTimeRepeatEveryFrom writes it. CheckTimeCode reads
                            // characters 3 and 4 as minutes, so the form may only pass validation
                            // once the field holds the colon form.
                            txtTimeFrom.Text = firstClip.TCInTOD.Value.Hour.ToString("00") + ":" + firstClip.TCInTOD.Value.Minute.ToString("00");
                            txtTimeFrom.Enabled = false;
                            // The end time comes from the last clip's TC-out, so the range covers
                            // the end of the final occurrence, not its start.
                            txtTimeTo.Text = lastClip.TCOutTOD.Value.Hour.ToString("00") + ":" + lastClip.TCOutTOD.Value.Minute.ToString("00");
                            txtTimeTo.Enabled = false;
                            // The end date also comes from the last clip's out time, which matches
                            // txtTimeTo.
                            DateToRepeatEvery.Value = lastClip.TCOutTOD.Value.ToDateTime();
                            DateToRepeatEvery.Enabled = false;

                            // The interval is the gap between the first two start times, and the
                            // duration is the first clip's length, so every occurrence is assumed
                            // to share that spacing and length.
                            tcIntervalRepeatEvery.SetValue(TimeCode.GetDuration(secondClip.TCInTOD.Value, firstClip.TCInTOD.Value));
                            tcIntervalRepeatEvery.Enabled = false;
                            tcDurationRepeatEvery.SetValue(TimeCode.GetDuration(firstClip.TCOutTOD.Value, firstClip.TCInTOD.Value));
                            tcDurationRepeatEvery.Enabled = false;

                            label8.Enabled = false;
                            label7.Enabled = false;
                            label9.Enabled = false;
                            label10.Enabled = false;

                            // Tab index 2 is the repeat-every page under the same full tab order
                            // as the repeat branch.
                            tabScheduleConf.SelectTab(2);
                        }
                    }

                }
                else
                {
                    // Single-block view: the calendar shows the day of the asset item's TC-in, and
                    // its today marker comes from the SDTI date read above.
                    CalendarOneShot.SetDate(_block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value.ToDateTime());
                    CalendarOneShot.TodayDate = TCPCto.ToDateTime();

                    // In, out and duration are set separately; duration is TC-out minus TC-in of
                    // the asset item.
                    SetTimeCodeIn(_block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value);
                    SetTimeCodeOut(_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value);
                    tcDurationOneShot.SetValue(TimeCode.GetDuration(_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value, _block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value));

                    // A SELECTED block keeps its start locked while end and duration stay
                    // editable.
                    if (_block.Status == CBlock.BlockStatus.SELECTED)
                    {
                        lblStart.Enabled = false;
                        tcInOneShot.Enabled = false;
                    }
                    // A RECORDING block locks start, end and duration together with their labels,
                    // so none of its timing can be edited from this form.
                    if (_block.Status == CBlock.BlockStatus.RECORDING)
                    {
                        lblStart.Enabled = false;
                        tcInOneShot.Enabled = false;
                        lblEnd.Enabled = false;
                        tcOutOneShot.Enabled = false;
                        label2.Enabled = false;
                        tcDurationOneShot.Enabled = false;
                    }
                    // Index 0 is the one-shot page, which stays at that index even after
                    // SetGrowingClipMode removes the other two pages.
                    tabScheduleConf.SelectTab(0);

                }

                // Categorie
                if (_block.IngestBlock.Asset.Value.Category.IsNull == false && _block.IngestBlock.Asset.Value.Category.Value != -1)
                {
                    // A category ID other than null or -1 is loaded from the database into a new
                    // Category, and the combo box selection is set to that object.
                    Category category = new Category();
                    category.ID.Value = _block.IngestBlock.Asset.Value.Category.Value;
                    category.LoadFromDB();
                    cbCategory.SelectedItem = category;
                }
                else
                {
                    // A null category ID or the value -1 both select the shared nullCate item.
                    cbCategory.SelectedItem = nullCate;
                }

                // ClipName

                txtClipName.Text = _block.IngestBlock.Asset.Value.Name;

                //Clip Type
                SetClipType((CIPRemoteConstants.FillAndKeyType)_block.IngestBlock.Asset.Value.FillAndKeyType);

                //Interest level
                SetInterestLevel((byte)_block.IngestBlock.Asset.Value.InterestLevel);

                //Protected Status
                SetProtectStatus((CIPRemoteConstants.LsmClipProtectedStatus)(byte)_block.IngestBlock.AssetItem.Value.ProtectedStatus.Value);

                //Tape ID
                SetTapeID(_block.IngestBlock.Asset.Value.TapeID);

                // Metadata
                metadataValuesPanel1.Controller.LoadProfile(_block.IngestBlock.Asset.Value.ProfileID.Value, CIPRemoteConstants.ProfileType.INGEST);
                // Metadata values are read by the asset item's AssetID after the INGEST profile
                // for the asset's ProfileID has been loaded.
                metadataValuesPanel1.Controller.LoadValues(_block.IngestBlock.AssetItem.Value.AssetID.Value);


                // Keywords
                if (!(_block.IngestBlock.Asset.Value.KWID1.IsNull))
                {
                    // Each of the five keyword slots is filled only when its ID is neither null
                    // nor -1; the text is looked up in the database by ID.
                    if (!(_block.IngestBlock.Asset.Value.KWID1.Value == -1))
                    {
                        Keyword kw = new Keyword();
                        kw.ID.Value = _block.IngestBlock.Asset.Value.KWID1.Value;
                        kw.LoadFromDB();
                        txtKeyword1.Text = kw.Value.Value;
                        // Each loaded keyword is also appended to AssignKWList, which
                        // sendKWListToKWGrid passes on to the keyword grid once all five slots are
                        // processed.
                        AssignKWList.Add((string)kw.Value.Value);
                    }
                }

                // Same null and -1 rule for slot 2; empty slots leave their text box untouched, so
                // slot numbers do not shift.
                if (!(_block.IngestBlock.Asset.Value.KWID2.IsNull))
                {
                    if (!(_block.IngestBlock.Asset.Value.KWID2.Value == -1))
                    {
                        Keyword kw = new Keyword();
                        kw.ID.Value = _block.IngestBlock.Asset.Value.KWID2.Value;
                        kw.LoadFromDB();

                        txtKeyword2.Text = kw.Value.Value;
                        AssignKWList.Add((string)kw.Value.Value);
                    }
                }
                // Same rule for slot 3.
                if (!(_block.IngestBlock.Asset.Value.KWID3.IsNull))
                {
                    if (!(_block.IngestBlock.Asset.Value.KWID3.Value == -1))
                    {
                        Keyword kw = new Keyword();
                        kw.ID.Value = _block.IngestBlock.Asset.Value.KWID3.Value;
                        kw.LoadFromDB();

                        txtKeyword3.Text = kw.Value.Value;
                        AssignKWList.Add((string)kw.Value.Value);
                    }
                }
                // Same rule for slot 4.
                if (!(_block.IngestBlock.Asset.Value.KWID4.IsNull))
                {
                    if (!(_block.IngestBlock.Asset.Value.KWID4.Value == -1))
                    {
                        Keyword kw = new Keyword();
                        kw.ID.Value = _block.IngestBlock.Asset.Value.KWID4.Value;
                        kw.LoadFromDB();

                        txtKeyword4.Text = kw.Value.Value;

                        AssignKWList.Add((string)kw.Value.Value);
                    }
                }

                // Same rule for slot 5; the list grows only by the slots that held a keyword, so
                // for example slots 1 and 3 filled give a list of two entries.
                if (!(_block.IngestBlock.Asset.Value.KWID5.IsNull))
                {
                    if (!(_block.IngestBlock.Asset.Value.KWID5.Value == -1))
                    {
                        Keyword kw = new Keyword();
                        kw.ID.Value = _block.IngestBlock.Asset.Value.KWID5.Value;
                        kw.LoadFromDB();

                        txtKeyword5.Text = kw.Value.Value;
                        AssignKWList.Add((string)kw.Value.Value);
                    }
                }

                //Send Keyword to Grid

                sendKWListToKWGrid();


                // IDs are copied only when _WithID is true; without it the ID fields keep whatever
                // they held.
                if (_WithID)
                {
                    // lsm ID

                    if (!(_block.IngestBlock.AssetItem.Value.DisplayLsmKey.IsNull))
                    {
                        // Each ID field is written only when its source value is not null, so a
                        // null value leaves the existing text in place.
                        txtLsmID.Text = _block.IngestBlock.AssetItem.Value.DisplayLsmKey.Value;
                    }
                    // Var ID

                    if (!(_block.IngestBlock.AssetItem.Value.VarID.IsNull))
                    {
                        txtVarId.Text = _block.IngestBlock.AssetItem.Value.VarID.Value;
                    }

                    // UM ID

                    if (!(_block.IngestBlock.AssetItem.Value.ClipLouthID.IsNull))
                    {
                        txtUmId.Text = _block.IngestBlock.AssetItem.Value.ClipLouthID.Value;
                    }

                    // Name

                    if (!(_block.IngestBlock.AssetItem.Value.Name.IsNull))
                    {
                        // This runs after the asset name was written, so a non-null asset item
                        // name replaces the asset name in txtClipName.
                        txtClipName.Text = _block.IngestBlock.AssetItem.Value.Name.Value;
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception is only logged; the caller gets no sign that loading stopped
                // early.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region WindowsFormsStuff

        #region OneShot Stuff
        /// <summary>
        /// Set the in timecode of the clip
        /// </summary>
        public void SetTimeCodeIn(TimeCode _tcIn)
        {
            // Wrappers like this let the host set one control without the full SetValue path; any
            // control exception is logged.
            try
            {
                tcInOneShot.SetValue(_tcIn);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }
        /// <summary>
        /// Set the out timecode of the clip
        /// </summary>
        public void SetTimeCodeOut(TimeCode _tcOut)
        {
            try
            {
                tcOutOneShot.SetValue(_tcOut);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Switches the form to growing-clip mode: m_modeGrowing is read by CheckNewSchedule, which
        /// then keeps btnSave disabled and leaves only btnSaveExit.
        /// </summary>
        public void SetGrowingClipMode()
        {
            try
            {
                // The one-shot in, out and duration controls are locked, so their timing comes
                // only from what was set before or by the setters.
                m_modeGrowing = true;
                tcInOneShot.Enabled = false;
                tcOutOneShot.Enabled = false;
                tcDurationOneShot.Enabled = false;

                // On cache les pages repeatEvery et repeat
                tabScheduleConf.TabPages.RemoveAt(1);
                // Removing index 1 twice drops the pages first at indexes 1 and 2, because the
                // first removal shifts the later page down to index 1; only the page at index 0 is
                // left, so a second call would remove further pages or throw and be logged.
                tabScheduleConf.TabPages.RemoveAt(1);

                // Focus moves from the clip name straight to btnSaveExit, the only save button
                // CheckNewSchedule can enable in this mode.
                txtClipName.NextControlToFocus = btnSaveExit;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            
        }

        /// <summary>
        /// Set the duration timecode of the clip
        /// </summary>
        public void SetTimeCodeDuration(TimeCode _duration)
        {
            try
            {
                tcDurationOneShot.SetValue(_duration);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Repeat Stuff
        /// <summary>
        /// Set the host's Timecode- Ingest
        /// </summary>
        public void SetTimeCodeRepeatIn(TimeCode _tcIn)
        {
            try
            {
                tcInRepeat.SetValue(_tcIn);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Set the host's Timecode- Ingest
        /// </summary>
        public void SetTimeCodeRepeatOut(TimeCode _tcOut)
        {
            try
            {
                tcOutRepeat.SetValue(_tcOut);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set the host's Timecode - duration TC- Ingest
        /// </summary>
        public void SetTimeCodeRepeatDuration(TimeCode _duration)
        {
            try
            {
                tcDurationRepeat.SetValue(_duration);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region RepeatEvery Stuff
        public void SetTimeCodeRepeatEveryDuration(TimeCode _duration)
        {
            try
            {
                tcDurationRepeatEvery.SetValue(_duration);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region General Stuff

        /// <summary>
        /// Set the host's name of the ingest
        /// </summary>
        public void SetTxtClipName(string _name)
        {
            try
            {
                // Names longer than 24 characters keep their first 24; for example a 30 character
                // name loses its last 6. A null name throws on Length and is only logged.
                if (_name.Length > 24)
                {
                    txtClipName.Text = _name.Substring(0, 24);
                }
                else
                {
                    txtClipName.Text = _name;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set the host's date of the ingest
        /// </summary>
        public void SetDate(DateTime _date)
        {
            try
            {
                CalendarOneShot.SetDate(_date);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
           
        }

        /// <summary>
        /// Set the begining date of Repeat Ingest
        /// </summary>
        public void SetDateRepeatFrom(DateTime _date)
        {
            try
            {
                // Both bounds are strict, so a date exactly equal to MinDate or MaxDate is ignored
                // without any message and the picker keeps its old value.
                if (_date > DateFromRepeat.MinDate && _date < DateFromRepeat.MaxDate)
                {
                    DateFromRepeat.Value = _date;
                    // CheckNewSchedule runs only when the date was accepted, so the save buttons
                    // follow the new repeat range.
                    CheckNewSchedule();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set the end date for Clip Repeat Ingest Clip Repeat Todate-Ingest
        /// </summary>
        public void SetDateRepeatTo(DateTime _date)
        {
            try
            {
                // Same strict bounds as the start date; a date equal to either limit is ignored.
                if (_date > DateToRepeat.MinDate && _date < DateToRepeat.MaxDate)
                {
                    DateToRepeat.Value = _date;
                    CheckNewSchedule();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set the begining date for clip ingest when repeat Every Ingest - RepeatTodFrom
        /// </summary>
        public void SetDateTimeRepeatEveryFrom(DateTime _date)
        {
            try
            {
                // Unlike the repeat setters, these two do not call CheckNewSchedule, so the save
                // buttons reflect the new range only after another check runs.
                if (_date > DateFromRepeatEvery.MinDate && _date < DateFromRepeatEvery.MaxDate)
                {
                    DateFromRepeatEvery.Value = _date;
                    // Writes hours and minutes as two digits around a colon, for example 14:05
                    // becomes "14:05", the layout CheckTimeCode parses back.
                    txtTimeFrom.Text = _date.Hour.ToString("00") + ":" + _date.Minute.ToString("00");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Set the end date when repeat Every Ingest
        /// </summary>
        public void SetDateTimeRepeatEveryTo(DateTime _date)
        {
            try
            {
                if (_date > DateToRepeatEvery.MinDate && _date < DateToRepeatEvery.MaxDate)
                {
                    DateToRepeatEvery.Value = _date;
                    // The end time text uses the same two-digit layout as txtTimeFrom.
                    txtTimeTo.Text = _date.Hour.ToString("00") + ":" + _date.Minute.ToString("00");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #endregion

        #region Default Events
        /// <summary>
        /// Set the value of field when the field is unfocussed : 
        ///:- Date when repeat ingest
        /// </summary>
        private void DateToRepeat_Validated(object sender, EventArgs e)
        {
            try
            {
                // Passing the picker's own value back through the setter applies the range check
                // and reruns CheckNewSchedule once the user leaves the field.
                SetDateRepeatTo(DateToRepeat.Value);
            }

            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set the value of field when the field is unfocussed : 
        /// :- Date when repeat ingest
        /// </summary>
        private void DateFromRepeat_Validated(object sender, EventArgs e)
        {
            try
            {
                // Same round trip for the start date, so any edit to either repeat date updates
                // the save buttons.
                SetDateRepeatFrom(DateFromRepeat.Value);
            }

            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #endregion

        #region Control and Verify Methods
        /// <summary>
        /// Check if a kind of stream is checked in order to avoid data error
        /// Type of stream require a stream Target set in DB
        /// </summary>
        private bool CheckStreamTarget()
        {
            // Starts true, so it stays true when no XML source is checked or when a default stream
            // ID is configured.
            bool flagTarget = true;
            try
            {
                bool streamFound = false;

                // Walks two levels, channel nodes then their child nodes, and casts each child's
                // Tag to SourceCtrlSourceItem; the first XML item stops both loops.
                foreach (IpdTreeNode nodeChannel in this.ipdTreeChannel.Nodes)
                {
                    if (nodeChannel.Nodes != null && nodeChannel.Nodes.Count != 0)
                    {
                        foreach (IpdTreeNode nodeLSM in nodeChannel.Nodes)
                        {
                            if (((SourceCtrlSourceItem)nodeLSM.Tag).Type == CIPRemoteConstants.SourceItemType.XML)
                            {
                                streamFound = true;
                                break;
                            }
                        }
                        // The inner break leaves only the inner loop, so the outer loop needs its
                        // own exit.
                        if (streamFound) break; // We can stop the search
                    }
                }

                if (streamFound)
                {
                    //
                    // We have a stream in ingest, so we have to check if a default stream is set
                    //
                    CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
                    SqlDataReader SDR = null;
                    string sStreamID = null;
                    int iStreamID;

                    try
                    {
                        // The database object is created with this method's name and the log type,
                        // and it is destroyed in the finally block whether or not the lookup
                        // succeeded.
                        ipRemoteDb = new CIpRemoteDb.CIpRemoteDb(System.Reflection.MethodBase.GetCurrentMethod().Name, m_LogType);
                        ipRemoteDb.GetParameter("DefaultStreamID", out sStreamID);

                        // An empty DefaultStreamID clears the flag; a null value throws on Length
                        // and also ends with false through the catch.
                        if (sStreamID.Length == 0) flagTarget = false;
                        else
                        {
                            int.TryParse(sStreamID, out iStreamID);
                            // A parameter that parses to -1 clears the flag.
                            if (iStreamID == -1) flagTarget = false;   // No Default stream targt has been found in DB
                        }
                    }
                    catch(Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                        // Any database failure is reported as a missing stream target, so the
                        // check errs toward blocking.
                        flagTarget = false;
                    }
                    finally
                    {
                        try
                        {
                            if (SDR != null)
                            {
                                SDR.Close();
                                SDR = null;
                            }

                            // Errors while releasing resources also clear the flag, even if the
                            // lookup itself succeeded.
                            if (ipRemoteDb != null)	// On a un IPRemoteDB à deetruire
                            {
                                ipRemoteDb.Destroy();
                                ipRemoteDb = null;
                            }
                        }
                        catch(Exception ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, ex);
                            flagTarget = false;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                flagTarget = false;
            }
            return flagTarget;
        }
        /// <summary>
        /// Check the different way to ID an ingest Clip 
        /// </summary>
        private bool CheckID()
        {
            bool flagID = false;
            try
            {
                // An ID exists when any of clip name, Var ID or UM ID has text, or when
                // Controller.isLsmIDValid accepts the LSM ID; for example an empty name, Var ID
                // and UM ID with an LSM ID it rejects gives false.
                if(!(txtClipName.Text.Length == 0 && txtVarId.Text.Length == 0 && txtUmId.Text.Length == 0 ) || Controller.isLsmIDValid(txtLsmID.Text))
                    flagID = true;
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                flagID = false;
            }

            return flagID;
        }

        /// <summary>
        /// Check that the timecodes of the selected schedule are valid
        /// </summary>
        private bool CheckTimeCode()
        {
            bool flagTC = false;
            try
            {
                // Forms opened from the channel explorer skip all timecode checks and count as
                // valid.
                if (!m_fromChannelExplorer)
                {
                    if (tabScheduleConf.SelectedTab == pageOneShot)
                    {
                        // One-shot only requires a non-null in timecode; the out and duration
                        // values are not checked here.
                        if (!(tcInOneShot.Value.PrimaryTc.Value.IsNull))
                        {
                            flagTC = true;
                        }
                    }
                    else if (tabScheduleConf.SelectedTab == pageRepeat)
                    {
                        // Repeat needs the from date strictly before the to date and a duration
                        // that is neither null nor zero IRQ, so equal dates or a 00:00:00:00
                        // duration fail.
                        if (DateFromRepeat.Value.Ticks < DateToRepeat.Value.Ticks && !tcDurationRepeat.Value.PrimaryTc.Value.IsNull && tcDurationRepeat.Value.PrimaryTc.Value.ToIRQ() != 0)
                        {
                            flagTC = true;
                        }

                    }
                    else if (tabScheduleConf.SelectedTab == pageRepeatEvery)
                    {
                        // The time text is read as fixed positions: characters 0-1 are hours and
                        // 3-4 minutes, so "08:30" gives 8 and 30. Text shorter than five
                        // characters or not numeric throws, which is caught and leaves the result
                        // false.
                        DateTime firstDate = new DateTime(DateFromRepeatEvery.Value.Year, DateFromRepeatEvery.Value.Month, DateFromRepeatEvery.Value.Day,
                                                       Convert.ToInt32(txtTimeFrom.Text.Remove(2)), Convert.ToInt32(txtTimeFrom.Text.Substring(3, 2)), 0);

                        DateTime lastDate = new DateTime(DateToRepeatEvery.Value.Year, DateToRepeatEvery.Value.Month, DateToRepeatEvery.Value.Day,
                                                       Convert.ToInt32(txtTimeTo.Text.Remove(2)), Convert.ToInt32(txtTimeTo.Text.Substring(3, 2)), 0);

                        // Besides start before end, both the occurrence duration and the interval
                        // must be non-null and non-zero.
                        if (firstDate.Ticks < lastDate.Ticks && !tcDurationRepeatEvery.Value.PrimaryTc.Value.IsNull && tcDurationRepeatEvery.Value.PrimaryTc.Value.ToIRQ() != 0
                            && !tcIntervalRepeatEvery.Value.PrimaryTc.Value.IsNull && tcIntervalRepeatEvery.Value.PrimaryTc.Value.ToIRQ() != 0)
                        {
                            flagTC = true;
                        }
                    }
                }
                else
                {
                    flagTC = true;
                }
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            // A tab other than the three schedule pages leaves the result false.
            return flagTC;
        }

        /// <summary>
        /// Method used to print if the field informations are filled correctly
        /// </summary>
        private void CheckNewSchedule()
        {
            try
            {
                // Valid means timecodes pass, at least one node is checked, and an ID exists; edit
                // mode skips the ID test.
                if (CheckTimeCode() && GetCheckedNodesNb() != 0 && (CheckID() || m_modeEdit))
                {
                    // btnSave is offered only for a new, non-growing ingest; in edit or growing
                    // mode only btnSaveExit can be used.
                    if (!m_modeEdit && !m_modeGrowing)
                    {
                        btnSave.Enabled = true;
                    }
                    else
                    {
                        btnSave.Enabled = false;
                    }
                    btnSaveExit.Enabled = true;
                }
                else
                {
                    // Any failed condition disables both buttons, so an incomplete schedule cannot
                    // be saved.
                    btnSave.Enabled = false;
                    btnSaveExit.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

    }
}
