/*
 * Handles the input side of a form for scheduling a new ingest: it filters characters typed into
 * two-part time fields, loads the clips that share a group from the database, maps shortcut
 * commands to form actions, and moves focus with the Enter key through the scheduling fields. Each
 * text or timecode field's Enter handler turns the host's global shortcuts off and its Leave
 * handler turns them back on, so the two must stay paired. A set of static s_ fields carries
 * layout and the user's last choices from one form instance to the next. SaveStaticInformations
 * fills them on closing and sets s_LayoutSaved; RestoreStaticInformations applies them only while
 * that flag is set, and ResetStaticInformations clears it. The nested NewIngestObject holds the
 * ingest settings, and IngestArg passes one to eSave subscribers through RaiseSave.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using IpdInterfaces;

using IpdDataObject;
using Shortcut;
using UserManager;

using RenlaNix;
using static RenlaNix.StaticMatrixFunction;
using JallaDex;
using CLog = Log.CLog;
using IPClipManager;
using SourceControler;
using MetadataII;
using LorviDor;
using CIpRemoteDb;
using IngestObject;
using IngestEngine;
using System.Data.SqlClient;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using IngestScheduler = JallaDex.IngestScheduler;
namespace IngestController
{
    public partial class FrmNewIngest : IpdForm , IKeywordListener
    {
        #region Private Methods

        /// <summary>
        /// Decides whether curChar may be typed at currentPosition in the focused field, read as
        /// two digits, a separator, two more digits and then free text. The first pair is capped at
        /// 23. After "23" the second pair is capped at 45; otherwise its first digit is capped at
        /// 5. A '-' is accepted at every checked position. Example: with text "2", typing '5' at
        /// position 1 is rejected because the previous character is '2'.
        /// </summary>
        private bool IsCharValid(Int32 currentPosition, Char curChar)
        {
            // Starts as accepted, so positions outside the checked ranges, including negative
            // ones, let every character through.
            bool r = true;
            try
            {
                
                // the time field being typed in is the focused control
                string fieldText = this.ActiveControl != null ? this.ActiveControl.Text : String.Empty;

                // if the separator is before the current position, add 1 to the current position
                if (currentPosition == 2 || currentPosition == 5 )
                {
                    // A caret on a separator is treated as typing the next digit. Position 2 is
                    // checked as the first minute digit (3), and position 5 becomes 6, which falls
                    // through to accept anything.
                    currentPosition += 1;
                }

                // if the current position is the first part of the field
                if (currentPosition >= 0 && currentPosition < 2)
                {
                    // if the current position is the beginning of the field
                    if (currentPosition == 0)
                    {
                        // if the character is a number that's not greater than 2 or the character is the separator
                        if (curChar == '0' || curChar == '1' || curChar == '2' || curChar == '-')
                        {
                            // Only 0, 1 or 2 can open the first pair, which keeps its value at or
                            // below 29 before the second digit narrows it further.
                            r = true;
                        }
                        else
                        {
                            r = false;
                        }
                    }
                    // if the current position is not the beginning of the field
                    else
                    {
                        // if the first character of the field is a 2
                        if (fieldText[currentPosition - 1] == '2')
                        {
                            // if the character is a number that's smaller than 4 or the character is the separator
                            if ((curChar >= '0' && curChar <= '3') || curChar == '-')
                            {
                                // A leading '2' limits the second digit to 0–3, so "23" is the
                                // largest pair. For example, "24" is refused.
                                r = true;
                            }
                            else
                            { 
                                r = false;
                            }
                        }
                        // if the first character of the field is not a 2
                        else
                        {
                            // if the character is a number or the character is the separator
                            if ((curChar >= '0' && curChar <= '9') || curChar == '-')
                            {
                                // A leading 0 or 1 allows any second digit, giving 00–19.
                                r = true;
                            }
                            else
                            {
                                r = false;
                            }
                        }
                    }
                }
                // if the current position is the second part of the field
                else if (currentPosition >= 3 && currentPosition < 5)
                {
                    // if the first part of the field is equal to 23
                    if (fieldText[0] == '2' && fieldText[1] == '3')
                    {
                        // if the current position is the beginning of the second part of the field
                        if (currentPosition == 3)
                        {
                            // if the character is a number that's smaller than 5 or the character is the separator
                            if ((curChar >= '0' && curChar <= '4') || curChar == '-')
                            {
                                // After "23" the first digit of the second pair only goes up to 4.
                                r = true;
                            }
                            else
                            {
                                r = false;
                            }
                        }
                        // if the current position is not the beginning of the second part of the field 
                        else
                        {
                            // if the first character of the second part is a 4
                            if (fieldText[3] == '4')
                            {
                                // if the character is a number that's smaller than 6 or the character is the separator
                                if ((curChar >= '0' && curChar <= '5') || curChar == '-')
                                {
                                    // After "23" and a '4', the last digit only goes up to 5, so
                                    // "23-45" is the highest value this branch accepts.
                                    r = true;
                                }
                                else
                                {
                                    r = false;
                                }
                            }
                            // if the first character of the second part is not a 4
                            else
                            {
                                // if the character is a number or the character is the separator
                                if ((curChar >= '0' && curChar <= '9') || curChar == '-')
                                {
                                    // After "23" with a first digit of 0–3, any last digit is
                                    // allowed, for example "23-39".
                                    r = true;
                                }
                                else
                                {
                                    r = false;
                                }
                            }
                        }
                    }
                    // if the first part of the field is not equal to 23
                    else
                    {
                        // if the current position is the beginning of the second part of the field 
                        if (currentPosition == 3)
                        {
                            // if the character is a number that's smaller than 6 or the character is the separator
                            if ((curChar >= '0' && curChar <= '5') || curChar == '-')
                            {
                                // For any first pair other than "23", the second pair's first
                                // digit is held to 0–5, giving 00–59.
                                r = true;
                            }
                            else
                            {
                                r = false;
                            }
                        }
                        // if the current position is not the beginning of the second part of the field
                        else
                        {
                            // if the character is a number or the character is the separator
                            if ((curChar >= '0' && curChar <= '9') || curChar == '-')
                            {
                                // For any first pair other than "23", the second pair's last digit
                                // is free.
                                r = true;
                            }
                            else
                            {
                                r = false;
                            }
                        }
                    }
                }
                // otherwise every character is accepted
                else
                {
                     // Characters after the second pair are not restricted.
                     r = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // Indexing past the end of a short field (for example, text "2" when position 3
                // reads fieldText[1]) throws. The exception is logged and the character is
                // accepted rather than blocked.
                r = true;
            }
            return r;
        }

        /// <summary>
        /// Returns every clip whose AssetItem row has the given group GUID, ordered by
        /// AssetItemTodTCIn, each fully loaded through LoadFromDBEx(false). If the group has no
        /// rows or the query fails, the list is empty. If a failure happens mid-read, the list
        /// holds the clips loaded before it.
        /// </summary>
        private List<Clip> GetClipFromGroup(string _group)
        {
            List<Clip> r = new List<Clip>();
            try
            {
                CIpRemoteDb.CIpRemoteDb db = null;
                SqlDataReader reader = null;

                try
                {
                    db = new CIpRemoteDb.CIpRemoteDb("GetClipFromGroup", m_LogType);
                    // _group is passed to Select alongside this text as the value of the @1
                    // placeholder. The ORDER BY makes the returned list follow the clips'
                    // time-of-day TC-in.
                    string sql = "Select ID from AssetItem where GroupGuid = @1 order by AssetItemTodTCIn";
                    db.Select(ref reader, sql, _group);

                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // Rows with a null ID are skipped, so the result can hold fewer clips
                            // than rows returned.
                            if (!reader.IsDBNull(0))
                            {
                                Clip clip = new Clip();
                                // Only the ID is set here; LoadFromDBEx then fills the rest of the
                                // clip from the database, one call per row.
                                clip.IPClipID.Value = reader.GetInt32(0);
                                clip.LoadFromDBEx(false);
                                r.Add(clip);
                            }
                        }
                    }                    
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    // Cleanup has its own try so a failure closing the reader still gets logged.
                    // The reader is closed before the connection object is destroyed because it
                    // reads through it.
                    try
                    {
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }

                        if (db != null)
                        {
                            db.Destroy();
                            db = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return r;
        }
        #endregion


        #region Events

        
        /// <summary>
        /// The Enter key on the Save &amp; Exit button saves, returns DialogResult.OK to the caller
        /// and closes. The close runs FrmNewIngest_FormClosing, which stores the static layout.
        /// </summary>
        private void btnSaveExit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SaveClip();
                DialogResult = DialogResult.OK;
                this.Close();
            }        
        }

        /// <summary>
        /// The Enter key on the Save button saves and keeps the form open for further ingests.
        /// </summary>
        private void btnSave_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SaveClip();                
            }
        }        
        #endregion

        #region Public event
        /// <summary>
        /// Event arguments carrying the NewIngestObject built by a save, handed to eSave
        /// subscribers.
        /// </summary>
        public class IngestArg : EventArgs
        {
            private NewIngestObject m_IngestObject = null;

            public NewIngestObject IngestObject
            {
                get { return m_IngestObject; }
                set { m_IngestObject = value; }
            }

            public IngestArg(NewIngestObject _IngestObject)
            {
                m_IngestObject = _IngestObject;
            } 
        }
        #endregion

        #region Raise Event

        /// <summary>
        /// Raises eCategoryListChanged with empty arguments when anyone is subscribed. An exception
        /// thrown by a subscriber is logged here and does not reach the caller.
        /// </summary>
        internal void RaiseCategoryListChanged()
        {
            try
            {
                if (eCategoryListChanged != null)
                {
                    eCategoryListChanged(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Wraps the object in an IngestArg and raises eSave. As with the category event,
        /// subscriber exceptions are logged and swallowed.
        /// </summary>
        internal void RaiseSave(NewIngestObject _NewIngestObject)
        {
            try
            {
                if (eSave != null)
                {
                    eSave(this, new IngestArg(_NewIngestObject));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region DoShortcut

        /// <summary>
        /// Maps a shortcut command to its form action. Commands not listed here are ignored, and
        /// any exception from the action is logged.
        /// </summary>
        public void DoShortcut(CShortcutList.CONST _ShortcutListCommand)
        {
            try
            {
                switch (_ShortcutListCommand)
                {
                    case CShortcutList.CONST.NEW_CLIP_SET_INTEREST_LEVEL_0:
                        // Interest levels 0 through 3 map straight to SetInterestLevel with the
                        // same number.
                        SetInterestLevel(0);
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SET_INTEREST_LEVEL_1:
                        SetInterestLevel(1);
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SET_INTEREST_LEVEL_2:
                        SetInterestLevel(2);
                        break;

                    case CShortcutList.CONST.NEW_CLIP_SET_INTEREST_LEVEL_3:
                        SetInterestLevel(3);
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SAVE:
                        // The save shortcuts check the button's Enabled state first, so a shortcut
                        // cannot save while the matching button is disabled.
                        if (btnSave.Enabled)
                        {
                            SaveClip();
                        }
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SAVE_EXIT:
                        if (btnSaveExit.Enabled)
                        {
                           // Uses SaveAndExit rather than the SaveClip, DialogResult and Close
                           // sequence that btnSaveExit_KeyPress runs.
                           SaveAndExit();
                        }
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SELECT_LSM_ID:
                        SelectLsmId();
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SELECT_CLIP_NAME:
                        SelectName();
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SELECT_START:
                        SelectStart();
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SELECT_STOP:
                        SelectStop();
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SELECT_DEFAULT_ARCHIVE:
                        SelectDefaultArchive();
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SELECT_DEFAULT_BIN:
                        SelectDefaultBin();
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SET_FILL_LSM:
                        // Three commands choose the fill/key type: LSM fill maps to FILL, SDI fill
                        // to FILL_AUTOMATIC, and key to KEY.
                        SetClipType(CIPRemoteConstants.FillAndKeyType.FILL);
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SET_FILL_SDI:
                        SetClipType(CIPRemoteConstants.FillAndKeyType.FILL_AUTOMATIC);
                        break;
                    case CShortcutList.CONST.NEW_CLIP_SET_KEY:
                        SetClipType(CIPRemoteConstants.FillAndKeyType.KEY);
                        break;


                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Change Language

        /// <summary>
        /// Reloads the captions of the schedule group box, the three schedule tabs and the save
        /// buttons from the resource manager in the current language.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                gbChannel.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.SCHEDULEON);
                pageOneShot.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.ONESHOT);
                pageRepeat.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.REPEAT);
                pageRepeatEvery.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.REPEATEVERY);
                // The cancel button gets a fixed English caption and does not change with the
                // language.
                btnCancel.Text = "Exit";
                btnSave.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)General.SAVE);
                btnSaveExit.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.SAVEEXIT);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Complementary Working Controls

        /// <summary>
        /// Turns off the host's global shortcuts while the clip name has focus, so typed letters
        /// reach the box; txtClipName_Leave turns them back on.
        /// </summary>
        private void txtClipName_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
                // SelectAll is posted with BeginInvoke, so it runs after the current focus
                // handling has finished.
                BeginInvoke(new CCShowDelegate.DelegateDo(txtClipName.SelectAll));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Restores the shortcuts turned off by txtClipName_Enter.
        /// </summary>
        private void txtClipName_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Points the clip name's NextControlToFocus at the first input of the chosen schedule tab:
        /// 0 is one-shot, 1 is repeat and 2 is repeat-every. Any other index keeps the previous
        /// target.
        /// </summary>
        private void tabScheduleConf_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabScheduleConf.SelectedIndex == 0)
                {
                    txtClipName.NextControlToFocus = tcInOneShot;
                }
                else if (tabScheduleConf.SelectedIndex == 1)
                {
                    txtClipName.NextControlToFocus = DateFromRepeat;
                }
                else if (tabScheduleConf.SelectedIndex == 2)
                {
                    txtClipName.NextControlToFocus = DateFromRepeatEvery;
                }

                // update is new schedule
                EnableIdField(true);
                CheckNewSchedule();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Cancelling validation keeps focus in txtTimeTo until IsTimeTextBoxValid accepts its
        /// text.
        /// </summary>
        private void txtTimeTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!IsTimeTextBoxValid(txtTimeTo.Text))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same rule as for txtTimeTo: focus cannot leave txtTimeFrom while its text fails
        /// IsTimeTextBoxValid.
        /// </summary>
        private void txtTimeFrom_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {

                if (!IsTimeTextBoxValid(txtTimeFrom.Text))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The tape ID box follows the same Enter/Leave pairing: shortcuts off on entry, back on
        /// when focus leaves.
        /// </summary>
        private void txtTapeId_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtTapeId_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The UMID box turns shortcuts off on entry; txtUmId_Leave turns them back on.
        /// </summary>
        private void txtUmId_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Editing the VarID may change whether this counts as a new schedule, so every keystroke
        /// re-runs the check.
        /// </summary>
        private void txtVarId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // update is new schedule
                CheckNewSchedule();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// A UMID edit triggers the same new-schedule check as a VarID edit.
        /// </summary>
        private void txtUmId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // update is new schedule
                CheckNewSchedule();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtUmId_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtVarId_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtVarId_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Every timecode and time field from here down repeats the Enter/Leave pair. Adding a
        /// field without both halves would leave shortcuts off, or on while typing.
        /// </summary>
        private void tcIntervalRepeatEvery_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcIntervalRepeatEvery_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcDurationRepeatEvery_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcDurationRepeatEvery_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The repeat-every start time box gets the same Enter/Leave treatment as the timecode
        /// fields.
        /// </summary>
        private void txtTimeFrom_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtTimeFrom_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtTimeTo_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtTimeTo_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcInRepeat_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcInRepeat_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcOutRepeat_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcOutRepeat_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcDurationRepeat_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcDurationRepeat_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// One-shot in, out and duration fields follow the same pairing as the repeat fields above.
        /// </summary>
        private void tcInOneShot_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcInOneShot_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcOutOneShot_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcOutOneShot_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcDurationOneShot_Enter(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcDurationOneShot_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Selects the current user's default bin in the send-to list. When the user manager has no
        /// default bin, -1 marks that case and the selection is left unchanged.
        /// </summary>
        private void SelectDefaultBin()
        {
            try
            {
                int idDefaultBin = -1;

                if (CUserManager.UserManager.DefaultBin != null)
                {
                    idDefaultBin = CUserManager.UserManager.DefaultBin.ID.Value;
                }

                if (idDefaultBin != -1)
                {
                    SendToList.TreeItem[] items = { new SendToList.TreeItem(SendToList.TreeItemType.BIN, idDefaultBin) };
                    if (items.Length > 0)
                        sendToList1.SelectedItems = items;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Replaces the send-to selection with a single archive entry built with ID 0, then
        /// repaints the list so the new selection shows.
        /// </summary>
        private void SelectDefaultArchive()
        {
            try
            {

                SendToList.TreeItem[] items = { new SendToList.TreeItem(SendToList.TreeItemType.ARCHIVE, 0) };
                if (items.Length > 0)
                    sendToList1.SelectedItems = items;

                sendToList1.Refresh();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The Enter key moves through the repeat tab in order: start date, then stop date, then
        /// the in timecode.
        /// </summary>
        private void DateFromRepeat_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    DateToRepeat.Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        private void DateToRepeat_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    tcInRepeat.Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// On the repeat-every tab, Enter goes from the start date to the start time and selects
        /// its text, so the next typing overwrites the old value.
        /// </summary>
        private void DateFromRepeatEvery_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    txtTimeFrom.Focus();
                    txtTimeFrom.SelectAll();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// From the start time, Enter moves to the stop date. Leaving the box still goes through
        /// txtTimeFrom_Validating, which can keep focus here.
        /// </summary>
        private void txtTimeFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r' )
                {
                    DateToRepeatEvery.Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Enter on the stop date moves to the stop time and selects its text for overwriting.
        /// </summary>
        private void DateToRepeatEvery_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    txtTimeTo.Focus();
                    txtTimeTo.SelectAll();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The last step of the repeat-every chain moves focus from the stop time to the interval
        /// timecode.
        /// </summary>
        private void txtTimeTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    tcIntervalRepeatEvery.Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Every change of the protect toggle is passed to VerifyProtectButton.
        /// </summary>
        private void btnProtect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                VerifyProtectButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Stores the layout and choices for the next instance before the form goes away. It then
        /// turns shortcuts back on, so closing while a field that turned them off has focus does
        /// not leave them off.
        /// </summary>
        private void FrmNewIngest_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SaveStaticInformations();
                
                Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Copies this instance's state into the static s_ fields read by
        /// RestoreStaticInformations. Position and view mode are always kept. The user's choices
        /// are kept only for a fresh ingest, not in edit or copy/move mode, so editing an existing
        /// item does not overwrite the remembered defaults.
        /// </summary>
        private void SaveStaticInformations()
        {
            try
            {
                s_PositionX = this.Location.X;
                s_PositionY = this.Location.Y;

                s_ViewMode = m_viewMode;

                if (!m_modeEdit && !m_fromCopyMove)
                {
                    s_Protected = btnProtect.Checked;
                    // A null selection stores null. A non-Category item throws; the exception is
                    // logged, the remaining fields are skipped and s_LayoutSaved keeps its
                    // previous value.
                    s_CategoryId = (Category)cbCategory.SelectedItem;
                    s_interestLevel = GetInterestLevel();
                    s_fillKeyType = GetFillProperty();

                    // The static lists are cleared before refilling, so they mirror the current
                    // selection rather than growing across instances.
                    s_SendTolist.Clear();
                    s_SendTolist.AddRange(sendToList1.SelectedItems);


                    s_PublishIDlist.Clear();
                    s_PublishIDlist.AddRange(publishToList1.SelectedItems);

                    // The static metadata controller is initialised from the panel's controller
                    // rather than replaced by it.
                    s_MetadataControler.Init(metadataValuesPanel1.Controller);

                }


                // The only-this-block choice is kept only while its checkbox is shown, so a hidden
                // box does not overwrite the remembered value.
                if (chkOnlyThisBlock.Visible)
                {
                    s_OnlyThisBlock = chkOnlyThisBlock.Checked;
                }
                

                // Set last, so the flag is raised only when every step above succeeded.
                s_LayoutSaved = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(17, ex);
            }
        }

        /// <summary>
        /// Applies the values stored by SaveStaticInformations, but only if a save has completed
        /// since the last ResetStaticInformations. The mode checks mirror the save: position and
        /// view mode always, the user's choices only for a fresh ingest.
        /// </summary>
        private void RestoreStaticInformations()
        {
            try
            {
                
                if (s_LayoutSaved)
                {
                    // While recording, view mode 1 is forced instead of the remembered mode.
                    if (m_IsRecording)
                    {
                        SetViewMode(1);
                    }
                    else
                    {
                        SetViewMode(s_ViewMode);
                    }

                    this.Location = new Point(s_PositionX, s_PositionY);

                    if (!m_modeEdit && !m_fromCopyMove)
                    {

                        if (s_Protected)
                        {
                            btnProtect.Checked = true;
                        }
                        else
                        {
                            btnProtect.Checked = false;
                        }

                        cbCategory.SelectedItem = s_CategoryId;

                        // The static lists are copied into new arrays, so later changes to the
                        // controls' selections do not alter them.
                        sendToList1.SelectedItems = s_SendTolist.ToArray();
                        publishToList1.SelectedItems = s_PublishIDlist.ToArray();
                        metadataValuesPanel1.Controller.Init(s_MetadataControler);

                        // Interest level and fill/key type go through their setters rather than
                        // fields, so the controls show the restored values.
                        SetInterestLevel(s_interestLevel);
                        SetClipType(s_fillKeyType);
                    }

                    if (chkOnlyThisBlock.Visible)
                    {
                        chkOnlyThisBlock.Checked = s_OnlyThisBlock;
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(17, ex);
            }
        }

        /// <summary>
        /// Only lowers the flag. The stored values stay in the static fields but are ignored by
        /// RestoreStaticInformations until the next successful save.
        /// </summary>
        private static void ResetStaticInformations()
        {
            try
            {
                s_LayoutSaved = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(17, ex);
            }
        }

        /// <summary>
        /// When checked, the change applies to this block only: the channel tree and schedule tabs
        /// are disabled while it is on and enabled again when off. Either way, EnableIdField(false)
        /// is called afterwards, whereas a tab change calls it with true.
        /// </summary>
        private void chkOnlyThisBlock_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkOnlyThisBlock.Checked)
                {
                    ipdTreeChannel.Enabled = false;
                    tabScheduleConf.Enabled = false;
                }
                else
                {
                    ipdTreeChannel.Enabled = true;
                    tabScheduleConf.Enabled = true;
                }

                EnableIdField(false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }        
        }

        #endregion

        public partial class NewIngestObject
        {

            /// <summary>
            /// Holds the settings gathered by the form for one ingest request, passed to eSave
            /// subscribers inside an IngestArg.
            /// </summary>
            private CBlock m_Block;
            private List<CIngest> m_IngestList;
            private List<TleTrackInstance> m_SelectedTracks;
            private List<CSourceControler> m_SourceControllerList;
            private List<SourceCtrlSourceItem> m_SelectedSourceItemList;
            /// <summary>
            /// Mirror the form's edit and copy/move modes, which also decide whether the static
            /// defaults are saved and restored.
            /// </summary>
            private bool m_ModeEdit;
            private bool m_FromCopyMove;
            private bool m_FromChannelExplorer;
            private bool m_ChangeAllGroup;
            private bool m_OnlyThisBlock;
            private bool m_WithPurge;
            private DateTime m_PurgeDate;
            private string m_LsmID;
            private string m_TapeID;
            private string m_ClipName;
            private string m_UmID;
            private string m_VarID;

            /// <summary>
            /// Four lists of source items: the full list, plus added, removed and untouched
            /// entries.
            /// </summary>
            private List<SourceCtrlSourceItem> m_ListOfSourceItem;
            private List<SourceCtrlSourceItem> m_ListOfAddedSourceItem;
            private List<SourceCtrlSourceItem> m_ListOfRemovedSourceItem;
            private List<SourceCtrlSourceItem> m_ListOfUntouchedSourceItem;

            private ClipFrequencyEnum m_ClipFrequency;
            private CIPRemoteConstants.TC_TYPE m_TC_Type;
            private CIPRemoteConstants.LSM_Video m_VideoFormat;

            /// <summary>
            /// One-shot schedule values. The duration is held as an Int64, while the other
            /// schedules keep durations as TimeCode.
            /// </summary>
            private TimeCode m_OneShotStartTime;
            private TimeCode m_OneShotStopTime;
            private Int64 m_OneShotDuration;
            private DateTime m_oneShotDate;

            private TimeCode m_RepeatStartTime;
            private TimeCode m_RepeatStopTime;
            private TimeCode m_RepeatDuration;

            private DateTime m_RepeatStartDate;
            private DateTime m_RepeatStopDate;
            /// <summary>
            /// Days of the week for the repeat schedule; the repeat-every schedule has its own list
            /// below.
            /// </summary>
            private List<DayOfWeek> m_RepeatFrequency;

            private DateTime m_RepeatEveryStartDateTime;
            private DateTime m_RepeatEveryStopDateTime;
            private TimeCode m_RepeatEveryEvery;
            private TimeCode m_RepeatEveryDuration;
            private List<DayOfWeek> m_RepeatEveryFrequency;

            private String[] m_Keywords;
            private CIPRemoteConstants.LsmClipProtectedStatus m_ProtectStatus;

            /// <summary>
            /// Filled from the same settings that the shortcuts set: interest level 0–3 and the
            /// fill/key type.
            /// </summary>
            private byte m_InterestLevel;
            private CIPRemoteConstants.FillAndKeyType m_FillAndKeyType;
            private String m_Owner;
            private int[] m_PublishToList;

            /// <summary>
            /// ID lists for targets, near-line storage, playlists and bins.
            /// </summary>
            private List<int> m_TargetIDList;
            private List<int> m_NearLineIDList;
            private List<int> m_PlaylistIDList;
            private List<int> m_BinIDList;
            
            private MetadataController m_MetadataControler;

            /// <summary>
            /// The properties below read and write their backing fields directly, with no checks,
            /// so null and empty values are stored as given.
            /// </summary>
            public CBlock Block {
                get { return m_Block; }
                set { m_Block = value; }
            }

            public List<CIngest> IngestList {
                get { return m_IngestList; }
                set { m_IngestList = value; }
            }
            /// <summary>
            /// The lists are exposed by reference, so a caller that changes the returned list
            /// changes this object's contents.
            /// </summary>
            public List<TleTrackInstance> SelectedTracks {
                get { return m_SelectedTracks; }
                set { m_SelectedTracks = value; }
            }
            public bool ModeEdit
            {
                get { return m_ModeEdit; }
                set { m_ModeEdit = value; }
            }
            public bool FromCopyMove
            {
                get { return m_FromCopyMove; }
                set { m_FromCopyMove = value; }
            }
            public bool FromChannelExplorer
            {
                get { return m_FromChannelExplorer; }
                set { m_FromChannelExplorer = value; }
            }
            public bool ChangeAllGroup {
                get { return m_ChangeAllGroup; }
                set { m_ChangeAllGroup = value; }
            }
            public bool OnlyThisBlock {
                get { return m_OnlyThisBlock; }
                set { m_OnlyThisBlock = value; }
            }
            public List<CSourceControler> SourceControllerList {
                get { return m_SourceControllerList; }
                set { m_SourceControllerList = value; }
            }

        }

    }
}
