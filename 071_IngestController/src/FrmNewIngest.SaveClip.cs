/*
 * Turns the ingest dialog's controls and fields into a NewIngestObject, and keeps the one-shot and
 * repeat timecode fields consistent with each other. SaveAndExit calls SaveClip, which reads
 * identifiers, sorts the source items checked in the channel tree, builds the schedule times,
 * keywords, destinations and metadata, and returns null if any step throws. SaveAndExit raises the
 * save with that object only when it is not null, and closes the form in either case. The timecode
 * handlers recompute an out, in or duration field from the other two, and most of them then call
 * CheckNewSchedule. GetTargetName and GetAssetItemByAssetId read names and asset item IDs from the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using IpdDataObject;
using IngestObject;
using ErrorManager;
using IpdContextMenu;
using CIpRemoteDb;
using CLog = Log.CLog;
using RenlaNix;
using TORVOLINMessageBox;
using LoggingManager;
using UserManager;
using ChannelManager;
using ScreenManager;
using KeywordOperations;
using BinManager;
using CAVSP;
using MetadataII;
using MetadataUI;
using XFileManager;
using SourceControler;
using IngestEngine;
using LorviDor;
using LorviDor.TimeCodeEdit;

using RecorderControler;
using ThirdPartyMetadataManager;

using CommandQueuing;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using Target = IpdDataObject.Target;
namespace IngestController
{
    public partial class FrmNewIngest : LorviDor.IpdForm, IpdInterfaces.IKeywordListener
    {

        /// <summary>
        /// Builds the object in one pass inside a single try block; any exception on the way logs
        /// the error and discards the partly filled object, so callers must treat a null return as
        /// failure.
        /// </summary>
        internal NewIngestObject SaveClip()
        {
            NewIngestObject lNewIngestObj = null;
            try
            {
                lNewIngestObj = new NewIngestObject();
                lNewIngestObj.IngestList = m_ingestList;
                lNewIngestObj.SelectedTracks = m_selectedTracks;
                lNewIngestObj.FromChannelExplorer = m_fromChannelExplorer;
                lNewIngestObj.FromCopyMove = m_fromCopyMove;
                lNewIngestObj.ChangeAllGroup = m_changeAllGroup;
                lNewIngestObj.Block = m_block;
                // OnlyThisBlock is true only when the checkbox is both visible and checked; a
                // hidden checkbox gives false whatever its Checked state.
                if (chkOnlyThisBlock.Visible == false)
                {
                    lNewIngestObj.OnlyThisBlock = false;
                }
                else
                {
                    if (chkOnlyThisBlock.Checked)
                    {
                        lNewIngestObj.OnlyThisBlock = true;
                    }
                    else
                    {
                        lNewIngestObj.OnlyThisBlock = false;
                    }
                }
                // The four lists are created fresh on each call: ListOfSourceItem gets every
                // checked item, while the other three sort items by comparing the tree against
                // m_selectedSourceItem.
                lNewIngestObj.ListOfSourceItem = new List<SourceCtrlSourceItem>();
                lNewIngestObj.ListOfAddedSourceItem = new List<SourceCtrlSourceItem>();
                lNewIngestObj.ListOfRemovedSourceItem = new List<SourceCtrlSourceItem>();
                lNewIngestObj.ListOfUntouchedSourceItem = new List<SourceCtrlSourceItem>();
                lNewIngestObj.ModeEdit = m_modeEdit;
                lNewIngestObj.FromCopyMove = m_fromCopyMove;
                lNewIngestObj.FromChannelExplorer = m_fromChannelExplorer;
                lNewIngestObj.ChangeAllGroup = m_changeAllGroup;
                lNewIngestObj.WithPurge = m_withPurge;
                lNewIngestObj.PurgeDate = m_purgeDate;

                // An empty text box leaves the matching property at whatever default
                // NewIngestObject gives it, rather than setting an empty string.
                if (txtLsmID.Text.Length > 0)
                    lNewIngestObj.LsmID = txtLsmID.Text;
                if (txtTapeId.Text.Length > 0)
                    lNewIngestObj.TapeID = txtTapeId.Text;
                if (txtClipName.Text.Length > 0)
                    lNewIngestObj.ClipName = txtClipName.Text;
                // UmID and VarID also need their box to be enabled, so text in a disabled box is
                // ignored even when it is not empty.
                if (txtUmId.Enabled && txtUmId.Text.Length > 0)
                    lNewIngestObj.UmID = txtUmId.Text;
                if (txtVarId.Enabled && txtVarId.Text.Length > 0)
                    lNewIngestObj.VarID = txtVarId.Text;

                // Only the top-level nodes and their direct children are visited. Each Tag is cast
                // to SourceCtrlSourceItem, so a Tag of another type throws InvalidCastException
                // and SaveClip returns null.
                foreach (IpdTreeNode locNodeLevel1 in ipdTreeChannel.Nodes)
                {
                    SourceCtrlSourceItem locSourceItem = (SourceCtrlSourceItem)locNodeLevel1.Tag;
                    // Example of the sorting: checked and already selected goes to untouched;
                    // checked and not selected goes to added; unchecked and selected goes to
                    // removed; unchecked and not selected is skipped entirely.
                    if (locNodeLevel1.CheckState == CheckState.Checked)
                    {
                        if (IsSourceItemInList(locSourceItem,m_selectedSourceItem))
                        {
                            lNewIngestObj.ListOfUntouchedSourceItem.Add(locSourceItem);
                        }
                        else
                        {
                            lNewIngestObj.ListOfAddedSourceItem.Add(locSourceItem);
                        }
                        lNewIngestObj.ListOfSourceItem.Add(locSourceItem);
                    }
                    else
                    {
                        if (IsSourceItemInList(locSourceItem, m_selectedSourceItem))
                        {
                            lNewIngestObj.ListOfRemovedSourceItem.Add(locSourceItem);
                        }
                    }
                    // Children are sorted the same way as their parent, and separately from it, so
                    // a child can count as added while its parent is unchecked.
                    foreach (IpdTreeNode locNodeLevel2 in locNodeLevel1.Nodes)
                    {
                        if (locNodeLevel2.CheckState == CheckState.Checked)
                        {
                            if (IsSourceItemInList((SourceCtrlSourceItem)locNodeLevel2.Tag, m_selectedSourceItem))
                            {
                                lNewIngestObj.ListOfUntouchedSourceItem.Add((SourceCtrlSourceItem)locNodeLevel2.Tag);
                            }
                            else
                            {
                                lNewIngestObj.ListOfAddedSourceItem.Add((SourceCtrlSourceItem)locNodeLevel2.Tag);
                            }
                            lNewIngestObj.ListOfSourceItem.Add((SourceCtrlSourceItem)locNodeLevel2.Tag);
                        }
                        else
                        {
                            if (IsSourceItemInList((SourceCtrlSourceItem)locNodeLevel2.Tag, m_selectedSourceItem))
                            {
                                lNewIngestObj.ListOfRemovedSourceItem.Add((SourceCtrlSourceItem)locNodeLevel2.Tag);
                            }
                        }
                    }
                }


    
                // Tab index 0 maps to OneShot, 1 to Repeat and 2 to RepeatEvery; any other index
                // leaves ClipFrequency at its default.
                if (tabScheduleConf.SelectedIndex == 0)
                    lNewIngestObj.ClipFrequency = NewIngestObject.ClipFrequencyEnum.OneShot;
                else if (tabScheduleConf.SelectedIndex == 1)
                    lNewIngestObj.ClipFrequency = NewIngestObject.ClipFrequencyEnum.Repeat;
                else if (tabScheduleConf.SelectedIndex == 2)
                    lNewIngestObj.ClipFrequency = NewIngestObject.ClipFrequencyEnum.RepeatEvery;

                lNewIngestObj.TC_Type = m_type;
                // m_videoformat is cast to the LSM_Video enum, so its numeric value must match one
                // of that enum's members.
                lNewIngestObj.VideoFormat = (RenlaNix.CIPRemoteConstants.LSM_Video)m_videoformat;
               
                

                // The one-shot date is stored even when neither in nor out time is set.
                lNewIngestObj.OneShotDate = CalendarOneShot.SelectionStart.Date;
                if (tcInOneShot.Value.PrimaryTc.Value.IsNull == false)
                {
                    // The freshly built TimeCode is replaced at once by the clone of the control's
                    // value; SetDate then attaches the calendar date to that clone.
                    lNewIngestObj.OneShotStartTime = new TimeCode(m_videoformat);  
                    lNewIngestObj.OneShotStartTime = (TimeCode)tcInOneShot.Value.PrimaryTc.Value.Clone();
                    lNewIngestObj.OneShotStartTime.SetDate(CalendarOneShot.SelectionStart.Date);
                }
                if (tcOutOneShot.Value.PrimaryTc.Value.IsNull == false)
                {
                    lNewIngestObj.OneShotStopTime = new TimeCode(m_videoformat);
                    lNewIngestObj.OneShotStopTime = (TimeCode)tcOutOneShot.Value.PrimaryTc.Value.Clone();
                    // When the in time is at or after the out time, the stop is placed on the
                    // following day. Example: in 23:00 and out 01:00 on the selected date give a
                    // stop at 01:00 the next day. Equal in and out also push the stop to the next
                    // day.
                    if (tcInOneShot.Value.PrimaryTc.Value.ToIRQ() >= tcOutOneShot.Value.PrimaryTc.Value.ToIRQ())
                        lNewIngestObj.OneShotStopTime.SetDate(CalendarOneShot.SelectionStart.Date.AddDays(1));
                    else
                        lNewIngestObj.OneShotStopTime.SetDate(CalendarOneShot.SelectionStart.Date);
                    // The duration is stored as an IRQ number and only when an out time exists; it
                    // is the difference between the dated stop and the dated start.
                    lNewIngestObj.OneShotDuration = TimeCode.GetDuration(lNewIngestObj.OneShotStopTime, lNewIngestObj.OneShotStartTime).ToIRQ();
                }
                lNewIngestObj.RepeatStartDate = DateFromRepeat.Value.Date;
                lNewIngestObj.RepeatStopDate = DateToRepeat.Value.Date;
                // Unlike the one-shot times, repeat times are rebuilt from the IRQ value with the
                // form's video format and type, and no date is attached.
                if (tcInRepeat.Value.PrimaryTc.Value.IsNull == false)
                {
                    lNewIngestObj.RepeatStartTime = new TimeCode(m_videoformat, m_type);
                    lNewIngestObj.RepeatStartTime.SetIRQ(tcInRepeat.Value.PrimaryTc.Value.ToIRQ());
                }
                if (tcOutRepeat.Value.PrimaryTc.Value.IsNull == false)
                {
                    lNewIngestObj.RepeatStopTime = new TimeCode(m_videoformat, m_type);
                    lNewIngestObj.RepeatStopTime.SetIRQ(tcOutRepeat.Value.PrimaryTc.Value.ToIRQ());
                    // RepeatDuration is only computed when an out time exists, so with no out time
                    // it keeps its default.
                    lNewIngestObj.RepeatDuration = new TimeCode(m_videoformat, m_type);
                    lNewIngestObj.RepeatDuration.SetValue(TimeCode.GetDuration(lNewIngestObj.RepeatStopTime, lNewIngestObj.RepeatStartTime));
                }
                // Days are read from the checked list box by GetSelectedDays.
                lNewIngestObj.RepeatFrequency = GetSelectedDays(clbDayRepeat);
                // The start combines the picker's date with hours and minutes parsed from the text
                // box in 24-hour "HH:mm" form using the current culture. Example: "07:30" gives
                // that date at 07:30; text that does not parse leaves the time at midnight.
                lNewIngestObj.RepeatEveryStartDateTime = DateFromRepeatEvery.Value.Date;
                DateTime locTimeFrom;
                if (DateTime.TryParseExact(txtTimeFrom.Text, "HH:mm", null, DateTimeStyles.None, out locTimeFrom))
                {
                    lNewIngestObj.RepeatEveryStartDateTime = lNewIngestObj.RepeatEveryStartDateTime.AddHours(locTimeFrom.Hour);
                    lNewIngestObj.RepeatEveryStartDateTime = lNewIngestObj.RepeatEveryStartDateTime.AddMinutes(locTimeFrom.Minute);
                }
                // The stop date and time are built the same way from the second picker and
                // txtTimeTo.
                lNewIngestObj.RepeatEveryStopDateTime = DateToRepeatEvery.Value.Date;
                DateTime locTimeTo;
                if (DateTime.TryParseExact(txtTimeTo.Text, "HH:mm", null, DateTimeStyles.None, out locTimeTo))
                {
                    lNewIngestObj.RepeatEveryStopDateTime = lNewIngestObj.RepeatEveryStopDateTime.AddHours(locTimeTo.Hour);
                    lNewIngestObj.RepeatEveryStopDateTime = lNewIngestObj.RepeatEveryStopDateTime.AddMinutes(locTimeTo.Minute);
                }
                // Interval and duration are copied as IRQ values into new timecodes carrying the
                // form's format and type; null controls leave the properties unset.
                if (tcIntervalRepeatEvery.Value.PrimaryTc.Value.IsNull == false)
                {
                    lNewIngestObj.RepeatEveryEvery = new TimeCode(m_videoformat, m_type);
                    lNewIngestObj.RepeatEveryEvery.SetIRQ(tcIntervalRepeatEvery.Value.PrimaryTc.Value.ToIRQ());
                }
                if (tcDurationRepeatEvery.Value.PrimaryTc.Value.IsNull == false)
                {
                    lNewIngestObj.RepeatEveryDuration = new TimeCode(m_videoformat, m_type);
                    lNewIngestObj.RepeatEveryDuration.SetIRQ(tcDurationRepeatEvery.Value.PrimaryTc.Value.ToIRQ());
                }
                lNewIngestObj.RepeatEveryFrequency = GetSelectedDays(clbDayRepeatEvery);
                // The five keyword boxes always give exactly five entries, each trimmed, so a
                // blank box stores an empty string.
                string[] locListOfKeyword = { txtKeyword1.Text, txtKeyword2.Text, txtKeyword3.Text, txtKeyword4.Text, txtKeyword5.Text };
                if (locListOfKeyword != null)
                {
                    lNewIngestObj.Keywords = new string[5];
                    for (int locIndex = 0; locIndex < locListOfKeyword.Length; ++locIndex)
                    {
                        lNewIngestObj.Keywords[locIndex] = locListOfKeyword[locIndex].Trim();
                    }
                }
                lNewIngestObj.InterestLevel = GetInterestLevel();
                lNewIngestObj.FillAndKeyType = GetFillProperty();  
                lNewIngestObj.ProtectedStatus = GetProtectStatus();
                // Owner is taken only while the combo is enabled; an enabled combo with nothing
                // selected makes ToString throw, and SaveClip then returns null.
                if (cbOwner.Enabled)
                {
                    lNewIngestObj.Owner = cbOwner.SelectedItem.ToString();  
                }
                // A category with ID 0 is treated as no category, and Category is left unset.
                if (cbCategory.SelectedItem != null)
                {
                    if (((Category)cbCategory.SelectedItem).ID.Value != 0)
                        lNewIngestObj.Category = ((Category)cbCategory.SelectedItem).ID.Value;
                }
                



                lNewIngestObj.PublishToList = new int[publishToList1.SelectedItems.Length];
                // PublishToList ends up holding the array returned by SelectedItems; the array
                // allocated on the line before is replaced.
                lNewIngestObj.PublishToList = publishToList1.SelectedItems;

                List<int> lSendToBinIDs = new List<int>();
                List<int> lSendToTargetIDs = new List<int>();
                List<int> lSendToPlaylistIDs = new List<int>();
                List<int> lSendToNearlineIDs = new List<int>();
                // GetSendTo assigns all four lists through out parameters, so the empty lists
                // created just above are replaced.
                GetSendTo(out lSendToBinIDs, out lSendToTargetIDs, out lSendToPlaylistIDs, out lSendToNearlineIDs);

                lNewIngestObj.BinIDList = new List<int>();
                // The user's default bin is added only when m_sendToDefaultBin is set and the
                // send-to choice does not already contain it, so it is not listed twice there.
                if (m_sendToDefaultBin == true && lSendToBinIDs.Contains(UserManager.CUserManager.UserManager.DefaultBin.ID.Value) == false)
                {
                    lSendToBinIDs.Add(UserManager.CUserManager.UserManager.DefaultBin.ID.Value);
                }
                // Each destination list is the send-to IDs chosen in the dialog followed by the
                // IDs held in the matching m_ field. The two sources are not merged, so an ID
                // present in both appears twice.
                lNewIngestObj.BinIDList.AddRange(lSendToBinIDs);
                lNewIngestObj.BinIDList.AddRange(m_binIds);
                lNewIngestObj.TargetIDList = new List<int>();
                lNewIngestObj.TargetIDList.AddRange(lSendToTargetIDs);
                lNewIngestObj.TargetIDList.AddRange(m_targetIds);
                lNewIngestObj.PlaylistIDList = new List<int>();
                lNewIngestObj.PlaylistIDList.AddRange(lSendToPlaylistIDs);
                lNewIngestObj.PlaylistIDList.AddRange(m_playlistIds);
                lNewIngestObj.NearLineIDList = new List<int>();
                lNewIngestObj.NearLineIDList.AddRange(lSendToNearlineIDs);
                lNewIngestObj.NearLineIDList.AddRange(m_nearlineIds);

                // Metadata is copied only when a controller exists, has a current profile and that
                // profile's ID is not -1; otherwise MetadataController and ProfileID stay unset.
                if (metadataValuesPanel1.Controller != null)
                {
                    if (metadataValuesPanel1.Controller.CurrentProfile != null)
                    {
                        if (metadataValuesPanel1.Controller.CurrentProfile.ID.Value != -1)
                        {

                            // The object stores a Clone of the panel's controller rather than the
                            // panel's own instance.
                            lNewIngestObj.MetadataController = (MetadataII.MetadataController) metadataValuesPanel1.Controller.Clone();
                           
                            lNewIngestObj.ProfileID = metadataValuesPanel1.Controller.CurrentProfile.ID.Value;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Resetting to null is how failure reaches SaveAndExit, which then skips raising
                // the save.
                lNewIngestObj = null;
                CLog.Log.AddException(m_LogType, ex);
            }
            return lNewIngestObj;
        }

        
        /// <summary>
        /// Sets DialogResult to OK and calls RaiseSave only when SaveClip succeeds, but closes the
        /// form either way. A failed save therefore closes the dialog without OK and without the
        /// event, and the error appears only in the log.
        /// </summary>
        internal void SaveAndExit()
        {
            try
            {
                NewIngestObject lNewIngestObj = SaveClip();
                if (lNewIngestObj != null)
                {
                    this.DialogResult = DialogResult.OK;
                    RaiseSave(lNewIngestObj);
                }
                Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }  

        private void btnSaveExit_Click(object sender, EventArgs e)
        {
            SaveAndExit();
        }

        /// <summary>
        /// Prefers the source item's target over its directory: it loads the matching row from the
        /// database on each call and returns its name. It returns a fixed error text when neither
        /// ID is set or loading throws.
        /// </summary>
        private string GetTargetName(SourceCtrlSourceItem si)
        {
            try
            {
                if (((SourceItem)si).SourceItemTargetID.IsNull == false)
                {
                    Target lTarget = new Target();
                    lTarget.ID.Value = (int)((SourceItem)si).SourceItemTargetID;
                    lTarget.LoadFromDB(false);
                    return lTarget.Name.Value;
                }
                if (((SourceItem)si).SourceItemDirectoryID.IsNull == false)
                {
                    IpdDataObject.Directory lDir = new IpdDataObject.Directory();
                    lDir.ID.Value = (int)((SourceItem)si).SourceItemDirectoryID;
                    lDir.LoadFromDB(false);
                    return lDir.Name.Value;

                }
                return "Error - Not Defined";
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return "Error - Not Defined";
            }
        }

        /// <summary>
        /// Returns the IDs of the asset's own AssetItem rows, followed by those of other assets
        /// that share its non-null MSListID. Example: asset 10 and asset 11 both with MSListID 3
        /// give the items of 10, then those of 11. Null IDs are skipped, and on an error the list
        /// gathered so far, possibly empty, is returned.
        /// </summary>
        internal List<int> GetAssetItemByAssetId(int _assetId)
        {
            CIpRemoteDb.CIpRemoteDb locDbLink = null;
            SqlDataReader locReader = null;
            List<int> locAssetItemList = new List<int>();
            String locQuery = "";
            try
            {
                locDbLink = new CIpRemoteDb.CIpRemoteDb("GetAssetItemByAssetId", m_LogType);
                locQuery = "Select ID from AssetItem where AssetID = @1";
                locDbLink.Select(ref locReader, locQuery, _assetId);
                if (locReader != null)
                {
                    while (locReader.Read())
                    {
                        if (locReader.IsDBNull(0) == false)
                        {
                            locAssetItemList.Add(locReader.GetInt32(0));
                        }
                    }
                    locReader.Close();
                    locReader = null;
                }    

                // The link used by the first query is destroyed and a new one is opened for the
                // second query.
                locDbLink.Destroy();
                locDbLink = null;
                locDbLink = new CIpRemoteDb.CIpRemoteDb("GetAssetItemByAssetId", m_LogType);
                // "ID != @1" keeps the asset's own items from being added a second time. An asset
                // whose MSListID is null matches no rows in the subquery, so only the first query
                // contributes.
                locQuery = "Select ID from AssetItem where AssetID IN (SELECT ID FROM Asset WHERE MSListID = (Select MSListID from Asset where ID = @1) AND ID != @1 AND MSListID IS NOT NULL)";
                locDbLink.Select(ref locReader, locQuery, _assetId);
                if (locReader != null)
                {
                    while (locReader.Read())
                    {
                        if (locReader.IsDBNull(0) == false)
                        {
                            locAssetItemList.Add(locReader.GetInt32(0));
                        }
                    }
                    locReader.Close();
                    locReader = null;
                }    
                
              
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                            
                // Closes any reader or link left open when an exception stopped the queries
                // partway; its own try block keeps a cleanup failure from leaving the method, and
                // such an error is only logged.
                try
                {
                    if (locReader != null)
                    {
                        locReader.Close();
                        locReader = null;
                    }
                    if (locDbLink != null)
                    {
                        locDbLink.Destroy();
                        locDbLink = null;
                    }
                
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return locAssetItemList;
        }

        #region time code
        /// <summary>
        /// Converts the timecode to a DateTime on the selected one shot date.
        /// </summary>
        private void tcInOneShot_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // The date comes from the one-shot calendar and the hours, minutes and seconds
                // from the picked timecode; the frame is passed to SetDateTime separately.
                DateTime locDateTime = new DateTime(CalendarOneShot.SelectionStart.Year, CalendarOneShot.SelectionStart.Month, CalendarOneShot.SelectionStart.Day,
                    e.TimeCodeGlobalInfo.PrimaryTc.Value.Hour, e.TimeCodeGlobalInfo.PrimaryTc.Value.Minute, e.TimeCodeGlobalInfo.PrimaryTc.Value.Second);

                TimeCode locTimeCode = new TimeCode();
                locTimeCode.SetDateTime(locDateTime, e.TimeCodeGlobalInfo.PrimaryTc.Value.Frame, false);
                tcInOneShot.SetValue(locTimeCode);
                CheckNewSchedule();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The repeat and duration GotoTC handlers copy the picked timecode into their control as
        /// it is, without a date, and then re-check the schedule.
        /// </summary>
        private void tcIntervalRepeatEvery_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                tcIntervalRepeatEvery.SetValue(e.TimeCodeGlobalInfo.PrimaryTc.Value);
                CheckNewSchedule();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcDurationRepeatEvery_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                tcDurationRepeatEvery.SetValue(e.TimeCodeGlobalInfo.PrimaryTc.Value);
                CheckNewSchedule();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcInRepeat_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                tcInRepeat.SetValue(e.TimeCodeGlobalInfo.PrimaryTc.Value);
                CheckNewSchedule();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcOutRepeat_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // The out value is assigned directly to the control's Value and then passed to
                // SetValue as well.
                tcOutRepeat.Value.PrimaryTc.Value = e.TimeCodeGlobalInfo.PrimaryTc.Value;
                tcOutRepeat.SetValue(e.TimeCodeGlobalInfo.PrimaryTc.Value);
                CheckNewSchedule();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcDurationRepeat_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                tcDurationRepeat.SetValue(e.TimeCodeGlobalInfo.PrimaryTc.Value);
                CheckNewSchedule();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcOutOneShot_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // Builds the same calendar-dated timecode as the in handler, and stores a clone of
                // it in the control's Value before calling SetValue.
                DateTime locDateTime = new DateTime(CalendarOneShot.SelectionStart.Year, CalendarOneShot.SelectionStart.Month, CalendarOneShot.SelectionStart.Day,
                    e.TimeCodeGlobalInfo.PrimaryTc.Value.Hour, e.TimeCodeGlobalInfo.PrimaryTc.Value.Minute, e.TimeCodeGlobalInfo.PrimaryTc.Value.Second);

                TimeCode locTimeCode = new TimeCode();
                locTimeCode.SetDateTime(locDateTime, e.TimeCodeGlobalInfo.PrimaryTc.Value.Frame, false);
                tcOutOneShot.Value.PrimaryTc.Value = (TimeCode)locTimeCode.Clone();
                tcOutOneShot.SetValue(locTimeCode);            
                CheckNewSchedule();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcDurationOneShot_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                tcDurationOneShot.SetValue(e.TimeCodeGlobalInfo.PrimaryTc.Value);                
                CheckNewSchedule();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        
        /// <summary>
        /// Derives the out time as in plus duration, and only when both are set.
        /// </summary>
        private void tcDurationOneShot_Validated(object sender, EventArgs e)
        {
            if (tcDurationOneShot.Value.PrimaryTc.Value.IsNull == false && tcInOneShot.Value.PrimaryTc.Value.IsNull == false)
            {
                tcOutOneShot.SetValue(tcInOneShot.Value.PrimaryTc.Value + tcDurationOneShot.Value.PrimaryTc.Value);                    
            }
        }

        /// <summary>
        /// Same rule for the repeat fields: out becomes in plus duration when both are set.
        /// </summary>
        private void tcDurationRepeat_Validated(object sender, EventArgs e)
        {
            try
            {
                if (tcDurationRepeat.Value.PrimaryTc.Value.IsNull == false && tcInRepeat.Value.PrimaryTc.Value.IsNull == false)
                {
                    tcOutRepeat.SetValue(tcInRepeat.Value.PrimaryTc.Value + tcDurationRepeat.Value.PrimaryTc.Value);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Recomputes the one-shot duration from in and out. When out's IRQ is below in's, the stop
        /// is dated the next day. Example: in 22:00 and out 02:00 give a four-hour duration. The
        /// stop-minus-start difference is cast to uint.
        /// </summary>
        private void tcInOneShot_Validated(object sender, EventArgs e)
        {
            if (tcInOneShot.Value.PrimaryTc.Value.IsNull == false
                && tcOutOneShot.Value.PrimaryTc.Value.IsNull == false
                && tcOutOneShot.Value != tcInOneShot.Value)
            {
                TimeCode locStart = (TimeCode)tcInOneShot.Value.PrimaryTc.Value.Clone();
                TimeCode locStop = (TimeCode)tcOutOneShot.Value.PrimaryTc.Value.Clone();
                bool locNextDay = locStop.ToIRQ() < locStart.ToIRQ();
                locStart.SetDate(CalendarOneShot.SelectionStart.Date);
                locStop.SetDate(locNextDay ? CalendarOneShot.SelectionStart.Date.AddDays(1) : CalendarOneShot.SelectionStart.Date);
                uint locIRQDuration = (uint)(locStop - locStart);
                TimeCode locTimeCode = new TimeCode(m_videoformat);
                locTimeCode.SetIRQ(locIRQDuration);
                tcDurationOneShot.SetValue(locTimeCode);
            }
        }

        /// <summary>
        /// Same calculation for the repeat fields; today serves only as a common base date, and the
        /// stop moves one day later when its IRQ is below the start's.
        /// </summary>
        private void tcInRepeat_Validated(object sender, EventArgs e)
        {
            try
            {
                if (tcInRepeat.Value.PrimaryTc.Value.IsNull == false
                    && tcOutRepeat.Value.PrimaryTc.Value.IsNull == false && tcOutRepeat.Value != tcInRepeat.Value)
                {
                    TimeCode locStart = (TimeCode)tcInRepeat.Value.PrimaryTc.Value.Clone();
                    TimeCode locStop = (TimeCode)tcOutRepeat.Value.PrimaryTc.Value.Clone();
                    bool locNextDay = locStop.ToIRQ() < locStart.ToIRQ();
                    locStart.SetDate(DateTime.Today);
                    locStop.SetDate(locNextDay ? DateTime.Today.AddDays(1) : DateTime.Today);
                    uint locIRQDuration = (uint)(locStop - locStart);
                    TimeCode locTimeCode = new TimeCode(m_videoformat);
                    locTimeCode.SetIRQ(locIRQDuration);
                    tcDurationRepeat.SetValue(locTimeCode);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        
        /// <summary>
        /// Runs only while the out control is enabled. It dates the out value from the in value's
        /// own date, adding a day when out is earlier than in, then stores out minus in as the
        /// duration. CheckNewSchedule is called only when the two values differ.
        /// </summary>
        private void tcOutOneShot_Validated(object sender, EventArgs e)
        {
            try
            {
                if (tcOutOneShot.Enabled)
                {
                    DateTime locInDateTime = tcInOneShot.Value.PrimaryTc.Value.ToDateTime();
                    if (tcOutOneShot.Value.PrimaryTc.Value.ToIRQ() < tcInOneShot.Value.PrimaryTc.Value.ToIRQ())
                        locInDateTime = locInDateTime.AddDays(1);
                    tcOutOneShot.Value.PrimaryTc.Value.SetDate(locInDateTime);

                    if (tcOutOneShot.Value != tcInOneShot.Value)
                    {
                        uint locIRQDuration = (uint)(tcOutOneShot.Value.PrimaryTc.Value - tcInOneShot.Value.PrimaryTc.Value);
                        TimeCode locTimeCode = new TimeCode(m_videoformat);
                        locTimeCode.SetIRQ(locIRQDuration);
                        tcDurationOneShot.SetValue(locTimeCode);
                        CheckNewSchedule();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion 

    }
}
