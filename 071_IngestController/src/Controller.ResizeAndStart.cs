/*
 * Reacts to engine events on scheduled ingest blocks and runs the database lookups those handlers
 * need. When an Event or Live block is resized, the resize handler reloads the clip and clamps the
 * new TC IN and TC OUT against the current SDTI time of day. It copies the result into the block's
 * asset and asset item, gathers the linked tracks, then either opens the new-ingest form or saves
 * directly through m_frmNewIngest_eSave. Each query helper opens its own CIpRemoteDb connection
 * and destroys it in a finally block, returning an empty list or 0 when anything fails.
 * StartIngest collects the selected tracks, refuses to start while any of them records a growing
 * clip, and hands them to CreateNewBlock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IngestEngine;
using IngestObject;
using CLog = Log.CLog;
using XFileManager;
using ScreenManager;
using ErrorManager;
using RecorderControler;
using ChannelManager;
using IpdDataObject;
using SourceControler;
using System.Data;
using System.IO;
using RenlaNix;
using TorvoLinReturnCode;
using TORBETOR;
using TORVOLINMessageBox;
using UserManager;
using MonitoringManager;
using System.Data.SqlClient;
using PlayerControler;
using TorvoLinReturnCode.General;
using BinManager;
using StatusPollingII;
using CIpRemoteDb;
using IpdUtilities;
using ThirdPartyMetadataManager;
using MetadataUI;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using Clip = IpdDataObject.Clip;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
namespace IngestController
{
    internal partial class Controller
    {
        #region Event
        #region Engine Event
        /// <summary>
        /// /Event raised when a trim is done. It is used to keep the TC IN/ TC OUT in scheduler and db up to date
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_engineController_eResizeBlock(object sender, ResizeBlockEventArgs e)
        {
            // Every exception in the handler is caught at the end and logged, so a failed resize
            // never reaches the engine. Block fields already changed before the failure keep their
            // new values.
            try
            {
                // Only Event and Live blocks are handled; for any other status the handler returns
                // without reading or changing the clip.
                if (e.block.Status == CBlock.BlockStatus.Event || e.block.Status == CBlock.BlockStatus.Live)
                {
                    // tod is the current SDTI time of day. It decides whether the clip is upcoming
                    // or already recording, and it is the lowest value a moved TC OUT may take.
                    TimeCode tod = StatusPollingClient.GetSDTIDate();
                    // Indexing IngestList by the event's track throws when the track is out of
                    // range; the outer catch then logs and nothing is resized.
                    CIngest ingest = m_view.IngestList[e.tleTrackInstance.track];

                    // The clip is reloaded from the database by the block's asset item ID, so the
                    // comparisons below are made against the stored TOD values, not the block's
                    // in-memory copy.
                    Clip CurrentClip = new Clip();
                    CurrentClip.IPClipID.Value = e.block.IngestBlock.AssetItem.Value.ID.Value;
                    CurrentClip.LoadFromDBEx(false);

                    // These flags record which edge the user actually moved. The upcoming-clip
                    // branch writes back only the flagged edges.
                    bool change_IN = false;
                    bool change_OUT = false;

                    // A moved edge that leaves tcout at or before tcin is logged and ends the
                    // handler before anything is written, so the clip and the block keep their old
                    // times.
                    if (e.tcin != CurrentClip.TCInTOD.Value)
                    {
                        if (e.tcout <= e.tcin)
                        {
                            CLog.Log.AddException(m_LogType, "Cannot have tcou<tcin after resize");
                            return;
                        }
                        change_IN = true;
                    }
                    if (e.tcout != CurrentClip.TCOutTOD.Value)
                    {
                        if (e.tcout <= e.tcin)
                        {
                            CLog.Log.AddException(m_LogType, "Cannot have tcou<tcin after resize");
                            return;
                        }
                        change_OUT = true;
                        // Example: if TC OUT is dragged to 10:00:00:00 while tod is 10:05:00:00,
                        // e.tcout becomes tod, so the clip is never stored with a TC OUT in the
                        // past.
                        if (!(e.tcout.Units > tod.Units))
                        {
                            e.tcout = tod;//Pour éviter que le clip s'inscrive avec un tcout< tod
                        }
                    }

                    #region Change Clip  Values
                    // First case: the clip is recording now (stored TC IN before tod, stored TC
                    // OUT after tod) and its OUT edge moved, or the block is an Event whose clip
                    // has no LimitOut. Only TC OUT and the duration are rewritten here; TC IN
                    // stays as stored.
                    if ((CurrentClip.TCInTOD.Value.Units < tod.Units
                    && CurrentClip.TCOutTOD.Value.Units > tod.Units
                    && change_OUT)//Growing
                    ||
                    (e.block.Status == CBlock.BlockStatus.Event
                    && CurrentClip.LimitOut.IsNull))
                    {
                        CurrentClip.TCOutTOD.Value = e.tcout;
                        CurrentClip.TCOut.Value = e.tcout;
                        // The duration is the difference of the two TOD values in IRQ units, cast
                        // to int. For example, with 1000 for IN and 1500 for OUT, TCDuration
                        // becomes 500.
                        CurrentClip.TCDuration.Value = (int)(CurrentClip.TCOutTOD.Value.ToIRQ() - CurrentClip.TCInTOD.Value.ToIRQ());
                    }
                    else if (CurrentClip.TCInTOD.Value.Units > tod.Units)
                    {
                        // Second case: the clip has not started yet (stored TC IN after tod). When
                        // neither case applies, for example a clip that already ended, the clip
                        // times stay as loaded.
                        TimeCode res = (TimeCode)e.tcin.Clone();

                        // A requested TC IN that lies before tod is replaced by the value from
                        // StatusPollingClient.GetSDTITcIn, so an upcoming clip cannot be pulled
                        // back into the past.
                        if (e.tcin.Units < tod.Units)//ContribMode
                        {
                            res = StatusPollingClient.GetSDTITcIn();
                        }
                        // Only the moved edges are copied, so a drag of TC OUT alone keeps the
                        // stored TC IN, and res is used only when change_IN is set.
                        if (change_IN)
                        {

                                CurrentClip.TCInTOD.Value = res;
                                CurrentClip.TCIn.Value = res;
                        }
                        if (change_OUT)
                        {
                            CurrentClip.TCOutTOD.Value = e.tcout;
                            CurrentClip.TCOut.Value = e.tcout;
                        }
                        // The duration is recomputed from the TOD values whichever edge changed,
                        // and also when neither did.
                        CurrentClip.TCDuration.Value = (int)(CurrentClip.TCOutTOD.Value.ToIRQ() - CurrentClip.TCInTOD.Value.ToIRQ());
                    }

                    // m_type is stamped on both TOD timecodes whichever branch ran, including when
                    // no time changed.
                    CurrentClip.TCInTOD.Value.Type = m_type;
                    CurrentClip.TCOutTOD.Value.Type = m_type;


                    CBlock block = e.block;

                    // The block's asset receives the plain TC fields and its asset item the TOD
                    // fields, so the block mirrors the clip before the form or the direct save
                    // reads it.
                    block.IngestBlock.Asset.Value.TCDuration.Value = CurrentClip.TCDuration.Value;
                    block.IngestBlock.Asset.Value.TCIn.Value = CurrentClip.TCIn.Value;
                    block.IngestBlock.Asset.Value.TCOut.Value = CurrentClip.TCOut.Value;
                    block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value = CurrentClip.TCInTOD.Value;
                    block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value = CurrentClip.TCOutTOD.Value;
                    #endregion


                    #region ResizeMSVideo
                    // Sub-track 0 of the resized track is always the first entry of
                    // clipSelectedList; the linked positions are appended after it.
                    TleTrackInstance tleTrReaderInstance = new TleTrackInstance(e.tleTrackInstance.track, 0);

                    List<TleTrackInstance> clipSelectedList = new List<TleTrackInstance>();
                    clipSelectedList.Add(tleTrReaderInstance);

                    // With ganged items included, this lists the asset items of this asset and of
                    // other assets that share its MSListID. Each one is mapped to its source item
                    // ID, and every (track, sub-track) position whose current source item has that
                    // ID is added to the selection.
                    List<int> giProxyAssetItemRelatedToMainAssetItem = GetAssetItemByAssetId(block.IngestBlock.Asset.Value.ID.Value);
                    foreach (int assetItemRelatedToMainAssetItem in giProxyAssetItemRelatedToMainAssetItem)
                    {
                        int sourceItemIDRelatedToMainAssetItem = GetSourceItemIDByAssetItemId(assetItemRelatedToMainAssetItem);
                        for (int i = 0; i < m_view.IngestList.Count; i++)
                        {
                            for (int j = 0; j < m_view.IngestList[i].SourceController.CurrentSourceItems.Count; j++)
                            {
                                if (m_view.IngestList[i].SourceController.CurrentSourceItems[j].ID.Value == sourceItemIDRelatedToMainAssetItem)
                                {
                                    clipSelectedList.Add(new TleTrackInstance(i, j));
                                }
                            }
                        }

                    }

                    // autoName is true only for non-Event blocks whose asset has a LimitOut.
                    // Together with the IngestAutoNameAsset user setting, it decides below whether
                    // the form is shown or the save runs directly.
                    bool autoName = e.block.Status != CBlock.BlockStatus.Event && !block.IngestBlock.Asset.Value.LimitOut.IsNull;

                    #endregion

                    // A clip with a GroupGuid and a GroupType other than 1 asks the user whether
                    // to edit the whole group or this clip only. If the dialog is not confirmed,
                    // nothing is saved, although the block already holds the new times.
                    if (!CurrentClip.GroupGuid.IsNull && CurrentClip.GroupType.Value != 1)
                    {
                        FrmEditRequest win = new FrmEditRequest();

                        win.StartPosition = FormStartPosition.Manual;
                        ScreenManager.ScreenManager.SetFormLocation(win, m_view);

                        // Only an OK result is acted on; any other dialog result leaves this
                        // branch without saving.
                        if (win.ShowDialog() == DialogResult.OK)
                        {
                            // EditAll passes true as the fourth constructor argument, where
                            // EditThis and the ungrouped path pass false; the other flags are the
                            // same on all paths.
                            if (win.Response == FrmEditRequest.EditType.EditAll)
                            {
                                // When the auto-name setting is off and autoName holds, the form
                                // opens preloaded with the repeat times for the user to complete.
                                // Otherwise a NewIngestObject is built and handed straight to the
                                // form's save handler.
                                if (!UserManager.CUserManager.UserSetting.IngestAutoNameAsset && autoName)
                                {
                                    m_frmNewIngest = new FrmNewIngest(m_view.IngestList, clipSelectedList, block, true, false, true);
                                    OpenNewIngest();
                                    // The repeat start uses TCInTOD and the repeat stop uses
                                    // TCOut; the branches above write the same value into TCOut
                                    // and TCOutTOD whenever they change TC OUT.
                                    m_frmNewIngest.SetTimeCodeRepeatIn(CurrentClip.TCInTOD.Value);
                                    m_frmNewIngest.SetTimeCodeRepeatOut(CurrentClip.TCOut.Value);
                                }
                                else
                                {
                                    FrmNewIngest.NewIngestObject newIngest = new FrmNewIngest.NewIngestObject(false, m_view.IngestList, clipSelectedList, block, true, false, true);

                                    newIngest.RepeatStartTime = CurrentClip.TCInTOD.Value;
                                    newIngest.RepeatStopTime = CurrentClip.TCOut.Value;

                                    // Only this direct-save path sets RepeatDuration, which
                                    // TimeCode.GetDuration computes from the stop and start times.
                                    newIngest.RepeatDuration = TimeCode.GetDuration(newIngest.RepeatStopTime, newIngest.RepeatStartTime);

                                    m_frmNewIngest_eSave(this, new FrmNewIngest.IngestArg(newIngest));
                                }
                            }
                            else if (win.Response == FrmEditRequest.EditType.EditThis)
                            {
                                // EditThis detaches this asset item from its group by nulling its
                                // GroupGuid before the block reaches the form or the save.
                                block.IngestBlock.AssetItem.Value.GroupGuid.SetToNull();

                                if (!UserManager.CUserManager.UserSetting.IngestAutoNameAsset && autoName)
                                {
                                    m_frmNewIngest = new FrmNewIngest(m_view.IngestList, clipSelectedList, block, false, false, true);
                                    OpenNewIngest();
                                    m_frmNewIngest.SetTimeCodeRepeatIn(CurrentClip.TCInTOD.Value);
                                    m_frmNewIngest.SetTimeCodeRepeatOut(CurrentClip.TCOut.Value);
                                }
                                else
                                {
                                    FrmNewIngest.NewIngestObject newIngest = new FrmNewIngest.NewIngestObject(false, m_view.IngestList, clipSelectedList, block, false, false, true);

                                    newIngest.RepeatStartTime = CurrentClip.TCInTOD.Value;
                                    newIngest.RepeatStopTime = CurrentClip.TCOut.Value;

                                    m_frmNewIngest_eSave(this, new FrmNewIngest.IngestArg(newIngest));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Clips without a group, or with GroupType 1, skip the dialog and take the
                        // same form-or-direct-save choice as EditThis.
                        if (!UserManager.CUserManager.UserSetting.IngestAutoNameAsset && autoName)
                        {
                            m_frmNewIngest = new FrmNewIngest(m_view.IngestList, clipSelectedList, block, false, false, true);
                            OpenNewIngest();
                            m_frmNewIngest.SetTimeCodeRepeatIn(CurrentClip.TCInTOD.Value);
                            m_frmNewIngest.SetTimeCodeRepeatOut(CurrentClip.TCOut.Value);
                        }
                        else 
                        {
                            FrmNewIngest.NewIngestObject newIngest = new FrmNewIngest.NewIngestObject(false, m_view.IngestList, clipSelectedList, block, false, false, true);

                            newIngest.RepeatStartTime = CurrentClip.TCInTOD.Value;
                            newIngest.RepeatStopTime = CurrentClip.TCOut.Value;

                            m_frmNewIngest_eSave(this, new FrmNewIngest.IngestArg(newIngest));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from the database, the dialogs or the save are only logged here.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void m_engineController_eDoubleClick(object sender, DoubleClickEventArgs e)
        {
            try
            {
                // The block is wrapped in a one-element list so the list-based CanEditThisBlock
                // check can be reused. The schedule editor opens only when that check passes.
                List<CBlock> _givenBlockList = new List<CBlock>();
                _givenBlockList.Add(e.block);

                if (CanEditThisBlock(_givenBlockList, null))
                {
                    EditSchedule(e.block);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


        #endregion

        #region IPClip File

        #region Menu Enable
        /// <summary>
        /// Check if Source item is available using Channel Management Selection Menu
        /// </summary>
        /// <param name="_sourceItem"></param>
        /// <returns></returns>
        private bool isTrackAvailableForNew(SourceCtrlSourceItem _sourceItem)
        {
            // The source item starts as available; only the type and mode combinations checked
            // below can turn that off.
            bool isAvailable = true;

            try
            {
                bool streamsLoResVisible = false;
                bool streamsHiResVisible = false;
                bool recordersLoResVisible = false;

                // Reads the Checked state of the filter entries in the main menu. Separators are
                // skipped by type name, and every other item is cast to ToolStripMenuItem with its
                // Tag cast to EnumFilter, so any other item type or Tag throws and the result
                // becomes false.
                foreach (ToolStripItem mi1 in m_view.MainMenu.DropDownItems)
                {
                    if (mi1.GetType().Name != "ToolStripSeparator")
                    {
                        ToolStripMenuItem miTemp = (ToolStripMenuItem)mi1;

                        // Other filter values are ignored; if a filter appears more than once, the
                        // last entry read decides its flag.
                        switch ((EnumFilter)miTemp.Tag)
                        {
                            case EnumFilter.StreamsHiRes:
                                streamsHiResVisible = miTemp.Checked;
                                break;
                            case EnumFilter.StreamsLoRes:
                                streamsLoResVisible = miTemp.Checked;
                                break;
                            case EnumFilter.RecordersLoRes:
                                recordersLoResVisible = miTemp.Checked;
                                break;
                        }
                    }
                }

                // A growing player needs HiRes streams shown, and a contribution player needs
                // LoRes streams shown. A contribution recorder needs LoRes recorders shown. Every
                // other type and mode stays available; for example, a recorder in Growing mode is
                // always available.
                if (_sourceItem.Type.Value == CIPRemoteConstants.SourceItemType.Player)
                {
                    if (_sourceItem.Mode.Value == CIPRemoteConstants.Mode.Growing && !streamsHiResVisible)
                    {
                        isAvailable = false;
                    }
                    if (_sourceItem.Mode.Value == CIPRemoteConstants.Mode.Contribution && !streamsLoResVisible)
                    {
                        isAvailable = false;
                    }
                }
                else if (_sourceItem.Type.Value == CIPRemoteConstants.SourceItemType.Recorder)
                {
                   if (_sourceItem.Mode.Value == CIPRemoteConstants.Mode.Contribution && !recordersLoResVisible)
                   {
                       isAvailable = false;
                   }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
                // An error while reading the menu reports the item as unavailable.
                isAvailable = false;
            }

            return isAvailable;
        }
        #endregion

        /// <summary>
        /// To get all clips out of a group
        /// </summary>
        /// <param name="_group"></param>
        /// <returns></returns>
        public static List<Clip> GetClipFromGroup(string _group)
        {
            // Returns one fully loaded Clip (via LoadFromDBEx) for each asset item of the group
            // whose Status is not 1. Rows with a null ID or AssetID are skipped. On error, the
            // clips read so far are returned.
            List<Clip> _groupList = new List<Clip>();

            try
            {
                CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
                SqlDataReader reader = null;

                try
                {
                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetClipFromGroup", m_LogType);

                    string sql = "Select ID, AssetID from AssetItem where GroupGuid = @1 AND Status != @2";

                    // The group GUID and the status byte bind in order to @1 and @2.
                    ipRemoteDB.Select(ref reader, sql, _group, (byte)1);

                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                            {
                                Clip curClip = new Clip();
                                curClip.AssetID.Value = reader.GetInt32(1);
                                curClip.IPClipID.Value = reader.GetInt32(0);
                                curClip.LoadFromDBEx(false);
                                _groupList.Add(curClip);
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
                    // The reader is closed before the connection is destroyed. Errors here are
                    // logged on their own, so cleanup never throws out of the method.
                    try
                    {
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }
                        if (ipRemoteDB != null)
                        {
                            ipRemoteDB.Destroy();
                            ipRemoteDB = null;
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

            return _groupList;
        }

        /// <summary>
        /// Move a group of Clip
        /// </summary>
        /// <param name="_tcInOffSet"></param>
        /// <param name="_tcOutOffSet"></param>
        /// <param name="_group"></param>
        /// <param name="_sourceController"></param>
        private void MoveGroup(Int64 _tcInOffSet, Int64 _tcOutOffSet, string _group, CSourceControler _sourceController)
        {
            // Shifts each group clip's TOD IN by _tcInOffSet. When _tcOutOffSet is -1, the
            // duration is kept: with a TCDuration of 250, the new TC OUT is the new TC IN plus
            // 250. Any other value shifts the stored TC OUT independently.
            try
            {
                List<Clip> clipList = GetClipFromGroup(_group);

                foreach (Clip curClip in clipList)
                {
                    // The SDTI TC IN is polled again for each clip, so the cutoff follows the
                    // clock while the loop runs.
                    TimeCode playerTC = StatusPollingClient.GetSDTITcIn();

                    TimeCode nNewTCIn = curClip.TCInTOD.Value + _tcInOffSet;

                    TimeCode nNewTCout;

                    if (_tcOutOffSet == -1)
                    {
                        nNewTCout = nNewTCIn + curClip.TCDuration.Value;
                    }
                    else
                    {
                        nNewTCout = curClip.TCOutTOD.Value + _tcOutOffSet;
                    }

                    // Only clips that start after the current SDTI TC IN, and would still start
                    // after it once moved, are shifted and saved. Clips already recording keep
                    // their times.
                    if (curClip.TCInTOD.Value > playerTC && nNewTCIn > playerTC)
                    {
                        curClip.TCInTOD.Value = nNewTCIn;
                        curClip.TCOutTOD.Value = nNewTCout;
                        curClip.TCDuration.Value = (int)(nNewTCout.ToIRQ() - nNewTCIn.ToIRQ());
                        // Only the TOD fields and the duration are changed. Each moved clip is
                        // saved on its own through the source controller as a one-item list;
                        // skipped clips are not saved.
                        _sourceController.ModifyClip(new List<Clip> { curClip }, null, null, null, null, null, -1, -1);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// To get all clips having the same MSListID
        /// </summary>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public static List<Clip> GetClipOnMsListID(int _AssetID)
        {
            // Returns one clip per asset among all assets that share the MsListID of _AssetID, the
            // asset itself included, using asset items whose Status is not 1. _alreadyAdded holds
            // asset IDs, so later rows for the same asset are ignored, and which row wins follows
            // the database's row order. If the asset's MsListID is NULL, the IN subquery matches
            // nothing and the list is empty.
            List<Clip> _groupList = new List<Clip>();
            List<int> _alreadyAdded = new List<int>();

            try
            {
                CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
                SqlDataReader reader = null;

                try
                {
                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetClipFromGroup", m_LogType);

                    string sql = "Select AssetItem.ID, AssetItem.AssetID from AssetItem, Asset where AssetItem.AssetID = Asset.ID AND Asset.MsListID IN (SELECT MsListID FROM Asset WHERE Asset.ID = @1) AND AssetItem.Status != @2";

                    ipRemoteDB.Select(ref reader, sql, _AssetID, (byte)1);

                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                            {
                                if (!_alreadyAdded.Contains(reader.GetInt32(1)))
                                {
                                    _alreadyAdded.Add(reader.GetInt32(1));
                                    Clip curClip = new Clip();
                                    curClip.AssetID.Value = reader.GetInt32(1);
                                    curClip.IPClipID.Value = reader.GetInt32(0);
                                    curClip.LoadFromDBEx(false);
                                    _groupList.Add(curClip);
                                }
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
                    try
                    {
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }
                        if (ipRemoteDB != null)
                        {
                            ipRemoteDB.Destroy();
                            ipRemoteDB = null;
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

            return _groupList;
        }
        #endregion

        #region Ingest Properties

        private void m_frmIngestProperties_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The field is null whenever no properties form is open, so a later request must
                // create a new one.
                m_frmIngestProperties = null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region Status Bar
        /// <summary>
        /// Source ID for an Asset Item
        /// </summary>
        /// <param name="_assetItemId"></param>
        /// <returns></returns>
        internal int GetSourceItemIDByAssetItemId(int _assetItemId)
        {
            // Joins MediaItem to AssetItem to read the source item behind an asset item. A return
            // inside try still runs the finally, so the connection is destroyed on every path.
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            string sql = "";
            object retObj = null;

            try
            {
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("My Function Name", m_LogType);

                sql = "SELECT SourceItemID FROM MediaItem JOIN AssetItem ON MediaItem.ID = AssetItem.MediaItemID WHERE AssetItem.ID = @1";

                // The value is returned only when Scalar reports OK and yields a non-null int. A
                // failed query, no row, NULL or any other type all end in the 0 below.
                if (ipRemoteDB.Scalar(ref retObj, sql, _assetItemId) == (TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                    if (retObj != null && retObj != DBNull.Value && retObj is int)
                    {
                        return (int)retObj;
                    }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    { 
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return 0;
        }

        /// <summary>
        /// Source ID for an Asset Item
        /// </summary>
        /// <param name="_assetItemId"></param>
        /// <returns></returns>
        internal int GetSourceIDByAssetItemId(int _assetItemId)
        {

            // Walks AssetItem to MediaItem to SourceItem to read the SourceID one level above the
            // source item, with the same 0 result for failure or no row.
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            string sql = "";
            object retObj = null;

            try
            {
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetSourceIDByAssetItemId", m_LogType);

                sql = "SELECT SourceID FROM SourceItem, MediaItem, AssetItem WHERE SourceItem.ID = MediaItem.SourceItemID AND MediaItem.ID = AssetItem.MediaItemID AND AssetItem.ID = @1";

                if (ipRemoteDB.Scalar(ref retObj, sql, _assetItemId) == (TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                    if (retObj != null && retObj != DBNull.Value && retObj is int)
                    {
                        return (int)retObj;
                    }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return 0;
        }

        internal List<int> GetAssetItemByAssetId(int _assetId)
        {
            // This overload always includes ganged assets. If the call throws, the empty list is
            // returned.
            List<int> retVal = new List<int>();

            try
            {
                retVal = GetAssetItemByAssetId(_assetId, true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return retVal;
        }

        internal List<int> GetAssetItemByAssetId(int _assetId, Boolean _addGanged)
        {
            // Runs two queries with the same filter (Type not 2, Status not 128). The first lists
            // the asset's own items; when _addGanged is set, the second appends the items of other
            // assets sharing its MSListID. The asset's own items always come first in the result.
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader reader = null;
            List<int> lAssetItemID = new List<int>();
            string sql = "";

            try
            {
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetAssetItemByAssetId", m_LogType);

                sql = "Select ID from AssetItem where AssetID = @1 AND Type <> @2 AND Status != @3";

                ipRemoteDB.Select(ref reader, sql, _assetId, (byte)2, (byte)128);

                if (reader != null)
                {
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                        {
                            lAssetItemID.Add((int)reader.GetInt32(0));
                        }
                    }

                    reader.Close();
                    reader = null;
                }

                if (_addGanged)
                {
                    // The first reader is already closed, and the connection is destroyed and
                    // recreated before the second query runs.
                    ipRemoteDB.Destroy();
                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetAssetItemByAssetId", m_LogType);

                    // ID != @1 leaves out the asset's own items, which the first query already
                    // listed. If the asset's MSListID is NULL, the equality matches nothing, so no
                    // ganged items are added.
                    sql = "Select ID from AssetItem where AssetID IN (SELECT ID FROM Asset WHERE MSListID = (Select MSListID from Asset where ID = @1) AND ID != @1 AND MSListID IS NOT NULL) AND Type <> @2 AND Status != @3";

                    ipRemoteDB.Select(ref reader, sql, _assetId, (byte)2, (byte)128);

                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                lAssetItemID.Add((int)reader.GetInt32(0));
                            }
                        }

                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {

                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return lAssetItemID;
        }
        #endregion

        #region Source Capacity
        /// <summary>
        /// Check Source and Clip overwriting Capacity
        /// </summary>
        public void CheckSourceCapacity()
        {
            // ModifyIngestCapacity runs before RefreshCapacity. If the first one throws, the
            // refresh is skipped and the error is logged.
            try
            {
                ModifyIngestCapacity();
                RefreshCapacity();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private bool CheckTrackList(List<TleTrackInstance> _trackList)
        {
            // Returns true when no listed track holds a growing asset item, and false as soon as
            // one does. Entries whose track or subTrack index is out of range are skipped, and a
            // null or 0 AssetItemIDGrowing counts as not growing. An exception raised before any
            // growing item is found also yields true.
            bool retVal = false;

            try
            {
                foreach (TleTrackInstance trackEntry in _trackList)
                {
                    if (m_view.IngestList.Count > trackEntry.track)
                    {
                        CIngest currSch = m_view.IngestList[trackEntry.track];


                        if (currSch.SourceController.CurrentSourceItems.Count > trackEntry.subTrack)
                        {

                            SourceCtrlSourceItem curSrcItem = currSch.SourceController.CurrentSourceItems[trackEntry.subTrack];

                            if (!curSrcItem.AssetItemIDGrowing.IsNull && curSrcItem.AssetItemIDGrowing.Value != 0)
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            // The flag is inverted, so true means the tracks are free to start.
            return !retVal;
        }

        #endregion

        #region Ingest + Playlist
        /// <summary>
        /// Ingest event raised from scedule
        /// </summary>
        /// <param name="_recPositionObj"></param>
        /// <param name="_onAllGanged"></param>
        public void StartIngest(object _recPositionObj, bool _onAllGanged)
        {
            try
            {
                // The object parameter must be a TleTrackInstance. Any other type throws, the
                // error is logged and no ingest starts.
                TleTrackInstance recPosition = (TleTrackInstance)_recPositionObj;

                List<TleTrackInstance> selectedTrack = new List<TleTrackInstance>();
                // recPosition is appended only when it is not already in the selection; Contains
                // compares using TleTrackInstance equality.
                selectedTrack = m_view.EngineController.GetSelectedTracks();
                if (!selectedTrack.Contains(recPosition))
                {
                    selectedTrack.Add(recPosition);
                }
                // A start is refused while one of these tracks already records a growing clip.
                if (!CheckTrackList(selectedTrack)) return;

                // The block arguments carry every selected track and empty TC IN and TC OUT.
                // CreateNewBlock creates the block at recPosition and receives _onAllGanged as
                // passed.
                NewBlockEventArgs args = new NewBlockEventArgs(selectedTrack, TimeCode.Empty, TimeCode.Empty, false, false);

                CreateNewBlock(recPosition, args, true, _onAllGanged);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
